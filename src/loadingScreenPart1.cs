/*
 * Full-screen loading overlay: Start stretches the GUITexture over the camera and then fades it
 * in. When the fade ends, iTween calls SendMessage, which waits a frame and posts
 * MessageLoadingComplete with loadingScene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class loadingScreenPart1 : MonoBehaviour {
	
	public int loadingScene;
	public float screenWidth;
	public float screenHeight;
	
	public Texture2D iPhone5loadingTex;
	public Texture2D iPad_LQ_loadingText;
	public Texture2D iPad_HQ_loadingText;
	


	public void Awake ()
	{
	}
	
	public void Start ()
	{
	
		
		screenWidth=Camera.main.pixelWidth;
		screenHeight=Camera.main.pixelHeight;

		
		
			// pixelInset is a Rect struct copy, so each edit is assigned back. A 1136x640 screen
			// gives the inset (-568, -320, 1136, 640).
			var _rect1=guiTexture.pixelInset;
			_rect1.x=-(screenWidth/2);
			
			guiTexture.pixelInset=_rect1;
			
		
		
			var _rect2=guiTexture.pixelInset;
			_rect2.y=-(screenHeight/2);
			
			guiTexture.pixelInset=_rect2;
						
		
		
			var _rect=guiTexture.pixelInset;
			_rect.width=screenWidth;
			
			guiTexture.pixelInset=_rect;
						
		
		
		
			var _rect3=guiTexture.pixelInset;
			_rect3.height=screenHeight;
			
			guiTexture.pixelInset=_rect3;
		
		addAlpha();
	}
	
	public void  Update ()
	{
	}
	
	
	
	public void  addAlpha ()
	{
				iTween.ColorTo(gameObject,new Hashtable{{"a",1f},{"time",1.5f},{"oncomplete","SendMessage"},{"oncompleteparam",gameObject}});
	
	}
	
	public IEnumerator SendMessage(){
	
	yield return null;
	
	new  MessageLoadingComplete(loadingScene);
	
	}
}
