/*
 * Shows a stage's introduction line on a UI Text. The line is chosen by the stageNumber string and
 * by the "Language" integer stored in PlayerPrefs. Start caches the Text component on the same
 * object. Update then calls one stage method every frame, and that method overwrites the text with
 * the string for the current language. Because the text is rewritten every frame, a language
 * change saved to PlayerPrefs appears on the next frame without a reload.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageInformationTextScript : MonoBehaviour
{
    /// <summary>
    /// Matched by exact string comparison in Update. "1-4.1" and "1-R" pick the top variants, not
    /// intros. Any value that matches no branch leaves the text as it was set in the scene.
    /// </summary>
    public string stageNumber;
    /// <summary>
    /// Cached once in Start. Unity runs Start before the first Update, so the stage methods can
    /// write to it from the first frame.
    /// </summary>
    Text text;

    // Use this for initialization
    void Start()
    {
        text = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // These are separate ifs, not else-ifs. Since every compared stage string is different, at
        // most one method runs per frame.
        if(stageNumber == "1-1")
        {
            Stage1_1Intro();
        }

        if (stageNumber == "1-2")
        {
            Stage1_2Intro();
        }

        if (stageNumber == "1-3")
        {
            Stage1_3Intro();
        }

        if (stageNumber == "1-4")
        {
            Stage1_4Intro();
        }

        if (stageNumber == "1-5")
        {
            Stage1_5Intro();
        }

        if (stageNumber == "1-4.1")
        {
            Stage1_4Top();
        }

        if (stageNumber == "1-R")
        {
            Stage1_RTop();
        }
    }

    void Stage1_1Intro()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install gets the index 0
        // text. An index other than 0, 1 or 2 leaves the text untouched in every stage method.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            text.text = "This is the beginning of your journey.\nIt's where it all started.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.text = "这是你旅途的起点。\n也是一切开始的地方。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            text.text = "これはあなたの旅の出発点です。\nまた、すべてが始まる場所です。";
        }
    }

    void Stage1_2Intro()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            text.text = "The dangers of floating clouds are sometimes not ahead, and they often come from the head.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.text = "浮云之地的危险有时不在前方，\n它们往往来自头上。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            text.text = "雲が浮かぶ土地の危険は時々前方にないし、頻繁に頭から来る。";
        }
    }

    void Stage1_3Intro()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            text.text = "The apples here are protected by the god of fruit, please move forward carefully.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.text = "伊克斯普鲁仕的苹果依旧是那么的与众不同，好吃到“爆”。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            text.text = "ここのリンゴは果樹の神に守されていますので、気をつけてください。";
        }
    }

    void Stage1_4Intro()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            text.text = "This is the road to promotion,\n Many people have been promoted here.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.text = "博士发明的仿真机械实在是太像真的了，你甚至都不知道这里藏了什么东西进去。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            text.text = "ここが升進の道です。\n多くの人がここで升進しています";
        }

    }

    void Stage1_4Top()
    {
        // The index 0 and index 2 strings are identical to those in Stage1_4Intro. Only index 1
        // differs between the two methods.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            text.text = "This is the road to promotion,\n Many people have been promoted here.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.text = "这里是晋升之路，\n因为太难所以许多人放弃了这里的晋升。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            text.text = "ここが升進の道です。\n多くの人がここで升進しています";
        }

    }

    void Stage1_5Intro()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            text.text = "The doctor was in a hurry to find you to settle the bill, on the grounds that you had used his equipment without permission.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.text = "博士气急败坏的想要找你算账，理由是因为你擅自动用了他的设备。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            text.text = "博士は、あなたが彼の機器を無断で使用したという理由で、あなたのアカウントをカウントするためにあなたを探しています。";
        }
    }

    void Stage1_RTop()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            text.text = "???";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            text.text = "看上去这个关卡被上一个试练参与者搞坏了，所以没办法进入了。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            text.text = "?????";
        }
    }
}
