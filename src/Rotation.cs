using UnityEngine;

public class Rotation : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{ 
				// The 5 degree tilt is applied before the spin starts.
				gameObject.transform.Rotate (new Vector3 (0f, 0f, 5f)); 
				// This is a single long run, not a loop, so it stops once it reaches -15000
				// degrees.
				iTween.RotateTo (gameObject, iTween.Hash ("z", -15000f, "speed", 20f, "easeType", iTween.EaseType.linear)); 
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
