/*
 * Caches its tk2dTextMesh in Start; f_Seconds defaults to 50 and Update is empty.
 */
using UnityEngine;

public class TimeHandler : MonoBehaviour
{
	public float f_Munites;
	public float f_Miliseconds;
	public float f_Seconds=50f;
	tk2dTextMesh timer;
	// Use this for initialization
	void Start ()
	{
		timer=gameObject.GetComponent<tk2dTextMesh>();
	}
	
	void Update(){
	}
}
