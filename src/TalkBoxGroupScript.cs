/*
 * Runs a dialogue box. StartTalk picks a line by key and records it in readNumber. Update animates
 * the box's width open or shut and starts typing. FixedUpdate types readInformation into the
 * active Text, and key presses either skip to the full line or call readNumberSet with the current
 * key. readNumber, isType and the fastReadCDTime cooldown are shared by these methods. Start must
 * run before either layout method, because it fills textGroup, imageGround and faceGround.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour

{
	/// <summary>
	/// Drives the box width in Update. True grows it toward 448 and hides UIGroup; false shrinks it
	/// toward 0, shows UIGroup and halts typing.
	/// </summary>
	public bool isShow;

	/// <summary>
	/// Latches once per show, so Update sets isType only on the first shown frame that passes its
	/// width test; Update never clears it.
	/// </summary>
	public bool isShowComplete;

	/// <summary>
	/// Set inactive on each frame the box grows and active on each frame it shrinks.
	/// </summary>
	public GameObject UIGroup;

	public Rigidbody2D nellRigidbody2D;

	/// <summary>
	/// Key of the current line. StartTalk stores it, IsReadButtonAllowed and AutoAdvance test it,
	/// and it is passed to readNumberSet on each advance.
	/// </summary>
	public string readNumber;

	/// <summary>
	/// The Text that typing and fast read write to; UseTextWithFace and UseTextWithoutFace point it
	/// at textGroup[0] or textGroup[1] and empty it.
	/// </summary>
	public Text text;

	/// <summary>
	/// True while FixedUpdate is revealing readInformation. Update sets it at the start of a show;
	/// it is cleared when the line is fully typed or skipped, or while the box is hidden.
	/// </summary>
	public bool isType;

	public string readInformation;

	/// <summary>
	/// Index of the next character of readInformation to type; every append is bounds-checked, so
	/// it never passes readInformation.Length.
	/// </summary>
	public int typeCount;

	/// <summary>
	/// Shown only once a line is fully out and IsReadButtonAllowed agrees; while it is active,
	/// Update turns advance presses into readNumberSet calls.
	/// </summary>
	public GameObject readButton;

	public GameObject[] nellImage;

	public GameObject[] bangImage;

	public GameObject[] leoImage;

	public GameObject[] soundOnlyImage;

	public GameObject imageGround;

	public GameObject faceGround;

	/// <summary>
	/// Index 0 is the Text shown with the face, index 1 the Text used without it. Start writes both
	/// slots, so the array must have at least two elements.
	/// </summary>
	public Text[] textGroup;

	/// <summary>
	/// targetObj[0] must carry a SandSceneScript for the Sand1-1-16 key in StartTalk.
	/// </summary>
	public GameObject[] targetObj;

	/// <summary>
	/// Only toFont[1] is read here, as the font used when Language is 1.
	/// </summary>
	public Font[] toFont;

	/// <summary>
	/// Seconds left before fast read or advance may fire again. Update counts it down with no
	/// floor, and both checks need it below zero.
	/// </summary>
	[SerializeField]
	private float fastReadCDTime;

	/// <summary>
	/// Looks children up by name under the TalkBox child. If a name is missing, Find returns null
	/// and the chained call throws, leaving the later slots unset.
	/// </summary>
	private void Start()
	{
		faceGround = base.transform.Find("TalkBox").transform.Find("NellFaceGroup").gameObject;
		imageGround = base.transform.Find("TalkBox").transform.Find("Image (2)")
			.gameObject;
		textGroup[0] = base.transform.Find("TalkBox").transform.Find("Text").gameObject.GetComponent<Text>();
		textGroup[1] = base.transform.Find("TalkBox").transform.Find("TextNoImage").gameObject.GetComponent<Text>();
	}

	/// <summary>
	/// FixedUpdate calls this as soon as typing reaches the end of a line, and for these four keys
	/// it calls readNumberSet at once with no key press. Sand1-1-15x, Shop-1-B1 and Shop-1-B20 are
	/// also refused by IsReadButtonAllowed. The fast-read path ends typing without calling this.
	/// </summary>
	public void AutoAdvance()
	{
		if (readNumber == "Text1-5-9A")
		{
			readNumberSet(readNumber);
		}
		if (readNumber == "Sand1-1-15x")
		{
			readNumberSet(readNumber);
		}
		if (readNumber == "Shop-1-B1")
		{
			readNumberSet(readNumber);
		}
		if (readNumber == "Shop-1-B20")
		{
			readNumberSet(readNumber);
		}
	}

	/// <summary>
	/// Face-less layout: textGroup[1] becomes the target and is emptied, and the face group and its
	/// image are hidden; UseTextWithFace below is the exact mirror.
	/// </summary>
	public void UseTextWithoutFace()
	{
		text = textGroup[1];
		text.text = "";
		textGroup[1].gameObject.active = true;
		textGroup[0].gameObject.active = false;
		imageGround.active = false;
		faceGround.active = false;
	}

	public void UseTextWithFace()
	{
		text = textGroup[0];
		text.text = "";
		textGroup[0].gameObject.active = true;
		textGroup[1].gameObject.active = false;
		imageGround.active = true;
		faceGround.active = true;
	}

	/// <summary>
	/// Reveals readInformation at a fixed-step pace. time falls by typeSpeed times the step, with
	/// the step floored at 0.01; at zero one character is added and time resets to 0.05. Example:
	/// with typeSpeed 1 and a 0.02 s step, time goes 0.05, 0.03, 0.01, -0.01, so a character
	/// appears every third step.
	/// </summary>
	private void FixedUpdate()
	{
		if (isType)
		{
			time -= typeSpeed * Mathf.Max(0.01f, Time.deltaTime);
			if (time <= 0f && typeCount < readInformation.Length)
			{
				text.text += readInformation[typeCount];
				typeCount++;
				time = 0.05f;
				// With Language 0, which is also what PlayerPrefs returns when the key is unset, a
				// second character is appended in the same tick, doubling the rate. The bounds
				// test stops an odd-length line from reading past its end.
				if (PlayerPrefs.GetInt("Language") == 0 && typeCount < readInformation.Length)
				{
					text.text += readInformation[typeCount];
					typeCount++;
				}
			}
			// Reached on the tick the last character lands, or at once for an empty
			// readInformation. typeCount never passes the length, so == detects the end.
			if (typeCount == readInformation.Length)
			{
				readButton.active = IsReadButtonAllowed();
				isType = false;
				AutoAdvance();
			}
			// Skipping works only while isFastRead is set; otherwise typing just runs to the end.
			if (!isFastRead)
			{
				return;
			}
			if (Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.K) || Input.GetKeyDown(KeyCode.Joystick1Button0) || Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.Joystick1Button2))
			{
				// Fast read writes the whole line but leaves typeCount short, and clearing isType
				// keeps the tick above from adding more. The 0.25 s cooldown matters because
				// Update runs later in the same frame and sees the same GetKeyDown. Without it,
				// one press of mouse, J, X or joystick button 2 would complete the line and also
				// call readNumberSet. Z, K and joystick button 0 can skip but never advance.
				if (IsReadButtonAllowed() && fastReadCDTime < 0f)
				{
					fastReadCDTime = 0.25f;
					text.text = readInformation;
					readButton.active = IsReadButtonAllowed();
					isType = false;
				}
				else
				{
					IsReadButtonAllowed();
				}
			}
		}
	}

	/// <summary>
	/// Keys whose lines the player may not advance: for them the read button stays hidden and fast
	/// read is refused. Three of them (Sand1-1-15x, Shop-1-B1, Shop-1-B20) are advanced by
	/// AutoAdvance instead.
	/// </summary>
	private bool IsReadButtonAllowed()
	{
		if (readNumber == "Text1-5-Demo4" || readNumber == "1-6-5" || readNumber == "Sand1-1-15x" || readNumber == "Sand1-1-51" || readNumber == "Sand1-1-52" || readNumber == "1-6-E15" || readNumber == "1-6-E16" || readNumber == "1-6-E17" || readNumber == "Shop-1-A2" || readNumber == "Shop-1-B1" || readNumber == "Shop-1-B20" || readNumber == "Shop-1-D1")
		{
			return false;
		}
		return true;
	}

	public void Update()
	{
		fastReadCDTime -= 1f * Time.deltaTime;
		// Any exception from the font swap, such as toFont having fewer than two entries, is
		// swallowed and the current font stays. No other Language value sets a font here.
		if (PlayerPrefs.GetInt("Language") == 1)
		{
			try
			{
				text.font = toFont[1];
			}
			catch
			{
			}
		}
		if (isShow)
		{
			// Width grows by 2000 per second, so opening from 0 to 448 takes about 0.22 s; the
			// last step can overshoot 448 by one frame's growth.
			if (GetComponent<RectTransform>().rect.width < 448f)
			{
				GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().rect.width + 2000f * Time.deltaTime, GetComponent<RectTransform>().rect.height);
				UIGroup.active = false;
			}
			// This test is already true on the first shown frame, while the box is still narrow,
			// so typing starts with the opening animation. isShowComplete stops it from re-arming
			// typing on later frames after a line finishes.
			if (GetComponent<RectTransform>().rect.width <= 448f && !isShowComplete)
			{
				isShowComplete = true;
				isType = true;
			}
			// Only the x velocity is zeroed, every frame, so the character cannot walk during talk
			// but still falls.
			if (isCannotMove)
			{
				nellRigidbody2D.velocity = new Vector2(0f, nellRigidbody2D.velocity.y);
			}
		}
		// While hidden, isType and the button are forced off every frame, so a line still typing
		// when the box closes stops where it is.
		if (!isShow)
		{
			if (GetComponent<RectTransform>().rect.width > 0f)
			{
				GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().rect.width - 2000f * Time.deltaTime, GetComponent<RectTransform>().rect.height);
				UIGroup.active = true;
			}
			isType = false;
			readButton.active = false;
		}
		// Advance counts only mouse, J, X and joystick button 2, and only with the button active
		// and the cooldown run out.
		if (readButton.active && (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.Joystick1Button2)) && fastReadCDTime < 0f)
		{
			readNumberSet(readNumber);
		}
	}

	/// <summary>
	/// Starts a line by key. It resets to the face layout, then runs a chain of separate if tests;
	/// every key is distinct, so a matches at most once, storing a in readNumber and calling its
	/// Read method. An unmatched key changes only the layout and leaves readNumber as it was.
	/// </summary>
	public void StartTalk(string a)
	{
		UseTextWithFace();
		if (a == "Sand1-1-1")
		{
			readNumber = a;
			ReadSand1_1_1();
		}
		if (a == "Sand1-1-3")
		{
			readNumber = a;
			ReadSand1_1_3();
		}
		if (a == "Sand1-1-4")
		{
			readNumber = a;
			ReadSand1_1_4();
		}
		if (a == "Sand1-1-5")
		{
			readNumber = a;
			ReadSand1_1_5();
		}
		if (a == "Sand1-1-8")
		{
			readNumber = a;
			ReadSand1_1_8();
		}
		if (a == "Sand1-1-15")
		{
			readNumber = a;
			ReadSand1_1_15();
		}
		// Sand1-1-15x is both refused by IsReadButtonAllowed and handled by AutoAdvance, so after
		// typing it moves on by itself.
		if (a == "Sand1-1-15x")
		{
			readNumber = a;
			ReadSand1_1_15x();
		}
		if (a == "Sand1-1-16")
		{
			readNumber = a;
			ReadSand1_1_16();
			// This key also triggers Action29 on the SandSceneScript of targetObj[0], right after
			// its Read call.
			targetObj[0].GetComponent<SandSceneScript>().Action29();
		}
		if (a == "Sand1-1-52")
		{
			UseTextWithFace();
			readNumber = a;
			ReadSand1_1_52();
		}
		if (a == "Shop-1-A1")
		{
			readNumber = a;
			ReadShop_1_A1();
		}
		if (a == "Shop-1-A2")
		{
			readNumber = a;
			ReadShop_1_A2();
		}
		if (a == "Shop-1-A3")
		{
			readNumber = a;
			ReadShop_1_A3();
		}
		if (a == "Shop-1-A8")
		{
			readNumber = a;
			ReadShop_1_A8();
		}
		if (a == "Shop-1-A9")
		{
			readNumber = a;
			ReadShop_1_A9();
		}
		if (a == "Shop-1-A11")
		{
			readNumber = a;
			ReadShop_1_A11();
		}
		if (a == "Shop-1-A17")
		{
			readNumber = a;
			ReadShop_1_A17();
		}
		if (a == "Shop-1-B1")
		{
			readNumber = a;
			ReadShop_1_B1();
		}
		if (a == "Shop-1-B8")
		{
			readNumber = a;
			ReadShop_1_B8();
		}
		if (a == "Shop-1-B20")
		{
			readNumber = a;
			ReadShop_1_B20();
		}
		if (a == "Shop-1-C1")
		{
			readNumber = a;
			ReadShop_1_C1();
		}
		if (a == "Shop-1-C10")
		{
			readNumber = a;
			ReadShop_1_C10();
		}
		if (a == "Shop-1-C28")
		{
			readNumber = a;
			ReadShop_1_C28();
		}
		if (a == "Shop-1-D1")
		{
			readNumber = a;
			ReadShop_1_D1();
		}
		if (a == "Shop-1-D2")
		{
			readNumber = a;
			ReadShop_1_D2();
		}
		if (a == "Text1-5-S1")
		{
			readNumber = a;
			ReadText1_5_S1();
		}
		if (a == "Text1-5-M2")
		{
			readNumber = a;
			ReadText1_5_M2();
		}
		if (a == "Text1-5-M3")
		{
			readNumber = a;
			ReadText1_5_M3();
		}
		if (a == "Text1-5-M4")
		{
			readNumber = a;
			ReadText1_5_M4();
		}
		if (a == "Text1-5-M5")
		{
			readNumber = a;
			ReadText1_5_M5();
		}
		if (a == "Text1-5-N1")
		{
			readNumber = a;
			ReadText1_5_N1();
		}
		if (a == "Text1-5-N2")
		{
			readNumber = a;
			ReadText1_5_N2();
		}
		if (a == "Text1-5-B1")
		{
			readNumber = a;
			ReadText1_5_B1();
		}
		if (a == "Text1-5-B2")
		{
			readNumber = a;
			ReadText1_5_B2();
		}
		if (a == "Text1-5-B3")
		{
			readNumber = a;
			ReadText1_5_B3();
		}
		if (a == "Text1-5-B4")
		{
			readNumber = a;
			ReadText1_5_B4();
		}
		if (a == "Text1-5-Demo1")
		{
			readNumber = a;
			ReadText1_5_Demo1();
		}
		if (a == "Text1-5-Demo2")
		{
			readNumber = a;
			ReadText1_5_Demo2();
		}
		if (a == "Text1-5-Demo3")
		{
			readNumber = a;
			ReadText1_5_Demo3();
		}
		// Text1-5-Demo4 is on the refused list, so once typed it shows no read button and cannot
		// be fast-read.
		if (a == "Text1-5-Demo4")
		{
			readNumber = a;
			ReadText1_5_Demo4();
		}
		if (a == "Text1-5-Demo5")
		{
			readNumber = a;
			ReadText1_5_Demo5();
		}
		if (a == "Text1-5-Demo6")
		{
			readNumber = a;
			ReadText1_5_Demo6();
		}
		if (a == "Text1-5-Demo7")
		{
			readNumber = a;
			ReadText1_5_Demo7();
		}
		if (a == "Text1-5-Demo8")
		{
			readNumber = a;
			ReadText1_5_Demo8();
		}
		if (a == "Text1-5-Demo9")
		{
			readNumber = a;
			ReadText1_5_Demo9();
		}
		if (a == "Text1-5-Demo10")
		{
			readNumber = a;
			ReadText1_5_Demo10();
		}
		if (a == "Text1-5-P2_1A")
		{
			readNumber = a;
			ReadText1_5_P2_1A();
		}
		if (a == "Text1-5-P2_2A")
		{
			readNumber = a;
			ReadText1_5_P2_2A();
		}
		if (a == "Text1-5-P3_1A")
		{
			readNumber = a;
			ReadText1_5_P3_1A();
		}
		if (a == "Text1-5-P3_2A")
		{
			readNumber = a;
			ReadText1_5_P3_2A();
		}
		if (a == "Text1-5-P3_3A")
		{
			readNumber = a;
			ReadText1_5_P3_3A();
		}
		if (a == "Text1-5-P3_4A")
		{
			readNumber = a;
			ReadText1_5_P3_4A();
		}
		if (a == "1-4-G")
		{
			readNumber = a;
			Read1_4_G();
		}
		if (a == "T-T1-1test")
		{
			readNumber = a;
			ReadT_T1_1test();
		}
		if (a == "Text1-5-1A")
		{
			readNumber = a;
			ReadText1_5_1A();
		}
		if (a == "T-1B-1_1")
		{
			readNumber = a;
			ReadT_1B_1_1();
		}
		if (a == "T-TR-F")
		{
			readNumber = a;
			ReadT_TR_F();
		}
		if (a == "T-TR-FX")
		{
			readNumber = a;
			ReadT_TR_FX();
		}
		if (a == "T-TF2-1")
		{
			readNumber = a;
			ReadT_TF2_1();
		}
		if (a == "T-TF2-2")
		{
			readNumber = a;
			ReadT_TF2_2();
		}
		if (a == "T-TF2-3")
		{
			readNumber = a;
			ReadT_TF2_3();
		}
		if (a == "T-TF2-4")
		{
			readNumber = a;
			ReadT_TF2_4();
		}
		if (a == "T-TF2-5")
		{
			readNumber = a;
			ReadT_TF2_5();
		}
		if (a == "T-TF2-6")
		{
			readNumber = a;
			ReadT_TF2_6();
		}
		if (a == "T-TF2-7")
		{
			readNumber = a;
			ReadT_TF2_7();
		}
		if (a == "T-TF2-8")
		{
			readNumber = a;
			ReadT_TF2_8();
		}
		if (a == "T-TF2-9")
		{
			readNumber = a;
			ReadT_TF2_9();
		}
		if (a == "T-TF1-1")
		{
			readNumber = a;
			ReadT_TF1_1();
		}
		if (a == "T-TF1-2")
		{
			readNumber = a;
			ReadT_TF1_2();
		}
		if (a == "T-TF1-3")
		{
			readNumber = a;
			ReadT_TF1_3();
		}
		if (a == "T-TF1-4")
		{
			readNumber = a;
			ReadT_TF1_4();
		}
		if (a == "T-TF1-5")
		{
			readNumber = a;
			ReadT_TF1_5();
		}
		if (a == "T-TF1-6")
		{
			readNumber = a;
			ReadT_TF1_6();
		}
		if (a == "T-TF1-7")
		{
			readNumber = a;
			ReadT_TF1_7();
		}
		if (a == "T-TF1-8")
		{
			readNumber = a;
			ReadT_TF1_8();
		}
		if (a == "T-TF1-9")
		{
			readNumber = a;
			ReadT_TF1_9();
		}
		if (a == "T-TF1-10")
		{
			readNumber = a;
			ReadT_TF1_10();
		}
		if (a == "T-TF1-11")
		{
			readNumber = a;
			ReadT_TF1_11();
		}
		if (a == "T-TF1-12")
		{
			readNumber = a;
			ReadT_TF1_12();
		}
		if (a == "T-TF1-13")
		{
			readNumber = a;
			ReadT_TF1_13();
		}
		if (a == "T-TF1-14")
		{
			readNumber = a;
			ReadT_TF1_14();
		}
		if (a == "T-TF1-15")
		{
			readNumber = a;
			ReadT_TF1_15();
		}
		if (a == "T-TF1-16")
		{
			readNumber = a;
			ReadT_TF1_16();
		}
		if (a == "T-TF1-17")
		{
			readNumber = a;
			ReadT_TF1_17();
		}
		if (a == "T-TF1-18")
		{
			readNumber = a;
			ReadT_TF1_18();
		}
		if (a == "T-TF1-19")
		{
			readNumber = a;
			ReadT_TF1_19();
		}
		if (a == "T-S-1")
		{
			readNumber = a;
			ReadT_S_1();
		}
		if (a == "T-S1-1")
		{
			readNumber = a;
			ReadT_S1_1();
		}
		if (a == "T-S1-1-1")
		{
			readNumber = a;
			ReadT_S1_1_1();
		}
		if (a == "T-S1-1-2")
		{
			readNumber = a;
			ReadT_S1_1_2();
		}
		if (a == "T-S1-1-3")
		{
			readNumber = a;
			ReadT_S1_1_3();
		}
		if (a == "T-S1-2")
		{
			readNumber = a;
			ReadT_S1_2();
		}
		if (a == "T-S2-1")
		{
			readNumber = a;
			ReadT_S2_1();
		}
		if (a == "T-1-1")
		{
			readNumber = a;
			ReadT_1_1();
		}
		if (a == "T-T2-1")
		{
			readNumber = a;
			ReadT_T2_1();
		}
		if (a == "T-T2-2")
		{
			readNumber = a;
			ReadT_T2_2();
		}
		if (a == "T-T3-1")
		{
			readNumber = a;
			ReadT_T3_1();
		}
		if (a == "T-T3-2")
		{
			readNumber = a;
			ReadT_T3_2();
		}
		if (a == "T-T3-3")
		{
			readNumber = a;
			ReadT_T3_3();
		}
		if (a == "T-T3-4")
		{
			readNumber = a;
			ReadT_T3_4();
		}
		if (a == "T-T5-1")
		{
			readNumber = a;
			ReadT_T5_1();
		}
		if (a == "T-T5-2")
		{
			readNumber = a;
			ReadT_T5_2();
		}
		if (a == "T-T7-1")
		{
			readNumber = a;
			ReadT_T7_1();
		}
		if (a == "T-T7-2")
		{
			readNumber = a;
			ReadT_T7_2();
		}
		if (a == "T-T7-3")
		{
			readNumber = a;
			ReadT_T7_3();
		}
		if (a == "T-T7-4")
		{
			readNumber = a;
			ReadT_T7_4();
		}
		if (a == "T-T7-5")
		{
			readNumber = a;
			ReadT_T7_5();
		}
		if (a == "T-T7-6")
		{
			readNumber = a;
			ReadT_T7_6();
		}
		if (a == "T-T7-7")
		{
			readNumber = a;
			ReadT_T7_7();
		}
		if (a == "T-T7-8")
		{
			readNumber = a;
			ReadT_T7_8();
		}
		if (a == "T-T7-9")
		{
			readNumber = a;
			ReadT_T7_9();
		}
		// T-T8-1 records the key but calls no Read method.
		if (a == "T-T8-1")
		{
			readNumber = a;
		}
		if (a == "T-TZ-1")
		{
			readNumber = a;
			ReadT_TZ_1();
		}
		if (a == "T-TZ-2")
		{
			readNumber = a;
			ReadT_TZ_2();
		}
		if (a == "T-T6-1")
		{
			readNumber = a;
			ReadT_T6_1();
		}
		if (a == "T-T6-2")
		{
			readNumber = a;
			ReadT_T6_2();
		}
		if (a == "T-T6-3")
		{
			readNumber = a;
			ReadT_T6_3();
		}
		if (a == "T-T4-1")
		{
			readNumber = a;
			ReadT_T4_1();
		}
		if (a == "T-T4-2")
		{
			readNumber = a;
			ReadT_T4_2();
		}
		if (a == "T-T4-3")
		{
			readNumber = a;
			ReadT_T4_3();
		}
		if (a == "T-T4-4")
		{
			readNumber = a;
			ReadT_T4_4();
		}
		if (a == "T-TR-5")
		{
			readNumber = a;
			ReadT_TR_5();
			// For these keys the face-less layout is applied after the Read call. The no-face Text
			// becomes the typing target and is emptied only at that point.
			UseTextWithoutFace();
		}
		if (a == "T-TR-3")
		{
			readNumber = a;
			ReadT_TR_3();
			UseTextWithoutFace();
		}
		if (a == "T-TR-3-2")
		{
			readNumber = a;
			// T-TR-3-2, unlike T-TR-3, keeps the face layout set at the top of the method.
			ReadT_TR_3_2();
		}
		if (a == "T-TR-2")
		{
			readNumber = a;
			ReadT_TR_2();
			UseTextWithoutFace();
		}
		if (a == "T-T-1")
		{
			readNumber = a;
			ReadT_T_1();
			UseTextWithoutFace();
		}
		if (a == "T-T-2")
		{
			readNumber = a;
			ReadT_T_2();
		}
		if (a == "T-T-3")
		{
			readNumber = a;
			ReadT_T_3();
		}
		if (a == "T-T-4")
		{
			readNumber = a;
			ReadT_T_4();
		}
		if (a == "T-T-5")
		{
			readNumber = a;
			ReadT_T_5();
		}
		if (a == "T-T-6")
		{
			readNumber = a;
			ReadT_T_6();
		}
		if (a == "T-T-7")
		{
			readNumber = a;
			ReadT_T_7();
		}
		if (a == "T-T-8")
		{
			readNumber = a;
			ReadT_T_8();
		}
		if (a == "T-T-9")
		{
			readNumber = a;
			ReadT_T_9();
		}
		if (a == "T-T-10")
		{
			readNumber = a;
			ReadT_T_10();
		}
		if (a == "T-T-11")
		{
			readNumber = a;
			ReadT_T_11();
		}
		if (a == "T-T-12")
		{
			readNumber = a;
			ReadT_T_12();
		}
		if (a == "T-T-13")
		{
			readNumber = a;
			ReadT_T_13();
		}
		if (a == "T-T-14")
		{
			readNumber = a;
			ReadT_T_14();
		}
		if (a == "T-T-15")
		{
			readNumber = a;
			ReadT_T_15();
		}
		if (a == "T-T-16")
		{
			readNumber = a;
			ReadT_T_16();
		}
		if (a == "T-TBro-1")
		{
			readNumber = a;
			ReadT_TBro_1();
		}
		if (a == "T-TBro-2")
		{
			readNumber = a;
			ReadT_TBro_2();
		}
		if (a == "T-TBro-3")
		{
			readNumber = a;
			ReadT_TBro_3();
		}
		if (a == "1-1-1")
		{
			readNumber = a;
			Read1_1_1();
		}
		if (a == "1-1-6")
		{
			readNumber = a;
			Read1_1_6();
		}
		if (a == "1-2-1")
		{
			readNumber = a;
			Read1_2_1();
		}
		if (a == "1-2-6")
		{
			readNumber = a;
			Read1_2_6();
		}
		if (a == "1-3-1L")
		{
			readNumber = a;
			Read1_3_1L();
		}
		if (a == "1-3-15L")
		{
			readNumber = a;
			Read1_3_15L();
		}
		if (a == "1-3-1")
		{
			readNumber = a;
			Read1_3_1();
		}
		if (a == "1-3-6")
		{
			readNumber = a;
			Read1_3_6();
		}
		if (a == "1-4-1")
		{
			readNumber = a;
			Read1_4_1();
		}
		if (a == "1-4-2")
		{
			readNumber = a;
			Read1_4_2();
		}
		if (a == "1-4-3")
		{
			readNumber = a;
			Read1_4_3();
		}
		if (a == "1-4-M1")
		{
			readNumber = a;
			Read1_4_M1();
		}
		if (a == "1-4-M2")
		{
			readNumber = a;
			Read1_4_M2();
		}
		if (a == "1-4-M3")
		{
			readNumber = a;
			Read1_4_M3();
		}
		if (a == "1-4-M4")
		{
			readNumber = a;
			Read1_4_M4();
		}
		if (a == "1-4-M5")
		{
			readNumber = a;
			Read1_4_M5();
		}
		if (a == "T-T9-1")
		{
			readNumber = a;
			ReadT_T9_1();
		}
		if (a == "T-T9-2")
		{
			readNumber = a;
			ReadT_T9_2();
		}
		if (a == "T-T9-3")
		{
			readNumber = a;
			ReadT_T9_3();
		}
		if (a == "T-T9-4")
		{
			readNumber = a;
			ReadT_T9_4();
		}
		if (a == "T-T10-1")
		{
			readNumber = a;
			ReadT_T10_1();
		}
		if (a == "1-6-1")
		{
			readNumber = a;
			Read1_6_1();
		}
		if (a == "1-6-2")
		{
			readNumber = a;
			Read1_6_2();
		}
		if (a == "1-6-3")
		{
			readNumber = a;
			Read1_6_3();
		}
		if (a == "1-6-4")
		{
			readNumber = a;
			Read1_6_4();
		}
		// 1-6-5 is on IsReadButtonAllowed's refused list and is not handled by AutoAdvance.
		if (a == "1-6-5")
		{
			readNumber = a;
			Read1_6_5();
		}
		if (a == "1-6A-1")
		{
			readNumber = a;
			Read1_6A_1();
		}
		if (a == "1-6B-1")
		{
			readNumber = a;
			Read1_6B_1();
		}
		if (a == "1-6C-1")
		{
			readNumber = a;
			Read1_6C_1();
		}
		if (a == "1-6-T1")
		{
			readNumber = a;
			Read1_6_T1();
		}
		if (a == "1-6-E1")
		{
			readNumber = a;
			Read1_6_E1();
		}
		// 1-6-E15, E16 and E17 are on the refused list, so once typed they show no read button;
		// E18 and E28 below are not on it.
		if (a == "1-6-E15")
		{
			readNumber = a;
			Read1_6_E15();
		}
		if (a == "1-6-E16")
		{
			readNumber = a;
			Read1_6_E16();
		}
		if (a == "1-6-E17")
		{
			readNumber = a;
			Read1_6_E17();
		}
		if (a == "1-6-E18")
		{
			readNumber = a;
			Read1_6_E18();
		}
		if (a == "1-6-E28")
		{
			readNumber = a;
			Read1_6_E28();
		}
	}
}
