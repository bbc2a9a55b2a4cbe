/*
 * Drives the game's cutscene, shop, outfit and settings scripts through scenes built in code and
 * simulated input, then checks positions, saved PlayerPrefs, audio levels and which objects are
 * active. Each test first calls Host.Reset, then builds its scene either inline with Host.Build or
 * by registering a builder in Host.Scenes and loading that index, so scene switches made by the
 * scripts show up in Host.ActiveScene. Frames pass through Host.Step, Run and RunUntil, input
 * comes from Press, Release, Tap and the mouse helpers, and Read answers a talk box with J while
 * recording the ids it shows. Private fields are read and written by name through Host.Get and
 * Host.Set, and most tests end by requiring Host.Errors to be empty; the engine collection keeps
 * these tests from running in parallel over Host's shared static state.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static SceneKit;
using static Scenes;

// Cutscenes, shop, outfits and settings: each scene built as its scene file would hold it, driven by
// the player's input.
[Collection("engine")]
public class CutsceneTests
{
    static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

    // Presses J whenever the read button shows, until done holds; returns the ids read.
    static List<string> Read(TalkBoxGroupScript talk, Func<bool> done, float maxSeconds)
    {
        var ids = new List<string>();
        // Caps the loop at maxSeconds × 60 passes (300 s gives 18000), each pass one tap or one
        // step, and checks done before every pass so it stops as soon as done holds.
        for (int i = 0; i < maxSeconds * 60f && !done(); i++)
        {
            // Adds an id only when it differs from the last one added, so a line shown over many
            // frames counts once; the first id is added even when empty, and a gap with no line
            // shown appears as "".
            if (ids.Count == 0 || ids[ids.Count - 1] != talk.readNumber) ids.Add(talk.readNumber);
            // J is tapped only while the read button shows; otherwise the pass is a plain step, so
            // presses never land while a line is still coming in.
            if (talk.readButton.activeSelf) Host.Tap(KeyCode.J); else Host.Step();
        }
        return ids;
    }

    // Scene 0, the beach: the crab, the boat, Nell and Leo, the talk box, the camera with its shake.
    static void Beach()
    {
        Camera camera = Scenes.MainCamera(new Vector3(0f, 0f, -10f));
        var pro = camera.gameObject.AddComponent<ProCamera2D>();
        camera.gameObject.AddComponent<ProCamera2DShake>().ShakePresets.Add(ScriptableObject.CreateInstance<ShakePreset>());
        Transform canvas = Make("Canvas").transform;
        canvas.gameObject.AddComponent<Canvas>();
        GameObject nell = Actor("Nell", new Vector3(-2f, -1.1f, 0f));
        GameObject tail = Actor("NellTail", Vector3.zero);
        pro.AddCameraTarget(nell.transform);
        // The talk box is built before the sand scene exists, so its first two targets are filled
        // in afterwards.
        var talk = Scenes.TalkBox(canvas, nell.GetComponent<Rigidbody2D>());
        var sound = Add<SandSoundFadeIn>(Make("SandSound"), "bGMVolumeCtrlScript", Bgm("BGM"), "target", Make("SoundLevel"));
        var sand = Add<SandSceneScript>(Make("SandScene"), "proCamera2D", pro, "cameraTarget", new CameraTarget { TargetTransform = nell.transform },
            "crabout", Actor("Crabout", new Vector3(-8f, -2f, 0f)), "cameraShakeCheck", camera.GetComponent<CameraShakeCheck>(),
            "cameraFollow", camera.GetComponent<CameraFollow>(), "nell", nell, "nellTail", tail, "leo", Actor("Leo", new Vector3(8f, -5f, 0f)),
            "talkBoxGroupScript", talk, "fadeAll", Scenes.Fade("FadeAll", canvas), "sandSoundFadeIn", sound);
        Fill(sand);
        // Set only now that the sand scene is built: slot 0 is the sand scene and slot 1 is Nell.
        talk.targetObj[0] = sand.gameObject;
        talk.targetObj[1] = nell;
    }

    // The beach opening plays from Start's timed chain through the whole talk to the map.
    [Fact]
    public void BeachOpeningPlaysThroughTheTalkToTheMap()
    {
        Host.Reset();
        // Scene 0 is loaded through Host so that the later switch to the map can be seen as
        // Host.ActiveScene becoming 1.
        Host.Scenes[0] = Beach;
        Host.LoadScene(0);
        var talk = Find<TalkBoxGroupScript>();
        var sand = Find<SandSceneScript>();
        // 17 s of Start's timed chain with no input: by then the crab is hidden, the explosion
        // shows, the camera shakes and the music is held at 0.3.
        Host.Run(17f);
        Assert.False(talk.isShow);
        Assert.False(Host.Get<GameObject>(sand, "crabout").activeSelf);
        Assert.True(Host.Get<GameObject>(sand, "explosion").activeSelf);
        Assert.True(Find<CameraShakeCheck>().shakeTime > 0f);
        var fade = GameObject.Find("FadeAll").GetComponent<Image>();
        var music = GameObject.Find("BGM").GetComponent<BGMVolumeCtrlScript>();
        Assert.Equal(0.3f, music.adjustVolume, 2);
        // Reads until FadeAll is fully opaque, the sign that the talk is over and the fade to the
        // map has begun; 300 s caps it.
        List<string> ids = Read(talk, () => fade.color.a >= 1f, 300f);
        // Empty ids are left out, so this counts the distinct lines shown: 52, the last of them
        // Sand1-1-52.
        Assert.Equal(52, ids.FindAll(id => !string.IsNullOrEmpty(id)).Count);
        Assert.Equal("Sand1-1-52", ids[ids.Count - 1]);
        // Leo, placed at y -5, has risen to -1.73 by the time the fade is full.
        Assert.Equal(-1.73f, Host.Get<GameObject>(sand, "leo").transform.position.y, 2);
        // The music, at 0.3 before the talk, is lower during the fade but not yet silent.
        Assert.InRange(music.adjustVolume, 0.01f, 0.2f);
        // The switch to scene 1 follows within 1.3 s of the full fade.
        Assert.True(Host.RunUntil(() => Host.ActiveScene == 1, 1.3f));
        Assert.Empty(Host.Errors);
    }

    // The city intro is a timeline: the camera pans left and the captions come in at their times.
    [Fact]
    public void CityIntroShowsItsCaptionsOnTime()
    {
        Host.Reset();
        Host.Build(() =>
        {
            GameObject camera = Make("Main Camera", null, new Vector3(0f, 0f, -10f));
            var pro = camera.AddComponent<ProCamera2D>();
            // ProCamera2D starts off; the end of the test requires the city script to have
            // switched it back on.
            pro.enabled = false;
            var texts = new GameObject[11];
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i] = Make("Text" + i);
                // Caption 5 is an Image and the others are Text, matching the components whose
                // alpha the end of the test reads.
                if (i == 5) texts[i].AddComponent<Image>(); else texts[i].AddComponent<Text>();
                // Every caption starts hidden, so the first frame in which one is active marks
                // when it was shown.
                texts[i].SetActive(false);
            }
            // Caption 0 gets its own show script with times 1, 4 and 1 s and target x 3, the local
            // x that the end of the test expects.
            Add<CityTestShowScript>(texts[0], "showTime", 1f, "keepTime", 4f, "hideTime", 1f, "targetPositionX", 3f);
            Fill(Add<CitySceneScript>(Make("CityScene"), "mainCamera", camera, "proCamera2D", pro, "chText", texts));
        });
        var city = Find<CitySceneScript>();
        var shown = new float[11];
        GameObject[] texts = Host.Get<GameObject[]>(city, "chText");
        Host.RunUntil(() =>
        {
            // Keeps Time.time from the first frame each caption is active; a 0 means it has not
            // shown yet.
            for (int i = 0; i < 11; i++) if (shown[i] == 0f && texts[i].activeSelf) shown[i] = Time.time;
            // Stops at 33 s of game time, with 34 s as the cap.
            return Time.time >= 33f;
        }, 34f);
        // Expected first-show times in seconds; captions 5, 8 and 9 expect 0, so they must not
        // show before 33 s, since an unrecorded time stays 0 and must lie within ±0.05 of 0.
        float[] expected = { 3.1f, 7f, 12f, 15.5f, 18f, 0f, 24f, 32f, 0f, 0f, 32f };
        for (int i = 0; i < 11; i++) Assert.InRange(shown[i], expected[i] - 0.05f, expected[i] + 0.05f);
        Assert.Equal(3f, texts[0].transform.localPosition.x, 2);
        Assert.Equal(0f, texts[1].GetComponent<Text>().color.a, 2);
        Assert.Equal(0f, texts[5].GetComponent<Image>().color.a, 2);
        // The camera has panned from x 0 to x -20.
        Assert.Equal(-20f, GameObject.Find("Main Camera").transform.position.x, 2);
        Assert.True(Find<ProCamera2D>().enabled);
        Assert.Empty(Host.Errors);
    }

    // The tutorial's broken Nell walks in, talks, waits for the attack key, then the lower box talks.
    [Fact]
    public void BrokenNellWalksTalksAndWaitsForTheAttackKey()
    {
        Host.Reset();
        TalkBoxGroupScript talk = null, down = null;
        BrokeNellScript broke = null;
        Host.Build(() =>
        {
            Transform canvas = Make("Canvas").transform;
            Ground(15f, 40f);
            Nell_Script nell = Scenes.Hero(new Vector3(5f, 1f, 0f));
            talk = Scenes.TalkBox(canvas, nell.GetComponent<Rigidbody2D>());
            // Two talk boxes on the same Nell: talk runs the first talk, and down is the lower one
            // that opens after the attack key.
            down = Scenes.TalkBox(canvas, nell.GetComponent<Rigidbody2D>());
            var targets = new GameObject[8];
            for (int i = 0; i < 8; i++) targets[i] = Make("Target" + i, canvas);
            // Targets 1 and 3 get RectTransforms; target 3 starts hidden and must be shown by the
            // J press.
            targets[1].AddComponent<RectTransform>();
            targets[3].AddComponent<RectTransform>();
            targets[3].SetActive(false);
            // Targets 5 and 6 get sounds, which the test checks are playing at their steps.
            Sound(targets[5]);
            Sound(targets[6]);
            broke = Add<BrokeNellScript>(Zone("BrokeNell", 8f).gameObject, "isPart", new bool[5], "nell", nell.gameObject,
                "targetObj", targets, "talkBoxGroup", talk, "talkBoxGroupDown", down);
        });
        GameObject[] obj = Host.Get<GameObject[]>(broke, "targetObj");
        // Holding right walks Nell into the 8-wide zone until the talk opens, with a 5 s cap.
        Host.Press(KeyCode.RightArrow);
        Host.RunUntil(() => talk.isShow, 5f);
        Host.Release(KeyCode.RightArrow);
        GameObject nellObject = GameObject.Find("Nell");
        // Nell, who started at x 5, now stands at x 20 and has lost movement control.
        Assert.Equal(20f, nellObject.transform.position.x, 1);
        Assert.False(nellObject.GetComponent<Nell_Script>().isCanCtrlMoveSys);
        Assert.False(obj[7].activeSelf);
        // Reads until T-S1-2 is shown with its button up, leaving that last press to the mouse.
        List<string> ids = Read(talk, () => talk.readNumber == "T-S1-2" && talk.readButton.activeSelf, 10f);
        // The "" before T-S1-2 is a stretch with no line shown between the two talks.
        Assert.Equal(new[] { "T-S1-1", "T-S1-1-1", "T-S1-1-2", "T-S1-1-3", "", "T-S1-2" }, ids.ToArray());
        // The read button clicked: J here would also count as the attack press in the same frame.
        Host.MouseDown(0);
        Host.Step();
        Host.MouseUp(0);
        // Clicking past T-S1-2 starts target 5's sound.
        Assert.True(obj[5].GetComponent<AudioSource>().isPlaying);
        Host.Run(0.5f);
        // Half a second later target 0 is shown, and one J press hides it and shows target 3.
        Assert.True(obj[0].activeSelf);
        Host.Tap(KeyCode.J);
        Assert.False(obj[0].activeSelf);
        Assert.True(obj[3].activeSelf);
        // The lower box then opens by itself at T-S2-1 within 5 s, together with target 6's sound.
        Host.RunUntil(() => down.isShow, 5f);
        Assert.Equal("T-S2-1", down.readNumber);
        Assert.True(obj[6].GetComponent<AudioSource>().isPlaying);
        Assert.Empty(Host.Errors);
    }

    // The dummy zone turns Nell back with "T-1-1" until all four dummies were hit; then the wall goes.
    [Fact]
    public void DummyZoneHoldsNellBackUntilEveryDummyIsHit()
    {
        Host.Reset();
        TalkBoxGroupScript talk = null;
        var dummies = new FakeDummyScript[4];
        Host.Build(() =>
        {
            Ground(5f, 40f);
            Nell_Script nell = Scenes.Hero(new Vector3(6f, 1f, 0f));
            talk = Scenes.TalkBox(Make("Canvas").transform, nell.GetComponent<Rigidbody2D>());
            for (int i = 0; i < 4; i++)
            {
                // Four dummies at x -6, -4, -2 and 0, all left of Nell's start at x 6.
                GameObject dummy = Make("Dummy" + i, null, new Vector3(-6f + 2f * i, 1f, 0f));
                var life = Zone("DummyHurtArea", 0f).gameObject.AddComponent<IsLifeCheck>();
                // SetParent with false keeps the hurt area's local position, so it moves with its
                // dummy.
                life.transform.SetParent(dummy.transform, false);
                dummies[i] = Add<FakeDummyScript>(dummy, "anim", dummy.AddComponent<Animator>(), "isLifeCheck", life, "isChanged", true);
                Fill(dummies[i]);
            }
            // The check zone knows all four dummies, the wall, Nell and the talk box it opens.
            Add<DummyHurtCheckScript>(Zone("DummyHurtCheck", 10f).gameObject, "dummy", dummies, "wall", Make("Wall"), "nell", nell, "talkBoxGroup", talk);
        });
        Nell_Script hero = Find<Nell_Script>();
        Host.Press(KeyCode.RightArrow);
        Host.RunUntil(() => talk.isShow, 5f);
        Host.Release(KeyCode.RightArrow);
        // Walking into the zone before any dummy was hit opens T-1-1.
        Assert.Equal("T-1-1", talk.readNumber);
        Host.Run(0.3f);
        Assert.False(hero.isCanCtrlMoveSys);
        // x is taken after movement has stopped, so the later check shows that the zone moved Nell
        // back to the left once the talk closed.
        float x = hero.transform.position.x;
        Read(talk, () => !talk.isShow, 5f);
        // 0.6 s after the talk closes, Nell can move again, stands left of where she stopped, and
        // the wall is still there.
        Host.Run(0.6f);
        Assert.True(hero.isCanCtrlMoveSys);
        Assert.True(hero.transform.position.x < x);
        Assert.NotNull(GameObject.Find("Wall"));

        // Nell's attack zone swung through each dummy once.
        GameObject attack = Make("NellAttackZone", null, new Vector3(-20f, 1f, 0f));
        // The attack zone is a kinematic body with a trigger box, parked far left at x -20 between
        // swings.
        attack.AddComponent<Rigidbody2D>().isKinematic = true;
        attack.AddComponent<BoxCollider2D>().isTrigger = true;
        foreach (FakeDummyScript dummy in dummies)
        {
            // Each swing overlaps one dummy for three steps, then stays away from every dummy for
            // 1.2 s, so each dummy sees exactly one entry.
            attack.transform.position = dummy.transform.position;
            Host.Step(3);
            attack.transform.position = new Vector3(-20f, 1f, 0f);
            Host.Run(1.2f);
        }
        // Each dummy counted exactly one hit.
        foreach (FakeDummyScript dummy in dummies) Assert.Equal(1, dummy.GetChangedNumber());
        // Two steps after the last hit the wall is destroyed and the check zone's collider is off.
        Host.Step(2);
        Assert.Null(GameObject.Find("Wall"));
        Assert.False(GameObject.Find("DummyHurtCheck").GetComponent<BoxCollider2D>().enabled);
        Assert.Empty(Host.Errors);
    }

    // The lower box's talk T-S2-1 … T-S2-4-3 zooms in, fades the music and ends in the "I......"
    // typewriter; then angry Nell breaks the window and hands control back.
    [Fact]
    public void AngryNellBreaksTheWindowAfterTheLowerTalk()
    {
        Host.Reset();
        TalkBoxGroupScript down = null;
        AngryNellScene_TScript angry = null;
        Host.Build(() =>
        {
            Ground(15f, 40f);
            Nell_Script nell = Scenes.Hero(new Vector3(20f, 1f, 0f));
            var rb = nell.GetComponent<Rigidbody2D>();
            // Nell starts with X frozen as well as rotation; the end of the test requires
            // FreezeRotation alone, so the scene must release X.
            rb.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
            GameObject camera = Make("Main Camera", null, new Vector3(20f, 0f, -10f));
            var cam = camera.AddComponent<Camera>();
            cam.orthographicSize = 5.625f;
            var pro = camera.AddComponent<ProCamera2D>();
            pro.AddCameraTarget(nell.transform);
            camera.AddComponent<ProCamera2DShake>().ConstantShakePresets.Add(ScriptableObject.CreateInstance<ConstantShakePreset>());
            var blur = camera.AddComponent<ImageEffect_RadialBlur>();
            blur.enabled = false;
            Transform canvas = Make("Canvas").transform;
            down = Scenes.TalkBox(canvas, rb);
            GameObject size = Make("CameraSizeReference");
            // The zoom limits set here are what the later checks rely on: the size drops to at
            // most 2.813, just above minSize, and returns to 5.625, which is maxSize and the
            // starting size.
            Add<CameraSizeSetScript>(down.gameObject, "camera", cam, "reference", size, "minSize", 2.8125f, "maxSize", 5.625f);
            // The broken box's "I......", typing as soon as the talk's end shows it.
            GameObject typer = Make("TalkBoxDownScriptX", canvas);
            Fill(Add<TalkBoxSceneT_1Script>(typer, "text", typer.AddComponent<Text>(), "isType", true));
            // The typer starts hidden with isType on; the talk's end must show it, and isType must
            // be off once the text has been typed.
            typer.SetActive(false);
            // Builds an object that is already inactive. The later GameObject.Find checks skip
            // inactive objects, as Unity's does, so a NotNull result shows the scene activated it.
            GameObject Hidden(string name)
            {
                GameObject go = Make(name);
                go.SetActive(false);
                return go;
            }
            GameObject body = Make("AngryNell");
            body.AddComponent<Animator>().Play("AngryNellNormal");
            GameObject glass = Hidden("WinGlassGroup");
            // With a gravity scale of 0 the glass keeps exactly the velocity the scene gives it,
            // so the later (0, 2) check can be exact.
            glass.AddComponent<Rigidbody2D>().gravityScale = 0f;
            var fly = Add<TextFly>(Make("TextFly"), "isText", false);
            Host.Set(fly, "textGroup", fly);
            angry = Add<AngryNellScene_TScript>(body, "camera", cam, "cameraReference", size, "objectShake", camera.GetComponent<ProCamera2DShake>(),
                "bGM", Bgm("BGM"), "talkBoxDown", down.gameObject, "talkBoxDownScriptX", typer, "nell_Script", nell,
                "nellFaceImage", new[] { Make("Face0"), Hidden("Face1") }, "imageEffect_RadialBlur", blur, "textFly", fly,
                "winBreakBefore", Make("WinBreakBefore"), "winBreakLater", Hidden("WinBreakLater"), "winGlassGroup", glass,
                "animatorNell", Hidden("NellAnimator"), "rigidbody2D", rb, "trTalkBox", Hidden("TrTalkBox"), "proCamera2D", pro,
                "kickSound", Hidden("KickSound"), "gamePadVibrate", Make("GamePad").AddComponent<GamePadVibrateScript>());
            Fill(angry);
            // The angry body is built active and then hidden, so the talk must be what shows it.
            body.SetActive(false);
            // down's target slots: 0 is the camera, 1 the tutorial panel that shakes, 2 the music,
            // 3 the attack hint hidden during the talk, 4 the angry body shown by T-S2-3, and 5
            // the typer.
            down.targetObj[0] = camera;
            down.targetObj[1] = Make("TutorialPanel", canvas);
            down.targetObj[1].AddComponent<ObjectShakeScript>();
            down.targetObj[2] = GameObject.Find("BGM");
            down.targetObj[3] = Make("AttackHint", canvas);
            down.targetObj[4] = body;
            down.targetObj[5] = typer;
        });
        Host.Step();
        // As BrokeNellScript.TalkBoxDownShow opens it.
        down.isShow = true;
        down.StartTalk("T-S2-1");
        Camera cam = Find<Camera>();
        BGMVolumeCtrlScript bgm = Find<BGMVolumeCtrlScript>();
        var typer = Host.Get<GameObject>(angry, "talkBoxDownScriptX").GetComponent<TalkBoxSceneT_1Script>();
        // Reading up to T-S2-3 shows only T-S2-1 and T-S2-2. By then ProCamera2D is off, the panel
        // shakes, the hint is hidden and the angry body is active.
        List<string> ids = Read(down, () => down.readNumber == "T-S2-3", 10f);
        Assert.Equal(new[] { "T-S2-1", "T-S2-2" }, ids.ToArray());
        Assert.False(cam.GetComponent<ProCamera2D>().enabled);
        Assert.True(Find<ObjectShakeScript>().isShake);
        Assert.False(down.targetObj[3].activeSelf);
        Assert.True(angry.gameObject.activeSelf);
        // Then through T-S2-3 … T-S2-4-3, until the box shows no id at the talk's end.
        ids = Read(down, () => down.readNumber == "", 30f);
        Assert.Equal(new[] { "T-S2-3", "T-S2-4", "T-S2-4-1", "T-S2-4-2", "T-S2-4-3" }, ids.ToArray());
        Assert.True(angry.isTalkOver);
        Assert.True(typer.gameObject.activeSelf);

        Nell_Script nell = Find<Nell_Script>();
        // Waits up to 6 s for nellClotherGroup to become -1. By then the camera has zoomed to
        // about minSize, the music is at 0 and the typer has typed its full text.
        Assert.True(Host.RunUntil(() => nell.nellClotherGroup == -1, 6f));
        Assert.True(cam.orthographicSize <= 2.813f);
        Assert.Equal(0f, bgm.adjustVolume);
        Assert.False(typer.isType);
        Assert.Equal("I........................", Host.Get<Text>(typer, "text").text);
        Assert.False(down.gameObject.activeSelf);
        Assert.InRange(cam.transform.position.y, -1.31f, -1.29f);
        var blur = cam.GetComponent<ImageEffect_RadialBlur>();
        Assert.True(Host.RunUntil(() => blur.enabled, 1f));
        Assert.Null(GameObject.Find("Face0"));
        Assert.NotNull(GameObject.Find("Face1"));
        // GamePad keeps the last motor levels it was given, so 1 here and 0 at the end show that a
        // vibration started and then stopped.
        Assert.Equal(1f, XInputDotNetPure.GamePad.LeftMotor);
        Assert.True(Host.Get<GameObject>(angry, "talkBoxBrokenRootEN").activeSelf);
        Assert.False(typer.gameObject.activeSelf);

        var fly = Host.Get<TextFly>(angry, "textFly");
        Assert.True(Host.RunUntil(() => fly.isFly, 1f));
        Assert.Null(GameObject.Find("WinBreakBefore"));
        Assert.NotNull(GameObject.Find("WinBreakLater"));
        Assert.Equal(new Vector2(0f, 2f), GameObject.Find("WinGlassGroup").GetComponent<Rigidbody2D>().velocity);
        Assert.NotNull(GameObject.Find("KickSound"));
        // After 2.3 s more the zoom is back at 5.625 and the blur is off, while ProCamera2D stays
        // off until 0.2 s later.
        Host.Run(2.3f);
        Assert.False(cam.GetComponent<ProCamera2D>().enabled);
        Assert.False(blur.enabled);
        Assert.Equal(5.625f, cam.orthographicSize, 3);
        Host.Run(0.2f);
        Assert.True(cam.GetComponent<ProCamera2D>().enabled);
        Assert.NotNull(GameObject.Find("TrTalkBox"));
        Assert.NotNull(GameObject.Find("NellAnimator"));
        // Only FreezeRotation remains, so the scene released the frozen X it started with.
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation, nell.GetComponent<Rigidbody2D>().constraints);
        Assert.False(angry.gameObject.activeSelf);
        Assert.Equal(0f, XInputDotNetPure.GamePad.LeftMotor);
        Assert.Empty(Host.Errors);
    }

    // From the map's shop button into the shop, where the story for the last stage cleared plays
    // through its talk and hands over the playable Nell.
    [Theory]
    [InlineData("StageClear1-1", 0, "Shop-1-A28", "StoryComplete1-1", 9, -19.2f)]
    [InlineData("StageClear1-2", 1, "Shop-1-B21", "StoryComplete1-2", 9, -19.34f)]
    [InlineData("StageClear1-3", 2, "Shop-1-C34", "StoryComplete1-3", 9, 12.62f)]
    [InlineData("StageClear1-6", 3, "Shop-1-D24", "StoryComplete1-4", 1, 0f)]
    public void ShopStoryPlaysFromTheMapToItsEnd(string cleared, int story, string lastLine, string complete, int sceneAfter, float nellX)
    {
        Host.Reset();
        // Only this one stage is marked cleared, so exactly one story is waiting to be told.
        PlayerPrefs.SetInt(cleared, 1);
        Host.Scenes[1] = Map;
        Host.Scenes[9] = Shop;
        Host.LoadScene(1);
        Find<ShopButtonScript>().ShopButton();
        // The map's shop button leads to scene 9 within 1.1 s.
        Assert.True(Host.RunUntil(() => Host.ActiveScene == 9, 1.1f));
        GameObject[] stories = Host.Get<GameObject[]>(Find<ShopScenesCtrlScript>(), "shopScenesScripted");
        // Of the four story objects, only the picked one is active.
        for (int i = 0; i < 4; i++) Assert.Equal(i == story, stories[i].activeSelf);
        var script = stories[story].transform.Find("Script").GetComponent<ShopScenesScriptCtrl>();
        Host.Step();
        // While the story runs, the shopkeeper and the exit area are hidden.
        Assert.False(script.shopCharacter.activeSelf);
        Assert.False(script.exitArea.activeSelf);
        var talk = Find<TalkBoxGroupScript>();
        // Reads until the story's StoryComplete key is saved as 1, with a 200 s cap.
        List<string> ids = Read(talk, () => PlayerPrefs.GetInt(complete) == 1, 200f);
        // The last non-empty id shown is the story's final line.
        Assert.Equal(lastLine, ids.FindLast(id => id != ""));
        Host.Run(2.5f);
        Assert.Equal(sceneAfter, Host.ActiveScene);
        // The last row's story leaves for the map (scene 1), so the shop checks and nellX apply
        // only to stories 0 to 2.
        if (sceneAfter == 9)
        {
            Assert.False(stories[story].activeSelf);
            Assert.True(script.shopCharacter.activeSelf);
            Assert.True(script.exitArea.activeSelf);
            Assert.Equal(nellX, script.nellPlayer.transform.position.x, 1);
        }
        Assert.Empty(Host.Errors);
    }

    // In the shop, Nell walks to the counter, opens the window, buys a tail with coins, closes
    // the window and walks out to the map.
    [Fact]
    public void ShopBuyThenExitToTheMap()
    {
        Host.Reset();
        // 30 coins and 3 lives: the tail at 25 leaves 5 coins and gives 4 lives.
        PlayerPrefs.SetInt("coin", 30);
        PlayerPrefs.SetInt("life", 3);
        PlayerPrefs.SetInt("VolumeSilence", 1);
        PlayerPrefs.SetFloat("Volume", 1f);
        Host.Scenes[9] = Shop;
        Host.LoadScene(9);
        GameObject nell = GameObject.Find("Nell"), window = Host.Get<GameObject>(Find<ShopingButtonCtrlScript>(), "shopWin");
        Host.Press(KeyCode.RightArrow);
        // Walks right until a ShopPrompt object is active, meaning Nell has reached the counter.
        Assert.True(Host.RunUntil(() => GameObject.Find("ShopPrompt") != null, 3f));
        Host.Release(KeyCode.RightArrow);
        Host.Step(10);
        // Ten steps after the key is released, J opens the window and freezes Nell completely.
        Host.Tap(KeyCode.J);
        Assert.True(window.activeSelf);
        Assert.Equal(RigidbodyConstraints2D.FreezeAll, nell.GetComponent<Rigidbody2D>().constraints);

        window.transform.Find("Item1").GetComponent<ShopItem>().ItemClick();
        var offer = Find<ShopTalkBoxScript>();
        Text text = Host.Get<Text>(offer, "UIText");
        Host.Run(2f);
        Assert.Equal("The tail will get you 1up,do you want\nto buy? Only costs 25.", text.text);
        offer.YesButton();
        Host.Run(1f);
        Assert.Equal("Thank you.", text.text);
        Assert.Equal(5, PlayerPrefs.GetInt("coin"));
        Assert.Equal(4, PlayerPrefs.GetInt("life"));
        Find<ShopingButtonCtrlScript>().CloseWin();
        Assert.False(window.activeSelf);
        // Closing the window frees Nell's position again and leaves only her rotation frozen.
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation, nell.GetComponent<Rigidbody2D>().constraints);

        Host.Press(KeyCode.RightArrow);
        // Walks right again until Nell is frozen completely, which here marks reaching the exit.
        Assert.True(Host.RunUntil(() => nell.GetComponent<Rigidbody2D>().constraints == RigidbodyConstraints2D.FreezeAll, 5f));
        Host.Release(KeyCode.RightArrow);
        Assert.Equal(2, PlayerPrefs.GetInt("BGM_Loop"));
        AudioSource bgm = GameObject.Find("BGM").GetComponent<AudioSource>();
        // 1.9 s later the shop is still loaded and its music is fading, and the map follows within
        // another 0.2 s.
        Host.Run(1.9f);
        Assert.Equal(9, Host.ActiveScene);
        Assert.InRange(bgm.volume, 0.05f, 0.5f);
        Assert.True(Host.RunUntil(() => Host.ActiveScene == 1, 0.2f));
        Assert.Empty(Host.Errors);
    }

    // The counter's prices: what Yes buys for the coins held, and what Leo answers.
    [Theory]
    [InlineData(1, 24, 0, 24, 3, 0, "")]
    [InlineData(2, 100, 0, 0, 8, 0, "Thank you.")]
    [InlineData(2, 99, 0, 99, 3, 0, "")]
    [InlineData(3, 300, 0, 0, 3, 1, "Thank you.")]
    [InlineData(3, 299, 0, 299, 3, 0, "")]
    [InlineData(3, 500, 1, 500, 3, 1, "You already have a shield. There's no need to buy any more.")]
    [InlineData(6, 0, 0, 0, 99, 0, "Thank you.")]
    public void ShopItemsCostTheirPrice(int item, int coin, int shield, int coinAfter, int lifeAfter, int shieldAfter, string reply)
    {
        // Columns: item, coins and shield held, then the coins, lives and shields expected after,
        // and the reply. Item 1 fails at 24; item 2 buys five lives at 100 and fails at 99; item 3
        // buys the shield at 300, fails at 299 and is refused when one is held; item 6 costs
        // nothing and sets lives to 99.
        Host.Reset();
        PlayerPrefs.SetInt("coin", coin);
        PlayerPrefs.SetInt("life", 3);
        PlayerPrefs.SetInt("Shield", shield);
        Host.Scenes[9] = Shop;
        Host.LoadScene(9);
        Find<ShopingButtonCtrlScript>().OpenWin();
        var offer = Find<ShopTalkBoxScript>();
        // Items are found as siblings of the offer box.
        offer.transform.parent.Find("Item" + item).GetComponent<ShopItem>().ItemClick();
        Host.Run(3f);
        GameObject yes = Host.Get<GameObject>(offer, "YesButtonObject");
        // Yes is pressed only if the offer shows it, so when it is hidden the coins stay as they
        // were.
        if (yes.activeSelf) offer.YesButton();
        Host.Run(1f);
        string text = Host.Get<Text>(offer, "UIText").text;
        // An empty reply in the row accepts any of the three refusal texts.
        if (reply == "") Assert.Contains(text, new[] { "You don't have enough money, sorry.", "You need more money, first.", "We would not do business at a loss,\nyou know." });
        else Assert.Equal(reply, text);
        Assert.Equal(coinAfter, PlayerPrefs.GetInt("coin"));
        Assert.Equal(lifeAfter, PlayerPrefs.GetInt("life"));
        Assert.Equal(shieldAfter, PlayerPrefs.GetInt("Shield"));
        offer.NoButton();
        // No closes the offer box in every row.
        Assert.False(offer.gameObject.activeSelf);
        Assert.Empty(Host.Errors);
    }

    // Which story the shop plays: the first stage cleared whose story is not yet told.
    [Theory]
    [InlineData(new[] { "StageClear1-1", "StageClear1-2" }, 0)]
    [InlineData(new[] { "StageClear1-1", "StoryComplete1-1", "StageClear1-6" }, 3)]
    [InlineData(new[] { "StageClear1-6", "StoryComplete1-4" }, -1)]
    public void ShopPicksTheFirstUntoldStory(string[] keys, int story)
    {
        // Story 3 belongs to StageClear1-6 and StoryComplete1-4. In the last row that story is
        // already told, so -1 means none of the four story objects is active.
        Host.Reset();
        foreach (string key in keys) PlayerPrefs.SetInt(key, 1);
        Host.Scenes[9] = Shop;
        Host.LoadScene(9);
        GameObject[] stories = Host.Get<GameObject[]>(Find<ShopScenesCtrlScript>(), "shopScenesScripted");
        for (int i = 0; i < 4; i++) Assert.Equal(i == story, stories[i].activeSelf);
    }

    /// <summary>
    /// Menu types by slot; the slot index is shared with outfitItems, the tabs and the theory rows
    /// below.
    /// </summary>
    static readonly Type[] outfitMenus = { typeof(EquipmentItem_HatScript), typeof(EquipmentItem_ClotherScript), typeof(EquipmentItem_TrousersScript),
        typeof(EquipmentItem_ShoesScript), typeof(EquipmentItem_OrnamentScript), typeof(EquipmentItem_PendantsScript), typeof(EquipmentItem_CapeScript), typeof(EquipmentItem_FaceScript) };
    /// <summary>
    /// Item count per slot in the same order: hat 8, clothes 11, trousers 2, shoes 3, ornament 5,
    /// pendants 5, cape 9, face 1.
    /// </summary>
    static readonly int[] outfitItems = { 8, 11, 2, 3, 5, 5, 9, 1 };

    // The outfit panel of scene 1: the open button, the tabs, and a grid of items per slot.
    static void Outfits()
    {
        Transform canvas = Make("Canvas").transform;
        GameObject panel = Make("EquipmentWin", canvas);
        // The closed panel sits at x -1000; opening it moves it to 0.
        panel.AddComponent<RectTransform>().localPosition = new Vector3(-1000f, 0f, 0f);
        Fill(Add<EquipmentButtonScript>(Make("EquipmentButton", canvas), "fade", Scenes.Fade("Fade", canvas), "equipmentPanel", panel));
        var labels = new GameObject[8];
        var grids = new GameObject[8];
        for (int m = 0; m < 8; m++)
        {
            labels[m] = Make("Label" + m, panel.transform);
            grids[m] = Make(outfitMenus[m].Name, panel.transform);
            var items = new GameObject[outfitItems[m]];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = Make("Item" + i, grids[m].transform);
                Make("image", items[i].transform);
            }
            Component menu = grids[m].AddComponent(outfitMenus[m]);
            // Each menu gets its own hidden Worn marker, which the tests expect to find moved
            // under the worn item.
            GameObject worn = Make("Worn", panel.transform);
            worn.SetActive(false);
            Host.Set(menu, "equipmentItemLabel", worn);
            Host.Set(menu, "equipmentItem", items);
            Host.Set(menu, "isEquipmentItem", new bool[items.Length]);
            // Preview parent; the tests count its children to see whether a preview was placed.
            Host.Set(menu, "targetShowPosition", Make("Preview" + m, panel.transform).transform);
        }
        Fill(Add<EquipmentLabelScript>(Make("EquipmentLabel", panel.transform), "label", labels, "itemGrid", grids));
    }

    // Nell's paper doll: per slot five groups of six layers, all hidden until worn.
    static PaperDollScript Doll()
    {
        var doll = Make("PaperDoll").AddComponent<PaperDollScript>();
        // Every public instance field declared on PaperDollScript gets five groups, and SetValue
        // expects each such field to take a GameObject[].
        foreach (FieldInfo f in typeof(PaperDollScript).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            var groups = new GameObject[5];
            for (int g = 0; g < 5; g++)
            {
                groups[g] = Make(f.Name + g, doll.transform);
                // Each group's PaperObjectScript holds six hidden, animated layers, indexed by
                // item number.
                var layers = groups[g].AddComponent<PaperObjectScript>().paperDoll = new GameObject[6];
                for (int n = 0; n < 6; n++)
                {
                    layers[n] = Make("Layer" + n, groups[g].transform);
                    layers[n].AddComponent<Animator>();
                    layers[n].SetActive(false);
                }
            }
            f.SetValue(doll, groups);
        }
        return doll;
    }

    // A player's double click on an item, a moment after the tab opened.
    static void Pick(Component menu, string item)
    {
        Host.Run(0.3f);
        // The item's method is found by name, e.g. equipmentItem08; the two calls six steps apart
        // make the double click.
        var method = menu.GetType().GetMethod(item);
        method.Invoke(menu, null);
        Host.Step(6);
        method.Invoke(menu, null);
        Host.Step();
    }

    // A cape picked in the outfit menu (the first hat and clothes worn by default); the stage's
    // Nell wears them.
    [Fact]
    public void OutfitPickedInTheMenuIsWornInTheStage()
    {
        Host.Reset();
        PaperDollScript doll = null;
        Host.Scenes[1] = Outfits;
        Host.Scenes[2] = () =>
        {
            Ground(0f, 20f);
            Nell_Script hero = Scenes.Hero(new Vector3(0f, 1f, 0f));
            Host.Set(hero, "isUsePaperDoll", true);
            // This stage's Nell uses the paper doll built here, kept in doll for the checks.
            Host.Set(hero, "paperDollScript", doll = Doll());
        };
        Host.LoadScene(1);
        Host.Step();
        var tabs = Find<EquipmentLabelScript>();
        Find<EquipmentButtonScript>().EquipmentButton();
        Assert.Equal(Vector3.zero, GameObject.Find("EquipmentWin").transform.localPosition);
        tabs.CapeButtonPush();
        var cape = Find<EquipmentItem_CapeScript>();
        Pick(cape, "equipmentItem08");
        // Item 08 of the cape menu saves group 1 and number 1.
        Assert.Equal(1, PlayerPrefs.GetInt("nellCapeGroup"));
        Assert.Equal(1, PlayerPrefs.GetInt("nellCapeNumber"));
        tabs.HatButtonPush();
        // Switching to the hat tab hides the cape menu.
        Assert.False(cape.gameObject.activeSelf);
        Find<EquipmentButtonScript>().EquipmentClose();
        Assert.Equal(-1000f, GameObject.Find("EquipmentWin").transform.localPosition.x);

        Host.LoadScene(2);
        Host.Step(2);
        // In the stage, group 1 layer 1 shows in both cape groups, while hat and clothes fall back
        // to group 0 layer 0.
        Assert.True(doll.capeGroup[1].GetComponent<PaperObjectScript>().paperDoll[1].activeSelf);
        Assert.True(doll.capeGroupAhead[1].GetComponent<PaperObjectScript>().paperDoll[1].activeSelf);
        Assert.True(doll.hatGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].activeSelf);
        Assert.True(doll.clothesGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].activeSelf);
        Assert.Empty(Host.Errors);
    }

    // Each slot's menu: a double click saves the item's group and number, the next visit restores
    // it, and a double click on the worn item takes it off (-1/-1).
    [Theory]
    [InlineData(0, "Hat", "equipmentItem06", "nellHat", 1, 0)]
    [InlineData(1, "Clother", "equipmentItem09", "nellClother", 2, 0)]
    [InlineData(2, "Trousers", "equipmentItem02", "nellTrousers", 1, 0)]
    [InlineData(3, "Shoes", "equipmentItem03", "nellShoes", 2, 0)]
    [InlineData(4, "Ornament", "equipmentItem05", "nellFaceOrnament", 0, 4)]
    [InlineData(5, "Pendants", "equipmentItem04", "nellPendants", 0, 3)]
    [InlineData(6, "Cape", "equipmentItem06", "nellCape", 0, 5)]
    [InlineData(7, "Face", "equipmentItem01", "nellFace", 0, 0)]
    public void OutfitMenuSavesRestoresAndTakesOff(int slot, string tab, string item, string key, int group, int number)
    {
        Host.Reset();
        // Both keys start at -1, so nothing is worn before the pick.
        PlayerPrefs.SetInt(key + "Group", -1);
        PlayerPrefs.SetInt(key + "Number", -1);
        Host.Scenes[1] = Outfits;
        // "equipmentItem" is 13 characters long, so equipmentItem06 gives "06", then 6, then
        // Item5: the methods count from 1 and the items from 0.
        string itemName = "Item" + (int.Parse(item.Substring(13)) - 1);
        // Opens the slot's tab through its ButtonPush method and returns that slot's menu from the
        // tab script's grids.
        Component Open()
        {
            var tabs = Find<EquipmentLabelScript>();
            tabs.GetType().GetMethod(tab + "ButtonPush").Invoke(tabs, null);
            return Host.Get<GameObject[]>(tabs, "itemGrid")[slot].GetComponent(outfitMenus[slot]);
        }
        Host.LoadScene(1);
        Host.Step();
        Component menu = Open();
        Pick(menu, item);
        Assert.Equal(group, PlayerPrefs.GetInt(key + "Group"));
        Assert.Equal(number, PlayerPrefs.GetInt(key + "Number"));

        // Reloading scene 1 checks that the pick is restored from the saved keys.
        Host.LoadScene(1);
        Host.Step();
        menu = Open();
        GameObject worn = Host.Get<GameObject>(menu, "equipmentItemLabel");
        Assert.True(worn.activeSelf);
        // The Worn marker now sits under the picked item.
        Assert.Equal(itemName, worn.transform.parent.name);
        Assert.Equal(1, Host.Get<Transform>(menu, "targetShowPosition").childCount);
        // A second double click on the same item takes it off.
        Pick(menu, item);
        Assert.False(worn.activeSelf);
        Assert.Equal(-1, PlayerPrefs.GetInt(key + "Group"));
        Assert.Equal(-1, PlayerPrefs.GetInt(key + "Number"));
        Assert.Equal(0, Host.Get<Transform>(menu, "targetShowPosition").childCount);
        Assert.Empty(Host.Errors);
    }

    // A stage (scene 3) as the settings see it: the panel with its widgets, the stage music that
    // carries over, and a sound effect.
    static void SettingsStage()
    {
        Transform canvas = Make("Canvas").transform;
        GameObject panel = Make("SettingPanel", canvas);
        // The closed panel sits at x -500; an open panel is at 0.
        panel.AddComponent<RectTransform>().localPosition = new Vector3(-500f, 0f, 0f);
        // The settings tests expect these two objects to be active only while the panel is open.
        Add<SetingDisableScript>(panel, "targetObject", new[] { Make("PanelOnly0", canvas), Make("PanelOnly1", canvas) });
        GameObject music = Make("BGM");
        var source = music.AddComponent<AudioSource>();
        // Music at 0.8 and the effect at 0.6 are the base levels that the volume checks scale.
        source.volume = 0.8f;
        source.playOnAwake = false;
        source.loop = true;
        Fill(Add<BGMVolumeCtrlScript>(music, "audio", source));
        music.AddComponent<StageBGMLoopPlaybackScript>();
        GameObject effect = Make("Waterfall");
        effect.AddComponent<AudioSource>().loop = true;
        effect.GetComponent<AudioSource>().volume = 0.6f;
        effect.AddComponent<SoundEffectCtrlScript>();
        Fill(Add<SettingButton>(Make("SettingButton", canvas), "settingPanel", panel, "fade", Scenes.Fade("Backdrop", canvas),
            "fadeAll", Scenes.Fade("FadeAll", canvas), "BGM", new[] { source }));
        foreach (string mode in new[] { "VolumeS", "VolumeT", "SoundEffectS", "SoundEffectT" })
        {
            // Widget<T> later finds each of these by its mode name.
            GameObject widget = Make(mode, panel.transform);
            Add<VolumeUIScript>(widget, "modeName", mode, "slider", widget.AddComponent<Slider>(), "toggle", widget.AddComponent<Toggle>());
        }
    }

    static T Widget<T>(string mode) where T : Component { return GameObject.Find(mode).GetComponent<T>(); }

    // Escape in a stage opens the settings (game paused, sound effects paused); the sliders and
    // the mute toggle change the music at once; Escape closes it again.
    [Fact]
    public void SettingsPauseTheStageAndSetTheVolumes()
    {
        Host.Reset();
        // Both levels are 1 and both silence flags are 1, and the mute toggles start off, so a
        // silence flag of 1 means the sound is on.
        PlayerPrefs.SetFloat("Volume", 1f);
        PlayerPrefs.SetInt("VolumeSilence", 1);
        PlayerPrefs.SetFloat("SoundEffect", 1f);
        PlayerPrefs.SetInt("SoundSilence", 1);
        Host.Scenes[3] = SettingsStage;
        Host.LoadScene(3);
        Host.Step(2);
        AudioSource music = GameObject.Find("BGM").GetComponent<AudioSource>(), effect = GameObject.Find("Waterfall").GetComponent<AudioSource>();
        Transform panel = GameObject.Find("SettingPanel").transform;
        Assert.Equal(0.8f, music.volume, 3);
        Assert.True(effect.isPlaying);
        Assert.Equal(1f, Widget<Slider>("VolumeS").value);
        Assert.False(Widget<Toggle>("VolumeT").isOn);
        Assert.False(Widget<Toggle>("SoundEffectT").isOn);

        // Escape in a stage pauses time, moves the panel to x 0, saves IsSettingOpen as 1, shows
        // the panel-only objects and pauses the effect.
        Host.Tap(KeyCode.Escape);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0f, panel.localPosition.x);
        Assert.Equal(1, PlayerPrefs.GetInt("IsSettingOpen"));
        Assert.NotNull(GameObject.Find("PanelOnly0"));
        Assert.False(effect.isPlaying);

        // Setting a slider value does not call a script here, so each change is followed by its
        // handler: music 0.8 × 0.5 = 0.4, effect 0.6 × 0.5 = 0.3.
        Widget<Slider>("VolumeS").value = 0.5f;
        Widget<VolumeUIScript>("VolumeS").SetVolume();
        Widget<Slider>("SoundEffectS").value = 0.5f;
        Widget<VolumeUIScript>("SoundEffectS").SetSoundEffect();
        Host.Step();
        Assert.Equal(0.4f, music.volume, 3);
        Assert.Equal(0.3f, effect.volume, 3);
        // Turning the music toggle on saves VolumeSilence as 0 and mutes the music.
        Widget<Toggle>("VolumeT").isOn = true;
        Widget<VolumeUIScript>("VolumeT").SetVolumeSilence();
        Host.Step();
        Assert.Equal(0, PlayerPrefs.GetInt("VolumeSilence"));
        Assert.Equal(0f, music.volume);

        // A second Escape undoes every change the first one made.
        Host.Tap(KeyCode.Escape);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(-500f, panel.localPosition.x);
        Assert.Equal(0, PlayerPrefs.GetInt("IsSettingOpen"));
        Assert.Null(GameObject.Find("PanelOnly0"));
        Assert.True(effect.isPlaying);
        Assert.Empty(Host.Errors);
    }

    // The stage music claims BGM_Loop and carries over a restart of the stage; leaving through
    // the settings' exit fades it and the map stops it.
    [Fact]
    public void StageMusicCarriesOverARestartAndStopsAtTheMap()
    {
        Host.Reset();
        PlayerPrefs.SetFloat("Volume", 1f);
        PlayerPrefs.SetInt("VolumeSilence", 1);
        Host.Scenes[3] = SettingsStage;
        Host.LoadScene(3);
        Host.Step(2);
        AudioSource music = GameObject.Find("BGM").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);
        // BGM_Loop 1 marks stage music as playing.
        Assert.Equal(1, PlayerPrefs.GetInt("BGM_Loop"));

        // Reloading the same stage keeps the first music source and leaves only one loop script,
        // so the new scene's copy does not stay.
        Host.LoadScene(3);
        Host.Step(2);
        Assert.Same(music, Find<StageBGMLoopPlaybackScript>().GetComponent<AudioSource>());
        Assert.Single(UnityEngine.Object.FindObjectsOfType<StageBGMLoopPlaybackScript>());
        Assert.True(music.isPlaying);

        var settings = Find<SettingButton>();
        // Opening the settings in the stage and then pressing exit resumes time and sets BGM_Loop
        // to 2.
        settings.SettingButtonClickGameStage();
        settings.ExutButton();
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(2, PlayerPrefs.GetInt("BGM_Loop"));
        // Half a second into the exit the music is fading, and the map follows within 1.6 s; there
        // BGM_Loop returns to 0 and the loop script is gone.
        Host.Run(0.5f);
        Assert.InRange(music.volume, 0f, 0.5f);
        Assert.True(Host.RunUntil(() => Host.ActiveScene == 1, 1.6f));
        Host.Step(2);
        Assert.Equal(0, PlayerPrefs.GetInt("BGM_Loop"));
        Assert.Null(Find<StageBGMLoopPlaybackScript>());
        Assert.Empty(Host.Errors);
    }

    // A sound effect in a scene with no settings panel plays at its saved level.
    [Fact]
    public void EffectsPlayWhereNoSettingsPanelIs()
    {
        Host.Reset();
        PlayerPrefs.SetFloat("SoundEffect", 0.5f);
        PlayerPrefs.SetInt("SoundSilence", 1);
        AudioSource effect = null;
        Host.Build(() =>
        {
            effect = Make("Waterfall").AddComponent<AudioSource>();
            effect.volume = 0.6f;
            effect.gameObject.AddComponent<SoundEffectCtrlScript>();
        });
        Host.Run(0.2f);
        // With no panel in the scene, the effect is scaled once: 0.6 × 0.5 = 0.3.
        Assert.Equal(0.3f, effect.volume, 3);
        Assert.Empty(Host.Errors);
    }

    // On the map Escape does nothing; the settings button opens the panel without pausing, and a
    // fading-in sound effect rises to its level at fadeInSpeed per second while the panel is open.
    [Fact]
    public void OnTheMapSettingsOpenWithoutPauseAndEffectsFadeIn()
    {
        Host.Reset();
        PlayerPrefs.SetFloat("SoundEffect", 1f);
        PlayerPrefs.SetInt("SoundSilence", 1);
        // The stage builder is loaded under the map's index 1, so the settings behave as they do
        // on the map.
        Host.Scenes[1] = SettingsStage;
        Host.LoadScene(1);
        // isFadeIn is set before the first step so the effect starts by fading in.
        Host.Set(Find<SoundEffectCtrlScript>(), "isFadeIn", true);
        Host.Step();
        Transform panel = GameObject.Find("SettingPanel").transform;
        // On the map, Escape leaves the panel closed at -500.
        Host.Tap(KeyCode.Escape);
        Assert.Equal(-500f, panel.localPosition.x);
        var settings = Find<SettingButton>();
        // The button opens the panel while time keeps running at 1.
        settings.SettingButtonClick();
        Assert.Equal(0f, panel.localPosition.x);
        Assert.Equal(1f, Time.timeScale);
        AudioSource effect = GameObject.Find("Waterfall").GetComponent<AudioSource>();
        // After 0.5 s the effect is near 0.3, and after 1.5 s it holds at 0.6: a rise of about 0.6
        // per second that stops at the level of 0.6 × 1.
        Host.Run(0.5f);
        Assert.InRange(effect.volume, 0.27f, 0.33f);
        Host.Run(1f);
        Assert.InRange(effect.volume, 0.6f, 0.61f);
        settings.SettingWindowClose();
        Assert.Equal(-500f, panel.localPosition.x);
        Assert.Equal(0, PlayerPrefs.GetInt("IsSettingOpen"));
    }
}
