/*
 * Sets up single lines of scripted dialogue, in English, Chinese and Japanese, for a talk box.
 * Each call replaces the line left by the one before. Every method runs the same steps. It reads
 * the "Language" preference to pick one of three strings for readInformation and calls
 * hideTalkImage(). It switches on one portrait from nellImage, plus one effect from bangImage in
 * the ReadText1_5 methods. It then empties text, zeroes typeCount, hides readButton and sets
 * isType. The methods share these fields, so the last call always decides what the box holds.
 * Three ReadText1_5 methods also move targetObj[0] and targetObj[1] along z, so the order in which
 * they are called matters.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    /// <summary>
    /// Each Qn method shows one dialogue line and follows the same steps: pick the text by
    /// language, call hideTalkImage(), show one portrait (and in some lines an effect image), clear the
    /// box, then start typing. Later methods in this file depend on these steps staying in this
    /// order.
    /// </summary>
    void Stage1_3_4L()
    {
        // PlayerPrefs.GetInt returns 0 when the "Language" key has never been saved, so a first
        // run gets the English line. The three tests are separate ifs, not else-if, but at most
        // one can match because they compare the same stored value. A value outside 0 to 2, such
        // as 3, matches none of them. readInformation then keeps the previous line's text, while
        // the box is still cleared and the other fields are reset below.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The \n escape is a real line break, so this line reaches the box as two rows. The
            // Chinese branch has the same break at the same point.
            readInformation = "See this recycling sign on my side? \nI'm here to recycle the props.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "看到我边上这个回收标志了吗？\n我是来回收道具的。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
        }

        // The portrait is switched on only after hideTalkImage(), so whatever hideTalkImage() changes cannot undo
        // this line's portrait.
        hideTalkImage();
        // Index 14 is also used by Stage1_3_11L, ReadText1_5_P3_1A, ReadText1_5_P3_3A and
        // ReadText1_5_P2_1A. Changing what element 14 shows changes all of those lines at once.
        nellImage[14].active = true;
        // The box is emptied here rather than filled with readInformation. No method in this file
        // copies readInformation into text. They only leave it in the field, with typeCount at 0
        // and isType raised.
        text.text = "";
        // typeCount goes back to 0 on every line, so whatever value the previous line left behind,
        // for example 40, never carries into the new one.
        typeCount = 0;
        // readButton is switched off at the start of every line, and no method in this file
        // switches it back on.
        readButton.active = false;
        // isType is only ever set to true in this file, never cleared. Calling another line method
        // while it is already true runs the same resets again with the new text.
        isType = true;
    }
    /// <summary>
    /// Uses portrait index 6, as Stage1_3_13L and Stage1_2_5 do. Between those three methods only
    /// the chosen strings differ.
    /// </summary>
    void Stage1_3_5L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hey -- are you going to take my item?!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶——你要抢走我身上的道具吗？！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "えー、私のアイテムを取り上げるつもり?!";
        }

        hideTalkImage();
        nellImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Portrait 16 is shared by Stage1_3_6L, Stage1_3_10L, Stage1_3_12L and Stage1_3_14L, and by
    /// Sand1_1_2 and Sand1_1_13. That is six lines hanging on a single element.
    /// </summary>
    void Stage1_3_6L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English, Chinese and Japanese strings each hold one \n, so in every language
            // this line spans two rows.
            readInformation = "Those props are already we put in the blue box, public goods finally returned to the public is not normal? \nBesides, I'll give you some tokens.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那些道具本来就是我们放进蓝色盒子里的诶，公共物品最后收归公有难道不是很正常的吗？\n再说了，我会给你些代币的，给我吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あのアイテムはもともと私たちが青い箱に入れたものだよ。公共の物が最後に公共に戻るのは当たり前じゃない?\nそれに、代わりにトークンをあげるから、渡して。";
        }

        hideTalkImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_3_7L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "that...... The equivalent of collecting waste?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那……相当于是收废品喽？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "それって...廃品回収みたいなもの?";
        }

        hideTalkImage();
        // Portrait 21 recurs in Read1_3_15L, Stage1_3_17L and Sand1_1_10, so these lines look the
        // same apart from their text.
        nellImage[21].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_3_8L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Two \n escapes make this a three-row line. Nothing here wraps, splits or shortens
            // readInformation, so the box has to fit the whole string as given.
            readInformation = "Well -- that's right? \nBut mainly for fear that the props on your body may have an unexpected effect on subsequent levels. \nDon't you want to hide the props?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嗯——算是吧？\n不过主要是怕你身上的道具可能会对后续关卡造成意料之外的影响。\n你可别想着把道具藏在身上哦？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "うーん、まあそんなところかな?\nでも一番は、持っているアイテムがこの先のステージに思わぬ影響を与えるかもしれないからだよ。\nアイテムを隠し持とうなんて考えないでね?";
        }

        hideTalkImage();
        nellImage[15].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_3_9L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Well, you're going to search for me, aren't you? \nDon't take advantage of sexual harassment?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那，那你要搜我身的吧？\n可不要趁机揩油哦？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "じゃ、じゃあ私の身体検査をするってこと?\nどさくさに紛れて変なところを触らないでよ?";
        }

        hideTalkImage();
        // Index 18 appears in no other method in this file, so this portrait belongs to
        // Stage1_3_9L alone.
        nellImage[18].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_3_10L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "It's not willing to be said by a guy who's always undressed...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "被一个老是不穿衣服的家伙这样说，真是不甘心啊……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "いつも服を着ていないやつにそう言われるなんて、本当に納得いかない...";
        }

        hideTalkImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_3_11L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Speaking of which, although it's a little difficult, you can try to bring that cheese to me and give you an extra bonus?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "说起来，虽然有亿——点难，但是你可以试着把那个奶酪带给我，会给你额外奖励的哦？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そういえば、ちょーっと難しいけど、あのチーズを持ってきてくれたら、特別なごほうびをあげるよ?";
        }

        hideTalkImage();
        // Same portrait, 14, as Stage1_3_4L, so these two lines in the sequence show an identical
        // face.
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_3_12L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "And, please don't beat me with the iron pot over there.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "以及，请不要用那边的铁锅殴打我。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "それと、あそこの鉄鍋で私を殴らないでね。";
        }

        hideTalkImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_3_13L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Why mention this mouth specifically... \nHave you ever been beaten with that before?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "为什么要专门提这一嘴啊……\n难道你之前被人用那个殴打过吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "なんでわざわざそれを言うの...\nもしかして前にあれで殴られたことがあるの?";
        }

        hideTalkImage();
        nellImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_3_14L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // A very short line still goes through every reset step. Its length changes nothing
            // about how the fields are set up.
            readInformation = "Cough, cough, cough..";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "咳咳咳咳咳……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ゴホゴホゴホ...";
        }

        hideTalkImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Despite the Read prefix, the body matches the Stage1_3 methods step for step. The only
    /// differences are its strings and portrait 21.
    /// </summary>
    void Read1_3_15L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "...... How did you ...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……你是怎么……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...どうやって...";
        }

        hideTalkImage();
        nellImage[21].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_3_16L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Employee-only access.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "员工专用通道。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "従業員専用通路。";
        }

        hideTalkImage();
        // Index 22 is the highest portrait index used in this file, here and in Sand1_1_14.
        // nellImage must hold at least 23 elements, or this line throws an out-of-range error when
        // it runs.
        nellImage[22].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_3_17L()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "All right.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好吧。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "わかった。";
        }

        hideTalkImage();
        nellImage[21].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    void Read1_2_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Nice\nLet me see what you can do !!!!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嘿嘿\n让我看看你能做什么吧！！！！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ヘイ、ヘイ\n何ができるか見せて!!!!";
        }

        hideTalkImage();
        // Portrait 12 is shared with ReadSand1_1_1 and used by no other method here.
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_2_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Well -- anyway, fireworks, there's no lethality...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "嗯——反正这些，“烟花”，也没有什么杀伤力……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            // The backslash-quote pairs are escaped quote characters. They end up in
            // readInformation as two literal quote marks.
            readInformation = "うーん 、 とにかく、 \"花火\"は、何も殺す...";
        }

        hideTalkImage();
        nellImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_2_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Looks like there's one more transmitter...?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好像发射器还多了一台……？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "送信機がもう1つあるように...?";
        }

        hideTalkImage();
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_2_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The run of spaces before the \n is part of each string. It counts toward the length
            // like any visible character, and the Chinese and Japanese strings carry the same run.
            readInformation = "And it seems to have left behind a pile of ammunition...               \nCough, cough, I mean, fireworks. Well, fireworks.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且似乎又留下了一堆弹药……               \n咳咳咳我是说，烟花爆竹。嗯，烟花爆竹。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そして、それは弾薬の別の束を残しているようだ...               \n咳と咳、つまり花火。 まあ、花火。";
        }

        hideTalkImage();
        nellImage[4].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_2_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "A suspicious person was found!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "发现可疑人物！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "不審者を見つけた!";
        }

        hideTalkImage();
        // Portrait 8 also appears in ReadText1_5_P2_2A and Sand1_1_6.
        nellImage[8].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Read1_2_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hey, that guy just...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶，刚刚那个人……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "うーん、あの男...";
        }

        hideTalkImage();
        // Index 7 is the most reused portrait in this file. Stage1_2_4, Read1_2_1, Read1_1_1,
        // Stage1_1_2, ReadText1_5_P3_4A, ReadSand1_1_5 and Sand1_1_11 all switch it on.
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Read1_1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "En?\nWhat is this, fireworks?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶？这是什么，烟花嘛？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "えっ? 花火は?";
        }

        hideTalkImage();
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "And there's something in front of you that looks like a transmitter, why...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且面前还有台像是发射器样的东西，为什么……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そして、あなたの前には、送信機のようなものがあります、なぜ...";
        }

        hideTalkImage();
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_1_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ah - I see!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊——我明白了！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ - 私は参照してください!";
        }

        hideTalkImage();
        // Stage1_1_3, Stage1_1_4 and Read1_1_6 all show portrait 3, and no other method here uses
        // it.
        nellImage[3].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_1_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The asterisks are ordinary characters in the string and are kept as they are in all
            // three languages.
            readInformation = "It must be something like Super Ma**o clearance fireworks!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这一定是像超级马**奥里通关烟花一样的东西吧！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これは、スーパーマ****オリーの通関花火のようなものでなければなりません!";
        }

        hideTalkImage();
        nellImage[3].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Stage1_1_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Why aren't the employees responsible for firing the fireworks there? Did you go to work?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "负责发射烟花的员工为什么不在？翘班去了吗？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "花火の打ち上げを担当する従業員は、なぜいないのですか? シフトは?";
        }

        hideTalkImage();
        // Portrait 1 is shared with Sand1_1_9.
        nellImage[1].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Read1_1_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Then I come on my own, before living in a place where fireworks are forbidden, this time I have to have a good addiction!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那我自己来好了，以前住的地方禁止燃放烟花爆竹，这次我可要好好过过瘾！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "その後、私は自分自身に来て、花火や爆竹を発射する前に住んでいた場所、私は良い時間を過ごす必要があります!";
        }

        hideTalkImage();
        nellImage[3].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void ReadText1_5_P3_1A()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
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
        // The effect image is switched on after hideTalkImage(), just as the portrait is.
        // bangImage index 3 is used only here, while 5 and 6 are shared among the other
        // ReadText1_5 methods.
        bangImage[3].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
        // transform.position is a struct value, so z cannot be assigned on its own. A new Vector3
        // is built from the current x and y instead. For example, targetObj[0] at (2, 5, 0)
        // becomes (2, 5, -1000).
        targetObj[0].transform.position = new Vector3(targetObj[0].transform.position.x, targetObj[0].transform.position.y, -1000);
        // Both z values are absolute, not offsets, so calling this method twice leaves the objects
        // where a single call would. targetObj[1] at (4, 1, -1000) ends at (4, 1, 0) either way.
        targetObj[1].transform.position = new Vector3(targetObj[1].transform.position.x, targetObj[1].transform.position.y, 0);
    }
    void ReadText1_5_P3_2A()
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
        // bangImage 6 is shared with ReadText1_5_P3_4A and ReadText1_5_P2_2A. None of those three
        // moves targetObj.
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void ReadText1_5_P3_3A()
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
        // bangImage 5 pairs with portrait 14 here and in ReadText1_5_P2_1A. Both methods also set
        // targetObj z values.
        bangImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
        // This is the reverse of the swap in ReadText1_5_P3_1A and ReadText1_5_P2_1A. targetObj[0] comes back to z = 0 and
        // targetObj[1] goes to z = -1000. If lines run out of order, the two objects can end up
        // both at 0 or both at -1000.
        targetObj[0].transform.position = new Vector3(targetObj[0].transform.position.x, targetObj[0].transform.position.y, 0);
        // Like the swap in ReadText1_5_P3_1A, only z changes and x and y are carried over unchanged.
        targetObj[1].transform.position = new Vector3(targetObj[1].transform.position.x, targetObj[1].transform.position.y, -1000);
    }
    /// <summary>
    /// This line moves nothing. targetObj[0] and targetObj[1] keep whatever z was set by the last
    /// of ReadText1_5_P3_1A, ReadText1_5_P3_3A or ReadText1_5_P2_1A to run.
    /// </summary>
    void ReadText1_5_P3_4A()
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
    void ReadText1_5_P2_1A()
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
        // Same portrait and effect pair, 14 and 5, as ReadText1_5_P3_3A, but the z values it sets
        // afterward are the opposite of that method's.
        bangImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
        // This repeats the ReadText1_5_P3_1A arrangement. If ReadText1_5_P3_3A ran between ReadText1_5_P3_1A and this line, its swap is
        // undone here.
        targetObj[0].transform.position = new Vector3(targetObj[0].transform.position.x, targetObj[0].transform.position.y, -1000);
        // Since the z values are absolute, running this method right after ReadText1_5_P3_1A, with
        // nothing in between, leaves both objects where they already are.
        targetObj[1].transform.position = new Vector3(targetObj[1].transform.position.x, targetObj[1].transform.position.y, 0);
    }
    void ReadText1_5_P2_2A()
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
        // Like ReadText1_5_P3_2A and ReadText1_5_P3_4A, this line leaves the targetObj positions
        // alone and only swaps the text and images.
        isType = true;
    }
   
    void ReadSand1_1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Finally! Uninhabited island in the southern hemisphere!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "终于到了！南半球的无人岛！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        // Portrait 12 is shared with Read1_2_6.
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Sand1_1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Although seasickness is painful, it's all worth it!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "虽然晕船很痛苦，但是这一切都是值得的！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        // Index 16 again. This is one of the six lines that use that portrait.
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void ReadSand1_1_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Wait!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "等——等——";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        // Index 19 appears only in ReadSand1_1_3.
        nellImage[19].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void ReadSand1_1_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Then Noel's life on the uninhabited island far away from the noisy world began!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那么诺尔远离喧嚣人世的无人岛生活就此开始啦！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        // Portrait 4 is shared with Stage1_2_3.
        nellImage[4].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void ReadSand1_1_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string ends with a space after the question mark. That space is kept in
            // readInformation like any other character.
            readInformation = "Huh? A lion?\nBut the Internet says this is an uninhabited island ? ";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶诶？有狮子？\n可网上说这是座无人岛啊？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Sand1_1_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "And looking at your dress, you don't look like the inhabitants of primitive tribes or shipwrecks.\nIs this island actually inhabited?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且看你这幅打扮，也不像是原始部落的住民或者海难遇难者。\n难道这个岛上其实上有人住的嘛？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        nellImage[8].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Sand1_1_7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn search engine, no information is reliable!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "可恶的索狐搜索引擎，就没有一个信息是靠谱的！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        // Index 2 is used only by Sand1_1_7.
        nellImage[2].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void ReadSand1_1_8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Eh... \nNot to mention that, are you?";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶……\n先不说那些，请问你是谁啊？";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        // Index 20 is used only by ReadSand1_1_8.
        nellImage[20].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Sand1_1_9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'm Nell, a fox!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我是诺尔，是只狐狸哦！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        nellImage[1].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Sand1_1_10()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I can see that...\nWhat I want to ask is your identity and why you came to this island.";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那个我倒是看得出来……\n我想问的是你的身份，以及你为什么来这个岛上啦。";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        nellImage[21].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Sand1_1_11()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ah, if you mean that...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊，如果你是指那些的话……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Sand1_1_12()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I was originally an employee of the company... \nBecause I was tired of the dead end social animal life, I thought of living freely on an isolated island...";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我原本是公司的一名员工。\n因为受够了没出路的社畜生活，所以才想到去孤岛上过自由自在的日子来着……";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        // Index 17 is used only by Sand1_1_12.
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Sand1_1_13()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But it seems that this island has a master... \nSorry! I'm leaving now!";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不过看样子这个岛已经有主了啊……\n对不起！打扰你们了！我现在就走！";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    void Sand1_1_14()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English and Chinese branches hold the same ellipsis string, so in either
            // language this line shows only dots.
            readInformation = "…………";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "…………";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あの男は前にいる。彼はたくさんの弾薬を持っている。注意してください。";
        }

        hideTalkImage();
        // Index 22 again, so the minimum size of nellImage that Stage1_3_16L needs also applies
        // here.
        nellImage[22].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
}
