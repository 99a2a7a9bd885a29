/*
 * Lets the player drag a sprite with the mouse and reacts when it is dropped onto fixed targets.
 * OnMouseDown records the grab offset, raises the sprite's draw order and shows or hides guide
 * arrows, depending on the object's tag or name. OnMouseDrag moves the object each frame and tests
 * its position against tolerance boxes or fixed world rectangles. A hit fades, hides or destroys
 * sprites and sets static progress flags on scene2 and scene6; once all flags in a set are true,
 * it calls a completion method on the scene object. OnMouseUp undoes the down-time changes and
 * snaps the object back to the local position saved in Start.
 */
using UnityEngine;

[RequireComponent (typeof (BoxCollider))]
public class Drag_scene6 : MonoBehaviour {
	
	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint in OnMouseDown and
	/// OnMouseDrag.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at mouse down, added back each drag frame
	/// so the grab point stays under the cursor.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Home local position; OnMouseUp returns tagged or named objects here unless a drop has
	/// already removed them.
	/// </summary>
	public Vector3 pos;

	// Use this for initialization
	void Start () {
			// Captured once at Start, so moving the object by other means later does not change
			// where a release sends it.
			pos= this.transform.localPosition;
	}
	/// <summary>
	/// Drops first_object onto second_object when both x and y are strictly within 0.4 world units
	/// of it. For example, with second_object at (1, 2), first_object must lie in x (0.6, 1.4) and
	/// y (1.6, 2.4). Both objects are looked up by name on every check, so both must exist in the
	/// scene.
	/// </summary>
	void place_sprites(string first_object,string second_object)
	{
		if(GameObject.Find(first_object).transform.position.x>GameObject.Find(second_object).transform.position.x-0.4f)
		{
			if(GameObject.Find(first_object).transform.position.y>GameObject.Find(second_object).transform.position.y-0.4f)
			{
				if(GameObject.Find(first_object).transform.position.x<GameObject.Find(second_object).transform.position.x+ 0.4f)
				{
					if(GameObject.Find(first_object).transform.position.y<GameObject.Find(second_object).transform.position.y+ 0.4f)
					{
						// Removes the drag script and collider first, so the dropped piece can no
						// longer be picked up or trigger mouse events.
						Destroy(GameObject.Find(first_object).GetComponent<Drag_scene2>());
						Destroy(GameObject.Find(first_object).GetComponent<BoxCollider>());
						// The shared counter is incremented before it is assigned below, so each
						// placed piece draws above the ones placed before it.
						scene2.sortingOrder++;
						scene2.tokari++;
						// Hides the dragged piece and shows the matching target piece at full
						// opacity, which makes the piece appear to snap into place.
						GameObject.Find(first_object).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
						GameObject.Find(second_object).GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
						GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
						GameObject.Find(second_object).GetComponent<tk2dSprite>().SortingOrder=scene2.sortingOrder;
						// Fires only when the counter is exactly 3. Later increments pass 3, so
						// enableCart is not called again.
						if(scene2.tokari==3)
						{
							GameObject.Find("scene2").GetComponent<scene2>().enableCart();
						}
						
						// Unity destroys the object at the end of the frame, so the lookups above
						// still find it in this call.
						Destroy(GameObject.Find(first_object));
					}
				} 
			}
		}
	}
	/// <summary>
	/// Uses the same 0.4 unit tolerance test as place_sprites. It does not touch the shared
	/// counters and always finishes by calling enabelGarbeg on the object named scene2.
	/// </summary>
	void place_sprites2(string first_object,string second_object)
	{
		if(GameObject.Find(first_object).transform.position.x>GameObject.Find(second_object).transform.position.x-0.4f)
		{
			if(GameObject.Find(first_object).transform.position.y>GameObject.Find(second_object).transform.position.y-0.4f)
			{
				if(GameObject.Find(first_object).transform.position.x<GameObject.Find(second_object).transform.position.x+ 0.4f)
				{
					if(GameObject.Find(first_object).transform.position.y<GameObject.Find(second_object).transform.position.y+ 0.4f)
					{
						Destroy(GameObject.Find(first_object).GetComponent<Drag_scene2>());
						Destroy(GameObject.Find(first_object).GetComponent<BoxCollider>());
						GameObject.Find(first_object).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
						GameObject.Find(second_object).GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
						GameObject.Find(second_object).GetComponent<tk2dSprite>().SortingOrder=scene2.sortingOrder;
						Destroy(GameObject.Find(first_object));
						// Runs after the Destroy request; the name lookup goes to the separate
						// scene2 object, not the destroyed one.
						GameObject.Find("scene2").GetComponent<scene2>().enabelGarbeg();
						
					}
				} 
			}
		}
		
	}
	
	/// <summary>
	/// The three events are raised at the end of the matching mouse handler, after all built-in
	/// handling. The null checks skip them when nothing has subscribed.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	void OnMouseDown() 
	{
		// Example: object at (2, 1) and cursor at world (1.5, 1) gives an offset of (0.5, 0). If
		// the cursor then moves to (3, 1), OnMouseDrag places the object at (3.5, 1).
		offset = gameObject.transform.position-Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,screenPoint.z));
		if(gameObject.transform.tag=="tokari")
		{
			// Adds 50 to the draw order while the object is held; OnMouseUp, or a completed garbeg
			// drop, subtracts it again.
			gameObject.GetComponent<tk2dSprite>().SortingOrder=((gameObject.GetComponent<tk2dSprite>().SortingOrder)+50);
			GameObject.Find("scene5").GetComponent<scene5>().downArrow(-3.445452f,-1.398905f);
		}
		// Plays for every mouse down, whatever the tag or name.
		GameObject.Find("scene6").GetComponent<scene6>().clickSound();

		if(gameObject.transform.tag=="garbeg")
		{
			gameObject.GetComponent<tk2dSprite>().SortingOrder=((gameObject.GetComponent<tk2dSprite>().SortingOrder)+50);
			GameObject.Find("scene6").GetComponent<scene6>().downArrow(3.42f,-0.45f);
		}
		// Shows the target named cart2 at half opacity as a drop hint; OnMouseUp hides it again.
		if(gameObject.transform.name=="cart")
		{
			GameObject.Find("cart2").GetComponent<tk2dSprite>().color=new Color(1,1,1,.50f);
		}

		// The stain brush shows only Arrow5 and Arrow6, which mark the two stains that set
		// waterStain5 and waterStain6.
		if(gameObject.transform.name=="stainBrush")
		{			
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
			GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
		}
		if(gameObject.transform.name=="waterBrush")
		{
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
            GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
            GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);

		}
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	/// <summary>
	/// Runs every frame while the button is held. The tag and name blocks below are checked
	/// independently, so one object can run several blocks in the same frame.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		// Forces z to 0 and keeps only the cursor's x and y.
		gameObject.transform.position = new Vector3(cursorPosition.x, cursorPosition.y, 0);

		if(gameObject.transform.tag=="tokari")
		{
			// Each tokari piece pairs with a target whose name is its own with "a" appended.
			place_sprites(gameObject.name,gameObject.name+"a");
		}
		
		if(gameObject.transform.name=="cart")
		{
			// The cart pairs with the object named cart2, the same one faded in on mouse down.
			place_sprites2(gameObject.name,gameObject.name+"2");
		}
		
		if(gameObject.transform.tag=="garbeg")
		{
			// Accepts the drop only strictly inside x (2.4, 4.56) and y (-2.85, -0.78).
			if(gameObject.transform.position.x>2.4f)
			{
				if(gameObject.transform.position.y>-2.85f)
				{
					if(gameObject.transform.position.x<4.56f)
					{
						if(gameObject.transform.position.y<-0.78f)
						{
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
							// After this component is destroyed, OnMouseUp no longer runs for the
							// object, so the 50-step sorting bump is undone here instead.
							Destroy(gameObject.GetComponent<Drag_scene6>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.GetComponent<tk2dSprite>().SortingOrder=((gameObject.GetComponent<tk2dSprite>().SortingOrder)-50);
							// Snaps to a fixed local point before handing the object's name to
							// moveToBaskit.
							gameObject.transform.localPosition=new Vector3(3.455251f,-0.1562424f,0);
							GameObject.Find("scene6").GetComponent<scene6>().moveToBaskit(gameObject.name);
							
							
						}
					}
				}
			}
		}
		// Each brush block tests one fixed world rectangle with strict bounds and fades its stain
		// by 0.02 alpha per drag frame; from alpha 1 that takes about 50 frames. The rectangles
		// can overlap. For example, the point (-1.8, 0.2) lies in both this rectangle and the
		// stain5 one below, so both stains fade in the same frame.
		if(gameObject.transform.name=="stainBrush")
		{
			if(gameObject.transform.position.x > -2.103723f)
			{
				if(gameObject.transform.position.y > -0.4826781f)
				{
					if(gameObject.transform.position.x < -0.9173462f)
					{
						if(gameObject.transform.position.y < 0.4943379f)
						{
							Debug.Log("Yes");
							if(GameObject.Find("stain1").GetComponent<tk2dSprite>().color.a>0)
							{
								Debug.Log("Remove");
								// Rebuilding the colour also resets red, green and blue to white;
								// only the alpha carries over.
								GameObject.Find("stain1").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("stain1").GetComponent<tk2dSprite>().color.a-0.02f);
							}
							else
							{
								// Scaling the arrow to zero keeps it hidden even after a later
								// mouse down sets its alpha back to 1. This branch runs again on
								// every frame the brush stays inside after the fade, so the flag
								// is set again and the completion check can repeat.
								GameObject.Find("Arrow2").transform.localScale=new Vector3(0,0,0);
								scene2.stain1=true;
								// These three blocks set the static flags on scene2, not scene6.
								// The last of the three to finish triggers moveInWaterBrush.
								if(scene2.stain1 && scene2.stain2 && scene2.stain3)
								{
									GameObject.Find("scene2").GetComponent<scene2>().moveInWaterBrush();
								}
							}	
						}						
					}
				}
			}
		}
		if(gameObject.transform.name=="stainBrush")
		{
			if(gameObject.transform.position.x > 3.07066f)
			{
				if(gameObject.transform.position.y > -0.1408625f)
				{
					if(gameObject.transform.position.x < 4.276217f)
					{
						if(gameObject.transform.position.y < 0.8544229f)
						{
							Debug.Log("Yes");
							if(GameObject.Find("stain2").GetComponent<tk2dSprite>().color.a>0)
							{
								Debug.Log("Remove");
								GameObject.Find("stain2").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("stain2").GetComponent<tk2dSprite>().color.a-0.02f);
							}
							else
							{
								GameObject.Find("Arrow3").transform.localScale=new Vector3(0,0,0);
								scene2.stain2=true;
								if(scene2.stain1 && scene2.stain2 && scene2.stain3)
								{
									GameObject.Find("scene2").GetComponent<scene2>().moveInWaterBrush();
								}
							}	
						}						
					}
				}
			}
		}
		if(gameObject.transform.name=="stainBrush")
		{
			if(gameObject.transform.position.x > 1.711292f)
			{
				if(gameObject.transform.position.y > -1.552743f)
				{
					if(gameObject.transform.position.x < 2.874406f)
					{
						if(gameObject.transform.position.y < -0.6455144f)
						{
							Debug.Log("Yes");
							if(GameObject.Find("stain3").GetComponent<tk2dSprite>().color.a>0)
							{
								Debug.Log("Remove");
								GameObject.Find("stain3").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("stain3").GetComponent<tk2dSprite>().color.a-0.02f);
							}
							else
							{
								GameObject.Find("Arrow1").transform.localScale=new Vector3(0,0,0);
								scene2.stain3=true;
								if(scene2.stain1 && scene2.stain2 && scene2.stain3)
								{
									GameObject.Find("scene2").GetComponent<scene2>().moveInWaterBrush();
								}
							}	
						}						
					}
				}
			}
		}
		//waterbrush
		if(gameObject.transform.name=="waterBrush")
        {
            // The water brush uses its own rectangles for the same stain names. Stain alpha may
            // already be 0 here, in which case the block goes straight to setting the flag.
            if(gameObject.transform.position.x > 1.128718f)
            {
                if(gameObject.transform.position.y > -0.9852167f)
                {
                    if(gameObject.transform.position.x < 2.16989f)
                    {
                        if(gameObject.transform.position.y < -0.2984863f)
                        {
                            Debug.Log("Yes");
                            if(GameObject.Find("stain1").GetComponent<tk2dSprite>().color.a>0)
                            {
                                Debug.Log("Remove");
                                GameObject.Find("stain1").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("stain1").GetComponent<tk2dSprite>().color.a-0.02f);
                            }
                            else
                            {
                                GameObject.Find("Arrow1").transform.localScale=new Vector3(0,0,0);
                                scene6.waterStain1=true;
                                // The first three water blocks need only waterStain1 to
                                // waterStain4 before calling changeBrush.
                                if(scene6.waterStain1 && scene6.waterStain2 && scene6.waterStain3 && scene6.waterStain4)
                                {
                                    GameObject.Find("scene6").GetComponent<scene6>().changeBrush();
                                }
                            }       
                        }                       
                    }
                }
            }
        }
		//waterbrush		
		if(gameObject.transform.name=="waterBrush")
        {
            if(gameObject.transform.position.x > -1.884034f)
            {
                if(gameObject.transform.position.y > -1.206743f)
                {
                    if(gameObject.transform.position.x < 0.64f)
                    {
                        if(gameObject.transform.position.y < -0.254181f)
                        {
                            Debug.Log("Yes");
                            if(GameObject.Find("stain2").GetComponent<tk2dSprite>().color.a>0)
                            {
                                Debug.Log("Remove");
                                GameObject.Find("stain2").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("stain2").GetComponent<tk2dSprite>().color.a-0.02f);
                            }
                            else
                            {
                                GameObject.Find("Arrow2").transform.localScale=new Vector3(0,0,0);
                                scene6.waterStain2=true;
                                if(scene6.waterStain1 && scene6.waterStain2 && scene6.waterStain3 && scene6.waterStain4)
                                {
                                    GameObject.Find("scene6").GetComponent<scene6>().changeBrush();
                                }
                            }       
                        }                       
                    }
                }
            }
        }
		//waterbrush		
		if(gameObject.transform.name=="waterBrush")
        {
           if(gameObject.transform.position.x > -4.26f)
            {
                if(gameObject.transform.position.y > -1.251048f)
                {
                    if(gameObject.transform.position.x < -2.01f)
                    {
                        if(gameObject.transform.position.y < -0.2320284f)
                        {
                            Debug.Log("Yes");
                            if(GameObject.Find("stain3").GetComponent<tk2dSprite>().color.a>0)
                            {
                                Debug.Log("Remove");
                                GameObject.Find("stain3").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("stain3").GetComponent<tk2dSprite>().color.a-0.02f);
                            }
                            else
                            {
                                GameObject.Find("Arrow3").transform.localScale=new Vector3(0,0,0);
                                scene6.waterStain3=true;
                                if(scene6.waterStain1 && scene6.waterStain2 && scene6.waterStain3 && scene6.waterStain4)
                                {
                                    GameObject.Find("scene6").GetComponent<scene6>().changeBrush();
                                }
                            }       
                        }                       
                    }
                }
            }
        }
		//waterbrush
        if(gameObject.transform.name=="waterBrush")
        {
           if(gameObject.transform.position.x > -1.32129f)
            {
                if(gameObject.transform.position.y > 0.2186685f)
                {
                    if(gameObject.transform.position.x < 0.7665503f)
                    {
                        if(gameObject.transform.position.y < 1.262588f)
                        {
                            Debug.Log("Yes");
                            if(GameObject.Find("stain4").GetComponent<tk2dSprite>().color.a>0)
                            {
                                Debug.Log("Remove");
                                GameObject.Find("stain4").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("stain4").GetComponent<tk2dSprite>().color.a-0.02f);
                            }
                            else
                            {
                                GameObject.Find("Arrow4").transform.localScale=new Vector3(0,0,0);
                                scene6.waterStain4=true;
                                // This block and the two stain-brush blocks below call Done only
                                // when all six scene6 flags are true. waterStain5 and waterStain6
                                // are set only by the stain brush.
                                if(scene6.waterStain1 && scene6.waterStain2 && scene6.waterStain3 && scene6.waterStain4 && scene6.waterStain5 && scene6.waterStain6)
                                {
                                    GameObject.Find("scene6").GetComponent<scene6>().Done();
                                }
                            }       
                        }                       
                    }
                }
            }
        }

		//stain Brush
		if(gameObject.transform.name=="stainBrush")
		{
			if(gameObject.transform.position.x > -3.393918f)
			{
				if(gameObject.transform.position.y > -0.118758f)
				{
					if(gameObject.transform.position.x < -1.410371f)
					{
						if(gameObject.transform.position.y < 0.6705825f)
						{
							Debug.Log("Yes");
							if(GameObject.Find("stain5").GetComponent<tk2dSprite>().color.a>0)
							{
								Debug.Log("Remove");
								GameObject.Find("stain5").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("stain5").GetComponent<tk2dSprite>().color.a-0.02f);
							}
							else
							{
								GameObject.Find("Arrow5").transform.localScale=new Vector3(0,0,0);
								// This stain-brush block sets a scene6 water flag, which ties this
								// stain to the six-flag Done check rather than to the scene2
								// flags.
								scene6.waterStain5=true;
								if(scene6.waterStain1 && scene6.waterStain2 && scene6.waterStain3 && scene6.waterStain4  && scene6.waterStain5 && scene6.waterStain6)
								{
									GameObject.Find("scene6").GetComponent<scene6>().Done();
								}
							}	
						}						
					}
				}
			}
		}
		//stain brush
		if(gameObject.transform.name=="stainBrush")
		{
			if(gameObject.transform.position.x > -0.4884409f)
			{
				if(gameObject.transform.position.y > -0.2568925f)
				{
					if(gameObject.transform.position.x < 1.467167f)
					{
						if(gameObject.transform.position.y < 0.6705825f)
						{
							Debug.Log("Yes");
							if(GameObject.Find("stain6").GetComponent<tk2dSprite>().color.a>0)
							{
								Debug.Log("Remove");
								GameObject.Find("stain6").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("stain6").GetComponent<tk2dSprite>().color.a-0.02f);
							}
							else
							{
								GameObject.Find("Arrow6").transform.localScale=new Vector3(0,0,0);
								scene6.waterStain6=true;
								if(scene6.waterStain1 && scene6.waterStain2 && scene6.waterStain3 && scene6.waterStain4  && scene6.waterStain5 && scene6.waterStain6)
								{
									GameObject.Find("scene6").GetComponent<scene6>().Done();
								}
							}	
						}						
					}
				}
			}
		}


		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	
	
	/// <summary>
	/// Undoes the mouse-down changes and returns the object home, unless the drag already destroyed
	/// this component or the object.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		
		if(gameObject.transform.tag=="tokari")
		{
			// Reverses the +50 sorting bump from OnMouseDown.
			gameObject.GetComponent<tk2dSprite>().SortingOrder=((gameObject.GetComponent<tk2dSprite>().SortingOrder)-50);
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
			// Returns the piece to its Start position when no drop matched.
			gameObject.transform.localPosition=pos;
		}

		if(gameObject.transform.tag=="garbeg")
		{
			gameObject.GetComponent<tk2dSprite>().SortingOrder=((gameObject.GetComponent<tk2dSprite>().SortingOrder)-50);
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
			gameObject.transform.localPosition=pos;
		}
		if(gameObject.transform.name=="cart")
		{
			GameObject.Find("cart2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
			gameObject.transform.localPosition=pos;
		}

		
		if(gameObject.transform.name=="stainBrush")
		{			
			// Shows Arrow at full opacity again and hides the stain-brush arrows. Arrows already
			// scaled to zero stay invisible.
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
			GameObject.Find("Arrow5").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
			GameObject.Find("Arrow6").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
			gameObject.transform.localPosition=pos;
		}
		if(gameObject.transform.name=="waterBrush")
		{
			// Reverses the water-brush mouse down: Arrow is shown and Arrow1 to Arrow4 are hidden.
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,1f);
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
            GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
            GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color=new Color(1,1,1,0f);
			gameObject.transform.localPosition=pos;
		}

        
		// Raised last, after the object has already been snapped back.
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
	
	
}
