using UnityEngine;

public class ArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The object bounces 0.2 units above its start position and back, every 0.5 s,
		// indefinitely.
		iTween.MoveTo (gameObject, iTween.Hash ("position", new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y+0.2f, 0), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
	}
}
