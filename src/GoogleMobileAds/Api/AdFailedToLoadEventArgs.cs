using System;

namespace GoogleMobileAds.Api
{
    // Defines the ad failed to load event arguments, these arguments are returned by the
    // AdFailedToLoad event.
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Message stays null until whoever raises AdFailedToLoad sets it.
        /// </summary>
        public AdFailedToLoadEventArgs() { }

        // Gets the textual representation of the error message.
        public string Message { get; set; }
    }
}
