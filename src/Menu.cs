using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public partial class Menu : MonoBehaviour
{
    public Image filling_img;
    public Text Timer;
    public static int declancher= 1;
    private float T;
    public static int unit_second;
    private BannerView bannerView;
	void Start ()
	{
	   T = 0f;
	   filling_img.fillAmount = 1; 
	   Timer.text = "00:00";
	   RequestBanner();

	}
	
	// Update is called once per frame
	void Update ()
	{
	
      // declancher multiplies deltaTime, so 0 pauses the countdown after a win or once time has
      // run out.
      if (unit_second <= 0 || Win_Condition.win)
      {
      	declancher = 0;
      }
      else
      {
      	declancher = 1;
      }
      T += Time.deltaTime * declancher;
	  // Remaining whole seconds; reaches 0 once T passes Time_Over, which then freezes T on the
	  // next frame.
	  unit_second = Win_Condition.Time_Over - Mathf.FloorToInt(T);
      Timer.text = SecToTime(unit_second);
      // Fraction of time left, drained smoothly from T rather than the floored seconds; e.g.
      // Time_Over 60, T 15 gives 0.75.
      filling_img.fillAmount = ((Win_Condition.Time_Over - T) / (Win_Condition.Time_Over * 1f));

    }
    string SecToTime(int sec)
    {
    	// Integer division already truncates, so for non-negative sec this yields whole minutes;
    	// e.g. 125 gives 2:05 (minutes 2, tens 0, units 5).
    	int minutes = Mathf.FloorToInt(sec / 60);
    	int tens = Mathf.FloorToInt((sec % 60) / 10);
    	int units = (sec % 60) % 10;
    	return minutes.ToString() + ":" + tens.ToString() + units.ToString();
    }
    	private AdRequest CreateAdRequest()
	{
		return new AdRequest.Builder().Build();
	}
		
    /// <summary>
    /// Destroys any earlier banner first so repeated requests leave only one banner alive.
    /// </summary>
    private void RequestBanner()
	{
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

		// Clean up banner ad before creating a new one.
		if (bannerView != null)
		{
			bannerView.Destroy();
		}

		// Create a 250x50 banner at the bottom of the screen.
		AdSize adSize = new AdSize(250, 50);
		bannerView = new BannerView(adUnitId, adSize, AdPosition.Bottom);

		// Load a banner ad.
		bannerView.LoadAd(CreateAdRequest());
	}
    
}
