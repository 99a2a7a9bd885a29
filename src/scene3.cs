/*
 * Runs a wall-repair level as a chain of steps, where each step unlocks the next by enabling a
 * button, adding a Drag_scene3 component, or starting an iTween whose oncomplete message calls
 * back into this object by name. The shared Arrow is moved to each new target by downArrow. A
 * looping hammer swing calls showCrack on every loop until the crack is fully shown, and then the
 * bricks fall and become draggable.
 */
using UnityEngine;

public class scene3 : MonoBehaviour 
{
	public float crackColor;
	/// <summary>
	/// Static, so the value is shared by every instance and survives reloading the level; Start
	/// clears it along with addDrags and bricks.
	/// </summary>
	public static bool  khai;
	public static bool  addDrags;
	public static int bricks;
	/// <summary>
	/// Guards addDragOnRoller so the roller gets only one Drag_scene3, however often it is called.
	/// </summary>
	public  bool check;	
	void Start ()
	{
		khai = false;
		addDrags=false;
		crackColor=0;
		bricks=0;
		check=false;
		// The wall button stays off until enableBtn turns it on.
		GameObject.Find("wallCrack").GetComponent<tk2dButton>().enabled=false;
		if(GameManager.Instance.myad) 
		{
			MyAdsManager.InitializeAdmobInterstitial();
			GameManager.Instance.myad=true;
		}
	}
	/// <summary>
	/// Hides the Arrow, stops its tweens and removes any down or left effect, then adds a fresh
	/// DownArrowEffect at (pX, pY) and shows the arrow again at sorting order 700.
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
	public void enableBtn()
	{
		downArrow(1.99435f,1.582994f);
		GameObject.Find("wallCrack").GetComponent<tk2dButton>().enabled=true;
	}
	public void rotateHamer(){
		// Loops a linear 1 s rotation to z = -35; each loop completion sends showCrack to this
		// object, which stops the loop once the crack is done.
		iTween.RotateTo(GameObject.Find("tool1"), iTween.Hash("z", -35,"time", 1, "delay", 0.0f, "easetype", iTween.EaseType.linear, "loopType",iTween.LoopType.loop,"oncomplete", "showCrack", "oncompletetarget", this.gameObject));		
	}
	void showCrack()
	{
		print("show crack");
		// Alpha climbs by 0.2 per loop: 0.2, 0.4, 0.6, 0.8, and then 1 on the fifth call, which
		// takes the branch below.
		crackColor=crackColor+0.2f;
		GameObject.Find("wallcrack2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,crackColor);
		if(crackColor>=1f)
		{
			GameObject.Find("wallcrack2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
			iTween.Stop(GameObject.Find("tool1"));
			iTween.MoveTo(GameObject.Find("tool1"), iTween.Hash("x", 2,"y",-8.33f,"time", 1, "delay", 0.0f, "easetype", iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));		
			// Bricks brick1q to brick6q fall to y = -8.33 at a random x between -3.6 and 2.48 and
			// spin 1080 degrees, three full turns, in one second.
			for(int i = 1; i <= 6; i++)
			{
				iTween.MoveTo(GameObject.Find("brick"+i+"q"), iTween.Hash("x", Random.Range(-3.6f,2.48f),"y",-8.33f,"time", 1,"delay", 0f,"easetype", iTween.EaseType.linear, "oncomplete", string.Empty,"oncompletetarget", this.gameObject));	
				iTween.RotateTo(GameObject.Find("brick"+i+"q"), iTween.Hash("z", 1080,"time", 1,"delay", 0f,"easetype", iTween.EaseType.linear, "oncomplete", string.Empty,"oncompletetarget", this.gameObject));	
			}
			// The 1 s delay starts the bricks group after the falling bricks land, and its
			// completion enables dragging.
			iTween.MoveTo(GameObject.Find("bricks"), iTween.Hash("x",-1.18f,"y",-4.22f,"time",1,"delay",1f,"easetype", iTween.EaseType.linear, "oncomplete", "enableDragOfBricks","oncompletetarget", this.gameObject));	
		}
	}
	void enableDragOfBricks()
	{
		// addDrags makes the six brick objects get Drag_scene3 only once, even if this callback
		// fires again.
		if (!addDrags) {
			for (int i = 1; i <= 6; i++) {
				GameObject.Find ("brick" + i.ToString ()).AddComponent<Drag_scene3> ();
			}		
			addDrags = true;
		}  
		
	}
	public void enableDragKandi(){
		GameObject.Find("tool2").AddComponent<Drag_scene3>();
		GameObject.Find("tool2").AddComponent<ScaleBtnEffect>();
	}
	void btnWall()
	{
		GameObject.Find("wallCrack").GetComponent<tk2dButton>().enabled=false;
		iTween.MoveTo(GameObject.Find("wallRepairing"), iTween.Hash("x", 0f,"y",-5.82f,"time", 1, "delay", 0.0f, "easetype", iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));		
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0);

	}
	void moveOutKhai()
	{
		iTween.MoveTo(GameObject.Find("tool2"), iTween.Hash("x", 8f,"y",-5.82f,"time", 1, "delay", 0.0f, "easetype", iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));	
	}

	public void addDragOnRoller(){
		if (!check) {
			GameObject.Find("roller").AddComponent<Drag_scene3>();
			downArrow(2.791485f, -0.7233036f);
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			check = true;
		}
	}
	public void Done (){
		print("level Complate");
		GameObject.Find("Arrow").transform.localScale=new Vector3(0f,0f,0f);
		iTween.MoveTo(GameObject.Find("btnNext"), iTween.Hash("x", 4f,"time", 1, "delay", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete", "addDragOnWaterBrush", "oncompletetarget", this.gameObject));	
		GameObject.Find("endparticles4").GetComponent<ParticleSystem>().Play();
	}
	void btnNext(){
		Application.LoadLevel(4);
	}
	public void clickSound(){
		GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
	}
	void Update ()
	{	
	}
}
