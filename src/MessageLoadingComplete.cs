/*
 * Sends a level number to "loadingWait" listeners, delaying the send until level is set.
 */
using UnityEngine;

[System.Serializable]
public class MessageLoadingComplete:Message {
	public int level;
	
	public MessageLoadingComplete(int level):base("loadingWait", false){
		this.level = level;
		if(Messenger.instance){
			Messenger.instance.Send(this);
		}
	}
}
