// Stand-in for the mobile ads plug-in (GoogleMobileAds.Api). No ad service is here: a banner's
// LoadAd says where the request went and answers through OnAdFailedToLoad. Nothing else is faked.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public enum Gender { Unknown, Male, Female }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize(0, 0);
        public readonly int Width, Height;
        public AdSize (int width, int height) { Width = width; Height = height; }
    }

    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            /// <summary>
            /// Every setting is dropped and Build returns an empty request, unlike the plug-in's
            /// builder, which keeps them for the request.
            /// </summary>
            public Builder AddTestDevice (string deviceId) { return this; }
            public Builder AddKeyword (string keyword) { return this; }
            public Builder SetGender (Gender gender) { return this; }
            public Builder SetBirthday (DateTime birthday) { return this; }
            public Builder TagForChildDirectedTreatment (bool tagForChildDirectedTreatment) { return this; }
            public Builder AddExtra (string key, string value) { return this; }
            public AdRequest Build () { return new AdRequest(); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public static class MobileAds
    {
        /// <summary>
        /// Empty here; the plug-in starts its ad service.
        /// </summary>
        public static void Initialize (string appId) { }
        public static void SetiOSAppPauseOnBackground (bool pause) { }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

#pragma warning disable 67 // no ad service here, so these never fire
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
#pragma warning restore 67
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public BannerView (string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd (AdRequest request)
        {
            Console.WriteLine("Banner request for " + adUnitId + " at " + position);
            OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad service in this build" });
        }

        public void Destroy () { }
    }
}
