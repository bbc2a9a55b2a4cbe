/*
 * Plays three ambush waves as keyMouse moves right. Crossing x 168.5, 171 or 173.5, while at most
 * 175.5, flashes a warning light, hides one warning marker and opens the door. After 0.5 s, mice
 * are released one every 0.5 s before the door closes again. When the door's open animation
 * completes, Update holds it open, sounds the alarm and pulses a red overlay three times.
 */
using UnityEngine;
using DG.Tweening;

public class CampCreatMouseScript1_4 : MonoBehaviour
{
    [SerializeField] private TrapScript trapScript;
    [SerializeField] private bool isCreat;

    [SerializeField] private bool wave1Show = false;
    [SerializeField] private bool wave2Show = false;
    [SerializeField] private bool wave3Show = false;
    [SerializeField] private GameObject[] mouse;
    [SerializeField] private GameObject keyMouse;
    [SerializeField] private GameObject[] WarnningObject;

    [SerializeField] private Animator doorAnim;
    /// <summary>
    /// Read near the end of Update, so the checks at its top see last frame's animator state.
    /// </summary>
    AnimatorStateInfo stateInfo;

    [SerializeField] AudioSource doorOpenSound;
    [SerializeField] AudioSource alertSound;
    [SerializeField] SpriteRenderer redSpriteRenderer;
    // Start is called before the first frame update
    void Start()
    {
        isCreat = trapScript.targetAim[1];
    }
    private void RedBackGroundFlashIn()
    {
        redSpriteRenderer.DOFade(0.15f, 0.67f);
    }
    private void RedBackGroundFlashOut()
    {
        redSpriteRenderer.DOFade(0f, 0.67f);
    }

    // Update is called once per frame
    void Update()
    {
        if (stateInfo.normalizedTime > 1 && stateInfo.IsName("DoorOpen"))
        {
            doorAnim.Play("DoorOpened");
            alertSound.Play();
            Invoke("RedBackGroundFlashIn", 0.37f);
            // Each pulse fades in over 0.67 s and then out, so fade-ins start at 0.37, 1.71 and
            // 3.05 s and fade-outs at 1.04, 2.38 and 3.72 s.
            Invoke("RedBackGroundFlashOut", 0.37f + 0.67f);
            Invoke("RedBackGroundFlashIn", 0.37f + 0.67f + 0.67f);
            Invoke("RedBackGroundFlashOut", 0.37f + 0.67f + 0.67f + 0.67f);
            Invoke("RedBackGroundFlashIn", 0.37f + 0.67f + 0.67f + 0.67f + 0.67f);
            Invoke("RedBackGroundFlashOut",0.37f + 0.67f + 0.67f + 0.67f + 0.67f + 0.67f);
        }
        if (stateInfo.normalizedTime > 1 && stateInfo.IsName("DoorClose"))
        {
            doorAnim.Play("DoorClosed");
        }
        stateInfo = doorAnim.GetCurrentAnimatorStateInfo(0);
        // The ranges overlap, so if keyMouse first reaches 172 before wave 1 has fired, waves 1
        // and 2 start on the same frame.
        if (keyMouse.transform.position.x >= 168.5f && wave1Show == false && keyMouse.transform.position.x <= 175.5f)
        {
            wave1Show = true;
            WarnningObject[0].GetComponent<Animator>().Play("LightFlash");
            WarnningObject[1].active = false;
            
            doorAnim.Play("DoorOpen");
            doorOpenSound.Play();
            Invoke("MouseSHow0", 0.5f);
        }

        if (keyMouse.transform.position.x >= 171 && wave2Show == false && keyMouse.transform.position.x <= 175.5f)
        {
            wave2Show = true;
            WarnningObject[0].GetComponent<Animator>().Play("LightFlash");
            WarnningObject[2].active = false;
            doorAnim.Play("DoorOpen");
            doorOpenSound.Play();
            Invoke("MouseSHow3", 0.5f);
        }
        if (keyMouse.transform.position.x >= 173.5f && wave3Show == false && keyMouse.transform.position.x <= 175.5f)
        {
            wave3Show = true;
            WarnningObject[0].GetComponent<Animator>().Play("LightFlash");
            WarnningObject[3].active = false;
            doorAnim.Play("DoorOpen");
            doorOpenSound.Play();
            Invoke("MouseSHow6", 0.5f);
        }
    }
    void FlashToNormal()
    {
        WarnningObject[0].GetComponent<Animator>().Play("Normal");
    }

    #region 开门时动作
    /// <summary>
    /// Wave 1 releases mice 0 to 2, wave 2 releases 3 to 5 and wave 3 releases 6 to 9, each 0.5 s
    /// apart. The last call of each wave plays DoorClose.
    /// </summary>
    void MouseSHow0()
    {
        mouse[0].active = true;
        Invoke("MouseSHow1", 0.5f);
    }
    void MouseSHow1()
    {
        mouse[1].active = true;
        Invoke("MouseSHow2", 0.5f);
    }
    void MouseSHow2()
    {
        mouse[2].active = true;
        doorAnim.Play("DoorClose");

    }
    void MouseSHow3()
    {
        mouse[3].active = true;
        Invoke("MouseSHow4", 0.5f);
    }
    void MouseSHow4()
    {
        mouse[4].active = true;
        Invoke("MouseSHow5", 0.5f);
    }
    void MouseSHow5()
    {
        mouse[5].active = true;
        doorAnim.Play("DoorClose");
    }
    void MouseSHow6()
    {
        mouse[6].active = true;
        Invoke("MouseSHow7", 0.5f);
    }
    void MouseSHow7()
    {
        mouse[7].active = true;
        Invoke("MouseSHow8", 0.5f);
    }
    void MouseSHow8()
    {
        mouse[8].active = true;
        Invoke("MouseSHow9", 0.5f);
    }
    void MouseSHow9()
    {
        mouse[9].active = true;
        doorAnim.Play("DoorClose");
        // Stops Update, so no wave can trigger again.
        GetComponent<CampCreatMouseScript1_4>().enabled = false;
    }
    #endregion
}
