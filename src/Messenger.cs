/*
 * Singleton that routes messages by listener type to registered GameObjects. Listen adds an object
 * to the list for a type, StopListen removes it, and Send calls the message's handler name on each
 * listed object through Unity SendMessage, passing the message itself.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
[AddComponentMenu("Library/Messenger")]
public class Messenger : MonoBehaviour {
	public Hashtable listeners = new Hashtable();
	
	[NonSerialized]
	public static Messenger instance;
	[NonSerialized]
	public static Messenger use;
	 
	private Hashtable messageTypeCount = new Hashtable();
	
	public void Awake () {
		if (instance == null) {
			instance = this;
			use = this;
		}else{
			// A second Messenger destroys its own GameObject, so the first one stays the instance.
			Destroy(gameObject);
		}
		
		DontDestroyOnLoad(this);
	
	}
	
	public void Listen (string listenerType, GameObject go) {
		if(listeners[listenerType] == null){
			listeners[listenerType] = new ArrayList();
		}
		
		ArrayList lis = (ArrayList)listeners[listenerType];
		
		if(!lis.Contains(go)){
			lis.Add(go);
		}
		
	}
	public void Listen (string listenerType, Component component) {
		Listen(listenerType, component.gameObject);
	}
	
	public void StopListen (string listenerType, GameObject go) {
		ArrayList lis = (ArrayList)listeners[listenerType];
		
		if(lis != null){
			lis.Remove(go);
		}
	}
	
	
	public void Send (Message msg) {
		ArrayList lis = (ArrayList)listeners[msg.listenerType];
		
		if(lis != null){
			for(int i = 0; i < lis.Count; i++){
				GameObject go = (GameObject)lis[i];
				if(go){
					go.SendMessage(msg.functionName, msg, SendMessageOptions.DontRequireReceiver);	
				}else{
					// Destroyed objects are pruned during Send; i-- keeps the entry that slides
					// into this slot from being skipped.
					lis.RemoveAt(i);
					i--;
				}
			}
		}	
	}
}
