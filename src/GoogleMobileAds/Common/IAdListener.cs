/*
 * Internal callback contract with one method per ad event; only a load failure passes a message
 * string.
 */
namespace GoogleMobileAds.Common {

    internal interface IAdListener {

        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();

    }

}
