// Does the engine's part: builds the levels that the game's scenes hold, loads level 0 and runs
// frames for about 10 s of game time. With an argument (click), the mouse is clicked during the splash.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Objects printed by Show, by name; a destroyed object stays here and is skipped.
	/// </summary>
	static Dictionary<string, GameObject> shown = new Dictionary<string, GameObject>();

	public static void Main (string[] args) {
		// Must be set before LoadLevel, which calls it to build each level.
		PlayerLoop.buildLevel = BuildLevel;
		Application.LoadLevel(0);
		// 500 frames of 0.02 s make 10 s of game time.
		for (var frame = 1; frame <= 500; frame++) {
			// Any argument clicks at frame 10, about 0.2 s in, and Frame resets buttonDown
			// afterwards, so the click lasts one frame.
			if (frame == 10 && args.Length > 0) Input.buttonDown = 0;
			PlayerLoop.Frame(0.02f);
			// Every 25 frames, so one line each 0.5 s.
			if (frame % 25 == 0) Show();
		}
	}

	static GameObject Add (string name) {
		var go = new GameObject();
		shown[name] = go;
		return go;
	}

	static void BuildLevel (int level) {
		Console.WriteLine("level " + level + " loads");
		if (level == 0) {
			new GameObject().AddComponent<Messenger>();
			var camera = new GameObject();
			camera.AddComponent<Camera>().pixelWidth = 1136;
			camera.GetComponent<Camera>().pixelHeight = 640;
			// Keeps the camera through the later level loads, which destroy objects that are not
			// kept.
			camera.AddComponent<dontDestroy>();
			var logo = Add("logo");
			logo.AddComponent<Renderer>();
			logo.AddComponent<SplashScreenController>().logoTransform = logo.transform;
		}
		if (level == 1) {
			var screen = Add("loading");
			screen.AddComponent<GUITexture>();
			screen.AddComponent<loadingScreenPart1>().loadingScene = 2;
			new GameObject().AddComponent<loadingWait>();
		}
		if (level == 2) {
			var screen = Add("loading2");
			screen.AddComponent<GUITexture>().color.a = 1;
			screen.AddComponent<loadingScreenPart2>().androidLoadingTex = new Texture2D();
			var items = new[] { Add("item1"), Add("item2") };
			foreach (var item in items) item.AddComponent<Renderer>();
			var rq = new GameObject().AddComponent<rqController>();
			rq.allItems = items;
			// Queues pair with items by index: item1 gets 3000 and item2 gets 3100.
			rq.ourRqS = new[] { 3000, 3100 };
		}
	}

	static void Show () {
		var line = Time.time.ToString("0.0") + " s";
		foreach (var pair in shown) {
			var go = pair.Value;
			if (!go) continue;
			// Any shown object without a renderer must carry a GUITexture.
			if (go.renderer) line += $"  {pair.Key} alpha {go.renderer.material.color.a:0.00} queue {go.renderer.material.renderQueue}";
			else line += $"  {pair.Key} alpha {go.GetComponent<GUITexture>().color.a:0.00}";
		}
		Console.WriteLine(line);
	}
}
