using GoogleMobileAds.Api;
using System;
using UnityEngine;

/// <summary>
/// Creates one smart banner at the top when the scene starts.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	private BannerView bannerView;
	  
	  
	public void Start() {
	
		string myAppId = "YOUR_ADMOB_APP_ID";

	    // Applied before Initialize, so the pause-on-background setting is in place before the
	    // first banner request.
	    GoogleMobileAds.Api.MobileAds.SetiOSAppPauseOnBackground(true);
    GoogleMobileAds.Api.MobileAds.Initialize(myAppId);
    RequestBanner();
	}

	public void Update(){
	}

	// Returns an ad request with custom ad targeting.
    private AdRequest CreateAdRequest()
    {
        // Test devices are registered here, so those devices receive test ads rather than live
        // ones.
        return new AdRequest.Builder()
            .AddTestDevice(AdRequest.TestDeviceSimulator)                       // Simulator.
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")                  // My test device.
            .AddKeyword("game")                                                 // Make game related ads show.
            .SetGender(Gender.Male)                                             // Male gender.
            .SetBirthday(new DateTime(1985, 1, 1))                              // My birthday.
            .TagForChildDirectedTreatment(false)                                // Not for kids!
            .AddExtra("color_bg", "9B30FF")                                     // Purple background (for some reason).
            .Build();
    }

	/// <summary>
	/// Any earlier banner is destroyed first, so repeated calls never leave a previous native view
	/// on screen.
	/// </summary>
	private void RequestBanner()
    {
        string adUnitId = "YOUR_ADMOB_BANNER_UNIT_ID";
        // Clean up banner ad before creating a new one.
        if (this.bannerView != null)
        {
            this.bannerView.Destroy();
        }

        // Create a smart banner at the top of the screen.
        this.bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
        // Register for ad events.
        this.bannerView.OnAdLoaded += this.HandleAdLoaded;
        this.bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        this.bannerView.OnAdOpening += this.HandleAdOpened;
        this.bannerView.OnAdClosed += this.HandleAdClosed;
        this.bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;
        // Load a banner ad.
        this.bannerView.LoadAd(this.CreateAdRequest());

    }
	/// <summary>
	/// These handlers only log. A failed load is never retried, so the banner stays empty until
	/// RequestBanner runs again.
	/// </summary>
	public void HandleAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }
}
