/*
 * Sets up one line of a talk box at a time. Each private step picks readInformation from an
 * English, Chinese or Japanese string, chosen by the integer stored under the "Language" key in
 * PlayerPrefs. It then calls hideTalkImage and switches on one portrait from nellImage, sometimes
 * with one overlay from bangImage. Every step then empties the visible text, zeroes typeCount,
 * hides readButton and sets isType to true, so these shared fields are left at the start of a new
 * line. Two steps move objects in targetObj, and one also rescales an object and sets a flag on
 * its Nell_Script component.
 */
using DarkTonic.MasterAudio;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour
{
	/// <summary>
	/// Deactivates all portraits and overlays so the calling step can turn on exactly the images it
	/// wants. The nellImage loop sits outside the try, so an exception there reaches the caller and
	/// the dialogue step stops before it sets any text.
	/// </summary>
	public void hideTalkImage()
	{
		// Walks the whole array by Length, so an empty nellImage does nothing, while a null one
		// throws before the try below is reached.
		for (int i = 0; i < nellImage.Length; i++)
		{
			nellImage[i].active = false;
		}
		// The three hide calls run in this order inside an empty catch. If one throws, the
		// exception is dropped and the calls after it are skipped. For example, a null bangImage
		// makes hideBangImage throw on Length, and leoImage and soundOnlyImage then keep their
		// current state.
		try
		{
			hideBangImage();
			hideLeoImage();
			hideSoundOnlyImage();
		} catch { }
	}
	/// <summary>
	/// Deactivates each entry of soundOnlyImage in index order; an empty array leaves nothing to
	/// do.
	/// </summary>
	public void hideSoundOnlyImage()
	{
		for (int i = 0; i < soundOnlyImage.Length; i++)
		{
			soundOnlyImage[i].active = false;
		}
	}
	/// <summary>
	/// Deactivates each overlay in bangImage, so the steps below can turn on a single overlay
	/// afterwards.
	/// </summary>
	public void hideBangImage()
	{
		for (int i = 0; i < bangImage.Length; i++)
		{
			bangImage[i].active = false;
		}
	}
	/// <summary>
	/// Deactivates each entry of leoImage; no step here turns any of them back on.
	/// </summary>
	public void hideLeoImage()
	{
		for (int i = 0; i < leoImage.Length; i++)
		{
			leoImage[i].active = false;
		}
	}
	/// <summary>
	/// Shows portrait 3 with no overlay.
	/// </summary>
	private void Read1_4_G()
	{
		// The three language checks are separate ifs, not else-ifs, so the key is read up to three
		// times. A stored value other than 0, 1 or 2 matches none of them, and readInformation
		// keeps whatever string the previous step left in it.
		if(PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Maybe these glasses are your body.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "该不会眼镜才是你的本体吧。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "まさかこのメガネがあなたの本体でしょう。";
		}
		// Hiding comes before the new portrait is set active; in the other order, hideTalkImage
		// would switch the new portrait straight off again.
		hideTalkImage();
		// nellImage must hold at least 4 entries here, or the index throws after everything was
		// already hidden.
		nellImage[3].active = true;
		// Clearing the shown text and setting typeCount to 0 together put the box back at the
		// first character of the new readInformation. Every step in this class repeats these four
		// assignments in the same order.
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		// isType is the last field set, after the text, counter and button are already in their
		// new state.
		isType = true;
	}
	/// <summary>
	/// Uses portrait 14 with no overlay, unlike the Text1_5 steps that pair 14 with a bangImage
	/// entry.
	/// </summary>
	private void ReadT_T1_1test()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "(painting something very seriously..)";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "（非常认真的在画着什么东西……）";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "(彼女はとてもまじめに何かを描いています..)";
		}
		hideTalkImage();
		nellImage[14].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 14 with overlay 2, the same pair as Text1_5_7A and Text1_5_14A. bangImage needs at
	/// least 3 entries.
	/// </summary>
	private void ReadText1_5_1A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Hum - is that you've been abusing my experimental prototype weapons everywhere?";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "哼哼——就是你一直在滥用我的实验原型武器到处搞破坏吗？";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "私の実験プロトタイプを 悪用して 破壊したのか?";
		}


		hideTalkImage();
		nellImage[14].active = true;
		// hideTalkImage has just cleared all of bangImage, so this is the only overlay left
		// active, unless that hide step failed silently.
		bangImage[2].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 7 with overlay 6, the same pair as Text1_5_12A. Index 6 is the highest overlay used
	/// here, so bangImage needs at least 7 entries.
	/// </summary>
	private void Text1_5_2A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "............ I can't seem to refute it.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "…………我好像还真没法反驳这件事。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "............ 私は本当にその問題に反論できないように思えた。";
		}
		hideTalkImage();
		nellImage[7].active = true;
		// Overlay 6 is the one most of the Text1_5 steps use: ten of the sixteen.
		bangImage[6].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 10 with overlay 6. This is the only step that uses portrait 10, so nellImage needs
	/// at least 11 entries here.
	/// </summary>
	private void Text1_5_3A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "But those things are completely placed in the level, you can not blame me for mistaking that it is part of the level ah!";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "但是那些东西完全是放在关卡里面的，你也不能怪我误认为那是属于关卡的一部分啊！";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "しかし、これらのことは、完全にレベル内に配置され、あなたは私がそれがレベルの一部であると誤解することはできません!";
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
	/// Portrait 11 with overlay 6; no other step uses portrait 11.
	/// </summary>
	private void Text1_5_4A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "And obviously the first time after that, you put it there on purpose! You must have used me as an experiment without my permission, right?";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "而且很明显第一次之后的那些都是你故意放在那里的吧！你肯定是未经我允许拿我当试验品了对不对！";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "そして、明らかに、最初の時間の後、これらはあなたが意図的にそこに置いたすべてです! あなたは確かに私の許可なしにテストとして私を取ったに違いない!";
		}
		hideTalkImage();
		nellImage[11].active = true;
		bangImage[6].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 9 with overlay 6, the same pair as Text1_5_16A.
	/// </summary>
	private void Text1_5_5A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Those weapons must have devices on them that scan user information, right? Are you even clear about my three circles, you pervert?!";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "那些武器上面肯定有扫描使用者信息的装置对不对？你是不是连我的三围都一清二楚了你这个变态？！";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "武器には 利用者の情報をスキャンする装置があるでしょ? 俺の3人の包囲さえ 知ってるのか?";
		}
		hideTalkImage();
		nellImage[9].active = true;
		bangImage[6].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 14 with overlay 4. This is the only step that uses overlay 4.
	/// </summary>
	private void Text1_5_6A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Wait, there's no such thing! At least not on those weapons!";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "等一下，没有那种东西啦！至少那些武器上没有啦！";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "待って、そんなものはありません! 少なくとも、これらの武器はありません!";
		}
		hideTalkImage();
		nellImage[14].active = true;
		bangImage[4].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Same portrait and overlay as ReadText1_5_1A, 14 and 2; only the text differs.
	/// </summary>
	private void Text1_5_7A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Why does it feel like I'm losing money now... Is it clear that you're messing with my stuff?";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "怎么现在搞得好像是我理亏一样……明明是你在乱动我的东西诶？";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "今、私は損失を被ったかのように... 俺の物を動かしてるのか?";
		}
		hideTalkImage();
		nellImage[14].active = true;
		bangImage[2].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 14 with overlay 5, the same pair as Text1_5_15A.
	/// </summary>
	private void Text1_5_8A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "And when it comes to perverts... You guy! Did you call me a pink naked pervert dog before?!";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "而且说到变态……你这家伙！之前是不是有管我叫“粉色裸体变态狗”？！";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "そして、変態といえば... この男! 以前、私は「ピンクの裸の変態犬」と呼ばれるチューブを持っていますか?!";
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
	/// Portrait 2 with overlay 6, the same pair as Text1_5_13A.
	/// </summary>
	private void Text1_5_9A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Well, that's not because you're naked every time";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "那，那还不是因为你每次都不穿衣服到处";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "毎回服を着ないからじゃない";
		}
		hideTalkImage();
		nellImage[2].active = true;
		bangImage[6].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 14 with overlay 3, the only step that uses overlay 3. It also moves targetObj
	/// entries, so targetObj needs at least 2 entries.
	/// </summary>
	private void Text1_5_10A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "I'm a rabbit! OK?";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "我是兔子好嘛！";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "私はウサギです!";
		}
		hideTalkImage();
		nellImage[14].active = true;
		bangImage[3].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
		// Swaps which of the first two target objects sits at z = 0 and which at z = -1000,
		// keeping their x and y. Text1_5_14A reverses the swap, so the two steps must run as a pair to
		// restore the scene.
		targetObj[0].transform.position = new Vector3(targetObj[0].transform.position.x, targetObj[0].transform.position.y, -1000);
		// Each position is read and written back with a fixed z, so z is set rather than offset.
		// Calling this step twice leaves the same positions as calling it once.
		targetObj[1].transform.position = new Vector3(targetObj[1].transform.position.x, targetObj[1].transform.position.y, 0);
	}
	/// <summary>
	/// Portrait 6 with overlay 6; no other step uses portrait 6.
	/// </summary>
	private void Text1_5_11A()
	{
		// All three branches assign the same string, so the stored language only matters when it
		// is outside 0 to 2, and then the old text is kept.
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "……………………………………………………                                   ";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "……………………………………………………                                   ";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "……………………………………………………                                   ";
		}
		hideTalkImage();
		nellImage[6].active = true;
		bangImage[6].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 7 with overlay 6, as in Text1_5_2A.
	/// </summary>
	private void Text1_5_12A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			// Starts with the same dots and spaces as Text1_5_11A, then a newline and a short line, so
			// the second line appears only after that same run has typed out.
			readInformation = "……………………………………………………                                   \nAh?";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "……………………………………………………                                   \n诶？";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "……………………………………………………                                   \nえっ?";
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
	/// Portrait 2 with overlay 6, as in Text1_5_9A.
	/// </summary>
	private void Text1_5_13A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Is the point here?!";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "重点在这里嘛？！";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "ポイントはここにある?!";
		}
		hideTalkImage();
		nellImage[2].active = true;
		bangImage[6].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 14 with overlay 2. It also writes the z of both targetObj entries, so it has the
	/// same two-entry requirement as Text1_5_10A.
	/// </summary>
	private void Text1_5_14A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "And you just said I took you as a test, you can't get me wrong, the guys you bombed before are my experiment...";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "而且你刚刚说我拿你当试验品，你可别搞错了，之前被你轰炸的那些家伙才是我的实验品……";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "そして、あなたは私がテストとしてあなたを取った、あなたは間違って行く、あなたが爆撃された人は、私の実験です...";
		}
		hideTalkImage();
		nellImage[14].active = true;
		bangImage[2].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
		// Undoes the z swap from Text1_5_10A. Object 0 returns to z = 0 and object 1 moves to z =
		// -1000.
		targetObj[0].transform.position = new Vector3(targetObj[0].transform.position.x, targetObj[0].transform.position.y, 0);
		// Like the swap in Text1_5_10A, z is assigned outright, so this gives the same result even
		// if Text1_5_10A never ran.
		targetObj[1].transform.position = new Vector3(targetObj[1].transform.position.x, targetObj[1].transform.position.y, -1000);
	}
	/// <summary>
	/// Portrait 14 with overlay 5, as in Text1_5_8A.
	/// </summary>
	private void Text1_5_15A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "And now! It's your turn!";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "而现在！轮到你了！";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "そして今! お前の順番だ!";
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
	/// Portrait 9 with overlay 6, as in Text1_5_5A.
	/// </summary>
	private void Text1_5_16A()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			// The English string ends in a comma and a space, while the other two end in a
			// question mark, so the punctuation shown depends on the language.
			readInformation = "Whyyyyyyyyyyyy, ";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "为什么啊啊啊啊啊啊？";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "なぜだああああああ?";
		}
		hideTalkImage();
		nellImage[9].active = true;
		bangImage[6].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}



	/// <summary>
	/// Portrait 27 alone. Index 27 is the highest portrait used, so nellImage needs at least 28
	/// entries for any step that shows it.
	/// </summary>
	private void ReadT_1B_1_2()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Your invention!?";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "你的杰作！？";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "あなたの傑作!?";
		}
		hideTalkImage();
		nellImage[27].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}

	/// <summary>
	/// Portrait 27 with no overlay, as in ReadT_1B_1_2.
	/// </summary>
	private void ReadT_1B_1_1()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "I've been waiting for you for a long time.You're the one who tampered with my masterpiece!";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "我等你很久了。就是你擅自动了我的杰作吧！";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			// Only the Japanese string has a line break, so the English and Chinese text run as a
			// single line.
			readInformation = "あなたを待っていました。\nおまえが勝手に俺の作品を動かしたんだろ。";
		}
		hideTalkImage();
		nellImage[27].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}

	/// <summary>
	/// Portrait 27 with no overlay. In all three languages the text has one line break, splitting
	/// it into two lines.
	/// </summary>
	private void ReadT_TR_F()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "I sure enough, still can't just put it all down...\nGo, Nell, I'm all right, don't worry about me.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "我果然，还是无法就这么放下这一切……\n走吧，诺尔，我没事的，不用担心我。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "案の定、私はまだこのすべてを置くことはできません...\n行くぞ，ノエル，大丈夫だ，心配するな";
		}
		hideTalkImage();
		nellImage[27].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}

	/// <summary>
	/// Portrait 23 with no overlay, the same as ReadT_TF1_19.
	/// </summary>
	private void ReadT_TR_FX()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "............ (It seems like a little distracted)";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "…………（好像有些心神不宁）";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "............ (少し動揺しているかのように)";
		}
		hideTalkImage();
		nellImage[23].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 27. The line break splits each language into two lines.
	/// </summary>
	private void ReadT_TF2_9()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Okay, don't worry about me.\nGo with peace of mind.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "好啦，不用担心我。\n安心的去吧。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "さて、私のことは心配しないでください。\n安心して行きましょう。";
		}
		hideTalkImage();
		nellImage[27].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 3 with no overlay, as in Read1_4_G and ReadT_TF1_17.
	/// </summary>
	private void ReadT_TF2_8()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "You are such a gentle man.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "你真是个温柔的人呢。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "あなたは本当に優しい人です。";
		}
		hideTalkImage();
		nellImage[3].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 4, shared with ReadT_TF1_18.
	/// </summary>
	private void ReadT_TF2_7()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Thank you,Shinow.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "谢谢你了，雪辉。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "ありがとう、雪輝";
		}
		hideTalkImage();
		nellImage[4].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 26, also used by ReadT_TF1_11 and ReadT_TF1_4.
	/// </summary>
	private void ReadT_TF2_6()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "If you resign, I'll pass it on to someone else.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "你辞职的事，我会帮你转告给其他人的。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "あなたが辞めたら、他の人に伝えます。";
		}
		hideTalkImage();
		nellImage[26].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}

	/// <summary>
	/// Portrait 25, as in ReadT_TF2_4 and several of the TF1 steps.
	/// </summary>
	private void ReadT_TF2_5()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "No, nothing, you go.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "没，没什么，你走吧。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "いいえ、何も、あなたは行く。";
		}
		hideTalkImage();
		nellImage[25].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 25. The text matches ReadT_TF2_3, which shows portrait 27 instead.
	/// </summary>
	private void ReadT_TF2_4()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "I......";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "我……";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "私は...";
		}
		hideTalkImage();
		nellImage[25].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Same text as ReadT_TF2_4 in every language. Only the portrait differs: 27 here, 25 there.
	/// </summary>
	private void ReadT_TF2_3()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "I......";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "我……";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "私は...";
		}
		hideTalkImage();
		nellImage[27].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 7 with no overlay. Unlike the other TF steps, this one also changes targetObj[2],
	/// so targetObj needs at least 3 entries.
	/// </summary>
	private void ReadT_TF2_2()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "What's wrong?";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "诶？怎么了！";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "えっ? どうしたの?";
		}
		hideTalkImage();
		nellImage[7].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
		// Sets all three scale axes to 1, replacing any negative or other scale the object had
		// before.
		targetObj[2].transform.localScale = new Vector3(1, 1, 1);
		// GetComponent returns null when targetObj[2] has no Nell_Script, and this assignment
		// would then throw a NullReferenceException. The text and portrait set above are already
		// in place by then.
		targetObj[2].GetComponent<Nell_Script>().isLeftButtonPush = true;
	}

	/// <summary>
	/// Portrait 27 with no overlay.
	/// </summary>
	private void ReadT_TF2_1()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Wait!";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "等等！";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "ちょっと待って!";
		}
		hideTalkImage();
		nellImage[27].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 23, the same as ReadT_TR_FX.
	/// </summary>
	private void ReadT_TF1_19()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Goodbye, Nell, please take care.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "再见，诺尔，请保重。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "さようなら,ノエル,気をつけ";
		}
		hideTalkImage();
		nellImage[23].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 4, as in ReadT_TF2_7.
	/// </summary>
	private void ReadT_TF1_18()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Well...... Take care...";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "嗯……再见啦！";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "うーん... さようなら！";
		}
		hideTalkImage();
		nellImage[4].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 3 with no overlay.
	/// </summary>
	private void ReadT_TF1_17()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Well! There will always be times to see each other again.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "嗯！以后总会有再见面的时候的。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			// Only the Japanese string has a line break here; the other two stay on one line.
			readInformation = "はい！\n後でまた会う時間がある。";
		}
		hideTalkImage();
		nellImage[3].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 25. Every language has one line break.
	/// </summary>
	private void ReadT_TF1_16()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Take care...\nI think I can still contact you later, right?";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "那么……再见了。\n我想以后还是可以再联系的，对吧？";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "それで... さようなら\n私は右、後で再び連絡を取ると思います ? ";
		}
		hideTalkImage();
		nellImage[25].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// All three languages get the same string. Only the portrait, 0, sets it apart from
	/// ReadT_TF1_11, which shows 26.
	/// </summary>
	private void ReadT_TF1_15()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "……";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "……";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "……";
		}
		hideTalkImage();
		nellImage[0].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 25 with no overlay.
	/// </summary>
	private void ReadT_TF1_14()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "I wish I had the courage to give up everything you have...";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "我真希望，能拥有你这样放弃现有一切的勇气……";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "私は、あなたがこのように既存のすべてを放棄する勇気を持っている場合はいいのに...";
		}
		hideTalkImage();
		nellImage[25].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 25. Each language is split into two lines by one line break.
	/// </summary>
	private void ReadT_TF1_13()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "No, you're right...\nEven if I'm a wolf, I'm treated the same way in their eyes.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "不，你说得对……\n就算我也是狼，但在他们眼中同样也是一样被那么对待的吧。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "いいえ、あなたは正しい...\n私はオオカミですが、彼らの目にも同じように扱われます。";
		}
		hideTalkImage();
		nellImage[25].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 0, the same as ReadT_TF1_7, ReadT_TF1_10 and ReadT_TF1_15.
	/// </summary>
	private void ReadT_TF1_12()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "I'm sorry, I didn't mean to map you.\nI'm just comparing it.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "抱歉,我没想映射你。\n我只是打个比方.";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "申し訳ないが、君をマッピングすつもなかった。\n私はただ例える。";
		}
		hideTalkImage();
		nellImage[0].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// The string is identical for every language, so only the portrait, 26, is chosen by this
	/// step.
	/// </summary>
	private void ReadT_TF1_11()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "……";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "……";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "……";
		}
		hideTalkImage();
		nellImage[26].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 0. Each string has one line break.
	/// </summary>
	private void ReadT_TF1_10()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "And no matter what I choose,\ncan't change the outcome.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "而无论我怎么选,\n都无法改变这个结果。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "そして、私が選ぶ方法に関係なく、\n結果を変更することはできません。";
		}
		hideTalkImage();
		nellImage[0].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 14 with no overlay. The string has one line break, making it two lines in each
	/// language.
	/// </summary>
	private void ReadT_TF1_9()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "As long as I'm still here, waiting for me endless overtime and toil...\nEven resigning and jumping ship can't change the fate of one lamb jumping into another wolf's mouth.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "只要我还这里，等待我的就无尽的加班与操劳……\n就算辞职跳槽，也无法改变一只羔羊跳进另一只狼嘴中的命运。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "私がここにいる限り、私を待っている無限の残業と労働...\n辞任しても、ある子羊が別のオオカミの口に飛び込む運命は変わらない。";
		}
		hideTalkImage();
		nellImage[14].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 24. This is the only step that uses index 24.
	/// </summary>
	private void ReadT_TF1_8()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Why...";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "为什么……";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "なぜだ...";
		}
		hideTalkImage();
		nellImage[24].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 0 with no overlay.
	/// </summary>
	private void ReadT_TF1_7()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "So...... I'm not going to look for another job, I want to leave this place.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "所以……我不打算再去求职了，我想要离开这个地方。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "それで... 私はもう仕事を探すつもりはない、私はこの場所を残したい。";
		}
		hideTalkImage();
		nellImage[0].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 25 with no overlay.
	/// </summary>
	private void ReadT_TF1_6()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "After all, other companies...";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "毕竟别的公司……";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "結局のところ、他の会社...";
		}
		hideTalkImage();
		nellImage[25].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 25. Each string has two line breaks, which makes it three lines, the most of any
	/// step here.
	/// </summary>
	private void ReadT_TF1_5()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "But did you really think about it? \nIt's not easy to get into our big multinational company.\nAnd even if you get to another company, it's not necessarily better than here.";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "但是你真的考虑清楚了吗？\n要进入咱们这家跨国大公司工作可不容易啊。\n而且就算到了其它公司也不一定会比这里好啊。";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "しかし、あなたは本当にそれについて明確に考えましたか? \n多国籍企業で働くのは容易ではない。\nそして、他の会社に行っても、必ずしもここよりはましだ。";
		}
		hideTalkImage();
		nellImage[25].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
	/// <summary>
	/// Portrait 26 with no overlay. The string has one line break in every language.
	/// </summary>
	private void ReadT_TF1_4()
	{
		if (PlayerPrefs.GetInt("Language") == 0)
		{
			readInformation = "Ah... what's going on? Well, so is it. \nNo one wants to get angry under that guy every day...";
		}

		if (PlayerPrefs.GetInt("Language") == 1)
		{
			readInformation = "啊……这样的嘛，也是。\n谁也不愿意在那个家伙底下天天受气……";
		}

		if (PlayerPrefs.GetInt("Language") == 2)
		{
			readInformation = "ああ... そうですね。 \n誰もあの男の下で毎日怒るのを嫌がる...";
		}
		hideTalkImage();
		nellImage[26].active = true;
		text.text = "";
		typeCount = 0;
		readButton.active = false;
		isType = true;
	}
}
