/*
 * Drives the game's behaviours with xUnit through the stub player loop in 0.02 s frames and checks
 * alphas, render queues, listener lists and requested levels at points of game time. The
 * constructor clears the shared object list and the Messenger singleton, and it points buildLevel
 * at loaded, so a level load destroys unkept objects and only records its number. Receiver counts
 * the messages that reach it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Receiver : MonoBehaviour {
	public int count;
	public void _DestroySceneItems (Message msg) { count++; }
	public List<int> levels = new List<int>();
	public void _LoadingComplete (MessageLoadingComplete msg) { levels.Add(msg.level); }
}

public class GameTests {
	List<int> loaded = new List<int>();
	/// <summary>
	/// The 1136 by 640 camera of AddScreen, centred on the origin: x is -1136/2 and y is -640/2.
	/// </summary>
	Rect wholeCamera = new Rect { x = -568, y = -320, width = 1136, height = 640 };

	public GameTests () {
		GameObject.all.Clear();
		Messenger.instance = null;
		PlayerLoop.buildLevel = loaded.Add;
	}

	static void Run (double seconds) {
		// Runs seconds × 50 frames and rounds a fraction up, so Run(0.02) is one frame and
		// Run(2.45) is 123.
		for (var i = 0; i < seconds * 50; i++) PlayerLoop.Frame(0.02f);
	}

	static T AddScreen<T> (float alpha) where T : MonoBehaviour, new() {
		var camera = new GameObject().AddComponent<Camera>();
		camera.pixelWidth = 1136;
		camera.pixelHeight = 640;
		var screen = new GameObject();
		screen.AddComponent<GUITexture>().color.a = alpha;
		return screen.AddComponent<T>();
	}

	[Fact]
	public void MessengerDeliversToListenersOfTheTypeUntilTheyStop () {
		// With two Messengers, after one frame the first must be the instance and the second must
		// be destroyed.
		var first = new GameObject().AddComponent<Messenger>();
		var second = new GameObject().AddComponent<Messenger>();
		var listener = new GameObject().AddComponent<Receiver>();
		var other = new GameObject().AddComponent<Receiver>();
		var gone = new GameObject().AddComponent<Receiver>();
		Run(0.02);
		Assert.Same(first, Messenger.instance);
		Assert.False(second);
		first.Listen("destroySceneItems", listener);
		first.Listen("destroySceneItems", gone);
		first.Listen("loadingWait", other);
		// Destroyed before any message, so sending must skip it and drop it, leaving one listener.
		GameObject.Destroy(gone.gameObject);
		new MessageDestroySceneItems();
		Assert.Equal(new[] { 1, 0 }, new[] { listener.count, other.count });
		Assert.Single((ArrayList)first.listeners["destroySceneItems"]);
		first.StopListen("destroySceneItems", listener.gameObject);
		new MessageDestroySceneItems();
		Assert.Equal(1, listener.count);
	}

	[Fact]
	public void RqControllerSetsQueuesOfItemsWithRenderers () {
		var items = new[] { new GameObject(), new GameObject() };
		items[0].AddComponent<Renderer>();
		var rq = new GameObject().AddComponent<rqController>();
		rq.allItems = items;
		rq.ourRqS = new[] { 3000, 3100 };
		Run(0.02);
		Assert.Equal(3000, items[0].renderer.material.renderQueue);
		// SetMatS must hand back the renderer's own material, not a copy.
		Assert.Same(items[0].renderer.material, MyRq.SetMatS(null, new[] { items[0] })[0]);
	}

	[Fact]
	public void DontDestroyKeepsItsObjectThroughLevelLoads () {
		var kept = new GameObject();
		kept.AddComponent<dontDestroy>();
		var other = new GameObject();
		Run(0.02);
		// In the stub this destroys every object that is not kept, then only records level 1 in
		// loaded.
		Application.LoadLevel(1);
		Assert.True(kept);
		Assert.False(other);
	}

	static Material AddSplash () {
		var logo = new GameObject();
		logo.AddComponent<Renderer>().material.color.a = 1;
		logo.AddComponent<SplashScreenController>().logoTransform = logo.transform;
		return logo.renderer.material;
	}

	[Fact]
	public void SplashFadesTheLogoInAndOutThenLoadsLevel1 () {
		var logo = AddSplash();
		Run(0.02);
		Assert.Equal(new[] { 0, 3300f }, new[] { logo.color.a, logo.renderQueue });
		// The logo is opaque by about 2.5 s of test time and mid-fade by about 5 s, and level 1 is
		// requested by about 5.7 s.
		Run(2.45);
		Assert.Equal(1, logo.color.a, 0.01);
		Run(2.5);
		Assert.InRange(logo.color.a, 0.01, 0.99);
		Assert.Empty(loaded);
		Run(0.7);
		Assert.Equal(new[] { 1 }, loaded);
	}

	[Fact]
	public void SplashClickLoadsLevel1AtOnceAndOnlyOnce () {
		var logo = AddSplash();
		Run(0.1);
		// Each click lasts one frame, as Frame resets buttonDown; the second click, near 1.8 s,
		// must not request level 1 again.
		Input.buttonDown = 0;
		Run(1.56);
		Input.buttonDown = 0;
		Run(0.02);
		Assert.Equal(0, logo.color.a);
		Run(0.1);
		Assert.Equal(new[] { 1 }, loaded);
	}

	[Fact]
	public void LoadingScreenCoversTheCameraFadesInThenItsLevelLoads () {
		new GameObject().AddComponent<Messenger>();
		new GameObject().AddComponent<loadingWait>();
		var part1 = AddScreen<loadingScreenPart1>(0);
		part1.loadingScene = 2;
		Run(0.02);
		Assert.Equal(wholeCamera, part1.guiTexture.pixelInset);
		// The screen fades in by about 1.5 s, and level 2 then goes from the screen through
		// Messenger to loadingWait, which loads it.
		Run(1.5);
		Assert.Equal(1, part1.guiTexture.color.a, 0.02);
		Assert.Empty(loaded);
		Run(0.1);
		Assert.Equal(new[] { 2 }, loaded);
	}

	[Fact]
	public void LoadingScreenAnnouncesItsLevelOnce () {
		var listener = new GameObject().AddComponent<Receiver>();
		new GameObject().AddComponent<Messenger>().Listen("loadingWait", listener);
		AddScreen<loadingScreenPart1>(0).loadingScene = 2;
		Run(4);
		Assert.Equal(new[] { 2 }, listener.levels);
	}

	[Fact]
	public void SecondLoadingScreenFadesOutAndGoes () {
		var part2 = AddScreen<loadingScreenPart2>(1);
		part2.androidLoadingTex = new Texture2D();
		Run(0.02);
		Assert.Same(part2.androidLoadingTex, part2.guiTexture.texture);
		Assert.Equal(wholeCamera, part2.guiTexture.pixelInset);
		// Starts opaque; by about 1.6 s it must be transparent but alive, and by about 2.1 s
		// destroyed.
		Run(1.55);
		Assert.Equal(0, part2.guiTexture.color.a);
		Assert.True(part2.gameObject);
		Run(0.5);
		Assert.False(part2.gameObject);
	}

	[Fact]
	public void TheGameRunsFromTheSplashToLevel2 () {
		// Main puts Program's builder back, so after 10 s real levels exist, with one rqController
		// with both queues set and no second loading screen left.
		Program.Main(new string[0]);
		var components = GameObject.all.SelectMany(go => go.components);
		var rq = components.OfType<rqController>().Single();
		Assert.Equal(new[] { 3000, 3100 }, rq.allItems.Select(go => go.renderer.material.renderQueue));
		Assert.Empty(components.OfType<loadingScreenPart2>());
	}
}
