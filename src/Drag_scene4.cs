/*
 * Drag handler for the scene4 shower and towel, which alternate over three stages. OnMouseDown
 * raises the sprite by 50 sorting steps, starts the particle system for the shower and calls hints
 * on scene4. OnMouseDrag moves the object and, while it is inside one fixed world rectangle, fades
 * the current stain into water (shower) or fades that water away (towel). Static flags on scene4
 * choose the stage. Finishing a stage sets its flag, destroys this component and collider, sends
 * the tool home and asks scene4 to enable the other tool.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag_scene4 : MonoBehaviour
{
	/// <summary>
	/// Only its z is read, as the depth for the screen-to-world conversions.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Pointer-to-object gap from the press, re-added every drag frame so the object does not jump
	/// under the pointer.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Home local position captured in Start. It is restored on release and on stage completion.
	/// </summary>
	public Vector3 pos;
	
	// Use this for initialization
	void Start ()
	{
		pos = transform.localPosition;
	}


	/// <summary>
	/// The particle system is found by name and started on press. OnMouseUp or a finished shower
	/// stage stops it.
	/// </summary>
	void OnMouseDown() {
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if(transform.name == "shower"){
			GameObject.Find("Particle System").GetComponent<ParticleSystem>().Play();
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 50;
			GameObject.Find("scene4").GetComponent<scene4>().downArrow(-1.658076f,0.6164768f);
			
		}


		if(transform.name == "towel"){
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 50;
			GameObject.Find("scene4").GetComponent<scene4>().downArrow(-1.658076f,0.6164768f);
			
		}
		GameObject.Find("scene4").GetComponent<scene4>().clickSound();
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}


	/// <summary>
	/// Moves the object under the pointer with the press offset and z fixed at 0, then runs the
	/// stage branches. Every stage tests the same rectangle, x -2.12 to -0.42 and y -1.15 to 0.17,
	/// with strict bounds.
	/// </summary>
	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3(curPosition.x ,curPosition.y, 0f);
		
		//shower on the first stain
		if(transform.name == "shower" && !scene4.water1 && !scene4.water2){
			// First shower stage, chosen while both water1 and water2 are false.
			if(gameObject.transform.position.x > -2.118285f){
				if(gameObject.transform.position.y > -1.151463f){
					if(gameObject.transform.position.x < -0.4234413f){
						if(gameObject.transform.position.y < 0.1708875f){
							
							Debug.Log("Yes");
							// Each drag frame inside the rectangle moves 0.01 of alpha from stain1
							// to water1, so from full opacity it takes about 100 frames. The stage
							// completes on the first frame where the stain's alpha is no longer
							// above 0.
							if(GameObject.Find("stain1").GetComponent<tk2dSprite>().color.a > 0f){
								Debug.Log("Remove");
								GameObject.Find("stain1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("stain1").GetComponent<tk2dSprite> ().color.a -0.01f);
								GameObject.Find("water1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("water1").GetComponent<tk2dSprite> ().color.a +0.01f);
								
							}
							else{
								// Marking water1 makes the second-stage branch the one chosen
								// afterwards. Removing the component and collider stops mouse-up
								// handling, and enableTowel hands the turn to the towel.
								scene4.water1 =true;
								Destroy(gameObject.GetComponent<Drag_scene4>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;
								GameObject.Find("scene4").GetComponent<scene4>().enableTowel();
								gameObject.transform.localPosition =pos;
								// Stopped here because OnMouseUp, which normally stops it, no
								// longer reaches the destroyed component.
								GameObject.Find("Particle System").GetComponent<ParticleSystem>().Stop();
							}

							
						}
					}
				}
			}
		}

		//shower on the second stain
		if(transform.name == "shower" && scene4.water1 && !scene4.water2){
			// Second shower stage, chosen when water1 is set and water2 is not. It fades stain2
			// into water2 by the same rule.
			if(gameObject.transform.position.x > -2.118285f){
				if(gameObject.transform.position.y > -1.151463f){
					if(gameObject.transform.position.x < -0.4234413f){
						if(gameObject.transform.position.y < 0.1708875f){
							
							Debug.Log("Yes");
							if(GameObject.Find("stain2").GetComponent<tk2dSprite>().color.a > 0f){
								Debug.Log("Remove");
								GameObject.Find("stain2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("stain2").GetComponent<tk2dSprite> ().color.a -0.01f);
								GameObject.Find("water2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("water2").GetComponent<tk2dSprite> ().color.a +0.01f);
								
							}
							else{
								scene4.water2 =true;
								Destroy(gameObject.GetComponent<Drag_scene4>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;
								GameObject.Find("scene4").GetComponent<scene4>().enableTowel();
								gameObject.transform.localPosition =pos;
								GameObject.Find("Particle System").GetComponent<ParticleSystem>().Stop();
							}
							
							
						}
					}
				}
			}
		}


		//shower on the third stain
	if(transform.name == "shower" && scene4.water2 ){
		// The third stage depends on water2 alone. Completing it sets water3, which no branch here
		// reads.
		if(gameObject.transform.position.x > -2.118285f){
			if(gameObject.transform.position.y > -1.151463f){
				if(gameObject.transform.position.x < -0.4234413f){
					if(gameObject.transform.position.y < 0.1708875f){

						Debug.Log("Yes");
						if(GameObject.Find("stain3").GetComponent<tk2dSprite>().color.a > 0f){
							Debug.Log("Remove");
							GameObject.Find("stain3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("stain3").GetComponent<tk2dSprite> ().color.a -0.01f);
							GameObject.Find("water3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("water3").GetComponent<tk2dSprite> ().color.a +0.01f);


						}
						else{
							scene4.water3 =true;
							Destroy(gameObject.GetComponent<Drag_scene4>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;
							GameObject.Find("scene4").GetComponent<scene4>().enableTowel();
							GameObject.Find("Particle System").GetComponent<ParticleSystem>().Stop();
							gameObject.transform.localPosition =pos;
						}
						
						
					}
				}
			}
		}
	}
	
	//towel on the first item
	if(transform.name == "towel" && !scene4.towel1 && !scene4.towel2){
		
		// Towel stages follow the same flag pattern with towel1 and towel2. Each removes the water
		// left by the matching shower stage.
		if(gameObject.transform.position.x > -2.118285f){
			if(gameObject.transform.position.y > -1.151463f){
				if(gameObject.transform.position.x < -0.4234413f){
					if(gameObject.transform.position.y < 0.1708875f){
						
						Debug.Log("Yes");
						// Only the water alpha falls here, by 0.01 per frame, since the shower
						// stage has already cleared the stain.
						if(GameObject.Find("water1").GetComponent<tk2dSprite>().color.a > 0f){
							Debug.Log("Remove");
							GameObject.Find("water1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("water1").GetComponent<tk2dSprite> ().color.a -0.01f);

						}
						else{
							scene4.towel1 =true;
							Destroy(gameObject.GetComponent<Drag_scene4>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;

							// Over one second, scales the current vegetable to zero and the next
							// one to full size, swapping which one is shown.
							iTween.ScaleTo(GameObject.Find("vegetable"),iTween.Hash("x",0f,"y",0f,"time",1.0f));
							iTween.ScaleTo(GameObject.Find("vegetable2"),iTween.Hash("x",1,"y",1f,"time",1.0f));

							GameObject.Find("scene4").GetComponent<scene4>().enableShower();
							gameObject.transform.localPosition =pos;
						}
						
						
					}
				}
			}
		}
		
	}


	//towel on the second item
	if(transform.name == "towel" && scene4.towel1 && !scene4.towel2){
		
		// Second towel stage, chosen when towel1 is set and towel2 is not. It clears water2 and
		// swaps vegetable2 for vegetable3.
		if(gameObject.transform.position.x > -2.118285f){
			if(gameObject.transform.position.y > -1.151463f){
				if(gameObject.transform.position.x < -0.4234413f){
					if(gameObject.transform.position.y < 0.1708875f){
						
						Debug.Log("Yes");
						if(GameObject.Find("water2").GetComponent<tk2dSprite>().color.a > 0f){
							Debug.Log("Remove");
							GameObject.Find("water2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("water2").GetComponent<tk2dSprite> ().color.a -0.01f);
							
						}
						else{
							scene4.towel2 =true;
							Destroy(gameObject.GetComponent<Drag_scene4>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;

							iTween.ScaleTo(GameObject.Find("vegetable2"),iTween.Hash("x",0f,"y",0f,"time",1.0f));
							iTween.ScaleTo(GameObject.Find("vegetable3"),iTween.Hash("x",1,"y",1f,"time",1.0f));
							
							GameObject.Find("scene4").GetComponent<scene4>().enableShower();

							gameObject.transform.localPosition =pos;
						}
						
						
					}
				}
			}
		}
		
	}

	
	//towel on the third item
	if(transform.name == "towel" && scene4.towel2){
		
		if(gameObject.transform.position.x > -2.118285f){
			if(gameObject.transform.position.y > -1.151463f){
				if(gameObject.transform.position.x < -0.4234413f){
					if(gameObject.transform.position.y < 0.1708875f){
						
						Debug.Log("Yes");
						// The last stage fades by 0.02 per frame, so full opacity clears in about
						// 50 drag frames instead of 100.
						if(GameObject.Find("water3").GetComponent<tk2dSprite>().color.a >0f){
							Debug.Log("Remove");
							GameObject.Find("water3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("water3").GetComponent<tk2dSprite> ().color.a -0.02f);
							
							
						}
						else{
							scene4.towel3 =true;
							Destroy(gameObject.GetComponent<Drag_scene4>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;
							
							// Vegetable3 is only scaled out, and done replaces enableShower
							// because no further shower stage follows.
							iTween.ScaleTo(GameObject.Find("vegetable3"),iTween.Hash("x",0f,"y",0f,"time",1.0f));
							
							GameObject.Find("scene4").GetComponent<scene4>().done();
							
							
							gameObject.transform.localPosition =pos;
						}
						
						
					}
				}
			}
		}
		
	}
		
		
		// Fired every drag frame after the stage branches, so subscribers see the updated position
		// and flags.
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	/// <summary>
	/// Release path for an unfinished drag. For the shower it stops the particles; for both tools
	/// it undoes the lift, calls downArrow with a different coordinate pair than the press did and
	/// returns the object home.
	/// </summary>
	private void OnMouseUp() {
		Cursor.visible = true;
		if(transform.name == "shower"){
			GameObject.Find("Particle System").GetComponent<ParticleSystem>().Stop();
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;
			GameObject.Find("scene4").GetComponent<scene4>().downArrow(2.811842f,1.584959f);
			gameObject.transform.localPosition =pos;
		}
		if(transform.name == "towel"){
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder - 50;
			GameObject.Find("scene4").GetComponent<scene4>().downArrow(2.662845f,0.1881098f);
			gameObject.transform.localPosition =pos;
		}
		
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
	
	
	
	/// <summary>
	/// Raised at the end of press, drag and release handling respectively. Each is null until
	/// something subscribes.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
}
