/*
 * Runs a cleanup level as a chain of counted steps. Each moveToBaskit move ends in moveInBrush,
 * and the fifth one enables all twelve shirt buttons. Each moveOutShirt tween ends in
 * moveInBrush2, and the twelfth brings in the water brush and makes it draggable. changeBrush then
 * swaps it for the stain brush, and Done returns the shirts, hides the arrow and shows the next
 * button. The counters act only on exact equality, so calls past 5 or 12 change nothing.
 */
using UnityEngine;

public class scene5 : MonoBehaviour 
{
	/// <summary>
	/// Counts items that finished their basket move.
	/// </summary>
	public int garbeg;
	/// <summary>
	/// Counts shirts that finished sliding out; the twelfth triggers the water brush.
	/// </summary>
	public int shirts;

	/// <summary>
	/// Static flags survive scene loads, so Start clears all five.
	/// </summary>
	public static bool  waterStain1;
	public static bool  waterStain2;
	public static bool  waterStain3;
	public static bool  waterStain4;
	public static bool  waterStain5;
	/// <summary>
	/// Hides the Arrow and strips any DownArrowEffect or LeftArrowEffect before moving it to (pX,
	/// pY) and adding a new DownArrowEffect; it is then shown at sorting order 700.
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
	}
	public void changeBrush(){
		// The water brush leaves to x = 7.49 at once, while the stain brush waits 1 s so it enters
		// after the first has gone, and only then becomes draggable via addDragOnSecond.
		iTween.MoveTo(GameObject.Find("waterBrush"), iTween.Hash("x", 7.492332f,"y",-1.156451f,"time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
		iTween.MoveTo(GameObject.Find("stainBrush"), iTween.Hash("x", -3.483752f,"y",-1.156451f,"time", 1, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "addDragOnSecond", "oncompletetarget", this.gameObject));	
	}
	void addDragOnSecond(){
		GameObject.Find("stainBrush").AddComponent<Drag_scene5>();
		downArrow(-3.503321f,-0.9454511f);
	}
	void moveOutShirt(int num){
		// Turning the button off first keeps the same shirt from being sent out, and counted,
		// twice.
		GameObject.Find("shirt"+num).GetComponent<tk2dButton>().enabled=false;
		// Target x is the shirt's local x plus 15, so a shirt at local x 2 is sent to x 17.
		iTween.MoveTo(GameObject.Find("shirt"+num), iTween.Hash("x", GameObject.Find("shirt"+num).transform.localPosition.x+15,"time", 1, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "moveInBrush2", "oncompletetarget", this.gameObject));
	}
	void moveInBrush2(){
		shirts++;
		// Exact match: only the twelfth completion moves the water brush in to (-3.49, -1.16),
		// after which addDragOnBrush attaches Drag_scene5.
		if (shirts == 12) {
			iTween.MoveTo(GameObject.Find("waterBrush"), iTween.Hash("x", -3.492332f,"y", -1.156451f,"time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "addDragOnBrush", "oncompletetarget", this.gameObject));

		}
	}
	public void moveToBaskit(string name){
		// Both tweens start after 0.1 s and last 1 s, so the item lands at (3.46, -2.05) after
		// three full turns; the move's completion is what feeds moveInBrush.
		iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", 3.455251f, "y", -2.05f, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "moveInBrush", "oncompletetarget", this.gameObject));		
		iTween.RotateTo(GameObject.Find(name), iTween.Hash("z", 1080, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.linear,"oncomplete", "BtnsM", "oncompletetarget", this.gameObject));	
	}
	public void moveInBrush(){
		garbeg++;
		// On the fifth item, shirt1 to shirt12 each get an ArrowEffect and have their button
		// enabled, opening the shirt step.
		if (garbeg == 5) {
			for(int i = 1; i <= 12; i++)
			{
				GameObject.Find("shirt"+i).AddComponent<ArrowEffect>();
				GameObject.Find("shirt"+i).GetComponent<tk2dButton>().enabled=true;
			}
		}
	}
	void addDragOnBrush(){
		GameObject.Find("waterBrush").AddComponent<Drag_scene5>();
		downArrow(-3.650691f,-0.8377476f);
	}
	public void Done (){
	print("Done......................");
		// Shirts return in two rows of six sharing the same x stops, each starting 0.1 s after the
		// previous, from 0 s for shirt1 to 1.1 s for shirt12.
		iTween.MoveTo(GameObject.Find("shirt"+1), iTween.Hash("x", -3.959752f, "time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("shirt"+2), iTween.Hash("x", -2.46f, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("shirt"+3), iTween.Hash("x", -0.84f, "time", 1, "delay", 0.2f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("shirt"+4), iTween.Hash("x", 0.68f, "time", 1, "delay", 0.3f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("shirt"+5), iTween.Hash("x", 2.28f, "time", 1, "delay", 0.4f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("shirt"+6), iTween.Hash("x", 3.92f, "time", 1, "delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("shirt"+7), iTween.Hash("x", -3.959752f, "time", 1, "delay", 0.6f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("shirt"+8), iTween.Hash("x", -2.46f, "time", 1, "delay", 0.7f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("shirt"+9), iTween.Hash("x", -0.84f, "time", 1, "delay", 0.8f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("shirt"+10), iTween.Hash("x", 0.68f, "time", 1, "delay", 0.9f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("shirt"+11), iTween.Hash("x", 2.28f, "time", 1, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("shirt"+12), iTween.Hash("x", 3.92f, "time", 1, "delay", 1.1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));

		GameObject.Find("Arrow").transform.localScale=new Vector3(0f,0f,0f);
		iTween.MoveTo(GameObject.Find("stainBrush"), iTween.Hash("x", 8.88549f,"y",-1.304916f,"time", 1, "delay", 0f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
		iTween.MoveTo(GameObject.Find("btnNext"), iTween.Hash("x", 4f,"time", 1, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "addDragOnWaterBrush", "oncompletetarget", this.gameObject));	
		GameObject.Find("endparticles4").GetComponent<ParticleSystem>().Play();
	}
	void btnNext(){
		// Loads the scene at build index 6.
		Application.LoadLevel(6);
	}

	public void clickSound(){
		GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
	}
	void Update ()
	{	
	}
}
