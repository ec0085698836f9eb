// The start: does the Unity engine's part for MenuManager and no more. It builds the menu scene's
// objects, wakes the script (Awake, then Start), sends each press given as Handler:name to its
// handler with a new GameObject of that name, as the scene's button does, and prints what it changed.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Program {
	static string[] activeAtStart = { "mainMenu", "MenuCamera", "Skidmarks", "smokeEmitter" };

	// Sets the script's public fields by their names, as the engine loads a scene.
	public static MenuManager BuildScene()
	{
		MenuManager m = new GameObject("MenuManager").AddComponent<MenuManager>();
		foreach (FieldInfo f in typeof(MenuManager).GetFields()) {
			if (f.FieldType == typeof(GameObject)) {
				GameObject g = new GameObject(f.Name);
				g.SetActive(activeAtStart.Contains(f.Name));
				f.SetValue(m, g);
			} else if (f.FieldType == typeof(Material)) {
				f.SetValue(m, new Material { name = f.Name });
			} else if (f.FieldType == typeof(Texture[])) {
				f.SetValue(m, Enumerable.Range(1, 3).Select(i => new Texture { name = f.Name + i }).ToArray());
			}
		}
		m.MainCamera.AddComponent<AudioSource>();
		m.ModifiyeSecenekleri = Enumerable.Range(0, 6).Select(i => new GameObject("ModifiyeSecenekleri" + i)).ToArray();
		foreach (GameObject tab in m.ModifiyeSecenekleri.Skip(1))
			tab.SetActive(false);
		return m;
	}

	public static void Main(string[] args)
	{
		MenuManager m = BuildScene();
		m.gameObject.SendMessage("Awake");
		m.gameObject.SendMessage("Start");
		foreach (string press in args) {
			Console.WriteLine("> " + press);
			try {
				string[] parts = press.Split(':');
				m.gameObject.SendMessage(parts[0], new GameObject(parts[1]));
			} catch (Exception e) {
				Console.WriteLine("  error: " + e.GetType().Name + ": " + e.Message);
			}
			print(m);
		}
	}

	static void print(MenuManager m)
	{
		FieldInfo[] fields = typeof(MenuManager).GetFields();
		Console.WriteLine("  active: " + string.Join(" ", fields.Where(f => f.FieldType == typeof(GameObject) && ((GameObject)f.GetValue(m)).activeSelf).Select(f => f.Name)));
		int tab = Array.FindIndex(m.ModifiyeSecenekleri, g => g.activeSelf);
		Console.WriteLine("  tab: " + (tab < 0 ? "none" : tab.ToString()) + "; MenuCamera at " + m.MenuCamera.transform.position + " turned " + m.MenuCamera.transform.eulerAngles);
		Console.WriteLine("  materials: " + string.Join(", ", fields.Where(f => f.FieldType == typeof(Material)).Select(f => (Material)f.GetValue(m)).Select(mat => mat.name + " " + (mat.mainTexture != null ? mat.mainTexture.name : mat.color.ToString()))));
		Console.WriteLine("  prefs: " + string.Join(" ", new[] { "Pause", "Camera", "ResetCar", "Quality" }.Select(k => k + "=" + PlayerPrefs.GetString(k))) + "; slowTime=" + MenuManager.slowTime + "; volume=" + m.MainCamera.GetComponent<AudioSource>().volume);
	}
}
