// Stand-in for the Heyzap ad SDK, which cannot be had here: each call logs one line naming it.
using UnityEngine;

namespace Heyzap {
	public class HeyzapAds {
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int options)
		{
			Debug.Log("Heyzap Start " + publisherId);
		}
	}

	public class HZInterstitialAd {
		public static void Show()
		{
			Debug.Log("Heyzap HZInterstitialAd.Show");
		}
	}
}
