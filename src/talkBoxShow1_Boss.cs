using UnityEngine;

public class talkBoxShow1_Boss : MonoBehaviour
{
    [SerializeField] TalkBoxGroupScript talkBoxGroup;

    // Start is called before the first frame update
    void Start()
    {
        // Dialogue "1-1-1" shows as soon as this object starts, with no trigger.
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("1-1-1");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
