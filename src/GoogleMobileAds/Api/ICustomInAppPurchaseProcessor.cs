/*
 * Callback contract for handling an in-app purchase through a custom flow.
 */
namespace GoogleMobileAds.Api {
	public interface ICustomInAppPurchaseProcessor {
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}
}
