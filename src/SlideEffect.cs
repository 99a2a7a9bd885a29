/*
 * Runs a delayed iTween rotation and exposes a static flag telling callers whether it is still
 * running. The slideEffect coroutine clears the flag, waits 0.5 s, rotates the object on the given
 * axis, waits time seconds and removes its own component; rotateDone sets the flag again.
 */
using System.Collections;
 using UnityEngine; 
 
 public class SlideEffect : MonoBehaviour{ 
 	private float angle ;
 	private float time ;
 	private float speed ; 
 	private string axis ; 
 	/// <summary>
 	/// Static, so one flag is shared by every SlideEffect; it starts true, meaning idle.
 	/// </summary>
 	public static bool isSlideEffectDone=true; 

/// <summary>
/// Init the specified angle, time, speed and axis.
/// </summary>
/// <param name="angle">Angle.</param>
/// <param name="time">Time.</param>
/// <param name="speed">Speed.</param>
/// <param name="axis">Axis.</param>
	public SlideEffect(float angle,float time,float speed, string axis){
	this.angle = angle ;
	this.time = time ; 
 	this.axis = axis ;
	this.speed=speed; 
 	}
    void Start(){ 
 	}
 	
 	IEnumerator slideEffect(float angle,float time,float speed, string axis){ 
 		isSlideEffectDone=false;
		yield return new WaitForSeconds(0.5f);
 		iTween.RotateTo(this.gameObject, iTween.Hash(axis, angle,"time", time,"speed", speed,"onComplete", "rotateDone","onCompleteTarget", this.gameObject));
 	 	yield return new WaitForSeconds(time);
 		Destroy(this.gameObject.GetComponent<SlideEffect>());
	}
	public static void rotateDone(){
		isSlideEffectDone=true;
	}
 	/// <summary>
 	/// A finalizer runs at garbage collection, not when Unity destroys the component.
 	/// </summary>
 	~SlideEffect(){
 	angle = 0 ;
	speed=0; 
 	time = 0 ; 
	axis = null; 
	} 
	void Update () {
		
	}
}
