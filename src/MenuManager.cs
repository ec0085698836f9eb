/*
 * Drives the menu, garage, in-game HUD panels and car paint screens, and shows ads from two ad
 * SDKs. Each handler takes the GameObject that triggered it and branches on its name, so renaming
 * a button object changes what it does. Panels are swapped by toggling them active, and the menu
 * camera is flown between fixed poses with iTween over two seconds. Most handlers first call
 * Reklam, which counts interactions and shows an interstitial on every tenth. Pause, camera, reset
 * and quality requests are written to PlayerPrefs as strings, and slow motion is kept in a static
 * flag.
 */
using UnityEngine;


public class MenuManager : MonoBehaviour {

	/// <summary>
	/// Static, so it outlives the scene reload in Pause's mainMenu branch and keeps its toggled
	/// value.
	/// </summary>
	public static bool slowTime = false;
	public GameObject mainMenu, garage, aracPanel, settingsPanel, pausePanel, MenuCamera, MainCamera, smokeEmitter, Skidmarks;
	/// <summary>
	/// One panel per garage option. The entry at index seciliModifiyeMenusu is the one currently
	/// shown.
	/// </summary>
	public GameObject[] ModifiyeSecenekleri;
	public int seciliModifiyeMenusu;
	public Material HeadLampMaterial, FullColorMaterial, CamMaterial, SpoilerColorMaterial, CatiMaterial, KasaArkaDisMaterial, KasaYanlarDisMaterial, OnTarafKaputMaterial, OnTarafYanKapilarMaterial;
	public Texture[] FullColorTexture, CatiTexture, KasaArkaDisTexture, KasaYanlariDisTexture, OnTarafKaputTexture, OnTarafYanKapilarTexture;

	/// <summary>
	/// Lookup table for the colour handlers. Their 1-based button names map "1" to black and "10"
	/// to yellow.
	/// </summary>
	private Color[] colors = new Color[]{
			Color.black, Color.blue, Color.cyan, Color.gray, Color.green, Color.grey, Color.magenta, Color.red, Color.white, Color.yellow
	};

	/// <summary>
	/// Interaction counter that Reklam uses to space out ads. Start sets it to 1.
	/// </summary>
	public int reklamSayac;

	/// <summary>
	/// Runs before Start, so the ad SDKs are set up and an interstitial is preloaded before the
	/// banner and splash are requested.
	/// </summary>
	void Awake () 
	{
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS); 

	}
	/// <summary>
	/// Resets the ad counter and the selected option panel on every scene load.
	/// </summary>
	void Start ()
	{
		StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.TOP); 
		StartApp.StartAppWrapper.showSplash();
		reklamSayac = 1;
		seciliModifiyeMenusu = 0;
	}

	void Update () 
	{

	}

	/// <summary>
	/// Increments the counter, then checks multiples of 20 before multiples of 10. From the start
	/// value of 1, the ninth call reaches 10 and shows the second SDK's interstitial. The
	/// nineteenth call reaches 20 and shows the first SDK's ad, then preloads the next one. Calls
	/// at 30, 50 and so on go to the second SDK again.
	/// </summary>
	void Reklam()
	{
		Debug.Log ("reklam");
		reklamSayac++;
		if (reklamSayac % 10 == 0 && reklamSayac %20 == 0) {
			StartApp.StartAppWrapper.showAd(); 
			StartApp.StartAppWrapper.loadAd();
		} else if (reklamSayac % 10 == 0) {
			Heyzap.HZInterstitialAd.Show ();
		}
	}

	/// <summary>
	/// Main menu buttons. This path does not go through Reklam, so these clicks do not advance the
	/// ad counter.
	/// </summary>
	void Menu (GameObject g)
	{
		switch (g.name) 
		{
		case "play":
			PlayerPrefs.SetString("Pause","false");
			StartApp.StartAppWrapper.showAd(); 
			StartApp.StartAppWrapper.loadAd();
			MenuCamera.gameObject.SetActive(false);
			MainCamera.gameObject.SetActive(true);
			aracPanel.gameObject.SetActive(true);
			mainMenu.gameObject.SetActive(false);
			break;
		case "garage":
			Reklam();
			// The garage branch and the option "0" below use the same camera pose. GarageOk flies
			// back to the main menu pose.
			iTween.MoveTo(MenuCamera, iTween.Hash("x", 12.4f, "y", 2.24f , "z", 32f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			iTween.RotateTo(MenuCamera, iTween.Hash("x", 34f, "y", -125f , "z", 1.2f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			mainMenu.gameObject.SetActive(false);
			garage.gameObject.SetActive(true);
			break;
		case "GarageOk":
			Reklam();
			iTween.MoveTo(MenuCamera, iTween.Hash("x", 15f, "y", 2f , "z", 33.7f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			iTween.RotateTo(MenuCamera, iTween.Hash("x", 15.5f, "y", -148 , "z", 0f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			mainMenu.gameObject.SetActive(true);
			garage.gameObject.SetActive(false);
			break;
		case "freeGames":
			Application.OpenURL ("market://details?id=com.ObvovikEntertainment.pokecar.carmodified.drift");
			break;
		case "crossAd":
			Application.OpenURL (CrossAd.feedText);
			break;
		}
	}

	/// <summary>
	/// The option name must parse to an int within ModifiyeSecenekleri's bounds, or int.Parse or
	/// the indexer throws after the ad and camera steps have already run. Names outside "0" to "5"
	/// move no camera but still switch panels.
	/// </summary>
	void ModifiyeSecenekleriMenu (GameObject g)
	{
		Reklam();
		switch (g.name) 
		{
		case "0" :
			iTween.MoveTo(MenuCamera, iTween.Hash("x", 12.4f, "y", 2.24f , "z", 32f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			iTween.RotateTo(MenuCamera, iTween.Hash("x", 34f, "y", -125f , "z", 1.2f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			break;
		case "1" :
			iTween.MoveTo(MenuCamera, iTween.Hash("x", 8.5f, "y", 3f , "z", 26f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			iTween.RotateTo(MenuCamera, iTween.Hash("x", 26, "y", -22 , "z", 0f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			break;
		case "2" :
			iTween.MoveTo(MenuCamera, iTween.Hash("x", 9.5f, "y", 3.7f , "z", 31f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			iTween.RotateTo(MenuCamera, iTween.Hash("x", 48.4f, "y", -131.4f , "z", 5.1f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			break;
		case "3" :
			iTween.MoveTo(MenuCamera, iTween.Hash("x", 6f, "y", 5f , "z", 25f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			iTween.RotateTo(MenuCamera, iTween.Hash("x", 38, "y", 31 , "z", 0f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			break;
		case "4" :
			iTween.MoveTo(MenuCamera, iTween.Hash("x", 14f, "y", 1.2f , "z", 30f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			iTween.RotateTo(MenuCamera, iTween.Hash("x", 15, "y", -87 , "z", 0f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			break;
		case "5" :
			iTween.MoveTo(MenuCamera, iTween.Hash("x", 7.2f, "y", 1.8f , "z", 24.2f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			iTween.RotateTo(MenuCamera, iTween.Hash("x", 13.6f, "y", 27 , "z", 0f, "time", 2, "loopType", "once", "delay", 0, "easeType", "easeInOutCubic"));
			break;
		}

		// Hides the old panel before the index is overwritten, so exactly one option panel stays
		// visible.
		ModifiyeSecenekleri [seciliModifiyeMenusu].gameObject.SetActive(false);
		seciliModifiyeMenusu = int.Parse(g.name);
		ModifiyeSecenekleri [seciliModifiyeMenusu].gameObject.SetActive(true);
	}

	/// <summary>
	/// The button name is a 1-based index into colors. "0" gives index -1 and throws.
	/// </summary>
	void FullColorModifiye(GameObject g)
	{
		Reklam();
		FullColorMaterial.color = colors[int.Parse(g.name)-1];
	}

	void HeadLampColorModifiye(GameObject g)
	{
		Reklam();
		HeadLampMaterial.color = colors[int.Parse(g.name)-1];
	}

	void CamRenkModifiye(GameObject g)
	{
		Reklam();
		CamMaterial.color = colors[int.Parse(g.name)-1];
	}

	void SpoilerColorModifiye(GameObject g)
	{
		Reklam();
		SpoilerColorMaterial.color = colors[int.Parse(g.name)-1];
	}

	/// <summary>
	/// The texture handlers use the same 1-based naming, checked against the length of each texture
	/// array.
	/// </summary>
	void CatiModifiye(GameObject g)
	{
		Reklam();
		CatiMaterial.mainTexture = CatiTexture[int.Parse(g.name)-1];
	}

	void KasaArkaDis(GameObject g)
	{
		Reklam();
		KasaArkaDisMaterial.mainTexture = KasaArkaDisTexture[int.Parse(g.name)-1];
	}

	void KasaYanlarDis(GameObject g)
	{
		Reklam();
		KasaYanlarDisMaterial.mainTexture = KasaYanlariDisTexture[int.Parse(g.name)-1];
	}

	void OnTarafKaput(GameObject g)
	{
		Reklam();
		OnTarafKaputMaterial.mainTexture = OnTarafKaputTexture[int.Parse(g.name)-1];
	}

	void OnTarafYanKapilar(GameObject g)
	{
		Reklam();
		OnTarafYanKapilarMaterial.mainTexture = OnTarafYanKapilarTexture[int.Parse(g.name)-1];
	}

	/// <summary>
	/// In-drive HUD buttons. Settings and pause store Pause as "true" and swap the driving panel
	/// for their own.
	/// </summary>
	void Properties (GameObject g)
	{
		Reklam();
		switch (g.name) 
		{
		case "settings":
			PlayerPrefs.SetString("Pause","true");
			settingsPanel.gameObject.SetActive(true);
			aracPanel.gameObject.SetActive(false);
			break;
		case "camera":
			PlayerPrefs.SetString("Camera","true");
			break;
		case "pause":
			PlayerPrefs.SetString("Pause","true");
			pausePanel.gameObject.SetActive(true);
			aracPanel.gameObject.SetActive(false);
			break;
		case "reset":
			PlayerPrefs.SetString("ResetCar","true");
			break;
		case "slowTime":
			// Each press flips the flag, so two presses restore normal speed.
			slowTime = !slowTime;
			break;
		}
	}

	void Settings (GameObject g)
	{
		Reklam();
		switch (g.name) 
		{
		// The low branch turns off the effects but does not write the Quality key, so any earlier
		// Medium or High value stays stored.
		case "low":
			Skidmarks.gameObject.SetActive(false);
			smokeEmitter.gameObject.SetActive(false);
			break;
		case "medium":
			Skidmarks.gameObject.SetActive(true);
			smokeEmitter.gameObject.SetActive(true);
			PlayerPrefs.SetString("Quality","Medium");
			break;
		case "high":
			Skidmarks.gameObject.SetActive(true);
			smokeEmitter.gameObject.SetActive(true);
			PlayerPrefs.SetString("Quality","High");
			break;
		case "soundOn":
			// Sound is controlled through the main camera's AudioSource volume, so that component
			// must be present.
			MainCamera.GetComponent<AudioSource>().volume = 1;
			break;
		case "soundOff":
			MainCamera.GetComponent<AudioSource>().volume = 0;
			break;
		case "facebook":
			Application.OpenURL ("fb://page/000000000000000");
			break;
		case "rate":
			Application.OpenURL ("market://details?id=com.ObvoVikEntertainment.MinivanDrift");
			break;
		// Mirrors Pause's continue branch, but closes the settings panel instead.
		case "continue":
			PlayerPrefs.SetString("Pause","false");
			settingsPanel.gameObject.SetActive(false);
			aracPanel.gameObject.SetActive(true);
			break;
		}
	}

	void Pause (GameObject g)
	{
		Reklam();
		switch (g.name) 
		{
		// Clears Pause before reloading scene 0, so the fresh scene does not start paused.
		case "mainMenu":
			PlayerPrefs.SetString("Pause","false");
			Application.LoadLevel(0);
			break;
		case "continue":
			PlayerPrefs.SetString("Pause","false");
			pausePanel.gameObject.SetActive(false);
			aracPanel.gameObject.SetActive(true);
			break;
		case "quit":
			Application.Quit();
			break;
		}
	}
}
