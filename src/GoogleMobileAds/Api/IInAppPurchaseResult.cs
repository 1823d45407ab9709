/*
 * Gives a completed purchase's product id and a call to finish it.
 */
namespace GoogleMobileAds.Api {
	public interface IInAppPurchaseResult {
		string ProductId { get; }

		void FinishPurchase();
	}
}
