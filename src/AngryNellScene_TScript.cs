/*
 * Runs a one-shot cutscene by polling its own Animator each frame. The burst can only start once
 * the camera's orthographic size is 2.813 or less, the BGM adjustVolume is 0, isTalkOver is set
 * and the talk box is no longer typing. It then switches from AngryNellNormal to NellAngryBreak,
 * and partway through that clip it fires the burst: a face swap, zoom and blur tweens, shake,
 * vibration and a localized broken talk box. Later in the clip the window shatters. After 2.4
 * seconds RecoverAnimator hands control back to the gameplay objects.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using DG.Tweening;

public class AngryNellScene_TScript : MonoBehaviour {

    private Animator animator;
    private AnimatorStateInfo stateInfo;
    /// <summary>
    /// normalizedTime counts completed loops, so with recordN at 1 the switch happens after the
    /// first full loop of AngryNellNormal; the increment stops it from matching again at the same
    /// count.
    /// </summary>
    private int recordN = 1;
    /// <summary>
    /// Set when the burst starts; from then on Update drives blur strength and camera size from the
    /// z positions of the two reference objects.
    /// </summary>
    private bool isSampleStrengthOver = false;
    /// <summary>
    /// Set once the window break block has run, so it runs a single time.
    /// </summary>
    private bool isWindowBroken = false;


    [SerializeField] private Camera camera;
    [SerializeField] private GameObject cameraReference;
    [SerializeField] private ProCamera2DShake objectShake;
	[SerializeField] private BGMVolumeCtrlScript bGM;
    [SerializeField] private GameObject talkBoxDown;
    [SerializeField] private GameObject talkBoxDownScript;
    [SerializeField] private GameObject talkBoxDownScriptX;
    [SerializeField] private GameObject talkBoxBrokenRoot;
    [SerializeField] private GameObject talkBoxBrokenRootCN;
    [SerializeField] private GameObject talkBoxBrokenRootEN;
    [SerializeField] private GameObject talkBoxBrokenRootJP;
    [SerializeField] private Nell_Script nell_Script;
    [SerializeField] private GameObject[] nellFaceImage;
    [SerializeField] private ImageEffect_RadialBlur imageEffect_RadialBlur;
    [SerializeField] private GameObject blurReference;
    [SerializeField] private TextFly textFly;
    [SerializeField] private GameObject winBreakBefore;
    [SerializeField] private GameObject winBreakLater;
    [SerializeField] private GameObject winGlassGroup;
    [SerializeField] private GameObject animatorNell;
    [SerializeField] private Rigidbody2D rigidbody2D;
    [SerializeField] private GameObject trTalkBox;
    [SerializeField] private ProCamera2D proCamera2D;

    public bool isTalkOver;

    [SerializeField] private GameObject angryFireSound;
    [SerializeField] private GameObject angryFireBoomSound;
    [SerializeField] private GameObject kickSound;


    [SerializeField] private GamePadVibrateScript gamePadVibrate;

  

  

   


    // Use this for initialization
    void Start () {
        animator = GetComponent<Animator>();


    }
	
	// Update is called once per frame
	void Update () {
        stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        if (camera.orthographicSize <= 2.813f && bGM.adjustVolume == 0 && isTalkOver &&
            talkBoxDownScriptX.GetComponent <TalkBoxSceneT_1Script>().isType == false )
        {
            if (stateInfo.normalizedTime > recordN && stateInfo.IsName("AngryNellNormal"))
            {
                talkBoxDown.active = false;
                animator.Play("NellAngryBreak");
                recordN++;

                nell_Script.nellClotherGroup = -1;

            }
            // This is the part of NellAngryBreak from 0.421875 to 0.75, and the test stays true
            // for every frame inside it.
            if (stateInfo.normalizedTime > 0.421875f && stateInfo.normalizedTime < 0.750f && stateInfo.IsName("NellAngryBreak"))
            {
                nellFaceImage[0].active = false;
                nellFaceImage[1].active = true;

                // These tweens move helper objects, not the camera; their z values are read back
                // at the end of Update as orthographic size (toward 5.625) and blur strength
                // (toward 0).
                cameraReference.transform.DOMoveZ(5.625f, 0.4f).SetEase(Ease.OutBack);
                blurReference.transform.DOMoveZ(0f, 0.4f).SetEase(Ease.OutQuart);

                camera.transform.DOMoveY(0, 0.2f);

                isSampleStrengthOver = true;


                // Random.Range with int bounds excludes the upper bound, so any configured preset
                // can be picked.
                ConstantShakePreset preset = ProCamera2DShake.Instance.ConstantShakePresets[Random.Range(0, ProCamera2DShake.Instance.ConstantShakePresets.Count)];
                ProCamera2DShake.Instance.StartConstantShake(preset);

                // The blur is switched off when its 0.4 s tween ends, and the shake starts easing
                // out at 0.6 s.
                Invoke("CancelBlur", 0.4f);
                Invoke("CancelShake", 0.6f);
                imageEffect_RadialBlur.enabled = true;
                gamePadVibrate.Vibrate(0.4f);
                talkBoxBrokenRoot.active = true;


                // Language values 0, 1 and 2 select the English, Chinese and Japanese broken talk
                // box; any other value shows none of the three.
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    talkBoxBrokenRootEN.active = true;
                }

                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    talkBoxBrokenRootCN.active = true;
                }

                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    talkBoxBrokenRootJP.active = true;
                }

                talkBoxDownScriptX.active = false;

                angryFireSound.active = false;
                angryFireBoomSound.active = true;


            }
        }
        // This sits outside the zoom gate, so once NellAngryBreak passes 0.81 the window breaks
        // whatever the camera, volume or talk state, once.
        if (!isWindowBroken && stateInfo.normalizedTime > 0.810f && stateInfo.normalizedTime < 1f && stateInfo.IsName("NellAngryBreak"))
        {
            isWindowBroken = true;



            winBreakBefore.active = false;
            winBreakLater.active = true;
            winGlassGroup.active = true;

            // The shown glass group is pushed upward at 2 units per second.
            winGlassGroup.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 2f);

            textFly.isFly = true;

            ConstantShakePreset preset = ProCamera2DShake.Instance.ConstantShakePresets[Random.Range(0, ProCamera2DShake.Instance.ConstantShakePresets.Count)];
            ProCamera2DShake.Instance.StartConstantShake(preset);
            Invoke("CancelShake", 0.8f);


            Invoke("RecoverAnimator", 2.4f);

            gamePadVibrate.Vibrate(0.8f);

            kickSound.active = true;

        }


        //模糊參數的設定
        if (isSampleStrengthOver)
        {
            imageEffect_RadialBlur.SampleStrength = blurReference.transform.position.z;
            camera.orthographicSize = cameraReference.transform.position.z;
        }
    }

    /// <summary>
    /// Turns camera follow, the talk box and the gameplay Nell back on, then deactivates this
    /// object so Update stops. Assigning FreezeRotation alone clears any position constraints the
    /// body had before.
    /// </summary>
    private void RecoverAnimator()
    {
        proCamera2D.enabled = true;
        trTalkBox.active = true;
        rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;

        animatorNell.active = true;
        gameObject.active = false;
    }

    private void CancelBlur()
    {
        imageEffect_RadialBlur.enabled = false;
    }

    private void CancelShake()
    {
        // Ends the constant shake, passing 0.3 seconds to the shake component.
        ProCamera2DShake.Instance.StopConstantShake(0.3f);
    }



}
