/*
 * Runs the talk-and-progress loop for this object's trigger collider. A click inside a trigger
 * switches to dialog mode: five control scripts lose playerControl, the camera jumps to
 * camDialPosition, the dialog box slides in and, a second later, Dialogs gets the speaker. Setting
 * dialogModeSwitch later restores control and the saved camera pose and moves the sparkles to the
 * next target. At seven wins, entering the exit plays the exit animation, the music and a white
 * fade, then loads TheEnd.
 */
using System;
using UnityEngine;

[Serializable]
public class InteractionsScripts : MonoBehaviour
{
	public GameObject CameraXRotGO;

	public GameObject CamScriptGO;

	public GameObject fakeHangNeckX;

	public GameObject fakeHangNeckY;

	public GameObject ControlSys;

	public GameObject DialogsGO;

	public Transform dialogCursor;

	public Transform dialogBox;

	public Transform camDialPosition;

	public Transform camMainPosition;

	public Transform sparkles;

	public Transform spotLight;

	public GameObject message;

	public Collider exitCollider;

	public Animation exit;

	public Transform fullWhite;

	public AudioSource music;

	public AudioClip exitMusic;

	/// <summary>
	/// True from the click that opens a dialog until the dialog closes; it keeps further clicks
	/// from reopening it.
	/// </summary>
	private bool dialogMode;

	/// <summary>
	/// Speaker index given to Dialogs after the delay: HowManyWin + 1 for ordinary triggers, or 7
	/// for the mirror.
	/// </summary>
	private int whosTalking;

	/// <summary>
	/// One-shot public flag. When it is true, the next Update ends dialog mode and clears it.
	/// </summary>
	public bool dialogModeSwitch;

	private bool lastTalk;

	private bool messageIsInvisible;

	private bool dialCursorIsOpaque;

	/// <summary>
	/// Works together with dialCursorIsOpaque. With the switch on, a cursor that is not opaque
	/// fades in and an opaque one fades out. Reaching either bound clears the switch.
	/// </summary>
	private bool dialCursorSwitch;

	private ControllerSystem CSScript;

	private FakeNeckRot FHFakeNeckScript;

	private CameraScript FHCamScript;

	private CameraScript CamScript;

	private CameraXRot CamXRotScript;

	private Dialogs DialogScript;

	private bool displayTextSwitch;

	/// <summary>
	/// A Time.time + 1 stamp shared by the dialog text delay and the final white fade.
	/// </summary>
	private float textTimeTrigger;

	private bool lastSwitch;

	private bool musicOneShot;

	public bool didWin;

	/// <summary>
	/// Progress count, read here but never changed here. Below 6 the player talks at ordinary
	/// triggers, at 6 only at mirrors, and at 7 the exit opens.
	/// </summary>
	public int HowManyWin;

	private Transform tr;

	public InteractionsScripts()
	{
		messageIsInvisible = true;
	}

	public virtual void Awake()
	{
		tr = transform;
		// Each GameObject field must carry the named component. Otherwise the cast yields null,
		// and the later playerControl writes would throw.
		CSScript = ((ControllerSystem)ControlSys.GetComponent(typeof(ControllerSystem)));
		FHFakeNeckScript = ((FakeNeckRot)fakeHangNeckX.GetComponent(typeof(FakeNeckRot)));
		FHCamScript = ((CameraScript)fakeHangNeckY.GetComponent(typeof(CameraScript)));
		CamScript = ((CameraScript)CamScriptGO.GetComponent(typeof(CameraScript)));
		CamXRotScript = ((CameraXRot)CameraXRotGO.GetComponent(typeof(CameraXRot)));
		DialogScript = ((Dialogs)DialogsGO.GetComponent(typeof(Dialogs)));
	}

	public virtual void Update()
	{
		if (HowManyWin == 7)
		{
			exitCollider.isTrigger = true;
			if (lastSwitch == true)
			{
				if (!musicOneShot)
				{
					music.clip = exitMusic;
					music.volume = 1F;
					music.loop = false;
					music.Play();
					musicOneShot = true;
				}
				// After the one-second delay, the white overlay's alpha rises 0.2 per second,
				// taking about 5 s to become opaque. TheEnd loads only once the overlay is opaque
				// and the exit music has stopped.
				if (!(Time.time <= textTimeTrigger))
				{
					if (!(fullWhite.renderer.material.color.a >= 1))
					{
						Color color = fullWhite.renderer.material.color;
						color.a += 0.2F * Time.deltaTime;
						fullWhite.renderer.material.color = color;
					}
					else if (!music.isPlaying)
					{
						Screen.lockCursor = false;
						Application.LoadLevel("TheEnd");
					}
				}
			}
			else
			{
				// Until the player reaches the exit, the current music drops 0.5 volume per
				// second.
				music.volume = music.volume - (0.5F * Time.deltaTime);
			}
		}
		// The speaker index reaches Dialogs one second after the click, while the dialog box
		// animates in.
		if (displayTextSwitch == true && !(Time.time <= textTimeTrigger))
		{
			DialogScript.whosTalking = whosTalking;
			displayTextSwitch = false;
		}
		// The cursor fades in at 1 alpha per second (one second from 0) and fades out at 3 per
		// second (about a third of a second).
		if (!dialCursorIsOpaque && dialCursorSwitch == true)
		{
			if (!(dialogCursor.renderer.material.color.a >= 1))
			{
				Color color2 = dialogCursor.renderer.material.color;
				color2.a += Time.deltaTime;
				dialogCursor.renderer.material.color = color2;
			}
			else
			{
				dialCursorIsOpaque = true;
				dialCursorSwitch = false;
			}
		}
		else if (dialCursorIsOpaque == true && dialCursorSwitch == true)
		{
			if (!(dialogCursor.renderer.material.color.a <= 0))
			{
				Color color3 = dialogCursor.renderer.material.color;
				color3.a -= 3 * Time.deltaTime;
				dialogCursor.renderer.material.color = color3;
			}
			else
			{
				dialCursorIsOpaque = false;
				dialCursorSwitch = false;
			}
		}
		// Closing uses fadeSpeed 0.2 against 1.5 on opening. SendMessage then re-invokes Start on
		// the main camera's scripts.
		if (dialogModeSwitch == true)
		{
			((BlackScreen)Camera.main.GetComponent(typeof(BlackScreen))).fadeSpeed = 0.2F;
			Camera.main.SendMessage("Start");
			CSScript.playerControl = true;
			CamScript.playerControl = true;
			CamXRotScript.playerControl = true;
			// At 7, only the three player scripts get control back; the two fake-hang scripts stay
			// off.
			if (HowManyWin != 7)
			{
				FHFakeNeckScript.playerControl = true;
				FHCamScript.playerControl = true;
			}
			if (didWin == true)
			{
				dialogCursor.transform.localScale = new Vector3(0.01F, 0.01F, 0.01F);
				didWin = false;
			}
			// Places the sparkles at the target for the current count and aims the spotlight at
			// it. At 6 the sparkles go to y 12 and the light gets a fixed tilt. Any other count
			// turns the light toward yaw 180 and leaves the sparkles in place.
			if (HowManyWin == 1)
			{
				sparkles.position = new Vector3(-2.5F, 1.8F, 2.5F);
				spotLight.LookAt(sparkles);
			}
			else if (HowManyWin == 2)
			{
				sparkles.position = new Vector3(-3.5F, 1.7F, 0);
				spotLight.LookAt(sparkles);
			}
			else if (HowManyWin == 3)
			{
				sparkles.position = new Vector3(3.7F, 1.3F, 0);
				spotLight.LookAt(sparkles);
			}
			else if (HowManyWin == 4)
			{
				sparkles.position = new Vector3(-2.5F, 1.5F, -2.5F);
				spotLight.LookAt(sparkles);
			}
			else if (HowManyWin == 5)
			{
				sparkles.position = new Vector3(2.2F, 1.7F, -2.2F);
				spotLight.LookAt(sparkles);
			}
			else if (HowManyWin == 6)
			{
				sparkles.position = new Vector3(0, 12, 0);
				spotLight.eulerAngles = new Vector3(45, 0, 0);
			}
			else
			{
				spotLight.eulerAngles = new Vector3(45, 180, 0);
			}
			CamScriptGO.transform.position = camMainPosition.position;
			CamScriptGO.transform.rotation = camMainPosition.rotation;
			dialogBox.animation.Play("DialogBoxOut");
			dialogMode = false;
			dialogModeSwitch = false;
		}
		// The message fades in at 0.2 alpha per second (5 s) and out at 0.5 per second (2 s).
		if (!messageIsInvisible)
		{
			if (!(message.renderer.material.color.a >= 1))
			{
				Color color4 = message.renderer.material.color;
				color4.a += 0.2F * Time.deltaTime;
				message.renderer.material.color = color4;
			}
		}
		else if (messageIsInvisible == true)
		{
			if (!(message.renderer.material.color.a <= 0))
			{
				Color color5 = message.renderer.material.color;
				color5.a -= 0.5F * Time.deltaTime;
				message.renderer.material.color = color5;
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Only trigger colliders count. Below 6 wins, an ordinary trigger resets the dialog cursor
		// to transparent at full size and starts its fade-in, while a mirror shows the message. At
		// 6, only a mirror brings up the cursor.
		if (other.isTrigger == true)
		{
			if (HowManyWin < 6)
			{
				if (other.gameObject.tag != "Mirror")
				{
					dialCursorIsOpaque = false;
					Color color = dialogCursor.renderer.material.color;
					color.a = 0;
					dialogCursor.renderer.material.color = color;
					dialogCursor.transform.localScale = new Vector3(1, 1, 1);
					dialCursorSwitch = true;
				}
				else if (other.gameObject.tag == "Mirror" && messageIsInvisible == true)
				{
					messageIsInvisible = false;
				}
			}
			else if (HowManyWin == 6)
			{
				if (other.gameObject.tag == "Mirror")
				{
					dialCursorIsOpaque = false;
					Color color2 = dialogCursor.renderer.material.color;
					color2.a = 0;
					dialogCursor.renderer.material.color = color2;
					dialogCursor.transform.localScale = new Vector3(1, 1, 1);
					dialCursorSwitch = true;
				}
			}
			// Runs at most once, since lastSwitch blocks repeats. The overlay is made transparent
			// and full size so Update can fade it in.
			if (HowManyWin == 7 && other == exitCollider && !lastSwitch)
			{
				exit.Play();
				Color color3 = fullWhite.renderer.material.color;
				color3.a = 0;
				fullWhite.renderer.material.color = color3;
				fullWhite.localScale = new Vector3(1, 1, 1);
				textTimeTrigger = Time.time + 1;
				lastSwitch = true;
			}
		}
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.isTrigger == true && HowManyWin != 7)
		{
			if (HowManyWin != 6)
			{
				if (other.gameObject.tag != "Mirror")
				{
					// A click inside an ordinary trigger opens a dialog. The cursor is set opaque
					// but scaled to 0.01, which hides it during the dialog.
					if (!dialogMode && Input.GetMouseButtonDown(0))
					{
						((BlackScreen)Camera.main.GetComponent(typeof(BlackScreen))).fadeSpeed = 1.5F;
						Camera.main.SendMessage("Start");
						dialCursorIsOpaque = true;
						Color color = dialogCursor.renderer.material.color;
						color.a = 1;
						dialogCursor.renderer.material.color = color;
						dialogCursor.transform.localScale = new Vector3(0.01F, 0.01F, 0.01F);
						CSScript.playerControl = false;
						CamScript.playerControl = false;
						CamXRotScript.playerControl = false;
						FHFakeNeckScript.playerControl = false;
						FHCamScript.playerControl = false;
						// The pose must be saved before the jump, because the closing path in
						// Update copies camMainPosition back.
						camMainPosition.position = CamScriptGO.transform.position;
						camMainPosition.rotation = CamScriptGO.transform.rotation;
						CamScriptGO.transform.position = camDialPosition.position;
						CamScriptGO.transform.rotation = camDialPosition.rotation;
						dialogBox.animation.Play("DialogBoxIn");
						textTimeTrigger = Time.time + 1;
						// For example, 3 wins gives speaker 4.
						whosTalking = HowManyWin + 1;
						displayTextSwitch = true;
						dialogMode = true;
					}
				}
			}
			else if (HowManyWin == 6 && other.gameObject.tag == "Mirror" && !dialogMode && Input.GetMouseButtonDown(0))
			{
				((BlackScreen)Camera.main.GetComponent(typeof(BlackScreen))).fadeSpeed = 1.5F;
				// The mirror dialog at six wins takes the same steps, with the speaker fixed to 7.
				Camera.main.SendMessage("Start");
				dialCursorIsOpaque = true;
				Color color2 = dialogCursor.renderer.material.color;
				color2.a = 1;
				dialogCursor.renderer.material.color = color2;
				dialogCursor.transform.localScale = new Vector3(0.01F, 0.01F, 0.01F);
				CSScript.playerControl = false;
				FHFakeNeckScript.playerControl = false;
				FHCamScript.playerControl = false;
				CamScript.playerControl = false;
				CamXRotScript.playerControl = false;
				camMainPosition.position = CamScriptGO.transform.position;
				camMainPosition.rotation = CamScriptGO.transform.rotation;
				CamScriptGO.transform.position = camDialPosition.position;
				CamScriptGO.transform.rotation = camDialPosition.rotation;
				dialogBox.animation.Play("DialogBoxIn");
				textTimeTrigger = Time.time + 1;
				displayTextSwitch = true;
				whosTalking = 7;
				dialogMode = true;
			}
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.isTrigger == true)
		{
			// Leaving any trigger sets the cursor opaque and starts its fade-out. Leaving a mirror
			// also starts the message fading out.
			dialCursorIsOpaque = true;
			Color color = dialogCursor.renderer.material.color;
			color.a = 1;
			dialogCursor.renderer.material.color = color;
			dialCursorSwitch = true;
			if (other.gameObject.tag == "Mirror" && !lastTalk && !messageIsInvisible)
			{
				messageIsInvisible = true;
			}
		}
	}
}
