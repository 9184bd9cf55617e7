using UnityEngine;

[System.Serializable]
public class Message{
	public string listenerType;
	public string functionName;

	
	
	public Message(string type){
		listenerType = type;
		functionName = "_" + this.GetType().ToString().Substring(7);
		if(Messenger.instance){
			Messenger.instance.Send(this);			
		}
		
	}
}
