// A small working replacement for iTween, a Unity plug-in that no registry serves: only ColorTo, which
// fades the alpha of a GUITexture, else of a renderer's material, over game time, then sends "oncomplete".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable args;
	float from, elapsed;

	public static void ColorTo (GameObject target, Hashtable args) {
		var tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.from = tween.alpha;
	}

	float alpha {
		get { return guiTexture ? guiTexture.color.a : renderer.material.color.a; }
		set {
			if (guiTexture) guiTexture.color.a = value;
			else renderer.material.color.a = value;
		}
	}

	public void Update () {
		elapsed += Time.deltaTime;
		var t = Math.Min(1, elapsed / (float)args["time"]);
		// Unlike iTween, which tweens every channel, only alpha changes here.
		alpha = from + ((float)args["a"] - from) * t;
		if (t < 1) return;
		Destroy(this);
		if (args["oncomplete"] != null) {
			gameObject.SendMessage((string)args["oncomplete"], args["oncompleteparam"], SendMessageOptions.DontRequireReceiver);
		}
	}
}
