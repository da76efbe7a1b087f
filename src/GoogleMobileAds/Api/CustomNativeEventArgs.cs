using System;

namespace GoogleMobileAds.Api
{
    // Arguments that determine the CustomNativeTemplateAd returned.
    public class CustomNativeEventArgs : EventArgs
    {
        public CustomNativeEventArgs() { }

        /// <summary>
        /// This is null until the event's raiser assigns an ad.
        /// </summary>
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
