/*
 * Empty component; attaching it adds no members or behaviour.
 */
using UnityEngine;

[System.Serializable]
public class screenCapturer : MonoBehaviour {
}
