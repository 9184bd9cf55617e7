using UnityEngine;

[System.Serializable]
public class MessageLoadingComplete:Message {
	public int level;
	
	public MessageLoadingComplete(int level):base("loadingWait"){
		this.level = level;
	}
}
