/*
 * Each private method here is one dialogue step. It reads the integer stored under the PlayerPrefs
 * key "Language" and picks a line for readInformation. It then calls hideTalkImage() and switches
 * on one nellImage portrait, or one nellImage and one leoImage portrait. Finally it clears text,
 * zeroes typeCount, hides readButton and sets isType. The methods only prepare fields they share
 * with the rest of the partial TalkBoxGroupScript; they return nothing and call no other step.
 * Every method keeps the same order, and ReadShop_1_B1 alone adds an isFastRead reset, so a new
 * step can copy any body and change only its strings and indices.
 */
using UnityEngine.UI;
using UnityEngine;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    /// <summary>
    /// Each of the three ifs calls PlayerPrefs.GetInt again instead of reading the value once. All
    /// three calls return the same stored integer, so at most one branch assigns readInformation.
    /// </summary>
    private void Stage1_6_T3()
    {
        // PlayerPrefs.GetInt returns 0 when the key has never been saved, so a first run takes
        // this branch. Example: a stored 1 skips this if, matches the second and skips the third.
        // A stored 5 matches none, and readInformation keeps whatever line the previous step left
        // in it.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Your warning came too late! I've solved one myself...";
        }
        // This is a separate if, not an else-if. Reordering or merging the three checks does not
        // change the result, because only one value can match.
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你这警告来的也太晚了！我已经自己解决了一只了都……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            // Every step in this file assigns this same string for language 2, whatever its line
            // is for languages 0 and 1.
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        // hideTalkImage() runs before the portrait below is switched on. Whatever it changes is applied
        // first, and this step's portrait is activated after it.
        hideTalkImage();
        // The index must be less than nellImage's length, or SetActive is never reached and an
        // IndexOutOfRangeException is thrown. Steps Stage1_6_T3, Stage1_6_T7, Read1_6C_1 and Stage1_6A_2 all reuse portrait 17.
        nellImage[17].SetActive(true);
        
        // Clearing the displayed text and zeroing typeCount in the same call means the count and
        // the empty text agree when the new readInformation takes over.
        text.text = "";
        typeCount = 0;
        // Steps in this file only ever hide readButton. None of them shows it again.
        readButton.SetActive(false);
        // isType is set last, after the line, the portraits and the counters are all in place for
        // this step.
        isType = true;
    }

    /// <summary>
    /// Same sequence as Stage1_6_T3: choose the line, run hideTalkImage(), show one nell portrait, then reset and
    /// start typing. Only the line and portrait 15 differ.
    /// </summary>
    private void Stage1_6_T4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n is an escaped newline inside the string, so this line holds two rows. The
            // language-1 text has its own \n at the matching point.
            readInformation = "The guy lurking on the island still has this technology... \nHe seems to be a very powerful guy.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "潜伏在岛上的这个家伙，居然还有这种技术嘛……\n看起来是个很厉害的家伙呢。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // Portrait 15 is used by this step only, among the steps in this file.
        nellImage[15].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Same sequence as the other steps. nellImage[20] appears in no other step here.
    /// </summary>
    private void Stage1_6_T5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Both language variants break the line with \n at the same place.
            readInformation = "It may also be simple money...\nAlthough this level of robot, I have never seen it in the world outside the island.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "也可能就是单纯有钱……\n虽然这种程度的机器人，我在这座岛外面的世界也没有见过就是了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[20].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Uses nellImage[21], which no other step in this file activates.
    /// </summary>
    private void Stage1_6_T6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hehe...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嘿嘿……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[21].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Languages 0 and 1 each get a single question mark, but as different characters: the ASCII
    /// "?" for 0 and the full-width "？" for 1. A check that compares readInformation against "?"
    /// would match only the English one.
    /// </summary>
    private void Stage1_6_T7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // Same portrait index as Stage1_6_T3. hideTalkImage() runs before it every time, so
        // reusing an index across steps needs no extra reset.
        nellImage[17].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// nellImage[2] is shared with Stage1_6B_4. Both steps show that portrait alone, without a
    /// leoImage.
    /// </summary>
    private void Stage1_6_T8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "My trial has been messed up. What are you doing there.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我的试炼已经被搅得乱七八糟了都，你在那傻乐个什么啊。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[2].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Here the language-0 text has no \n, while the language-1 text has one. The two languages
    /// therefore split this step into a different number of rows.
    /// </summary>
    private void Stage1_6_T9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Nothing. You go on to the right. I have cleared away all the mechanisms that have nothing to do with the trial.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没什么，你接着往右走吧。\n和试炼无关的机关都已经被我清理掉了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // nellImage[22] is used only by this step in this file.
        nellImage[22].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Shows nellImage[23], another index used by a single step here.
    /// </summary>
    private void Stage1_6_T10()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "That's very kind of you";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那你还真是好心……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[23].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The Read prefix does not change the body. This method runs the same four stages as the Stage
    /// steps: language choice, hideTalkImage(), one portrait, then the reset.
    /// </summary>
    private void Read1_6C_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "The battery has no energy. Maybe there is a way to recharge it?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这炮台没有能量了，或许有什么办法能给它充能呢？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[17].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Languages 0 and 1 are given identical text in this step, so switching between them changes
    /// nothing here. Only a stored 2 selects a different line.
    /// </summary>
    private void Read1_6A_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Error(0x4C656F):\nUnassignedReferenceException: The variable Nell of Target has not been assigned.\nYou probably need to assign the Nell variable of the TargetTrace script in the inspector.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "Error(0x4C656F):\nUnassignedReferenceException: The variable Nell of Target has not been assigned.\nYou probably need to assign the Nell variable of the TargetTrace script in the inspector.";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // nellImage[16] is shared with Stage1_6A_5 and Stage1_6B_2.
        nellImage[16].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The language-0 text uses three ASCII dots, and language 1 uses two "…" characters. The
    /// string lengths differ, 3 against 2.
    /// </summary>
    private void Stage1_6A_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[17].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Languages 0 and 1 both assign "Boo!". As in Read1_6A_1, only language 2 selects a different
    /// string.
    /// </summary>
    private void Stage1_6A_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Boo!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "Boo!";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // nellImage[18] is shown alone here. Shop_1_A5 reuses the same index together with
        // leoImage[0].
        nellImage[18].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Uses nellImage[24], the highest nellImage index in this file. The array must therefore hold
    /// at least 25 entries, or this step throws before typing is set up.
    /// </summary>
    private void Stage1_6A_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ahhhhhh..";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "咿啊啊？！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // Index 24 appears in this step only.
        nellImage[24].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The language-0 text ends in two ASCII dots, while language 1 ends in the full-width "～". The
    /// lines differ in length as well as in character.
    /// </summary>
    private void Stage1_6A_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hello..";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "Hello～";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[16].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// nellImage[7] is shown alone here and in Stage1_6B_3. Shop_1_A18 pairs the same index with
    /// leoImage[0].
    /// </summary>
    private void Read1_6B_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Mechanical dog?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "机……机械犬？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[7].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Same portrait as Read1_6A_1 and Stage1_6A_5, index 16.
    /// </summary>
    private void Stage1_6B_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "You're surprised by the sudden elongation of your neck. In fact, I'm a mechanical dog made by Dr. a bang.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "脖子突然伸长让你吃了一惊吧，其实我是阿邦博士制作的机械狗哦。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[16].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Alternates back to nellImage[7], the portrait Read1_6B_1 used two steps earlier. Each step
    /// picks its own index instead of relying on the previous one.
    /// </summary>
    private void Stage1_6B_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What are you, windlass head?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你这是什么，辘轳首嘛？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[7].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The language-0 string assigned here is also the language-0 string in every ReadShop_1 and
    /// Shop_1 step below. From there on, only the language-1 text differs between those steps.
    /// </summary>
    private void Stage1_6B_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "可恶，被你这一整迟疑了一下，现在过不去了啦！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[2].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// This is the first step in the file to activate a leoImage portrait. From here to the end of
    /// the file, every step activates exactly two portraits, and in each pair one of the two
    /// indices is 0.
    /// </summary>
    private void ReadShop_1_A1()
    {
        // This text matches Stage1_6B_4's language-0 line exactly. A player with language 0 sees
        // that same line for every step from here down to ReadShop_1_B1.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // Language 1 carries this step's actual line. The \n breaks it into two rows.
            readInformation = "刚刚的是什么动静啊？？？\n难道是敌袭嘛？？？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // Steps that pair nellImage[0] with a leoImage index switch on two portraits after hideTalkImage().
        // Both calls come before the typing reset, so both portraits are visible when typing
        // begins.
        nellImage[0].SetActive(true);
        leoImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Pairs nellImage[4] with leoImage[0]. No other step in this file uses nellImage[4].
    /// </summary>
    private void ReadShop_1_A2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我回来啦！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[4].SetActive(true);
        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The line for language 1 contains a run of spaces before \n. They are literal characters, so
    /// they count toward readInformation's length like any other character.
    /// </summary>
    private void ReadShop_1_A3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶诶？        \n啊，是你啊，吓死我了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // leoImage[5] is used here and again in Shop_1_A4, both times with nellImage[0].
        nellImage[0].SetActive(true);
        leoImage[5].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The Shop_1 prefix, with no Read in front, does not change the body. It is the same
    /// two-portrait sequence as the ReadShop_1 steps.
    /// </summary>
    private void Shop_1_A4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // This language-1 text holds one \n, giving two rows.
            readInformation = "说起来，你有没有听到刚刚的像是爆炸一样的声音啊？\n虽然说我们这里有个矿山，但是似乎声音不是从那个方向传来的……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[5].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// This language-1 text holds two \n escapes, giving three rows.
    /// </summary>
    private void Shop_1_A5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我还准备问你呢……\n我刚刚在关卡的终点找到了一辆导弹发射器和一堆弹药，以为是烟花就把它用掉了。\n但是你不是说你这里没有这种现代设备的嘛？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // nellImage[18], last seen alone in Stage1_6A_3, here gets leoImage[0] as its partner.
        nellImage[18].SetActive(true);
        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The spaces before \n in the language-1 text are kept as written, as in ReadShop_1_A3.
    /// </summary>
    private void Shop_1_A6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哈？？      \n搞半天刚刚那么大动静是你搞出来的？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Pairs nellImage[3] with leoImage[0]. The same pairing returns in ReadShop_1_A17 and
    /// Shop_1_A23.
    /// </summary>
    private void Shop_1_A7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不要用问题回答问题啊喂，而且我自己也被吓得半死好不好！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[3].SetActive(true);
        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Switches to leoImage[10] with nellImage[0]. Index 10 recurs in Shop_1_A10, Shop_1_A14,
    /// Shop_1_A20 and Shop_1_A26.
    /// </summary>
    private void ReadShop_1_A8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊啊……      \n那里怎么会有那种东西呢？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[10].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// leoImage[6] again, the same pairing as ReadShop_1_A1 and Shop_1_A6.
    /// </summary>
    private void ReadShop_1_A9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……啊！难道说……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Each step turns on both of its portraits itself. Two steps in a row with the same pair, such
    /// as ReadShop_1_A8 and this one, still repeat both SetActive calls after hideTalkImage().
    /// </summary>
    private void Shop_1_A10()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这下糟了啊，看来除你以外还有别的可疑人物跑岛到上来了啊……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[10].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Uses nellImage[19] with leoImage[0]. Index 19 appears again only in Shop_1_A15.
    /// </summary>
    private void ReadShop_1_A11()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "原来我也是可疑人物嘛？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[19].SetActive(true);
        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// leoImage[3] appears in this step only.
    /// </summary>
    private void Shop_1_A12()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The two sentences of this language-1 text are joined by a single \n.
            readInformation = "我们这里虽然可能有用来开矿的土制炸药，但是导弹发射器那种程度的东西肯定是没有的。\n所以只有可能是有什么其他人跑到岛上来了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[3].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// nellImage[8] is used by this step alone.
    /// </summary>
    private void Shop_1_A13()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶诶？\n难道是想要用那种东西来征服这里的土著嘛？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[8].SetActive(true);
        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The language-1 text embeds full-width quotation marks as ordinary characters. They need no
    /// escaping in a C# string literal, unlike an ASCII double quote.
    /// </summary>
    private void Shop_1_A14()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且你刚刚说了“以为是烟花就把它用掉了”这种话吧？！\n参加你试炼的部落成员真的没事吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[10].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Repeats Stage-wide index nellImage[19] with leoImage[0], the same pair as ReadShop_1_A11.
    /// </summary>
    private void Shop_1_A15()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哈……哈哈哈……\n因为那个时候被机关搞得一肚子火，就……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[19].SetActive(true);
        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Returns to nellImage[0] with leoImage[6].
    /// </summary>
    private void Shop_1_A16()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "怎么会有看到路边的导弹发射器之后第一反应是乱射一通的人啊啊啊？？？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The language-1 text ends in three full-width question marks. Only the \n escapes used
    /// elsewhere affect layout; these are plain characters.
    /// </summary>
    private void ReadShop_1_A17()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "一般来说也不会太可能会在路边看到野生的导弹发射器吧？？？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[3].SetActive(true);
        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// nellImage[7] here is paired with leoImage[0], unlike Read1_6B_1 and Stage1_6B_3, where it is
    /// shown alone.
    /// </summary>
    private void Shop_1_A18()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且不知道是因为什么原因……那些导弹明明能炸碎地面，但是却对生物没什么杀伤力的样子……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[7].SetActive(true);
        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// leoImage[11] is the highest leoImage index in this file. The array must hold at least 12
    /// entries for this step and the later ones that reuse it.
    /// </summary>
    private void Shop_1_A19()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "某种意义上还真厉害啊……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        // Index 11 is used again in Shop_1_A24, Shop_1_A25 and Shop_1_A28.
        leoImage[11].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Same pair as ReadShop_1_A8, nellImage[0] with leoImage[10].
    /// </summary>
    private void Shop_1_A20()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "总之能请你之后不要乱玩这类东西了吗……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[10].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// nellImage[11] is used only in this step. The same number, 11, is an index into leoImage
    /// elsewhere, but the two arrays are separate, so the indices are unrelated.
    /// </summary>
    private void Shop_1_A21()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不行！发射完之后超神清气爽的！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[11].SetActive(true);
        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// nellImage[0] with leoImage[6] again. The language-1 text is a run of full-width question
    /// marks after one character.
    /// </summary>
    private void Shop_1_A22()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶？？？？？？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[6].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The third step pairing nellImage[3] with leoImage[0].
    /// </summary>
    private void Shop_1_A23()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "谁让你们搞那么多坑人的陷阱，这是对你们的惩罚——反正也没有人会死掉。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[3].SetActive(true);
        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The language-1 text is wrapped in full-width quotation marks, which stay in readInformation
    /// as literal characters.
    /// </summary>
    private void Shop_1_A24()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "“反正也没有人会死掉……”";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[11].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Consecutive steps Shop_1_A24 and Shop_1_A25 show the same pair, nellImage[0] and
    /// leoImage[11]. Each still calls hideTalkImage() and re-activates both.
    /// </summary>
    private void Shop_1_A25()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊啊——\n反正我只是个小酒吧的老板，随你便好了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[11].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The language-1 line is a single row with no \n.
    /// </summary>
    private void Shop_1_A26()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不过你还是小心点……这相当于是未经允许用了陌生人的东西，可能会被报复的啊。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[10].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// nellImage[1] appears only in this step.
    /// </summary>
    private void Shop_1_A27()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那我就顺便帮你们找找看好了，那个带着热兵器躲在岛上的人。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[1].SetActive(true);
        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Pairs nellImage[0] with leoImage[11], matching Shop_1_A24 and Shop_1_A25.
    /// </summary>
    private void Shop_1_A28()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那还真是谢谢你了……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[11].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Same language choice and portrait pattern as the shop steps above, with one extra reset
    /// before the usual four.
    /// </summary>
    private void ReadShop_1_B1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // This language-1 text ends in a long run of "…" characters with no closing
            // punctuation. They are all kept as characters of readInformation.
            readInformation = "我又听见了爆炸声，大家还好………………";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        leoImage[6].SetActive(true);

        // ReadShop_1_B1 is the only step in this file that assigns isFastRead. It clears
        // isFastRead before the text and counters are reset, so the flag is already false when
        // isType is set below.
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        // As in every step, isType is set last, after isFastRead, the text, typeCount and
        // readButton have all been updated.
        isType = true;
    }
}
