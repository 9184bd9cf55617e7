/*
 * Message to "destroySceneItems" listeners, sent on construction to handler _DestroySceneItems.
 */
using UnityEngine;

[System.Serializable]
public class MessageDestroySceneItems : Message{
	
	public MessageDestroySceneItems():base("destroySceneItems"){
		
	}
}
