// Stand-in for the StartApp ad SDK, which cannot be had here: each call logs one line naming it.
using UnityEngine;

namespace StartApp {
	public class StartAppWrapper {
		public enum BannerType { AUTOMATIC }
		public enum BannerPosition { TOP }

		public static void init()
		{
			Debug.Log("StartApp init");
		}

		public static void loadAd()
		{
			Debug.Log("StartApp loadAd");
		}

		public static void showAd()
		{
			Debug.Log("StartApp showAd");
		}

		public static void showSplash()
		{
			Debug.Log("StartApp showSplash");
		}

		public static void addBanner(BannerType type, BannerPosition position)
		{
			Debug.Log("StartApp addBanner " + type + " " + position);
		}
	}
}
