using UnityEngine;

[System.Serializable]
public class loadingWait : MonoBehaviour {
	public void Start ()
	{
		Messenger.instance.Listen("loadingWait", this);
	}
	
	public void _LoadingComplete (MessageLoadingComplete msg)
	{
		// The level is the one the loading screen was set to, 2 in the example.
		Application.LoadLevel(msg.level);
	}
}
