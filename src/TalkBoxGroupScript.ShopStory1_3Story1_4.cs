/*
 * Supplies one run of shop dialogue for TalkBoxGroupScript, one private method per spoken line,
 * each loading its text and portrait setup into fields the rest of the class shares. None of these
 * methods calls another or chooses what comes next. Each one must therefore leave readInformation,
 * the three portrait arrays, text, typeCount, readButton, isFastRead and isType complete on its
 * own. The text depends on the saved Language preference, while the portrait entries are fixed
 * indices per line. Every index used here therefore sets a minimum length for nellImage, leoImage
 * and soundOnlyImage.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    /// <summary>
    /// Public, so Unity serializes it: once a scene or prefab has saved a value, that value
    /// replaces this true when the component loads.
    /// </summary>
    public bool isCannotMove = true;
    /// <summary>
    /// Serialized the same way; the 1.0f only applies until an Inspector value has been saved.
    /// </summary>
    public float time = 1.0f;
    /// <summary>
    /// Private with no [SerializeField], so Unity does not save it and it starts true on every
    /// load, whatever the Inspector holds for isCannotMove.
    /// </summary>
    private bool cannotMove = true;
    /// <summary>
    /// Every line method sets this before typing starts. Only ReadShop_1_D1 clears it, so its line is the one
    /// shown without fast reading.
    /// </summary>
    public bool isFastRead = true;
    /// <summary>
    /// Public and serialized; no line method in this group reads or writes it, so changing it does
    /// not alter these lines.
    /// </summary>
    public float typeSpeed = 3;



    /// <summary>
    /// Each line method follows the same steps. It picks the text for the saved Language (0, 1 or
    /// 2) and calls hideTalkImage(). It then turns on one nellImage, one leoImage and one soundOnlyImage
    /// entry. Last, it clears the box and starts typing from the first character.
    /// </summary>
    void Shop_1_C24() {
        // PlayerPrefs.GetInt gives 0 when the Language key has never been saved, so a first run
        // gets the Language 0 text. The key is read once per check, and the three ifs are
        // independent rather than else-if. A stored value such as 3 matches none of them, and
        // readInformation keeps the previous line's text. With Language 1 saved, the first check
        // reads 1 and skips, the second matches and assigns, and the third reads 1 again and
        // skips.
        if(PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "没错……虽然在那之后，我可能就要考虑去会会那只狐狸了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        // hideTalkImage() runs before the portrait entries are switched on, so those entries are set after
        // whatever hideTalkImage() does.
        hideTalkImage();
        // Only Shop_1_C24 and Shop_1_C26 use entry 0 in both nellImage and leoImage; every other
        // line switches on a nonzero entry in exactly one of the two and keeps the other at 0.
        nellImage[0].active = true;
        leoImage[0].active = true;
        // soundOnlyImage is only ever indexed 0 or 1 in this file, so two entries cover every line
        // here.
        soundOnlyImage[1].active = true;
        isFastRead = true;
        // The box is emptied and typeCount zeroed before isType becomes true, so a new line never
        // continues from the previous line's text or count, even if it is called while that line
        // is still typing.
        text.text = "";
        typeCount = 0;
        // No line method switches readButton back on; each one only hides it when a line starts.
        readButton.active = false;
        // If any array write above throws, execution never reaches this line, so isType keeps
        // whatever value it had before the call.
        isType = true;
    }

    /// <summary>
    /// Shows leoImage 10, the entry also used by Shop_1_C30, Shop_1_C33, Shop_1_D8 and Shop_1_D10,
    /// and returns soundOnlyImage to entry 0 after Shop_1_C24 used entry 1.
    /// </summary>
    void Shop_1_C25()
    {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "……没有什么别的事的话，你先去忙吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        leoImage[10].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// The inner pair of braces is only a plain block; this method and the ones after it up to
    /// ReadShop_1_D2 behave exactly like the unwrapped Shop_1_C24.
    /// </summary>
    void Shop_1_C26()
    {
        {
            // Apart from the Language 1 text, every step matches Shop_1_C24, so these two lines
            // leave the same portrait state.
            if (PlayerPrefs.GetInt("Language") == 0) {
                readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
            }
            if (PlayerPrefs.GetInt("Language") == 1) {
                readInformation = "等等，矿山里的金矿记得再给我运点过来。";
            }
            if (PlayerPrefs.GetInt("Language") == 2) {
                readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
            }
            hideTalkImage();
            nellImage[0].active = true;
            leoImage[0].active = true;
            // Like Shop_1_C24, this line shows soundOnlyImage entry 1 with leoImage 0.
            soundOnlyImage[1].active = true;
            isFastRead = true;
            text.text = "";
            typeCount = 0;
            readButton.active = false;
            isType = true;
        }
    }

    /// <summary>
    /// The array writes run in order. A leoImage shorter than 13 entries therefore throws
    /// IndexOutOfRangeException at leoImage[12] after readInformation and nellImage[0] are set, but
    /// before the box is cleared or isType is raised.
    /// </summary>
    void Shop_1_C27()
    {
        {
            if (PlayerPrefs.GetInt("Language") == 0) {
                readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
            }
            if (PlayerPrefs.GetInt("Language") == 1) {
                readInformation = "好的，会让人送过去的。（挂断）";
            }
            if (PlayerPrefs.GetInt("Language") == 2) {
                readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
            }
            hideTalkImage();
            nellImage[0].active = true;
            // leoImage 12 is used here and in Shop_1_D12 only.
            leoImage[12].active = true;
            soundOnlyImage[0].active = true;
            isFastRead = true;
            text.text = "";
            typeCount = 0;
            readButton.active = false;
            isType = true;
        }
    }

    /// <summary>
    /// Same portrait entries as Shop_1_C29, namely nellImage 0, leoImage 13 and soundOnlyImage 0;
    /// the two differ only in their Language 1 text, and the Read prefix on this name does not
    /// change the steps.
    /// </summary>
    void ReadShop_1_C28()
    {
        {
            if (PlayerPrefs.GetInt("Language") == 0) {
                readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
            }
            if (PlayerPrefs.GetInt("Language") == 1) {
                readInformation = "啧。";
            }
            if (PlayerPrefs.GetInt("Language") == 2) {
                readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
            }
            hideTalkImage();
            nellImage[0].active = true;
            leoImage[13].active = true;
            soundOnlyImage[0].active = true;
            isFastRead = true;
            text.text = "";
            typeCount = 0;
            readButton.active = false;
            isType = true;
        }
    }

    void Shop_1_C29()
    {
        {
            if (PlayerPrefs.GetInt("Language") == 0) {
                readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
            }
            if (PlayerPrefs.GetInt("Language") == 1) {
                // The “ ” marks in this literal are typographic quotation characters, not ASCII
                // double quotes, so they need no escaping; the same holds in ReadShop_1_D2 and
                // Shop_1_D18.
                readInformation = "“我随时有更好的去处”，他还真的以为有人能够在叛变的情况下离开这座岛啊……";
            }
            if (PlayerPrefs.GetInt("Language") == 2) {
                readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
            }
            // hideTalkImage() is called even though ReadShop_1_C28 switched on these same three
            // entries; each method repeats the whole sequence instead of depending on the line
            // before it.
            hideTalkImage();
            nellImage[0].active = true;
            leoImage[13].active = true;
            soundOnlyImage[0].active = true;
            isFastRead = true;
            text.text = "";
            typeCount = 0;
            readButton.active = false;
            isType = true;
        }
    }


    /// <summary>
    /// Repeats Shop_1_C25's setup of leoImage 10 with nellImage 0 and soundOnlyImage 0; only the
    /// Language 1 text differs from that line.
    /// </summary>
    void Shop_1_C30()
    {
        {
            if (PlayerPrefs.GetInt("Language") == 0) {
                readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "是该说他是个没啥底线的家伙，还是该说他是个被纯粹求知欲驱动的理想主义者呢……";
            }
            if (PlayerPrefs.GetInt("Language") == 2) {
                readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
            }
            hideTalkImage();
            nellImage[0].active = true;
            leoImage[10].active = true;
            soundOnlyImage[0].active = true;
            isFastRead = true;
            text.text = "";
            typeCount = 0;
            readButton.active = false;
            isType = true;
        }
    }

    void Shop_1_C31()
    {
        {
            if (PlayerPrefs.GetInt("Language") == 0) {
                readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "虽然他刚刚来这里没多久……但是果然还是和这种家伙合不来啊。";
            }
            if (PlayerPrefs.GetInt("Language") == 2) {
                readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
            }
            hideTalkImage();
            nellImage[0].active = true;
            // leoImage 14 is the highest leoImage index in this file, so the array needs at least
            // 15 entries; Shop_1_C32, Shop_1_C34 and Shop_1_D6 use it as well.
            leoImage[14].active = true;
            soundOnlyImage[0].active = true;
            isFastRead = true;
            text.text = "";
            typeCount = 0;
            readButton.active = false;
            isType = true;
        }
    }

    /// <summary>
    /// Identical to Shop_1_C31 apart from the Language 1 text, so the portrait stays on leoImage 14
    /// across the two.
    /// </summary>
    void Shop_1_C32()
    {
        {
            if (PlayerPrefs.GetInt("Language") == 0) {
                readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "只能说我们在做的事情不是什么下流勾当，但也不是童话吧……";
            }
            if (PlayerPrefs.GetInt("Language") == 2) {
                readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
            }
            hideTalkImage();
            nellImage[0].active = true;
            leoImage[14].active = true;
            soundOnlyImage[0].active = true;
            isFastRead = true;
            text.text = "";
            typeCount = 0;
            readButton.active = false;
            isType = true;
        }
    }

    /// <summary>
    /// leoImage 10 again, as in Shop_1_C25 and Shop_1_C30.
    /// </summary>
    void Shop_1_C33()
    {
        {
            if (PlayerPrefs.GetInt("Language") == 0) {
                readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "现在能指望得上的家伙太少了，其他人又……";
            }
            if (PlayerPrefs.GetInt("Language") == 2) {
                readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
            }
            hideTalkImage();
            nellImage[0].active = true;
            leoImage[10].active = true;
            soundOnlyImage[0].active = true;
            isFastRead = true;
            text.text = "";
            typeCount = 0;
            readButton.active = false;
            isType = true;
        }
    }

    /// <summary>
    /// Third use of leoImage 14 in the C-numbered run, after Shop_1_C31 and Shop_1_C32.
    /// </summary>
    void Shop_1_C34()
    {
        {
            if (PlayerPrefs.GetInt("Language") == 0) {
                readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "而我们的出路又能在哪里呢……？";
            }
            if (PlayerPrefs.GetInt("Language") == 2) {
                readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
            }
            hideTalkImage();
            nellImage[0].active = true;
            leoImage[14].active = true;
            soundOnlyImage[0].active = true;
            isFastRead = true;
            text.text = "";
            typeCount = 0;
            readButton.active = false;
            isType = true;
        }
    }

    void ReadShop_1_D1()
    {
        {
            if (PlayerPrefs.GetInt("Language") == 0) {
                readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "大家我回来啦~";
            }
            if (PlayerPrefs.GetInt("Language") == 2) {
                readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
            }
            hideTalkImage();
            // Here nellImage takes the nonzero entry 4 and leoImage drops to 0, the reverse of
            // every C-numbered line above; Shop_1_D9 uses the same nellImage entry.
            nellImage[4].active = true;
            leoImage[0].active = true;
            soundOnlyImage[0].active = true;
            isFastRead = false;
            text.text = "";
            typeCount = 0;
            readButton.active = false;
            isType = true;
        }
    }

    /// <summary>
    /// Same portrait entries as Shop_1_D3, so that pair both show leoImage 4; this is the last
    /// method written with the inner brace block.
    /// </summary>
    void ReadShop_1_D2()
    {
        {
            if (PlayerPrefs.GetInt("Language") == 0) {
                readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
            }
            if (PlayerPrefs.GetInt("Language") == 1)
            {
                readInformation = "“欢迎回家，辛苦了，吃完晚饭早点休息吧——”";
            }
            if (PlayerPrefs.GetInt("Language") == 2) {
                readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
            }
            hideTalkImage();
            nellImage[0].active = true;
            leoImage[4].active = true;
            soundOnlyImage[0].active = true;
            // Set back to true right after ReadShop_1_D1 left it false, so the field stays false
            // only for that single line.
            isFastRead = true;
            text.text = "";
            typeCount = 0;
            readButton.active = false;
            isType = true;
        }
    }

    /// <summary>
    /// From here on the bodies drop the inner braces; the steps and their order are unchanged.
    /// </summary>
    void Shop_1_D3() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "虽然我想像个老妈子一样这么说，但是我刚刚得到一个紧急情报哦？";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        leoImage[4].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D4() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "诶？难道说还是没有，柠檬柚子冰茶嘛？";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // nellImage 8 is used here and again in Shop_1_D7.
        nellImage[8].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D5() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "那个是紧急情况嘛？？？";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        // leoImage 6 is used here and again in Shop_1_D19.
        leoImage[6].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D6() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "咳嗯，我要说的是，那个一直留给你各种奇奇怪怪武器弹药的人，他的藏身之处已经被我们找到了哦~";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        // Fourth and last use of leoImage 14, the largest leoImage index here.
        leoImage[14].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D7() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "诶？";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[8].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D8() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "而且不久前和他稍微交涉了下……嗯……交涉结果不太理想的样子。";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        // leoImage 10 as in Shop_1_C25; Shop_1_D10 repeats it two methods later.
        leoImage[10].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D9() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "哈~那我还真是要好好谢谢他呢，毕竟白嫖了他那么多武器弹药，炸得超舒爽的。";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // Same nellImage 4 and leoImage 0 setup as ReadShop_1_D1, but isFastRead is set true here.
        nellImage[4].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D10() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "我说……你可不要和他同流合污了啊，虽然不清楚他“污”在哪里。";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        leoImage[10].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D11() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "大概是污在不穿衣服吧……";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // nellImage 6 is used by this line alone.
        nellImage[6].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D12() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "所以说在说这种话之前你先穿上点衣服啦！";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        // Second and last use of leoImage 12, after Shop_1_C27.
        leoImage[12].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D13() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "……不过，他之前有说想要会会你哦？";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        // leoImage 8 appears only in this line.
        leoImage[8].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D14() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            // The \n escape puts a real newline character into readInformation. It is typed as one
            // character like the rest and breaks the line in the box at that point. Shop_1_D17 and
            // Shop_1_D19 each contain one such break as well.
            readInformation = "诶？会会我？\n是指要和我打一架嘛？";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // nellImage 7 is used again by Shop_1_D20.
        nellImage[7].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D15() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "啊……我的理解是想见一面什么的吧，毕竟你用了他那么多东西。";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        // leoImage 5 appears only in this line.
        leoImage[5].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D16() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "所以那就是打一架喽？";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // nellImage 13 is the highest nellImage index here, so nellImage needs at least 14 entries
        // or this write throws, before the box is cleared.
        nellImage[13].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D17() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "为什么突然变得像是个混混似的啊……\n总之大概就是这么回事，你去他的藏身处看看吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        // leoImage 11 is shared with Shop_1_D21 only.
        leoImage[11].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D18() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "因为，感觉现在这个就是“城府很深的狮子借着新人傻狐狸之手除掉岛上神秘人”的展开啊。";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // nellImage 11 appears only in this line.
        nellImage[11].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D19() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "不要除掉啊？！只是让你去看看是什么情况而已不要除掉啊？！\n而且为什么会觉得我城府很深啊？？";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        leoImage[6].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D20() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "因为一般来说游戏里第一个见到的角色都会在最后变成隐藏BOSS般的存在？";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[7].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D21() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "游戏脑还真是辛苦你了……";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        leoImage[11].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D22() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "我以前就是在游戏公司工作的啦……啊啊不行，光是想想黑眼圈就要回来了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // nellImage 9 appears only in this line.
        nellImage[9].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D23() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "总之你去岛屿的东方看看，他应该还待在那里，我们有其他人在看守着他。";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        nellImage[0].active = true;
        // leoImage 3 appears only in this line and is the lowest nonzero leoImage entry in the
        // file.
        leoImage[3].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Shop_1_D24() {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "好，那我去去就回~";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }
        hideTalkImage();
        // nellImage 2 appears only here; like every other method in this file, it resets the box
        // and does not chain to another line.
        nellImage[2].active = true;
        leoImage[0].active = true;
        soundOnlyImage[0].active = true;
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
}
