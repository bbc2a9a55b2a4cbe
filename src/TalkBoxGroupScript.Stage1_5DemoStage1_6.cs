/*
 * Each method shows one line of dialogue in the talk box. It picks the line's string from the
 * saved language setting, clears the portraits through hideTalkImage and switches on one nellImage
 * portrait. It then empties the text, zeroes typeCount, hides readButton and sets isType, so the
 * line starts from the beginning. All methods share these fields of the partial class, so each
 * call replaces the previous line's text and portrait. Some lines also act on scene objects held
 * in targetObj (Animator states, a Nell_Script appearance, a shake flag, a jump with a sound, the
 * text colour and one delayed call into StageSystemScript1_6), and several of these effects
 * outlast their own line, so the calls depend on running in dialogue order.
 */
using UnityEngine;
using UnityEngine.UI;//文字は必要 


public partial class TalkBoxGroupScript : MonoBehaviour
{
    /// <summary>
    /// Every method in this file has the same shape as this one: choose readInformation, reset the
    /// portraits, enable one portrait, then reset the typing fields. Scene actions, when a method
    /// has any, come after that reset.
    /// </summary>
    void ReadText1_5_Demo1()
    {
        // PlayerPrefs.GetInt returns 0 when the "Language" key has never been saved, so a player
        // with no stored setting gets the value-0 string. A stored value other than 0, 1 or 2
        // matches none of the three checks, and readInformation then keeps whatever the previous
        // line left in it.
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "OK.";}
        // The three checks are separate ifs rather than else-if, so GetInt can be read up to three
        // times. At most one check can match because each tests a different value.
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "好的。";}
        if(PlayerPrefs.GetInt("Language") == 2){readInformation = "わかったよ。";}
        // hideTalkImage() runs before the portrait below is enabled, so this line's own portrait is
        // switched on last.
        hideTalkImage();
        // The index picks which portrait is shown. An index past the end of nellImage throws
        // IndexOutOfRangeException here, before text, typeCount and isType are reset, so the
        // previous line's state would stay as it was.
        nellImage[22].active = true;
        // Each of the Demo lines turns on bangImage[6] along with the portrait. None of the 1_6
        // lines touch bangImage.
        bangImage[6].active = true;
        // Emptying the text and zeroing typeCount happen before isType is set, so when isType is
        // acted on the line begins from an empty box at position zero rather than continuing the
        // previous line.
        text.text = "";
        typeCount = 0;
        // Each method hides readButton, and no method in this file turns it back on.
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// This line uses the same portrait index, 20, as Demo10, so the opening and closing thanks
    /// show the same face.
    /// </summary>
    void ReadText1_5_Demo2()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Here's the end of DEMO,thank you for your play";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "这里就是DEMO的结尾部分啦，感谢大家的游玩。";}
        if(PlayerPrefs.GetInt("Language") == 2){readInformation = "DEMOの終わりです、 みんなで遊んでくださん、ありがとうございました。";}
        hideTalkImage();
        nellImage[20].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    void ReadText1_5_Demo3()
    {    
        // The \n inside these strings is a real newline character. It is carried into
        // readInformation and splits the line in two.
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "What DEMO? \nWhat's the situation now?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "什么Demo？\n现在是什么情况？";}
        if(PlayerPrefs.GetInt("Language") == 2){readInformation = "何のDemo? \n今の状況は? ";}
        hideTalkImage();
        nellImage[7].active = true;     
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    
    void ReadText1_5_Demo4()
    {
        // Only nellImage[21] changes from the previous line; bangImage[6] is enabled again here
        // just as in the other Demo lines.
        if(PlayerPrefs.GetInt("Language") == 0){readInformation ="Ah, come here nell, you take this cup of grapefruit lemon tea to drink.";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation ="啊啊，来诺尔，你拿着这杯柚子柠檬茶去喝吧。";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "ああ、ここに来て、ノエル。グレープフルーツレモンティーのこのカップを飲みに行く。"; }
        hideTalkImage();
        nellImage[21].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// This is the short reply between the two long Demo lines that follow. The three language
    /// strings have different lengths, so the amount to type depends on the saved setting.
    /// </summary>
    void ReadText1_5_Demo5()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation ="All right.";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "好耶！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "はい！"; }
        hideTalkImage();
        nellImage[12].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    void ReadText1_5_Demo6()
    {
        // Nothing in these methods limits the string's length, so a long string like this one is
        // assigned whole to readInformation.
        if(PlayerPrefs.GetInt("Language") == 0){readInformation ="Then then just the topic, this game is currently only developed a small part, although as you can see, the first four levels are completely a lot of organs of the cross-section of the action pit to the difficulty of the game, but will not continue to do so Oh!";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation ="那么接着刚刚的话题，这个游戏目前只开发了很小一部分，虽然如大家所见，前四关都完全是有很多机关的横版动作坑向难度游戏，但是并不会一直这样下去哦！";}
        if(PlayerPrefs.GetInt("Language") == 2){readInformation ="さて、ちょうど話題が続き、このゲームは、現在、非常に小さな部分しか開発していないが、誰もが見たように、最初の4つの関門は、完全に多くの臓器の横版アクションピットの難易度ゲームですが、それは常にこのままではありません！";}
        hideTalkImage();
        nellImage[22].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// This uses portrait 21, the same one as Demo4.
    /// </summary>
    void ReadText1_5_Demo7()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation ="Turn-based RPG, mining, randomly generated dungeons, flying shooting, puzzle-solving adventures... Then every time you enter a new area, the type of game changes! \nIf you want to know what adventure Noel will take after, and what secrets exist on this island, keep an eye on us!.";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "回合制RPG、挖矿、随机生成地牢、飞行射击、解谜冒险……之后每进入一个新的区域，游戏的类型就会发生改变！\n如果想要知道诺尔之后会有怎样的冒险，这个岛上又有什么秘密存在，就请继续关注咱们！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "ターンベースのRPG、マイニング、ランダム生成ダンジョン、フライングシューティング、パズルを解く冒険... その後、新しい領域に入るごとに、ゲームの種類が変更されます! \nノワールの冒険と島に秘密がある方法を知りたい場合は、私たちに従います!！"; }
        hideTalkImage();
        nellImage[21].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Besides the usual line, this method also switches on a scene object.
    /// </summary>
    void ReadText1_5_Demo8()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation ="Of course, if you want to support our three-person team, you can come and sponsor us! You can see the latest progress of the game every week, as well as get the game soundtracing set Oh! And sponsors have the opportunity to join the game to become guest NPC, have a personal avatar, or even become a controllable role!";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "当然如果想要支援咱们这个三人小团队的话，\n可以来（爱发电 网址：“https://afdian.net/@ExampleTeam”）上面赞助我们！可以每周看到游戏的最新进度，以及获得游戏原声集哦！而且赞助者还有机会加入游戏成为客串NPC，拥有个人头像，甚至成为可控角色！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "もちろん、この3人の小さなチームをサポートしたい場合は、私たちをスポンサーすることができます! 毎週ゲームの最新の進行状況を確認するだけでなく、ああ、ゲームのサウンドトラックを取得することができます! そして、スポンサーは、ゲストNPCになるためにゲームに参加する機会を持っています, 個人的なアバターを持っている, あるいは制御可能な文字になります!"; }
        hideTalkImage();
        nellImage[22].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // targetObj[3] is activated here, and no Demo method deactivates it, so it stays on
        // through Demo9 and Demo10. The 1_6 methods use the same index for an object whose
        // Animator they drive.
        targetObj[3].SetActive(true);
    }

    /// <summary>
    /// This uses portrait 3, a face index used by no other line in this file.
    /// </summary>
    void ReadText1_5_Demo9()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "There will be many other rewards! Probably!"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "还会有很多其他的奖励哦！大概！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "他にもたくさんの報酬があります! たぶん!"; }
        hideTalkImage();
        nellImage[3].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    /// <summary>
    /// This is the last Demo line. It does the same reset as the others and adds no scene action.
    /// </summary>
    void ReadText1_5_Demo10()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation ="Then thank you again for your play, bye.";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation ="那么再次感谢您的游玩，再见。";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "その後、再びあなたの訪問をありがとう、さようなら。"; }
        hideTalkImage();
        nellImage[20].active = true;
        bangImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
    
    /// <summary>
    /// From here on the 1_6 lines follow the same pattern without the bangImage step, so only
    /// hideTalkImage and the chosen nellImage entry decide the portraits.
    /// </summary>
    void Read1_6_1()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation ="There seems to be something wrong with this test site... \nAt least it wasn't the same as when I was in the trial...";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "这一块试炼场地似乎有点不对劲……\n起码和我当时参加试炼的时候不太一样啦……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "試練場のこの部分は、何かが間違っているようです... \n少なくとも、私が試練に行ったときとは違います。"; }
        hideTalkImage();
        nellImage[15].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Portrait 10 appears again in Stage1_6_E3.
    /// </summary>
    void Read1_6_2()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Could it be... \nWhat did the naked perverted dog do?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "会不会是……\n那个裸体变态狗动了什么手脚啊？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "それは... \n裸の変態犬は何を動かしたの?"; }
        hideTalkImage();
        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Portrait 14 is shared with Stage1_6_E4 and Stage1_6_T2.
    /// </summary>
    void Read1_6_3()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Ooh...... \nThere are robots in the distance.";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "嚯……\n远处还有机器人呐。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "えーと... \n遠くにロボットがいた"; }
        hideTalkImage();
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// The language-2 string is shorter than the other two, but the steps after it are the same for
    /// every language.
    /// </summary>
    void Read1_6_4()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "You go on to try it out, I'll take a look at the front first.";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "你接着进行试炼吧，我先一步去前面看看好了。";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "試練に進みましょう。"; }
        hideTalkImage();
        nellImage[15].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Portrait 2 appears again in Stage1_6_E7.
    /// </summary>
    void Read1_6_5()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Where are you going?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "你这家伙在往哪里走啊!";}
        if(PlayerPrefs.GetInt("Language") == 2){readInformation = "どこに行くんだ!";}
        hideTalkImage();
        nellImage[2].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// This opens the conversation whose steps below drive targetObj[2], targetObj[3] and
    /// targetObj[4].
    /// </summary>
    void Read1_6_E1()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "你……？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // GetComponent returns null when targetObj[2] has no Nell_Script, and the call on that
        // null throws NullReferenceException. Because the typing fields are already set by then,
        // the line still starts.
        targetObj[2].GetComponent<Nell_Script>().SwitchAppearance("Idle");
    }

    /// <summary>
    /// Animator.Play with only a state name jumps straight to that state without a blend. The
    /// "Seye" set here lasts until the next Play call on targetObj[3], in Stage1_6_E4.
    /// </summary>
    void Stage1_6_E2()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Nell! Are you all right?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "等等！是我！我是真的列奥！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[19].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        targetObj[3].GetComponent<Animator>().Play("Seye");
    }

    /// <summary>
    /// This line starts two effects that span several lines: the duck appearance and the shake
    /// flag. The comments below say where each one ends.
    /// </summary>
    void Stage1_6_E3()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "你、你站着别动！\n不要靠过来啊！之前那些家伙也是像你这样说的！";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // The shake started here keeps running through the next line and is stopped in
        // Stage1_6_E5.
        targetObj[2].GetComponent<Nell_Script>().SwitchAppearance("Duck");
        // Shaking begins with this line. It ends only when Stage1_6_E5 sets isRun back to false,
        // so skipping that line leaves the character shaking.
        targetObj[4].GetComponent<CharacterShakeScript>().isRun = true;
    }

    /// <summary>
    /// "Beye" is played again in Stage1_6_E10, so the two lines end on the same Animator state.
    /// </summary>
    void Stage1_6_E4()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "啊……啊！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // This replaces the "Seye" state from Stage1_6_E2.
        targetObj[3].GetComponent<Animator>().Play("Beye");
    }

    /// <summary>
    /// This line changes the Animator state and ends the shake together, so both switch on the same
    /// frame.
    /// </summary>
    void Stage1_6_E5()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "你看，我这可是真皮！\n不像那些假货，是扯不下来的那种哦？";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[19].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // "Face1" is played only here, and Stage1_6_E6 replaces it on the next line.
        targetObj[3].GetComponent<Animator>().Play("Face1");
        // This stops the shake that Stage1_6_E3 started.
        targetObj[4].GetComponent<CharacterShakeScript>().isRun = false;
    }

    /// <summary>
    /// This line undoes the duck set in Stage1_6_E3, and its Animator state replaces "Face1".
    /// </summary>
    void Stage1_6_E6()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "呃，可能劲够大的话还是能扯的下来的吧……但那不是重点！";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[26].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // "Speechless" holds until Stage1_6_E10 plays "Beye".
        targetObj[3].GetComponent<Animator>().Play("Speechless");
        // This returns Nell to "Idle" after Stage1_6_E3 set "Duck".
        targetObj[2].GetComponent<Nell_Script>().SwitchAppearance("Idle");
    }

    /// <summary>
    /// Besides the line, this one makes targetObj[2] jump and plays a sound from targetObj[5].
    /// </summary>
    void Stage1_6_E7()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "而且你根本就没有用劲嘛！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[2].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // Assigning velocity replaces both components at once. A body moving at (4, -2) becomes
        // (0, 3): its sideways motion stops and it rises at 3 units per second until other forces
        // slow it.
        targetObj[2].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 3f);
        // AudioSource.Play starts the clip from the beginning, even if it was already playing.
        // Replaying this line therefore restarts the sound instead of layering a second copy.
        targetObj[5].GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// This uses the same portrait index, 27, as Stage1_6_E9, so the face does not change across
    /// the two lines.
    /// </summary>
    void Stage1_6_E8()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "嗯~~\n一般这种时候，是要问一些只有真货才会知道答案的问题来区分真假的吧……";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[27].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// This is a plain line with no scene action. The Animator keeps "Speechless" from Stage1_6_E6.
    /// </summary>
    void Stage1_6_E9()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "我问你！之前我在店里点了什么喝的至今也没有喝到？！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[27].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// This line both shows its text and returns the Animator to "Beye".
    /// </summary>
    void Stage1_6_E10()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "额……\n柚子柠檬冰茶？"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[15].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        targetObj[3].GetComponent<Animator>().Play("Beye");
    }

    /// <summary>
    /// Portrait 17 also appears in Read1_6_E1 and Stage1_6_E20.
    /// </summary>
    void Stage1_6_E11()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "没错……\n还有就是我的内裤颜色是什么？！";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// "Seye" appears a second time here, after its first use in Stage1_6_E2.
    /// </summary>
    void Stage1_6_E12()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "你这家伙平时不都是一丝不挂的嘛？！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[28].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        targetObj[3].GetComponent<Animator>().Play("Seye");
    }

    /// <summary>
    /// Nothing later in this file switches targetObj[2] away from "Shoot", so that appearance
    /// outlasts the conversation.
    /// </summary>
    void Stage1_6_E13()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Nell! Are you all right?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "也是哦……\n咳哼！其实刚刚那是一个陷阱问题，你答对了！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[23].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        targetObj[2].GetComponent<Nell_Script>().SwitchAppearance("Shoot");
    }

    /// <summary>
    /// Playing "Idle" on targetObj[3] clears the "Seye" state from Stage1_6_E12.
    /// </summary>
    void Stage1_6_E14()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "呼……所以，我们没事了嘛？";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[29].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        targetObj[3].GetComponent<Animator>().Play("Idle");
    }

    /// <summary>
    /// This is the only line in this file that schedules work for later instead of acting on the
    /// same frame.
    /// </summary>
    void Read1_6_E15()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "没错……                     \n我已经确定你是真货了……";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;

        
        // MonoBehaviour.Invoke calls the named method after 1.5 seconds of scaled game time, so
        // the line starts typing at once and the stage action follows during or after it. Calling
        // this method again within the delay queues another call, and the part check in the
        // callback decides whether each queued call does anything.
        Invoke(nameof(Text1_6_E14Invoke), 1.5f);
    }
    
    /// <summary>
    /// This is the delayed callback from Read1_6_E15. It is referenced through nameof, so
    /// renaming it keeps the Invoke in step.
    /// </summary>
    void Text1_6_E14Invoke()
    {
        // part is read when the delay ends, not when Read1_6_E15 ran. If part has left 0 in those
        // 1.5 seconds, Action1 is skipped and the callback does nothing. The component is fetched
        // twice, once for the test and once for the call.
        if (targetObj[6].GetComponent<StageSystemScript1_6>().part == 0)
        targetObj[6].GetComponent<StageSystemScript1_6>().Action1();
    }
    
    /// <summary>
    /// This and the next two lines use portraits 30, 19 and 6 with no scene action.
    /// </summary>
    void Read1_6_E16()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "嘿！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[30].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Portrait 19 is shared with Stage1_6_E2, Stage1_6_E5 and Read1_6_T1.
    /// </summary>
    void Read1_6_E17()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "啊！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[19].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Only the portrait and string differ from the previous line.
    /// </summary>
    void Read1_6_E18()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "嗯……\n看来是真货……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[6].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// This line reuses portrait 26 from Stage1_6_E6.
    /// </summary>
    void Stage1_6_E19()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "唔啊……\n结果大意了的人反而是我吗……     \n好痛！";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[26].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// This is a plain line. The Animator still shows "Idle" from Stage1_6_E14.
    /// </summary>
    void Stage1_6_E20()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "在经历了这么多欺诈之后，果然还是得这样验证下才放心。"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// This and the next line both use portrait 15, so only the string changes between them.
    /// </summary>
    void Stage1_6_E20x()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[15].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // Stage1_6_E20x and Stage1_6_E21 both play "Sus", so the face holds across the two lines.
        targetObj[3].GetComponent<Animator>().Play("Sus");
    }

    /// <summary>
    /// This is the second of the two consecutive "Sus" lines.
    /// </summary>
    void Stage1_6_E21()
    {
        if (PlayerPrefs.GetInt("Language") == 0) { readInformation = "Nell! Are you all right?"; }
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "这最后一条试炼之路，看来已经面目全非了啊……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[15].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // Playing the state the Animator is already in goes back to that state's start.
        targetObj[3].GetComponent<Animator>().Play("Sus");
    }

    /// <summary>
    /// Portrait 25 is used only by this line.
    /// </summary>
    void Stage1_6_E22()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "诺尔，虽然之前我一直对你狂轰滥炸的行为有所不满……\n但是这块区域真的是得重建了。";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[25].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// The text colour set at the end of this method carries over to the next line.
    /// </summary>
    void Stage1_6_E23()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "有些东西，是要把原先存在的东西全部摧毁掉才能建立的。";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[31].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // The colour applies to the whole text component, not just this line. The red stays on
        // every later line until Stage1_6_E24 sets it back to white (1, 1, 1).
        text.color = new Color(1, 0, 0);
    }

    /// <summary>
    /// Besides the line, this method resets the text colour.
    /// </summary>
    void Stage1_6_E24()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "所以，这次就由我拜托你，把这一路上的东西全部轰炸至渣吧！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[32].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        // This restores white after the red of Stage1_6_E23. Any path that reaches later lines
        // without passing here keeps red text.
        text.color =new Color(1,1,1);
    }

    /// <summary>
    /// This reuses portrait 23 from Stage1_6_E13.
    /// </summary>
    void Stage1_6_E25()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation ="Nell! Are you all right?";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "这些武器甚至又多了一种……"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[23].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// A plain line that only swaps portrait and string.
    /// </summary>
    void Stage1_6_E26()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "吼吼~~\n那么我就不客气啦！";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
    }

    /// <summary>
    /// This is the last line of the conversation that changes the Animator on targetObj[3].
    /// </summary>
    void Read1_6_E28()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "去吧！诺尔！！";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[33].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
        
        // "Pose" is the last Animator state set in this file, and the Animator keeps it until some
        // other Play call changes it.
        targetObj[3].GetComponent<Animator>().Play("Pose");
    }

    /// <summary>
    /// This shares portrait 19 with Read1_6_E17.
    /// </summary>
    void Read1_6_T1()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "Nell! Are you all right?";}
        if(PlayerPrefs.GetInt("Language") == 1){readInformation = "诺尔！你没事吧？";}
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[19].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// This is the final line here. Like the others it leaves readButton hidden and isType set.
    /// </summary>
    void Stage1_6_T2()
    {
        if(PlayerPrefs.GetInt("Language") == 0){readInformation = "I saw a bunch of robots that looked the same as me. When I saw me, I attacked them directly!";}
        if (PlayerPrefs.GetInt("Language") == 1) { readInformation = "我看到了一堆和我长得一样的机器人，见到我之后直接就袭击了过来！"; }
        if (PlayerPrefs.GetInt("Language") == 2) { readInformation = "すみませんが、ここを通りすくわけにはいきしません。"; }
        hideTalkImage();
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
}
