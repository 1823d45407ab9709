/*
 * Platform-side access to a loaded custom template ad: its template id, asset names, text and
 * image bytes by key, and click and impression reporting.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common {
	internal interface ICustomNativeTemplateClient {
		string GetTemplateId();

		byte[] GetImageByteArray(string key);

		List<string> GetAvailableAssetNames();

		string GetText(string key);

		void PerformClick(string assetName);

		void RecordImpression();
	}
}
