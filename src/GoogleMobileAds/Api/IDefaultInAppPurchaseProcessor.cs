/*
 * Contract for completing purchases, validating SKUs and supplying the Android public key.
 */
namespace GoogleMobileAds.Api {
	public interface IDefaultInAppPurchaseProcessor {
		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

		bool IsValidPurchase(string sku);

		string AndroidPublicKey { get; }
	}
}
