/*
 * Keeps its GameObject across scene loads, starting from its first Start.
 */
using UnityEngine;

[System.Serializable]
public class dontDestroy : MonoBehaviour {
	public void Start ()
	{
		DontDestroyOnLoad (this);
	}
}
