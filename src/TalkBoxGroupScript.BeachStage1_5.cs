/*
 * Each private method prepares one line of dialogue. It picks the string for the language index
 * saved in PlayerPrefs under "Language" (0, 1 or 2) and stores it in readInformation. It then
 * switches the speaker portrait in nellImage, hides readButton and resets the typing fields so the
 * line starts from an empty box. None of these methods calls another; they share class fields
 * instead, so text, typeCount, isType, isFastRead and the image arrays carry their values from one
 * line into the next. Being private, they run only when a member of TalkBoxGroupScript calls them,
 * and the ReadText1_5 methods also switch on bangImage[6] beside the portrait.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    /// <summary>
    /// Every line method follows the same order: choose the text for the saved language, call hideTalkImage,
    /// show a portrait, then reset the typing state. isType is set last, so typing starts only
    /// after the text box and counter have been reset.
    /// </summary>
    private void ReadSand1_1_15()
    {
        // PlayerPrefs.GetInt returns 0 when the "Language" key has never been saved, so a player
        // who never picked a language gets the English text. The preference is read again by each
        // check rather than once per method.
        if(PlayerPrefs.GetInt("Language")==0)
        {
            // The run of spaces before the line break belongs to the string itself, so it reaches
            // the typing code like any other character; trimming it changes the length and content
            // of what gets typed.
            readInformation= "Oh, it suddenly occurred to me!\nIf you go to other places like this, the supplies may be a little...                    \nCould you...";
        }if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "那个，我突然想起来！\n如果就这么去其他地方的话物资可能有点……";
        }if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        // hideTalkImage runs before the portrait is activated. Any portrait state it changes is settled
        // before this line's portrait is turned on.
        hideTalkImage();
        nellImage[17].SetActive(true);
        text.text = "";
        typeCount = 0;
        // readButton is hidden at the start of every line in this file and none of these methods
        // turns it back on, so whatever shows it again has to run after the text has been handed
        // over.
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// This line sets isFastRead to false, so it does not inherit the fast setting that ReadSand1_1_16 turns
    /// on. Lines that never assign isFastRead keep whatever value the previous line left.
    /// </summary>
    private void ReadSand1_1_15x()
    {
        // A stored language value other than 0, 1 or 2 matches none of the three checks, so
        // readInformation keeps the text of whichever line ran before, while the portrait and
        // typing state are still reset.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Oh, it suddenly occurred to me!\nIf you go to other places like this, the supplies may be a little...                    \nCould you...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // Only the language 1 text differs from ReadSand1_1_15; the language 0 and 2 strings
            // and portrait 17 are the same, so which of the two methods runs mainly decides the
            // Chinese sentence and the isFastRead reset.
            readInformation= "请问你能不能给我一些物资，要是能够再有一些好吃的东西就更好了";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        hideTalkImage();
        nellImage[17].SetActive(true);
        // isFastRead is cleared after hideTalkImage and the portrait, before typing starts, so this line
        // types with the flag off no matter which line ran before it.
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Only this method turns isFastRead on. The flag then carries over to following lines until a
    /// method such as ReadSand1_1_15x sets it to false again.
    /// </summary>
    private void ReadSand1_1_16()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "No.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不行哦。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        hideTalkImage();
        nellImage[23].SetActive(true);
        // The flag is set before the box is cleared and before isType is raised, so it is already
        // on when this line's typing begins rather than taking effect partway through.
        isFastRead = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Dropping the Read prefix changes nothing in behaviour: the body has the same steps as the
    /// ReadSand methods above, except that isFastRead is not assigned, so it stays as the previous
    /// line left it.
    /// </summary>
    private void Sand1_1_17()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Huh?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "诶？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        hideTalkImage();
        // Portrait index 8 is also used by Sand1_1_21, so both lines show the same face; changing
        // which image sits at index 8 changes both.
        nellImage[8].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_18()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Because you can't go anywhere!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "因为，你已经哪里也去不了了！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        hideTalkImage();
        // Index 24 appears only in this method in this file, so an image placed at that index in
        // nellImage is shown for this line alone.
        nellImage[24].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_19()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Huh? Huh?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "诶诶诶？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        hideTalkImage();
        nellImage[9].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_20()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n escape puts a newline character into readInformation, so once typed out the
            // text after it starts on a new line of the Text component; the Chinese version splits
            // at the matching place.
            readInformation= "Is that it? \nIllegal entry or something, so you want to arrest me?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "难道是那个吗？\n非法入境什么的，所以要把我抓起来吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        hideTalkImage();
        nellImage[10].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_21()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English and Chinese strings here both contain one \n, so both languages break
            // the line at the same point even though their lengths differ.
            readInformation= "No, I'm here to live a free life.\nI didn't come to jail!!!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "不要啊，我是来这里过自由自在的生活的。\n不是来坐牢的啊啊啊啊！！！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        hideTalkImage();
        nellImage[8].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_22()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Hahaha, it's okay, it's okay.\nDon't worry, I'm just kidding. I won't catch you.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "哈哈哈哈哈，没事的没事的。\n你放心吧，我只是开个小玩笑，不会抓你的。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        hideTalkImage();
        nellImage[25].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_23()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Strings of very different lengths share the same reset steps; nothing here limits
            // how long readInformation can be, so fitting the text in the box depends on the Text
            // component's size.
            readInformation = "At present, this small island is indeed a deserted island in the eyes of the outside world and does not belong to any country";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "这个小岛，目前在外界看来也确实是个无人的荒岛，不属于任何国家。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        hideTalkImage();
        nellImage[23].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_24()//在洞口一段话的开始
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Methods in this part of the file keep the same three-branch layout; adding a
            // language means adding a new if branch to each method separately, since no shared
            // lookup exists in this file.
            readInformation= "Hoo... \nscared the hell out of me.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "呼……\n吓死我了。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[17].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_25()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The quoted phrase uses \" escapes so the double quote marks appear in the shown
            // text; the Chinese string uses full-width quote marks, which need no escaping inside
            // a C# string.
            readInformation= "Besides, you did say \"enough of the dead end social animal life\" just now, didn't you?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "而且，你刚刚确实是说了“受够了没出路的社畜生活”这样的话吧？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        // Portrait 26 is reused by Sand1_1_28 and Sand1_1_41, and portrait 27 by Sand1_1_26 and
        // Sand1_1_29, so these lines alternate between the same two images.
        nellImage[26].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_26()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "And said \"want to live freely on a desert island\", right?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "还说了“想要在荒岛上自由自在的生活”对吧？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[27].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_27()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n splits this short reply into two lines, with the question on the second line
            // in both English and Chinese.
            readInformation= "I did say that... \nBut what do you mean?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "我确实是有这么说啦……\n但你的意思是？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_28()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English and Chinese versions each hold exactly one \n, after the first sentence,
            // so the second sentence always opens a new line.
            readInformation= "Although some people live on this island, they are only residents of some primitive tribes.\nEveryone lives a simple life of self-sufficiency.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "这座岛上，虽然有人居住着，但是都只是一些原始部落的居民。\n大家过着的，也只是自给自足的朴素生活而已。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[26].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_29()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "And among them, there are many people like you who come here because they are tired of your life.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "而且在他们之中，也有不少是像你这样的，因为厌倦了都市生活而来到这里的人。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[27].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_30()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Therefore, although this island may be a little different from what you think, it should still be very suitable for you!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "所以，虽然这座岛屿可能和你想象中的有点出入，但是应该也还是十分适合你的哦！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[28].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_31()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Ha - is there such a good thing in the world?\n that sounds suspicious...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "哈——世上有这样的好事嘛？\n听起来好可疑啊……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        // Index 16 is shared by Sand1_1_31, Sand1_1_33, Sand1_1_45 and ReadText1_5_N2, so
        // replacing that image changes all four lines at once.
        nellImage[16].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_32()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "By contrast, you are more suspicious.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "相比之下还是你更可疑啦。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        // Index 29 is the highest portrait index used in this file (the lowest is 0), so nellImage
        // needs at least 30 elements. With fewer, this call throws IndexOutOfRangeException before
        // isType is set, and the line never starts typing.
        nellImage[29].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_33()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Emmmm...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "唔咕……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[16].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_34()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "But we don't accept everyone. If you want to join the tribe, you have to take a series of tests?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "不过，我们可不是什么人都收的。如果你想要加入部落的话，就得接受一系列测试才行哦？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[23].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_35()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The text begins with a \n after the first exclamation, so the reaction and the
            // remark appear on separate lines.
            readInformation= "Hey! \nIt's just like a company interview.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "嘿！\n简直就是和公司面试一样的啊。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[14].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// Lines spoken from the same mood reuse the same portrait index, for example 10 here and in
    /// Sand1_1_20, and 23 in several other methods. Changing the order of the portraits in nellImage
    /// changes the face shown for all of them.
    /// </summary>
    private void Sand1_1_36()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "So are you a CEO, or a chief or something?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "所以你是CEO，或者酋长之类的吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        // The English and Chinese strings here keep the Latin letters CEO in both languages, so
        // they show the same in the Chinese text as in the English.
        nellImage[10].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_37()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Not CEO, Leo.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "不是CEO，是LEO。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        // Portrait 23 also appears in ReadSand1_1_16, Sand1_1_23 and Sand1_1_34.
        nellImage[23].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_38()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "And not the chief, just a little bar...\nJust the boss";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "而且也不是酋长，只是个小酒吧的……\n老板而已。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[22].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_39()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "And not the chief, just a little bar...\nJust the boss";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "L……E……O";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        // This method's English string is the same as Sand1_1_38's, while its Chinese string
        // differs, so the two languages show different text for this line.
        nellImage[5].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_40()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Leo?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "列奥吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        // Index 1 appears only here in this file, as do index 3 in Sand1_1_42 and index 0 in
        // Sand1_1_49.
        nellImage[1].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_41()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "You 're right! \nSo can I just call you miss Nell?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "没错！\n那么我可以直接叫你诺尔小姐嘛？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[26].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_42()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Unnecessary! You can just call me Nell.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "没必要！你可以直接叫我诺尔。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[3].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_43()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "OK, so if you want to join us, I'll take you to the tribe to take the test.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "好的，那么如果你想加入我们的话，我就带你去部落里参加测试吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        // Sand1_1_43 and Sand1_1_44 set identical text and the same portrait 25, so either one
        // produces the same screen; editing one does not update the other.
        nellImage[25].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_44()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "OK, so if you want to join us, I'll take you to the tribe to take the test.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "好的，那么如果你想加入我们的话，我就带你去部落里参加测试吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[25].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_45()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Excuse me...\nWhat kind of test is it ? ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "请问……\n是什么样的测试呢？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[16].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_46()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // This English string holds two \n breaks, so it is shown as three lines, and the
            // Chinese version breaks at the same two places.
            readInformation= "Well, it's a long time.\nPhysical and mental tests.\nHowever, we will provide you with accommodation during your test.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "嗯，是很漫长的。\n体力方面脑力方面兼有的测试呢。\n不过你在测试期间，我们会给你提供食宿的哦。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[22].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_47()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation  = "You just said there's a bar here, right?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "你刚刚说，这里是有酒吧的对吧？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[5].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_48()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Portrait 25 is also shown by Sand1_1_22, Sand1_1_43 and Sand1_1_44.
            readInformation= "Hahaha, of course.\nWe still have the technology to make wine.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "哈哈哈，是的。\n酿酒的技术我们还是有的。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[25].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_49()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Although it is very different from what I thought...\nBut maybe this place is not too bad. ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // Only the language 1 text has a run of spaces before its line break; the English
            // version at the same point has none, so the two languages reach the typing code with
            // different content and length.
            readInformation= "虽然和我想象得很不一样……               \n但是也许这个地方也不算太坏吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[0].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_50()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The trailing space at the end of the English string is part of readInformation and
            // is kept in the typed text.
            readInformation= "Well, please follow me, little Nell ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "那么，请跟我来吧，小诺尔。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[28].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void Sand1_1_51()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "little Nell? \nIt's probably a little early... ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "小诺尔？\n这个称乎可能还是有点为时尚早……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[14].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The Read prefix comes back here, but like the Sand1_1 methods this body leaves isFastRead
    /// untouched.
    /// </summary>
    private void ReadSand1_1_52()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Ah, sorry...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "啊，抱歉……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あ";
        }
        hideTalkImage();
        nellImage[29].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void ReadText1_5_S1()//第十关1
    {
        // From this method on the language 2 strings are full sentences, so each of the three
        // branches supplies its own text for the line.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "That guy is in the front. He's carrying a lot of ammunition. Be careful.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "那个家伙就在前面了，他带着很多军火，要小心呀。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }
        hideTalkImage();
        nellImage[17].SetActive(true);
        // bangImage[6] is switched on after the portrait in every ReadText1_5 method, so both
        // images are active while these lines type; bangImage needs at least 7 elements or this
        // call throws IndexOutOfRangeException.
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// The letter after ReadText1_5_ varies (S, M, N, B), but all of these methods turn on the same
    /// bangImage[6]; only the text and the portrait change, 18 for every M line and 19 for every B
    /// line.
    /// </summary>
    private void ReadText1_5_M2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "This guy is really weird... The whole body is naked except for a collar.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "这个家伙真的很奇怪……全身除了一个项圈外一丝不挂诶。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "この男は本当に奇妙です... 全身は1つのリングを除いてぶら下がっている。";
        }
        hideTalkImage();
        nellImage[18].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void ReadText1_5_M3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "What, you say I'm naked, too?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "什么，你说我也是一丝不挂？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "俺も無言だと言ったな?";
        }
        hideTalkImage();
        // Calling SetActive(true) on an object that is already active has no further effect, so
        // repeating portrait 18 over the M lines keeps it showing in any case.
        nellImage[18].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void ReadText1_5_M4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "I'm primitive, and it's normal to be naked, isn't it?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "我是原始人，一丝不挂才是正常的吧？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "私は原始的な人であり、少しぶら下がっているのが普通ですか?";
        }
        hideTalkImage();
        nellImage[18].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void ReadText1_5_M5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Hey, is that a stereotype?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "诶，那是刻板印象？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "ステレオタイプか?";
        }
        hideTalkImage();
        nellImage[18].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void ReadText1_5_N1()
    {
        // print writes the current value of readNumber to the Unity console; it runs before the
        // language checks and changes no field.
        print(readNumber);
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Ha - I've been staring at him for hours... \nNell, you're going to beat him up so my surveillance mission is over soon, right? Staying up late is the enemy of beauty";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "哈——我已经盯着他好几个小时了……\n诺尔你快点去揍他一顿好让我的监视任务快点结束吧？熬夜可是美貌的大敌呀。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "ハ - 私は何時間も彼を見つめている... \nNell 急いで彼を殴って 監視任務を終わらせてくれないか? 夜更かしは美貌の敵だ。";
        }
        hideTalkImage();
        // Portrait 15 is used only by this line in the file.
        nellImage[15].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void ReadText1_5_N2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Hey, what happened before disguised as a relay point? Oh, don't care about that little thing";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "诶，之前伪装成中继点的事？哎呀，那种小事不要在意啦。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "中継ポイントに変装したの? おっと、ささいなことは気にしないでください。";
        }
        hideTalkImage();
        nellImage[16].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void ReadText1_5_B1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "There's a strange thing floating on the side of that guy, don't rush up there as well.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "那个家伙边上飘着一个奇怪的东西，不要贸然踩上去为好。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "その男は奇妙なものを浮かべて、それを踏むのをやめてよい。";
        }
        hideTalkImage();
        // The B lines all use portrait 19 together with bangImage[6], so they keep the same pair
        // of images while the text changes.
        nellImage[19].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void ReadText1_5_B2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Looks like a drone with a flamethrower...\nI don't know why I kind of want one.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "看起来是个搭载着火焰喷射器的无人机……\n不知为何有点想要一个呢。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "火炎放射器を搭載したドローンのよう...\nどういうわけか、ちょっと欲しいのですね。";
        }
        hideTalkImage();
        nellImage[19].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void ReadText1_5_B3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation= "Hey, how do I know drones?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "诶，我怎么会认识无人机？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "ドローンを知ってるの?";
        }
        hideTalkImage();
        nellImage[19].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    private void ReadText1_5_B4()//在一间小屋门口，第10关结束后
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The 2xxx is literal text shown to the player, not a format placeholder;
            // readInformation is assigned as written, with no string formatting applied.
            readInformation= "2xxx years of primitive people will know drones is not surprising, ah haha, hahaha...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation= "2xxx年的原始人会认识无人机也不奇怪吧，啊哈哈，哈哈哈……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation= "2xxx年の原始的な人々がドローンを知っているのも不思議ではありません。";
        }
        hideTalkImage();
        nellImage[19].SetActive(true);
        bangImage[6].SetActive(true);
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        // No ReadText1_5 method assigns isFastRead, so whatever value an earlier line left is
        // still in effect when this last line starts typing.
        isType = true;
    }
}
