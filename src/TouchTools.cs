/*
 * Runs drag-and-drop for tool images on a UI canvas. BeginDrag looks at the name of the
 * RectTransform that got the event and picks the object that will follow the pointer. Drag moves
 * that object, or, for the knife and the plunger, advances a cut or fires the injection. EndDrag
 * sends the object back with an iTween move. The imageToMove field carries the chosen object
 * across these three calls, while touchEnable blocks new picks until a coroutine has hidden the
 * returning tool. Step progress lives in StaticVariables flags, and a "NotMove" tag decides which
 * branch, if any, handles an object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems; 

/// <summary>
/// Class for Touch Tools
/// </summary>
public class TouchTools : MonoBehaviour 
{
	/// <summary>
	/// Set in BeginDrag and read by Drag and EndDrag; it is the object that actually follows the
	/// finger, which can differ from the RectTransform that received the event (a tray button may
	/// hand off to a separate tool image). Cleared to null when a tool returns, so a Drag or
	/// EndDrag without a matching BeginDrag moves nothing.
	/// </summary>
	private GameObject imageToMove;
	/// <summary>
	/// Cached in Start. BeginDrag moves it to a fixed anchored slot for the chosen button and shows
	/// it, and ToolMoveBack and InjToolBack hide it again.
	/// </summary>
	private GameObject EmptyBtn;
	private GameObject sthetoscoptTool;
	/// <summary>
	/// Pointer position from the previous Drag call, written at the end of every Drag. The knife
	/// branch compares against it so a cut only advances while the pointer moves downward on
	/// screen.
	/// </summary>
	private Vector2 lastTouchPosition ;
	/// <summary>
	/// The three cut images. Drag on knife1 grows their y scale as the cut's progress, and a value
	/// above 1 marks that cut complete.
	/// </summary>
	private GameObject cut1;
	private GameObject cut2;
	private GameObject cut3;
	private GameObject LiverCut;
	/// <summary>
	/// Indexed by StaticVariables.CharacterNo in ShirtAnimationStart. Each entry needs an Image and
	/// at least four children with Images, used as animation frames.
	/// </summary>
	public GameObject[] character;
	/// <summary>
	/// True while no tool return is in flight. EndDrag sets it false for the four button tools and
	/// the plucking tools, and ToolMoveBack or ToolBackSecondScreen sets it back to true.
	/// </summary>
	private bool touchEnable=true;
	/// <summary>
	/// Played with clip indices 2 (plunger push) and 13 (scene buttons).
	/// </summary>
	private audioPlay soundPlayer;
	
	/// <summary>
	/// Caches scene objects by name. GameObject.Find only returns active objects, so these must be
	/// active at scene start, and a missing "ClipSound" makes the GetComponent call throw.
	/// </summary>
	void Start ()
	{
		EmptyBtn=GameObject.Find("EmptyBtn");
		cut1=GameObject.Find("cut1");
		cut2=GameObject.Find("cut2");
		cut3=GameObject.Find("cut3");
		LiverCut=GameObject.Find("liverCut");
		soundPlayer=GameObject.Find("ClipSound").GetComponent<audioPlay>();
	}
	void Update ()
	{}
	//StartTouch
	//*******************/
	public void BeginDrag(RectTransform image)
	{		
		print("Cream"+image.name);
		// Each of the first four branches hands the drag to a separate tool object found by name
		// and shows it. It also moves EmptyBtn to that button's slot and shows CircleHint. These
		// branches need touchEnable, so no tool can be picked while another is still returning.
		if(image.name == "SthethoscopeBtn" && touchEnable==true && image.gameObject.tag != "NotMove")
		{
			imageToMove = GameObject.Find("SthetoscopeTool");
			imageToMove.GetComponent<Image>().enabled=true;
			EmptyBtn.GetComponent<RectTransform>().anchoredPosition= new Vector2(82,177);
			EmptyBtn.GetComponent<Image>().enabled=true;
			GameObject.Find("CircleHint").GetComponent<Image>().enabled=true;
			
		}	
		else if(image.name=="ThermBtn" && touchEnable==true && image.gameObject.tag != "NotMove")
		{
			imageToMove=GameObject.Find("ThermTool");
			imageToMove.GetComponent<Image>().enabled = true;
			EmptyBtn.GetComponent<RectTransform>().anchoredPosition= new Vector2(82,25);
			EmptyBtn.GetComponent<Image>().enabled=true;
			GameObject.Find("CircleHint").GetComponent<Image>().enabled=true;
		}
		else if(image.name=="BpBtn" && touchEnable==true && image.gameObject.tag != "NotMove")
		{
			imageToMove=GameObject.Find("BpTool");
			imageToMove.GetComponent<Image>().enabled = true;
			EmptyBtn.GetComponent<RectTransform>().anchoredPosition= new Vector2(82,-127);
			EmptyBtn.GetComponent<Image>().enabled=true;
			GameObject.Find("CircleHint").GetComponent<Image>().enabled=true;
		}
		else if(image.name == "InjBtn" && touchEnable==true  && image.gameObject.tag != "NotMove"  )
		{
			imageToMove=GameObject.Find("InjTool");
			imageToMove.GetComponent<Image>().enabled = true;
			// InjTool has three child images that are shown and hidden together with it. GetChild
			// throws if it has fewer than three children.
			imageToMove.transform.GetChild(0).GetComponent<Image>().enabled=true;
			imageToMove.transform.GetChild(1).GetComponent<Image>().enabled=true;
			imageToMove.transform.GetChild(2).GetComponent<Image>().enabled=true;
			EmptyBtn.GetComponent<RectTransform>().anchoredPosition= new Vector2(82,-273);
			EmptyBtn.GetComponent<Image>().enabled=true;
			GameObject.Find("CircleHint").GetComponent<Image>().enabled=true;
			
		}
		else if(image.name=="LightTop" && image.gameObject.tag != "NotMove")
		{
			// LightTop, needle and bandageTray drag themselves and ignore touchEnable, so they are
			// never locked by a returning tool.
			imageToMove=image.transform.gameObject;
		}
		else if(image.name=="needle" && image.gameObject.tag != "NotMove")
		{
			imageToMove=image.transform.gameObject;
			GameObject.Find("HandHint").GetComponent<Image>().enabled=false;
		}
		else if(image.name=="bandageTray" && image.gameObject.tag != "NotMove")
		{
			imageToMove=image.transform.gameObject;
		}
		else if(image.name=="pluckingToolTray" && image.gameObject.tag != "NotMove" && touchEnable==true)
		{
			// The tray hands out the first plucking tool whose attach flag is still false. For
			// example, with flags (true, false, false) it hands out pluckingTool2. With all three
			// true, no tool is picked and imageToMove keeps whatever it held.
			GameObject.Find("CircleHint").GetComponent<Image>().enabled=true;
			if(StaticVariables.pluckingTool1Attach==false)
			{
				imageToMove=GameObject.Find("pluckingTool1");
				imageToMove.GetComponent<Image>().enabled = true;
				// Makes the tool the last sibling, so it draws above the other UI images under the
				// same parent.
				imageToMove.transform.SetAsLastSibling();
			}
			else if(StaticVariables.pluckingTool2Attach==false)
			{
				imageToMove=GameObject.Find("pluckingTool2");
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling();
			}
			else if(StaticVariables.pluckingTool3Attach==false)
			{
				imageToMove=GameObject.Find("pluckingTool3");
				imageToMove.GetComponent<Image>().enabled = true;
				imageToMove.transform.SetAsLastSibling();
			}
		}
		else if(image.name=="tweezerToolTray" && image.gameObject.tag != "NotMove")
		{
			// These tray tools drag themselves and are raised above their siblings so they stay
			// visible while moving.
			imageToMove=image.transform.gameObject;
			imageToMove.transform.SetAsLastSibling();
		}
		else if(image.name=="tweezerToolOnZoom" && image.gameObject.tag != "NotMove")
		{
			imageToMove=image.transform.gameObject;
			imageToMove.transform.SetAsLastSibling();
		}
		else if(image.name=="zoomingToolTray" && image.gameObject.tag != "NotMove")
		{
			imageToMove=image.transform.gameObject;
			imageToMove.transform.SetAsLastSibling();
			GameObject.Find("CircleHint").GetComponent<Image>().enabled=true;
		}
		else if(image.name=="KnifeToolTray" && image.gameObject.tag != "NotMove")
		{
			GameObject.Find("CircleHint").GetComponent<Image>().enabled=true;
			imageToMove=image.transform.gameObject;
			imageToMove.transform.SetAsLastSibling();
		}
		else if(image.name=="pumpToolTray" && image.gameObject.tag != "NotMove")
		{
			// The pump and cream trays hide their own image and drag a separate moving copy.
			// EndDrag reverses the swap.
			image.GetComponent<Image>().enabled=false;
			imageToMove=GameObject.Find("pump1");
			imageToMove.gameObject.GetComponent<Image>().enabled=true;
			imageToMove.transform.SetAsLastSibling();
		}
		else if(image.name=="creamToolTray" && image.gameObject.tag != "NotMove")
		{
			image.GetComponent<Image>().enabled=false;
			imageToMove=GameObject.Find("creamToolMove");
			imageToMove.gameObject.GetComponent<Image>().enabled=true;
			imageToMove.transform.SetAsLastSibling();
		}
		else if(image.name=="ClipToolTray" && image.gameObject.tag != "NotMove")
		{
			GameObject.Find("CircleHint").GetComponent<Image>().enabled=true;
			imageToMove=image.transform.gameObject;
			imageToMove.transform.SetAsLastSibling();
		}
		else if(image.name=="GripperToolTray" && image.gameObject.tag != "NotMove")
		{
			imageToMove=image.transform.gameObject;
			imageToMove.transform.SetAsLastSibling();
		}
		else if(image.name=="LiverWithOutBlood" && image.gameObject.tag != "NotMove")
		{
			imageToMove=image.transform.gameObject;
		}
		else if(image.name=="BloodBottleToolTray" && image.gameObject.tag != "NotMove")
		{
			imageToMove=image.transform.gameObject;
			imageToMove.transform.SetAsLastSibling();
		}
	}
	//END Touch
	//*******************/
	//MOVE
	//*******************/
	public void Drag(RectTransform image)
	{
		// knife1 never uses imageToMove. Each qualifying event moves the knife a small step and
		// grows the current cut, working on cut1, then cut2, then cut3, one at a time.
		if(image.name=="knife1")
		{
			// Advances only when the pointer has moved down since the last event, the knife is not
			// tagged NotMove, and no iTween is running on the knife. The last test keeps the
			// scripted moves between cuts from being fought by the finger.
			if(Input.mousePosition.y < lastTouchPosition.y && image.gameObject.tag != "NotMove" && iTween.Count(image.gameObject) <= 0) 
			{
				// Each step adds 0.005 to the cut's y scale and lowers the knife by 1. Starting
				// from a scale of 0, that takes about 200 events before the scale passes 1.
				if(cut1.transform.localScale.y <= 1 && StaticVariables.cut1Complete==false)
				{
					image.localPosition=new Vector3(image.localPosition.x,image.localPosition.y-1,0);
					cut1.transform.localScale=new Vector3(1,cut1.transform.localScale.y + 0.005f,1);
					
				}
				else if(cut1.transform.localScale.y > 1 && StaticVariables.cut1Complete==false)
				{
					
					// Marks cut1 done and snaps its scale to exactly 1, so later events skip to
					// cut2. It places the knife at its start point for the next cut. HandHint's
					// TweenPosition is switched off, given new endpoints and switched back on.
					StaticVariables.cut1Complete=true;
					cut1.transform.localScale=new Vector3(1,1,0);
					image.localPosition=new Vector3(-2,-173,0);
					GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled=false;
					GameObject.Find("HandHint").GetComponent<TweenPosition>().from=new Vector3(171,-133,0);
					GameObject.Find("HandHint").GetComponent<TweenPosition>().to=new Vector3(309,-251,0);
					GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled=true;
				}
				else if(cut2.transform.localScale.y <= 1 && StaticVariables.cut2Complete==false)
				{
					// During cut2 the knife steps diagonally, 0.7 right and 0.7 down per event.
					image.localPosition=new Vector3(image.localPosition.x+0.7f,image.localPosition.y-0.7f,0);
					cut2.transform.localScale=new Vector3(1,cut2.transform.localScale.y + 0.005f,1);
				}
				else if(cut2.transform.localScale.y > 1 && StaticVariables.cut2Complete==false)
				{
					StaticVariables.cut2Complete=true;
					cut2.transform.localScale=new Vector3(1,1,0);
					// The knife turns to z 48 (0.2 s after a 0.1 s delay) and moves to cut3's
					// start (0.5 s after a 0.3 s delay). While these tweens run, iTween.Count is
					// above 0, which blocks further cutting.
					iTween.RotateTo(image.gameObject,iTween.Hash("z",48,"time",0.2,"delay",0.1f));
					iTween.MoveTo(image.gameObject,iTween.Hash("position",new Vector3(57f,-208f,0f),"time",0.5f,"islocal",true,"delay",0.3));
					GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled=false;
					GameObject.Find("HandHint").transform.localRotation=Quaternion.Euler(0,0,333);
					GameObject.Find("HandHint").GetComponent<TweenPosition>().from=new Vector3(-33,-68,0);
					GameObject.Find("HandHint").GetComponent<TweenPosition>().to=new Vector3(-142,-177,0);
					GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled=true;
				}
				else if(cut3.transform.localScale.y <= 1)
				{
					// This branch has no cut3Complete test. Once cut3 is done, the NotMove tag set
					// below makes the outer test fail, so this branch is not reached again.
					image.localPosition=new Vector3(image.localPosition.x-0.7f,image.localPosition.y-0.7f,0);
					cut3.transform.localScale=new Vector3(1,cut3.transform.localScale.y + 0.005f,1);
				}
				else if(cut3.transform.localScale.y > 1 && StaticVariables.cut3Complete==false)
				{
					StaticVariables.cut3Complete=true;
					cut3.transform.localScale=new Vector3(1,1,0);
					// Tagging the knife ends all knife dragging. Clearing pluckingToolTray's tag
					// lets the tray's BeginDrag, Drag and EndDrag branches run.
					image.tag = "NotMove" ;
					GameObject.Find("pluckingToolTray").tag="Untagged";
					
					GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled=false;
					GameObject.Find("HandHint").transform.localRotation=Quaternion.Euler(0,0,166);
					GameObject.Find("HandHint").GetComponent<TweenPosition>().from=new Vector3(-100,278,0);
					GameObject.Find("HandHint").GetComponent<TweenPosition>().to=new Vector3(118,-77,0);
					GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled=true;
					iTween.MoveTo(image.gameObject,iTween.Hash("position",new Vector3(650f,-208f,0f),"time",0.5f,"islocal",true,"delay",0.3));
				}
			}
		}
		else if(image.name=="pluckingToolTray" && image.gameObject.tag != "NotMove" && imageToMove != null)
		{
			
			// Moves whichever plucking tool BeginDrag chose, but only while that tool's attach
			// flag is false. ScreenToWorldPoint at depth 10 turns the pointer's pixel position
			// into a world point 10 units in front of the camera.
			if(imageToMove.name == "pluckingTool1")
			{
				if(touchEnable==true && image.gameObject.tag != "NotMove" && StaticVariables.pluckingTool1Attach==false	)
				{
					imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10.0f));
				}
			}
			if(imageToMove.name == "pluckingTool2")
			{
				if(touchEnable==true && image.gameObject.tag != "NotMove" && StaticVariables.pluckingTool2Attach==false	)
				{
					imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10.0f));
				}
			}
			if(imageToMove.name == "pluckingTool3")
			{
				if(touchEnable==true && image.gameObject.tag != "NotMove" && StaticVariables.pluckingTool3Attach==false	)
				{
					imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10.0f));
				}
			}
		}
		else if(image.name=="tweezerToolTray" && image.gameObject.tag == "NotMove")
		{
			// This branch runs only while the tray is tagged NotMove. Untagged, the tray fails
			// this test and reaches the general branch below. BeginDrag does not set imageToMove
			// for a tagged tray, so this moves whatever imageToMove still holds.
			if(StaticVariables.TweezerTrayCollide1 == false)
			{
				if(StaticVariables.tweezer1Use==true || StaticVariables.tweezer2Use==true )
				{
					imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10.0f));
				}
			}
		}
		else if(image.name=="GripperToolTray" && image.gameObject.tag == "NotMove")
		{
			// The gripper follows the pointer only while TweezerTrayCollide2 is false, LiverClip
			// is true and LiverOnTray is false.
			if(StaticVariables.TweezerTrayCollide2 == false && StaticVariables.LiverClip==true  && StaticVariables.LiverOnTray==false )
			{
				imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10.0f));
			}
		}
		else if(image.name=="tweezerToolOnZoom" && image.gameObject.tag == "NotMove")
		{
			if(StaticVariables.tweezer1Zoom==true || StaticVariables.tweezer2Zoom==true)
			{
				imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10.0f));
			}
		}
		else if(touchEnable == true && image.gameObject.tag != "NotMove" && image.name!="injhandle" && imageToMove != null)
		{
			// Handles every other dragged object that is untagged, is not injhandle, and arrives
			// while touch is enabled and an object is chosen. The object that moves is
			// imageToMove, not the event's own image.
			imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10.0f));
		}
		
		else if(StaticVariables.injectionCollideToHand==true && image.name=="injhandle" && StaticVariables.injectionInject==false && image.gameObject.tag != "NotMove")
		{
			// The plunger is pushed once: later drag events leave it to InjToolBack.
			image.tag = "NotMove";
			// Only runs once the injection has touched the hand and has not yet been given. The
			// handle moves to local y 3 over 2 s after a 0.1 s delay, and the filling image
			// shrinks to zero height over 1 s. Clip 2 plays, and InjToolBack later sends the tool
			// home.
			iTween.MoveTo(image.transform.gameObject,iTween.Hash("y",3,"time",2,"islocal",true,"delay",0.1));
			
			iTween.ScaleTo(GameObject.Find("filling"),iTween.Hash("y",0,"time",1));
			
			
			GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled=false;
			GameObject.Find("HandHint").GetComponent<Image>().enabled=false;
			soundPlayer.audioClipSound(2,0);
			StartCoroutine("InjToolBack", GameObject.Find("InjTool"));
		}
		// Stored on every call, whatever branch ran, so the knife always compares against the
		// immediately preceding event.
		lastTouchPosition = Input.mousePosition;
	}
	//End Move
	//*******************/
	//EndTouch
	//*******************/
	public void EndDrag(RectTransform image)
	{
		// Nothing returns unless touch is enabled, the event's image is untagged and an object was
		// chosen. The branch is picked by the event image's name, but the object tweened is
		// imageToMove.
		if(touchEnable==true && image.gameObject.tag != "NotMove" && imageToMove != null)
		{
			if(image.name=="SthethoscopeBtn"){
				// The button tool tweens to a fixed local point: 0.1 s delay, then 1 s of travel.
				// Touch stays locked until ToolMoveBack hides the tool.
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-235f,99f,0f),"time",1,"islocal",true,"delay",0.1));
				touchEnable=false;
				GameObject.Find("CircleHint").GetComponent<Image>().enabled=false;
				StartCoroutine("ToolMoveBack", imageToMove);
			}	
			else if(image.name=="ThermBtn"){
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-298f,17f,0f),"time",1,"islocal",true,"delay",0.1));
				touchEnable=false;
				GameObject.Find("CircleHint").GetComponent<Image>().enabled=false;
				StartCoroutine("ToolMoveBack", imageToMove);
			}
			else if(image.name=="BpBtn"){
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-254f,-132f,0f),"time",1,"islocal",true,"delay",0.1));
				touchEnable=false;
				GameObject.Find("CircleHint").GetComponent<Image>().enabled=false;
				StartCoroutine("ToolMoveBack", imageToMove);
			}	
			else if(image.name=="InjBtn"){
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-306f,-256f,0f),"time",1,"islocal",true,"delay",0.1));
				touchEnable=false;
				GameObject.Find("CircleHint").GetComponent<Image>().enabled=false;
				StartCoroutine("ToolMoveBack", imageToMove);
			}
			else if(image.name=="LightTop" && image.gameObject.tag != "NotMove")
			{
				// These objects slide back but keep imageToMove and touchEnable unchanged. The
				// repeated tag test always passes here, because the outer if already required it.
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(394f,127f,0f),"time",1,"islocal",true,"delay",0.1));
			}
			else if(image.name=="needle" && image.gameObject.tag != "NotMove")
			{
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-192f,-374f,0f),"time",1,"islocal",true,"delay",0.1));
			}
			else if(image.name=="bandageTray" && image.gameObject.tag != "NotMove")
			{
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(60f,-387f,0f),"time",1,"islocal",true,"delay",0.1));
			}
			else if(image.gameObject.tag != "NotMove" && image.name == "pluckingToolTray")
			{
				GameObject.Find("CircleHint").GetComponent<Image>().enabled=false;
					// All three plucking tools return to the same local point. If the chosen
					// tool's attach flag turned true during the drag, no branch runs: touch stays
					// enabled and imageToMove is kept.
					if(imageToMove.name == "pluckingTool1" && StaticVariables.pluckingTool1Attach==false)
					{
						print("Tool1");
						iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-236f,332f,0f),"time",1,"islocal",true,"delay",0.1));
						touchEnable=false;
						StartCoroutine("ToolBackSecondScreen", imageToMove);
					}
					if(imageToMove.name == "pluckingTool2"&& StaticVariables.pluckingTool2Attach==false)
					{
						print("Tool2");
						iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-236f,332f,0f),"time",1,"islocal",true,"delay",0.1));
						touchEnable=false;
						StartCoroutine("ToolBackSecondScreen", imageToMove);
					}
					if(imageToMove.name == "pluckingTool3" && StaticVariables.pluckingTool3Attach==false)
					{
						print("Tool3");
						iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-236f,332f,0f),"time",1,"islocal",true,"delay",0.1));
						touchEnable=false;
						StartCoroutine("ToolBackSecondScreen", imageToMove);
					}
			}
			else if(image.name=="tweezerToolTray" && image.gameObject.tag != "NotMove")
			{
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-249f,110f,0f),"time",1,"islocal",true,"delay",0.1));
			}
			else if(image.name=="tweezerToolOnZoom" && image.gameObject.tag != "NotMove")
			{
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(0,-409,0),"time",1,"islocal",true,"delay",0.1));
			}
			else if(image.name=="zoomingToolTray" && image.gameObject.tag != "NotMove")
			{
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-263f,-48f,0f),"time",1,"islocal",true,"delay",0.1));
				// Clearing imageToMove right away means later Drag events on this tray move
				// nothing until the next BeginDrag.
				imageToMove=null;
				GameObject.Find("CircleHint").GetComponent<Image>().enabled=false;
				
			}
			else if(image.name=="KnifeToolTray" && image.gameObject.tag != "NotMove")
			{
				GameObject.Find("CircleHint").GetComponent<Image>().enabled=false;
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-249,-132,0),"time",1,"islocal",true,"delay",0.1));
				
			}
			else if(image.name=="pumpToolTray" && image.gameObject.tag != "NotMove")
			{
				// Snaps instantly, with no tween. It hides the moving copy and shows the tray
				// image again, undoing the swap BeginDrag made.
				imageToMove.transform.localPosition=new Vector3(-264,-439,0);
				imageToMove.GetComponent<Image>().enabled=false;
				image.GetComponent<Image>().enabled=true;
			}
			else if(image.name=="creamToolTray" && image.gameObject.tag != "NotMove")
			{
				imageToMove.transform.localPosition=new Vector3(-246,-410,0);
				imageToMove.GetComponent<Image>().enabled=false;
				image.GetComponent<Image>().enabled=true;
			}
			else if(image.name=="ClipToolTray" && image.gameObject.tag != "NotMove")
			{
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-260,2,0),"time",1,"islocal",true,"delay",0.1));
				GameObject.Find("CircleHint").GetComponent<Image>().enabled=false;
				
			}
			else if(image.name=="GripperToolTray" && image.gameObject.tag != "NotMove")
			{
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-260,-172,0),"time",1,"islocal",true,"delay",0.1));
			}
			else if(image.name=="LiverWithOutBlood" && image.gameObject.tag != "NotMove")
			{
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(63,-333,0),"time",1,"islocal",true,"delay",0.1));
			}
			else if(image.name=="BloodBottleToolTray" && image.gameObject.tag != "NotMove")
			{
				iTween.MoveTo(imageToMove,iTween.Hash("position",new Vector3(-240,-395,0),"time",1,"islocal",true,"delay",0.1));
			}
		}
	}
	//EndTouch
	//*******************/
	//back to Initial position
	//*******************/
	IEnumerator ToolMoveBack(GameObject gobject)
	{
		// Waits 1 s, while EndDrag's return tween lasts 1.1 s (0.1 s delay plus 1 s). So the tool
		// is hidden, and touch re-enabled, just before the tween ends.
		yield return new WaitForSeconds(1);
		touchEnable=true;
		gobject.GetComponent<Image>().enabled=false;
		if(gobject.name=="InjTool")
		{
			// Hides the three child images that BeginDrag showed for InjTool.
			gobject.transform.GetChild(0).GetComponent<Image>().enabled=false;
			gobject.transform.GetChild(1).GetComponent<Image>().enabled=false;
			gobject.transform.GetChild(2).GetComponent<Image>().enabled=false;
		}
		if(EmptyBtn)
		{
			EmptyBtn.GetComponent<Image>().enabled=false;
		}
		// With imageToMove cleared, later Drag and EndDrag calls move nothing until a new
		// BeginDrag picks an object.
		imageToMove=null;
	}
	IEnumerator InjToolBack(GameObject gobject)
	{
		// The 3 s wait covers the plunger's 2.1 s move and the 1 s filling shrink. The tool then
		// tweens to the same point used by the InjBtn branch of EndDrag.
		yield return new WaitForSeconds(3);
		iTween.MoveTo(gobject,iTween.Hash("position",new Vector3(-306f,-256f,0f),"time",1,"islocal",true,"delay",0.5));
		
		yield return new WaitForSeconds(1);
		gobject.GetComponent<Image>().enabled=false;
		if(gobject.name=="InjTool")
		{
			gobject.transform.GetChild(0).GetComponent<Image>().enabled=false;
			gobject.transform.GetChild(1).GetComponent<Image>().enabled=false;
			gobject.transform.GetChild(2).GetComponent<Image>().enabled=false;
			// Setting injectionInject stops the plunger branch in Drag from running again and is
			// the condition ShirtOffFunction waits for.
			StaticVariables.injectionInject=true;
			GameObject.Find("tick4").GetComponent<Image>().enabled=true;
		}
		if(EmptyBtn)
		{
			EmptyBtn.GetComponent<Image>().enabled=false;
		}
		GameObject.Find("HandHint").transform.localRotation=Quaternion.Euler(0,0,5);
		GameObject.Find("HandHint").GetComponent<Image>().enabled=true;
		GameObject.Find("HandHint").GetComponent<TweenPosition>().from=new Vector3(-128,-48,0);
		GameObject.Find("HandHint").GetComponent<TweenPosition>().to=new Vector3(-128,-4,0);
		GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled=true;
		imageToMove=null;
		
	}
	IEnumerator ToolBackSecondScreen(GameObject gobject)
	{
		// Waits for the plucking tool's 1.1 second return (0.1 delay and 1 second tween) before
		// hiding it and re-enabling touch, so the tray never hands out a tool still flying back.
		yield return new WaitForSeconds(1.1f);
		touchEnable=true;
		
		// Only hides the tool and clears imageToMove. No plucking attach flag changes here, so the
		// tray's next BeginDrag picks the same unattached tool again.
		gobject.GetComponent<Image>().enabled=false;
		imageToMove=null;
	}
	//END
	//*******************/Button Pressed
	//Back to main
	public void HomeBtn()
	{
		// Resets every static progress flag before loading scene index 1, so step state from this
		// scene does not carry over.
		soundPlayer.audioClipSound(13,0);
		StaticVariables.resetAllVariables();
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// CharacterNo 0 loads scene 3 and 1 loads scene 4. Any other value plays the click sound and
	/// stays in the current scene.
	/// </summary>
	public void NextButton()
	{
		soundPlayer.audioClipSound(13,0);
		if(StaticVariables.CharacterNo==0)
		{
			Application.LoadLevel(3);
		}
		else if(StaticVariables.CharacterNo==1)
		{
			Application.LoadLevel(4);
		}
	}
	public void NextButton2()
	{
		soundPlayer.audioClipSound(13,0);
		Application.LoadLevel(5);
	}
	/// <summary>
	/// Does nothing until the injection step has set injectionInject. Each call after that starts
	/// another copy of the animation.
	/// </summary>
	public void ShirtOffFunction()
	{
		if(StaticVariables.injectionInject==true)
		{
			StartCoroutine("ShirtAnimationStart");
			GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled=false;
			GameObject.Find("HandHint").GetComponent<Image>().enabled=false;
		}
	}
	/// <summary>
	/// Shows frames 0.2 s apart. It hides the character's base image, then shows children 0 to 3 in
	/// turn, hiding each previous frame, so child 3 stays visible. The whole sequence takes 1 s.
	/// </summary>
	IEnumerator ShirtAnimationStart()
	{
		yield return new WaitForSeconds(0.2f);
		character[StaticVariables.CharacterNo].GetComponent<Image>().enabled=false;
		character[StaticVariables.CharacterNo].transform.GetChild(0).GetComponent<Image>().enabled=true;
		yield return new WaitForSeconds(0.2f);
		character[StaticVariables.CharacterNo].transform.GetChild(0).GetComponent<Image>().enabled=false;
		character[StaticVariables.CharacterNo].transform.GetChild(1).GetComponent<Image>().enabled=true;
		yield return new WaitForSeconds(0.2f);
		character[StaticVariables.CharacterNo].transform.GetChild(1).GetComponent<Image>().enabled=false;
		character[StaticVariables.CharacterNo].transform.GetChild(2).GetComponent<Image>().enabled=true;
		yield return new WaitForSeconds(0.2f);
		character[StaticVariables.CharacterNo].transform.GetChild(2).GetComponent<Image>().enabled=false;
		character[StaticVariables.CharacterNo].transform.GetChild(3).GetComponent<Image>().enabled=true;
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("LightTop").GetComponent<TweenScale>().enabled=true;
		// Clearing the tag unlocks the LightTop branches of BeginDrag and EndDrag, which skip
		// objects tagged NotMove.
		GameObject.Find("LightTop").tag="Untagged";
		GameObject.Find("HandHint").GetComponent<Image>().enabled=true;
		GameObject.Find("HandHint").GetComponent<TweenPosition>().from=new Vector3(94,44,0);
		GameObject.Find("HandHint").GetComponent<TweenPosition>().to=new Vector3(-89,44,0);
		GameObject.Find("HandHint").GetComponent<TweenPosition>().enabled=true;
	
	}
}
