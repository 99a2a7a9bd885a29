/*
 * Drives one scene's chain of tweens and button unlocks. Each object sent by moveToBaskit reports
 * back through moveInBrush, and the fifth report enables buttons btn1 to btn8. Each setBtns call
 * disables one of those buttons, and the eighth call unlocks the plane button. moveDownPlan drops
 * the frames and moveplanOut lifts them, with fram1's exit chaining moveInBrush2 and then
 * addDragOnwaterBrush. Several steps continue through iTween oncomplete callbacks sent by method
 * name to this GameObject, so those names must not change. Done shows an interstitial and slides
 * in the home, rate and replay buttons.
 */
using UnityEngine;

public class scene7 : MonoBehaviour {
	/// <summary>
	/// Counts finished basket moves, and only the value 5 triggers the button unlock.
	/// </summary>
	public int garbeg;
	/// <summary>
	/// Static fields keep their values across scene loads, so Start clears them each time the scene
	/// begins.
	/// </summary>
	public static int wings=0;
	public static bool glueDone1=false;
	/// <summary>
	/// Counts setBtns calls, including repeat calls for the same button, and the plane unlocks at
	/// exactly 8.
	/// </summary>
	public int btnCounter;

	public static bool waterStain1=false;
	public static bool waterStain2=false;
	public static bool waterStain3=false;
	public static bool waterStain4=false;
	public static bool waterStain5=false;
	/// <summary>
	/// Resets the shared Arrow object. It hides the arrow, stops its tweens and removes either
	/// arrow effect, then places it at (pX, pY) with only DownArrowEffect, at sorting order 700 and
	/// full opacity.
	/// </summary>
	public void downArrow(float pX, float pY)
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color= new Color(1f, 1f, 1f, 0);
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position = new Vector2(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().SortingOrder = 700;
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color= new Color(1f, 1f, 1f, 1f);
	}
	// Use this for initialization
	void Start () {
		garbeg = 0;
		wings=0;
		glueDone1=false;
		btnCounter = 0;
		waterStain1=false;
		waterStain2=false;
		waterStain3=false;
		waterStain4=false;
		waterStain5=false;
		// The plane stays locked until setBtns has run eight times.
		GameObject.Find ("plane").GetComponent<tk2dButton> ().enabled = false;
	}
	public void moveToBaskit(string name)
	{
		// Drops the named object to y -4.05 with a bounce, and completion calls moveInBrush, so
		// each call adds one to garbeg.
		iTween.MoveTo(GameObject.Find(name),iTween.Hash("y",-4.05f, "time",1f, "delay",0.1f, "easetype",iTween.EaseType.easeOutBounce , "oncomplete","moveInBrush", "oncompletetarget",gameObject));
		// Spins the object to 1080 degrees, three full turns, in the same second. The empty
		// oncomplete keeps the count from rising twice per object.
		iTween.RotateTo(GameObject.Find(name),iTween.Hash("z",1080f, "time",1f, "delay",0.1f, "easetype",iTween.EaseType.linear , "oncomplete","", "oncompletetarget",gameObject));
	}
	public void moveInBrush()
	{
		garbeg++;

		// Because this is an equality test, the unlock happens once, on the fifth completion, for
		// btn1 through btn8.
		if (garbeg == 5) {
			for (int i=1; i<9; i++) {
					GameObject.Find ("btn"+i).GetComponent<tk2dButton> ().enabled = true;
					GameObject.Find ("btn"+i).AddComponent<ScaleBtnEffect> ();
			}
		}
	}

	public void setBtns(int num)
	{
		GameObject.Find ("btn" + num).transform.localRotation =  Quaternion.Euler(0,0,0);

		GameObject.Find ("btn" + num).GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("btn" + num));
		btnCounter++;
		if (btnCounter == 8) {
			// This fires once, because later calls push btnCounter past 8 and do nothing more.
			GameObject.Find ("plane").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("plane").AddComponent<ScaleBtnEffect> ();
		}
	}
	public void Done()
	{
		MyAdsManager.ShowAdmobInterstitial ();
		Debug.Log ("Done......................");
		// Delays of 0.5, 0.75 and 1 second make the three buttons land one after another.
		iTween.MoveTo (GameObject.Find ("btnHome"), iTween.Hash ("y", -1.25f, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("btnRateUs"), iTween.Hash ("y", -0.03f, "time", 1f, "delay", 0.75f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("btnReplay"), iTween.Hash ("y", 1.17f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("waterBrush"), iTween.Hash ("x", 8f, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		GameObject.Find ("Arrow").transform.localScale = new Vector3 (0, 0, 0);
		GameObject.Find ("endparticles4").GetComponent<ParticleSystem> ().Play ();
	}
	public void clickSound()
	{
		GameObject.Find ("clickSound").GetComponent<AudioSource> ().Play ();
	}
	public void moveDownPlan()
	{
		// Disabling the button first stops the plane from being tapped again while the frames
		// drop.
		GameObject.Find ("plane").GetComponent<tk2dButton> ().enabled = false;
		iTween.Stop (GameObject.Find ("plane"));
		iTween.MoveTo(GameObject.Find("fram1"),iTween.Hash("y",0f, "time",1f, "delay",0.5f, "easetype",iTween.EaseType.easeOutBounce , "oncomplete","", "oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("fram2"),iTween.Hash("y",0f, "time",1f, "delay",0.5f, "easetype",iTween.EaseType.easeOutBounce , "oncomplete","", "oncompletetarget",gameObject));
	}
	void resetGlue()
	{
		GameObject.Find ("glue").transform.localPosition= new Vector3(4.41f,-0.86f,0);
		// Runs as the oncomplete of moveGlue, and iTween reaches this private method by its name.
		GameObject.Find ("glue").AddComponent <Drag_scene7> ();
		glueDone1=true;
	}
	public void moveGlue()
	{
	
		// Moves to a local target and, after a 0.5 s delay plus 1 s of travel, resetGlue places
		// the glue at a fixed local position and makes it draggable again.
		iTween.MoveTo(GameObject.Find("glue"),iTween.Hash("x",0.92f,"y",0.247528f,"islocal",true,"time",1f, "delay",0.5f, "easetype",iTween.EaseType.linear , "oncomplete","resetGlue", "oncompletetarget",gameObject));
	}
	public void addDrangOnGlue()
	{
		downArrow(2.864792f,-0.1039044f);
		GameObject.Find ("glue").AddComponent <Drag_scene7> ();
	}
	public void moveplanOut()
	{
		// Only fram1's tween names a callback, so moveInBrush2 runs once, about 2.5 s after this
		// call.
		iTween.MoveTo(GameObject.Find("fram1"),iTween.Hash("y",6f, "time",1f, "delay",1.5f, "easetype",iTween.EaseType.easeOutBounce , "oncomplete","moveInBrush2", "oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("fram2"),iTween.Hash("y",6f, "time",1f, "delay",1.5f, "easetype",iTween.EaseType.easeOutBounce , "oncomplete","", "oncompletetarget",gameObject));
		// Shows the "(1)" plane sprites at full alpha and shrinks the originals to zero, which
		// swaps the visible pair.
		GameObject.Find ("plane2 (1)").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("plane1 (1)").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
		GameObject.Find ("plane1").transform.localScale = new Vector3 (0,0,0);
		GameObject.Find ("plane2").transform.localScale = new Vector3 (0,0,0);
	}
	public void moveInBrush2()
	{
		// On arrival, addDragOnwaterBrush points the arrow at the brush and makes the brush
		// draggable.
		iTween.MoveTo(GameObject.Find("waterBrush"),iTween.Hash("x",4.165522f,"y",-1.98435f,"time",1f, "delay",1.5f, "easetype",iTween.EaseType.easeOutBounce , "oncomplete","addDragOnwaterBrush", "oncompletetarget",gameObject));
	}
	void addDragOnwaterBrush()
	{
		downArrow(4.034834f,-1.925523f);
			GameObject.Find ("waterBrush").AddComponent <Drag_scene7> ();
	}
	void btnReplay()
	{
		// Loads by build index, so the scene order in the build settings decides the target, and
		// btnHome uses index 0.
		Application.LoadLevel (1);
	}
	void btnRateUs()
	{
		MyAdsManager.RateUs ();
	}
	void btnHome()
	{
		Application.LoadLevel (0);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
