/*
 * Runs a level as a chain of iTween completion callbacks and static counters. Start resets the
 * statics, which otherwise keep their values across scene loads. Each item sent through
 * moveToBaskit lands and increments toyes, and the fourth landing brings in the draggable stain
 * brush. moveInWaterBrush swaps it for the water brush, and Done hides the arrow and reveals
 * btnNext.
 */
using UnityEngine;

public class scene2 : MonoBehaviour {

	public static int sortingOrder;
	public static int tokari;
	public static int toyes;

	
	public static bool stain1;
	public static bool stain2;
	public static bool stain3;

	public static bool waterStain4;
	public static bool waterStain5;
	public static bool waterStain6;
	public static bool waterStain7;

	/// <summary>
	/// The single Arrow object is hidden and its tweens are stopped, then any Down or Left arrow
	/// effect is removed before a fresh DownArrowEffect is added at (pX, pY), shown at sorting
	/// order 700.
	/// </summary>
	public void downArrow(float pX,float pY)
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0.0f);
		iTween.Stop(GameObject.Find("Arrow"));

		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position = new Vector2 (pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().SortingOrder = 700;
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1.0f);

	}

	void Start () 
	{
		sortingOrder = 5;
		tokari = 0;
		toyes = 0;
		
		stain1 = false;
		stain2 = false;
		stain3 = false;
		
		waterStain4 = false;
		waterStain5 = false;
		waterStain6 = false;
		waterStain7 = false;
		
		
	}

	
	public void enableCart () 
	{
		GameObject.Find("cart").AddComponent<Drag_scene2>();
		GameObject.Find("cart").AddComponent<ArrowEffect>();
	}

	public void moveToBaskit (string name) 
	{
		iTween.MoveTo(GameObject.Find(name),iTween.Hash("x",3.455251f,"y",-2.05f,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","moveInBrush","oncompletetarget",gameObject));
		// 1080 degrees is three full turns, spun over the same second as the move.
		iTween.RotateTo(GameObject.Find(name),iTween.Hash("z",1080f,"time",1f,"delay",0f,"easetype",iTween.EaseType.linear,"oncomplete","BtnsM","oncompletetarget",gameObject));
	}
	
	
	public void moveInBrush ()
	{
		// Only the exact fourth landing starts the brush; any later landing does nothing.
		toyes ++;
		if(toyes == 4)
		{
			iTween.MoveTo(GameObject.Find("stainBrush"),iTween.Hash("x",-3.492332f,"y",-1.156451f,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","addDragOnBrush","oncompletetarget",gameObject));
		}
	}
	
	void addDragOnBrush ()
	{
		GameObject.Find("stainBrush").AddComponent<Drag_scene2>();
		// The arrow goes slightly above the brush's destination, which the brush reaches before
		// this callback runs.
		downArrow(-3.650691f,-0.8377476f);
	}

	public void moveInWaterBrush () 
	{ 
		
		// Removing the drag component and collider keeps the stain brush from being grabbed while
		// it slides off to x 7.49.
		Destroy (GameObject.Find ("stainBrush").GetComponent<Drag_scene2>());
		Destroy (GameObject.Find ("stainBrush").GetComponent<BoxCollider>());
		iTween.MoveTo(GameObject.Find("stainBrush"),iTween.Hash("x",7.492332f,"y",-1.156451f,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		
		iTween.MoveTo(GameObject.Find("waterBrush"),iTween.Hash("x",-3.88549f,"y",-1.304916f,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","addDragOnWaterBrush","oncompletetarget",gameObject));
	}
	
	void addDragOnWaterBrush ()
	{
		GameObject.Find("waterBrush").AddComponent<Drag_scene2>();
		downArrow(-3.904414f,-0.9090116f);
	}

	public void enabelGarbeg ()
	{
		// With i running from 1 to 4, garbeg1 through garbeg4 each get the scale effect and drag
		// component.
		for (int i=1; i<5; i++)
		{
			GameObject.Find("garbeg"+i).AddComponent<ScaleBtnEffect>();
			GameObject.Find("garbeg"+i).AddComponent<Drag_scene2>();
		}
	}

	public void Done()
	{
		Debug.Log("level Complate");
		GameObject.Find("Arrow").transform.localScale = new Vector3(0f,0f,0f);


		iTween.MoveTo(GameObject.Find("waterBrush"),iTween.Hash("x",8.88549f,"y",-1.304916f,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompletetarget",gameObject));

		// The 1 second delay lets the water brush's 1 second exit finish before btnNext slides to
		// x 4.
		iTween.MoveTo(GameObject.Find("btnNext"),iTween.Hash("x",4f,"time",1f,"delay",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompletetarget",gameObject));

		GameObject.Find("endparticles4").GetComponent<ParticleSystem>().Play();
	}

	public void clickSound () 
	{
		GameObject.Find("clickSound").GetComponent<AudioSource>().Play ();
	}

	void btnNext () 
	{   
		// After the interstitial is shown, myad is set so that MainMenu.Start prepares another
		// interstitial the next time it runs.
		MyAdsManager.ShowAdmobInterstitial();
		GameManager.Instance.myad = true;
		Application.LoadLevel(3);
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
