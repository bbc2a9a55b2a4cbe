using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static SceneKit;

// The dialogue box (TalkBoxGroupScript): opened by StartTalk(id), typed in the saved language,
// moved on with the read keys or by itself, closed by the last line of a chain.
[Collection("engine")]
public class DialogueTests
{
    static TalkBoxGroupScript Open(int language, string id)
    {
        Host.Reset();
        Host.PrintErrors = false;
        PlayerPrefs.SetInt("Language", language);
        TalkBoxGroupScript talk = null;
        Host.Build(() => talk = Scenes.TalkBox(Make("Canvas").transform, Make("Nell").AddComponent<Rigidbody2D>()));
        Host.Step();
        talk.isShow = true;
        talk.StartTalk(id);
        return talk;
    }

    // Presses J on each line once it is typed, until the box closes; gives the lines as shown.
    static List<string> Read(TalkBoxGroupScript talk, List<string> ids = null)
    {
        var lines = new List<string>();
        while (Host.RunUntil(() => talk.readButton.activeSelf || !talk.isShow, 5f) && talk.isShow && lines.Count < 20)
        {
            lines.Add(talk.text.text);
            ids?.Add(talk.readNumber);
            Host.Run(0.3f);
            Host.Tap(KeyCode.J);
        }
        return lines;
    }

    static float Width(TalkBoxGroupScript talk) { return talk.GetComponent<RectTransform>().rect.width; }

    // The stage 1-1 ammo-box talk, read to its close in each language.
    [Theory]
    [InlineData(0, "En?\nWhat is this, fireworks?|And there's something in front of you that looks like a transmitter, why...|Ah - I see!|It must be something like Super Ma**o clearance fireworks!|Why aren't the employees responsible for firing the fireworks there? Did you go to work?")]
    [InlineData(1, "诶？这是什么，烟花嘛？|而且面前还有台像是发射器样的东西，为什么……|啊——我明白了！|这一定是像超级马**奥里通关烟花一样的东西吧！|负责发射烟花的员工为什么不在？翘班去了吗？")]
    [InlineData(2, "えっ? 花火は?|そして、あなたの前には、送信機のようなものがあります、なぜ...|ああ - 私は参照してください!|これは、スーパーマ****オリーの通関花火のようなものでなければなりません!|花火の打ち上げを担当する従業員は、なぜいないのですか? シフトは?")]
    public void ChainOneOneOneIsTypedInTheSavedLanguageAndCloses(int language, string lines)
    {
        var talk = Open(language, "1-1-1");
        Host.RunUntil(() => talk.readButton.activeSelf, 5f);
        Assert.True(Width(talk) >= 448f);
        Assert.False(talk.UIGroup.activeSelf);
        Assert.Equal(lines.Split('|'), Read(talk));
        Assert.False(talk.isShow);
        Host.Run(0.5f);
        Assert.True(Width(talk) <= 0f);
        Assert.True(talk.UIGroup.activeSelf);
        Assert.Empty(Host.Errors);
    }

    // Bang's talk zone: Nell walks in, T-1B-1_1 and its reply T-1B-1_2 are read with J, the box
    // closes, and the zone's "1-Boss-1" action starts the fight and plays both sounds.
    [Theory]
    [InlineData(0, "I've been waiting for you for a long time.You're the one who tampered with my masterpiece!|Your invention!?")]
    [InlineData(1, "我等你很久了。就是你擅自动了我的杰作吧！|你的杰作！？")]
    public void BangsOpeningTalkClosesAndStartsTheFight(int language, string lines)
    {
        Host.Reset();
        PlayerPrefs.SetInt("Language", language);
        Nell_Script nell = null;
        TalkBoxGroupScript talk = null;
        BossBangActionScript bang = null;
        var sounds = new AudioSource[2];
        Host.Build(() =>
        {
            Scenes.Ground(0f, 40f);
            nell = Scenes.Hero(new Vector3(0f, 1.4f, 0f));
            talk = Scenes.TalkBox(Make("Canvas").transform, nell.GetComponent<Rigidbody2D>());
            bang = Make("Bang").AddComponent<BossBangActionScript>();
            sounds[0] = Make("BossBGM").AddComponent<AudioSource>();
            sounds[1] = Make("BossRoar").AddComponent<AudioSource>();
            Add<talkBoxScript>(Scenes.Zone("BangTalk", 3f).gameObject, "nell", nell, "talkBoxGroup", talk, "trainNumber", "T-1B-1_1", "actionNumber", "1-Boss-1",
                "targetObject", new[] { bang.gameObject, sounds[0].gameObject, sounds[1].gameObject });
        });
        Host.Press(KeyCode.RightArrow);
        Assert.True(Host.RunUntil(() => talk.isShow, 5f));
        Host.Release(KeyCode.RightArrow);
        Assert.Equal(lines.Split('|'), Read(talk));
        Host.Step();
        Assert.False(talk.isShow);
        Assert.Equal(1, bang.actionNumber);
        Assert.All(sounds, s => Assert.True(s.isPlaying));
        Assert.True(nell.isCanCtrlMoveSys);
        Assert.Empty(Host.Errors);
    }

    // Stage 1-3: Nell walks into Leo's two talk triggers; each talk locks her, and its last line
    // hands control back through Stage1_3StoryScript.stage1_3Talk3.
    [Fact]
    public void LeoTalksInStageOneThreeOpenOnTheTriggersAndGiveControlBack()
    {
        Host.Reset();
        Host.PrintErrors = false;
        PlayerPrefs.SetInt("Language", 0);
        Nell_Script nell = null;
        TalkBoxGroupScript talk = null;
        Host.Build(() =>
        {
            Scenes.Ground(0f, 40f);
            nell = Scenes.Hero(new Vector3(0f, 1f, 0f));
            talk = Scenes.TalkBox(Make("Canvas").transform, nell.GetComponent<Rigidbody2D>());
            for (int i = 0; i < 2; i++)
            {
                GameObject story = Scenes.Zone("LeoTalk" + (i + 1), 3f + 4f * i).gameObject;
                Add<Stage1_3StoryScript>(story, "scriptNumber", (i + 1).ToString(), "nell", nell, "talkBoxGroup", talk);
                talk.targetObj[i] = story;
            }
        });
        var expected = new[] { "1-3-1L,1-3-2L,1-3-3L,1-3-5L,1-3-6L,1-3-7L,1-3-8L,1-3-9L,1-3-10L,1-3-11L,1-3-12L,1-3-13L,1-3-14L", "1-3-15L,1-3-16L,1-3-17L" };
        for (int i = 0; i < 2; i++)
        {
            Host.Press(KeyCode.RightArrow);
            Assert.True(Host.RunUntil(() => talk.isShow, 5f));
            Host.Release(KeyCode.RightArrow);
            Host.Step();
            Assert.False(nell.isCanCtrlMoveSys);
            var ids = new List<string>();
            Read(talk, ids);
            Assert.Equal(expected[i], string.Join(",", ids));
            Assert.False(talk.isShow);
            Assert.True(nell.isCanCtrlMoveSys);
            Assert.Equal(1, PlayerPrefs.GetInt("1-3LeoRead" + (i + 1)));
        }
        Assert.Empty(Host.Errors);
    }

    // A key pressed while a line types shows the whole line at once; only J (the read keys) then
    // moves on, and only after the skip cooldown. Z never moves on.
    [Theory]
    [InlineData(KeyCode.Z, false)]
    [InlineData(KeyCode.J, true)]
    public void AKeySkipsTypingAndOnlyTheReadKeysMoveOn(KeyCode key, bool closes)
    {
        var talk = Open(0, "1-1-6");
        Host.Run(0.5f);
        Assert.InRange(talk.text.text.Length, 1, talk.readInformation.Length - 1);
        for (int i = 0; i < 3 && talk.text.text != talk.readInformation; i++) Host.Tap(key);
        Assert.Equal(talk.readInformation, talk.text.text);
        Assert.True(talk.typeCount < talk.readInformation.Length);
        Assert.True(talk.readButton.activeSelf);
        Assert.True(talk.isShow);
        Host.Run(0.5f);
        Host.Tap(key);
        Assert.Equal(!closes, talk.isShow);
    }

    // Ids without a read button ignore J once typed.
    [Fact]
    public void AnIdWithoutReadButtonDoesNotMoveOnWithJ()
    {
        var talk = Open(0, "Shop-1-A2");
        Host.Run(2f);
        Assert.Equal(talk.readInformation, talk.text.text);
        for (int i = 0; i < 4; i++) { Host.Tap(KeyCode.J); Host.Run(0.3f); }
        Assert.Equal("Shop-1-A2", talk.readNumber);
        Assert.True(talk.isShow);
        Assert.False(talk.readButton.activeSelf);
    }

    // Sand1-1-15x moves on by itself when typed, and its step runs the beach scene's Leo action.
    [Fact]
    public void AnAutoAdvanceIdMovesOnByItself()
    {
        var talk = Open(0, "Sand1-1-15x");
        GameObject scene = Make("SandScene");
        scene.SetActive(false);
        var leo = Make("Leo").AddComponent<Animator>();
        Add<SandSceneScript>(scene, "leo", leo.gameObject);
        talk.targetObj[0] = scene;
        Assert.True(Host.RunUntil(() => talk.readNumber == "Sand1-1-16", 10f));
        Assert.True(leo.GetCurrentAnimatorStateInfo(0).IsName("Coldsmile"));
        Assert.True(Host.RunUntil(() => talk.readButton.activeSelf, 2f));
        Assert.Equal("No.", talk.text.text);
        Assert.Empty(Host.Errors);
    }
}
