/*
 * Base message: stores a listener type and handler name, and can send itself through Messenger.
 */
using UnityEngine;

[System.Serializable]
public class Message{
	public string listenerType;
	public string functionName;

	
	
	public Message(string type, bool send = true){
		listenerType = type;
		// Example: MessageDestroySceneItems gives the handler name _DestroySceneItems.
		functionName = "_" + this.GetType().ToString().Substring(7);
		if(send && Messenger.instance){
			Messenger.instance.Send(this);			
		}
		
	}
}
