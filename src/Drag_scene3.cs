/*
 * Drag handler for the scene3 pieces: fruit, two tools, a roller and bricks, each told apart by
 * its tag or name. OnMouseDown records the grab offset, raises the sprite by 50 sorting steps and
 * calls hints on scene3. OnMouseDrag moves the object with the pointer and, once it is inside a
 * fixed world rectangle for its kind, completes that step. OnMouseUp drops the lift and returns
 * the object to the local position captured in Start. Progress is shared through static fields on
 * scene3 (bricks, khai) and through objects looked up by name every frame.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag_scene3 : MonoBehaviour
{
	/// <summary>
	/// Only its z is read, as the depth for the screen-to-world conversions in OnMouseDown and
	/// OnMouseDrag.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the pointer at press time. It is added back every
	/// drag frame so the grabbed spot stays under the pointer instead of the object's center
	/// jumping to it.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Local position saved in Start. Every drop or completion that sends the object home writes it
	/// back, so it must be captured before any drag.
	/// </summary>
	public Vector3 pos;

	// Use this for initialization
	void Start ()
	{
		pos = transform.localPosition;
	}
		
	/// <summary>
	/// Snaps a brick onto its slot when both are within 0.4 world units on x and y, using strict
	/// bounds. With the slot at (1, 1), a brick at (1.3, 0.7) matches but one at (1.4, 1) does not.
	/// GameObject.Find still succeeds after the Destroy calls because Unity defers destruction to
	/// the end of the frame.
	/// </summary>
	void place_sprites(string first_object,string second_object){
		if(GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 0.4f){
			if(GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 0.4f){

				if(GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 0.4f){
					if(GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 0.4f){
						
						// Removing this component ends mouse callbacks for the brick, so OnMouseUp
						// will not undo the sorting lift or move it home.
						Destroy(GameObject.Find(first_object).GetComponent<Drag_scene3>());
						Destroy(GameObject.Find(first_object).GetComponent<BoxCollider>());
						// Counter shared by every brick through the static field. The next step
						// unlocks only on the call where it equals exactly 6.
						scene3.bricks++;
						// The brick turns invisible while its slot becomes fully opaque, so the
						// slot sprite is what stays on screen as the placed brick.
						GameObject.Find(first_object).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
						GameObject.Find(second_object).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1);
						GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0);
						if(scene3.bricks ==6){
							GameObject.Find("scene3").GetComponent<scene3>().enableDragKandi();
						}
						Destroy(GameObject.Find(first_object));
						
					}

				}
			}
		}


	}


	/// <summary>
	/// The offset is measured before any branch runs. The 50-step lift made here is undone either
	/// in OnMouseUp or in the drag branch that completes the step, never both, because completion
	/// destroys this component.
	/// </summary>
	void OnMouseDown() {
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		if(transform.tag == "fruit"){
			// The parent and its first child are raised by the same 50, so their relative order is
			// kept while both draw above the rest.
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 50;
			transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder + 50;
			GameObject.Find("scene3").GetComponent<scene3>().downArrow(2.660701f,-0.7141615f);


		}
		if(transform.name =="tool1"){
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 50;
			GameObject.Find("scene3").GetComponent<scene3>().downArrow(-1.585825f,0.9521267f);

		}
		// Tool2 serves two stages chosen by scene3.khai. Before the flag is set, the hint points
		// at its first target; afterwards it points at the same coordinates the roller uses.
		if(transform.name =="tool2" && !scene3.khai){
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 50;
			GameObject.Find("scene3").GetComponent<scene3>().downArrow(2.973996f,0.2249139f);


		}
		if(transform.name =="tool2" && scene3.khai){
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 50;
			GameObject.Find("scene3").GetComponent<scene3>().downArrow(-1.712318f,0.6f);
			iTween.Stop(gameObject);

		}
		if(transform.tag == "bricks"){
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 50;
			// Shows the brick's slot, the object named after it plus "a", at half opacity as a
			// placement hint. OnMouseUp hides it again.
			GameObject.Find(gameObject.name+"a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.5f);
			iTween.Stop(gameObject);
		}

		if(transform.name =="roller"){
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder + 50;
			GameObject.Find("scene3").GetComponent<scene3>().downArrow(-1.712318f,0.6f);
			iTween.Stop(gameObject);

		}


		// Runs for every draggable kind, after the kind-specific steps.
		GameObject.Find("scene3").GetComponent<scene3>().clickSound();

		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}


	/// <summary>
	/// Each frame the pointer is converted to world space, the press offset is added and z is
	/// flattened to 0. Then every branch whose tag or name matches tests the new position against
	/// its target rectangle with strict bounds.
	/// </summary>
	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3(curPosition.x ,curPosition.y, 0f);

		if( transform.tag == "fruit"){

			// Fruit target rectangle: x between 1.49 and 3.84, y between -2.66 and -0.44.
			if(gameObject.transform.position.x > 1.49f){
				if(gameObject.transform.position.y > -2.66f){
					if(gameObject.transform.position.x < 3.84f){
						if(gameObject.transform.position.y < -0.44f){
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
							Destroy(gameObject.GetComponent<Drag_scene3>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector3(2.741403f,-0.3558354f,0f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;
							transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder -50;
							// Reparenting moves the fruit under "fruits". The button unlocks when
							// that object has exactly three children, and any child already there
							// counts toward the three.
							gameObject.transform.parent = GameObject.Find("fruits").transform;
							if(GameObject.Find("fruits").transform.childCount == 3){
								GameObject.Find("scene3").GetComponent<scene3>().enableBtn();
							}

							iTween.Stop(gameObject);
							// After snapping, the fruit bounces down to y -1.86 at a random x from
							// 2.27 to 3.25, so successive fruits land at different spots.
							iTween.MoveTo(gameObject,iTween.Hash("x",UnityEngine.Random.Range(2.27f,3.25f),"y",-1.86f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete", string.Empty, "oncompletetarget", gameObject));

						}
					}
				}
			}

		}

		if(transform.name == "tool1"){
			Debug.Log("hel0111111111111111");
			
			// The same rectangle (x -1.66 to 1.33, y -0.25 to 2.33) is reused by the second tool2
			// stage and by the roller.
			if(gameObject.transform.position.x > -1.658579f){
				if(gameObject.transform.position.y > -0.251191f){
					if(gameObject.transform.position.x < 1.330747f){
						if(gameObject.transform.position.y < 2.327986f){
							
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
							iTween.Stop(gameObject);
							Debug.Log("heloo222222222222222");
							
							
							Destroy(gameObject.GetComponent<Drag_scene3>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector3(-0.07498097f,6.343333f,0f);
							GameObject.Find("scene3").GetComponent<scene3>().rotateHamer();
							gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;
							
						}
					}
				}
			}
			
		}

		if(transform.name == "tool2" && !scene3.khai ){

			if(gameObject.transform.position.x > 2.46f){
				if(gameObject.transform.position.y > -0.68f){
					if(gameObject.transform.position.x < 3.54f){
						if(gameObject.transform.position.y < 0.26f){
							
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);

							// Reaching the first target swaps the sprite and sets the shared khai
							// flag. The branch below tests khai right after, in the same drag
							// frame, so from here on tool2 follows its second stage.
							gameObject.GetComponent<tk2dSprite>().SetSprite(gameObject.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("khai1"));
							scene3.khai = true;
							
						}
					}
				}
			}

		}
	
		if(transform.name == "tool2" && scene3.khai ){
			if(gameObject.transform.position.x > -1.658579f){
				if(gameObject.transform.position.y > -0.251191f){
					if(gameObject.transform.position.x < 1.330747f){
						if(gameObject.transform.position.y < 2.327986f){
							
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);

							Debug.Log("Yes");
							// Each drag frame inside the rectangle raises the alpha by 0.02 while
							// it is at most 1. The else branch runs only on a frame where the
							// alpha is already above 1.
							if(GameObject.Find("wallBackSement").GetComponent<tk2dSprite>().color.a <=1f){
								Debug.Log("Remove");
								GameObject.Find("wallBackSement").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("wallBackSement").GetComponent<tk2dSprite> ().color.a +0.02f);

							}
							else{
								iTween.Stop(gameObject);
								gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;
								// Sending the tool home and destroying the component here takes
								// the place of OnMouseUp, which no longer reaches this object.
								gameObject.transform.localPosition =pos;
								Destroy(gameObject.GetComponent<Drag_scene3>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								GameObject.Find("scene3").GetComponent<scene3>().addDragOnRoller();
							}
							
						}
					}
				}
			}

		}

		if(transform.name =="roller"){
			if(gameObject.transform.position.x > -1.658579f){
				if(gameObject.transform.position.y > -0.251191f){
					if(gameObject.transform.position.x < 1.330747f){
						if(gameObject.transform.position.y < 2.327986f){
							
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);

							Debug.Log("Yes");
							// Same fade-in rule as tool2: the paint alpha grows by 0.02 per drag
							// frame inside the rectangle, and completion needs a frame where it is
							// already above 1.
							if(GameObject.Find("paint").GetComponent<tk2dSprite>().color.a <=1f){
								Debug.Log("Remove");
								GameObject.Find("paint").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find ("paint").GetComponent<tk2dSprite> ().color.a +0.02f);
								
							}
							else{
								Destroy(gameObject.GetComponent<Drag_scene3>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;
								gameObject.transform.localPosition =pos;
								GameObject.Find("scene3").GetComponent<scene3>().Done();
							}
							
						}
					}
				}
			}


		}

		if( transform.tag == "bricks"){

			// Bricks have no fixed rectangle. Their target is the slot object named after them
			// with "a" appended, so each brick needs a uniquely named slot.
			place_sprites(gameObject.name,gameObject.name+"a");
		}


		// Fired every drag frame after the branches, so subscribers see the updated position and
		// state.
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	/// <summary>
	/// Reverses OnMouseDown for an object whose step was not completed: it undoes the 50-step lift
	/// and sends the object back to pos.
	/// </summary>
	private void OnMouseUp() {
		Cursor.visible = true;
		if(transform.tag == "fruit"){
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;
			transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder -50;
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
			iTween.Resume(gameObject);
			gameObject.transform.localPosition =pos;
				
		}
		// Tool1, tool2 and the roller share one reset path, and both tool2 stages end here alike.
		if(transform.name =="tool2" || transform.name =="tool1" || transform.name =="roller" ){
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;
			gameObject.transform.localPosition =pos;
			iTween.Resume(gameObject);

		}
		if(transform.tag == "bricks"){
			gameObject.GetComponent<tk2dSprite>().SortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder -50;
			// Hides the slot hint shown in OnMouseDown.
			GameObject.Find(gameObject.name+"a").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			gameObject.transform.localPosition =pos;
			iTween.Resume(gameObject);
		}

		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}



	/// <summary>
	/// Raised at the end of press, drag and release handling respectively. Each is null until
	/// something subscribes, hence the checks before invoking.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
}
