/*
 * Lets a sprite with a BoxCollider be dragged by the mouse and reacts according to its tag or
 * name. On press it lifts the sprite's sorting order, shows guide arrows or target outlines, and
 * calls into the scene controllers. While dragging it follows the cursor and tests fixed
 * world-space rectangles or a nearby target sprite to lock items in place, fade stains, or hand
 * control to scene7 or scene2. On release it undoes the press effects and snaps the sprite back to
 * its start position. Progress is shared through static fields on scene7 (wings, waterStain1 to
 * waterStain5, glueDone1), and the +50 sorting added on press relies on the matching -50 on
 * release.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag_scene7 : MonoBehaviour
{
	/// <summary>
	/// Nothing in this class assigns screenPoint, so its z stays 0 and every ScreenToWorldPoint
	/// call here uses depth 0.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Gap between the object and the cursor's world point at press time, added back each drag
	/// frame so the sprite keeps the spot where it was grabbed instead of jumping its pivot to the
	/// cursor.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Start position that OnMouseUp restores, so a drag that did not lock the item ends where it
	/// began.
	/// </summary>
	public Vector3 pos;

	/// <summary>
	/// Raised at the end of the matching mouse handler, after this class's own handling; the null
	/// checks let them fire with no subscribers.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	// Use this for initialization
	void Start ()
	{

		// Local rather than world position, because OnMouseUp writes it back through
		// transform.localPosition.
		pos = transform.localPosition;
	}
	

	/// <summary>
	/// Locks first_object onto second_object when it lies strictly within 0.4 units on both axes,
	/// an open square 0.8 wide. Example: target at (1, 2) and item at (1.3, 1.7) passes all four
	/// tests; item at (1.4, 2) fails because 1.4 &lt; 1.4 is false. On a hit the target becomes
	/// fully visible, the item is hidden and destroyed, and scene7.wings counts the placement.
	/// Every GameObject.Find needs both names to exist, or the call throws.
	/// </summary>
	void place_sprites(string first_object, string second_object){
		
		
		if (GameObject.Find (first_object).transform.position.x > GameObject.Find (second_object).transform.position.x - 0.4f) {
			if (GameObject.Find (first_object).transform.position.y > GameObject.Find (second_object).transform.position.y - 0.4f) {
				if (GameObject.Find (first_object).transform.position.x < GameObject.Find (second_object).transform.position.x + 0.4f) {
					if (GameObject.Find (first_object).transform.position.y < GameObject.Find (second_object).transform.position.y + 0.4f) {
						
						// Destroy takes effect at frame end, so the rest of this call still runs
						// on the same component.
						Destroy (GameObject.Find (first_object).GetComponent<Drag_scene7> ());
						Destroy (GameObject.Find (first_object).GetComponent<BoxCollider> ());
						GameObject.Find (first_object).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
						GameObject.Find (second_object).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
						scene7.wings++;
						// Exact comparison, so addDrangOnGlue runs once, when the second placement
						// arrives.
						if (scene7.wings == 2) {
							GameObject.Find ("scene7").GetComponent<scene7> ().addDrangOnGlue ();
						}
						Destroy (GameObject.Find (first_object));
						
					}
				}
			}
		}
		
	
	}


	/// <summary>
	/// Same 0.4-unit square test as place_sprites, used for the cart. The component removed here is
	/// Drag_scene2; this Drag_scene7 goes with the object at the Destroy below.
	/// </summary>
	void place_sprites2(string first_object, string second_object){
		
		
		if (GameObject.Find (first_object).transform.position.x > GameObject.Find (second_object).transform.position.x - 0.4f) {
			if (GameObject.Find (first_object).transform.position.y > GameObject.Find (second_object).transform.position.y - 0.4f) {
				if (GameObject.Find (first_object).transform.position.x < GameObject.Find (second_object).transform.position.x + 0.4f) {
					if (GameObject.Find (first_object).transform.position.y < GameObject.Find (second_object).transform.position.y + 0.4f) {
						
						Destroy (GameObject.Find (first_object).GetComponent<Drag_scene2> ());
						Destroy (GameObject.Find (first_object).GetComponent<BoxCollider> ());
						GameObject.Find (first_object).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
						GameObject.Find (second_object).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
						// Target takes scene2's shared sorting order so it layers with that
						// scene's other sprites.
						GameObject.Find (second_object).GetComponent<tk2dSprite> ().SortingOrder = scene2.sortingOrder;

						Destroy (GameObject.Find (first_object));
						GameObject.Find ("scene2").GetComponent<scene2> ().enabelGarbeg ();
						
					}
				}
			}
		}
		
		
	}
	


	/// <summary>
	/// Unity calls this when the press starts over this object's collider.
	/// </summary>
	void OnMouseDown(){
	
		// Store the grab offset; see the field comment on offset.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	
		
		// The +50 draws the dragged sprite above its neighbours; OnMouseUp subtracts the same 50.
		// This branch needs an object named scene5 with a scene5 component.
		if (transform.tag == "tokari") {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder + 50;
			GameObject.Find ("scene5").GetComponent<scene5> ().downArrow (-3.445452f, -1.398905f);
	}
		// Runs for every press whatever the tag, so an object named scene7 with a scene7 component
		// must exist.
		GameObject.Find ("scene7").GetComponent<scene7>().clickSound();
if (transform.tag == "garbeg") {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder + 50;
			GameObject.Find ("scene7").GetComponent<scene7> ().downArrow(-3.844745f,-1.366531f);
	}
		// Half alpha shows where the cart should go; OnMouseUp sets it back to alpha 0.
		if (transform.name == "cart") {
			GameObject.Find ("cart2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0.5f);
	}
		// Hides the main Arrow and shows Arrow1 to Arrow3 as brush targets; OnMouseUp reverses
		// this.
		if (transform.name == "stainBrush") {
			GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("Arrow2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("Arrow3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		}

		if (transform.name == "glue") {
			GameObject.Find ("scene7").GetComponent<scene7>().downArrow(-1.554399f,0.7476343f);
		}
		// The target name is the wing's name plus "a", e.g. wing1 pairs with wing1a, matching the
		// pairing used in OnMouseDrag.
		if (transform.name == "wing1" || transform.name == "wing2") {
			GameObject.Find (transform.name+"a").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0.5f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder + 50;
	}
		// Shows the five stain arrows and hides the main Arrow while the water brush is held.
		if (transform.name == "waterBrush") {
			GameObject.Find ("Arrow1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("Arrow2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("Arrow3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("Arrow4").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("Arrow5").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
		}


		if (this.ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	/// <summary>
	/// Unity calls this every frame while the press that began on this collider is held.
	/// </summary>
	void OnMouseDrag(){
	
		Vector3 curscreePoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curscreePoint) + offset;
		// z is forced to 0 so the sprite stays in the 2D plane whatever depth the conversion
		// returns.
		gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);

		
		if(transform.tag == "tokari"){
			place_sprites(gameObject.name,gameObject.name + "a");
		}
		if (transform.name == "cart") {
			// Target is the name plus "2", i.e. cart2, the sprite shown at half alpha on press.
			place_sprites2 (gameObject.name, gameObject.name + "2");
		}
		// Drop zone for garbage is x in (-4.818654, -2.605706) and y in (-3.151852, -1.117367) in
		// world space. On entry the item is locked: drag and collider removed, the press +50
		// sorting undone, placed at a fixed local spot, then handed to moveToBaskit by name.
		if (transform.tag == "garbeg") {
			if (gameObject.transform.position.x > -4.818654f) {
				if (gameObject.transform.position.y > -3.151852f) {
					if (gameObject.transform.position.x < -2.605706f) {
						if (gameObject.transform.position.y < -1.117367f) {
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

							Destroy (gameObject.GetComponent<Drag_scene7> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder - 50;
							gameObject.transform.localPosition = new Vector3 (-3.76079f, -1.182413f, 0f);
							GameObject.Find ("scene7").GetComponent<scene7> ().moveToBaskit (gameObject.name);
						}
					}
				}
			}
	}


		// First of five water-brush zones, each over one stain. Each drag frame spent inside
		// lowers that stain's alpha by 0.02, so a stain at alpha 1 needs about 50 frames. Once
		// alpha is no longer above 0, its arrow is scaled to zero and its flag set. When all five
		// flags are true, Done is called, and it is called again on each later frame inside any
		// finished zone.
		if (transform.name == "waterBrush") {
			if (gameObject.transform.position.x > -3.98539f) {
				if (gameObject.transform.position.y > -0.922827f) {
					if (gameObject.transform.position.x < -2.770243f) {
						if (gameObject.transform.position.y < 0.08636367f) {
							Debug.Log ("Yes");
							if (GameObject.Find ("stain1").GetComponent<tk2dSprite> ().color.a > 0f) {
								Debug.Log ("Remove");
								GameObject.Find ("stain1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("stain1").GetComponent<tk2dSprite> ().color.a - 0.02f);
							} else {
								// Zero scale hides the arrow for good, since OnMouseUp only
								// changes arrow colours, not scale.
								GameObject.Find ("Arrow1").transform.localScale = new Vector3 (0f, 0f, 0f);
								scene7.waterStain1 = true;

								if (scene7.waterStain1 && scene7.waterStain2 && scene7.waterStain3 && scene7.waterStain4 && scene7.waterStain5) {
									GameObject.Find ("scene7").GetComponent<scene7> ().Done ();
								}
							}

						}
					}
				}
			}
		}



		// Same fade-and-flag pattern for stain2, Arrow2 and waterStain2, in its own rectangle.
		if (transform.name == "waterBrush") {
			if (gameObject.transform.position.x > 3.26173f) {
				if (gameObject.transform.position.y > -0.6637881f) {
					if (gameObject.transform.position.x < 3.839114f) {
						if (gameObject.transform.position.y < 0.01857513f) {
							Debug.Log ("Yes");
							if (GameObject.Find ("stain2").GetComponent<tk2dSprite> ().color.a > 0f) {
							Debug.Log ("Remove");
							GameObject.Find ("stain2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("stain2").GetComponent<tk2dSprite> ().color.a - 0.02f);
						} else {
							GameObject.Find ("Arrow2").transform.localScale = new Vector3 (0f, 0f, 0f);
							scene7.waterStain2 = true;

							if (scene7.waterStain1 && scene7.waterStain2 && scene7.waterStain3 && scene7.waterStain4 && scene7.waterStain5) {
								GameObject.Find ("scene7").GetComponent<scene7> ().Done ();
							}
						}

						}
					}
				}
			}
		}



		// Same pattern for stain3, Arrow3 and waterStain3.
		if (transform.name == "waterBrush") {
			if (gameObject.transform.position.x > 4.10873f) {
				if (gameObject.transform.position.y > -0.2225724f) {
					if (gameObject.transform.position.x < 4.994346f) {
						if (gameObject.transform.position.y < 0.8484054f) {
							Debug.Log ("Yes");
							if (GameObject.Find ("stain3").GetComponent<tk2dSprite> ().color.a > 0f) {
							Debug.Log ("Remove");
							GameObject.Find ("stain3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("stain3").GetComponent<tk2dSprite> ().color.a - 0.02f);
						} else {
							GameObject.Find ("Arrow3").transform.localScale = new Vector3 (0f, 0f, 0f);
							scene7.waterStain3 = true;

							if (scene7.waterStain1 && scene7.waterStain2 && scene7.waterStain3 && scene7.waterStain4 && scene7.waterStain5) {
								GameObject.Find ("scene7").GetComponent<scene7> ().Done ();
							}
						}

						}
					}
				}
			}
		}



		// Same pattern for stain4, Arrow4 and waterStain4.
		if (transform.name == "waterBrush") {
			if (gameObject.transform.position.x > -4.427978f) {
				if (gameObject.transform.position.y > -0.348851f) {
					if (gameObject.transform.position.x < -3.561902f) {
						if (gameObject.transform.position.y < 0.6222041f) {
							Debug.Log ("Yes");
							if (GameObject.Find ("stain4").GetComponent<tk2dSprite> ().color.a > 0f) {
							Debug.Log ("Remove");
							GameObject.Find ("stain4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("stain4").GetComponent<tk2dSprite> ().color.a - 0.02f);
						} else {
							GameObject.Find ("Arrow4").transform.localScale = new Vector3 (0f, 0f, 0f);
							scene7.waterStain4 = true;

							if (scene7.waterStain1 && scene7.waterStain2 && scene7.waterStain3 && scene7.waterStain4 && scene7.waterStain5) {
								GameObject.Find ("scene7").GetComponent<scene7> ().Done ();
							}
						}

						}
					}
				}
			}
		}



		// Same pattern for stain5, Arrow5 and waterStain5.
		if (transform.name == "waterBrush") {		
			if (gameObject.transform.position.x > -3.929328f) {
				if (gameObject.transform.position.y > -1.792312f) {
					if (gameObject.transform.position.x < -3.010763f) {
						if (gameObject.transform.position.y < -0.8999907f) {
							Debug.Log ("Yes");
							if (GameObject.Find ("stain5").GetComponent<tk2dSprite> ().color.a > 0f) {
							Debug.Log ("Remove");
							GameObject.Find ("stain5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("stain5").GetComponent<tk2dSprite> ().color.a - 0.02f);
						} else {
							GameObject.Find ("Arrow5").transform.localScale = new Vector3 (0f, 0f, 0f);
							scene7.waterStain5=true;
							if(scene7.waterStain1 && scene7.waterStain2 && scene7.waterStain3 && scene7.waterStain4 && scene7.waterStain5){
								GameObject.Find("scene7").GetComponent<scene7>().Done();
							}
						}

						}
					}
				}
			}
		}

		// Wings lock onto wing1a or wing2a through place_sprites, which advances scene7.wings.
		if (transform.name == "wing1" || transform.name == "wing2") {
						place_sprites (transform.name, transform.name + "a");
				}

				// The two glue blocks share one rectangle but split on glueDone1, which this
				// method never changes, so at most one runs per frame. The first keeps the
				// collider and only removes this drag component before moveGlue.
				if (transform.name == "glue" && scene7.glueDone1 == false) {
			if (gameObject.transform.position.x > -2.978524f) {
				if (gameObject.transform.position.y > -0.764581f) {
					if (gameObject.transform.position.x < -0.3211367f) {
						if (gameObject.transform.position.y < 0.96786f) {
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

						
							Destroy (gameObject.GetComponent<Drag_scene7> ());
							gameObject.transform.localPosition = new Vector3 (0.5658798f, 0.2799805f, 0f);
							GameObject.Find ("scene7").GetComponent<scene7> ().moveGlue ();
						}
					}
				}
			}


						
				}
		// The second drop removes drag and collider, then tweens the glue's local x to 0.1168846
		// over 1 s after a 0.5 s delay, with resetGlue as the completion message sent to this
		// object.
		if (transform.name == "glue" && scene7.glueDone1 == true) {
			if (gameObject.transform.position.x > -2.978524f) {
				if (gameObject.transform.position.y > -0.764581f) {
					if (gameObject.transform.position.x < -0.3211367f) {
						if (gameObject.transform.position.y < 0.96786f) {
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);

						
							Destroy (gameObject.GetComponent<Drag_scene7> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							gameObject.transform.localPosition = new Vector3 (-0.3036871f, 0.2847528f, 0f);
							iTween.MoveTo (GameObject.Find ("glue"), iTween.Hash ("x", 0.1168846f, "y", 0.2847528f, "islocal", true, "time", 1f, "delay", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "resetGlue", "oncompletetarget", gameObject));
							GameObject.Find ("scene7").GetComponent<scene7> ().moveplanOut ();
						}
					}
				}
			}



		}

		if (this.ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}

	}
		

	/// <summary>
	/// Puts the glue back at local (4.41, -0.86) and attaches a fresh Drag_scene7, whose Start
	/// records that spot as its pos. RequireComponent makes AddComponent add a BoxCollider too if
	/// none is left. Setting glueDone1 sends the next glue drop to the second branch.
	/// </summary>
	void resetGlue(){
		GameObject.Find ("glue").transform.localPosition = new Vector3 (4.41f, -0.86f, 0f);
		GameObject.Find("glue").AddComponent<Drag_scene7>();
		scene7.glueDone1 = true;
	}


	void OnMouseUp(){
		// Nothing in this class hides the cursor; this only forces it visible on release.
		Cursor.visible = true;
		if (transform.tag == "tokari") {
			// Undoes the +50 sorting added in OnMouseDown.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder - 50;

			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			// Return to the start position recorded in Start.
			transform.localPosition = pos;
		}
				if (transform.tag == "garbeg") {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder - 50;
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			transform.localPosition = pos;
		}
				// Hides the cart2 hint shown on press and returns the cart.
				if (transform.name == "cart") {
						GameObject.Find ("cart2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			transform.localPosition = pos;
				}
				// Reverses the stainBrush press: main Arrow shown again, Arrow1 to Arrow3 hidden.
				if (transform.name == "stainBrush") {
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			transform.localPosition = pos;
				}
				// Reverses the waterBrush press. These colour changes do not undo the zero scale
				// given to finished stain arrows.
				if (transform.name == "waterBrush") {
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("Arrow4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("Arrow5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			transform.localPosition = pos;
				}

				// Hides the wing target and undoes the +50 sorting.
				if (transform.name == "wing1" || transform.name == "wing2") {
						GameObject.Find (transform.name + "a").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder - 50;
			transform.localPosition = pos;
				}

				if (transform.name == "glue") {
			
						// Points the arrow at the glue's drop spot again before the glue returns
						// to its start.
						GameObject.Find ("scene7").GetComponent<scene7> ().downArrow (2.864792f, -0.1039044f);
						transform.localPosition = pos;
				}

		if (this.ActionUpEvent != null)
		{
			ActionUpEvent();
		}
		
		
	}
}
