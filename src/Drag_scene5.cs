/*
 * Drag-and-drop handling for one scene's movable sprites, with behaviour chosen by the object's
 * tag ("tokari", "garbeg") or name ("cart", "waterBrush", "stainBrush"). On press it stores the
 * pointer-to-object offset, lifts the sprite in draw order and shows guide arrows. While dragging,
 * the object follows the pointer and each frame tests whether it sits inside a target area; a hit
 * either snaps the item into place or fades a stain sprite. On release the object returns to the
 * local position captured in Start. Progress is shared through static counters and flags on scene2
 * and scene5.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag_scene5 : MonoBehaviour {

	/// <summary>
	/// Raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp respectively, after this class's
	/// own handling, so subscribers see the updated state.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the pointer at press time, added back while dragging
	/// so the object does not jump to center on the cursor.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Home position in the parent's local space; every release branch in OnMouseUp moves the
	/// object back here.
	/// </summary>
	public Vector3 pos ;

	void Start() {
		pos = transform.localPosition;
	}

	/// <summary>
	/// Drops a dragged item onto its matching slot when their world positions are within 0.4 units
	/// on both axes. For example, item (1.2, 0.5) and slot (1.0, 0.3) differ by 0.2 on each axis,
	/// so it snaps.
	/// </summary>
	private void place_sprites(string first_object, string second_object){
		if(GameObject.Find (first_object).transform.position.x > GameObject.Find(second_object).transform.position.x-0.4f){
			if(GameObject.Find (first_object).transform.position.y > GameObject.Find(second_object).transform.position.y-0.4f){
				if(GameObject.Find (first_object).transform.position.x < GameObject.Find(second_object).transform.position.x+0.4f){
					if(GameObject.Find (first_object).transform.position.y < GameObject.Find(second_object).transform.position.y+0.4f){
						// The collider is removed along with the drag script so the item can no
						// longer be picked up once placed.
						Destroy(GameObject.Find (first_object).GetComponent<Drag_scene2>());
						Destroy(GameObject.Find (first_object).GetComponent<BoxCollider>());
						// The shared order is raised first and then given to the slot, so each
						// newly placed item draws above those placed before it.
						scene2.sortingOrder++;
						scene2.tokari++;
						GameObject.Find (first_object).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
						GameObject.Find (second_object).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
						GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
						GameObject.Find (second_object).GetComponent<tk2dSprite>().SortingOrder=scene2.sortingOrder;
						// On the third placed item the cart step is enabled.
						if(scene2.tokari==3){
							GameObject.Find ("scene2").GetComponent<scene2>().enableCart();
						}
						// The placed item is removed; only the now-opaque slot sprite remains
						// visible.
						Destroy(GameObject.Find(first_object));
					}
				}
			}
		}
	}
	/// <summary>
	/// Same 0.4-unit overlap test as place_sprites, but without touching the shared counters or the
	/// arrow; a hit triggers the scene's garbage step instead of the cart step.
	/// </summary>
	private void place_sprites2(string first_object, string second_object){
		if(GameObject.Find (first_object).transform.position.x > GameObject.Find(second_object).transform.position.x-0.4f){
			if(GameObject.Find (first_object).transform.position.y > GameObject.Find(second_object).transform.position.y-0.4f){
				if(GameObject.Find (first_object).transform.position.x < GameObject.Find(second_object).transform.position.x+0.4f){
					if(GameObject.Find (first_object).transform.position.y < GameObject.Find(second_object).transform.position.y+0.4f){
						Destroy(GameObject.Find (first_object).GetComponent<Drag_scene2>());
						Destroy(GameObject.Find (first_object).GetComponent<BoxCollider>());
						GameObject.Find (first_object).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
						GameObject.Find (second_object).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
						GameObject.Find (second_object).GetComponent<tk2dSprite>().SortingOrder=scene2.sortingOrder;
						Destroy(GameObject.Find (first_object));
						GameObject.Find ("scene2").GetComponent<scene2>().enabelGarbeg();
					}
				}
			}
		}
	}


	void OnMouseDown() {
		// The pointer is converted to world space at depth screenPoint.z; the same depth is used
		// in OnMouseDrag so the offset stays consistent.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if (gameObject.transform.tag == "tokari") {
			// Adds 50 to the sprite's order so it draws over other sprites while held; OnMouseUp
			// subtracts it again.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder + 50; 
			// The two numbers are passed to the scene's arrow routine and differ between the
			// tokari and garbeg cases.
			GameObject.Find ("scene5").GetComponent<scene5> ().downArrow (-3.445452f, -1.398905f);
		}
		GameObject.Find ("scene5").GetComponent<scene5> ().clickSound ();
		if (gameObject.transform.tag == "garbeg") {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder + 50; 
			GameObject.Find ("scene5").GetComponent<scene5> ().downArrow (3.42f, -0.45f);
		}
		if (gameObject.transform.name == "cart") {
			// Shows the cart's target outline at half opacity while the cart is held; OnMouseUp
			// hides it again.
			GameObject.Find ("cart2").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0.5f);
		}
		if (gameObject.transform.name == "stainBrush") {
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
			GameObject.Find ("Arrow4").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("Arrow5").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,1f);
		}
		if (gameObject.transform.name == "waterBrush") {
			GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
		}
		if(ActionDownEvent != null)
			ActionDownEvent();
	}
	
	void OnMouseDrag() {
		// The pointer is mapped to world space and the press-time offset is reapplied; z is then
		// forced to 0 so the object stays on the sprite plane.
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPostion = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3 (curPostion.x, curPostion.y, 0);
		if (gameObject.transform.tag == "tokari") {
			// Each tokari item's slot is the object whose name is the item's name followed by "a".
			place_sprites (gameObject.name, gameObject.name + "a");
		}
		if(gameObject.transform.name == "cart"){
			// The cart's slot is the object named "cart2", whose outline OnMouseDown shows.
			place_sprites2(gameObject.name,gameObject.name+"2");
		}
		if (gameObject.transform.tag == "garbeg") {
			// Fixed world rectangle x in (2.4, 4.56), y in (-2.85, -0.78) counts as the basket
			// drop zone.
			if (gameObject.transform.position.x > 2.4f){
				if(gameObject.transform.position.y > -2.85f){
					if(gameObject.transform.position.x < 4.56f){
						if(gameObject.transform.position.y < -0.78f){
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
							Destroy(gameObject.GetComponent<Drag_scene5>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder - 50;
							// Snaps the item to a fixed local spot before handing its name to the
							// scene's basket routine.
							gameObject.transform.localPosition = new Vector3(3.455251f,-0.1562424f,0);
							GameObject.Find("scene5").GetComponent<scene5>().moveToBaskit(gameObject.name);
						}
					}
				}
			}
		}
		// Three waterBrush blocks, one per stain rectangle. While the brush is inside a rectangle,
		// that stain's alpha drops by 0.02 per drag frame, so a fully opaque stain clears after
		// about 50 frames.
		if (gameObject.transform.name == "waterBrush") {
			if (gameObject.transform.position.x > 1.128718f){
				if(gameObject.transform.position.y > -0.9852167f){
					if(gameObject.transform.position.x < 2.16989f){
						if(gameObject.transform.position.y < -0.2984863f){
							Debug.Log("Yes");
							if(GameObject.Find("stain1").GetComponent<tk2dSprite>().color.a>0){
								Debug.Log("Remove");
								GameObject.Find("stain1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find ("stain1").GetComponent<tk2dSprite>().color.a-0.02f);
							}else{
								// Once the stain's alpha is no longer positive, its arrow is
								// hidden by scaling it to zero and its flag is set.
								GameObject.Find("Arrow1").transform.localScale=new Vector3(0,0,0);
								scene5.waterStain1=true;
								// The brush is switched only after all three water stains are
								// cleared, whichever order the player cleans them in.
								if(scene5.waterStain1&&scene5.waterStain2&&scene5.waterStain3){
									Destroy(gameObject.GetComponent<Drag_scene5>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									GameObject.Find("scene5").GetComponent<scene5>().changeBrush();
								}
							}

						}
					}
				}
			}
		}
		// Second water stain, with its own rectangle and the flag waterStain2.
		if (gameObject.transform.name == "waterBrush") {
			if (gameObject.transform.position.x > -1.884034f){
				if(gameObject.transform.position.y > -1.206743f){
					if(gameObject.transform.position.x < 0.64f){
						if(gameObject.transform.position.y < -0.254181f){
							Debug.Log("Yes");
							if(GameObject.Find("stain2").GetComponent<tk2dSprite>().color.a>0){
								Debug.Log("Remove");
								GameObject.Find("stain2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find ("stain2").GetComponent<tk2dSprite>().color.a-0.02f);
							}else{
								GameObject.Find("Arrow2").transform.localScale=new Vector3(0,0,0);
								scene5.waterStain2=true;
								if(scene5.waterStain1&&scene5.waterStain2&&scene5.waterStain3){
									Destroy(gameObject.GetComponent<Drag_scene5>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									GameObject.Find("scene5").GetComponent<scene5>().changeBrush();
								}
							}
						}
					}
				}
			}
		}
		// Third water stain, with its own rectangle and the flag waterStain3.
		if (gameObject.transform.name == "waterBrush") {
			if (gameObject.transform.position.x > -4.26f){
				if(gameObject.transform.position.y > -1.251048f){
					if(gameObject.transform.position.x < -2.01f){
						if(gameObject.transform.position.y < -0.2320284f){
							Debug.Log("Yes");
							if(GameObject.Find("stain3").GetComponent<tk2dSprite>().color.a>0){
								Debug.Log("Remove");
								GameObject.Find("stain3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find ("stain3").GetComponent<tk2dSprite>().color.a-0.02f);
							}else{
								GameObject.Find("Arrow3").transform.localScale=new Vector3(0,0,0);
								scene5.waterStain3=true;
								if(scene5.waterStain1&&scene5.waterStain2&&scene5.waterStain3){
									Destroy(gameObject.GetComponent<Drag_scene5>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									GameObject.Find("scene5").GetComponent<scene5>().changeBrush();
								}
							}
						}
					}
				}
			}
		}
		// The stainBrush handles two further stains in the same way, using flags waterStain4 and
		// waterStain5.
		if (gameObject.transform.name == "stainBrush") {
			if (gameObject.transform.position.x > -2.22423f){
				if(gameObject.transform.position.y > -1.58f){
					if(gameObject.transform.position.x < -1.137073f){
						if(gameObject.transform.position.y < -0.7962354f){
							Debug.Log("Yes");
							if(GameObject.Find("stain4").GetComponent<tk2dSprite>().color.a>0){
								Debug.Log("Remove");
								GameObject.Find("stain4").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find ("stain4").GetComponent<tk2dSprite>().color.a-0.02f);
							}else{
								GameObject.Find("Arrow4").transform.localScale=new Vector3(0,0,0);
								scene5.waterStain4=true;
								// Unlike the water brush, the stainBrush keeps its drag script;
								// the scene's Done is called once both stains are cleared, and
								// again on each later drag frame spent inside this cleared stain's
								// rectangle.
								if(scene5.waterStain4&&scene5.waterStain5){
									GameObject.Find("scene5").GetComponent<scene5>().Done();
								}
							}
						}
					}
				}
			}
		}
		// Second stainBrush target, with its own rectangle and the flag waterStain5.
		if (gameObject.transform.name == "stainBrush") {
			if (gameObject.transform.position.x > 0.4229541){
				if(gameObject.transform.position.y > -1.632771f){
					if(gameObject.transform.position.x < 1.869935f){
						if(gameObject.transform.position.y < -0.7510175f){
							Debug.Log("Yes");
							if(GameObject.Find("stain5").GetComponent<tk2dSprite>().color.a>0){
								Debug.Log("Remove");
								GameObject.Find("stain5").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,GameObject.Find ("stain5").GetComponent<tk2dSprite>().color.a-0.02f);
							}else{
								GameObject.Find("Arrow5").transform.localScale=new Vector3(0,0,0);
								scene5.waterStain5=true;
								if(scene5.waterStain4&&scene5.waterStain5){
									GameObject.Find("scene5").GetComponent<scene5>().Done();
								}
							}
						}
					}
				}
			}
		}
		if(ActionMoveEvent != null)
			ActionMoveEvent();
	}
	
	void OnMouseUp() {
		Cursor.visible = true;
		if (gameObject.transform.tag == "tokari") {
			// Undoes the +50 draw-order lift from OnMouseDown before sending the item back home.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder - 50; 
			GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);		
			gameObject.transform.localPosition = pos;
		}
		if (gameObject.transform.tag == "garbeg") {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder - 50; 
			GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);		
			gameObject.transform.localPosition = pos;
		}
		if (gameObject.transform.name == "cart") {
			GameObject.Find ("cart2").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
			gameObject.transform.localPosition = pos;
		}
		if (gameObject.transform.name == "stainBrush") {
			// Releasing either brush re-shows the main arrow and hides that brush's per-stain
			// arrows, reversing what OnMouseDown did.
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("Arrow4").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
			GameObject.Find ("Arrow5").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
			gameObject.transform.localPosition = pos;
		}
		if (gameObject.transform.name == "waterBrush") {
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,1f);
			GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
			GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
			GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
			gameObject.transform.localPosition = pos;
		}
		// The up event fires after any return to pos, so subscribers see the object already at its
		// home position.
		if(ActionUpEvent != null)
			ActionUpEvent();
	}
}
