/*
 * Sets up spoken lines for a talk box. Each method reads the integer "Language" preference and
 * stores the English, Chinese or Japanese text for the values 0, 1 or 2 in readInformation. It
 * then calls hideTalkImage, activates one nellImage entry, clears text.text, zeroes typeCount,
 * deactivates readButton and sets isType. All of them write the same fields of the partial class
 * and take no parameters. None calls another, so the order in which lines appear is decided
 * wherever these methods are invoked.
 */
using UnityEngine;
using UnityEngine.UI;



public partial class TalkBoxGroupScript : MonoBehaviour {
    /// <summary>
    /// Each method below follows one pattern: choose readInformation by language, call hideTalkImage, show
    /// one portrait by index, and reset the box for typing. Only the strings and the nellImage
    /// index differ. This line shows portrait 0.
    /// </summary>
    void T_S_4()
    {



        // GetInt returns 0 when "Language" has never been saved, so a first run takes the English
        // branch. The three tests are separate ifs rather than else-ifs: each one reads the
        // preference again, and because the values differ, at most one of them assigns.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "......";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……";
        }
        // A stored value outside 0 to 2, such as 3 or -1, matches none of the three tests. In that
        // case readInformation keeps the text left by whichever line method ran before, and that
        // old text is typed again beside this method's portrait.
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "……";
        }




        
        // hideTalkImage runs after readInformation is set and before the box is reset, so it sees the new
        // line. Keep this order in every line method below.
        hideTalkImage();


        // Index 0 is shared by five methods here: T_S_4, T_S_3, ReadT_S_1, ReadT_T_15 and T_T_3_1.
        // No method in this file sets any nellImage entry inactive, so clearing the previous
        // portrait depends on hideTalkImage or on code outside these methods.
        nellImage[0].active = true;
        // The four assignments from here down to isType are identical in every method of this
        // file. A change to how a new line starts therefore has to be repeated in each method.
        text.text = "";
        typeCount = 0;
        // Every method turns readButton off and isType on. Nothing in this file sets readButton
        // active again or sets isType false, so both have to be reversed elsewhere once the line
        // has been shown.
        readButton.active = false;
        isType = true;



    }

    /// <summary>
    /// Like every method here, it has no access modifier and is therefore private to
    /// TalkBoxGroupScript. It can be reached only from inside the class or by name through Unity
    /// calls such as Invoke or SendMessage, so renaming it can break such string-based calls.
    /// </summary>
    void T_S_3()
    {


        // The language is read on every call and never cached. A change to the preference between
        // two lines therefore takes effect on the next line method that runs, even in the middle
        // of a conversation.
        if (PlayerPrefs.GetInt("Language") ==0)
        {
            // This English text has no \n. Several later lines embed \n to force a break inside
            // the box, so the breaks are written into each string per language and are never
            // computed.
            readInformation = "There's one last bug to change, maybe I'll have a chance to go home and lie down for a few hours...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "还有最后一点bug要改，说不定我还有机会能回家躺几个小时……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そして、最後のバグは、私は数時間のために家に帰る機会を持っている可能性があります...";
        }
        hideTalkImage();


        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    /// <summary>
    /// Shows portrait 14, which ReadT_T_3, T_T_3_2, Read1_4_M2 and Stage1_3_3L also use.
    /// </summary>
    void T_S_2()
    {


        // The three branches hold the same sentence in three languages. A new language needs a
        // fourth if with its own value in this method and in every other method of the file.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "If it wasn't for Party A's temporary change of heart, old lady, I wouldn't have worked so late for the fourth time this week.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "如果不是甲方临时变卦，老娘我也不至于这星期第四次加班到这么晚。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "パーティーAが一時的に変更されなかったら、私は今週4回目にそんなに遅くまで残業しませんでした。";
        }
        hideTalkImage();


        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    void ReadT_S_1()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Shout, so sleepy... I didn't think I was really starting to develop resistance to coffee...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "呼，好困啊……没想过我真的已经开始对咖啡产生耐药性了……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "うーん、眠いね... 私は本当にコーヒーに耐性を開発し始めているとは思わなかった...";
        }
        hideTalkImage();


        // Portrait 0 again. Across this file, index 7 serves eight methods, index 10 serves six,
        // and indices 0 and 14 serve five each.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void ReadT_TBro_1()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The trailing spaces belong to readInformation, so they add to its length without
            // adding visible text. The Language 2 string here is character for character the same
            // as the Language 0 one.
            readInformation = "......................                                            ";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The Chinese branch uses the full-width ellipsis character instead of ASCII dots. Its
            // character count therefore differs from the other two branches.
            readInformation = "………………………………                                            ";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "......................                                            ";
        }
        hideTalkImage();


        // Index 11 is used by this method alone in this file.
        nellImage[11].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void ReadT_TBro_2()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Fewer trailing spaces than in ReadT_TBro_1 give a shorter wait before the line is finished.
            readInformation = "......................                   ";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "………………………………                   ";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "......................                   ";
        }
        hideTalkImage();


        // Index 10 also serves ReadT_T_11, ReadT_T_4, ReadT_T_2, Stage1_3_2 and Read1_3_1.
        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    void ReadT_TBro_3()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "The next room awaits.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "下个房间等着我呢。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            // Only the Language 2 string holds a \n. This line breaks in Japanese and stays on one
            // line in English and Chinese.
            readInformation = "つぎの おへやに \nすすみましょう。";
        }
        hideTalkImage();


        // Index 3 is used by no other method here.
        nellImage[3].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    /// <summary>
    /// Shows portrait 28, which ReadT_1_1 also uses.
    /// </summary>
    void ReadT_T_16()
    {




        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // All three branches split the line with one \n at the same point, after the first
            // clause.
            readInformation = "But today is the time to say goodbye to you one by one\nI'm going to step on you all again in the end!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "但是今天就是和你们一一告别的时候了。\n我要最后再把你们全部踩一遍！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "しかし、今日は皆さんと別れを告げる時です。\n最後にもう一度踏むよ!";
        }

        hideTalkImage();


        nellImage[28].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void ReadT_T_15()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // In the English string a space comes before \n, so the first row ends with a space.
            // The Chinese and Japanese strings break directly after the ellipsis.
            readInformation = "The company's decompression puppet... \nIn a sense they're my colleagues.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "公司的解压人偶……\n某种意义上它们也算是我的同事了。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "会社の解凍人形... \nある意味では、彼らは私の同僚です。";
        }
        hideTalkImage();


        // Portrait 0, as in T_S_4, T_S_3 and ReadT_S_1.
        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void ReadT_T_14()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But who did I offend?\nWhy do people always try to hurt me!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "可我这是得罪谁了啊！\n为什么总有刁民想害朕！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "でも、これは誰かのせいだよ。\nどうしていつも誰かが私を傷つけようとする!";
        }
        hideTalkImage();


        // Index 2 also serves ReadT_T_10 and ReadT_T_5.
        nellImage[2].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    void ReadT_T_13()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // In English the \n is followed by a space, so the second row starts with a leading
            // space. The Chinese and Japanese strings have no such space.
            readInformation = "So when the light falls, \n I can't hit it as long as I'm squatting.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "所以灯掉下来的时候，\n只要我蹲着就砸不着了呗。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "だから電気が落ちた時、\n私がしゃがんでいるだけでは当たらないんですよ。";
        }
        hideTalkImage();


        // Index 12 also serves ReadT_T_7 and Read1_3_6.
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void ReadT_T_12()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The double quotes are escaped as \" inside the C# literal. The Chinese and Japanese
            // branches use full-width quote characters, which need no escaping.
            readInformation = "I had a hunch, but anything that was \"special\" would wait for me to get close enough to hurt me.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我有预感，但凡是这些“特殊”的东西，都会等我靠近之后来坑我。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "予感はしていたが、そんな「特別な」ものは、わたしが近づいてくるのを待っていた。";
        }
        hideTalkImage();


        // Index 4 is used only by this method.
        nellImage[4].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void ReadT_T_11()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Wait!\nThe chandelier in front wobbled as if it was about to fall.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "等等！\n前面的吊灯摇摇晃晃的，似乎马上就要掉下来一样。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "待って!\n前のシャンデリアは今にも落ちそうに揺れていた。";
        }
        hideTalkImage();


        // Index 10, the same portrait as in ReadT_TBro_2 and ReadT_T_4.
        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void ReadT_T_10()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Is the company's procurement clerk in charge of the company?Always come back with this mess.\nIsn't it a good idea to pay people more?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "公司那帮采购当回人行吗？总是弄这么一堆乱七八糟的玩意回来。\n给大家多发点工资不好吗？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "会社の仕入れ担当者ですか?いつもこんなにめちゃくちゃにして帰ってくる。\nみなさんに多めに給料をあげるのは悪いですか?";
        }
        hideTalkImage();


        // Index 2, shared with ReadT_T_14 and ReadT_T_5.
        nellImage[2].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void ReadT_T_9()
    {




        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But perhaps these cabinets on the wall can be used as a cushion point,\njumping on that should be able to pass?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "但是墙上这几个柜子也许可以当做垫脚点，\n先跳到那个上面应该就能过去了？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "でも壁の上のいくつかの棚は踏み台になるかもしれないし、\nその上にジャンプしてしまえば済むはずだ。";
        }
        hideTalkImage();


        // Index 7 is the most used index in this file. It serves ReadT_T_9, ReadT_T_6, ReadT_TR_5,
        // ReadT_TR_3, ReadT_TR_2, ReadT_T_1, Read1_4_M1 and Stage1_3_2L.
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    void ReadT_T_8()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // As in ReadT_T_13, the English \n is followed by a space, which the other two
            // branches lack.
            readInformation = "This is it again.\n But this time there is no small table to stand on.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "又是这种柜子。\n但是这次没有可以垫脚的小桌子了。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "またそういう棚だ。\nでも今度は踏み台になる小机がない。";
        }
        hideTalkImage();


        // Index 9 is shared with Read1_4_M4.
        nellImage[9].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }


    void ReadT_T_7()
    {





        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I'm such a genius";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不愧是我！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は本当に天才だ!";
        }
        hideTalkImage();


        // Index 12, the same as ReadT_T_13.
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    void ReadT_T_6()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "By the way, there's a little table right in front of here.I think I can step on this thing and jump over it.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "对了，这前面正好有个小桌子。我想我可以踩着这个东西之后跳过去。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そうだ、ちょうどこの先に小さなテーブルがある。これを踏んで飛び越せると思います。";
        }
        hideTalkImage();


        // Index 7, the same as ReadT_T_9.
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    void ReadT_T_5()
    {

        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English text has no \n, while the Chinese and Japanese texts each break once.
            // This one line is therefore laid out differently depending on the language.
            readInformation = "That's too high!Is this still a normal cabinet?Where did the guys at the company get this shit?Never mind if anyone can open the top drawer, how am I supposed to jump this height?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这高度过份了啊！这还算是正常柜子吗？公司那帮家伙从哪订来的破玩意啊。\n先别说有没有人能打得开上面的抽屉，这种高度我怎么可能直接跳过去啊？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これはひどいですね。これはまだ普通の棚ですか?会社の連中がどこから注文してきたのか。\n上の引き出しを開けることができる人がいるかどうかは別として、こんな高さに私が飛んでいくわけがない。";
        }
        hideTalkImage();


        // Index 2, the same as ReadT_T_14 and ReadT_T_10.
        nellImage[2].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    void ReadT_T_4()
    {




        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The English string holds two \n breaks and ends with a control hint in parentheses.
            // The Chinese and Japanese strings keep the same three-row layout.
            readInformation = "Which little genius invented this cabinet?It's hard for them to stack it that high.\n It looks like I'll have to jump over it all at once.\n(Please press and hold the jump key to jump to the highest point to jump over the obstacle)";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "这是哪位小天才发明的柜子？能叠这么高真是为难他们了。\n看样子我必须一口气跳过去才行。\n(请按住跳跃键跳到最高点来越过障碍物)";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これは誰の小さい天才が発明した棚ですか?こんなに高くたためることができて本当に彼らを困らせた。\nどうやら私は一気にジャンプしなければならないらしい。\n(ジャンプボタンを押してジャンプして壁を越えてください)";
        }
        hideTalkImage();


        // Index 10 again.
        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    void ReadT_T_2()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I...... I'm leaving here..";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // Only the Chinese branch splits this line with \n.
            readInformation = "我……\n我要离开这里……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私は... 私はここから出るつもりだ";
        }
        hideTalkImage();


        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    void ReadT_T_3()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Immediately!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "立刻，马上！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "さっそく!";
        }
        hideTalkImage();


        // Index 14, one of the five methods listed for this portrait at T_S_2.
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }


    /// <summary>
    /// A padded silence with portrait 0. The spaces lengthen the typed string in the same way as in
    /// ReadT_TBro_1.
    /// </summary>
    void T_T_3_1()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The Language 0 and Language 2 strings are identical. Only the Chinese one uses the
            // full-width ellipsis.
            readInformation = ".......                                           ";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "…………                                           ";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = ".......                                           ";
        }
        hideTalkImage();


        nellImage[0].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }




    void T_T_3_2()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "I don't want to lose glass money!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我可不想赔玻璃钱！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ガラスのお金を失いたくない!";
        }
        hideTalkImage();


        // Index 14 again.
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void ReadT_TR_5()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The key names S and the down arrow are written into the text of each language. If
            // the input bindings change, these literals still name the old keys until they are
            // edited by hand.
            readInformation = "...... Pressing S or the next arrow key to squat this action in the game play a role is too small,\nConsider adding more levels that require this feature...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……按S或下方向键蹲下这个动作在游戏里起的作用太小，\n考虑加入更多需要用到这个功能的关卡……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... S キーまたは下方向キーを押してしゃがむこのアクションは、ゲーム内で小さすぎます。\nこの機能を必要とするより多くのレベルを追加することを検討してください...";
        }
        hideTalkImage();


        // Index 7 again.
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void ReadT_TR_3_2()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What the hell are people playing now...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "现在的人究竟都玩了些什么啊……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "今の人はいったい何をやっているのだろう......。";
        }
        hideTalkImage();


        // Index 1 appears only in this method.
        nellImage[1].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    void ReadT_TR_3()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The quoted phrase uses escaped \" in English and full-width quotes in Chinese and
            // Japanese, as in ReadT_T_12.
            readInformation = "Since many mobile games are not jumping on the market right now,\nSo how to teach players \"the longer the jump key is pressed, the higher the character jumps\" is a difficult point.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "由于现在市面上很多手机游戏都没有跳跃功能，\n所以如何教会玩家“跳跃键按得越久，人物跳得越高”是一个难点。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "現在、多くのモバイルゲームがジャンプ機能を持っていないので、\nだから、プレイヤーに「ジャンプキーが長く押され、キャラクターが高くジャンプする」方法を教える方法は難しいです。";
        }
        hideTalkImage();


        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    void ReadT_TR_2()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // Z and K are named literally in all three branches, in the same way as the keys in
            // ReadT_TR_5.
            readInformation = "...... The core operation of the game is to \"jump by Z or K\"...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……游戏的核心操作是“按Z或K跳跃”……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "...... ゲームのコアアクションは、[Z] または [K] ジャンプを押すです...";
        }
        hideTalkImage();


        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void ReadT_T_1()
    {




        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // X and J are written into each string, so they have to be kept in step with whatever
            // keys actually trigger interaction.
            readInformation = "...Consider using X or J as the interactive buttons...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……考虑使用X或J作为游戏的交互按键……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "……[x] や [j] をゲームの交互ボタンとして使うことを考えると……";
        }
        hideTalkImage();


        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }


    void ReadT_1_1()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            // The escaped \" marks appear in English, and corner brackets appear in Japanese.
            readInformation = "And \"colleagues\" don't say goodbye.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "还有“同事”没有“告别”呢。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "「同僚」には「別れ」はありません。";
        }
        hideTalkImage();


        // Index 28 is the highest index used in this file, so nellImage must hold at least 29
        // entries. With fewer, this line throws before text, typeCount, readButton and isType are
        // reset.
        nellImage[28].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Read1_4_M5()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "So I didn't do anything?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "所以我白忙活了吗？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "これは無料でアルバイトをしていますか？";
        }
        hideTalkImage();


        // Index 16 is shared with Read1_4_3.
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Read1_4_M4()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Wait!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "喂,等等啊!";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "おい、待ってよ!";
        }
        hideTalkImage();


        // Index 9, the same as ReadT_T_8.
        nellImage[9].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }


    void Read1_4_M3()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Who's going to explain?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "谁来解释下啊？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "またお会いしましょう。";
        }
        hideTalkImage();


        // Index 8 appears only in this method.
        nellImage[8].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }


    void Read1_4_M2()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Thank you, Nell. \nThank you...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "谢谢你，诺尔。\n谢谢你……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "よくやったよ、あいつ。";
        }
        hideTalkImage();


        // Index 14, listed with the other users of this portrait at T_S_2.
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Read1_4_M1()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "What's going on? \nWhat's going on here?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶？诶？\n这是发生什么事了？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あなた達は進化できるのですか？";
        }
        hideTalkImage();


        // Index 7 again.
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Stage1_4_4()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Looks like this is the last party! \nLet's start the party!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "看来这个就是最后的狂欢了！\n让我们开始派对吧！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "華やかなカーテンコールにしよう。";
        }
        hideTalkImage();


        // Index 18 is shared with Stage1_3_4 and Stage1_3_3.
        nellImage[18].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Read1_4_3()
    {




        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "However, in order to reach this end, really has come a long way...\nEven the number of weapons has risen to four...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不过，为了到达这个终点，真的是走了很长一条路呢……\n甚至就连武器种类也上升到了4种呢……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "しかし、この終点にたどり着くために、本当に長い道のりを歩いてきた...\n武器の種類も4種類にまで増えた...";
        }
        hideTalkImage();


        // Index 16, the same as Read1_4_M5.
        nellImage[16].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Read1_4_2()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Maybe it's just me getting used to it.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "也许只有我习惯了而已吧。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "武器の種類も増えているのに、私は何を待っているのだろう。";
        }
        hideTalkImage();


        // Index 17 is shared with Read1_4_1 and Read1_3_1L.
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Read1_4_1()
    {




        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "By now... Feel almost used to... \nFired at the test examiner or something...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "到了现在……感觉差不多习惯了……\n向着试练考官开火什么的……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "この弾薬は私の最後のご褒美になると思います。";
        }
        hideTalkImage();


        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Read1_3_6()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Then it's up to me!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那就归我玩啦！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "じゃあ、俺がやる!";
        }
        hideTalkImage();


        // Index 12 again.
        nellImage[12].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }

    void Stage1_3_5()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "But now that I've seen it...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不过既然被我看到了……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "しかし、私が見たので...";
        }
        hideTalkImage();


        // Index 5 is used only here. No method in this file activates index 6, 13, 15 or any index
        // from 19 to 27.
        nellImage[5].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Stage1_3_4()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Throw this weapon at the indigenous people and see if they can be used for mass destruction?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "把这种武器丢给土著人然后看他们会不会用来大肆破坏？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "この武器を先住民に投げ捨て、彼らが破壊のために使用されるのを見る?";
        }
        hideTalkImage();


        // Index 18, the same as Stage1_4_4.
        nellImage[18].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Stage1_3_3()
    {



        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Is this a social experiment that proves that people are naturally destructive?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "难道这是什么关于证明人天然有破坏欲的社会实验吗？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "人間の自然な破壊欲を証明する社会実験とは何か。";
        }
        hideTalkImage();


        nellImage[18].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Stage1_3_2()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "And the launcher has added another... \nI'm starting to wonder if this guy's deliberately leaving these things to me...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "而且发射器又增加了一台……\n我都开始怀疑这家伙是不是在故意把这些东西留给我了……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "そして、送信機は別の1つ追加しました... \n私は、この男が意図的に私にこれらのものを残しているかどうか疑問に思い始めた...";
        }
        hideTalkImage();


        // Index 10 again, also used by Read1_3_1 below.
        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Read1_3_1()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Ah, that one again, naked pink perverted dog...";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "啊，又是那个，裸体粉色变态狗……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "ああ、それは再び、裸のピンクの変態犬です...";
        }
        hideTalkImage();


        nellImage[10].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Read1_3_1L()
    {


        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "laborious.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "辛苦啦。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "お疲れさま。";
        }
        hideTalkImage();


        // Index 17, the third user of this portrait after Read1_4_2 and Read1_4_1.
        nellImage[17].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }


    void Stage1_3_2L()
    {




        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Hey, Leo? What are you doing here?";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "诶，列奥？你在这里做什么？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "あれ、レオ?ここで何をしているの?";
        }
        hideTalkImage();


        // Index 7 again.
        nellImage[7].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
    void Stage1_3_3L()
    {




        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "See this recycling sign on my side? \nI'm here to recycle the props.";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "看到我边上这个回收标志了吗？\n我是来回收道具的。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "私の隣にあるこのリサイクルマークが見える?\n私はアイテムを回収しに来たんだ。";
        }
        hideTalkImage();


        // Index 14, the last of the five methods that share this portrait.
        nellImage[14].active = true;
        text.text = "";
        typeCount = 0;
        readButton.active = false;
        isType = true;

    }
}
