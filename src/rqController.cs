/*
 * On Awake, gives each item that has a renderer the render queue at the same index in ourRqS.
 */
using UnityEngine;

[System.Serializable]
public class rqController : MonoBehaviour {
	
	public GameObject[] allItems;
	public int[] ourRqS;	
	public TextMesh[] allShadows;
	public bool setAudio;
	public int thisNum;
	
	public void Awake ()
	{

	
		// allShadows becomes an array of nulls matching the length of allItems.
		allShadows=new TextMesh[allItems.Length];
		
        for(var i =0;i<allItems.Length;i++)
            {
           
                if (allItems[i].renderer)
                    {
					MyRq.SetRq(allItems[i],ourRqS[i]);
					
					}
            }
  
	}
	
			
	
}
