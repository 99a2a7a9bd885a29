/*
 * Runs a washing level. Start clears the static progress flags and points the Arrow at the first
 * tool. enableTowel and enableShower each make one tool draggable with Drag_scene4 and move the
 * arrow to it. done hides the arrow, slides in the next button, lifts both frames away and plays
 * the end particles, and btnNext shows an ad before loading build index 5.
 */
using UnityEngine;

public class scene4 : MonoBehaviour 
{
	/// <summary>
	/// Static, so all six flags keep their values across scene loads until Start clears them.
	/// </summary>
	public static bool  water1;
	public static bool  water2;
	public static bool  water3;
	public static bool  towel1;
	public static bool  towel2;
	public static bool  towel3;
	/// <summary>
	/// Same arrow reset as the other levels: old effects are removed, then one DownArrowEffect is
	/// added at (pX, pY) and the arrow is shown at sorting order 700.
	/// </summary>
	public void downArrow(float pX,float pY)
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position=new Vector2(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().SortingOrder=700;
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1);
	}
	
	void Start ()
	{
		water1=false;
		water2=false;
		water3=false;
		towel1=false;
		towel2=false;
		towel3=false;
		downArrow(2.718719f,1.063469f);
	}
	public void enableTowel(){
		GameObject.Find("towel").AddComponent<Drag_scene4>();
		downArrow(2.662845f,0.1881098f);

	}
	public void enableShower()
	{
		GameObject.Find("shower").AddComponent<Drag_scene4>();
		downArrow(2.662845f,1.063469f);

	}
	public void done (){
		print("Done");
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);
		print("level Complate");
		// Zero scale keeps the arrow hidden even though a later downArrow call would only restore
		// its colour.
		GameObject.Find("Arrow").transform.localScale=new Vector3(0f,0f,0f);
		iTween.MoveTo(GameObject.Find("btnNext"), iTween.Hash("x", 4f,"time", 1, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "addDragOnWaterBrush", "oncompletetarget", this.gameObject));	
		iTween.MoveTo(GameObject.Find("fram1"), iTween.Hash("y", 6f,"time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "addDragOnWaterBrush", "oncompletetarget", this.gameObject));	
		iTween.MoveTo(GameObject.Find("fram2"), iTween.Hash("y", 6f,"time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "addDragOnWaterBrush", "oncompletetarget", this.gameObject));
		GameObject.Find("endparticles4").GetComponent<ParticleSystem>().Play();
	}
	void btnNext(){
			MyAdsManager.ShowUnityAd ();
		Application.LoadLevel(5);
	}
	public void clickSound(){
		GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
	}
	void Update ()
	{	
	}
}
