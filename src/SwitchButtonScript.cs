/*
 * A switch the player uses to fire one scripted level event, picked by the actionNumber string and
 * aimed at the entries of targetObject. Update replays the open or closed pose from isButtonOpen
 * every frame. UseSwitch, called from outside, runs the open action while isButtonOpen is true and
 * the close action otherwise, and most open actions set it to false. Some actions schedule later
 * steps by method name with Invoke, and those steps read the same targetObject indexes. The
 * trigger callbacks show the use prompt only while a collider named "Nell" overlaps the switch.
 */
using UnityEngine;
using DG.Tweening;
public class SwitchButtonScript : MonoBehaviour
{
    [SerializeField]
    bool isButtonOpen = true;
    [SerializeField]
    bool isCanOpen = true;
    [SerializeField]
    bool isCanClose = true;
    public GameObject switchButton;
    public GameObject switchButtonGroup;
    [SerializeField]
    string actionNumber;
    [SerializeField]
    Animator anim;
    [SerializeField]
    AudioSource audioSource;
    [SerializeField]
    GameObject[] targetObject;
    [SerializeField]
    AudioSource[] switchButtonSound;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        PlaySwitchAnimation();
    }

    //播放“开”或“关”动画
    void PlaySwitchAnimation()
    {
        if (isButtonOpen)
        {
            anim.Play("switch-LROpen");
        }
        if (!isButtonOpen)
        {
            anim.Play("switch-LRClose");
        }
    }

    /// <summary>
    /// Only ids 1-4-2, 1-4-3 and 1-4-4 can set isButtonOpen back to true. Any other id that cleared
    /// it sends every later use to RunCloseAction, where only the audio fade runs.
    /// </summary>
    public void UseSwitch()
    {
        if (isButtonOpen)
        {
            RunOpenAction();
        }
        else
        {
            RunCloseAction();
        }
    }

    /// <summary>
    /// Each block compares actionNumber exactly, and an unknown id does nothing. Several blocks
    /// also need targetObject[0] to sit exactly at a rest coordinate, so a press while its tween is
    /// still moving does nothing.
    /// </summary>
    void RunOpenAction()
    {
        // The stop call on entry 4 throws if that entry or its AudioSource is missing, and the
        // catch then stops the AudioSource on entry 5 instead.
        if (actionNumber == "1-4-1")
        {
            Destroy(targetObject[0].gameObject);
            try
            {
                targetObject[4].GetComponent<AudioSource>().Stop();
            }
            catch
            {
                targetObject[5].GetComponent<AudioSource>().Stop();
            }
            targetObject[1].GetComponent<MouseScript>().isCatch = false;
            targetObject[2].GetComponent<Animator>().Play("Footboard(Active)");
            audioSource.Play();
            isButtonOpen = false;
            // The nested catches let this action finish when entry 3 or 4 is missing. Assigning
            // FreezeRotation replaces all earlier constraints, so entry 4 keeps only rotation
            // locked and falls at 1 unit per second.
            try
            {
                Destroy(targetObject[3]);
                try
                {
                    targetObject[4].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
                    targetObject[4].GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1);
                }
                catch
                {

                }
            }
            catch
            {

            }
        }
        // Moves down 4 over 2 seconds, only from y 0. The tween ends exactly on -4, which is the
        // position RunCloseAction needs to move it back.
        if (actionNumber == "1-4-2" && targetObject[0].transform.localPosition.y == 0)
        {
            targetObject[0].transform.DOLocalMoveY(-4, 2);
            audioSource.Play();
            isButtonOpen = false;
        }
        if (actionNumber == "1-4-3" && targetObject[0].transform.localPosition.y == 0)
        {
            targetObject[0].transform.DOLocalMoveY(4, 2);
            audioSource.Play();
            isButtonOpen = false;
        }
        if (actionNumber == "1-4-4" && targetObject[0].transform.localPosition.x == 0)
        {
            targetObject[0].transform.DOLocalMoveX(-5, 2);
            audioSource.Play();
            isButtonOpen = false;
        }
        // This action never clears isButtonOpen, so it can repeat each time entry 0 is back at y
        // 5. The entry drops to 0 in 0.1 s, then returns to 5 over 0.8 s after a 0.5 s delay.
        // Entry 1 is on from the press until CancelDeadArea turns it off at 0.5 s, and CameraShake
        // fires at 0.1 s when the drop lands.
        if (actionNumber == "1-4-5" && targetObject[0].transform.localPosition.y == 5)
        {
            targetObject[0].transform.DOLocalMoveY(0, 0.1f).SetEase(Ease.Linear);
            targetObject[0].transform.DOLocalMoveY(5, 0.8f).SetEase(Ease.Linear).SetDelay(0.5f);
            targetObject[1].active = true;
            audioSource.Play();
            switchButtonSound[0].Play();
            Invoke("CancelDeadArea", 0.5f);
            Invoke("CameraShake", 0.1f);
        }
        // Moves 260 to 234.5 and back over the same timing as 1-4-5. Entries 3 and 4 replace entry
        // 1 until CancelJumpForce swaps them back at 0.5 s. Disabling the switch's own
        // BoxCollider2D makes this a one-time use.
        if (actionNumber == "1-4-6" && targetObject[0].transform.localPosition.x == 260)
        {
            targetObject[0].transform.DOLocalMoveX(234.5f, 0.1f).SetEase(Ease.Linear);
            targetObject[0].transform.DOLocalMoveX(260, 0.4f).SetEase(Ease.Linear).SetDelay(0.5f);
            targetObject[1].active = false;
            targetObject[3].active = true;
            targetObject[4].active = true;
            audioSource.Play();
            switchButtonSound[0].Play();
            Invoke("CancelJumpForce", 0.5f);
            Invoke("CameraShake", 0.1f);
            isButtonOpen = false;
            GetComponent<BoxCollider2D>().enabled = false;
        }
        // Hands the event to CreatDashMouseScript on entry 0 through its isCreat flag.
        if (actionNumber == "1-4-7")
        {
            targetObject[0].GetComponent<CreatDashMouseScript>().isCreat = true;
            isButtonOpen = false;
        }
        if (actionNumber == "1-6-1")
        {
            targetObject[0].active = true;
            isButtonOpen = false;
            audioSource.Play();
        }
        if (actionNumber == "1-6-2")
        {
            targetObject[0].active = true;
            isButtonOpen = false;
            audioSource.Play();
        }
        // Timeline: both scale up in 0.25 s, entry 1 eases to x 248.3 from 0.25 s to 1.75 s, and
        // entry 0 shrinks from 1.75 s. Action1_6_3 runs at 1.4 s and Action1_6_3X at 2 s. This id
        // needs at least 11 entries, because index 10 is used.
        if (actionNumber == "1-6-3")
        {
            targetObject[0].transform.DOScaleY(1, 0.25f);
            targetObject[1].transform.DOScaleY(1, 0.25f);
            targetObject[1].transform.DOMoveX(248.3f, 1.5f).SetEase(Ease.InCubic).SetDelay(0.25f);
            targetObject[0].transform.DOScaleY(0, 0.25f).SetDelay(1.75f);
            targetObject[2].GetComponent<AudioSource>().Play();
            targetObject[3].GetComponent<Animator>().Play("ShootLoop");
            targetObject[9].GetComponent<Animator>().Play("ShootLoop");
            isButtonOpen = false;
            targetObject[9].GetComponent<SpriteRenderer>().DOFade(1, 2);
            Invoke("Action1_6_3", 1.4f);
            Invoke("Action1_6_3X", 2);
            targetObject[7].GetComponent<CameraShakeCheck>().shakeTime = 8;
        }
    }

    /// <summary>
    /// Runs at 1.4 s, before entry 1's move ends.
    /// </summary>
    void Action1_6_3()
    {
        targetObject[4].active = false;
    }
    /// <summary>
    /// Ends the long shake started on entry 7. Entries 5 and 10 are unparented so they keep their
    /// world place on their own. The integer Random.Range excludes its upper bound, so it picks an
    /// index from 0 to Count-1, and ShakePresets needs at least one preset.
    /// </summary>
    void Action1_6_3X()
    {
        targetObject[5].transform.parent = null;
        targetObject[5].active = true;
        targetObject[6].GetComponent<AudioSource>().Play();
        targetObject[7].GetComponent<CameraShakeCheck>().shakeTime = 0;
        Com.LuisPedroFonseca.ProCamera2D.ShakePreset shake = Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.ShakePresets[Random.Range(0, Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.ShakePresets.Count)];
        Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake.Instance.Shake(shake);
        targetObject[10].transform.parent = null;
        targetObject[10].active = true;
        targetObject[10].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
        targetObject[8].active = false;
    }
    /// <summary>
    /// Used by 1-4-5 and 1-4-6, which keep the CameraShakeCheck at index 2, unlike 1-6-3, which
    /// keeps it at 7.
    /// </summary>
    void CameraShake()
    {
        //shakecamera
        targetObject[2].GetComponent<CameraShakeCheck>().shakeTime = 1;
        switchButtonSound[1].Play();
    }
    /// <summary>
    /// Undoes the swap that 1-4-6 made at press time.
    /// </summary>
    void CancelJumpForce()
    {
        targetObject[1].active = true;
        targetObject[3].active = false;
        targetObject[4].active = false;
        switchButtonSound[1].Play();
    }
    void CancelDeadArea()
    {
        targetObject[1].active = false;
    }
    /// <summary>
    /// Each branch needs entry 0 to have finished its tween at the far coordinate. The fade at the
    /// end runs for every id, whether or not a branch matched.
    /// </summary>
    void RunCloseAction()
    {
        if (actionNumber == "1-4-2" && targetObject[0].transform.localPosition.y == -4)
        {
            targetObject[0].transform.DOLocalMoveY(0, 2);
            audioSource.Play();
            isButtonOpen = true;
        }
        if (actionNumber == "1-4-3" && targetObject[0].transform.localPosition.y == 4)
        {
            targetObject[0].transform.DOLocalMoveY(0, 2);
            audioSource.Play();
            isButtonOpen = true;
        }
        if (actionNumber == "1-4-4" && targetObject[0].transform.localPosition.x == -5)
        {
            targetObject[0].transform.DOLocalMoveX(0, 2);
            audioSource.Play();
            isButtonOpen = true;
        }
        //audio
        targetObject[0].GetComponent<AudioSource>().DOFade(0, 1);
    }

    //按钮提示
    void OnTriggerStay2D(Collider2D collision)
    {
        // The prompt objects are matched by the overlapping object's name only.
        if (collision.name == "Nell")
        {
            switchButton.active = true;
            switchButtonGroup.active = true;
        }
    }
    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            switchButton.active = false;
            switchButtonGroup.active = false;
        }
    }
}
