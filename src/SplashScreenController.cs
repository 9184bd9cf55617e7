/*
 * Splash logo sequence: Awake hides the logo, and Start fades it in, waits, then loads scene 1
 * unless a click has already begun loading. Both paths run loadLevel, and isLoading keeps it from
 * starting twice.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SplashScreenController : MonoBehaviour {
	public Transform logoTransform;
	public bool isLoading;
	
	public void Awake ()
	{
        	
		
		var temp = logoTransform.gameObject.renderer.material.color;
		temp.a=0;
		
		logoTransform.gameObject.renderer.material.color=temp;
		logoTransform.gameObject.renderer.material.renderQueue=3300;
	}
	// Use this for initialization
	public IEnumerator  Start ()
	{
		
		
		yield return new WaitForSeconds (2);
		print("we got here");
		// Twenty steps of 0.05 alpha raise the logo from 0 to 1.
		for(var i=0;i<20;i++) 
		{
			yield return new WaitForSeconds (0.02f);
			var temp = logoTransform.gameObject.renderer.material.color;
			temp.a+=0.05f;
			logoTransform.gameObject.renderer.material.color=temp;
		}

		yield return new WaitForSeconds (1.5f);
		 
		 
		if(isLoading==false)
			StartCoroutine(loadLevel());
		
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
	if(Input.GetMouseButtonDown(0) && isLoading==false)
		{
		isLoading=true;
			
			StartCoroutine(loadLevel());
		}
	}
	
	public IEnumerator loadLevel ()
	{
		 var temp = logoTransform.gameObject.renderer.material.color;
		// Forcing full alpha covers a click during the fade-in, so the fade-out always starts from
		// 1.
		temp.a=1;	
		logoTransform.gameObject.renderer.material.color=temp;
		 
		isLoading=true;
		print("we got to color to");
		iTween.ColorTo(logoTransform.gameObject,new Hashtable{{"a",0f},{"time",1.5f}});
		// Waits slightly longer than the 1.5 second fade before switching scenes.
		yield return new WaitForSeconds (1.6f);
		_LoadLevel();
	}
	
	public void _LoadLevel ()
	{
		print("we got loading");
		Application.LoadLevel(1);
	}
}
