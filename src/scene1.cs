/*
 * Plays the opening cutscene with iTween: the truck moves for 10 seconds while the camera, delayed
 * 2 seconds, pans for 8, so both finish together. When the truck's move completes, stopTyre halts
 * the tyre tweens, plays the end particles and slides in btnNext, which loads build index 2.
 */
using UnityEngine;

public class scene1 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		iTween.MoveTo (GameObject.Find("truck"), iTween.Hash ("x",20.12f,"y",-1.135123f,"time",10f,"delay",0f,"easetype",iTween.EaseType.linear,"oncomplete","stopTyre","oncompletetarget",gameObject));
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x",18.40916f,"time",8f,"delay",2f,"easetype",iTween.EaseType.linear,"oncomplete","addDragOnBrush","oncompletetarget",gameObject));
	}

	//truck
	void stopTyre () 
	{
		
		iTween.Stop(GameObject.Find("tyer1"));
		iTween.Stop(GameObject.Find("tyer2"));

		GameObject.Find("endparticles4").GetComponent<ParticleSystem>().Play();

		iTween.MoveTo(GameObject.Find("btnNext"),iTween.Hash("y",0f,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeInElastic,"oncomplete","","oncompletetarget",gameObject));
		Done();
	}

	void btnNext () 
	{   
		Application.LoadLevel(2);
	}

	void Done()
	{
		Debug.Log("level Complate");
	}
	
	// Update is called once per frame
	void Update () {	
	
	}
}
