/*
 * Each private method here loads one tutorial dialogue line into readInformation, choosing
 * English, Chinese or Japanese by the stored "Language" preference (0, 1 or 2), and then resets
 * the talk box for that line. Every method runs the same steps in the same order: pick the string,
 * call hideTalkImage, switch on one nellImage entry as the expression, empty text.text, zero
 * typeCount, turn off readButton and finally set isType. All of them share these fields, so a
 * later call overwrites what an earlier one left. The S2 steps also clear isFastRead, and
 * ReadT_T7_7 also sets part on a TredreSceneTScript found on targetObj[1].
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    private void ReadT_TF1_3()
    {
        // Unity's PlayerPrefs.GetInt returns 0 when the "Language" key was never saved, so a fresh
        // install gets the English line. The three checks are separate ifs rather than else-if,
        // and at most one can match. A stored value such as 3 matches none of them and leaves
        // readInformation holding the previous step's text, which would then be shown again.
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ah?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "诶？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "えっ?"; }
        // hideTalkImage runs after the line is chosen and before the expression image is switched on. Keep
        // this order in every step so the image enabled below is the one left showing.
        hideTalkImage();
        // Entry 24 is used only by this step. Across the file the steps pick from entries 0, 1, 3,
        // 4, 5, 7, 10, 11, 13, 14, 15, 16, 19, 20, 21, 22, 23 and 24, so nellImage must hold at
        // least 25 entries.
        nellImage[24].active = true;
        // text.text is emptied before typeCount goes back to 0, so nothing from the previous line
        // stays on screen while the new one is prepared.
        text.text = "";
        typeCount = 0;
        // readButton is switched off while the new line is set up. None of these methods switch it
        // back on.
        readButton.active = false;
        // isType is set last, after readInformation, the expression, text.text and typeCount are
        // all in place, so the flag is raised only once the step's state is complete.
        isType = true;
    }
    private void ReadT_TF1_2()
    {
        // Same sequence as every step: choose the line by language, run hideTalkImage, show the expression,
        // then reset the box and start typing. Index 0 is the expression used by most steps.
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Yes, so I decided to quit."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "是啊，所以我决定辞职不干了。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "はい、だから私は辞職することに決めました。"; }
        hideTalkImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The English string has two \n breaks and so splits into three rows, while the Chinese and
    /// Japanese strings each have one break and two rows. The Japanese string also ends with a
    /// space.
    /// </summary>
    private void ReadT_TF1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Thanks for your work, Nell.\nIt seems that the supervisor is really a man who doesn't know anything about Master Broad, \nso that you can be so atmospheric."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "辛苦你啦，诺尔。\n看来那个主管真的是个什么都不懂阔少爷呢，让你生这么大气。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "お疲れ様、ノエル。\nあの上司はほんとうに何も知らない少年らしい。 "; }
        hideTalkImage();
        // Entry 23 is used only by this step.
        nellImage[23].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 16 is shared with ReadT_T3_1, ReadT_T3_2, ReadT_T4_2 and ReadT_T2_2.
    /// </summary>
    private void ReadT_T10_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "I knew it would be like this."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "我就知道会这样。"; }
        // The Japanese string ends with a space. That space stays part of readInformation like any
        // other character.
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "私は、それが起きると知っていた。 "; }
        hideTalkImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The English and Japanese lines are six ASCII dots, while the Chinese line is two ellipsis
    /// characters. Entry 1 is used only here.
    /// </summary>
    private void ReadT_T9_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "......"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "......"; }
        hideTalkImage();
        nellImage[1].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 5 is shared with ReadT_T6_3.
    /// </summary>
    private void ReadT_T9_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Or seduce it down or something."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "或者把它勾引下来什么的。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "または何かにそれを誘惑する。"; }
        hideTalkImage();
        nellImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// The Chinese string has a run of spaces before its \n. Those spaces are stored in
    /// readInformation along with the text.
    /// </summary>
    private void ReadT_T9_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ha - Just squat under the cupboard and hide when I pass below."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "嗐——                 \n我从下面过的时候蹲在柜子下面躲掉就行了。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "ハ - 私は下から行ったとき、私はキャビネットの下にうずくまって、それを避け始めた。"; }
        hideTalkImage();
        // Entry 14 is shared with ReadT_T7_8, ReadT_T7_5, ReadT_T6_2 and ReadT_T4_3.
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The English and Japanese strings break after the first clause. The Chinese string breaks at
    /// the same point.
    /// </summary>
    private void ReadT_T9_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "According to Murphy's Law, \nthe rickety chandelier would fall and hit me as I passed below..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "根据墨菲定律，\n那个摇摇晃晃的吊灯一定会在我从下面经过的时候掉下来砸我……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "マーフィーの法則によると、\nその不安定なシャンデリアは、私が下から通り過ぎるとき、私を粉砕するために落ちるに違いです..."; }
        hideTalkImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The English string has a \n and leading dots, but the Chinese string is a single row. Entry
    /// 4 is used only by this step.
    /// </summary>
    private void ReadT_T3_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "...... The fox seems to be a dog, too.\nUh......... Nothing"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "狐狸好像也是犬科，那没事了。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "...... キツネも犬の病気のように見え、それは大丈夫です。"; }
        hideTalkImage();
        nellImage[4].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Compared with ReadT_T3_3, this step differs in two ways: language 1 gets "……" instead of a
    /// sentence, and it shows entry 7 instead of entry 0. The English and Japanese strings are the
    /// same in both.
    /// </summary>
    private void T_T3_3x()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "All right, take a detour! I'm a dog!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "よし 迂回するんだ! 俺は犬だ!"; }
        hideTalkImage();
        // Entry 7 is shared with ReadT_T4_1.
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Same text as T_T3_3x for languages 0 and 2, but here language 1 has its own sentence and the
    /// expression is entry 0.
    /// </summary>
    private void ReadT_T3_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "All right, take a detour! I'm a dog!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "好，绕路的话！我就是狗！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "よし 迂回するんだ! 俺は犬だ!"; }
        hideTalkImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 16 again, the same expression that ReadT_T3_1 shows.
    /// </summary>
    private void ReadT_T3_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Looks like an obstacle in an action adventure game..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "看起来像是什么动作冒险游戏里的障碍一样……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "アクションアドベンチャーゲームの障害物のように見えます..."; }
        hideTalkImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The English and Chinese strings break after the exclamation. The Japanese string follows the
    /// same layout.
    /// </summary>
    private void ReadT_T3_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "What the heck!\nIs this a strange stacking game?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "什么鬼！\n这是在搞什么奇怪的叠叠乐比赛吗？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "なに!\nこれは奇妙なスタックゲームですか?"; }
        hideTalkImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// All three Language values give the same string. A matching value therefore changes nothing
    /// in the text, and only an unmatched value leaves the previous line in place.
    /// </summary>
    private void ReadT_TZ_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "ZZZZZZZZZzzzzzzzzzz.........."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "ZZZZZZZZZzzzzzzzzzz.........."; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "ZZZZZZZZZzzzzzzzzzz.........."; }
        hideTalkImage();
        // Index 22 is the expression shared by the sleeping lines here, in ReadT_TZ_2 and in ReadT_T7_7.
        nellImage[22].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Each string ends in a long run of spaces. The spaces are stored in readInformation as
    /// written, so it holds more characters than are visible.
    /// </summary>
    private void ReadT_TZ_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Let me sleep....                                  "; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "让我睡啦……。                                      "; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "寝かせてくれ....                                  "; }
        hideTalkImage();
        nellImage[22].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 0 is also the expression for the line just before this one in the ReadT_T7 sequence.
    /// </summary>
    private void ReadT_T7_9()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ah, nothing.."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "唉，算了。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "ああ... 忘れろ.."; }
        hideTalkImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Each string trails off in dots or ellipsis characters rather than finishing the sentence.
    /// </summary>
    private void ReadT_T7_8()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "That one...... Between words, I'm going to say goodbye..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "那个……说起来，我打算辞……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あの... そういえば、私は辞職するつもりです..."; }
        hideTalkImage();
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// This is the only step with a side effect outside the talk box.
    /// </summary>
    private void ReadT_T7_7()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "ZZZZZZZZzzzzzzz......."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "ZZZZZZZZzzzzzzz......."; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "ZZZZZZZZzzzzzzz......."; }
        hideTalkImage();
        nellImage[22].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
        // This runs after isType is set, so part changes in the same call that starts this line.
        // targetObj needs at least two entries. GetComponent returns null when targetObj[1] has no
        // TredreSceneTScript, and the assignment would then throw, so that object must carry the
        // component.
        targetObj[1].GetComponent<TredreSceneTScript>().part = 3;
    }
    /// <summary>
    /// The English and Japanese strings match ReadT_T7_5 exactly; only the Chinese string and the
    /// expression (entry 21, used only here) differ.
    /// </summary>
    private void ReadT_T7_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "...... Looks like you just slept to death.\nJust scared me to death."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "大概是吧……啊啊，本来这个时候熊是要冬眠的啊，让我再……睡会……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "...... 寝てるだけよ\nちょうど私を怖がらせた。"; }
        hideTalkImage();
        nellImage[21].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 14 here against entry 21 in ReadT_T7_6 is what separates the two steps' faces when the
    /// English or Japanese line is chosen.
    /// </summary>
    private void ReadT_T7_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "...... Looks like you just slept to death.\nJust scared me to death."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "……看来你这只是睡死过去了啊，\n刚刚吓死我了都。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "...... 寝てるだけよ\nちょうど私を怖がらせた。"; }
        hideTalkImage();
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 20 is used only by this step. Each language splits the line into two rows at the \n.
    /// </summary>
    private void ReadT_T7_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Did you press that's my heart?\nGoo... Dinner is going to be squeezed out by you"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "你按的那是我心脏嘛？？\n咕……晚饭都要被你挤出来了。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "俺の心臓を押したのか? \nくちばし... 夕食は、あなたによって押し出されます"; }
        hideTalkImage();
        nellImage[20].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 3 is used only by this step. The English string is the longest single row in the file
    /// after its break.
    /// </summary>
    private void ReadT_T7_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "It's me!\nYou just fainted on the ground, shouting you half a day you should not, I will think for you to do outside the heart press."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "是我！\n你刚刚昏死在地上了，喊你半天你不应，我就寻思给你做心外按压来着。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "俺だ!\nあなたはちょうど地面に気絶し、半日のためにあなたを叫ぶ、私はあなたに心の外のプレスを与える方法を考えます。"; }
        hideTalkImage();
        nellImage[3].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 19 is shared with ReadT_T7_1, so these two steps show the same face.
    /// </summary>
    private void ReadT_T7_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "My stomach! Who is it!?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "我的肚子！是谁！？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "腹が! 誰だ!"; }
        hideTalkImage();
        nellImage[19].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    private void ReadT_T7_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "GAh!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "噶啊啊！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "ああ!"; }
        hideTalkImage();
        nellImage[19].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 0 with a single-row line in every language.
    /// </summary>
    private void ReadT_T6_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "He's still breathing.."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "还有呼吸。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "彼はまだ呼吸している。"; }
        hideTalkImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The English and Chinese strings break after the name. The Japanese string does the same,
    /// with a trailing space after the question mark.
    /// </summary>
    private void ReadT_T6_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ted,\nAre you fine?."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "特雷德,\n你还好吗？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "トレイド\n大丈夫か ? "; }
        hideTalkImage();
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 5 matches ReadT_T9_3.
    /// </summary>
    private void ReadT_T6_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "I made you an out-of-my-heart press, didn't I?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "我给你做心外按压了哦？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "心の外を押したの?"; }
        hideTalkImage();
        nellImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The English string has two \n breaks and three rows, while the Chinese and Japanese strings
    /// have one break each.
    /// </summary>
    private void ReadT_T5_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "T, Tredre? \nWhy are you sleeping on the floor again? \nWhere's your company-specific sleeping bag?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "特，特雷德？\n你怎么又睡在地上？你的公司专用睡袋呢？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "トレッド? \nなぜまた地面で寝てるの? 会社の寝袋は?"; }
        hideTalkImage();
        // Index 11 is also used by ReadT_S2_1, so both lines show the same face.
        nellImage[11].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Each language splits into two rows. The Japanese string ends with a space after the question
    /// mark.
    /// </summary>
    private void ReadT_T5_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Hey?...\nAre you still alive?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "喂……\n你还活着吗？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "もしもし...\n生きてるの ? "; }
        hideTalkImage();
        // Index 10 is shared with most of the isFastRead steps further down and with T_S_6.
        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 7 matches T_T3_3x.
    /// </summary>
    private void ReadT_T4_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ah, it looks like this is the champion of the stacking game."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "啊，看来这就是叠叠乐比赛的冠军了。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "ああ、それはスタックレースのチャンピオンだったように思えた。"; }
        hideTalkImage();
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The English and Japanese strings begin with six ASCII dots; the Chinese string begins with
    /// an ellipsis pair.
    /// </summary>
    private void ReadT_T4_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "...... It's time to put the company's property information on my feet."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "……是时候把公司的财产资料踩在我的脚垫下了。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "...... 会社の財産情報を私の足元に踏み入れる時が来た。"; }
        hideTalkImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 14 again, as in ReadT_T4_3's neighbours ReadT_T7_8 and ReadT_T6_2.
    /// </summary>
    private void ReadT_T4_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "You have to find something to step up to..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "首先要找个东西垫脚才能跳上去……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "ジャンプする前に、最初に足がかりを見つける..."; }
        hideTalkImage();
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 0 with a single-row line.
    /// </summary>
    private void ReadT_T4_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Let me see, there's nothing around that can be moved around..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "让我看看，周围有没有什么可以移过来的东西……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "見せてみろ 動くものは何もない..."; }
        hideTalkImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 16 matches ReadT_T2_1's sibling steps ReadT_T3_1 and ReadT_T10_1.
    /// </summary>
    private void ReadT_T2_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Nothing's going to stop me! Look at me and skip you all at once!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "没什么能够阻挡老娘！看我一下子就跳过你！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "何も私を止めることはできません! 私を見て、すぐにあなたをスキップ!"; }
        hideTalkImage();
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 0 with a single-row line in every language.
    /// </summary>
    private void ReadT_T2_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Who put the cabinet in the aisle? Even the cupboards are blocking me!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "是谁把柜子放在过道上啊！就连柜子都来阻挠我吗！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "通路に戸棚を置いたのは誰だ? キャビネットでさえ、私を妨害するために来た!"; }
        hideTalkImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Each language splits into two rows at the \n.
    /// </summary>
    private void ReadT_S1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ah..\nDo this and hurry home and lie down..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "呼……\n做完这些赶紧回家躺着吧……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "あん……\n終わったら 家に帰って横になって..."; }
        hideTalkImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The English string breaks before the second sentence, and the Chinese and Japanese strings
    /// break at the same point.
    /// </summary>
    private void ReadT_S1_1_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "The table is full of takeaway and bubble noodle boxes\nI didn't notice at all that it had piled up so much."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "桌子上都是外卖和泡面的盒子\n完全没注意到已经堆积了这么多了。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "テーブルの上にはテイクアウトとバブル麺の箱があります\nそんなに積み重なって気付かなかった."; }
        hideTalkImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The English and Japanese strings keep BARKCoffee in Latin letters, which stay part of
    /// readInformation unchanged.
    /// </summary>
    private void ReadT_S1_1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Ever since the task becoming more and more\nEven going downstairs to BARKCoffee to eat some junk fast food has become a luxury..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "自从任务越来越多之后\n就连去楼下的星BARK吃些垃圾快餐都成为了一种奢望……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "より多くのタスク以来\n階下のBARKcoffeeでジャンクファーストフードを食べることさえ贅沢です..."; }
        hideTalkImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

    /// <summary>
    /// Entry 0 with a single-row line in every language.
    /// </summary>
    private void ReadT_S1_1_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Alas, hurry up and change the code..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "唉，赶紧把这些代码改完吧……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "ああ、すぐにこれらのコードを変更してください..."; }
        hideTalkImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// The English string breaks after "Come on," with a trailing space before the \n.
    /// </summary>
    private void ReadT_S1_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Come on, \nthe boss's silly son is in the group again"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "得嘞，\n那个老板的傻儿子又在群里“发任务”了"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "上司の愚かな息子は、\n再びグループで「タスク」を送信します"; }
        hideTalkImage();
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// From here through ReadT_S2_1, each step also sets isFastRead to false. It is cleared after
    /// the expression is switched on and before the box is reset.
    /// </summary>
    private void T_S2_4_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Such a stoic life... I......"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "这么憋屈的生活……我……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "こんな不屈の人生... 私は..."; }
        hideTalkImage();
        nellImage[10].active = true;
        // Whatever value isFastRead held from earlier is dropped here. T_S_6, T_S_5 and every
        // ReadT step without this line leave it unchanged.
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    private void T_S2_4_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "At the end of the day, it's all..."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "到头来，这一切……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "やがて、それはすべて..."; }
        hideTalkImage();
        nellImage[10].active = true;
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 10 is the same expression as T_S2_4_2, T_S2_4_3 and T_S2_4.
    /// </summary>
    private void T_S2_4_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "I work so hard, I work so hard to make money, I try so hard to make a better life."; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "我这么努力的工作，这么拼命的赚钱，这么竭尽全力想要过得更好。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "私は一生懸命働いたので、お金を稼ぐために必死に努力し、より良い生活を得るために最善を尽くしました。"; }
        hideTalkImage();
        nellImage[10].active = true;
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    private void T_S2_4()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Am I going to be under him for this kind of sac in the future?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "我今后要一直在他的底下受这种窝囊气吗?"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "私は将来、彼の下にこのくぼみに苦しむつでしょうか?"; }
        hideTalkImage();
        nellImage[10].active = true;
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 15 is used only by this step. Each language splits into two rows.
    /// </summary>
    private void T_S2_3()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "If it wasn't for the fact that laozi is the boss of this company, \nhow could such an idiot be my boss!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "如果不是他老子是这家公司的老板，\n这种混蛋怎么可能当我的上司！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "もし彼がこの会社のボスでなかったら、\nこのバカはどうして私の上司だっただろう。"; }
        hideTalkImage();
        nellImage[15].active = true;
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Unlike the neighbouring S2 steps, this one shows entry 0 while still clearing isFastRead.
    /// </summary>
    private void T_S2_2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Darn...\nWho does he think he is?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "这个混账二世……\n他以为他是谁啊？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "可恶...\n彼は誰だと思ってるの?"; }
        hideTalkImage();
        nellImage[0].active = true;
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 11 matches ReadT_T5_1. Like the T_S2 steps, it also clears isFastRead.
    /// </summary>
    private void ReadT_S2_1()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "What the...!?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "什……么!?"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "な……に!?"; }
        hideTalkImage();
        nellImage[11].active = true;
        isFastRead = false;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Shows entry 10 like the S2 steps but does not touch isFastRead, so a true value set
    /// elsewhere carries through this line.
    /// </summary>
    private void T_S_6()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "...Can I live to retire?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "……我能活到退休吗？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "……定年まで生きることができますか?"; }
        hideTalkImage();
        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }
    /// <summary>
    /// Entry 13 is used only by this step. Like T_S_6, it leaves isFastRead unchanged.
    /// </summary>
    private void T_S_5()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "I...... I'm almost forgetting what my house looks like...\n...... Are these days going to keep me retired?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "我……我都快忘了我家是什么样子的了……\n……这样的日子要持续要我退休吗？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "私は... 私の家がどんなものか忘れてしまった...\n...... このような日は、私が引退する必要がありますか?"; }
        hideTalkImage();
        nellImage[13].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;
    }

}
