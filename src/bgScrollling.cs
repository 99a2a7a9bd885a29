using UnityEngine;

public class bgScrollling : MonoBehaviour {

	public float speed;
	private Vector2 savedOffset;
	
	void Start() 
	{
		// Saved before Update starts scrolling, so OnDisable can put the shared material back as
		// it was.
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play ();
		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play ();

		
	}
	
	
	void Update() {
		// Wraps the offset into [0, 1). For example, speed 0.1 at 12 seconds gives 1.2, which
		// becomes 0.2.
		float offset = Mathf.Repeat (Time.time * speed, 1);
		Debug.Log("X1 :" + offset);
		
		Vector2 offsetVector = new Vector2(offset, 0);
		
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", offsetVector);
	}
	
	void OnDisable() 
	{
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
		
		//sharedMatieral will modify the material persisted in the project whereas material will
		//create a copy so no need to repair the offset
	}
	
	
}
