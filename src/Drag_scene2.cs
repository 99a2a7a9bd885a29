/*
 * Lets the objects that carry this component be dragged with the mouse, choosing what to do by tag
 * ("tokari", "garbeg") or by name ("cart", "stainBrush", "waterBrush"). A press stores the cursor
 * offset, lifts the sprite's sorting order by 50 and shows guide arrows through the scene2 object.
 * Each drag frame moves the object in the XY plane, then tests fixed target boxes: a match can
 * consume the object or fade a stain sprite. A release undoes the press changes and returns the
 * object to the local position saved in Start. Progress is shared through static fields on scene2,
 * and the press, drag and release handlers each end by raising their own event.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]

// handles object dragging with the left mouse button.
public class Drag_scene2 : MonoBehaviour
{
	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint on press and drag.
	/// </summary>
	Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at press time, added back on every drag
	/// frame so the object keeps its grip point instead of jumping its centre to the cursor.
	/// </summary>
	Vector3 offset;
	/// <summary>
	/// Local position captured in Start; OnMouseUp snaps the object back here after a drop that did
	/// not consume it.
	/// </summary>
	public Vector3 pos;
	/// <summary>
	/// Raised at the end of OnMouseDown, OnMouseDrag and OnMouseUp respectively, after this class's
	/// own handling.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	private void Start()
	{
		pos = transform.localPosition;
	}

	/// <summary>
	/// Places a "tokari" item on its slot sprite (named the item's name plus "a") once the item's
	/// world position lies strictly within 0.4 on both x and y of the slot's position. For example,
	/// slot at (1, 2) and item at (1.3, 1.7): 1.3 is inside (0.6, 1.4) and 1.7 inside (1.6, 2.4),
	/// so it matches.
	/// </summary>
	private void place_sprites(string first_object,string second_object)
	{
		if (GameObject.Find (first_object).transform.position.x>GameObject.Find(second_object).transform.position.x-0.4f) {
			if (GameObject.Find (first_object).transform.position.y>GameObject.Find(second_object).transform.position.y-0.4f) {
				if (GameObject.Find (first_object).transform.position.x<GameObject.Find (second_object).transform.position.x+0.4f) {
					if (GameObject.Find (first_object).transform.position.y<GameObject.Find (second_object).transform.position.y+0.4f) {
						// Removing the drag component and collider stops further mouse callbacks
						// for this item once it is placed.
						Destroy (GameObject.Find (first_object).GetComponent<Drag_scene2>());
						Destroy (GameObject.Find (first_object).GetComponent<BoxCollider>());
						// The shared sorting order rises on every placement so each newly revealed
						// slot draws above earlier ones; the tokari counter counts placements.
						scene2.sortingOrder++;
						scene2.tokari++;
						// The dragged item is hidden and the slot sprite made fully opaque, which
						// visually swaps one for the other.
						GameObject.Find (first_object).GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);
						GameObject.Find (second_object).GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 255);
						GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);
						GameObject.Find (second_object).GetComponent<tk2dSprite> ().SortingOrder = scene2.sortingOrder;

						// The third placement, counted across all items through the static
						// counter, enables the cart.
						if (scene2.tokari==3) {
							GameObject.Find ("scene2").GetComponent<scene2> ().enableCart ();
						}

						// Unity destroys objects at the end of the frame, so the Find calls
						// earlier in this method still resolve the item.
						Destroy (GameObject.Find (first_object));

					}
				}
			}
		}
	}

	/// <summary>
	/// Same 0.4 box test as place_sprites, used for the cart against its target sprite (name plus
	/// "2"), but without touching the shared counters.
	/// </summary>
	private void place_sprites2(string first_object,string second_object)
	{
		if (GameObject.Find (first_object).transform.position.x>GameObject.Find(second_object).transform.position.x-0.4f) {
			if (GameObject.Find (first_object).transform.position.y>GameObject.Find(second_object).transform.position.y-0.4f) {
				if (GameObject.Find (first_object).transform.position.x<GameObject.Find (second_object).transform.position.x+0.4f) {
					if (GameObject.Find (first_object).transform.position.y<GameObject.Find (second_object).transform.position.y+0.4f) {
						Destroy (GameObject.Find (first_object).GetComponent<Drag_scene2>());
						Destroy (GameObject.Find (first_object).GetComponent<BoxCollider>());
						GameObject.Find (first_object).GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);
						GameObject.Find (second_object).GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 255);
						// Uses the current shared sorting order without incrementing it.
						GameObject.Find (second_object).GetComponent<tk2dSprite> ().SortingOrder = scene2.sortingOrder;

						Destroy (GameObject.Find (first_object));

						// Called after the cart is consumed, so this follows the cart placement
						// rather than a tokari count.
						GameObject.Find ("scene2").GetComponent<scene2>().enabelGarbeg();
					}
				}
			}
		}
	}

	/// <summary>
	/// Applies the press-time effects for the object's tag or name; an object can match a tag
	/// branch and a name branch in the same call.
	/// </summary>
	private void OnMouseDown()
	{

		// The offset is taken before anything else so the first drag frame starts exactly where
		// the object already is.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		if (gameObject.transform.tag=="tokari") {
			// Lifts the held sprite 50 sorting steps above its resting order; OnMouseUp, or the
			// garbage drop in OnMouseDrag, subtracts the same 50.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder + 50; 
			GameObject.Find ("scene2").GetComponent<scene2> ().downArrow (-3.445452f, -1.398905f);
		}
		if (gameObject.transform.tag=="garbeg") {
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder + 50; 
			GameObject.Find ("scene2").GetComponent<scene2> ().downArrow (3.42f  ,-0.45f);
		}
		// Shows the cart's target at half alpha as a drop hint; OnMouseUp hides it again.
		if (gameObject.transform.name == "cart") {
			GameObject.Find ("cart2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0.5f); 
		}

		// Hides the general arrow and shows the three stain arrows; OnMouseUp reverses this.
		if (gameObject.transform.name == "stainBrush") {
			
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);
			GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 255);
			GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 255);
			GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 255);

		}

		if (gameObject.transform.name == "waterBrush") {

			GameObject.Find ("scene2").GetComponent<scene2> ().downArrow (-3.904414f ,-0.9090116f);
			GameObject.Find ("Arrow4").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 255);
			GameObject.Find ("Arrow5").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 255);
			GameObject.Find ("Arrow6").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 255);
			GameObject.Find ("Arrow7").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 255);
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);

		}

		// The click sound and ActionDownEvent run for every press, whatever the tag or name.
		GameObject.Find("scene2").GetComponent<scene2>().clickSound();
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}

	/// <summary>
	/// Runs every frame while the object is held, so each check below is repeated per frame.
	/// </summary>
	private void OnMouseDrag ()
	{
		Vector3 cur_screen_point = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 temp_result = Camera.main.ScreenToWorldPoint (cur_screen_point) + offset;

		// Z is forced to 0, so the object stays on that plane regardless of the depth used in the
		// conversion.
		gameObject.transform.position = new Vector3 (temp_result.x, temp_result.y, 0);

		// The slot name is built from the item's name, so each tokari item has exactly one
		// matching slot.
		if (gameObject.transform.tag=="tokari") {
			place_sprites(gameObject.name,gameObject.name+"a");
		}
		if (gameObject.transform.name=="cart") {
			place_sprites2(gameObject.name ,gameObject.name+"2");
		}

		// Garbage counts as dropped once its world position is strictly inside the box x 2.4 to
		// 4.56, y -2.85 to -0.78; it is then fixed at a set local position and handed to scene2 by
		// name.
		if (gameObject.transform.tag=="garbeg") {
			if (gameObject.transform.position.x > 2.4f) {
				if (gameObject.transform.position.y > -2.85f) {
					if (gameObject.transform.position.x < 4.56f) {
						if (gameObject.transform.position.y < -0.78f) {
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);
							Destroy (gameObject.GetComponent<Drag_scene2>());
							Destroy (gameObject.GetComponent<BoxCollider>());
							// Reverses the +50 from OnMouseDown here, because with the component
							// removed OnMouseUp no longer runs for this object.
							gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder - 50;
							gameObject.transform.localPosition = new Vector3(3.455251f ,-0.1562424f,0);
							GameObject.Find ("scene2").GetComponent<scene2> ().moveToBaskit (gameObject.name);
						}
					}
				}
			}
		}

		// Three boxes, one per stain: while the brush is inside a box, that stain loses 0.02 alpha
		// per drag frame. Starting from alpha 1, roughly 50 frames in the box clear it.
		if (gameObject.transform.name == "stainBrush") {
			
			if (gameObject.transform.position.x > -2.103723f) { 
				if (gameObject.transform.position.y > -0.4826781f) { 
					if (gameObject.transform.position.x < -0.9173462f) { 
						if (gameObject.transform.position.y < 0.4943379f) {
							Debug.Log ("Yes");
							// 0/255 is integer division and equals 0, so this simply asks whether
							// the stain is still visible at all.
							if (GameObject.Find ("stain1").GetComponent<tk2dSprite> ().color.a > (0/255)) {
								Debug.Log ("Remove");
								GameObject.Find ("stain1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("stain1").GetComponent<tk2dSprite> ().color.a - 0.02f);
							} else {
								// Once faded, the stain's arrow is shrunk to zero scale and its
								// flag set; the pairing is stain1 with Arrow2, stain2 with Arrow3
								// and stain3 with Arrow1.
								GameObject.Find ("Arrow2").transform.localScale = new Vector3 (0, 0, 0);
								scene2.stain1 = true;
								// Only when all three stain flags are set does scene2 bring in the
								// water brush.
								if (scene2.stain1 && scene2.stain2 && scene2.stain3) {
									GameObject.Find("scene2").GetComponent<scene2>().moveInWaterBrush();
								}
							}
						}
					}
				}
			}
		}
		// Second stain box, for stain2.
		if (gameObject.transform.name == "stainBrush") {
			
			if (gameObject.transform.position.x > 3.07066f) { 
				if (gameObject.transform.position.y > -0.1408625f) { 
					if (gameObject.transform.position.x < 4.276217f) { 
						if (gameObject.transform.position.y < 0.8544229f) {
							Debug.Log ("Yes");
							if (GameObject.Find ("stain2").GetComponent<tk2dSprite> ().color.a > (0/255)) {
								Debug.Log ("Remove");
								GameObject.Find ("stain2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("stain2").GetComponent<tk2dSprite> ().color.a - 0.02f);
							} else {
								GameObject.Find ("Arrow3").transform.localScale = new Vector3 (0, 0, 0);
								scene2.stain2 = true;
								if (scene2.stain1 && scene2.stain2 && scene2.stain3) {
									GameObject.Find("scene2").GetComponent<scene2>().moveInWaterBrush();
								}
							}
						}
					}
				}
			}
		}
		// Third stain box, for stain3.
		if (gameObject.transform.name == "stainBrush") {
			
			if (gameObject.transform.position.x > 1.711292f) { 
				if (gameObject.transform.position.y > -1.552743f) { 
					if (gameObject.transform.position.x < 2.874406f) {
						if (gameObject.transform.position.y < -0.6455144f) {
							Debug.Log ("Yes");
							if (GameObject.Find ("stain3").GetComponent<tk2dSprite> ().color.a > (0/255)) {
								Debug.Log ("Remove");
								GameObject.Find ("stain3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("stain3").GetComponent<tk2dSprite> ().color.a - 0.02f);
							} else {
								GameObject.Find ("Arrow1").transform.localScale = new Vector3 (0, 0, 0);
								scene2.stain3 = true;
								if (scene2.stain1 && scene2.stain2 && scene2.stain3) {
									GameObject.Find("scene2").GetComponent<scene2>().moveInWaterBrush();
								}
							}

						}
					}
				}
			}
		}
		// Water-brush boxes work like the stain boxes, for stain4 to stain7, each paired with the
		// arrow of the same number.
		if (gameObject.transform.name == "waterBrush") {
			
			if (gameObject.transform.position.x > -4.032434f) { 
				if (gameObject.transform.position.y > 0.02219641f) { 
					if (gameObject.transform.position.x < -2.229033f) {
						if (gameObject.transform.position.y < 1.30356f) {
							Debug.Log ("Yes");
							if (GameObject.Find ("stain7").GetComponent<tk2dSprite> ().color.a > (0/255)) {
								Debug.Log ("Remove");
								GameObject.Find ("stain7").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("stain7").GetComponent<tk2dSprite> ().color.a - 0.02f);
							} else {
								GameObject.Find ("Arrow7").transform.localScale = new Vector3 (0, 0, 0);
								scene2.waterStain7  = true;
								// Done is called only once all four water flags are set.
								if (scene2.waterStain4 && scene2.waterStain5  && scene2.waterStain6 && scene2.waterStain7 ) {
									GameObject.Find("scene2").GetComponent<scene2>().Done();

								}
							}

						}
					}
				}
			}
		}
		// Water box for stain5.
		if (gameObject.transform.name == "waterBrush") {
			
			if (gameObject.transform.position.x > 1.534893f) { 
				if (gameObject.transform.position.y > 0.1864847f) { 
					if (gameObject.transform.position.x < 2.828674f) {
						if (gameObject.transform.position.y < 1.20789f) {
							Debug.Log ("Yes");
							if (GameObject.Find ("stain5").GetComponent<tk2dSprite> ().color.a > (0/255)) {
								Debug.Log ("Remove");
								GameObject.Find ("stain5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("stain5").GetComponent<tk2dSprite> ().color.a - 0.02f);
							} else {
								GameObject.Find ("Arrow5").transform.localScale = new Vector3 (0, 0, 0);
								scene2.waterStain5  = true;
								if (scene2.waterStain4 && scene2.waterStain5  && scene2.waterStain6 && scene2.waterStain7 ) {
									GameObject.Find("scene2").GetComponent<scene2>().Done();

								}
							}

						}
					}
				}
			}
		}
		// Water box for stain6.
		if (gameObject.transform.name == "waterBrush") {
			
			if (gameObject.transform.position.x > -1.444972f) { 
				if (gameObject.transform.position.y > 0.270025f) { 
					if (gameObject.transform.position.x < 0.604279f) {
						if (gameObject.transform.position.y < 1.32138f) {
							Debug.Log ("Yes");
							if (GameObject.Find ("stain6").GetComponent<tk2dSprite> ().color.a > (0/255)) {
								Debug.Log ("Remove");
								GameObject.Find ("stain6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("stain6").GetComponent<tk2dSprite> ().color.a - 0.02f);
							} else {
								GameObject.Find ("Arrow6").transform.localScale = new Vector3 (0, 0, 0);
								scene2.waterStain6  = true;
								if (scene2.waterStain4 && scene2.waterStain5  && scene2.waterStain6 && scene2.waterStain7 ) {
									GameObject.Find("scene2").GetComponent<scene2>().Done();

								}
							}
						}
					}
				}
			}
		}
		// Water box for stain4.
		if (gameObject.transform.name == "waterBrush") {
			
			if (gameObject.transform.position.x > -0.8029907f) { 
				if (gameObject.transform.position.y > -1.561253f) { 
					if (gameObject.transform.position.x < 1.693778f) { 
						if (gameObject.transform.position.y < -0.4490563f) {
							Debug.Log ("Yes");
							if (GameObject.Find ("stain4").GetComponent<tk2dSprite> ().color.a > 0/255) {
								Debug.Log ("Remove");
								GameObject.Find ("stain4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("stain4").GetComponent<tk2dSprite> ().color.a - 0.02f);
							} else {
								GameObject.Find ("Arrow4").transform.localScale = new Vector3 (0, 0, 0);
								scene2.waterStain4  = true;
								if (scene2.waterStain4 && scene2.waterStain5  && scene2.waterStain6 && scene2.waterStain7 ) {
									GameObject.Find("scene2").GetComponent<scene2>().Done();

								}
							}

						}
					}
				}
			}
		}

		// Raised after all position checks, so listeners see the object's final position for this
		// frame.
		if (ActionMoveEvent!=null) {
			ActionMoveEvent ();
		}
	}
	/// <summary>
	/// Undoes the press-time effects and returns the held object to its saved position; objects
	/// consumed during the drag no longer have this component, so this does not run for them.
	/// </summary>
	private void OnMouseUp ()
	{
		// Shows the cursor, which this class never hides.
		Cursor.visible = true;

		if (gameObject.transform.tag=="tokari"){
		gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder - 50;  
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0); 

		// Sends an unplaced tokari item back to its starting slot.
		gameObject.transform.localPosition = pos;
		}

		if (gameObject.transform.tag=="garbeg"){
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = gameObject.GetComponent<tk2dSprite> ().SortingOrder - 50;  
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0); 

			gameObject.transform.localPosition = pos;
		}
		if (gameObject.transform.name == "cart") {
			GameObject.Find ("cart2").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0); 
			gameObject.transform.localPosition = pos;
		}
		// Shows the general arrow again and hides the stain arrows shown at press time.
		if (gameObject.transform.name == "stainBrush") {
			
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 255);
			GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);
			GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);
			GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);
			gameObject.transform.localPosition = pos;
		}
		// Same restore for the water brush and its four arrows.
		if (gameObject.transform.name == "waterBrush") {
			
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 255);
			GameObject.Find ("Arrow4").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);
			GameObject.Find ("Arrow5").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);
			GameObject.Find ("Arrow6").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);
			GameObject.Find ("Arrow7").GetComponent<tk2dSprite> ().color = new Color32 (255, 255, 255, 0);
			gameObject.transform.localPosition = pos;
		}
		// Raised after the object has been moved back, so listeners see its resting position.
		if (ActionUpEvent!=null) {
			ActionUpEvent ();
		}
	}
}
