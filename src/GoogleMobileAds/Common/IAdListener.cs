namespace GoogleMobileAds.Common {

    /// <summary>
    /// <c>IAdListener</c> acts as a bridge between the C# code and the
    /// underlying native PAL layer for receiving callbacks.
    /// </summary>
    interface IAdListener {
        /// <summary>
        /// Each method is one native event, and only the failure carries a message.
        /// </summary>
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
