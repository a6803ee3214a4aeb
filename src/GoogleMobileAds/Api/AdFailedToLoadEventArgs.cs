using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// AdFailedToLoadEventArgs class.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message describing the cause of load failure.</value>
        public string Message { get; set; }
    }
}
