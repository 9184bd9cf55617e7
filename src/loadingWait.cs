using UnityEngine;
using System.Collections;

[System.Serializable]
public class loadingWait : MonoBehaviour {
	public void Start ()
	{
		Messenger.instance.Listen("loadingWait", this);
	}
	
	public IEnumerator _LoadingComplete (MessageLoadingComplete msg)
	{
		yield return null;
		
		Application.LoadLevel(msg.level);
	}
}
