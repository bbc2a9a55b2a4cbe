/*
 * A dialogue box subclass that opens by growing its width, types a localized line, and steps
 * through fixed chains of message ids. Update grows the RectTransform toward 448 while isShow is
 * set and shrinks it otherwise. It also sets isType, which starts the typing in FixedUpdate. Once
 * a line is fully typed, AutoAdvance runs and NextMessage follows 1.5 s later, passing readNumber
 * to SetNextMessage. Each Show…Line method loads the text for the PlayerPrefs "Language" value,
 * changes the face images, and resets the typing state. The last id of a chain clears isShow,
 * which closes the box.
 */
using UnityEngine;
using UnityEngine.UI;
public class TalkBoxGroupCanMoveScript : TalkBoxGroupScript
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (isType)
        {
            // In FixedUpdate, Time.deltaTime gives the fixed step, so at 0.02 s the timer drops by
            // 0.06 per step. This method never resets time, so once it reaches zero it appends a
            // character on every fixed step.
            time -= 3 * Mathf.Max(0.01f, Time.deltaTime);
            if (time <= 0 && typeCount < readInformation.Length)
            {
                text.text += readInformation[typeCount];
                typeCount++;
                // Language 0 appends two characters per step, and the length check keeps the
                // second read in range. A 10-character line takes 5 steps in that language and 10
                // in the others.
                if (PlayerPrefs.GetInt("Language") == 0 && typeCount < readInformation.Length)
                {
                    text.text += readInformation[typeCount];
                    typeCount++;
                }
            }
            // Clearing isType first makes this block run once per line. An empty readInformation
            // is complete at once.
            if (typeCount == readInformation.Length)
            {
                isType = false;
                AutoAdvance();
                Invoke("NextMessage", 1.5f);
            }
        }
    }

    void Update()
    {
        if (isShow)
        {
            // Grows by 2000 units per second, about 33 per frame at 60 fps, and keeps UIGroup
            // hidden while growing.
            if (GetComponent<RectTransform>().rect.width < 448)
            {
                GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().rect.width + 2000 * Time.deltaTime, (GetComponent<RectTransform>().rect.height));
                UIGroup.active = false;
            }
            // Starting width is at most 448, so typing starts on the first frame and runs while
            // the box grows. isShowComplete is never reset here, so this happens only once.
            if (GetComponent<RectTransform>().rect.width <= 448 && !isShowComplete)
            {
                isShowComplete = true;
                isType = true;
            }
        }
        if (!isShow)
        {
            // While the box is closed, typing stays stopped and readButton stays hidden every
            // frame.
            if (GetComponent<RectTransform>().rect.width > 0)
            {
                GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().rect.width - 2000 * Time.deltaTime, (GetComponent<RectTransform>().rect.height));
                UIGroup.active = true;
            }
            isType = false;
            readButton.active = false;
        }
    }

    /// <summary>
    /// Called by name through Invoke, and passes on the id that was last shown.
    /// </summary>
    void NextMessage()
    {
        SetNextMessage(readNumber);
    }

    /// <summary>
    /// Language values other than 0, 1 and 2 leave the previous readInformation in place. Resetting
    /// text and typeCount with isType true makes FixedUpdate type the new line from its start.
    /// </summary>
    void ShowSecretLabLine()
    {
        if(PlayerPrefs.GetInt("Language")==0)
        {
            readInformation = "Hum - I didn't think you'd find my secret lab, so I can't let you go!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哼哼——没想到你还发现了我的秘密实验室，这么一来我就更不能放过你了！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "うーん、まだ私の秘密の研究室を見つけたとは思ってもみなかった。";
        }
        hideTalkImage();
        nellImage[14].active = true;
        bangImage[3].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Follows P3_1A and uses face 10.
    /// </summary>
    void ShowDidNothingLine()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So I didn't do anything!!!!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "所以说我什么都没做啊啊啊！！！！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "だから、私は何もしなかったと言う!!!!";
        }
        hideTalkImage();
        nellImage[10].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Follows P3_2A and uses face 14 with bang image 5.
    /// </summary>
    void ShowGoodThingLine()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But now that we're here... I can use this good thing!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不过既然到了这里……我就能使用这个好东西了！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "しかし、今ここに着いたので... 私はこの良いものを使用することができます!";
        }
        hideTalkImage();
        nellImage[14].active = true;
        bangImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Last line of the P3 chain and uses face 7.
    /// </summary>
    void ShowShieldLine()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What kind of shield is that, it looks tricky... We've got to find a way to get rid of that...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那是什么防护罩嘛，看起来很棘手的样子……得想办法处理掉那个……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "どんなシールドだ トリッキーに見える... それを取り除く方法を見つける必要があります...";
        }
        hideTalkImage();
        nellImage[7].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Opens the P2 chain.
    /// </summary>
    void ShowSecretArsenalLine()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hum - I didn't think you'd find my secret arsenal, so I can't let you go back!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哼哼——没想到你还发现了我的秘密军火库，看来我没法放你回去了！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "うーん、 - あなたはまだ私の秘密の武器を発見したとは思わなかった、私はあなたを戻す方法がないように見えた!";
        }
        hideTalkImage();
        nellImage[14].active = true;
        bangImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Ends the P2 chain and uses face 8.
    /// </summary>
    void ShowButDidNothingLine()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But I didn't do anything.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "可我什么都没做诶。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "しかし、私は何もしませんでした。";
        }
        hideTalkImage();
        nellImage[8].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
  
    /// <summary>
    /// Starts a conversation at the given id; ids not listed do nothing beyond UseTextWithFace().
    /// </summary>
    public void StartMessage(string messageId)
    {
        // readNumber records the shown id so that NextMessage can continue the chain from it.
        UseTextWithFace();
        if (messageId == "Text1-5-P2_1A")
        {
            readNumber = messageId;
            ShowSecretArsenalLine();
        }
        if (messageId == "Text1-5-P2_2A")
        {
            readNumber = messageId;
            ShowButDidNothingLine();
        }
        if (messageId == "Text1-5-P3_1A")
        {
            readNumber = messageId;
            ShowSecretLabLine();
        }
        if (messageId == "Text1-5-P3_2A")
        {
            readNumber = messageId;
            ShowDidNothingLine();
        }
        if (messageId == "Text1-5-P3_3A")
        {
            readNumber = messageId;
            ShowGoodThingLine();
        }
        if (messageId == "Text1-5-P3_4A")
        {
            readNumber = messageId;
            ShowShieldLine();
        }
    }

    /// <summary>
    /// Chains are P2_1A to P2_2A, then close, and P3_1A to 2A to 3A to 4A, then close. Each branch
    /// tests the unchanged argument, so one call matches at most one branch. An unknown id changes
    /// nothing, and the box stays open.
    /// </summary>
    public void SetNextMessage(string messageId)
    {
        if (messageId == "Text1-5-P2_1A")
        {
            readNumber = "Text1-5-P2_2A";
            UseTextWithFace();
            ShowButDidNothingLine();
        }
        if (messageId == "Text1-5-P2_2A")
        {
            readNumber = "";
            isShow = false;
        }
        if (messageId == "Text1-5-P3_1A")
        {
            readNumber = "Text1-5-P3_2A";
            UseTextWithFace();
            ShowDidNothingLine();
        }
        if (messageId == "Text1-5-P3_2A")
        {
            readNumber = "Text1-5-P3_3A";
            UseTextWithFace();
            ShowGoodThingLine();
        }
        if (messageId == "Text1-5-P3_3A")
        {
            readNumber = "Text1-5-P3_4A";
            UseTextWithFace();
            ShowShieldLine();
        }
        if (messageId == "Text1-5-P3_4A")
        {
            readNumber = "";
            isShow = false;
        }
    }
}
