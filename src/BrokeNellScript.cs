/*
 * Runs a scripted intro as a one-way sequence of steps counted by partNumber, with isPart flags
 * gating each step. When Nell enters the trigger she loses her controls, and Update walks her
 * right to x 20 and freezes her there. Two talks then play in turn, a prompt waits for J, X or
 * joystick button 2, and a language-specific panel slides in before a second talk box starts. Each
 * talk step advances only once talkBoxGroup.isShow is false again.
 */
using UnityEngine;
using DG.Tweening;

public class BrokeNellScript : MonoBehaviour
{
    [SerializeField] private int partNumber;
    /// <summary>
    /// Gate flags indexed 0 to 4. Each step clears its own flag and sets the next, so the array
    /// needs at least five entries.
    /// </summary>
    [SerializeField] private bool[] isPart;

    [SerializeField] private GameObject nell;

    /// <summary>
    /// Indices in use: 0 is the prompt shown while waiting for a key, 1 is the panel moved to y
    /// 298, 2 to 4 are the language panels, 5 and 6 hold sound sources, and 7 is hidden on entry.
    /// </summary>
    [SerializeField] private GameObject[] targetObj;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    [SerializeField] private TalkBoxGroupScript talkBoxGroupDown;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isPart[0] && partNumber == 0)
        {
            if (nell.transform.position.x < 20)
            {
                // Horizontal speed is overwritten each frame while vertical speed is kept, so
                // gravity still applies during the walk.
                nell.GetComponent<Rigidbody2D>().velocity = new Vector2(14, nell.GetComponent<Rigidbody2D>().velocity.y);
                print(nell.transform.position.x);
            }
            else if (nell.transform.position.x >= 20)
            {
                nell.GetComponent<Nell_Script>().isLeftButtonPush = false;
                nell.GetComponent<Nell_Script>().isRightButtonPush = false;
                nell.GetComponent<Rigidbody2D>().velocity = new Vector2(0, nell.GetComponent<Rigidbody2D>().velocity.y);
                nell.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                nell.transform.localScale = new Vector3(1, 1, 1);
                // Snaps x to exactly 20, since the last frame of movement can overshoot it.
                nell.transform.position = new Vector3(20, nell.transform.position.y, nell.transform.position.z);
                partNumber = 1;
                MessageBoxShowPart1();
            }
        }
        if (partNumber == 1 && isPart[1] && !talkBoxGroup.isShow)
        {
            targetObj[5].GetComponent<AudioSource>().Play();
            // partNumber moves to 2 now, but isPart[2] is only set when MessageBoxShowPart3 runs a
            // second later, so the next check waits that long.
            partNumber = 2;
            Invoke("MessageBoxShowPart3", 1);
        }
        if (partNumber == 2 && isPart[2] && !talkBoxGroup.isShow)
        {
            partNumber = 3;
            targetObj[0].active = true;
        }
        if (partNumber == 3 && isPart[2])
        {
            // The joystick button uses GetKey, so holding it also counts. The step still fires
            // only once, because partNumber changes.
            if (Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.X) || Input.GetKey(KeyCode.Joystick1Button2))
            {
                partNumber = 4;
                isPart[2] = false;
                isPart[3] = true;
                targetObj[0].active = false;
            }
        }
        if (partNumber == 4 && isPart[3] && !talkBoxGroup.isShow)
        {
            partNumber = 5;
            targetObj[1].GetComponent<RectTransform>().DOMoveY(298, 1);
            
            
            // Language 1 shows targetObj[2], 0 shows [3] and 2 shows [4]. Any other value shows
            // none.
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                targetObj[2].active = true;
            }
            if (PlayerPrefs.GetInt("Language") == 0)
            {
                targetObj[3].active = true;
            }
            if (PlayerPrefs.GetInt("Language") == 2)
            {
                targetObj[4].active = true;
            }
        }
        // Runs on the same frame as the block above, since that block has just set partNumber to 5
        // and isPart[3] is still true.
        if (partNumber == 5 && isPart[3])
        {
            isPart[3] = false;
            isPart[4] = true;
            Invoke("NewMessage", 2);
        }
    }
    public void MessageBoxShowPart1()
    {
        // Setting isShow before StartTalk keeps the next Update from reading the box as closed and
        // jumping ahead.
        talkBoxGroup.isShow = true;
        isPart[1] = true;
        isPart[0] = false;
        targetObj[0].active = false;
        talkBoxGroup.StartTalk("T-S1-1");
    }
    public void MessageBoxShowPart3()
    {
        talkBoxGroup.isShow = true;
        isPart[2] = true;
        isPart[1] = false;
        targetObj[0].active = false;
        talkBoxGroup.StartTalk("T-S1-2");
    }
    void NewMessage()
    {
        targetObj[6].GetComponent<AudioSource>().Play();
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            targetObj[2].GetComponent<RectTransform>().DOMoveY(350, 0.2f);
        }
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            targetObj[3].GetComponent<RectTransform>().DOMoveY(350, 0.2f);
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            targetObj[4].GetComponent<RectTransform>().DOMoveY(350, 0.2f);
        }
        // The lower talk starts 2 s after the panel slide, which is 4 s after step 5 began.
        Invoke("TalkBoxDownShow", 2);
    }
    void TalkBoxDownShow()
    {
        talkBoxGroupDown.isShow = true;
        talkBoxGroupDown.StartTalk("T-S2-1");
    }
    /// <summary>
    /// Public route into step 4 with the same state changes as the key press in Update.
    /// </summary>
    public void RightMouseKeyShow()
    {
        partNumber = 4;
        isPart[2] = false;
        isPart[3] = true;
        targetObj[0].active = false;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell" && partNumber == 0)
        {
            isPart[0] = true;
            collision.GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
            collision.GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
            // Disabling this trigger, together with the partNumber check, keeps the sequence from
            // restarting.
            GetComponent<BoxCollider2D>().enabled = false;
            targetObj[7].active = false;
        }
    }
}
