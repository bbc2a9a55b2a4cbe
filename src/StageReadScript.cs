/*
 * Shows hint content for a stage object identified by readNumber. ReadShow either activates one of
 * the pre-built messageGroup objects or opens readBox. For "T-1" it also starts a letter-by-letter
 * reveal. StageT_1StartText sets up the reveal state in readMessage, showWordNumber and
 * isReadTextShow, and Update consumes it, appending characters until the message is complete and
 * readButton appears. ReadWinClose hides the box and halts the reveal.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageReadScript : MonoBehaviour
{
    /// <summary>
    /// Compared by exact string in ReadShow. Several values reuse the same messageGroup index, for
    /// example "1-1-1", "1-2-1" and "1-3-1" all use slot 0, so each scene supplies its own array
    /// contents.
    /// </summary>
    public string readNumber;

    [SerializeField]
    private GameObject readBox;

    [SerializeField]
    private Text text;

    [SerializeField]
    private GameObject readButton;

    [SerializeField]
    private GameObject[] messageGroup;

    private bool isReadTextShow;
    private string readMessage;
    private int showWordNumber;
    /// <summary>
    /// Starts at 1 and drops by 3 per second, so the first reveal waits about a third of a second.
    /// Nothing restores it afterwards, so once it is below 0 any later reveal prints from its first
    /// frame.
    /// </summary>
    private float labelWaitTime = 1f;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(isReadTextShow)
        {
            labelWaitTime -= 3f * Time.deltaTime;

            if(labelWaitTime <= 0f)
            {
                // After the wait, one character is added per frame. A 60-character message at 60
                // fps takes about one second.
                if (showWordNumber < readMessage.Length)
                {
                    text.text = text.text + readMessage[showWordNumber].ToString();
                    showWordNumber++;
                }
            }

            // Checked after the append, so the button appears on the same frame the last character
            // is written. Clearing isReadTextShow stops Update from touching the text again.
            if (showWordNumber == readMessage.Length)
            {
                readButton.active = true;
                isReadTextShow = false;
            }
        }
    }

    public void ReadShow()
    {
        // Each branch acts only when its target is still inactive, so calling ReadShow repeatedly
        // does not reopen anything already shown.
        if (readNumber == "1-1-1" && !messageGroup[0].active)
        {
            messageGroup[0].active = true;
        }
        //readNumber 1-1-2
        if (readNumber == "1-1-2" && !messageGroup[1].active)
        {
            messageGroup[1].active = true;
        }
        //readNumber 1-1-3
        if (readNumber == "1-1-3" && !readBox.active)
        {
            readBox.active = true;
            Stage1_1_3StartText();
        }
        //readNumber 1-1-4
        if (readNumber == "1-1-4" && !messageGroup[2].active)
        {
            messageGroup[2].active = true;
        }
        //readNumber 1-1-5
        if (readNumber == "1-1-5" && !messageGroup[3].active)
        {
            messageGroup[3].active = true;
        }
        //readNumber 1-2-1
        if (readNumber == "1-2-1" && !messageGroup[0].active)
        {
            messageGroup[0].active = true;
        }
        //readNumber 1-3-1
        if (readNumber == "1-3-1" && !messageGroup[0].active)
        {
            messageGroup[0].active = true;
        }
        //readNumber 1-3-2
        if (readNumber == "1-3-2" && !messageGroup[1].active)
        {
            messageGroup[1].active = true;
        }
        //readNumber 1-3-3
        if (readNumber == "1-3-3" && !messageGroup[2].active)
        {
            messageGroup[2].active = true;
        }
        //readNumber T-1
        if (readNumber == "T-1" && !readBox.active)
        {
            // The box is made visible first. StageT_1StartText then picks the message, clears the
            // text, hides readButton and turns the reveal on.
            readBox.active = true;
            StageT_1StartText();
        }
    }

    public void ReadWinClose()
    {
        readBox.active = false;
        // readButton and any partly revealed text are left as they are. The next StageT_1StartText
        // call clears both.
        isReadTextShow = false;
    }

    void StageT_1StartText()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readMessage = "...Consider using X or J as the interactive buttons...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readMessage = "……考虑使用X或J作为游戏的交互按键……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readMessage = "……[X]や[J]をゲームの交互ボタンとして使うことを考えると……";

        }

        // Resetting the text and the counter makes each opening reveal the message from its first
        // character.
        text.text = "";
        showWordNumber = 0;
        readButton.active = false;
        isReadTextShow = true;
    }

    void Stage1_3_3StartText()
    {
        messageGroup[2].active = true;
    }

    void Stage1_3_2StartText()
    {
        messageGroup[1].active = true;
    }

    void Stage1_3_1StartText()
    {
        messageGroup[0].active = true;
    }

    void Stage1_1_1StartText()
    {
        messageGroup[0].active = true;
    }

    //Stage1_1_2StartText
    void Stage1_1_2StartText()
    {
        messageGroup[1].active = true;
    }

    //Stage1_1_3StartText
    void Stage1_1_3StartText()
    {
    }

    void Stage1_1_4StartText()
    {
        messageGroup[2].active = true;
    }

    void Stage1_1_5StartText()
    {
        messageGroup[3].active = true;
    }

    void Stage1_2_1StartText()
    {
        messageGroup[0].active = true;
    }
}
