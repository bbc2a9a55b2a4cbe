// Stage flow: the stage-select map, the road reveal, the stage finales, stage 1-5's and the tutorial's
// ends, checkpoints and achievements, each driven through the game's own scripts.
using System.Linq;
using System.Reflection;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using Xunit;
using static SceneKit;

[Collection("engine")]
public class StageFlowTests
{
    static T Find<T>() where T : Object { return Object.FindObjectOfType<T>(); }

    static StageTilemapScript OpenMap()
    {
        Host.Reset();
        Host.PrintErrors = false;
        Scenes.Register();
        Host.LoadScene(1);
        Host.Step(2);
        return Find<StageTilemapScript>();
    }

    static void Near(float expected, float actual, float within = 0.01f) { Assert.InRange(actual, expected - within, expected + within); }

    static void Click(int cellX, int cellY)
    {
        Host.MousePosition(Camera.main.WorldToScreenPoint(new Vector3(cellX + 0.5f, cellY + 0.5f, 0f)));
        Host.MouseDown(0); Host.Step(); Host.MouseUp(0); Host.Step();
    }

    const string StageKeys = "1-1,1-2,1-3,1-4,1-5,1-6,BGM_Loop,SupperBlackMouseAttack1-1,isStagePlaying,1-3LeoRead1,1-3LeoRead2,1-6LeoRead,1-6TLeoRead,BangTalkBoxPart1,BangTalkBoxPart2,BangTalkBoxPart3";

    // A locked cell does nothing; once its road is shown the cell opens its window, and the yes
    // button resets that stage's keys (and only those) and loads its scene a second later.
    [Theory]
    [InlineData("1-1", -5, 1, null, 2, "1-1,BGM_Loop,SupperBlackMouseAttack1-1,isStagePlaying")]
    [InlineData("1-2", -3, 1, "StageRoadShow1-2", 3, "1-2,BGM_Loop,isStagePlaying")]
    [InlineData("1-3", -3, 0, "StageRoadShow1-3", 4, "1-3,BGM_Loop,isStagePlaying,1-3LeoRead1,1-3LeoRead2")]
    [InlineData("1-4", -1, 0, "StageRoadShow1-4", 8, "BGM_Loop,1-6,1-6LeoRead,1-6TLeoRead,isStagePlaying")]
    [InlineData("1-4.1", 2, 0, "StageRoadShow1-4", 5, "1-4,BGM_Loop,isStagePlaying")]
    [InlineData("1-5", 5, 0, "StageRoadShow1-5", 7, "1-5,BGM_Loop,BangTalkBoxPart1,BangTalkBoxPart2,BangTalkBoxPart3,isStagePlaying")]
    public void MapCellEntersItsStage(string label, int x, int y, string unlockKey, int scene, string resetKeys)
    {
        var map = OpenMap();
        foreach (string key in StageKeys.Split(',')) PlayerPrefs.SetInt(key, 7);
        var info = Find<StageInformationTextScript>();
        var select = map.selectDotMap;
        if (unlockKey != null)
        {
            Click(x, y);
            Assert.Null(info.stageNumber);
            Assert.False(select.gameObject.activeSelf);
            PlayerPrefs.SetInt(unlockKey, 1);
        }
        Click(x, y);
        Assert.Equal(label, info.stageNumber);
        Assert.NotEqual("", Host.Get<Text>(map, "stageText").text);
        Assert.True(select.gameObject.activeSelf);
        Assert.Equal("dot", select.GetTile(new Vector3Int(x, y, 0)).name);
        Assert.False(Host.Get<ScrollRect>(map, "scrollRect").enabled);
        Host.Run(2f);
        Near(-112f, Host.Get<GameObject>(map, "menuDBar1").transform.localPosition.y);
        Near(112f, Host.Get<GameObject>(map, "menuRBar2").transform.localPosition.x);

        map.EnterStage();
        Host.Run(0.9f);
        Assert.Equal(1, Host.ActiveScene);
        Host.Run(0.2f);
        Assert.Equal(scene, Host.ActiveScene);
        var reset = resetKeys.Split(',');
        foreach (string key in StageKeys.Split(','))
            Assert.True(PlayerPrefs.GetInt(key) == (reset.Contains(key) ? 0 : 7), key);
        Assert.Empty(Host.Errors);
    }

    // Cancel closes the window: dots hidden, scrolling back on, backdrop and bars out.
    [Fact]
    public void MapCancelClosesTheStageWindow()
    {
        var map = OpenMap();
        Click(-5, 1);
        Host.Run(1f);
        var backdrop = map.fadeXA.GetComponent<Image>();
        Assert.Equal(1f, backdrop.color.a, 2);
        map.CancelButton();
        Assert.True(Host.Get<ScrollRect>(map, "scrollRect").enabled);
        Assert.False(map.selectDotMap.gameObject.activeSelf);
        Host.Run(2f);
        Assert.Equal(0f, backdrop.color.a, 2);
        Near(-176f, Host.Get<GameObject>(map, "menuDBar1").transform.localPosition.y);
        Near(380f, Host.Get<GameObject>(map, "menuRBar2").transform.localPosition.x);
        Assert.Empty(Host.Errors);
    }

    // A click meant for an open window (shop, settings, outfits, achievements) picks no stage.
    [Theory]
    [InlineData("shopWin")]
    [InlineData("setWin")]
    [InlineData("equipmentWin")]
    public void MapClickBehindAnOpenWindowPicksNothing(string window)
    {
        var map = OpenMap();
        GameObject win = Host.Get<GameObject>(map, window);
        if (window == "shopWin") win.SetActive(true);
        else win.transform.localPosition = Vector3.zero;
        Click(-5, 1);
        Assert.Null(Find<StageInformationTextScript>().stageNumber);
        Assert.False(map.selectDotMap.gameObject.activeSelf);
    }

    // The map with the road smoke's animator, which its scene object carries.
    static RoadShowScript OpenMapWithRoads()
    {
        Host.Reset();
        Host.PrintErrors = false;
        Scenes.Register();
        Host.Scenes[1] = () =>
        {
            Scenes.Map();
            Host.Get<GameObject>(Find<RoadShowScript>(), "pathsmoke").AddComponent<Animator>();
        };
        Host.LoadScene(1);
        return Find<RoadShowScript>();
    }

    static string TileName(Tilemap map, int x, int y) { TileBase t = map.GetTile(new Vector3Int(x, y, 0)); return t != null ? t.name : null; }

    // 1-1 cleared with its story done: the road to 1-2 is laid a step about every 0.5 s after
    // 1.5 s, then the reveal is saved; the next load draws it at once.
    [Fact]
    public void RoadToTheNextStageIsRevealedOnceThenDrawn()
    {
        var roads = OpenMapWithRoads();
        PlayerPrefs.SetInt("StageClear1-1", 1);
        PlayerPrefs.SetInt("StoryComplete1-1", 1);
        Host.Run(1.4f);
        Assert.Null(TileName(roads.tilemap, -5, 1));
        Host.Run(0.2f);
        Assert.Equal("road14", TileName(roads.tilemap, -5, 1));
        Assert.Null(TileName(roads.tilemap, -4, 1));
        Host.Run(0.5f);
        Assert.Equal("road2", TileName(roads.tilemap, -4, 1));
        Assert.Equal(new Vector3(-3.5f, 1.5f, 0f), Host.Get<GameObject>(roads, "pathsmoke").transform.localPosition);
        Host.Run(0.5f);
        Assert.Equal("road16", TileName(roads.tilemap, -3, 1));
        Assert.Equal(0, PlayerPrefs.GetInt("StageRoadShow1-2"));
        Host.Run(1f);
        Assert.Equal("dot", TileName(roads.dotMap, -3, 1));
        Assert.Equal(1, PlayerPrefs.GetInt("StageRoadShow1-2"));
        Assert.Equal(300f, Host.Get<GameObject>(roads, "pathsmoke").transform.localPosition.z);
        Assert.False(Host.Get<GameObject>(roads, "eventicon").activeSelf);

        Host.LoadScene(1);
        roads = Find<RoadShowScript>();
        Host.Step();
        Assert.Equal("road16", TileName(roads.tilemap, -3, 1));
        Assert.Equal("dot", TileName(roads.dotMap, -3, 1));
        Assert.Equal("dot", TileName(roads.dotMap, -5, 1));
        Assert.Empty(Host.Errors);
    }

    // Each cleared stage opens its road only after its story (the shop visit); until then the
    // event icon shows and nothing is drawn or saved.
    [Theory]
    [InlineData("StageClear1-2", "StoryComplete1-2", "StageRoadShow1-3", -3, 0, "road17")]
    [InlineData("StageClear1-3", "StoryComplete1-3", "StageRoadShow1-4", 2, 0, "road16")]
    [InlineData("StageClear1-6", "StoryComplete1-4", "StageRoadShow1-5", 5, 0, "road16")]
    public void RoadWaitsForTheStory(string clear, string story, string road, int endX, int endY, string endTile)
    {
        var roads = OpenMapWithRoads();
        PlayerPrefs.SetInt(clear, 1);
        Host.Run(8f);
        Assert.True(Host.Get<GameObject>(roads, "eventicon").activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt(road));
        Assert.Null(TileName(roads.tilemap, endX, endY));
        PlayerPrefs.SetInt(story, 1);
        Host.Run(6f);
        Assert.False(Host.Get<GameObject>(roads, "eventicon").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt(road));
        Assert.Equal(endTile, TileName(roads.tilemap, endX, endY));
        Assert.Equal("dot", TileName(roads.dotMap, endX, endY));
        Assert.Empty(Host.Errors);
    }

    // A stage's common ground: camera, canvas, a long floor and Nell standing on it.
    static Nell_Script Ground(float nellX, out Transform canvas) { return Ground(nellX, out canvas, out _); }

    static Nell_Script Ground(float nellX, out Transform canvas, out Camera camera)
    {
        Make("BGM").AddComponent<AudioSource>();
        Make("GamePadVibrate").AddComponent<GamePadVibrateScript>();
        camera = Scenes.MainCamera(new Vector3(nellX, 2f, -10f));
        canvas = Make("Canvas").transform;
        canvas.gameObject.AddComponent<Canvas>();
        Scenes.Ground(nellX, 200f);
        return Scenes.Hero(new Vector3(nellX, 1f, 0f));
    }

    static BoxCollider2D Trigger(GameObject go, Vector2 size)
    {
        var box = go.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = size;
        return box;
    }

    // Presses J every half second (the read button) until the condition holds.
    static bool ReadUntil(System.Func<bool> done, float maxSeconds)
    {
        for (float t = 0f; t < maxSeconds; t += 0.5f)
        {
            if (done()) return true;
            Host.Run(0.5f);
            Host.Tap(KeyCode.J);
        }
        return done();
    }

    // Nell touching a checkpoint saves its index under the stage key (1-4-4 also opens the 1-4.1
    // dot), plays its sound and particles once, turns its collider off and shows it used.
    [Theory]
    [InlineData("1-1", "1-1", 1)]
    [InlineData("1-4-4", "1-4", 4)]
    public void CheckpointSavesItsIndex(string stageNumber, string key, int index)
    {
        Host.Reset();
        Host.PrintErrors = false;
        CheckPointScript point = null;
        Host.Build(() => { Ground(0f, out _); point = CheckPoint(stageNumber, 3f); });
        Host.Press(KeyCode.RightArrow);
        Assert.True(Host.RunUntil(() => PlayerPrefs.HasKey(key), 3f));
        Host.Release(KeyCode.RightArrow);
        Host.Step();
        Assert.Equal(index, PlayerPrefs.GetInt(key));
        Assert.Equal(stageNumber == "1-4-4" ? 1 : 0, PlayerPrefs.GetInt("StageClear1-4.1"));
        Assert.False(point.GetComponent<BoxCollider2D>().enabled);
        Assert.True(Host.Get<GameObject>(point, "soundEffect").activeSelf);
        Assert.True(Host.Get<GameObject>(point, "particle").activeSelf);
        Assert.True(Host.Get<Animator>(point, "anim").GetCurrentAnimatorStateInfo(0).IsName("CheckPoint(used)"));
        Assert.Empty(Host.Errors);
    }

    static CheckPointScript CheckPoint(string stageNumber, float x)
    {
        GameObject go = Scenes.Zone("CheckPoint " + stageNumber, x).gameObject;
        GameObject sound = Make("Sound", go.transform), particle = Make("Particle", go.transform);
        sound.SetActive(false);
        particle.SetActive(false);
        return Add<CheckPointScript>(go, "stageNumber", stageNumber, "anim", go.AddComponent<Animator>(), "soundEffect", sound, "particle", particle);
    }

    // The stored index marks its checkpoint used from the load on, so touching it again is
    // silent; an earlier checkpoint still overwrites the key with its lower index.
    [Fact]
    public void CheckpointUsedOnLoadStaysSilent()
    {
        Host.Reset();
        Host.PrintErrors = false;
        PlayerPrefs.SetInt("1-1", 2);
        CheckPointScript first = null, second = null;
        Host.Build(() => { Ground(0f, out _); first = CheckPoint("1-1", 3f); second = CheckPoint("1-1-2", 7f); });
        Host.Step();
        Assert.True(Host.Get<Animator>(second, "anim").GetCurrentAnimatorStateInfo(0).IsName("CheckPoint(used)"));
        Assert.False(Host.Get<Animator>(first, "anim").GetCurrentAnimatorStateInfo(0).IsName("CheckPoint(used)"));
        Host.Press(KeyCode.RightArrow);
        Assert.True(Host.RunUntil(() => PlayerPrefs.GetInt("1-1") == 1, 3f));
        Assert.True(Host.Get<GameObject>(first, "soundEffect").activeSelf);
        Assert.True(Host.RunUntil(() => PlayerPrefs.GetInt("1-1") == 2, 3f));
        Host.Release(KeyCode.RightArrow);
        Assert.False(second.GetComponent<BoxCollider2D>().enabled);
        Assert.False(Host.Get<GameObject>(second, "soundEffect").activeSelf);
        Assert.False(Host.Get<GameObject>(second, "particle").activeSelf);
        Assert.Empty(Host.Errors);
    }

    // Reaching 1-1's goal pops Achievement1_1 (and Achievement1_17 only without a checkpoint
    // touched) and saves them; on the next load the saved trackers switch themselves off.
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void AchievementsPopOnceAtTheGoal(int checkpoint)
    {
        Host.Reset();
        Host.PrintErrors = false;
        GameObject popup1 = null, popup17 = null;
        Host.Scenes[2] = () =>
        {
            Scenes.Stage1_1Goal();
            var goal = Find<StageSystemScript1_1>();
            popup1 = Make("Achievement1-1Popup");
            popup1.SetActive(false);
            popup17 = Make("Achievement1-17Popup");
            popup17.SetActive(false);
            Add<Achievement1_1>(Make("Achievement1_1"), "achievementObj", popup1, "stageSystemScript1_1", goal);
            Add<Achievement1_17>(Make("Achievement1_17"), "achievementObj", popup17, "stageSystemScript1_1", goal);
        };
        for (int load = 0; load < 2; load++)
        {
            PlayerPrefs.SetInt("1-1", checkpoint);
            Host.LoadScene(2);
            var goal = Find<StageSystemScript1_1>();
            Host.Step();
            Assert.Equal(load == 0, Find<Achievement1_1>() != null);
            Host.Press(KeyCode.RightArrow);
            Assert.True(Host.RunUntil(() => goal.isClear, 5f));
            Host.Release(KeyCode.RightArrow);
            Host.Step(2);
            Assert.Equal(load == 0, popup1.activeSelf);
            Assert.Equal(load == 0 && checkpoint == 0, popup17.activeSelf);
            Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-1"));
            Assert.Equal(checkpoint == 0 ? 1 : 0, PlayerPrefs.GetInt("AchievementGet1-17"));
        }
        Assert.Empty(Host.Errors);
    }

    // The end of stage 1-5: Leo waves and talks, walks over with the ice tea, Nell poses, the
    // sponsor note shows on Demo8; after Demo10 the music fades, StageClear1-5 is saved and the map
    // loads 2 s after the fade starts.
    [Fact]
    public void StageOneFiveEndsWithLeosTalk()
    {
        Host.Reset();
        Host.PrintErrors = false;
        NPCGroundX1_5Script npc = null;
        Nell_Script nell = null;
        Host.Build(() =>
        {
            nell = Ground(14f, out Transform canvas);
            var talk = Scenes.TalkBox(canvas, nell.GetComponent<Rigidbody2D>());
            GameObject leo = Make("Leo", null, new Vector3(15f, 1f, 0f));
            leo.AddComponent<Rigidbody2D>().gravityScale = 0f;
            GameObject tea = Make("IceTea", canvas);
            tea.AddComponent<Image>();
            GameObject bgm = Make("BGMEnd");
            bgm.SetActive(false);
            Fill(Add<BGMVolumeCtrlScript>(bgm, "audio", bgm.AddComponent<AudioSource>()));
            var stage = Add<StageSystemScript1_5>(Make("StageSystem"), "fade", Scenes.Fade("FadeAll", canvas));
            stage.stageClearText = Scenes.ClearTexts(canvas);
            GameObject go = Make("NPCGround_X1.5");
            npc = Add<NPCGroundX1_5Script>(go, "talkBoxGroup", talk, "leoAnim", Make("LeoAnim", leo.transform).AddComponent<Animator>(),
                "iceTea", tea, "nell_Script", nell, "stageSystemScript1_5", stage, "bgmEnd", bgm, "lizi", Make("Lizi"));
            talk.targetObj = new GameObject[] { Make("T0"), Make("T1"), go, Make("SponsorInfo", canvas) };
            talk.targetObj[3].SetActive(false);
        });
        var talkBox = Find<TalkBoxGroupScript>();
        var leoAnim = Host.Get<Animator>(npc, "leoAnim");
        Host.Run(1.9f);
        Assert.False(talkBox.isShow);
        Host.Run(0.2f);
        Assert.Equal("Text1-5-Demo1", talkBox.readNumber);
        Assert.True(leoAnim.GetCurrentAnimatorStateInfo(0).IsName("Wave1"));
        bool sponsor = false;
        Assert.True(ReadUntil(() => !talkBox.isShow, 30f));
        Assert.True(leoAnim.transform.parent.position.x >= 17.8f);
        Assert.True(leoAnim.GetCurrentAnimatorStateInfo(0).IsName("Idle"));
        Assert.True(ReadUntil(() => { sponsor |= talkBox.targetObj[3].activeSelf; return PlayerPrefs.GetInt("StageClear1-5") == 1; }, 60f));
        Assert.True(sponsor);
        Assert.True(nell.isPose);
        Assert.False(nell.isCanCtrlMoveSys);
        Assert.False(talkBox.targetObj[3].activeSelf);
        Host.Run(1.9f);
        Assert.NotEqual(1, Host.ActiveScene);
        Host.Run(0.2f);
        Assert.Equal(1, Host.ActiveScene);
        Assert.Empty(Host.Errors);
    }

    // The tutorial's exit: Nell is walked off to the right, the clear text slides in at once, the
    // music decays, and at 6 s CitySceneClear is saved and scene 10 loads.
    [Fact]
    public void TutorialExitLoadsTheCity()
    {
        Host.Reset();
        Host.PrintErrors = false;
        Nell_Script nell = null;
        StageSystemScriptT exit = null;
        Host.Build(() =>
        {
            nell = Ground(0f, out Transform canvas);
            GameObject bgm = Make("BGM Tutorial");
            var music = Add<BGMVolumeCtrlScript>(bgm, "audio", bgm.AddComponent<AudioSource>());
            Fill(music);
            GameObject go = Scenes.Zone("Exit", 3f).gameObject;
            exit = Add<StageSystemScriptT>(go, "nell", nell, "fade", Scenes.Fade("FadeAll", canvas), "audioBGM", music);
            exit.stageClearText = Scenes.ClearTexts(canvas);
        });
        Host.Press(KeyCode.RightArrow);
        Assert.True(Host.RunUntil(() => nell.isStageClear, 3f));
        Host.Release(KeyCode.RightArrow);
        Host.Step();
        var music = Host.Get<BGMVolumeCtrlScript>(exit, "audioBGM");
        float x = nell.transform.position.x, volume = music.originalVolume;
        Assert.True(exit.stageClearText[0].transform.position.x < 0f);
        Host.Run(1f);
        Assert.Equal(6f, nell.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.True(nell.transform.position.x > x + 5f);
        Assert.True(music.originalVolume < volume);
        Host.Run(4.8f);
        Assert.Equal(0, PlayerPrefs.GetInt("CitySceneClear"));
        Host.Run(0.3f);
        Assert.Equal(1, PlayerPrefs.GetInt("CitySceneClear"));
        Assert.Equal(10, Host.ActiveScene);
        Assert.Empty(Host.Errors);
    }

    // Sets the Inspector fields that the given finale script has (the five copies differ).
    static void Wire(Component c, params object[] fields)
    {
        for (int i = 0; i + 1 < fields.Length; i += 2)
            if (c.GetType().GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null)
                Host.Set(c, (string)fields[i], fields[i + 1]);
    }

    static GameObject[] Objects(string name, int count, Transform parent = null)
    {
        return Enumerable.Range(0, count).Select(i => Make(name + i, parent)).ToArray();
    }

    // A finale's goal area as its stage scene holds it, after examples/Scenes.cs Stage1_1Goal: Nell
    // six steps left of the goal, the talk box, the camera with ProCamera2D, its cinematics and 12
    // rooms, the rocket pools (prefabs under an inactive root) with the two launch rockets placed in
    // the scene, the aim marks, the falling laser shooter, the rocket button and the clear texts.
    static MonoBehaviour Finale(System.Type type, float goalX, float cameraX)
    {
        Nell_Script nell = Ground(goalX - 6f, out Transform canvas, out Camera camera);
        var rb = nell.GetComponent<Rigidbody2D>();
        var pro = camera.gameObject.AddComponent<ProCamera2D>();
        pro.AddCameraTarget(nell.transform);
        var rooms = camera.gameObject.AddComponent<ProCamera2DRooms>();
        for (int i = 0; i < 12; i++) rooms.Rooms.Add(new Room());
        var talk = Scenes.TalkBox(canvas, rb);
        talk.nellImage = Objects("NellFace", 40, talk.transform);

        Transform prefabs = Make("Prefabs").transform;
        prefabs.gameObject.SetActive(false);
        GameObject rocketObj = Make("RocketSmasher", prefabs);
        Fill(Add<RocketSmasherScript>(rocketObj, "boxCollider2D", Trigger(rocketObj, Vector2.one)));
        GameObject fireObj = Make("RocketFireVertical", prefabs);
        Fill(Add<RocketFireVerticalScript>(fireObj, "boxCollider2D", Trigger(fireObj, Vector2.one), "fireBallObj", Objects("FireBall", 4, fireObj.transform)));
        var rockets = new GameObject[22];
        for (int i = 20; i < 22; i++)
        {
            rockets[i] = Make("LaunchRocket" + i, null, new Vector3(goalX, 10.2f, 0f));
            rockets[i].AddComponent<Rigidbody2D>().gravityScale = 0f;
        }
        GameObject shooter = Make("LAZERSHOOTER4", null, new Vector3(cameraX, 8f, 0f));
        shooter.AddComponent<Rigidbody2D>().gravityScale = 0f;
        shooter.AddComponent<LazerShooterFloatScript>();
        GameObject weapon = Make("LAZERSHOOTER4Weapon");
        weapon.SetActive(false);

        GameObject goalObject = Scenes.Zone("Goal", goalX).gameObject;
        var goal = (MonoBehaviour)goalObject.AddComponent(type);
        GameObject button = Make("RocketButton", canvas);
        Add<KeyButtonActionScript>(button, "buttonName", "Rocket" + type.Name.Substring(17), "actionObject", goalObject);
        button.SetActive(false);
        var clearBgm = Make("ClearBGM").AddComponent<AudioSource>();
        clearBgm.playOnAwake = false;
        clearBgm.loop = true;
        Wire(goal, "playerRigidbody2D", rb, "nell_Script", nell, "nellHurtBoxCollider", nell.hurtArea, "proCamera2D", pro,
            "Cinematics", camera.gameObject.AddComponent<ProCamera2DCinematics>(), "proCamera2DRooms", rooms,
            "cameraFollow", camera.GetComponent<CameraFollow>(), "cameraObj", camera.gameObject, "cameraTransform", Make("CameraTarget", null, new Vector3(cameraX, 2f, 0f)),
            "talkBoxGroup", talk, "uiGroup", canvas.GetComponent<Canvas>(), "audioSourceBGM2", clearBgm,
            "rocketButton", button, "rocketObj", rocketObj, "fireRocketObj", fireObj, "rocketGroup", Make("RocketGroup"),
            "rocket", rockets, "fireRocket", new GameObject[50], "aimGroup", Objects("Aim", 4), "mouseGroup", Objects("MouseGroup", 3),
            "rocketEffect", new AudioSource[4], "rocketAnim", new Animator[4], "fade", Scenes.Fade("FadeAll", canvas), "stageClearText", Scenes.ClearTexts(canvas),
            "lAZERSHOOTER4Rigibody", shooter.GetComponent<Rigidbody2D>(), "lAZERSHOOTER4Weapon", weapon);
        Fill(goal);
        Host.Get<GameObject[]>(goal, "aimGroup")[3].transform.position = new Vector3(cameraX - 20f, 10f, 0f);
        Host.Get<GameObject[]>(goal, "mouseGroup")[1].SetActive(false);
        return goal;
    }

    // Holds right until Nell enters the goal: she is stopped, made unhurtable and the goal closes.
    static void Reach(MonoBehaviour goal)
    {
        Host.Press(KeyCode.RightArrow);
        Assert.True(Host.RunUntil(() => Host.Get<bool>(goal, "isClear"), 5f));
        Host.Release(KeyCode.RightArrow);
        Host.Step();
        var nell = Find<Nell_Script>();
        Assert.False(goal.GetComponent<BoxCollider2D>().enabled);
        Assert.True(nell.isStageClear);
        Assert.False(nell.hurtArea.gameObject.activeSelf);
        Assert.Equal(0f, nell.GetComponent<Rigidbody2D>().velocity.x);
    }

    // Once the rocket button shows: J fires the pool and letting go stops it; held J fires until the
    // clear is saved (the launch rocket in slot 21 jumps to the fourth aim on shot 10); then the map
    // loads. Returns how many of the 20 pooled rockets were launched; says whether the laser weapon
    // crossed the screen.
    static int Barrage(MonoBehaviour goal, string clearKey, out bool weaponShown)
    {
        var button = Host.Get<GameObject>(goal, "rocketButton");
        Assert.True(Host.RunUntil(() => button.activeSelf, 10f));
        Host.Press(KeyCode.J);
        Host.Run(1f);
        Host.Release(KeyCode.J);
        Host.Step();
        int fired = Host.Get<int>(goal, "rocketGroupNumber");
        Assert.NotEqual(0, fired);
        Host.Run(0.5f);
        Assert.Equal(fired, Host.Get<int>(goal, "rocketGroupNumber"));
        Host.Press(KeyCode.J);
        var rockets = Host.Get<GameObject[]>(goal, "rocket");
        bool launchRocketAimed = false, weapon = false;
        Assert.True(Host.RunUntil(() =>
        {
            weapon |= GameObject.Find("LAZERSHOOTER4Weapon") != null;
            launchRocketAimed |= rockets[21].transform.position.x == Host.Get<GameObject[]>(goal, "aimGroup")[3].transform.position.x;
            return PlayerPrefs.GetInt(clearKey) == 1;
        }, 60f));
        Host.Release(KeyCode.J);
        Assert.True(launchRocketAimed);
        Assert.False(button.activeSelf);
        weaponShown = weapon;
        Host.Run(5.9f);
        Assert.True(Host.Get<GameObject>(Host.Get<StageClearTextScript[]>(goal, "stageClearText")[0], "particle").activeSelf);
        Assert.True(Host.Get<FadeInOutScript>(goal, "fade").GetComponent<Image>().color.a > 0.5f);
        Assert.NotEqual(1, Host.ActiveScene);
        Assert.True(Host.RunUntil(() => Host.ActiveScene == 1, 0.3f));
        return rockets.Take(20).Count(r => r == null || r.transform.position.y < 100f);
    }

    // The finales of 1-2, 1-3 and 1-4: the goal, the walk-off to the launchers and their talk,
    // the scroll with J held firing the rocket pool (and the flame rockets), StageClear and the map.
    [Theory]
    [InlineData(typeof(StageSystemScript1_2), 280f, 287.9f, "1-2-6", "StageClear1-2")]
    [InlineData(typeof(StageSystemScript1_3), 293f, 301.2f, "1-3-6", "StageClear1-3")]
    [InlineData(typeof(StageSystemScript1_4), 337f, 345f, "1-4-2", "StageClear1-4")]
    public void FinaleFiresRocketsAndClearsTheStage(System.Type type, float goalX, float walkTo, string arrivalTalk, string clearKey)
    {
        Host.Reset();
        Host.PrintErrors = false;
        MonoBehaviour goal = null;
        Host.Build(() => goal = Finale(type, goalX, walkTo));
        var talk = Find<TalkBoxGroupScript>();
        var nell = Find<Nell_Script>();
        Reach(goal);
        Assert.True(Host.RunUntil(() => talk.isShow, 10f));
        Assert.Equal(arrivalTalk, talk.readNumber);
        Assert.True(nell.isPose == false && nell.transform.position.x >= walkTo - 1.5f);
        Assert.True(ReadUntil(() => !talk.isShow, 20f));
        var mice = Host.Get<GameObject[]>(goal, "mouseGroup");
        Host.Run(1f);
        Assert.False(mice[0].activeSelf);
        Assert.True(mice[1].activeSelf);
        Assert.True(Host.Get<AudioSource>(goal, "audioSourceBGM2").isPlaying);
        if (type == typeof(StageSystemScript1_3))
            Assert.True(Host.Get<GameObject[]>(goal, "tilemapObj")[5].activeSelf && !Host.Get<GameObject[]>(goal, "tilemapObj")[0].activeSelf);
        if (type == typeof(StageSystemScript1_4))
        {
            Assert.False(Host.Get<Rigidbody2D>(goal, "lAZERSHOOTER4Rigibody").GetComponent<LazerShooterFloatScript>().isOn);
            Assert.Equal(100f, Host.Get<ProCamera2DRooms>(goal, "proCamera2DRooms").Rooms[10].Dimensions.y);
            Assert.False(nell.itemButton[2].activeSelf);
        }
        Assert.Equal(20, Barrage(goal, clearKey, out bool weaponShown));
        Assert.Equal(type == typeof(StageSystemScript1_4), weaponShown);
        var fire = type == typeof(StageSystemScript1_2) ? null : Host.Get<GameObject[]>(goal, "fireRocket");
        Assert.True(fire == null || fire.Count(r => r == null || r.transform.position.y < 100f) > 5);
        Assert.Empty(Host.Errors);
    }

    // With the ammo box taken, its talk opens on the walk-off; once it is read, the arrival
    // talk still opens at the launchers and starts them (stage 1-1 as the start builds it).
    [Theory]
    [InlineData(typeof(StageSystemScript1_1), 0f, 0f, "1-1-1", "1-1-6")]
    [InlineData(typeof(StageSystemScript1_2), 280f, 287.9f, "1-2-1", "1-2-6")]
    [InlineData(typeof(StageSystemScript1_3), 293f, 301.2f, "1-3-1", "1-3-6")]
    public void AmmoBoxTalkLeavesTheArrivalTalk(System.Type type, float goalX, float walkTo, string ammoTalk, string arrivalTalk)
    {
        Host.Reset();
        Host.PrintErrors = false;
        Host.Build(() => { if (goalX == 0f) Scenes.Stage1_1Goal(); else Finale(type, goalX, walkTo); });
        var goal = (MonoBehaviour)Object.FindObjectOfType(type);
        Host.Set(goal, "isGetAmmoBox", true);
        var talk = Find<TalkBoxGroupScript>();
        Reach(goal);
        Assert.True(Host.RunUntil(() => talk.isShow, 10f));
        Assert.Equal(ammoTalk, talk.readNumber);
        Assert.True(ReadUntil(() => !talk.isShow, 30f));
        Assert.True(Host.RunUntil(() => talk.readNumber == arrivalTalk, 5f));
        object launcher = Host.Get<object>(goal, "rocketAnim");
        Assert.True((launcher as Animator ?? ((Animator[])launcher)[0]).GetCurrentAnimatorStateInfo(0).IsName("RocketLauncher1_2"));
        Assert.Empty(Host.Errors);
    }

    // Stage 1-6's finale (scene 8): after the goal Nell walks on into the story: E1..E14 read,
    // E15 hands over to Action1, Nell runs and jumps (E16) onto Leo, whose hit box takes the stomp
    // (Action2, E17), E18..E26 read, Leo walks to his launcher (Action4, E28), Nell walks to hers
    // (Action5, "Shoot", tilemap swap), then the scroll and the rockets; StageClear1-6 and the map.
    [Fact]
    public void StageOneSixFinaleRunsItsStoryThenTheRockets()
    {
        Host.Reset();
        Host.PrintErrors = false;
        MonoBehaviour goal = null;
        Animator leo = null;
        Host.Build(() =>
        {
            goal = Finale(typeof(StageSystemScript1_6), 318f, 340f);
            var nell = Find<Nell_Script>();
            // Her stomp zone at the feet, on while she falls.
            nell.attackZone[0] = Make("NellAttackZone", nell.transform, new Vector3(312f, -0.2f, 0f));
            Trigger(nell.attackZone[0], new Vector2(0.8f, 0.4f));
            leo = Make("Leo", null, new Vector3(341f, 1f, 0f)).AddComponent<Animator>();
            leo.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0f;
            GameObject hit = Make("LeoHit", leo.transform);
            Trigger(hit, new Vector2(2f, 2f));
            Add<LeoHit1_6Script>(hit, "stageSystemScript1_6", goal);
            Wire(goal, "leoAnimator", leo);
            var shake = Make("TalkShake");
            shake.SetActive(false);
            Add<CharacterShakeScript>(shake, "transform", shake.transform);
            var talk = Find<TalkBoxGroupScript>();
            talk.targetObj[2] = nell.gameObject;
            talk.targetObj[3] = Make("LeoFace").AddComponent<Animator>().gameObject;
            talk.targetObj[4] = shake;
            talk.targetObj[5] = Make("HopSound").AddComponent<AudioSource>().gameObject;
            talk.targetObj[6] = goal.gameObject;
        });
        var talk = Find<TalkBoxGroupScript>();
        var nellBody = Find<Nell_Script>();
        Reach(goal);
        Assert.Equal(100f, Host.Get<ProCamera2DRooms>(goal, "proCamera2DRooms").Rooms[0].Dimensions.y);
        Assert.Equal(0f, Host.Get<ProCamera2DRooms>(goal, "proCamera2DRooms").Rooms[11].Dimensions.y);
        Assert.True(Host.RunUntil(() => talk.isShow, 10f));
        Assert.Equal("1-6-E1", talk.readNumber);
        Assert.InRange(nellBody.transform.position.x, 330f, 335f);
        Assert.True(ReadUntil(() => talk.readNumber == "1-6-E15", 60f));
        Assert.True(Host.RunUntil(() => Host.Get<int>(goal, "part") == 2, 5f));
        Assert.Equal("1-6-E16", talk.readNumber);
        Assert.True(Host.RunUntil(() => Host.Get<int>(goal, "part") == 3, 3f));
        Assert.True(leo.GetCurrentAnimatorStateInfo(0).IsName("Defeat"));
        Assert.True(Host.RunUntil(() => talk.readNumber == "1-6-E18", 2f));
        Assert.True(ReadUntil(() => Host.Get<int>(goal, "part") >= 5, 60f));
        Assert.InRange(leo.transform.position.x, 343.35f, 343.5f);
        Assert.True(Host.Get<Animator[]>(goal, "rocketAnim")[3].GetCurrentAnimatorStateInfo(0).IsName("RocketLauncher4_2"));
        Assert.True(ReadUntil(() => Host.Get<int>(goal, "part") == 7, 20f));
        Assert.True(nellBody.anim.GetCurrentAnimatorStateInfo(0).IsName("Shoot"));
        Assert.True(Host.Get<GameObject[]>(goal, "tilemap")[1].activeSelf && !Host.Get<GameObject[]>(goal, "tilemap")[0].activeSelf);
        Assert.Equal(20, Barrage(goal, "StageClear1-6", out bool weaponShown));
        Assert.True(weaponShown);
        Assert.Empty(Host.Errors);
    }
}
