using UnityEngine;

public class LoopRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Rotating by a zero vector changes nothing.
		gameObject.transform.Rotate (new Vector3 (0f, 0f, 0f));
		// The z angle is spun toward -1080 degrees, three full turns, at 245 units of speed, then
		// restarts.
		iTween.RotateTo (gameObject, iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 245f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
