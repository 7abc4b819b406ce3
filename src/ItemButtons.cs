/*
 * A touch-driven Unity button that does one of three things, chosen by btnType: it places an item
 * into the next free serving slot, clears all slots, or runs a timed make step. Start sets each
 * level's starting guided button to z -2 and picks the tutorial arrow's Animator. Update reads
 * single touches, hit-tests them with Physics2D.OverlapPoint and dispatches on btnType and Type.
 * Item taps call CheckPosition, which claims the first free of six shared AppController slot flags
 * and takes one from that item's stock. The static MakingAnim is shared by every instance, so a
 * running make on one button blocks touches on all of them until its timer ends.
 */
using UnityEngine;

[System.Serializable]
public class ItemButtons : MonoBehaviour
{

	/// <summary>
	/// Role selector read in Update: 0 is an item selection button, 1 is reset and 2 is make; any
	/// other value reacts to no tap.
	/// </summary>
	public int btnType;
	/// <summary>
	/// Picks the stock counter that is checked before a tap and decremented by CheckPosition: 0–2
	/// are Cone1–3, 3–8 are Scoop1–6, 9–11 are Cream1–3 and 12–14 are Topping1–3.
	/// </summary>
	public int Type;
	/// <summary>
	/// Set on every touch Began and cleared on Ended or Canceled, so one held finger acts once and
	/// the pressed scale is restored exactly once.
	/// </summary>
	private bool detected = false;
	[System.NonSerialized]
	public static bool MakingAnim = false;
	/// <summary>
	/// Slot objects whose indexes 0–5 pair with IsPositionOne to IsPositionSix; CheckPosition reads
	/// index 5 when five slots are taken, so six entries are needed.
	/// </summary>
	public GameObject[] RespectiveObjects;
	/// <summary>
	/// For selection buttons it is switched on in Start; for the make button it is shown while
	/// making runs and hidden when the timer ends.
	/// </summary>
	public GameObject RespectiveObject;
	/// <summary>
	/// Next button in the guided sequence; a guided tap sets its z to -2 and sets this button's z
	/// to 0, handing the highlight on.
	/// </summary>
	public GameObject NextObject;
	/// <summary>
	/// Hidden by Start above level 9 and by each tap that ends a level's guided sequence.
	/// </summary>
	public GameObject ColliderObject;
	/// <summary>
	/// Indexed by Levels - 1, so level 1 uses Arrow[0] and level 9 uses Arrow[8].
	/// </summary>
	public GameObject[] Arrow;
	/// <summary>
	/// Alternate next targets, used instead of NextObject on particular levels, for example
	/// FirstNext on level 4 and SecondNext on level 8 for Type 0.
	/// </summary>
	public GameObject FirstNext;
	public GameObject SecondNext;

	public GameObject SkipButton;
	
	/// <summary>
	/// Assigned only for selection buttons at levels up to 9, and every such button takes it from
	/// the same Arrow entry, so all of them drive one arrow animator. Each SetFloat call sits
	/// inside a branch for a level of 9 or below.
	/// </summary>
	private Animator Anim;
	
	/// <summary>
	/// Seconds accumulated by the make button while MakingAnim is set; reset to 0 when making
	/// completes.
	/// </summary>
	private float CurTime = 0f;
	private float EndTime;
	
	/// <summary>
	/// Per instance and set true in Start; read only by Type 4 on level 6, where it tells the first
	/// tap apart from later taps.
	/// </summary>
	private bool FirstTime;
	
	

	/// <summary>
	/// Each level group has one Type that starts its guided sequence, and that button is moved to z
	/// -2, the depth every guided step gives the next button. For example, levels 3, 5 and 9 raise
	/// the Type 3 button.
	/// </summary>
	public virtual void Start ()
	{
		FirstTime = true;
		if(AppController.Levels <= 2 || AppController.Levels == 4 || AppController.Levels == 8){
			if(Type == 0){
			    Vector3 position = gameObject.transform.position;
			    position.z = -2;
			    gameObject.transform.position = position;
			    
			}
		}else if(AppController.Levels == 3 || AppController.Levels == 5 || AppController.Levels == 9){
			if(Type == 3){
				Vector3 position = gameObject.transform.position;
				position.z = -2;
				gameObject.transform.position = position;
			}
		}else if(AppController.Levels == 6 || AppController.Levels == 7){
			if(Type == 6){
				Vector3 position = gameObject.transform.position;
				position.z = -2;
				gameObject.transform.position = position;

			}

		} 

		
		
		if(btnType == 0){
			RespectiveObject.SetActive(true);
			// Arrow lookup uses Levels - 1. Levels above 9 have no guided arrow, so the guide
			// collider is hidden instead.
			if(AppController.Levels <= 9) 
				Anim = Arrow[(AppController.Levels-1)].GetComponent<Animator>();
			else
				ColliderObject.SetActive(false);
		}

		// Making time in seconds: 1 when Pallet is above zero, otherwise 3.
		if(AppController.Pallet > 0)
			EndTime = 1f;
		else
			EndTime = 3f;
	}

	public virtual void Update ()
	{

		// Only single-finger input is handled; with two or more touches the frame skips all button
		// logic but still runs the make timer below.
		if (Input.touchCount == 1) 
		{
			// The touch's screen position is turned into world space, and only x and y are kept
			// for the 2D overlap test.
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touchPos = new Vector2(wp.x, wp.y);

		// Begins a tap only when no tap is latched, so a finger held across frames doesn't repeat
		// the action.
		if (Input.GetTouch(0).phase == TouchPhase.Began && !detected){
			// The comparison only matches when this button's collider is the one OverlapPoint
			// returns at the touch point. If another 2D collider overlaps it there, the tap can be
			// lost. A running make, game over or pause blocks every button.
			if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos) && !detected && !MakingAnim && !AppController.GameOver && !AppController.IsPaused){

				// selection button of an item
				if(btnType == 0){
					// Each Type branch requires its own stock above zero; with zero stock the tap
					// still latches detected but places nothing.
					if(Type == 0 && AppController.Cone1 > 0){
						if(AppController.isMusic)
							AppController.ClickSound(); 
						// Guided step pattern, repeated in later branches: raise the next button
						// to z -2, drop this one to z 0, and set a transition float on the arrow
						// animator. On level 1 or 2, Type 0 hands off to NextObject and sets
						// "1_1To1_2".
						if(AppController.Levels <= 2){							
							Vector3 nextPosition = NextObject.transform.position;
							nextPosition.z = -2;
							NextObject.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							Anim.SetFloat("1_1To1_2",1f);
							
						}else if(AppController.Levels == 4){							
							Vector3 nextPosition = FirstNext.transform.position;
							nextPosition.z = -2;
							FirstNext.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							Anim.SetFloat("1_1To4_1",1f);
							
						}else if(AppController.Levels == 8){							
							Vector3 nextPosition = SecondNext.transform.position;
							nextPosition.z = -2;
							SecondNext.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							Anim.SetFloat("3_1To8_1",1f);
						}
						
						// Placement happens on every level, guided or not, once the stock check
						// has passed.
						CheckPosition();
						
					}else if(Type == 1 && AppController.Cone2 > 0){						
						if(AppController.isMusic)
							AppController.ClickSound(); 
						
						CheckPosition();
						
					}else if(Type == 2 && AppController.Cone3 > 0){
						
						if(AppController.isMusic)
							AppController.ClickSound(); 
						
						// Level 7's guided sequence ends with Type 2: the guide collider, the
						// arrow and the skip button are hidden.
						if(AppController.Levels == 7){
							
							ColliderObject.SetActive(false);
							
							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;
							
							Arrow[(AppController.Levels-1)].SetActive(false);
							SkipButton.SetActive(false);

							
						}
						
						CheckPosition();

					// scoops
					}else if(Type == 3 && AppController.Scoop1 > 0){
						if(AppController.isMusic)
							AppController.ClickSound(); 
						if(AppController.Levels == 3){							
							Vector3 nextPosition = NextObject.transform.position;
							nextPosition.z = -2;
							NextObject.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							
							Anim.SetFloat("3_1To1_2",1f);
						}else if(AppController.Levels == 5){						
							Vector3 nextPosition = NextObject.transform.position;
							nextPosition.z = -2;
							NextObject.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;


							Anim.SetFloat("3_1To4_1",1f);

						}else if(AppController.Levels == 9){						
							Vector3 nextPosition = FirstNext.transform.position;
							nextPosition.z = -2;
							FirstNext.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							Anim.SetFloat("3_1To9_1",1f);
						}						
						CheckPosition();
						
					}else if(Type == 4 && AppController.Scoop2 > 0){						
						if(AppController.isMusic)
							AppController.ClickSound(); 
						// On level 4, Type 4 is the last guided step, so guidance is switched off
						// instead of handed on.
						if(AppController.Levels == 4){

							Arrow[(AppController.Levels-1)].SetActive(false);
							
							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;
							
							ColliderObject.SetActive(false);
							SkipButton.SetActive(false);
							
						}else if(AppController.Levels == 6){						
							Vector3 nextPosition = NextObject.transform.position;
							nextPosition.z = -2;
							NextObject.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							
							// On level 6, the first Type 4 tap advances the arrow with "4_1To6_2".
							// Any later tap by the same button hides the arrow, collider and skip
							// button instead.
							if(FirstTime){
								Anim.SetFloat("4_1To6_2",1f);
								FirstTime = false;
							}else{
								ColliderObject.SetActive(false);
								
								Vector3 backPosition = gameObject.transform.position;
								backPosition.z = 0;
								gameObject.transform.position = backPosition;
								
								Arrow[(AppController.Levels-1)].SetActive(false);
								SkipButton.SetActive(false);
							}
						}
						
						
						CheckPosition();
						
					}else if(Type == 5 && AppController.Scoop3 > 0){						
						if(AppController.isMusic)
							AppController.ClickSound(); 
						if(AppController.Levels == 9){						
							Vector3 nextPosition = NextObject.transform.position;
							nextPosition.z = -2;
							NextObject.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;
							
							Anim.SetFloat("9_1To2_1",1f);

						}
						
						CheckPosition();
						
					}else if(Type == 6 && AppController.Scoop4 > 0){						
						if(AppController.isMusic)
							AppController.ClickSound(); 
						if(AppController.Levels == 6){						
							Vector3 nextPosition = NextObject.transform.position;
							nextPosition.z = -2;
							NextObject.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;
							
							Anim.SetFloat("6_1To4_1",1f);
							
						}else if(AppController.Levels == 7){						
							Vector3 nextPosition = FirstNext.transform.position;
							nextPosition.z = -2;
							FirstNext.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							
							Anim.SetFloat("6_1To7_1",1f);
						}
						
						CheckPosition();
						
					}else if(Type == 7 && AppController.Scoop5 > 0){						
						if(AppController.isMusic)
							AppController.ClickSound(); 
						if(AppController.Levels == 1){
							
							ColliderObject.SetActive(false);
							
							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							Arrow[(AppController.Levels-1)].SetActive(false);
							SkipButton.SetActive(false);
							
						}else if(AppController.Levels == 2 || AppController.Levels == 3){							
							Vector3 nextPosition = NextObject.transform.position;
							nextPosition.z = -2;
							NextObject.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							Anim.SetFloat("1_2To2_1",1f);
							
						}else if(AppController.Levels == 5){							
							Vector3 nextPosition = FirstNext.transform.position;
							nextPosition.z = -2;
							FirstNext.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							Anim.SetFloat("4_1To5_1",1f);
							
						}
						
						CheckPosition();
						
					}else if(Type == 8 && AppController.Scoop6 > 0){						
						if(AppController.isMusic)
							AppController.ClickSound(); 
						if(AppController.Levels == 8){
							Vector3 nextPosition = NextObject.transform.position;
							nextPosition.z = -2;
							NextObject.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							
							Anim.SetFloat("8_1To8_2",1f);

						}
						
						
						CheckPosition();

					// creams
					}else if(Type == 9 && AppController.Cream1 > 0){
						if(AppController.isMusic)
							AppController.ClickSound(); 
						
						CheckPosition();
						
					}else if(Type == 10 && AppController.Cream2 > 0){						
						if(AppController.Levels == 6){
							
							Vector3 nextPosition = NextObject.transform.position;
							nextPosition.z = -2;
							NextObject.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							
							Anim.SetFloat("6_2To5_1",1f);
						}
						
						CheckPosition();
						
					}else if(Type == 11 && AppController.Cream3 > 0){						
						
						CheckPosition();

					// toppings
					}else if(Type == 12 && AppController.Topping1 > 0){
						if(AppController.Levels == 5){
							
							Arrow[(AppController.Levels-1)].SetActive(false);
							
							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;
							
							ColliderObject.SetActive(false);
							SkipButton.SetActive(false);
							
						}else if(AppController.Levels == 6){							
							Vector3 nextPosition = NextObject.transform.position;
							nextPosition.z = -2;
							NextObject.transform.position = nextPosition;

							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							// Resets the float that the first Type 4 tap set on this same shared
							// animator before raising the next transition.
							Anim.SetFloat("4_1To6_2",0f); 
							Anim.SetFloat("5_1To4_1",1f);
						}
						
						CheckPosition();
						
					}else if(Type == 13 && AppController.Topping2 > 0){						
						// Type 13 closes the guided sequence on three levels: 2, 3 and 9.
						if(AppController.Levels == 2 || AppController.Levels == 3 || AppController.Levels == 9){
							
							ColliderObject.SetActive(false);
							
							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;

							Arrow[(AppController.Levels-1)].SetActive(false);
							SkipButton.SetActive(false);
							
						}
						
						CheckPosition();
						
					}else if(Type == 14 && AppController.Topping3 > 0){						
						if(AppController.Levels == 8){
							
							ColliderObject.SetActive(false);
							Vector3 ownPosition = gameObject.transform.position;
							ownPosition.z = 0;
							gameObject.transform.position = ownPosition;
							
							Arrow[(AppController.Levels-1)].SetActive(false);
							SkipButton.SetActive(false);
							
						}
						
						
						CheckPosition();
						
					}
	
				// if the Reset Button pressed
				}else if(btnType == 1){
					if(AppController.isMusic)
						AppController.ClickSound(); 
					
					// Reset hides the placed objects and clears all six slot flags, so the next
					// item fills slot one again. Stock already consumed is not given back.
					GameController.DeActivateAll(GameController.PlacedObjects);
					
					AppController.IsPositionSix = false;
					AppController.IsPositionFive = false;
					AppController.IsPositionFour = false;
					AppController.IsPositionThree = false;
					AppController.IsPositionTwo = false;
					AppController.IsPositionOne = false;
					
					
					// Pressed look: x and y shrink to 0.9 until the touch ends, when they return
					// to 1.
					Vector3 scale = gameObject.transform.localScale;
					scale.x = 0.9f;
					scale.y = 0.9f;
					gameObject.transform.localScale = scale;

					
					
				}else if(btnType == 2){
					// The make button plays its own AudioSource rather than
					// AppController.ClickSound.
					if(AppController.isMusic)
						gameObject.GetComponent<AudioSource>().Play(); 
					
					Vector3 scale = gameObject.transform.localScale;
					scale.x = 0.9f;
					scale.y = 0.9f;
					gameObject.transform.localScale = scale;

					
					// Starts the making timer handled at the end of Update and blocks all buttons
					// until it finishes.
					MakingAnim = true;
					
					RespectiveObject.SetActive(true);
				}
			}
			// Set even when the touch missed this button, so each instance latches on any touch
			// start and waits for that touch to end.
			detected = true;
		}
		// if the touch ends
		
		if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
			if(detected){
				
				Vector3 scale = gameObject.transform.localScale;
				scale.x = 1;
				scale.y = 1;
				gameObject.transform.localScale = scale;

				detected = false;
			}
		}
		
		// Runs outside the touch block, so the timer advances every frame whether or not a finger
		// is down.
		if(MakingAnim && btnType == 2){ // the Make button
			// Because the test uses <=, time keeps accumulating until it passes EndTime. For
			// example, with EndTime 3 at 60 frames per second this takes about 181 frames before
			// making completes.
			if(CurTime <= EndTime ){ // making time
				// Time.deltaTime follows Time.timeScale, so with a time scale of 0 the timer never
				// advances.
				CurTime += Time.deltaTime;
				
			}else{
				
				// Making finishes here. IsMaking and IsCheck are raised, so Control checks the
				// order, and the making object is hidden.
				// The timer is reset and MakingAnim is cleared so all buttons accept touches
				// again.
				AppController.IsMaking = true;
				// These flags are raised only by the make button when its timer passes EndTime.
				AppController.IsCheck = true;
				
				RespectiveObject.SetActive(false);
				
				CurTime = 0;
				
				MakingAnim = false;
			}
			
		}
	}

	/// <summary>
	/// hasFreePosition is computed before a slot is claimed, so the slot taken in this call still
	/// counts. If all six flags are already set, nothing is shown and no stock is taken. Example:
	/// with slots one and two taken, RespectiveObjects[2] is shown, IsPositionThree is set and the
	/// item's stock drops by one.
	/// </summary>
	public virtual void CheckPosition ()
	{
		bool hasFreePosition = !AppController.IsPositionOne || !AppController.IsPositionTwo || !AppController.IsPositionThree 
		   || !AppController.IsPositionFour || !AppController.IsPositionFive || !AppController.IsPositionSix;

		// Slots are filled lowest first, so after a reset the order starts again at
		// RespectiveObjects[0].
		if(!AppController.IsPositionOne){
			RespectiveObjects[0].SetActive(true);
			AppController.IsPositionOne = true;

		}else if(!AppController.IsPositionTwo){
			RespectiveObjects[1].SetActive(true);
			AppController.IsPositionTwo = true;

		}else if(!AppController.IsPositionThree){
			RespectiveObjects[2].SetActive(true);
			AppController.IsPositionThree = true;

		}else if(!AppController.IsPositionFour){
			RespectiveObjects[3].SetActive(true);
			AppController.IsPositionFour = true;

		}else if(!AppController.IsPositionFive){
			RespectiveObjects[4].SetActive(true);
			AppController.IsPositionFive = true;

		}else if(!AppController.IsPositionSix){
			RespectiveObjects[5].SetActive(true);
			AppController.IsPositionSix = true;

		}
		
		if(hasFreePosition){
			
			// Only Types 0–14 map to a counter; any other Type claims a slot without changing
			// stock.
			if(Type == 0)
				AppController.Cone1--;
			else if(Type == 1)
				AppController.Cone2--;
			else if(Type == 2)
				AppController.Cone3--;
			else if(Type == 3)
				AppController.Scoop1--;
			else if(Type == 4)
				AppController.Scoop2--;
			else if(Type == 5)
				AppController.Scoop3--;
			else if(Type == 6)
				AppController.Scoop4--;
			else if(Type == 7)
				AppController.Scoop5--;
			else if(Type == 8)
				AppController.Scoop6--;
			else if(Type == 9)
				AppController.Cream1--;
			else if(Type == 10)
				AppController.Cream2--;
			else if(Type == 11)
				AppController.Cream3--;
			else if(Type == 12)
				AppController.Topping1--;
			else if(Type == 13)
				AppController.Topping2--;
			else if(Type == 14)
				AppController.Topping3--;
		}
	}
}
