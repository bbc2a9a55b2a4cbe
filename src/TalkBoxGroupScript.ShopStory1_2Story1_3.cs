/*
 * Each private method prepares one step of a scripted dialogue and shares its state with the rest
 * of the partial class through fields. First it picks the step's line from the integer stored
 * under the "Language" PlayerPrefs key and puts it in readInformation. Next it calls hideTalkImage
 * and turns on one nellImage entry and one leoImage entry. From Shop_1_C11 on, it also turns on
 * one soundOnlyImage entry. Some methods set isFastRead, and every method ends by clearing text,
 * zeroing typeCount, hiding readButton and setting isType. None of these methods calls another, so
 * the order of the steps, and any speed inherited between them, depends entirely on the caller.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public partial class TalkBoxGroupScript : MonoBehaviour
{
    /// <summary>
    /// Shop_1_B2 sets the template that every method below follows. It chooses the line for the
    /// stored language, resets the portraits, shows this step's pair, may set the reading speed,
    /// and then hands the prepared state over by setting isType. The method only writes fields and
    /// returns. It does not type any characters itself.
    /// </summary>
    private void Shop_1_B2()
    {
        // PlayerPrefs.GetInt returns 0 when the "Language" key has never been saved, so a fresh
        // install takes this first branch. The three checks are separate ifs, not else-if, but
        // they test distinct values, so at most one of them assigns. A stored value such as 3
        // matches none of them and leaves readInformation holding the previous step's text.
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        // The preference is read again on every call and never cached. A language change saved
        // between two steps therefore shows up on the very next step.
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "列奥！别管那些有的没的了，我有大发现！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        // hideTalkImage runs before the SetActive(true) calls. Whatever it switches off therefore
        // cannot undo the portraits this step turns on, because the later calls win within this
        // method.
        hideTalkImage();

        // The highest nellImage index in this file is 18, used in Shop_1_B6. The array must hold
        // at least 19 entries, or that step throws IndexOutOfRangeException when it reaches its
        // SetActive call.
        nellImage[4].SetActive(true);

        // The highest leoImage index in this file is 12, so leoImage needs at least 13 entries. In
        // every step from Shop_1_B2 through Shop_1_C10, exactly one of the two arrays gets a
        // non-zero index and the other gets index 0.
        leoImage[0].SetActive(true);

        // Shop_1_B2 sets the slow speed explicitly. The sequence therefore starts slow even if an
        // earlier dialogue left isFastRead set to true.
        isFastRead = false;

        // The last four assignments are the same in every method. They empty the visible text, set
        // typeCount back to 0, hide readButton and raise isType, so neither a count nor partial
        // text from the previous step carries into this one.
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_B3 swaps Shop_1_B2's arrangement and shows nellImage[0] with leoImage[5]. Index 5 of
    /// leoImage is used by no other step in this file.
    /// </summary>
    private void Shop_1_B3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "那些部落居民对你而言是“有的没的”嘛？？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[5].SetActive(true);

        // Setting the slow speed again here means Shop_1_B3 plays slowly even when it is invoked
        // on its own, not only when it follows Shop_1_B2.
        isFastRead = false;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_B4 is the step that switches to fast reading. Because the next fifteen methods do not
    /// touch the flag, it sets the speed for all of them when the steps run in order.
    /// </summary>
    private void Shop_1_B4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The \n escape is a single newline character inside readInformation, which a
            // UnityEngine.UI Text shows as a line break. The Chinese line for this step therefore
            // spans two lines.
            readInformation = "哎呀他们没事啦（大概）。\n重要的是我可能看见了那个带着导弹发射器藏在岛上的人！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        // nellImage[2] is shown only in this step of the file.
        nellImage[2].SetActive(true);

        leoImage[0].SetActive(true);

        // Turns fast reading on for this line. Because Shop_1_B5 to Shop_1_B19 never assign
        // isFastRead, it also stays on for those lines when they follow in order.
        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_B5 pairs nellImage[0] with leoImage[3]. Shop_1_B9 uses exactly the same pair with
    /// different text.
    /// </summary>
    private void Shop_1_B5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哦？他长什么样子？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        // A portrait index of 0 on one side and non-zero on the other is the pattern every step up
        // to Shop_1_C10 follows. Here the non-zero index falls on leoImage.
        nellImage[0].SetActive(true);

        leoImage[3].SetActive(true);

        // No isFastRead assignment here, so the speed left by whichever step ran before still
        // applies. Played in order, that is the fast setting from Shop_1_B4, and it lasts
        // until ReadShop_1_B20 sets it again.
        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_B6 turns on nellImage[18], the largest index any step in this file uses. If nellImage
    /// has fewer than 19 elements, this is the step that fails.
    /// </summary>
    private void Shop_1_B6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是个不穿衣服的粉色变态狗！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        // Only this step passes index 18. Resizing or reordering nellImage therefore affects this
        // step before any other.
        nellImage[18].SetActive(true);

        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_B7 uses leoImage[10], the most reused non-zero leoImage index here. It appears in
    /// seven steps: Shop_1_B7, Shop_1_B13, Shop_1_C6, Shop_1_C12, Shop_1_C19, Shop_1_C21 and
    /// Shop_1_C23.
    /// </summary>
    private void Shop_1_B7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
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

        nellImage[0].SetActive(true);

        leoImage[10].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// ReadShop_1_B8 has the same body as its Shop_ neighbours. Nothing in it depends on the Read
    /// prefix, and like Shop_1_B5 to Shop_1_B19 it leaves isFastRead as the previous step left it.
    /// </summary>
    private void ReadShop_1_B8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我，我是天体派，才不是变态啦！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        // nellImage[7] appears here and again in Shop_1_B16, each time paired with leoImage[0].
        nellImage[7].SetActive(true);

        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_B9 repeats Shop_1_B5's portrait pair, nellImage[0] with leoImage[3], so only the text
    /// differs between those two steps.
    /// </summary>
    private void Shop_1_B9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "行吧，那么我就通知其他人去把那些导弹发射器回收掉好了。";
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
    /// Shop_1_B10 shows nellImage[6]. Shop_1_B12 and Shop_1_C5 show the same index.
    /// </summary>
    private void Shop_1_B10()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "你们要拿那些机器怎么办呢？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[6].SetActive(true);

        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_B11 pairs nellImage[0] with leoImage[1], the same pair Shop_1_C4 uses later.
    /// </summary>
    private void Shop_1_B11()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The embedded \n splits this line in two. It counts as one character of
            // readInformation, like every other escape in this file.
            readInformation = "嗯——\n按照其他人的德行，可能会把那些铁疙瘩融了拿去重铸成农具吧……";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[1].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_B12 returns to nellImage[6] two steps after Shop_1_B10, again with leoImage[0].
    /// </summary>
    private void Shop_1_B12()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哈——还真是不折不扣的土著呢。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[6].SetActive(true);

        leoImage[0].SetActive(true);

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_B13 reuses leoImage[10] from Shop_1_B7, with nellImage[0].
    /// </summary>
    private void Shop_1_B13()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "喜欢种地不是坏事，总比当强盗强。";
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
    /// Shop_1_B14 is the only step that turns on nellImage[11].
    /// </summary>
    private void Shop_1_B14()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "说到强盗，你们可要小心那个粉色狗哦！他可能就是来抢你们岛上的什么东西的。";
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
    /// Shop_1_B15 shows leoImage[11]. Shop_1_B19 is the only other step that uses that index.
    /// </summary>
    private void Shop_1_B15()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……拿着火箭发射器在岛上乱射的家伙可不是他哦。";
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
    /// Shop_1_B16 returns to nellImage[7], which was last shown by ReadShop_1_B8.
    /// </summary>
    private void Shop_1_B16()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The \n splits this line after its opening exclamation, giving two displayed lines.
            readInformation = "那！\n那还不是多亏了我事先用掉了他的弹药，才提前制止了他的暴行嘛！";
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
    /// Shop_1_B17 shows leoImage[6]. The same index comes back in Shop_1_C8, Shop_1_C14, Shop_1_C16
    /// and Shop_1_C18.
    /// </summary>
    private void Shop_1_B17()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "是这个道理嘛？？？？";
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
    /// Shop_1_B18 shows nellImage[4]. Shop_1_B2, ReadShop_1_C1 and Shop_1_C7 use the same index.
    /// </summary>
    private void Shop_1_B18()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好啦好啦别去纠结这些细枝末节啦，说起来我口渴死了你这个酒吧老板快点给咱一点喝的吧~";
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
    /// Shop_1_B19 is the last step whose speed depends on what ran before it. The very next method,
    /// ReadShop_1_B20, writes isFastRead itself.
    /// </summary>
    private void Shop_1_B19()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "唉，行吧，你要什么？";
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
    /// ReadShop_1_B20 is the only step that turns on nellImage[13].
    /// </summary>
    private void ReadShop_1_B20()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "柠~檬~柚~子~冰~茶~";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[13].SetActive(true);

        leoImage[0].SetActive(true);

        // Turns fast reading back off for this line. Shop_1_B21 turns it on again, and every
        // step after that sets it on as well.
        isFastRead = false;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_B21 pairs nellImage[0] with leoImage[12]. Shop_1_C9 and ReadShop_1_C10 use the same
    /// pair.
    /// </summary>
    private void Shop_1_B21()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没有那种东西！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[12].SetActive(true);

        // Because this step sets isFastRead to true itself, its speed does not depend on the step
        // before it, unlike Shop_1_B5 to Shop_1_B19.
        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// From ReadShop_1_C1 to the end of the file, every method sets isFastRead to true on its own
    /// line. Each C step therefore plays fast whatever order the caller uses.
    /// </summary>
    private void ReadShop_1_C1()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "我回来啦~";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[4].SetActive(true);

        leoImage[0].SetActive(true);

        // Since the previous step, Shop_1_B21, also left the flag true, this assignment changes
        // nothing when the steps run in order. It only matters when this method is reached from
        // somewhere else.
        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C2 is the only step that turns on leoImage[7].
    /// </summary>
    private void Shop_1_C2()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "闯关辛苦了，食物和饮料放在了那边的桌子上，请用吧。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[7].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C3 is the only step that turns on nellImage[5].
    /// </summary>
    private void Shop_1_C3()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "呼~这里的生活也不赖嘛，活动完了之后吃饭睡觉什么都香，也不用考虑什么乌七八糟的事情。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[5].SetActive(true);

        leoImage[0].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C4 reuses Shop_1_B11's pair, nellImage[0] with leoImage[1].
    /// </summary>
    private void Shop_1_C4()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "只是现在而已哦，等你正式加入了我们可是要干活的。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[1].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C5 shows nellImage[6], the third and last use of that index in this file.
    /// </summary>
    private void Shop_1_C5()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "反正比起之前在公司里吃也吃不好睡也睡不好的日子要自在的多，哈~如果有柠檬柚子冰茶喝就更好啦~~";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[6].SetActive(true);

        leoImage[0].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C6 shows leoImage[10] together with nellImage[0].
    /// </summary>
    private void Shop_1_C6()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "所以说暂时没有那种东西啦！吃的喝的都在那边，快去吃吧不然要凉了。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[10].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C7 shows nellImage[4], last used by ReadShop_1_C1 six steps earlier.
    /// </summary>
    private void Shop_1_C7()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "好的老奶奶~";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[4].SetActive(true);

        leoImage[0].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C8 shows leoImage[6], the same index Shop_1_B17 used.
    /// </summary>
    private void Shop_1_C8()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "谁是老奶奶啊！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[6].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C9 shows leoImage[12] and is followed by ReadShop_1_C10 with the same index, so those
    /// two steps differ only in their text.
    /// </summary>
    private void Shop_1_C9()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The trailing spaces are part of the string and stay in readInformation as written,
            // so they add to its Length.
            readInformation = "唉……    ";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[12].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// ReadShop_1_C10 shows the same pair as Shop_1_C9: nellImage[0] with leoImage[12].
    /// </summary>
    private void ReadShop_1_C10()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // Here the newline comes after the first sentence, so the Chinese text appears on two
            // lines.
            readInformation = "我说你，能不能不要老是把那种东西留在肉眼可见的地方啊……\n被那个新来的狐狸用了倒是无所谓，要是这动静被其他国家侦测到了怎么办？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[12].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C11 is the first step where both nellImage and leoImage get index 0. The entry that
    /// differs between steps moves into soundOnlyImage.
    /// </summary>
    private void Shop_1_C11()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "没关系啦~反正这个岛屿常年被暴风环绕，别国几乎了解不到这里的详细情况不是嘛。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[0].SetActive(true);

        // From Shop_1_C11 on, a third object, one of soundOnlyImage, is turned on as well, so
        // that array needs at least two entries. In these steps index 1 always comes with
        // leoImage[0], and index 0 always comes with a non-zero leoImage expression.
        soundOnlyImage[1].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C12 goes back to a non-zero leoImage index, 10, and so uses soundOnlyImage[0] instead
    /// of index 1.
    /// </summary>
    private void Shop_1_C12()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "话是这么说……但是还是小心点为妙吧。\n而且我给那个狐狸的说法是“这个岛上没有高科技设备”，结果刚说完没多久她就发现了你留在那里的导弹发射器唉！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[10].SetActive(true);

        // From Shop_1_C11 to Shop_1_C23 the soundOnlyImage index alternates between 1 and 0 each
        // step, with one exception. Shop_1_C18 and Shop_1_C19 both use 0.
        soundOnlyImage[0].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C13 again shows nellImage[0], leoImage[0] and soundOnlyImage[1], the same three
    /// objects as Shop_1_C11.
    /// </summary>
    private void Shop_1_C13()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哼，哼哼……那其实也是试验的一环哦！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[0].SetActive(true);

        soundOnlyImage[1].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C14 shows leoImage[6] with soundOnlyImage[0].
    /// </summary>
    private void Shop_1_C14()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The \n starts the second question of this line on a new line.
            readInformation = "完全是搞砸了吧？？？\n而且有一次就算了，为什么每一关最后都放了那些东西啊？！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[6].SetActive(true);

        soundOnlyImage[0].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C15 repeats the three-object arrangement of Shop_1_C11 and Shop_1_C13.
    /// </summary>
    private void Shop_1_C15()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The newline follows the short opening interjection, so the rest of the sentence
            // appears on the second line.
            readInformation = "啊~\n反正那些东西也弄不死人，毕竟是专门用来地形破坏的声波武器嘛。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[0].SetActive(true);

        soundOnlyImage[1].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C16 uses the same leoImage[6] and soundOnlyImage[0] pair as Shop_1_C14.
    /// </summary>
    private void Shop_1_C16()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The \n separates the quoted phrase from the reply that follows it.
            readInformation = "“反正那些东西也弄不死人”\n你俩倒是在奇怪的地方达成一致了啊？！求求你不要再把那些原型机乱丢了！";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[6].SetActive(true);

        soundOnlyImage[0].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C17 uses the leoImage[0] and soundOnlyImage[1] arrangement again.
    /// </summary>
    private void Shop_1_C17()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "别这样嘛哈哈哈，我还剩一个没测试效果呐。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[0].SetActive(true);

        soundOnlyImage[1].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C18 is the last step to use leoImage[6] in this file.
    /// </summary>
    private void Shop_1_C18()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "不要拿你的同伴去测试啊！？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[6].SetActive(true);

        soundOnlyImage[0].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C19 follows Shop_1_C18 with soundOnlyImage[0] again. Only the leoImage index changes,
    /// from 6 to 10.
    /// </summary>
    private void Shop_1_C19()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The newline splits this line into two questions.
            readInformation = "哎？难道是这么回事吗？\n因为我不让你拿我的同伴去测试你的原型机，你就借那个狐狸之手去达成你的目的嘛？？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[10].SetActive(true);

        soundOnlyImage[0].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C20 returns to soundOnlyImage[1] with both portrait arrays at index 0.
    /// </summary>
    private void Shop_1_C20()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "哼~~你就姑且这么理解吧，但是别忘了，当时你们可是向我保证，来岛上之后是可以自由自在的进行研究我才来的哦？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[0].SetActive(true);

        soundOnlyImage[1].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C21 shows leoImage[10] with soundOnlyImage[0], the same objects as Shop_1_C19.
    /// </summary>
    private void Shop_1_C21()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // The trailing spaces after the ellipsis are kept, so they count toward the string's
            // Length.
            readInformation = "……   ";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[10].SetActive(true);

        soundOnlyImage[0].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C22 uses the soundOnlyImage[1] arrangement one last time.
    /// </summary>
    private void Shop_1_C22()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            // This string holds two \n escapes, so it is shown as three lines, one per sentence.
            readInformation = "我想重申一遍，对于你们在做的事情，我没有半点兴趣。\n你们提供给我试验材料，我提供技术给你们，仅此而已。\n如果你们有意见的话，我随时有更好的去处。";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[0].SetActive(true);

        soundOnlyImage[1].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }

    /// <summary>
    /// Shop_1_C23 is the last step in this file. When it returns, isFastRead is true and
    /// soundOnlyImage[0], nellImage[0] and leoImage[10] are active, because this method switches
    /// none of them off.
    /// </summary>
    private void Shop_1_C23()
    {
        if (PlayerPrefs.GetInt("Language") == 0)
        {
            readInformation = "Damn it, I've been hesitated by you all this time. I can't get through it now!";
        }

        if (PlayerPrefs.GetInt("Language") == 1)
        {
            readInformation = "……行吧，反正你好像要测试的也就还剩一件了吧？";
        }

        if (PlayerPrefs.GetInt("Language") == 2)
        {
            readInformation = "すみませんが、ここを通りすくわけにはいきしません。";
        }

        hideTalkImage();

        nellImage[0].SetActive(true);

        leoImage[10].SetActive(true);

        soundOnlyImage[0].SetActive(true);

        isFastRead = true;

        text.text = "";
        typeCount = 0;
        readButton.SetActive(false);
        isType = true;
    }
}
