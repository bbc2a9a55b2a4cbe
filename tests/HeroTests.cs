// Hero, action button, items, signs, rumble, HUD, camera utilities and the merchant, run through
// the game's own scripts as the scenes join them.
using System;
using System.Linq;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.UI;
using XInputDotNetPure;
using Xunit;
using static SceneKit;

[Collection("engine")]
public class HeroTests
{
    static Transform canvas;
    static int builds;

    // Scene `index`: camera, canvas, stage ground and Nell on it as Scenes.Hero builds her; `more`
    // places the job's objects. Runs past her 0.5 s start-up lock unless told otherwise.
    static Nell_Script Stage(Action<Nell_Script> more = null, int index = 2, float settle = 0.6f)
    {
        Host.Reset();
        Host.PrintErrors = false;
        builds = 0;
        Nell_Script nell = null;
        Host.Scenes[index] = () =>
        {
            builds++;
            Scenes.MainCamera(new Vector3(240f, 2f, -10f));
            canvas = Make("Canvas").transform;
            canvas.gameObject.AddComponent<Canvas>();
            Scenes.Ground(240f, 120f);
            nell = Scenes.Hero(new Vector3(240f, 1.4f, 0f));
            nell.jumpHight = 20f;
            more?.Invoke(nell);
        };
        Host.LoadScene(index);
        Host.Run(settle);
        return nell;
    }

    // An asset outside the scene (under an inactive root), with a body for a throw or a spill.
    static GameObject Prefab(string name)
    {
        GameObject root = Make("Prefabs");
        root.SetActive(false);
        GameObject go = Make(name, root.transform);
        go.AddComponent<Rigidbody2D>();
        return go;
    }

    static GameObject Hidden(string name, Transform parent = null)
    {
        GameObject go = Make(name, parent);
        go.SetActive(false);
        return go;
    }

    static bool Plays(Animator anim, string state) { return anim.GetCurrentAnimatorStateInfo(0).IsName(state); }

    static void WalkRightUntil(Func<bool> reached)
    {
        Host.Press(KeyCode.RightArrow);
        Assert.True(Host.RunUntil(reached, 3f));
        Host.Release(KeyCode.RightArrow);
    }

    // Locked for 0.5 s after the load; then the arrows run and turn her, K jumps (letting go
    // cuts the rise to 30%), down ducks, stops her sideways and halves her hurt box.
    [Fact]
    public void HeroRunsJumpsAndDucks()
    {
        var nell = Stage(settle: 0f);
        var rb = nell.GetComponent<Rigidbody2D>();
        Host.Press(KeyCode.RightArrow);
        Host.Run(0.4f);
        Assert.Equal(0f, rb.velocity.x);
        Host.Run(1f);
        Assert.Equal(6f, rb.velocity.x, 3);
        Assert.Equal(-1f, nell.transform.localScale.x);
        Assert.True(Plays(nell.anim, "Run"));
        Host.Release(KeyCode.RightArrow);
        Host.Press(KeyCode.LeftArrow);
        Host.Run(1f);
        Assert.Equal(-6f, rb.velocity.x, 3);
        Assert.Equal(1f, nell.transform.localScale.x);
        Host.Release(KeyCode.LeftArrow);
        Host.Step(2);
        Assert.Equal(0f, rb.velocity.x);
        Assert.True(Plays(nell.anim, "Idle"));

        Host.Press(KeyCode.K);
        Host.Step();
        Assert.Equal(20f, rb.velocity.y, 3);
        Host.Step(5);
        Assert.True(Plays(nell.anim, "JumpUp"));
        float rising = rb.velocity.y;
        Host.Release(KeyCode.K);
        Host.Step();
        Assert.InRange(rb.velocity.y, 0.1f, rising * 0.3f);
        Assert.True(Host.RunUntil(() => nell.isOnGround, 2f));

        Host.Press(KeyCode.DownArrow);
        Host.Press(KeyCode.RightArrow);
        Host.Step(2);
        Assert.True(Plays(nell.anim, "Duck"));
        Assert.Equal(0f, rb.velocity.x);
        Assert.Equal(-1f, nell.transform.localScale.x);
        Assert.Equal(0.5f, nell.hurtArea.size.y);
        Assert.Empty(Host.Errors);
    }

    // Nell with the life check: a "DeadArea" entering her PlayerHurtZone spends her spare hp and
    // hurts her (3 s of blinking); the next one kills her: "Defeat", a hop, the fade at 2 s and
    // the same scene loaded again at 3.5 s.
    [Fact]
    public void HurtBlinksThenTheNextHitKillsAndReloads()
    {
        FadeInOutScript fade = null;
        var nell = Stage(n =>
        {
            n.lifeCheck.hp = 1;
            fade = Scenes.Fade("FadeAll", canvas);
            Host.Set(n, "fadeInOutScript", fade);
        });
        GameObject spike = Scenes.Zone("DeadArea", nell.transform.position.x).gameObject;
        Host.Step(2);
        Assert.True(nell.isHurt);
        Assert.True(nell.isLife);
        float lowest = 0f;
        for (int i = 0; i < 30; i++)
        {
            Host.Step();
            lowest = Math.Min(lowest, nell.anim.transform.localPosition.z);
        }
        Assert.Equal(-800f, lowest);
        Host.Run(2.6f);
        Assert.False(nell.isHurt);
        Assert.False(nell.lifeCheck.isHurt);
        Assert.Equal(0f, nell.anim.transform.localPosition.z);

        UnityEngine.Object.Destroy(spike);
        Host.Step(2);
        Scenes.Zone("DeadArea", nell.transform.position.x);
        Host.Step(2);
        Assert.False(nell.isLife);
        Assert.True(Plays(nell.anim, "Defeat"));
        Assert.InRange(nell.GetComponent<Rigidbody2D>().velocity.y, 14f, 16f);
        Host.Run(1.9f);
        Assert.Equal(0f, fade.GetComponent<Image>().color.a);
        Host.Run(1f);
        Assert.Equal(1f, fade.GetComponent<Image>().color.a, 3);
        Assert.Equal(1, builds);
        Host.Run(0.7f);
        Assert.Equal(2, builds);
        Assert.Equal(2, Host.ActiveScene);
        Assert.True(GameObject.Find("Nell").GetComponent<Nell_Script>().isLife);
        Assert.Empty(Host.Errors);
    }

    // E and Q step the character through 1..3 and wrap; the switch shows that character's
    // body and points Nell at its animator and dash effects, so Space does that character's dash
    // (Lero: straight up at 24, wave shown).
    [Fact]
    public void QAndESwitchTheCharacter()
    {
        var anims = new GameObject[3];
        var waves = new GameObject[3];
        var nell = Stage(n =>
        {
            for (int i = 0; i < 3; i++)
            {
                anims[i] = Make("Character" + i, n.transform);
                anims[i].AddComponent<Animator>();
                waves[i] = Hidden("SpeedWave" + i, n.transform);
            }
            n.isCanCtrlDashSys = true;
            Fill(Add<CharacterRoguelikeCtrlScript>(Make("CharacterCtrl"), "nell_Script", n, "characterAnims", anims, "characterSpeedWave", waves), 3);
        });
        Assert.Equal(new[] { true, false, false }, anims.Select(a => a.activeSelf));
        Host.Tap(KeyCode.E);
        Assert.Equal(2, nell.characterNumber);
        Assert.Equal(new[] { false, true, false }, anims.Select(a => a.activeSelf));
        Assert.Same(anims[1].GetComponent<Animator>(), nell.anim);
        Host.Tap(KeyCode.Space);
        Assert.InRange(nell.GetComponent<Rigidbody2D>().velocity.y, 22f, 24f);
        Assert.True(waves[1].activeSelf);
        Assert.True(Host.RunUntil(() => nell.isOnGround, 3f));
        Host.Tap(KeyCode.Q);
        Host.Tap(KeyCode.Q);
        Assert.Equal(3, nell.characterNumber);
        Assert.Equal(new[] { false, false, true }, anims.Select(a => a.activeSelf));
        // Character 3's charged Space hop goes the way she faces (right, scale -1).
        Host.Tap(KeyCode.RightArrow);
        Host.Run(0.3f);
        float x = nell.transform.position.x;
        Host.Tap(KeyCode.Space);
        Host.Step(2);
        Assert.True(nell.transform.position.x > x + 0.05f);
        Assert.Empty(Host.Errors);
    }

    // With the apple carried, J on its item button throws a clone from Nell's feet the way she
    // faces (left here), plays "Attack", hides the button and uses the apple up.
    [Fact]
    public void JThrowsTheCarriedApple()
    {
        GameObject button = null;
        var nell = Stage(n =>
        {
            n.isGetApple = true;
            button = Make("AppleButton", canvas);
            Add<KeyButtonActionScript>(button, "buttonName", "Apple");
            n.itemButton[0] = button;
            n.itemGameObjects[0] = Prefab("Apple");
        });
        Host.Tap(KeyCode.J);
        GameObject apple = GameObject.Find("Apple(Clone)");
        Assert.NotNull(apple);
        Assert.True(apple.GetComponent<Rigidbody2D>().velocity.x < 0f);
        Assert.InRange(apple.transform.position.y, 0f, 1f);
        Assert.True(Plays(nell.anim, "Attack"));
        Assert.False(button.activeSelf);
        Assert.False(nell.isGetApple);
        Assert.Empty(Host.Errors);
    }

    // Signs (and the "Read" button): near a sign the shared read button shows with the sign's number;
    // J on it opens that sign's message.
    [Theory]
    [InlineData("1-1-1", 0)]
    [InlineData("1-1-2", 1)]
    [InlineData("1-1-4", 2)]
    [InlineData("1-1-5", 3)]
    [InlineData("1-3-3", 2)]
    public void SignReadButtonOpensItsMessage(string readNumber, int shown)
    {
        GameObject button = null;
        var messages = new GameObject[4];
        Stage(n => button = ReadButton(readNumber, messages));
        WalkRightUntil(() => button.activeSelf);
        Host.Tap(KeyCode.J);
        Assert.Equal(Enumerable.Range(0, 4).Select(i => i == shown), messages.Select(m => m.activeSelf));
        Assert.Empty(Host.Errors);
    }

    // The shared read button (StageReadScript + the J prompt) and a sign at x 243 that feeds it.
    static GameObject ReadButton(string readNumber, GameObject[] messages)
    {
        GameObject button = Hidden("ReadButton", canvas);
        GameObject box = Hidden("ReadBox", canvas);
        for (int i = 0; i < messages.Length; i++) messages[i] = Hidden("Message" + i, canvas);
        Add<StageReadScript>(button, "readBox", box, "messageGroup", messages,
            "text", Make("ReadText", box.transform).AddComponent<Text>(), "readButton", Make("CloseButton", box.transform));
        Add<KeyButtonActionScript>(button, "buttonName", "Read");
        Fill(Add<sighScript>(Scenes.Zone("Sign", 243f).gameObject, "readButton", button, "readNumber", readNumber, "readWin", box));
        return button;
    }

    // Sign "T-1": the read box opens, the line for Language 0 is typed one letter a frame after a
    // short wait, then the close button shows; ReadWinClose shuts it; walking off hides the button.
    [Fact]
    public void TutorialSignTypesItsLine()
    {
        GameObject button = null;
        Stage(n => button = ReadButton("T-1", new GameObject[4]));
        var read = button.GetComponent<StageReadScript>();
        GameObject box = Host.Get<GameObject>(read, "readBox");
        GameObject close = Host.Get<GameObject>(read, "readButton");
        Text text = Host.Get<Text>(read, "text");
        WalkRightUntil(() => button.activeSelf);
        Host.Tap(KeyCode.J);
        Assert.True(box.activeSelf);
        Assert.False(close.activeSelf);
        Host.Step(10);
        Assert.Equal("", text.text);
        Host.Step(20);
        Assert.InRange(text.text.Length, 1, 20);
        Assert.True(Host.RunUntil(() => close.activeSelf, 2f));
        Assert.Equal("...Consider using X or J as the interactive buttons...", text.text);
        read.ReadWinClose();
        Assert.False(box.activeSelf);
        Host.Press(KeyCode.LeftArrow);
        Assert.True(Host.RunUntil(() => !button.activeSelf, 3f));
        Assert.Empty(Host.Errors);
    }

    // The message pop-up ("Messages" button): near the sign the button shows; J opens the message
    // image, which pauses the game and shows the child for the language; K closes it.
    [Fact]
    public void MessageSignPausesUntilClosed()
    {
        GameObject button = null, image = null;
        var languages = new GameObject[3];
        Stage(n =>
        {
            PlayerPrefs.SetInt("Language", 2);
            button = Hidden("MessageButton", canvas);
            image = Hidden("MessageImage", canvas);
            for (int i = 0; i < 3; i++) languages[i] = Hidden("Language" + i, image.transform);
            // Ahead of the J prompt: in the other order J opens and closes the image in one frame.
            Add<SighMessagesOpen>(button, "tarMessageImage", image, "tarMessageLanguage", languages);
            Add<KeyButtonActionScript>(button, "buttonName", "Messages");
            Add<SighMessagesScript>(Scenes.Zone("MessageSign", 243f).gameObject, "readButton", button);
        });
        WalkRightUntil(() => button.activeSelf);
        Host.Tap(KeyCode.J);
        Assert.True(image.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(new[] { false, false, true }, languages.Select(l => l.activeSelf));
        Host.Tap(KeyCode.K);
        Assert.False(image.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Empty(Host.Errors);
    }

    // A talk sign (SighScript2): J opens its talk only while Nell stands at it, not while another
    // body does.
    [Fact]
    public void TalkSignOpensOnlyWithNellNear()
    {
        GameObject button = null;
        TalkBoxGroupScript talk = null;
        var nell = Stage(n =>
        {
            talk = Scenes.TalkBox(canvas, n.GetComponent<Rigidbody2D>());
            button = Hidden("TalkButton", canvas);
            Add<SighScript2>(Scenes.Zone("TalkSign", 243f).gameObject, "readButton", button, "talkNumber", "1-1-1", "talkBoxGroup", talk);
        });
        WalkRightUntil(() => button.activeSelf);
        Host.Press(KeyCode.LeftArrow);
        Assert.True(Host.RunUntil(() => !button.activeSelf, 3f));
        Host.Release(KeyCode.LeftArrow);
        Make("Mouse", null, new Vector3(243f, 1f, 0f)).AddComponent<Rigidbody2D>().gameObject.AddComponent<BoxCollider2D>();
        Host.Step(2);
        Host.Tap(KeyCode.J);
        Assert.False(talk.isShow);
        WalkRightUntil(() => button.activeSelf);
        Host.Tap(KeyCode.J);
        Assert.True(talk.isShow);
        Assert.Equal("1-1-1", talk.readNumber);
        Assert.False(nell.isCanCtrlMoveSys);
        Assert.Empty(Host.Errors);
    }

    // The stage 1-4 sunglasses show their read button 2 s after the start.
    [Fact]
    public void SunglassesShowTheirButtonAfterTwoSeconds()
    {
        GameObject button = null;
        Stage(n =>
        {
            button = Hidden("ReadButton", canvas);
            Add<SunGalss1_4Script>(Make("SunGlass"), "readButton", button);
        }, 5, 1.9f);
        Assert.False(button.activeSelf);
        Host.Run(0.2f);
        Assert.True(button.activeSelf);
    }

    // An effect spawned with FindVibrateScript rumbles pad one on both motors at full strength
    // for 0.05 s, then stops them.
    [Fact]
    public void SpawnedEffectRumblesThePadBriefly()
    {
        Host.Reset();
        GameObject effect = null;
        Host.Build(() =>
        {
            Make("GamePadVibrate").AddComponent<GamePadVibrateScript>();
            effect = Prefab("Explosion");
            effect.AddComponent<FindVibrateScript>();
        });
        Host.Step(3);
        UnityEngine.Object.Instantiate(effect);
        Host.Step();
        Assert.Equal((1f, 1f, PlayerIndex.One), (GamePad.LeftMotor, GamePad.RightMotor, GamePad.LastPlayerIndex));
        Host.Run(0.1f);
        Assert.Equal((0f, 0f), (GamePad.LeftMotor, GamePad.RightMotor));
        Assert.Empty(Host.Errors);
    }

    // The HUD numbers read the saved coin (and life, the same way) every frame.
    [Fact]
    public void HudShowsTheSavedNumber()
    {
        Host.Reset();
        Text text = null;
        Host.Build(() =>
        {
            GameObject go = Make("Number");
            text = go.AddComponent<Text>();
            Add<UI_NumberShow>(go, "mode", "coin", "text", text);
        });
        PlayerPrefs.SetInt("coin", 37);
        Host.Step();
        Assert.Equal("37", text.text);
        PlayerPrefs.SetInt("coin", 38);
        Host.Step();
        Assert.Equal("38", text.text);
    }

    // The frame-time overlay shows the last frame's length, scaled time included.
    [Fact]
    public void OverlayShowsTheFrameTime()
    {
        Host.Reset();
        Text text = null;
        Host.Build(() =>
        {
            GameObject go = Make("Fps");
            text = go.AddComponent<Text>();
            Add<FpsTextShowScript>(go, "text", text);
        });
        Time.timeScale = 0.5f;
        Host.Step(2);
        Assert.Equal("" + (0.5f / 60f), text.text);
    }

    // The announcement comes on screen on the first run only; CloseWin pages 0 → 1 → 2, then
    // moves the window away.
    [Fact]
    public void AnnouncementShowsOnceAndPagesAway()
    {
        Host.Reset();
        GameObject win = null;
        var pages = new GameObject[3];
        AnnouncementGroupScript group = null;
        Host.Scenes[1] = () =>
        {
            Transform c = Make("Canvas").transform;
            win = Make("AnWin", c);
            win.AddComponent<RectTransform>().localPosition = new Vector3(-1000f, -1000f, 0f);
            for (int i = 0; i < 3; i++) pages[i] = Make("Page" + i, win.transform);
            pages[1].SetActive(false);
            pages[2].SetActive(false);
            group = Add<AnnouncementGroupScript>(Make("AnnouncementGroup", c), "anWin", win, "informationWin", pages);
        };
        Host.LoadScene(1);
        Host.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("AnnouncementGroupF"));
        Assert.Equal(Vector3.zero, win.transform.localPosition);
        group.CloseWin();
        Assert.Equal(new[] { false, true, false }, pages.Select(p => p.activeSelf));
        group.CloseWin();
        Assert.Equal(new[] { false, false, true }, pages.Select(p => p.activeSelf));
        group.CloseWin();
        Assert.Equal(new Vector3(-1000f, -1000f, 0f), win.transform.localPosition);
        Host.LoadScene(1);
        Host.Step();
        Assert.Equal(new Vector3(-1000f, -1000f, 0f), win.transform.localPosition);
    }

    // Win swaps the screen to the win window, sets BGM_Loop 2, fades at 3 s and loads the
    // menu (scene 1) at 5 s.
    [Fact]
    public void WinScreenReturnsToTheMenu()
    {
        Host.Reset();
        Host.Scenes[1] = () => Make("Menu");
        GameOverTextScript over = null;
        FadeInOutScript fade = null;
        GameObject win = null, setting = null;
        var others = new GameObject[2];
        Host.Scenes[3] = () =>
        {
            Transform c = Make("Canvas").transform;
            win = Hidden("WinText", c);
            setting = Make("FadeOtherSetting", c);
            others[0] = Make("GameOverText", c);
            others[1] = Make("RetryButton", c);
            fade = Scenes.Fade("FadeAll", c);
            over = Add<GameOverTextScript>(Make("GameOver", c), "gameObjectWin", win, "fadeOtherSetting", setting, "otherGameObject", others, "fade", fade);
        };
        Host.LoadScene(3);
        Host.Step();
        over.Win();
        Assert.True(win.activeSelf);
        Assert.False(setting.activeSelf || others[0].activeSelf || others[1].activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("BGM_Loop"));
        Host.Run(2.9f);
        Assert.Equal(0f, fade.GetComponent<Image>().color.a);
        Host.Run(1f);
        Assert.Equal(1f, fade.GetComponent<Image>().color.a, 3);
        Assert.Equal(3, Host.ActiveScene);
        Host.Run(1.2f);
        Assert.Equal(1, Host.ActiveScene);
        Assert.Empty(Host.Errors);
    }

    // While shakeTime lasts the camera sits each frame -0.025..0.175 off its unshaken place
    // clamped to the bounds, then goes back there; a weak shake wears the force down by 0.01 a second.
    [Fact]
    public void ShakeTimeShakesTheClampedCamera()
    {
        Host.Reset();
        GameObject cam = null;
        Host.Build(() =>
        {
            cam = Make("Main Camera", null, new Vector3(240f, 2f, -10f));
            cam.AddComponent<CameraShakeCheck>();
            Add<CameraFollow>(cam, "camera", cam, "maxXAndY", new Vector2(230f, 2f));
        });
        var follow = cam.GetComponent<CameraFollow>();
        Host.Step();
        Assert.Equal(new Vector3(230f, 2f, -10f), cam.transform.position);
        cam.GetComponent<CameraShakeCheck>().shakeTime = 0.5f;
        float before = 2f;
        bool moved = false;
        for (int i = 0; i < 25; i++)
        {
            Host.Step();
            float y = cam.transform.position.y;
            Assert.True(follow.isShake);
            Assert.Equal(230f, cam.transform.position.x);
            Assert.InRange(y - 2f, -0.0251f, 0.1751f);
            moved |= y != before;
            before = y;
        }
        Assert.True(moved);
        Host.Run(0.1f);
        Assert.False(follow.isShake);
        Vector3 rest = cam.transform.position;
        Host.Step();
        Assert.Equal(rest, cam.transform.position);
        Assert.Equal(2f, rest.y, 4);
        // Inside its bounds the camera shakes about where it stands and comes back there.
        follow.maxXAndY = new Vector2(230f, 10f);
        cam.GetComponent<CameraShakeCheck>().shakeTime = 0.5f;
        Host.Run(0.6f);
        Assert.Equal(2f, cam.transform.position.y, 4);
        cam.GetComponent<CameraShakeCheck>().isWeakShake = true;
        Host.Run(1f);
        Assert.Equal(0.09f, follow.shakeForce, 3);
    }

    // Nell's hurt zone entering the stage 1-3 lock closes room 3, drops room 5 to y 0, stops
    // horizontal follow and removes the lock.
    [Fact]
    public void HurtZoneEnteringTheLockStopsHorizontalFollow()
    {
        ProCamera2D pro = null;
        ProCamera2DRooms rooms = null;
        GameObject lockArea = null;
        Stage(n =>
        {
            GameObject cam = GameObject.Find("Main Camera");
            pro = cam.AddComponent<ProCamera2D>();
            rooms = cam.AddComponent<ProCamera2DRooms>();
            for (int i = 0; i < 6; i++) rooms.Rooms.Add(new Room { Dimensions = new Rect(100f * i, 5f, 100f, 20f) });
            lockArea = Scenes.Zone("CameraLock", 243f).gameObject;
            Add<CameraLock1_3>(lockArea, "cameraFollow", cam.GetComponent<CameraFollow>(), "proCamera2DRooms", rooms, "proCamera2D", pro);
        });
        WalkRightUntil(() => !lockArea);
        Assert.Equal((0f, 0f), (rooms.Rooms[3].Dimensions.width, rooms.Rooms[3].Dimensions.height));
        Assert.Equal(0f, rooms.Rooms[5].Dimensions.y);
        Assert.Equal(5f, rooms.Rooms[4].Dimensions.y);
        Assert.False(pro.FollowHorizontal);
        Assert.Empty(Host.Errors);
    }

    // ProCameraStart sets the follow smoothing at 0.2 s and every room's speed to 1 at 0.22 s.
    [Fact]
    public void ProCameraStartSetsSmoothingThenRoomSpeed()
    {
        Host.Reset();
        ProCamera2D pro = null;
        ProCamera2DRooms rooms = null;
        Host.Build(() =>
        {
            GameObject cam = Make("Main Camera");
            pro = cam.AddComponent<ProCamera2D>();
            pro.HorizontalFollowSmoothness = 0f;
            rooms = cam.AddComponent<ProCamera2DRooms>();
            rooms.Rooms.Add(new Room { RoomSpeed = 0.3f });
            rooms.Rooms.Add(new Room { RoomSpeed = 0.3f });
            Add<ProCameraStart>(cam, "camera2D", pro, "isUseCamera2DRooms", true, "proCamera2DRooms", rooms);
        });
        Host.Step(11);
        Assert.Equal(0f, pro.HorizontalFollowSmoothness);
        Host.Step(3);
        Assert.Equal(0.15f, pro.HorizontalFollowSmoothness);
        Assert.Equal(0.3f, rooms.Rooms[0].RoomSpeed);
        Host.Step(2);
        Assert.Equal(new[] { 1f, 1f }, rooms.Rooms.Select(r => r.RoomSpeed));
    }

    // Nell walking into the merchant sells what she carries (cheese 5 coins, pan 10), clears
    // those flags and hides every item button; only in build index 4 do the sales unlock
    // achievements 1-27 (cheese) and 1-29 (pan).
    [Theory]
    [InlineData(2, false)]
    [InlineData(4, true)]
    public void MerchantBuysWhatNellCarries(int scene, bool unlocks)
    {
        GameObject a27 = null, a29 = null;
        Animator law = null;
        var buttons = new GameObject[4];
        var nell = Stage(n =>
        {
            n.isGetCheese = true;
            n.isGetPan = true;
            for (int i = 0; i < 4; i++) buttons[i] = n.itemButton[i] = Make("ItemButton" + i, canvas);
            GameObject go = Scenes.Zone("Law", 244f).gameObject;
            law = go.AddComponent<Animator>();
            a27 = Hidden("Achievement1_27");
            a29 = Hidden("Achievement1_29");
            Add<BusinessmanLawScript>(go, "coinGameObject", Prefab("Coin"), "cubeBrokenSound", Prefab("CubeBrokenSound"),
                "flySound", Make("FlySound"), "Achievement1_27", a27, "Achievement1_29", a29);
        }, scene);
        WalkRightUntil(() => !nell.isGetPan);
        Host.Step();
        Assert.False(nell.isGetCheese);
        Assert.Equal(15, UnityEngine.Object.FindObjectsOfType<Rigidbody2D>().Count(r => r.gameObject.name == "Coin(Clone)"));
        Assert.All(buttons, b => Assert.False(b.activeSelf));
        Assert.True(Plays(law, "businessmanSale"));
        Assert.Equal((unlocks, unlocks), (a27.activeSelf, a29.activeSelf));
        Assert.Empty(Host.Errors);
    }
}
