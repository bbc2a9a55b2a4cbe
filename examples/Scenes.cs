// The scene list of the start: a builder in code for each scene it loads, as Unity's scene files
// would place and wire the objects.
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using static SceneKit;

public static class Scenes
{
    public static void Register()
    {
        Host.Scenes[1] = Map;
        Host.Scenes[2] = Stage1_1Goal;
    }

    public static Camera MainCamera(Vector3 position)
    {
        GameObject go = Make("Main Camera", null, position);
        go.tag = "MainCamera";
        go.AddComponent<CameraShakeCheck>();
        Fill(go.AddComponent<CameraFollow>());
        return go.AddComponent<Camera>();
    }

    public static FadeInOutScript Fade(string name, Transform parent)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        return go.AddComponent<FadeInOutScript>();
    }

    /// <summary>Scene 1, the main menu: the stage-select map with its roads.</summary>
    public static void Map()
    {
        MainCamera(new Vector3(0f, 0f, -10f));
        Transform canvas = Make("Canvas").transform;
        canvas.gameObject.AddComponent<Canvas>();
        var grid = Make("Grid").AddComponent<Grid>();
        Tilemap road = Make("Tilemap", grid.transform).AddComponent<Tilemap>();
        Tilemap dots = Make("DotMap", grid.transform).AddComponent<Tilemap>();
        Tilemap select = Make("SelectDotMap", grid.transform).AddComponent<Tilemap>();
        select.gameObject.SetActive(false);
        var tiles = new TileBase[20];
        for (int i = 0; i < tiles.Length; i++) tiles[i] = new Tile { name = "road" + i };
        var dot = new TileBase[] { new Tile { name = "dot" } };

        GameObject Window(string name, Vector3 at)
        {
            GameObject w = Make(name, canvas);
            w.AddComponent<RectTransform>().localPosition = at;
            return w;
        }
        var text = Make("StageText", canvas).AddComponent<Text>();
        GameObject infoObject = Make("StageInformationText", canvas);
        infoObject.AddComponent<Text>();
        var info = infoObject.AddComponent<StageInformationTextScript>();
        GameObject shop = Window("ShopWin", Vector3.zero);
        shop.SetActive(false);
        var menu = Make("StageSystem").AddComponent<StageTilemapScript>();
        menu.tilemap = road;
        menu.selectDotMap = select;
        menu.dotButton = dot;
        menu.grid = grid;
        menu.fade = Fade("FadeAll", canvas);
        menu.fadeXA = Fade("FadeXA", canvas);
        Host.Set(menu, "content", Window("Content", Vector3.zero));
        Host.Set(menu, "menuDBar1", Window("MenuDBar1", new Vector3(0f, -176f, 0f)));
        Host.Set(menu, "menuRBar2", Window("MenuRBar2", new Vector3(380f, 0f, 0f)));
        Host.Set(menu, "scrollRect", canvas.gameObject.AddComponent<ScrollRect>());
        Host.Set(menu, "shopWin", shop);
        Host.Set(menu, "achievementWin", Window("AchievementWin", new Vector3(-1000f, -1000f, 0f)));
        Host.Set(menu, "equipmentWin", Window("EquipmentWin", new Vector3(-1000f, -1000f, 0f)));
        Host.Set(menu, "setWin", Window("SetWin", new Vector3(-1000f, 0f, 0f)));
        Host.Set(menu, "stageText", text);
        Host.Set(menu, "stageInformationtext", info);
        Host.Set(menu, "stagePicture", new GameObject[6]);
        Fill(menu);

        var roads = Make("RoadShow").AddComponent<RoadShowScript>();
        roads.tilemap = road;
        roads.dotMap = dots;
        roads.grid = grid;
        roads.tile = tiles;
        roads.dotButton = dot;
        Host.Set(roads, "eventicon", Make("EventIcon", canvas));
        Fill(roads);
    }

    /// <summary>Scene 2, stage 1-1's goal area: Nell, the goal, the talk box, the camera and the rockets.</summary>
    public static void Stage1_1Goal()
    {
        Make("BGM").AddComponent<AudioSource>();
        Make("GamePadVibrate").AddComponent<GamePadVibrateScript>();
        Camera camera = MainCamera(new Vector3(240f, 2f, -10f));
        var pro = camera.gameObject.AddComponent<ProCamera2D>();
        var cinematics = camera.gameObject.AddComponent<ProCamera2DCinematics>();
        Transform canvas = Make("Canvas").transform;
        var ui = canvas.gameObject.AddComponent<Canvas>();

        GameObject ground = Make("Ground", null, new Vector3(240f, -0.5f, 0f));
        ground.layer = 8;
        ground.AddComponent<BoxCollider2D>().size = new Vector2(120f, 1f);

        Nell_Script nell = Hero(new Vector3(240f, 1f, 0f));
        pro.AddCameraTarget(nell.transform);
        var rb = nell.GetComponent<Rigidbody2D>();

        var talk = TalkBox(canvas, rb);

        // The rocket prefab: kept under an inactive root, as an asset outside the scene.
        Transform prefabs = Make("Prefabs").transform;
        prefabs.gameObject.SetActive(false);
        GameObject rocket = Make("RocketSmasher", prefabs);
        var smasher = rocket.AddComponent<RocketSmasherScript>();
        var box = rocket.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        Host.Set(smasher, "boxCollider2D", box);
        Fill(smasher);

        GameObject goalObject = Make("Goal", null, new Vector3(250f, 1f, 0f));
        var trigger = goalObject.AddComponent<BoxCollider2D>();
        trigger.isTrigger = true;
        trigger.size = new Vector2(1f, 4f);
        var goal = goalObject.AddComponent<StageSystemScript1_1>();
        goal.playerRigidbody2D = rb;
        goal.Cinematics = cinematics;
        GameObject clearBgm = Make("ClearBGM");
        var clearSource = clearBgm.AddComponent<AudioSource>();
        Fill(Add<BGMVolumeCtrlScript>(clearBgm, "audio", clearSource));
        GameObject rocketButton = Make("RocketButton", canvas);
        Add<KeyButtonActionScript>(rocketButton, "buttonName", "Rocket1_1", "actionObject", goalObject);
        rocketButton.SetActive(false);
        var clearTexts = new StageClearTextScript[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject t = Make("StageClearText" + i, canvas);
            clearTexts[i] = Add<StageClearTextScript>(t, "image", t.AddComponent<Image>(), "targetPosition", 0f);
            Fill(clearTexts[i]);
        }
        goal.stageClearText = clearTexts;
        Host.Set(goal, "audioSourceBGM2", clearSource);
        Host.Set(goal, "nell_Script", nell);
        Host.Set(goal, "proCamera2D", pro);
        Host.Set(goal, "cameraTransform", Make("CameraTarget", null, new Vector3(257.53f, 2f, 0f)));
        Host.Set(goal, "rocketButton", rocketButton);
        Host.Set(goal, "rocketObj", rocket);
        Host.Set(goal, "cameraObj", camera.gameObject);
        Host.Set(goal, "rocketGroup", Make("RocketGroup"));
        Host.Set(goal, "rocket", new GameObject[22]);
        Host.Set(goal, "mouseGroup", new GameObject[2]);
        Host.Set(goal, "rocketEffect", new AudioSource[2]);
        Host.Set(goal, "fade", Fade("FadeAll", canvas));
        Host.Set(goal, "talkBoxGroup", talk);
        Host.Set(goal, "uiGroup", ui);
        Fill(goal);
    }

    /// <summary>Nell as the stages hold her: body, feet on the ground layer, hurt zone and the outfit layers.</summary>
    public static Nell_Script Hero(Vector3 at)
    {
        GameObject go = Make("Nell", null, at);
        var rb = go.AddComponent<Rigidbody2D>();
        rb.gravityScale = 3f;
        rb.constraints = RigidbodyConstraints2D.FreezeRotation;
        var body = go.AddComponent<BoxCollider2D>();
        // Her feet at 1.4 below the centre, where Nell_Script's ground rays start.
        body.size = new Vector2(0.9f, 2.8f);
        // The body animator sits on a child: the hurt blink moves its local position and the fat
        // form and the character switch hide it.
        var anim = Make("NellAnim", go.transform).AddComponent<Animator>();
        GameObject hurt = Make("PlayerHurtZone", go.transform);
        var hurtBox = hurt.AddComponent<BoxCollider2D>();
        hurtBox.isTrigger = true;
        var life = hurt.AddComponent<IsLifeCheck>();
        var nell = go.AddComponent<Nell_Script>();
        nell.anim = anim;
        nell.boxCollider2D = body;
        nell.hurtArea = hurtBox;
        nell.lifeCheck = life;
        nell.groundLayer = 1 << 8;
        GameObject pan = Make("PanAttackAnim", go.transform);
        pan.AddComponent<Animator>();
        Host.Set(nell, "panAttackAnim", pan);
        Fill(nell);
        return nell;
    }

    /// <summary>The dialogue box with the children its Start looks up.</summary>
    public static TalkBoxGroupScript TalkBox(Transform canvas, Rigidbody2D nell)
    {
        GameObject go = Make("TalkBoxGroup", canvas);
        go.AddComponent<RectTransform>().sizeDelta = new Vector2(0f, 100f);
        Transform box = Make("TalkBox", go.transform).transform;
        Make("NellFaceGroup", box);
        Make("Image (2)", box);
        var text = Make("Text", box).AddComponent<Text>();
        Make("TextNoImage", box).AddComponent<Text>();
        var talk = go.AddComponent<TalkBoxGroupScript>();
        talk.nellRigidbody2D = nell;
        talk.text = text;
        talk.textGroup = new Text[2];
        talk.readButton = Make("ReadButton", go.transform);
        talk.readButton.SetActive(false);
        Fill(talk);
        return talk;
    }
}
