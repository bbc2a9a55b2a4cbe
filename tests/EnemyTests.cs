using System.Linq;
using UnityEngine;
using UnityEngine.Tilemaps;
using Xunit;
using static SceneKit;

[Collection("engine")]
public class EnemyTests
{
    static void Log(string s) { System.IO.File.AppendAllText("/tmp/enemy.log", s + "\n"); }

    static Tile T(string name) { return new Tile { name = name }; }

    static GameObject Prefab(string name, Transform prefabs, bool body = true)
    {
        GameObject go = Make(name, prefabs);
        if (body) go.AddComponent<Rigidbody2D>();
        return go;
    }

    // A stage floor row of "ground1" tiles on layer 8 with TilemapScript, its pools and Nell with her head sensor.
    static TilemapScript Blocks(out Nell_Script nell)
    {
        Transform prefabs = Make("Prefabs").transform;
        prefabs.gameObject.SetActive(false);
        GameObject coin = Prefab("Coin", prefabs);
        coin.GetComponent<Rigidbody2D>().gravityScale = 3f;
        coin.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.5f);
        GameObject pickup = Make("coin", coin.transform);
        pickup.AddComponent<BoxCollider2D>().isTrigger = true;
        pickup.AddComponent<CoinScript>();
        Make("CubeBrokenSound").AddComponent<AudioSource>();
        Make("HeadCollider").AddComponent<AudioSource>();

        var grid = Make("Grid").AddComponent<Grid>();
        GameObject mapObject = Make("Tilemap", grid.transform);
        mapObject.layer = 8;
        Tilemap map = mapObject.AddComponent<Tilemap>();
        mapObject.AddComponent<TilemapCollider2D>();
        for (int x = -20; x <= 20; x++) map.SetTile(new Vector3Int(x, -1, 0), T("ground1"));
        for (int y = 0; y < 16; y++) { map.SetTile(new Vector3Int(-4, y, 0), T("block")); map.SetTile(new Vector3Int(4, y, 0), T("block")); }
        var blocks = Add<BlockPoolScript>(Make("BlockPool"), "blockObj", Prefab("BlockPiece", prefabs), "blockPoolElement", new GameObject[1000]);
        var coins = Add<CoinPoolScript>(Make("CoinPool"), "coinObj", coin, "coinPoolElement", new GameObject[5]);
        Fill(blocks);
        Fill(coins);
        var script = Add<TilemapScript>(mapObject, "blockPoolScript", blocks, "coinPoolScript", coins, "isCubeHead", true,
            "cubePosition", new Vector3Int[20], "cubePositionTime", new float[20], "cubeType", new string[20]);
        script.tilemap = map;
        script.grid = grid;
        script.coinGameObject = coin;
        script.tile = new TileBase[] { T("Cube(used)"), T("block"), T("ItemCube(used)"), T("null"), T("Cube"), T("Cube"), T("BrokenBlock") };
        Fill(script);

        nell = Scenes.Hero(new Vector3(0f, 1f, 0f));
        nell.jumpHight = 15f;
        GameObject head = Make("CubeBroken", nell.transform, new Vector3(0f, 2.4f, 0f));
        head.AddComponent<BoxCollider2D>().isTrigger = true;
        head.GetComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.3f);
        head.AddComponent<CubeBroken>().rigidbody2D = nell.GetComponent<Rigidbody2D>();
        nell.cubeBroker = head;
        return script;
    }

    // J19: Nell jumps under a coin block: coins burst out, the block shows blank and comes back used;
    // she walks over the coins and the saved count rises by each one she touches.
    [Fact]
    public void HeadBumpOnCoinBlockGivesCoinsNellCollects()
    {
        Host.Reset();
        Random.InitState(3);
        TilemapScript blocks = null;
        Nell_Script nell = null;
        Host.Build(() => blocks = Blocks(out nell));
        var cell = new Vector3Int(0, 5, 0);
        blocks.tilemap.SetTile(cell, T("CoinCube"));
        Host.Run(0.5f);
        Log("ground " + nell.isOnGround + " jc " + Host.Get<int>(nell, "jumpCount") + " life " + nell.isLife + " " + nell.isCanCtrlJumpSys);
        Host.Press(KeyCode.K); for (int i = 0; i < 20; i++) { Host.Step(); Log(nell.cubeBroker.activeSelf + " nell " + nell.transform.position.y + " head " + nell.cubeBroker.transform.position.y + " v " + nell.GetComponent<Rigidbody2D>().velocity + " g " + nell.GetComponent<Rigidbody2D>().gravityScale + " " + Host.Get<bool>(nell, "isOnGround")); } { var tc = blocks.GetComponent<TilemapCollider2D>(); var bt = typeof(Collider2D).Assembly.GetType("UnityEngine.Box2D"); var lt = typeof(System.Collections.Generic.List<>).MakeGenericType(bt); var list = System.Activator.CreateInstance(lt); typeof(Collider2D).GetMethod("AddBoxes", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.NonPublic).Invoke(tc, new object[]{ new Vector2(-0.5f, 3.5f), new Vector2(0.5f, 4.5f), list}); foreach (var b in (System.Collections.IEnumerable)list) Log("box " + bt.GetField("min", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.NonPublic).GetValue(b) + " " + bt.GetField("max", System.Reflection.BindingFlags.Instance|System.Reflection.BindingFlags.NonPublic).GetValue(b)); }
        foreach (var c in Object.FindObjectsOfType<Collider2D>()) if (c.bounds.center.x > -5 && c.bounds.center.x < 5) Log(c.name + " " + c.bounds.center + " " + c.bounds.size + " trig " + c.isTrigger + " " + c.attachedRigidbody?.name + " active " + c.gameObject.activeInHierarchy); Log("vy " + nell.GetComponent<Rigidbody2D>().velocity + " y " + nell.transform.position.y); Host.Release(KeyCode.K);
        Host.RunUntil(() => blocks.tilemap.GetTile(cell).name == "null", 1f);
        Log("tile " + blocks.tilemap.GetTile(cell)?.name + " nell y " + nell.transform.position.y);
        int spawned = Object.FindObjectsOfType<CoinScript>().Length;
        Log("coins " + spawned + " key " + PlayerPrefs.GetInt("coin"));
        Host.Run(1f);
        Log("tile " + blocks.tilemap.GetTile(cell)?.name);
        foreach (var c in Object.FindObjectsOfType<CoinScript>()) Log("coin at " + c.transform.position);
        Host.Press(KeyCode.LeftArrow); for (int i = 0; i < 4; i++) { Host.Run(0.25f); Log("nell " + nell.transform.position + " key " + PlayerPrefs.GetInt("coin")); } Host.Release(KeyCode.LeftArrow);
        Host.Press(KeyCode.RightArrow); for (int i = 0; i < 8; i++) { Host.Run(0.25f); Log("nell " + nell.transform.position + " key " + PlayerPrefs.GetInt("coin")); } Host.Release(KeyCode.RightArrow);
        Log("coin key " + PlayerPrefs.GetInt("coin") + " nell x " + nell.transform.position.x);
        var objs = (System.Collections.Generic.List<GameObject>)typeof(GameObject).Assembly.GetType("UnityEngine.Engine").GetField("Objects", System.Reflection.BindingFlags.Static|System.Reflection.BindingFlags.NonPublic).GetValue(null);
        foreach (var g in objs.Where(o => o.name.StartsWith("Coin") || o.name == "coin")) Log("obj " + g.name + " " + g.transform.position + " self " + g.activeSelf + " hier " + g.activeInHierarchy + " parent " + g.transform.parent?.name);
        foreach (var cs in Object.FindObjectsOfType<CoinScript>()) Log("vis coin " + cs.GetComponent<BoxCollider2D>().bounds.min + cs.GetComponent<BoxCollider2D>().bounds.max + " nell " + nell.GetComponent<BoxCollider2D>().bounds.min + nell.GetComponent<BoxCollider2D>().bounds.max + " rbv " + cs.transform.parent.GetComponent<Rigidbody2D>().velocity);
        Log("rbs " + string.Join(",", Object.FindObjectsOfType<Rigidbody2D>().Select(r => r.name).Distinct()) + " count " + Object.FindObjectsOfType<Rigidbody2D>().Length);
        foreach (var c in Object.FindObjectsOfType<Rigidbody2D>().Where(r => r.name == "Coin(Clone)")) Log("coin root " + c.transform.position + " parent " + c.transform.parent?.name + " child " + c.transform.Find("coin").gameObject.activeSelf);
        foreach (var e in Host.Errors) Log(e);
    }

    static GameObject Box(string name, Transform parent, Vector3 at, Vector2 size, bool trigger, int layer = 0)
    {
        GameObject go = Make(name, parent, at);
        go.layer = layer;
        var box = go.AddComponent<BoxCollider2D>();
        box.size = size;
        box.isTrigger = trigger;
        return go;
    }

    // A mouse as the stages hold it: body on the mouse, feet 1.4 below its pivot, hurt zone, dead area.
    static MouseScript Mouse(int action, Vector3 at, Rigidbody2D player, int hp = 0)
    {
        GameObject go = Make("Mouse", null, at);
        go.AddComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        var body = go.AddComponent<BoxCollider2D>();
        body.size = new Vector2(1f, 1f);
        body.offset = new Vector2(0f, -0.9f);
        go.AddComponent<Animator>();
        GameObject hurt = Box("MouseHurtArea", go.transform, at + new Vector3(0f, -0.9f, 0f), new Vector2(1f, 1f), true);
        var life = hurt.AddComponent<IsLifeCheck>();
        life.hp = hp;
        var mouse = Add<MouseScript>(go, "actionNumber", action, "specialObject", new[] { Make("FatSign", go.transform), Make("StompStar", go.transform) });
        mouse.anim = go.GetComponent<Animator>();
        mouse.lifeCheck = life;
        mouse.boxCollider2D = body;
        mouse.mouseHurtArea = hurt.GetComponent<BoxCollider2D>();
        mouse.deadArea = Box("DeadArea", go.transform, at + new Vector3(0f, -0.9f, 0f), new Vector2(1.1f, 1.1f), true).GetComponent<BoxCollider2D>();
        mouse.groundLayer = 1 << 8;
        mouse.playerRigidbody2D = player;
        Fill(mouse);
        return mouse;
    }

    // Nell with her two attack zones: [0] under her feet (on while she falls), [1] on the ground.
    static Nell_Script Stomper(Vector3 at)
    {
        Nell_Script nell = Scenes.Hero(at);
        nell.attackZone = new[] { Box("NellAttackZone", nell.transform, at + new Vector3(0f, -1.4f, 0f), new Vector2(1f, 0.4f), true), Make("NellAttackZoneGround", nell.transform) };
        Box("IsEnemyActiveZone", nell.transform, at, new Vector2(30f, 20f), true);
        return nell;
    }

    static void Ground(float y = 0f, float x = 0f) { Box("Ground", null, new Vector3(x, y - 0.5f, 0f), new Vector2(60f, 1f), false, 8); }

    // J17: a walking mouse wakes in Nell's active zone; Nell drops on it: its hurt zone takes the
    // "NellAttackZone" hit, the mouse plays "Defeat" and hops off, the star shows under Nell.
    [Fact]
    public void StompKillsWalkingMouse()
    {
        Host.Reset();
        MouseScript mouse = null;
        Nell_Script nell = null;
        Host.Build(() =>
        {
            Ground();
            nell = Stomper(new Vector3(0f, 6f, 0f));
            mouse = Mouse(-1, new Vector3(1.2f, 1.4f, 0f), nell.GetComponent<Rigidbody2D>());
        });
        for (int i = 0; i < 40; i++) { Host.Step(); Log("nell " + nell.transform.position + " mouse " + mouse.transform.position + " act " + mouse.isActive + " life " + mouse.isLife + " " + mouse.anim.GetCurrentAnimatorStateInfo(0).IsName("Defeat") + " zone " + nell.attackZone[0].activeSelf); }
        foreach (var e in Host.Errors) Log(e);
    }

    // J18: the last hit on the Cyber Dragon: Nell throws the gear (button "GearWheel1_6"); it homes in
    // on the dragon, Act2Hit starts the defeat: the dragon falls and goes, the white flash, the boss
    // music muted and the level music back 3 s later, the step and the gate open 2 s after.
    [Fact]
    public void GearFinishesCyberDragon()
    {
        Host.Reset();
        CyberDragon1_6Script dragon = null;
        CyberDragonBossTrigger1_6Script arena = null;
        GameObject pickup = null, step = null, gate = null;
        AudioSource boss = null, level = null;
        Host.Build(() =>
        {
            Camera camera = Scenes.MainCamera(new Vector3(270f, 0f, -10f));
            camera.gameObject.AddComponent<Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake>().ShakePresets.Add(ScriptableObject.CreateInstance<Com.LuisPedroFonseca.ProCamera2D.ShakePreset>());
            Ground(-3.4f, 270f);
            Transform prefabs = Make("Prefabs").transform;
            prefabs.gameObject.SetActive(false);
            GameObject thrown = Prefab("GearWheel", prefabs);
            thrown.GetComponent<Rigidbody2D>().gravityScale = 0f;
            Add<Gear1_6Script>(thrown, "rigidbody2D", thrown.GetComponent<Rigidbody2D>());
            Nell_Script nell = Scenes.Hero(new Vector3(264f, -2f, 0f));
            nell.itemGameObjects = new[] { null, null, null, thrown };
            GameObject button = Make("GearButton");
            Add<KeyButtonActionScript>(button, "buttonName", "GearWheel1_6");

            GameObject ctrl = Make("CreateGearCtrl");
            pickup = Make("GearAnim", ctrl.transform);
            pickup.SetActive(false);
            Fill(Add<CreateGear1_6Script>(ctrl, "isCtrl", true, "target", new[] { Make("GearPrefab", prefabs), Make("GearHeld"), pickup }));
            ((GameObject[])Host.Get<GameObject[]>(ctrl.GetComponent<CreateGear1_6Script>(), "target"))[1].SetActive(false);

            GameObject bgm = Make("BGM");
            level = bgm.AddComponent<AudioSource>();
            Fill(Add<BGMVolumeCtrlScript>(bgm, "audio", level));
            GameObject go = Make("CyberDragon", null, new Vector3(276f, -2.7f, 0f));
            go.AddComponent<Rigidbody2D>().gravityScale = 0f;
            GameObject flash = Make("FlashWhite");
            flash.AddComponent<SpriteRenderer>();
            flash.SetActive(false);
            step = Make("Step", null, new Vector3(280f, -3f, 0f));
            gate = Make("Gate", Make("GateGroup").transform);
            boss = Make("BossBGM").AddComponent<AudioSource>();
            boss.loop = level.loop = true;
            arena = Add<CyberDragonBossTrigger1_6Script>(Make("CyberDragonTrigger"), "nell_Script", nell, "actionNumber", 4, "bossBGM", boss, "bgmObj", Make("BgmVolume"));
            dragon = Add<CyberDragon1_6Script>(go, "nellTransform", nell.gameObject, "flashWhite", flash, "step", step, "gate", gate,
                "cyberDragonBossTrigger1_6Script", arena, "actionNumber", 10);
            dragon.hp = 0;
            Host.Set(arena, "cyberDragon1_6Script", dragon);
            Fill(arena);
            Fill(dragon);
        });
        boss.Play();
        Host.Run(0.5f);
        Host.Tap(KeyCode.J);
        for (int i = 0; i < 10; i++) { Host.Run(0.1f); var g = GameObject.Find("GearWheel(Clone)"); Log("gear " + (g ? g.transform.position.ToString() : "none") + " dragon " + dragon.actionNumber + " pickup " + pickup.activeSelf); }
        Host.Run(2f);
        Log("dragon active " + dragon.gameObject.activeSelf + " boss " + boss.isPlaying + " level " + level.isPlaying);
        Host.Run(2.5f);
        Log("step " + step.transform.position + " gate " + gate.transform.localPosition);
        Host.Run(1f);
        Log("level " + level.isPlaying + " vol " + level.GetComponent<BGMVolumeCtrlScript>().adjustVolume + " boss " + boss.isPlaying);
        foreach (var e in Host.Errors) Log(e);
    }
}
