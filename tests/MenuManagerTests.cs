using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// PlayerPrefs, MenuManager.slowTime and the logged calls are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuManagerTests {
	MenuManager m;

	/// <summary>
	/// xUnit makes a new instance for every test, so this runs before each one. The statics must be
	/// cleared before wake(), or the previous test's prefs and log lines would mix with this test's
	/// startup lines.
	/// </summary>
	public MenuManagerTests()
	{
		PlayerPrefs.DeleteAll();
		Debug.logged.Clear();
		MenuManager.slowTime = false;
		m = wake();
	}

	static MenuManager wake()
	{
		// Awake is sent before Start, in the same order Program.Main uses.
		MenuManager script = Program.BuildScene();
		script.gameObject.SendMessage("Awake");
		script.gameObject.SendMessage("Start");
		return script;
	}

	void press(string handler, string name)
	{
		// The handler tells buttons apart by the name of the GameObject it gets, so a press needs
		// no real button. SendMessage passes a thrown exception through unwrapped, which
		// Assert.Throws relies on.
		m.gameObject.SendMessage(handler, new GameObject(name));
	}

	string pose()
	{
		return m.MenuCamera.transform.position + " " + m.MenuCamera.transform.eulerAngles;
	}

	// The active scene objects, then the PlayerPrefs keys that are set.
	string state()
	{
		// The names come out in the order GetFields returns, so the expected strings follow that
		// order.
		IEnumerable<string> active = typeof(MenuManager).GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(f => (GameObject)f.GetValue(m)).Where(g => g.activeSelf).Select(g => g.name);
		// A key is listed only when its value is not empty, because GetString returns "" for a key
		// that was never set.
		return string.Join(" ", active.Concat(new[] { "Pause", "Camera", "ResetCar", "Quality" }.Where(k => PlayerPrefs.GetString(k) != "").Select(k => k + "=" + PlayerPrefs.GetString(k))));
	}

	[Fact]
	public void StartUpStartsBothSdksAddsTheBannerAndShowsTheSplash()
	{
		Assert.Equal(new[] { "StartApp init", "StartApp loadAd", "Heyzap Start YOUR_HEYZAP_PUBLISHER_ID", "StartApp addBanner AUTOMATIC TOP", "StartApp showSplash" }, Debug.logged);
	}

	[Fact]
	public void PlayShowsItsOwnAdUncountedAndSwitchesToTheCar()
	{
		// Clears the startup lines so that only this press's calls are compared.
		Debug.logged.Clear();
		press("Menu", "play");
		Assert.Equal(new[] { "StartApp showAd", "StartApp loadAd" }, Debug.logged);
		Assert.Equal("aracPanel MainCamera smokeEmitter Skidmarks Pause=false", state());
	}

	[Fact]
	public void GarageMovesTheCameraThereAndBack()
	{
		press("Menu", "garage");
		Assert.Equal("garage MenuCamera smokeEmitter Skidmarks (12.40, 2.24, 32.00) (34.00, -125.00, 1.20)", state() + " " + pose());
		press("Menu", "GarageOk");
		Assert.Equal("mainMenu MenuCamera smokeEmitter Skidmarks (15.00, 2.00, 33.70) (15.50, -148.00, 0.00)", state() + " " + pose());
	}

	[Theory]
	[InlineData(0, "(12.40, 2.24, 32.00) (34.00, -125.00, 1.20)")]
	[InlineData(1, "(8.50, 3.00, 26.00) (26.00, -22.00, 0.00)")]
	[InlineData(2, "(9.50, 3.70, 31.00) (48.40, -131.40, 5.10)")]
	[InlineData(3, "(6.00, 5.00, 25.00) (38.00, 31.00, 0.00)")]
	[InlineData(4, "(14.00, 1.20, 30.00) (15.00, -87.00, 0.00)")]
	[InlineData(5, "(7.20, 1.80, 24.20) (13.60, 27.00, 0.00)")]
	public void TabMovesTheCameraAndShowsOnlyItsPanel(int tab, string expected)
	{
		press("ModifiyeSecenekleriMenu", tab.ToString());
		Assert.Equal(expected, pose());
		// Exactly one panel may be active: the one whose index is the parsed name.
		Assert.Equal(new[] { tab }, Enumerable.Range(0, 6).Where(i => m.ModifiyeSecenekleri[i].activeSelf));
	}

	[Fact]
	public void TabNameThatIsNoNumberThrowsLeavingNoTabShown()
	{
		press("ModifiyeSecenekleriMenu", "3");
		Assert.Throws<FormatException>(() => press("ModifiyeSecenekleriMenu", "x"));
		// No tab is left shown, so the shown tab is hidden before the bad name is parsed.
		Assert.DoesNotContain(m.ModifiyeSecenekleri, tab => tab.activeSelf);
	}

	[Fact]
	public void ColourButtonsPaintTheirMaterial()
	{
		press("FullColorModifiye", "8");
		press("HeadLampColorModifiye", "2");
		press("CamRenkModifiye", "3");
		press("SpoilerColorModifiye", "7");
		Assert.Equal(new[] { Color.red, Color.blue, Color.cyan, Color.magenta }, new[] { m.FullColorMaterial.color, m.HeadLampMaterial.color, m.CamMaterial.color, m.SpoilerColorMaterial.color });
	}

	[Fact]
	public void TextureButtonsDressTheirMaterial()
	{
		press("CatiModifiye", "2");
		press("KasaArkaDis", "3");
		press("KasaYanlarDis", "2");
		press("OnTarafKaput", "3");
		press("OnTarafYanKapilar", "2");
		Assert.Equal(new[] { m.CatiTexture[1], m.KasaArkaDisTexture[2], m.KasaYanlariDisTexture[1], m.OnTarafKaputTexture[2], m.OnTarafYanKapilarTexture[1] },
			new[] { m.CatiMaterial.mainTexture, m.KasaArkaDisMaterial.mainTexture, m.KasaYanlarDisMaterial.mainTexture, m.OnTarafKaputMaterial.mainTexture, m.OnTarafYanKapilarMaterial.mainTexture });
	}

	[Fact]
	public void NamesAreOneBasedAndBadNamesThrowLeavingTheMaterial()
	{
		press("FullColorModifiye", "1");
		Assert.Equal(Color.black, m.FullColorMaterial.color);
		press("FullColorModifiye", "10");
		Assert.Throws<FormatException>(() => press("FullColorModifiye", "x"));
		Assert.Throws<IndexOutOfRangeException>(() => press("FullColorModifiye", "11"));
		Assert.Throws<IndexOutOfRangeException>(() => press("FullColorModifiye", "0"));
		Assert.Equal(Color.yellow, m.FullColorMaterial.color);
		press("CatiModifiye", "1");
		// BuildScene gives each texture array three entries, so "4" indexes past the end and the
		// material keeps entry [0].
		Assert.Throws<IndexOutOfRangeException>(() => press("CatiModifiye", "4"));
		Assert.Same(m.CatiTexture[0], m.CatiMaterial.mainTexture);
	}

	[Fact]
	public void LinksOpenTheirUrlsAndCrossAdOpensTheFeed()
	{
		string feed = Path.GetTempFileName();
		File.WriteAllText(feed, "market://feed\n");
		Environment.SetEnvironmentVariable("CROSSAD_FEED", feed);
		press("Menu", "freeGames");
		press("Menu", "crossAd");
		press("Settings", "facebook");
		press("Settings", "rate");
		Environment.SetEnvironmentVariable("CROSSAD_FEED", null);
		// 20 is the length of "Application.OpenURL ", so Substring keeps just the URL.
		IEnumerable<string> opened = Debug.logged.Where(l => l.StartsWith("Application.OpenURL ")).Select(l => l.Substring(20));
		// Apart from the feed, URLs are compared by scheme only.
		Assert.Equal(new[] { "market", "market://feed", "fb", "market" }, opened.Select(url => url.EndsWith("feed") ? url : url.Split(':')[0]));
	}

	[Fact]
	public void DriveControlsSetTheirPrefsAndSlowTimeIsShared()
	{
		press("Properties", "camera");
		press("Properties", "reset");
		press("Properties", "slowTime");
		Assert.Equal("mainMenu MenuCamera smokeEmitter Skidmarks Camera=true ResetCar=true", state());
		// wake() does not clear the statics, so slowTime survives the rebuild, and the next press
		// turns it off.
		m = wake();
		Assert.True(MenuManager.slowTime);
		press("Properties", "slowTime");
		Assert.False(MenuManager.slowTime);
	}

	[Fact]
	public void SettingsPanelSetsQualityAndSoundAndContinues()
	{
		press("Menu", "play");
		press("Properties", "settings");
		Assert.Equal("settingsPanel MainCamera smokeEmitter Skidmarks Pause=true", state());
		press("Settings", "medium");
		press("Settings", "low");
		Assert.Equal("settingsPanel MainCamera Pause=true Quality=Medium", state());
		press("Settings", "high");
		press("Settings", "soundOff");
		Assert.Equal(0, m.MainCamera.GetComponent<AudioSource>().volume);
		press("Settings", "soundOn");
		press("Settings", "continue");
		Assert.Equal(1, m.MainCamera.GetComponent<AudioSource>().volume);
		Assert.Equal("aracPanel MainCamera smokeEmitter Skidmarks Pause=false Quality=High", state());
	}

	[Fact]
	public void PauseMenuContinuesReturnsToTheMainMenuAndQuits()
	{
		press("Menu", "play");
		press("Properties", "pause");
		Assert.Equal("pausePanel MainCamera smokeEmitter Skidmarks Pause=true", state());
		press("Pause", "continue");
		Assert.Equal("aracPanel MainCamera smokeEmitter Skidmarks Pause=false", state());
		press("Properties", "pause");
		press("Pause", "mainMenu");
		press("Pause", "quit");
		// Only the last entry is checked, because that is where Pause appears.
		Assert.Equal("Pause=false", state().Split(' ').Last());
		Assert.Equal(new[] { "Application.LoadLevel 0", "Application.Quit" }, Debug.logged.Where(l => l.StartsWith("Application.")));
	}

	[Fact]
	public void CountedPressesShowAnInterstitialEveryTenthAlternatingSdks()
	{
		press("Menu", "play");
		List<string> shown = new List<string>();
		for (int i = 1; i <= 29; i++) {
			Debug.logged.Clear();
			press("Properties", "camera");
			// Every counted press logs one line first, so a count above one means an interstitial
			// followed it. Skip(1) drops that first line, and the shown presses come out as 9, 19
			// and 29.
			if (Debug.logged.Count > 1)
				shown.Add(i + " " + string.Join(", ", Debug.logged.Skip(1)));
		}
		Assert.Equal(new[] { "9 Heyzap HZInterstitialAd.Show", "19 StartApp showAd, StartApp loadAd", "29 Heyzap HZInterstitialAd.Show" }, shown);
	}

	[Fact]
	public void NameWithNoCaseChangesNothingButCountsWhereItsHandlerCounts()
	{
		string before = state();
		Debug.logged.Clear();
		// A capitalised name matches no button, so the state stays the same. Only the Properties
		// press logs its counting line.
		press("Menu", "Play");
		press("Properties", "Camera");
		Assert.Equal(before, state());
		Assert.Equal(new[] { "reklam" }, Debug.logged);
	}
}
