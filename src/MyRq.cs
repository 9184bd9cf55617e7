/*
 * Static helpers that set the render queue on objects' renderer materials, or collect those
 * materials.
 */
using UnityEngine;

public static class MyRq
{
	public static bool SetRq (GameObject ourGameObject, int rq)
	{
		ourGameObject.renderer.material.renderQueue=rq;
		return true;
	}
	
	public static bool SetRqS (GameObject[] ourGameObject,int rq)
	{
		for(var i=0;i<ourGameObject.Length;i++)
			{
			ourGameObject[i].renderer.material.renderQueue=rq;
			}
		return true;
	}
	
	public static Material SetMat (Material myMat,GameObject myGameObject)
	{
		// The passed-in material is replaced; only the renderer's material is returned.
		myMat=myGameObject.renderer.material;
		return myMat;
	}
	
	public static Material[]  SetMatS(Material[] myMat,GameObject[] myGameObject)	
	{
		// The result array is sized to the objects, not to the argument.
		myMat=new Material[myGameObject.Length];
		for(var i=0;i<myMat.Length;i++)
			{
				myMat[i]=myGameObject[i].renderer.material;
			}
		return myMat;
	}
}
