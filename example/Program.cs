// The host's part of the first scene: a screen of the size given (960 x 640 by default), the object with
// MainMenuLoader, and a GUITexture placed by AdjustGUIOnScreenScript and drawn by RotateSingleGUI, kept
// across the load; frames run until level "MainMenu" is loaded, then one more draws the logo.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		int width = args.Length > 1 ? int.Parse(args[0]) : 960;
		int height = args.Length > 1 ? int.Parse(args[1]) : 640;
		Screen.SetResolution(width, height, true);

		new GameObject("MainMenuLoader").AddComponent<MainMenuLoader>();
		GameObject logo = new GameObject("Logo");
		UnityEngine.Object.DontDestroyOnLoad(logo);
		logo.AddComponent<GUITexture>().pixelInset = new Rect(380, 420, 200, 100);
		logo.AddComponent<AdjustGUIOnScreenScript>();
		logo.AddComponent<RotateSingleGUI>().rotAngle = 15f;

		int frames = 0;
		while (Application.loadedLevelName != "MainMenu" && frames < 1000) {
			Host.Frame();
			frames++;
		}
		Host.Frame();

		Console.WriteLine("screen: " + width + " x " + height);
		Console.WriteLine("level: " + Application.loadedLevelName + " after " + frames + " frames");
		Console.WriteLine("placed inset: " + logo.GetComponent<GUITexture>().pixelInset);
		foreach (Host.Draw draw in Host.draws)
			Console.WriteLine("rotated draw: " + draw.rect + " rotated " + draw.angle + " degrees about " + draw.pivot);
		return Application.loadedLevelName == "MainMenu" && Host.draws.Count == 1 ? 0 : 1;
	}
}
