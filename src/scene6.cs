/*
 * Runs a shorter cleanup level. The fifth item to finish its basket move in moveInBrush brings the
 * water brush in and makes it draggable, changeBrush swaps it for the stain brush, and Done clears
 * the stage and shows the next button. moveOutShirt and moveInBrush2 count twelve shirts as
 * another way to bring in the water brush. The remaining button handlers reload build index 1, go
 * to index 0, or ask MyAdsManager for a rating prompt.
 */
using UnityEngine;

public class scene6 : MonoBehaviour 
{
	public int garbeg;
	public int shirts;

	/// <summary>
	/// Static, so all six flags outlive a scene load; Start clears them.
	/// </summary>
	public static bool  waterStain1;
	public static bool  waterStain2;
	public static bool  waterStain3;
	public static bool  waterStain4;
	public static bool  waterStain5;
	public static bool  waterStain6;
	/// <summary>
	/// Clears the Arrow's tweens and effect components, then places one new DownArrowEffect at (pX,
	/// pY) and shows it at sorting order 700.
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
		garbeg=0;
		shirts=0;
		waterStain1=false;
		waterStain2=false;
		waterStain3=false;
		waterStain4=false;
		waterStain5=false;
		waterStain6=false;
	}
	#region 2nd scene
	void moveOutShirt(int num){

		// Unlike scene5, the shirt goes to the fixed x = 8.5 and its button is left enabled, so
		// each call is counted.
		iTween.MoveTo(GameObject.Find("shirt"+num), iTween.Hash("x", 8.5f,"time", 1, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "moveInBrush2", "oncompletetarget", this.gameObject));
	}
	void moveInBrush2(){
		shirts++;
		// Only the twelfth completion acts; later ones change nothing.
		if (shirts == 12) {
			iTween.MoveTo(GameObject.Find("waterBrush"), iTween.Hash("x", -3.492332f,"y", -1.156451f,"time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "addDragOnBrush", "oncompletetarget", this.gameObject));

		}
	}
	void btnNext(){
		Application.LoadLevel(7);
	}
	#endregion
	public void moveToBaskit(string name){
		iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", 3.455251f, "y", -2.05f, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "moveInBrush", "oncompletetarget", this.gameObject));		
		iTween.RotateTo(GameObject.Find(name), iTween.Hash("z", 1080, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.linear,"oncomplete", "BtnsM", "oncompletetarget", this.gameObject));	
	}
	public void changeBrush(){
		iTween.MoveTo(GameObject.Find("waterBrush"), iTween.Hash("x", 7.492332f,"y", -1.156451f,"time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));		
		// The stain brush waits 1 s for the water brush to leave to x = 7.49, then addDragOnSecond
		// makes it draggable.
		iTween.MoveTo(GameObject.Find("stainBrush"), iTween.Hash("x", -3.483752f,"y", -1.156451f,"time", 1, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "addDragOnSecond", "oncompletetarget", this.gameObject));	
	}
	void addDragOnSecond(){
			GameObject.Find("stainBrush").AddComponent<Drag_scene6>();
		downArrow(-3.503321f,-0.9454511f);
	}
	#region 
	public void moveInBrush(){
		garbeg++;
		// Exact match on the fifth item, so the brush comes in once; it lands at (-3.49, -1.16)
		// before addDragOnBrush attaches Drag_scene6.
		if (garbeg == 5) {
			iTween.MoveTo(GameObject.Find("waterBrush"), iTween.Hash("x", -3.492332f,"y", -1.156451f,"time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "addDragOnBrush", "oncompletetarget", this.gameObject));

		}
	}
	void addDragOnBrush(){
			GameObject.Find("waterBrush").AddComponent<Drag_scene6>();
		downArrow(-3.650691f,-0.8377476f);
	}
	public void Done (){
	print("Done......................");
			// Both tweens wait 1 s, while the arrow is hidden at once by zero scale, which a later
			// downArrow colour change does not undo.
			iTween.MoveTo(GameObject.Find("stainBrush"), iTween.Hash("x", 8f,"time", 1, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
			iTween.MoveTo(GameObject.Find("btnNext"), iTween.Hash("x", 4f,"time", 1, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "addDragOnWaterBrush", "oncompletetarget", this.gameObject));	
		GameObject.Find("endparticles4").GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Arrow").transform.localScale=new Vector3(0f,0f,0f);
		}
	#endregion
	public void clickSound(){
		GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
	}
	
	void btnReplay(){
		Application.LoadLevel (1);
	}

	void btnRateUs(){
			MyAdsManager.RateUs();
	}
	void btnHome(){
		Application.LoadLevel (0);
	}
	void Update ()
	{	
	}
}
