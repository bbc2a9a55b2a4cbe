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
        // The keys are the scene numbers Start loads and waits on: 1 the map, 2 stage 1-1's goal
        // area, 9 the shop.
        Host.Scenes[1] = Map;
        Host.Scenes[2] = Stage1_1Goal;
        Host.Scenes[9] = Shop;
    }

    public static Camera MainCamera(Vector3 position)
    {
        // Tagged MainCamera so Camera.main finds it; Start uses Camera.main to turn the 1-1 cell
        // into a mouse position.
        GameObject go = Make("Main Camera", null, position);
        go.tag = "MainCamera";
        go.AddComponent<CameraShakeCheck>();
        // Fill hangs a CameraFollow.fill holder under the camera and gives CameraFollow's empty
        // references placeholders there.
        Fill(go.AddComponent<CameraFollow>());
        return go.AddComponent<Camera>();
    }

    public static FadeInOutScript Fade(string name, Transform parent)
    {
        GameObject go = Make(name, parent);
        // Black at alpha 0, so the scene opens uncovered; FadeInOutScript tweens the Image on its
        // own object, so the two must stay together.
        go.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        return go.AddComponent<FadeInOutScript>();
    }

    /// <summary>Scene 1, the main menu: the stage-select map with its roads.</summary>
    public static void Map()
    {
        MainCamera(new Vector3(0f, 0f, -10f));
        Transform canvas = Make("Canvas").transform;
        canvas.gameObject.AddComponent<Canvas>();
        // Grid's default cell is 1 by 1, so cell (-5,1) spans x -5..-4 and y 1..2. Start clicks
        // its centre (-4.5,1.5) for stage 1-1 and checks DotMap and the road at (-5,1).
        var grid = Make("Grid").AddComponent<Grid>();
        Tilemap road = Make("Tilemap", grid.transform).AddComponent<Tilemap>();
        Tilemap dots = Make("DotMap", grid.transform).AddComponent<Tilemap>();
        Tilemap select = Make("SelectDotMap", grid.transform).AddComponent<Tilemap>();
        select.gameObject.SetActive(false);
        var tiles = new TileBase[20];
        // Twenty separate, non-null tiles; set on roads.tile before Fill(roads), they are kept,
        // since Fill only replaces null slots.
        for (int i = 0; i < tiles.Length; i++) tiles[i] = new Tile { name = "road" + i };
        // One array, shared by the menu and RoadShowScript as their dotButton.
        var dot = new TileBase[] { new Tile { name = "dot" } };

        // The RectTransform makes localPosition place the window relative to the canvas.
        GameObject Window(string name, Vector3 at)
        {
            GameObject w = Make(name, canvas);
            w.AddComponent<RectTransform>().localPosition = at;
            return w;
        }
        var text = Make("StageText", canvas).AddComponent<Text>();
        // The Text and StageInformationTextScript share one object; after the click, Start reads
        // StageText's text and this script's stageNumber.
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
        // Public fields are set directly and the rest through Host.Set, whose strings must match
        // the field names as written, including stageInformationtext's casing.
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
        // A non-empty array keeps its length under Fill: its six null slots get six placeholders,
        // not the 32 an empty array would get.
        Host.Set(menu, "stagePicture", new GameObject[6]);
        // Fill comes after every explicit assignment because it only fills references still null,
        // so the objects wired above stay.
        Fill(menu);

        var roads = Make("RoadShow").AddComponent<RoadShowScript>();
        roads.tilemap = road;
        // DotMap is the tilemap Start checks at (-5,1) for the cleared dot.
        roads.dotMap = dots;
        roads.grid = grid;
        roads.tile = tiles;
        roads.dotButton = dot;
        // Start reads eventicon back through Host.Get, so this name must also keep matching the
        // field.
        Host.Set(roads, "eventicon", Make("EventIcon", canvas));
        GameObject smoke = Make("PathSmoke", grid.transform);
        smoke.AddComponent<Animator>();
        Host.Set(roads, "pathsmoke", smoke);
        Fill(roads);
        // The shop button gets the menu's own FadeAll, so both fade one overlay; Start calls
        // ShopButton and allows 3 s for scene 9 to load.
        Fill(Add<ShopButtonScript>(Make("ShopButton", canvas), "fade", menu.fade));
    }

    /// <summary>Scene 2, stage 1-1's goal area: Nell, the goal, the talk box, the camera and the rockets.</summary>
    public static void Stage1_1Goal()
    {
        Make("BGM").AddComponent<AudioSource>();
        Make("GamePadVibrate").AddComponent<GamePadVibrateScript>();
        // The camera starts at x 240, over Nell's start; once she is added as its target,
        // ProCamera2D follows her.
        Camera camera = MainCamera(new Vector3(240f, 2f, -10f));
        var pro = camera.gameObject.AddComponent<ProCamera2D>();
        var cinematics = camera.gameObject.AddComponent<ProCamera2DCinematics>();
        Transform canvas = Make("Canvas").transform;
        var ui = canvas.gameObject.AddComponent<Canvas>();

        // Spans x 180..300, which is room to walk from 240 past the goal at 250.
        Ground(240f, 120f);

        Nell_Script nell = Hero(new Vector3(240f, 1f, 0f));
        pro.AddCameraTarget(nell.transform);
        // This one body goes to the talk box and to the goal, and it is the body Start moves with
        // the arrow key.
        var rb = nell.GetComponent<Rigidbody2D>();

        var talk = TalkBox(canvas, rb);

        // The rocket prefab: kept under an inactive root, as an asset outside the scene.
        Transform prefabs = Make("Prefabs").transform;
        prefabs.gameObject.SetActive(false);
        GameObject rocket = Make("RocketSmasher", prefabs);
        var smasher = rocket.AddComponent<RocketSmasherScript>();
        var box = rocket.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        // Set before Fill(smasher), so Fill keeps this trigger and does not make a placeholder.
        Host.Set(smasher, "boxCollider2D", box);
        Fill(smasher);

        GameObject goalObject = Make("Goal", null, new Vector3(250f, 1f, 0f));
        var trigger = goalObject.AddComponent<BoxCollider2D>();
        trigger.isTrigger = true;
        // Centred at (250,1), the trigger spans x 249.5..250.5 and y -1..3, so Nell meets it about
        // 9.5 units right of her start at 240.
        trigger.size = new Vector2(1f, 4f);
        var goal = goalObject.AddComponent<StageSystemScript1_1>();
        goal.playerRigidbody2D = rb;
        goal.Cinematics = cinematics;
        GameObject clearBgm = Make("ClearBGM");
        // This source also becomes the goal's audioSourceBGM2 below, so the volume script and the
        // goal hold the same AudioSource.
        var clearSource = clearBgm.AddComponent<AudioSource>();
        Fill(Add<BGMVolumeCtrlScript>(clearBgm, "audio", clearSource));
        GameObject rocketButton = Make("RocketButton", canvas);
        // Start reads this object back through the goal's rocketButton field and waits for it to
        // become active before holding J.
        Add<KeyButtonActionScript>(rocketButton, "buttonName", "Rocket1_1", "actionObject", goalObject);
        rocketButton.SetActive(false);
        goal.stageClearText = ClearTexts(canvas);
        Host.Set(goal, "audioSourceBGM2", clearSource);
        Host.Set(goal, "nell_Script", nell);
        Host.Set(goal, "proCamera2D", pro);
        Host.Set(goal, "cameraTransform", Make("CameraTarget", null, new Vector3(257.53f, 2f, 0f)));
        Host.Set(goal, "rocketButton", rocketButton);
        Host.Set(goal, "rocketObj", rocket);
        Host.Set(goal, "cameraObj", camera.gameObject);
        Host.Set(goal, "rocketGroup", Make("RocketGroup"));
        // These arrays start all null; Fill puts a placeholder in each of the 22, 2 and 2 slots.
        Host.Set(goal, "rocket", new GameObject[22]);
        Host.Set(goal, "mouseGroup", new GameObject[2]);
        Host.Set(goal, "rocketEffect", new AudioSource[2]);
        Host.Set(goal, "fade", Fade("FadeAll", canvas));
        Host.Set(goal, "talkBoxGroup", talk);
        Host.Set(goal, "uiGroup", ui);
        // Last, so only the references not set above get placeholders.
        Fill(goal);
    }

    /// <summary>The two "stage clear" texts that slide in at a stage's end.</summary>
    public static StageClearTextScript[] ClearTexts(Transform canvas)
    {
        var texts = new StageClearTextScript[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject t = Make("StageClearText" + i, canvas);
            // targetPosition is a plain value, which Fill never touches, so it must be set here.
            texts[i] = Add<StageClearTextScript>(t, "image", t.AddComponent<Image>(), "targetPosition", 0f);
            // Fill must come before the particle is hidden: the object read next may be a
            // placeholder that Fill has just made, and it would be active.
            Fill(texts[i]);
            // The particles wait hidden until the text lands.
            Host.Get<GameObject>(texts[i], "particle").SetActive(false);
        }
        return texts;
    }

    /// <summary>Nell as the stages hold her: body, feet on the ground layer, hurt zone and the outfit layers.</summary>
    public static Nell_Script Hero(Vector3 at)
    {
        // CoinScript's trigger matches the name "Nell" and Start finds her by it, so the name must
        // not change.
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
        // IsLifeCheck keys on this exact name: a zone called PlayerHurtZone is hurt only by a
        // collider named DeadArea, while under any other name Nell's own attacks would hit it.
        GameObject hurt = Make("PlayerHurtZone", go.transform);
        var hurtBox = hurt.AddComponent<BoxCollider2D>();
        hurtBox.isTrigger = true;
        var life = hurt.AddComponent<IsLifeCheck>();
        var nell = go.AddComponent<Nell_Script>();
        nell.anim = anim;
        nell.boxCollider2D = body;
        nell.hurtArea = hurtBox;
        nell.lifeCheck = life;
        // A mask of layer 8 (1 << 8 = 256), the layer Ground puts its floor on.
        nell.groundLayer = 1 << 8;
        GameObject pan = Make("PanAttackAnim", go.transform);
        pan.AddComponent<Animator>();
        Host.Set(nell, "panAttackAnim", pan);
        // Fill runs last, so the animator, body, hurt zone and pan object set above stay as wired.
        Fill(nell);
        return nell;
    }

    /// <summary>The dialogue box with the children its Start looks up.</summary>
    public static TalkBoxGroupScript TalkBox(Transform canvas, Rigidbody2D nell)
    {
        GameObject go = Make("TalkBoxGroup", canvas);
        go.AddComponent<RectTransform>().sizeDelta = new Vector2(0f, 100f);
        Transform box = Make("TalkBox", go.transform).transform;
        // The names, "Image (2)" included, must stay as written for the lookup by
        // TalkBoxGroupScript's Start.
        Make("NellFaceGroup", box);
        Make("Image (2)", box);
        var text = Make("Text", box).AddComponent<Text>();
        Make("TextNoImage", box).AddComponent<Text>();
        var talk = go.AddComponent<TalkBoxGroupScript>();
        talk.nellRigidbody2D = nell;
        talk.text = text;
        // Two null slots, which Fill(talk) fills with placeholders.
        talk.textGroup = new Text[2];
        talk.readButton = Make("ReadButton", go.transform);
        // Start taps J only while this object is active; it is set before Fill(talk), so no active
        // placeholder replaces it.
        talk.readButton.SetActive(false);
        Fill(talk);
        return talk;
    }

    /// <summary>A sound that plays only when a script plays it, and keeps playing.</summary>
    public static AudioSource Sound(GameObject go)
    {
        var a = go.AddComponent<AudioSource>();
        a.playOnAwake = false;
        a.loop = true;
        return a;
    }

    /// <summary>A cutscene body: animator, sprite and a rigidbody without gravity.</summary>
    public static GameObject Actor(string name, Vector3 at)
    {
        GameObject go = Make(name, null, at);
        go.AddComponent<Animator>();
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<Rigidbody2D>().gravityScale = 0f;
        return go;
    }

    /// <summary>Music under BGMVolumeCtrlScript.</summary>
    public static BGMVolumeCtrlScript Bgm(string name)
    {
        GameObject go = Make(name);
        var ctrl = Add<BGMVolumeCtrlScript>(go, "audio", go.AddComponent<AudioSource>());
        Fill(ctrl);
        return ctrl;
    }

    /// <summary>A floor on the ground layer, its top at y 0.</summary>
    public static GameObject Ground(float x, float width)
    {
        GameObject ground = Make("Ground", null, new Vector3(x, -0.5f, 0f));
        // Layer 8 is the one selected by the groundLayer masks 1 << 8.
        ground.layer = 8;
        // Centred at y -0.5 and 1 high, the box has its top at y 0.
        ground.AddComponent<BoxCollider2D>().size = new Vector2(width, 1f);
        return ground;
    }

    /// <summary>A trigger four high, standing on the ground at x.</summary>
    public static BoxCollider2D Zone(string name, float x)
    {
        // Centred at y 1 and 4 high, the zone spans y -1..3 and so covers a body standing on a
        // floor whose top is y 0.
        var box = Make(name, null, new Vector3(x, 1f, 0f)).AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(1f, 4f);
        return box;
    }

    /// <summary>Scene 9, the shop: the playable Nell, the counter with its window and items, the exit, and the
    /// four story cutscenes (inactive until ShopScenesCtrlScript picks one).</summary>
    public static void Shop()
    {
        MainCamera(new Vector3(-15f, 2f, -10f)).gameObject.AddComponent<ProCamera2DShake>().ShakePresets.Add(ScriptableObject.CreateInstance<ShakePreset>());
        Transform canvas = Make("Canvas").transform;
        // This floor spans x -35..15.
        Ground(-10f, 50f);
        GameObject character = Make("ShopCharacter");
        Nell_Script nell = Hero(new Vector3(-19f, 1f, 0f));
        // With worldPositionStays true, Nell stays at x -19 under ShopCharacter; walking right she
        // passes the Counter at -14, then the exit at -4, which Start walks into to reach the map.
        nell.transform.SetParent(character.transform, true);
        var rb = nell.GetComponent<Rigidbody2D>();
        var talk = TalkBox(canvas, rb);

        // The counter: its prompt, the window, four items sharing Leo's offer box.
        GameObject window = Make("ShopWin", canvas);
        window.SetActive(false);
        // The Text, Leo's Animator and the YesButton are made as root objects, not under the
        // window.
        var offer = Add<ShopTalkBoxScript>(Make("ShopTalkBox", window.transform), "UIText", Make("Text").AddComponent<Text>(),
            "anim", Make("UILeo").AddComponent<Animator>(), "YesButtonObject", Make("YesButton"));
        Fill(offer);
        // Items 1, 2, 3 and 6 all point at the one offer box, as both messageBox and shoptbc.
        foreach (int n in new[] { 1, 2, 3, 6 })
            Fill(Add<ShopItem>(Make("Item" + n, window.transform), "itemNumber", n, "messageBox", offer.gameObject, "shoptbc", offer));
        var buttons = Add<ShopingButtonCtrlScript>(Make("ShopingButton", canvas), "shopWin", window, "nellRigibody", rb);
        GameObject prompt = Make("ShopPrompt", canvas);
        prompt.SetActive(false);
        Add<ShopScenesButtonShow>(Zone("Counter", -14f).gameObject, "target", prompt, "shopingButtonCtrlScript", buttons);

        // The exit: leaving goes back to the map through the settings' silent exit.
        GameObject panel = Make("SettingPanel", canvas);
        panel.AddComponent<RectTransform>();
        var settings = Add<SettingButton>(Make("SettingButton", canvas), "settingPanel", panel, "fadeAll", Fade("FadeAll", canvas));
        Fill(settings);
        BGMVolumeCtrlScript bgm = Bgm("BGM");
        GameObject exit = Zone("ExitArea", -4f).gameObject;
        // Start holds right for up to 10 s, waiting for this exit to bring back scene 1.
        Fill(Add<ShopScenesExitScript>(exit, "settingButton", settings, "playerRigibody", rb, "bgm", bgm.GetComponent<AudioSource>()));

        // The stories: each a group holding its actors and its script.
        var stories = new GameObject[4];
        System.Type[] types = { typeof(ShopScenesScripted1_1), typeof(ShopScenesScripted1_2), typeof(ShopScenesScripted1_3), typeof(ShopScenesScripted1_4) };
        for (int i = 0; i < 4; i++)
        {
            stories[i] = Make("ShopScenes1_" + (i + 1));
            stories[i].SetActive(false);
            // Body reads stories[i]; it is called only within the current pass, so the shared loop
            // variable still holds that pass's index.
            T Body<T>(string name, Vector3 at, float gravity) where T : ShopScenesAnimatorScript
            {
                GameObject go = Actor(name, at);
                go.transform.SetParent(stories[i].transform, true);
                go.GetComponent<Rigidbody2D>().gravityScale = gravity;
                // The box is 2.9 high, half 1.45, so the Nell actor placed at y 1.45 rests exactly
                // on the floor top at y 0.
                go.AddComponent<BoxCollider2D>().size = new Vector2(1f, 2.9f);
                return Add<T>(go, "body", new[] { go.GetComponent<Animator>() }, "groundLayer", (LayerMask)(1 << 8));
            }
            var actorNell = Body<ShopScenesNellAnimatorScript>("NellActor", new Vector3(-25f, 1.45f, 0f), 3f);
            // With gravity 0, Leo stays at y 4.
            var actorLeo = Body<ShopScenesLeoAnimatorScript>("LeoActor", new Vector3(-16f, 4f, 0f), 0f);
            var sounds = new AudioSource[6];
            for (int k = 0; k < 6; k++) sounds[k] = Sound(Make("Effect" + k, stories[i].transform));
            Fill(Add<BGMVolumeCtrlScript>(sounds[5].gameObject, "audio", sounds[5]));
            // The cast throws InvalidCastException unless each listed type derives from
            // ShopScenesScriptCtrl.
            var script = (ShopScenesScriptCtrl)Make("Script", stories[i].transform).AddComponent(types[i]);
            script.shopCharacter = character;
            script.talkBoxGroup = talk;
            script.exitArea = exit;
            script.characterGroup = new[] { actorNell.gameObject, actorLeo.gameObject };
            script.nellPlayer = nell.gameObject;
            script.animatorFadeOut = Make("FadeOut", canvas).AddComponent<Animator>();
            Host.Set(script, "shopScenesNellAnimatorScript", actorNell);
            Host.Set(script, "shopScenesLeoAnimatorScript", actorLeo);
            // Story 1-1 (i 0) skips these two, so Fill treats them as it does any other empty
            // reference.
            if (i > 0)
            {
                Host.Set(script, "otherEffectSound", sounds);
                Host.Set(script, "bmgCtrlGroup", new[] { Make("BgmLevel"), Sound(Make("StoryBgm")).gameObject });
            }
            // True for i 1 and 3, so stories 1-2 and 1-4 get a tea image.
            if (i % 2 == 1) Host.Set(script, "teaImage", Actor("Tea", Vector3.zero).AddComponent<Image>());
            Fill(script);
            // Fill(talk) gave targetObj 32 slots if it was null or empty, so indexes 0..3 exist;
            // each pass puts its story's script object over a placeholder.
            talk.targetObj[i] = script.gameObject;
        }
        // The controller gets all four story groups, still inactive, in order 1-1 to 1-4.
        Fill(Add<ShopScenesCtrlScript>(Make("ShopScenesCtrl"), "shopScenesScripted", stories));
    }
}
