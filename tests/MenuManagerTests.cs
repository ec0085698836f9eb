using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuManagerTests {
	MenuManager m;

	public MenuManagerTests()
	{
		Debug.logged.Clear();
		m = new GameObject("MenuManager").AddComponent<MenuManager>();
		m.gameObject.SendMessage("Awake");
		m.gameObject.SendMessage("Start");
	}

	[Fact]
	public void StartUpStartsBothSdksAddsTheBannerAndShowsTheSplash()
	{
		Assert.Equal(new[] { "StartApp init", "StartApp loadAd", "Heyzap Start YOUR_HEYZAP_PUBLISHER_ID", "StartApp addBanner AUTOMATIC TOP", "StartApp showSplash" }, Debug.logged);
	}
}
