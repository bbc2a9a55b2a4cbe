/*
 * One-time story trigger. scriptNumber "1" or "2" picks talk "1-3-1L" or "1-3-15L". A PlayerPrefs
 * key records that the talk has played, and Start destroys the trigger on later loads when that
 * key is 1.
 */
using UnityEngine;

public class Stage1_3StoryScript : MonoBehaviour
{
    [SerializeField] private string scriptNumber;
    [SerializeField] private Nell_Script nell;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    [SerializeField] private bool isUse;
    [SerializeField] private bool isCanCtrl;
    [SerializeField] private GameObject[] targetGameObject;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("1-3LeoRead1") == 1 && scriptNumber == "1")
        {
            Destroy(this.gameObject);
        }

        if (PlayerPrefs.GetInt("1-3LeoRead2") == 1 && scriptNumber == "2")
        {
            Destroy(this.gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The talk starts for any collider that enters, with no name check. Talk1 and Talk2 turn off
    /// this BoxCollider2D, so each trigger fires only once per load.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (scriptNumber == "1")
        {
            stage1_3Talk1();
            PlayerPrefs.SetInt("1-3LeoRead1", 1);
        }

        if (scriptNumber == "2")
        {
            stage1_3Talk2();
            PlayerPrefs.SetInt("1-3LeoRead2", 1);
        }
    }

    public void stage1_3Talk1()
    {
        nell.isCanCtrlMoveSys = false;
        nell.isCanCtrlJumpSys = false;
        nell.isRightButtonPush = false;
        nell.isLeftButtonPush = false;
        // Upward speed is cut to 0 so Nell stops rising during the talk. Falling speed is left as
        // it is.
        if (nell.gameObject.GetComponent<Rigidbody2D>().velocity.y > 0)
        {
            nell.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(nell.gameObject.GetComponent<Rigidbody2D>().velocity.x, 0);
        }
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("1-3-1L");
        // The collider is turned off before a second entry can start the same talk again.
        GetComponent<BoxCollider2D>().enabled = false;
    }

    public void stage1_3Talk2()
    {
        nell.isCanCtrlMoveSys = false;
        nell.isCanCtrlJumpSys = false;
        nell.isRightButtonPush = false;
        nell.isLeftButtonPush = false;
        if (nell.gameObject.GetComponent<Rigidbody2D>().velocity.y > 0)
        {
            nell.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(nell.gameObject.GetComponent<Rigidbody2D>().velocity.x, 0);
        }
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("1-3-15L");
        GetComponent<BoxCollider2D>().enabled = false;
    }

    /// <summary>
    /// Gives movement and jump control back; only these two flags are restored.
    /// </summary>
    public void stage1_3Talk3()
    {
        nell.isCanCtrlMoveSys = true;
        nell.isCanCtrlJumpSys = true;
    }
}
