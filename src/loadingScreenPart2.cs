/*
 * Full-screen loading overlay that fades out: Start shows androidLoadingTex stretched over the
 * camera, and the next Update starts removeAlpha, which fades alpha to 0 over 1.5 seconds and
 * destroys the object after 2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class loadingScreenPart2 : MonoBehaviour {
	
	public float screenWidth;
	public float screenHeight;
	private bool  canRemove;
	
	public Texture2D iPhone5loadingTex;
	public Texture2D iPad_LQ_loadingText;
	public Texture2D iPad_HQ_loadingText;
	public Texture2D androidLoadingTex;
	
	public void Start()
	{
		guiTexture.texture=androidLoadingTex;
		
		screenWidth=Camera.main.pixelWidth;
		screenHeight=Camera.main.pixelHeight;

		
		
			// Centred inset: x and y are minus half the screen size, and width and height are the
			// full screen size.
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
			
			canRemove=true;

	}
	
	public void Update()
	{
	if(canRemove==true)
		{
		// Cleared at once so the fade coroutine starts only once.
		canRemove=false;
		StartCoroutine(removeAlpha());
		}
	}
	
	public IEnumerator removeAlpha ()
	{
        iTween.ColorTo(gameObject,new Hashtable{{"a",0f},{"time",1.5f}});
		yield return new WaitForSeconds (2);
		
		Destroy(gameObject);
		
	}
}
