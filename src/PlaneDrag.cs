/*
 * Drives the plane in a flight-principles lesson: it plays an intro or idle sprite animation and
 * lets a single touch drag the plane along one axis chosen by the mode. When the plane is released
 * past a trigger point, it slides toward destination and passes the next mode to every object
 * tagged "message". It then fades the engine sound and plays the queued voice clip once. Update
 * runs Animations before movePlane each frame, and movePlane rereads the mode from the
 * GUIManager's GUIPrinceOfFlight every frame.
 */
using UnityEngine;

[System.Serializable]
public class PlaneDrag:MonoBehaviour
{
	public Vector3 touchPos;
	public string mode;
	public bool animationDone;
	public bool slideOver;
	public bool setTouchOffset;
	public Vector3 OffsetTouchPos;
	public float sliderAnimationSpeed;
	/// <summary>
	/// Trigger thresholds checked after release: lift above y 3, thrust left of x -4, drag right of
	/// x 4, gravity below y -3.
	/// </summary>
	public int triggleLocationLift;
	public int triggleLocationThrust;
	public int triggleLocationDrag;
	public int triggleLocationGravity;
	public int introAnimationindex;
	public int introAnimationMax;
	public int idolAnimationindex;
	public int idolAnimationMax;
	public Vector3 locationFirstTouch;
	public bool experenceOver;
	public Vector3 destination;
	public AudioClip introVoice;
	public AudioClip liftVoice;
	public AudioClip thrustVoice;
	public AudioClip dragVoice;
	public AudioClip gravityVoice;
	public bool audioDone;
	public AudioClip flyInSound;
	public AudioSource audioVoice;
	public AudioSource audioPlane;
	public AudioSource audioSlideOver;
	public float planeYOffset;
	public string language;
	public void Start ()
	{
		animationDone=true;
		sliderAnimationSpeed=0.05f;
		triggleLocationLift=3;
		triggleLocationThrust=-4;
		triggleLocationDrag=4;
		triggleLocationGravity=-3;
		slideOver=false;
		introAnimationMax=129;
		// Starting the index at 130, above the maximum of 129, sends Animations straight to the
		// idle loop until the index is set below 129.
		introAnimationindex=130;
		idolAnimationMax=32;
		GetComponent<Renderer>().enabled=false;
		planeYOffset=(-2.5f);
		var i=0;
		// Loads intro frames 0 to 128 in turn, leaving the last one as the sprite.
		while(i<introAnimationMax)
		{
		    GetComponent<SpriteRenderer>().sprite=(Resources.Load("PrinciplesOfFlight/ACFlyin/ShortHornFlyIn_"+i,typeof(Sprite))as Sprite);
			i++;
		}
		language=((AppManager)GameObject.Find("AppManager").GetComponent(typeof(AppManager))).language;
		introVoice=(Resources.Load("PrinciplesOfFlight/"+language+"/Audio/Intro to Basics of Flight")as AudioClip);
		liftVoice=(Resources.Load("PrinciplesOfFlight/"+language+"/Audio/Intro to Lift")as AudioClip);
		thrustVoice=(Resources.Load("PrinciplesOfFlight/"+language+"/Audio/Intro to Thrust")as AudioClip);
		dragVoice=(Resources.Load("PrinciplesOfFlight/"+language+"/Audio/Intro to Drag")as AudioClip);
		gravityVoice=(Resources.Load("PrinciplesOfFlight/"+language+"/Audio/Intro to Gravity")as AudioClip);
		GetComponent<AudioSource>().clip=introVoice;
		if(!(audioVoice.isPlaying)){
			audioVoice.Play();
		}
	}

	public void movePlane ()
	{
		mode=((GUIPrinceOfFlight)GameObject.Find("GUIManager").GetComponent(typeof(GUIPrinceOfFlight))).mode;
		// Dragging is allowed once the intro index reaches half the maximum, which is 64 because
		// 129/2 is integer division.
		if(introAnimationindex>=(introAnimationMax/2)&&mode!="start")
		{
			if(Input.touchCount==1&&!(experenceOver))
			{
				touchPos=CustomFunctions.GetTouchLoc();
				// The first frame of a touch records where the finger and the plane started, so
				// later moves are relative to that start.
				if(!(setTouchOffset))
				{
					OffsetTouchPos=touchPos;
					locationFirstTouch=transform.position;
					setTouchOffset=true;
				}
				if(mode=="lift")
				{
					// Queues the voice for the following lesson: lift to gravity, gravity to drag
					// and drag to thrust, while thrust queues nothing.
					audioVoice.clip=gravityVoice;
					// Example: a plane first touched at y -2.5, with the finger moved up 4 units,
					// gets y 1.5; the clamp then keeps y between planeYOffset and 7.
					var yAxis=touchPos.y-OffsetTouchPos.y+locationFirstTouch.y;
					Vector3 position=transform.position;
					position.y=yAxis;
					transform.position=position;
					yAxis=Mathf.Clamp(transform.position.y,planeYOffset,7);
					position=transform.position;
					position.y=yAxis;
					transform.position=position;
				}
				if(mode=="gravity")
				{
					audioVoice.clip=dragVoice;
					var yAxis=touchPos.y-OffsetTouchPos.y+locationFirstTouch.y;
					Vector3 position=transform.position;
					position.y=yAxis;
					transform.position=position;
					yAxis=Mathf.Clamp(transform.position.y,-7,planeYOffset);
					position=transform.position;
					position.y=yAxis;
					transform.position=position;
				}
				if(mode=="drag")
				{
					audioVoice.clip=thrustVoice;
					var xAxis=touchPos.x-OffsetTouchPos.x+locationFirstTouch.x;
					Vector3 position=transform.position;
					position.x=xAxis;
					transform.position=position;
			        xAxis=Mathf.Clamp(transform.position.x,0,12);
					position=transform.position;
					position.x=xAxis;
					transform.position=position;
				}
				if(mode=="thrust")
				{
					var xAxis=touchPos.x-OffsetTouchPos.x+locationFirstTouch.x;
					Vector3 position=transform.position;
					position.x=xAxis;
					transform.position=position;
					xAxis=Mathf.Clamp(transform.position.x,-12,0);
					position=transform.position;
					position.x=xAxis;
					transform.position=position;
				}
			}else if((!(transform.position.y<=triggleLocationLift)&&mode=="lift")||(!(transform.position.x>=triggleLocationThrust)&&mode=="thrust")||(!(transform.position.x<=triggleLocationDrag)&&mode=="drag")||(!(transform.position.y>=triggleLocationGravity)&&mode=="gravity")){
          	     slideOver=true;
			}
			if(slideOver)
			{
				transform.position=CustomFunctions.LerpEaseVector(transform.position,destination,sliderAnimationSpeed);
			    GameObject.Find("arrows").SendMessage("SetFade", 0f);
			    GameObject.Find("GUIManager").GetComponent<AudioSource>().Stop();
			    experenceOver=true;
				// Thrust maps to no next mode, so no message is sent after it.
				string Mode=null;
				if(mode=="lift")
				{
					Mode="gravity";
				}else if(mode=="drag")
				{
					Mode="thrust";
				}else if(mode=="gravity")
				{
					Mode="drag";
				}
				if(Mode!=null)
				{
					GameObject[] messages=GameObject.FindGameObjectsWithTag("message");
					var i=0;
					while(i<messages.Length)
					{
						messages[i].SendMessage("setMode", Mode);
						i++;
					}
				}
				// Volume eases toward 0 each frame, and playback stops once it drops below 0.1.
				audioPlane.volume=CustomFunctions.LerpEase(audioPlane.volume, 0, 0.05f);
				if(audioPlane.volume<0.1f)
				{
				    audioPlane.Stop();
				}
				// audioDone makes the voice and the slide-over sound fire only once, and the voice
				// is skipped for thrust.
				if(!(audioVoice.isPlaying)&&!(audioDone)){
					if(mode!="thrust"){
			    		audioVoice.Play();
					}
					audioDone=true;
			    	audioSlideOver.Play();
				}
			}
		}
		if(Input.touchCount==0&&!(slideOver))
		{
			// With no touches and no slide, the plane eases back to its rest point (0, -2.5, 0),
			// and the next touch recaptures its offsets.
			transform.position=CustomFunctions.LerpEaseVector(transform.position,new Vector3(0,planeYOffset,0),0.05f);
			setTouchOffset=false;
		}
		// Tilts with height: at y 2.5 the z angle is -(2.5+2.5)*2 = -10 degrees, and at rest it is
		// 0.
		transform.localEulerAngles=new Vector3(0,0,-((transform.position.y-planeYOffset)*2));
	}

	 public void Animations ()
	{
		if(introAnimationindex<introAnimationMax)
		{
		    audioPlane.loop=false;
		    audioPlane.pitch=1;
		    if(!(audioPlane.isPlaying)){
				audioPlane.clip=flyInSound;
		    	audioPlane.volume=1;
		    	audioPlane.Play();
		    }
			// Frames advance only on even frame counts, so the animation runs at half the frame
			// rate.
			if(Time.frameCount%2==0)
			{
				introAnimationindex++;
				GetComponent<SpriteRenderer>().sprite=(Resources.Load("PrinciplesOfFlight/ACFlyin/ShortHornFlyIn_"+introAnimationindex,typeof(Sprite))as Sprite);
			}
		}else if(Time.frameCount%2==0)
		{
			idolAnimationindex++;
			// Wraps after 32, so the idle loop cycles frames 1 to 32 and then 0, which is 33
			// frames.
			if(idolAnimationindex>idolAnimationMax)
			{
				idolAnimationindex=0;
			}
			GetComponent<SpriteRenderer>().sprite=(Resources.Load("PrinciplesOfFlight/ACFlyIdle/ShorthornIdle_"+idolAnimationindex,typeof(Sprite))as Sprite);
		}
	}

	 public void Update ()
	{
		this.Animations();
		this.movePlane();
	}

	 public void OnDisable ()
	{
		// Releases the loaded voice clips and the fly-in sound when the component is disabled.
		Resources.UnloadAsset(introVoice);
		Resources.UnloadAsset(liftVoice);
		Resources.UnloadAsset(thrustVoice);
		Resources.UnloadAsset(dragVoice);
		Resources.UnloadAsset(gravityVoice);
		Resources.UnloadAsset(flyInSound);
	}
}
