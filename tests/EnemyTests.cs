using System.Collections.Generic;
using System.Linq;
using CalvoVio;
using Com.LuisPedroFonseca.ProCamera2D;
using MoreMountains.NiceTouch;
using MoreMountains.Tools;
using UnityEngine;
using UnityEngine.Tilemaps;
using Xunit;
using static SceneKit;

// Enemies, bosses, blocks, hazards, the Uno item and the asset scripts, played through the scenes'
// own triggers, buttons and timers.
[Collection("engine")]
public class EnemyTests
{
    static Tile T(string name) { return new Tile { name = name }; }

    static GameObject Box(string name, Transform parent, Vector3 at, Vector2 size, bool trigger, int layer = 0)
    {
        GameObject go = Make(name, parent, at);
        go.layer = layer;
        var box = go.AddComponent<BoxCollider2D>();
        box.size = size;
        box.isTrigger = trigger;
        return go;
    }

    static void Ground(float y = 0f, float x = 0f) { Scenes.Ground(x, 60f).transform.position += new Vector3(0f, y, 0f); }

    static Transform Prefabs()
    {
        Transform prefabs = Make("Prefabs").transform;
        prefabs.gameObject.SetActive(false);
        return prefabs;
    }

    static AudioSource Sound(string name)
    {
        var audio = Make(name).AddComponent<AudioSource>();
        audio.playOnAwake = false;
        return audio;
    }

    static void Walk(KeyCode key, float seconds)
    {
        Host.Press(key);
        Host.Run(seconds);
        Host.Release(key);
    }

    // Nell with her two attack zones: [0] under her feet (on while she falls), [1] for the ground,
    // and the wide trigger that wakes enemies around her.
    static Nell_Script Stomper(Vector3 at)
    {
        Nell_Script nell = Scenes.Hero(at);
        nell.attackZone = new[] { Box("NellAttackZone", nell.transform, at + new Vector3(0f, -1.4f, 0f), new Vector2(1f, 0.4f), true), Make("GroundAttackZone", nell.transform) };
        Box("IsEnemyActiveZone", nell.transform, at, new Vector2(30f, 20f), true);
        return nell;
    }

    // ---- mice ----

    // A mouse as the stages hold it: body with its feet 1.4 below the pivot, hurt zone, dead area.
    static MouseScript Mouse(int action, Vector3 at, Rigidbody2D player, int hp)
    {
        GameObject go = Make("Mouse", null, at);
        go.AddComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        var body = go.AddComponent<BoxCollider2D>();
        body.offset = new Vector2(0f, -0.9f);
        go.AddComponent<Animator>();
        GameObject hurt = Box("MouseHurtArea", go.transform, at + new Vector3(0f, -0.9f, 0f), Vector2.one, true);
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
        mouse.specialObject(1).SetActive(false);
        return mouse;
    }

    // The key mouse running onto a jump pad is pushed up and held at speed 3 for 2 s, whatever
    // else sets its speed; then the pad goes and the speed is free again.
    [Fact]
    public void JumpPadHoldsTheKeyMouseSpeed()
    {
        Host.Reset();
        MouseScript key = null;
        GameObject pad = null;
        Host.Build(() =>
        {
            Ground();
            Nell_Script nell = Scenes.Hero(new Vector3(-20f, 1.4f, 0f));
            key = Mouse(-1, new Vector3(0f, 1.4f, 0f), nell.GetComponent<Rigidbody2D>(), 1);
            key.name = "KeyMouse";
            pad = Box("JumpPad", null, new Vector3(0f, 0.5f, 0f), Vector2.one, true);
            pad.AddComponent<JumpForceScript>();
        });
        Host.Run(0.1f);
        Assert.True(key.GetComponent<Rigidbody2D>().velocity.y > 0f);
        key.moveSpeed = 8f;
        Host.Step();
        Assert.Equal(3f, key.moveSpeed);
        Host.Run(2f);
        Assert.False(pad.activeSelf);
        key.moveSpeed = 8f;
        Host.Step();
        Assert.Equal(8f, key.moveSpeed);
        Assert.Empty(Host.Errors);
    }

    // A walking mouse wakes in Nell's zone and Nell drops on it: its hurt zone takes the
    // "NellAttackZone" hit. With no hp left the mouse plays "Defeat" and hops off; with one left it
    // is only hurt and walks on. The star shows under Nell either way; a mouse outside the zone sleeps.
    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void StompOnWalkingMouse(int hp)
    {
        Host.Reset();
        MouseScript mouse = null, far = null;
        Nell_Script nell = null;
        Host.Build(() =>
        {
            Ground();
            nell = Stomper(new Vector3(0f, 6f, 0f));
            mouse = Mouse(-1, new Vector3(1.2f, 1.4f, 0f), nell.GetComponent<Rigidbody2D>(), hp);
            far = Mouse(-1, new Vector3(40f, 1.4f, 0f), nell.GetComponent<Rigidbody2D>(), 0);
        });
        Host.Run(0.2f);
        Assert.True(mouse.isActive);
        Assert.True(mouse.transform.position.x < 1.2f);
        Assert.True(Host.RunUntil(() => mouse.lifeCheck.isHurt, 1f));
        Host.Run(0.3f);
        Assert.Equal(hp == 0, !mouse.isLife);
        Assert.Equal(hp == 0, mouse.anim.GetCurrentAnimatorStateInfo(0).IsName("Defeat"));
        Assert.Equal(hp == 0, mouse.transform.position.y > 1.6f);
        Assert.Equal(hp == 0 ? RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation : RigidbodyConstraints2D.FreezeRotation, mouse.GetComponent<Rigidbody2D>().constraints);
        Assert.True(mouse.specialObject(1).activeSelf);
        float x = mouse.transform.position.x;
        Host.Run(0.2f);
        Assert.Equal(hp == 1, mouse.transform.position.x < x);
        Assert.Equal(40f, far.transform.position.x);
        Assert.False(far.isActive);
        Assert.Empty(Host.Errors);
    }

    // ---- bosses ----

    // The last hit on the Cyber Dragon: Nell throws the gear (button "GearWheel1_6"), a new
    // pickup gear shows, the thrown one homes in on the dragon and Act2Hit starts the defeat: the
    // dragon falls and goes, the white flash, the boss music stops and the level music comes back
    // 3 s later, the step and the gate open 2 s after the dragon goes.
    [Fact]
    public void GearFinishesCyberDragon()
    {
        Host.Reset();
        CyberDragon1_6Script dragon = null;
        GameObject pickup = null, step = null, gate = null, flash = null, hitEffect = null;
        AudioSource boss = null;
        BGMVolumeCtrlScript level = null;
        Host.Build(() =>
        {
            Camera camera = Scenes.MainCamera(new Vector3(270f, 0f, -10f));
            camera.gameObject.AddComponent<ProCamera2DShake>().ShakePresets.Add(ScriptableObject.CreateInstance<ShakePreset>());
            Ground(-3.4f, 270f);
            Transform prefabs = Prefabs();
            GameObject thrown = Make("GearWheel", prefabs);
            thrown.AddComponent<Rigidbody2D>().gravityScale = 0f;
            Add<Gear1_6Script>(thrown, "rigidbody2D", thrown.GetComponent<Rigidbody2D>());
            Nell_Script nell = Scenes.Hero(new Vector3(264f, -2f, 0f));
            nell.itemGameObjects = new[] { null, null, null, thrown };
            Add<KeyButtonActionScript>(Make("GearButton"), "buttonName", "GearWheel1_6");

            GameObject ctrl = Make("CreateGearCtrl");
            pickup = Make("GearAnim", ctrl.transform);
            pickup.SetActive(false);
            GameObject held = Make("GearHeld");
            held.SetActive(false);
            Add<CreateGear1_6Script>(ctrl, "isCtrl", true, "target", new[] { Make("GearPrefab", prefabs), held, pickup });

            GameObject bgm = Make("BGM");
            var music = bgm.AddComponent<AudioSource>();
            level = Add<BGMVolumeCtrlScript>(bgm, "audio", music);
            boss = Sound("BossBGM");
            boss.loop = music.loop = true;
            var arena = Add<CyberDragonBossTrigger1_6Script>(Make("CyberDragonTrigger"), "nell_Script", nell, "actionNumber", 4, "bossBGM", boss, "bgmObj", Make("BgmVolume"));
            GameObject go = Make("CyberDragon", null, new Vector3(276f, -2.7f, 0f));
            go.AddComponent<Rigidbody2D>().gravityScale = 0f;
            flash = Make("FlashWhite");
            flash.AddComponent<SpriteRenderer>();
            flash.SetActive(false);
            step = Make("Step", null, new Vector3(280f, -3f, 0f));
            gate = Make("Gate", Make("GateGroup").transform);
            hitEffect = Make("GearHitEffect", go.transform);
            hitEffect.SetActive(false);
            dragon = Add<CyberDragon1_6Script>(go, "nellTransform", nell.gameObject, "flashWhite", flash, "step", step, "gate", gate,
                "gearHitEffect", hitEffect, "cyberDragonBossTrigger1_6Script", arena, "actionNumber", 10, "anim", go.AddComponent<Animator>());
            dragon.hp = 0;
            Host.Set(arena, "cyberDragon1_6Script", dragon);
            Fill(level);
            Fill(arena);
            Fill(dragon);
        });
        boss.Play();
        Host.Run(0.5f);
        Assert.Equal(0f, level.adjustVolume);
        Host.Tap(KeyCode.J);
        Assert.True(pickup.activeSelf);
        Assert.True(Host.RunUntil(() => dragon.actionNumber == 21, 1f));
        Assert.True(dragon.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Defeat"));
        Assert.True(hitEffect.activeSelf && hitEffect.transform.parent == null);
        Host.Run(2.1f);
        Assert.False(dragon.gameObject.activeSelf);
        Assert.True(flash.activeSelf);
        Assert.False(boss.isPlaying);
        Host.Run(2.5f);
        Assert.Equal(274.15f, step.transform.position.x, 3);
        Assert.Equal(-2.75f, gate.transform.localPosition.y, 3);
        Host.Run(0.6f);
        Assert.Equal(1f, level.adjustVolume);
        Assert.Empty(Host.Errors);
    }

    // Leo Terminator takes Nell's stomps through its hurt zone: the first (hp 2 to 1) swaps in
    // the broken body, drops its blocks and starts the fires; the second (hp 0) makes it duck, and
    // 1.5 s later it blows up and goes.
    [Fact]
    public void StompsCountDownLeoTerminator()
    {
        Host.Reset();
        LeoTerminatorScript leo = null;
        IsLifeCheck life = null;
        GameObject broken = null, blocks = null, blast = null;
        Host.Build(() =>
        {
            Ground();
            Scenes.MainCamera(new Vector3(0f, 0f, -10f)).gameObject.AddComponent<ProCamera2DShake>().ShakePresets.Add(ScriptableObject.CreateInstance<ShakePreset>());
            Nell_Script nell = Stomper(new Vector3(0f, 6f, 0f));
            nell.jumpHight = 15f;
            GameObject go = Box("LeoTerminator", null, new Vector3(0.3f, 1.4f, 0f), new Vector2(1f, 2.8f), false);
            go.AddComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            GameObject hurt = Box("LeoHurtArea", go.transform, go.transform.position, new Vector2(1f, 2.8f), true);
            life = hurt.AddComponent<IsLifeCheck>();
            life.hp = 2;
            broken = Make("LeoAnimBroken", go.transform);
            broken.AddComponent<Animator>();
            broken.SetActive(false);
            blocks = Make("BlockGroup", go.transform);
            blocks.SetActive(false);
            blast = Make("FireExplosion2", go.transform);
            blast.SetActive(false);
            GameObject fire = Make("FireExplosion", Prefabs());
            leo = Add<LeoTerminatorScript>(go, "anim", Make("LeoAnim", go.transform).AddComponent<Animator>(), "nextAnim", broken, "rigidbody2D", go.GetComponent<Rigidbody2D>(),
                "hurtCollider", hurt.GetComponent<BoxCollider2D>(), "IsLifeCheck", life, "blockGroup", blocks, "fireExplosion", fire, "fireExplosion2", blast,
                "audio1", Make("LeoAudio", go.transform).AddComponent<AudioSource>());
            leo.groundLayer = 1 << 8;
            Fill(leo);
        });
        Assert.True(Host.RunUntil(() => life.hp == 1, 1f));
        Host.Run(0.5f);
        Assert.True(broken.activeSelf);
        Assert.True(blocks.activeSelf && blocks.transform.parent == null);
        Assert.NotNull(GameObject.Find("FireExplosion(Clone)"));
        Walk(KeyCode.K, 0.3f);
        Assert.True(Host.RunUntil(() => life.hp == 0, 1f));
        Host.Step();
        Assert.False(leo.isLife);
        Assert.True(broken.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Duck"));
        Host.Run(1.6f);
        Assert.False(leo);
        Assert.True(blast.activeSelf && blast.transform.parent == null);
        Assert.Empty(Host.Errors);
    }

    // Bang's weak phase: a BangRocket rises, aims at Nell's x, drops on Bang and blows up; in
    // phase 6 that stuns Bang (hurt area open) for 5 s, in another phase it does not.
    [Theory]
    [InlineData(6, true)]
    [InlineData(5, false)]
    public void RocketOnBangOpensWeakPhase(int phase, bool weak)
    {
        Host.Reset();
        BossBangActionScript bang = null;
        GameObject rocket = null, explosion = null;
        Host.Build(() =>
        {
            Make("Nell", null, new Vector3(100f, -52f, 0f));
            GameObject go = Box("Bang", null, new Vector3(100f, -51f, 0f), new Vector2(2f, 3f), false);
            GameObject hurt = Box("BangHurtArea", go.transform, go.transform.position, new Vector2(2f, 3f), true);
            hurt.GetComponent<BoxCollider2D>().enabled = false;
            bang = go.AddComponent<BossBangActionScript>();
            bang.actionNumber = phase;
            bang.bangHurtArea = hurt.GetComponent<BoxCollider2D>();
            GameObject aim = Make("AimTarget", Prefabs());
            aim.AddComponent<Animator>();
            rocket = Box("BangRocket", null, new Vector3(90f, -45f, 0f), new Vector2(0.5f, 1.5f), true);
            rocket.GetComponent<BoxCollider2D>().enabled = false;
            rocket.AddComponent<Rigidbody2D>().gravityScale = 0f;
            explosion = Make("Explosion", rocket.transform);
            explosion.SetActive(false);
            Add<BangRocket>(rocket, "aimTarget", aim, "rocket", Make("Rocket", rocket.transform), "explosion", explosion);
            rocket.AddComponent<BangRocketWeakScript>();
        });
        Assert.True(Host.RunUntil(() => !rocket, 8f));
        Assert.True(explosion.activeSelf);
        Assert.Equal(100f, explosion.transform.position.x, 2);
        Assert.Equal(weak, bang.isWeak);
        Assert.Equal(weak, bang.bangHurtArea.enabled);
        Host.Run(5.1f);
        Assert.False(bang.isWeak);
        Assert.False(bang.bangHurtArea.enabled);
        Assert.Empty(Host.Errors);
    }

    // Nell drops on Bang's UAV: while the hurt area is shut (phase below 5) its shield is up,
    // shows the strike and jolts the camera (BangCameraSript); with the hurt area open, nothing.
    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void StrikeOnUavShieldJoltsCamera(bool hurtOpen, bool jolt)
    {
        Host.Reset();
        GameObject strike = null;
        Camera camera = null;
        Host.Build(() =>
        {
            Ground();
            camera = Scenes.MainCamera(new Vector3(0f, 0f, -10f));
            camera.gameObject.AddComponent<BangCameraSript>();
            Stomper(new Vector3(0f, 7f, 0f));
            var bang = Make("Bang").AddComponent<BossBangActionScript>();
            bang.actionNumber = 3;
            GameObject uav = Box("UAV", null, new Vector3(0f, 3f, 0f), new Vector2(2f, 1f), true);
            GameObject hurt = Box("UAVHurtArea", uav.transform, uav.transform.position, new Vector2(1f, 1f), true);
            hurt.GetComponent<BoxCollider2D>().enabled = hurtOpen;
            strike = Make("Strike", uav.transform);
            strike.SetActive(false);
            Add<UAVProtectionAreaScript>(uav, "areaCollider", uav.GetComponent<BoxCollider2D>(), "hurtCollider", hurt.GetComponent<BoxCollider2D>(),
                "attackObj", strike, "bossBangActionScript", bang, "targetTransform", camera.transform);
        });
        bool shook = Host.RunUntil(() => camera.GetComponent<CameraFollow>().isShake, 1f);
        Assert.Equal(jolt, shook);
        Assert.Equal(jolt, strike.activeSelf);
        Host.Run(0.5f);
        Assert.False(camera.GetComponent<CameraFollow>().isShake);
        Assert.Empty(Host.Errors);
    }

    // DeadStar hovers at y 4.5: a second later it charges (flash, "Charging") and fires an ammo
    // that flies at Nell; Nell walks into it: her hurt zone dies, it falls, explodes and goes 1.5 s on.
    [Fact]
    public void NellRunsIntoShootingDeadStar()
    {
        Host.Reset();
        DeadStarScript star = null;
        Nell_Script nell = null;
        GameObject flash = null;
        Host.Build(() =>
        {
            Ground(3.5f);
            Scenes.MainCamera(new Vector3(0f, 4f, -10f)).gameObject.AddComponent<ProCamera2DShake>().ShakePresets.Add(ScriptableObject.CreateInstance<ShakePreset>());
            nell = Scenes.Hero(new Vector3(0f, 4.9f, 0f));
            Transform prefabs = Prefabs();
            GameObject ammo = Make("DeadStarAmmo", prefabs);
            Add<DeadStarAmmoScript>(ammo, "shootObject", Make("Shot", ammo.transform));
            GameObject go = Box("DeadStar", null, new Vector3(3f, 4.5f, 0f), Vector2.one, true);
            go.GetComponent<BoxCollider2D>().enabled = false;
            go.AddComponent<Rigidbody2D>().gravityScale = 0f;
            flash = Make("AmmoFlash", go.transform);
            flash.SetActive(false);
            star = Add<DeadStarScript>(go, "anim", go.AddComponent<Animator>(), "boxCollider2D", go.GetComponent<BoxCollider2D>(), "rigidbody2D", go.GetComponent<Rigidbody2D>(),
                "ammoObject", ammo, "ammoFlash", flash, "defeatExplosionEffect", Make("DefeatExplosion", prefabs), "audioSource", new AudioSource[7]);
            Fill(star);
        });
        Host.Run(1.1f);
        Assert.True(flash.activeSelf);
        Assert.True(star.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Charging"));
        Assert.True(Host.RunUntil(() => GameObject.Find("DeadStarAmmo(Clone)") != null, 1.1f));
        Transform shot = GameObject.Find("DeadStarAmmo(Clone)").transform.Find("Shot");
        float far = Vector3.Distance(shot.position, nell.transform.position);
        Host.Run(0.1f);
        Assert.True(Vector3.Distance(shot.position, nell.transform.position) < far - 1.5f);
        Assert.False(flash.activeSelf);
        Walk(KeyCode.RightArrow, 1f);
        Assert.False(nell.lifeCheck.isLife);
        Assert.False(flash);
        Assert.True(star.transform.position.y < 4.5f);
        Assert.NotNull(GameObject.Find("DefeatExplosion(Clone)"));
        Host.Run(1f);
        Assert.False(star);
        Assert.Empty(Host.Errors);
    }

    // The black bird (action 1001, switched on in the Inspector) flies left dropping its pooled
    // shots under it, stops at x 127.5 with its speed wave and sinks to the ground; when its life
    // check dies it plays "Defeat", shuts its colliders and hops up.
    [Fact]
    public void BlackBirdDropsShotsThenFalls()
    {
        Host.Reset();
        BirdScript bird = null;
        GameObject wave = null;
        Host.Build(() =>
        {
            Ground(0f, 130f);
            GameObject shot = Make("BirdAmmo", Prefabs());
            shot.SetActive(false);
            GameObject go = Box("BlackBird", null, new Vector3(140f, 5f, 0f), new Vector2(1f, 2.8f), true);
            go.AddComponent<Rigidbody2D>().gravityScale = 0f;
            GameObject hurt = Box("BirdHurtArea", go.transform, go.transform.position, Vector2.one, true);
            wave = Make("SpeedWave", go.transform);
            wave.SetActive(false);
            bird = Add<BirdScript>(go, "actionNumber", 1001, "isActive", true, "anim", go.AddComponent<Animator>(), "lifeCheck", hurt.AddComponent<IsLifeCheck>(),
                "birdHurtArea", hurt.GetComponent<BoxCollider2D>(), "boxCollider2D", go.GetComponent<BoxCollider2D>(), "ammo", shot, "ammoPool", new GameObject[40],
                "ammoPoolTarget", Make("AmmoPool"), "speedWave", wave);
            bird.groundLayer = 1 << 8;
            Fill(bird);
        });
        Assert.True(Host.RunUntil(() => bird.transform.position.x <= 127.5f, 1f));
        GameObject[] dropped = bird.ammoPool.Where(a => a.activeSelf).ToArray();
        Assert.InRange(dropped.Length, 10, 30);
        Assert.All(dropped, a => Assert.Equal(4f, a.transform.position.y, 1));
        Assert.All(bird.ammoPool.Except(dropped), a => Assert.Equal(-100f, a.transform.position.x));
        Host.Run(1.5f);
        Assert.True(wave.activeSelf);
        Assert.False(bird.boxCollider2D.isTrigger);
        Assert.Equal(127.5f, bird.transform.position.x, 2);
        Assert.Equal(1.4f, bird.transform.position.y, 0);
        Assert.True(bird.anim.GetCurrentAnimatorStateInfo(0).IsName("Idle"));
        bird.lifeCheck.isLife = false;
        Host.Run(0.2f);
        Assert.True(bird.anim.GetCurrentAnimatorStateInfo(0).IsName("Defeat"));
        Assert.False(bird.boxCollider2D.enabled || bird.birdHurtArea.enabled);
        Assert.True(bird.transform.position.y > 1.6f);
        Assert.Empty(Host.Errors);
    }

    // Stage 1-4's Mouse God: the key mouse reaches x 308 and freezes, Nell walks herself to 303,
    // the god shows and talks (read with J), leaves upward with its shadows, Nell's line follows,
    // then her control comes back, camera rooms 9/10 change and the cutscene object goes 3 s later.
    [Fact]
    public void KeyMouseAtGoalCallsMouseGod()
    {
        Host.Reset();
        Host.PrintErrors = false;
        PlayerPrefs.SetInt("Language", 0);
        KeyMouseEvolutionScript1_4 god = null;
        Nell_Script nell = null;
        MouseScript key = null;
        TalkBoxGroupScript talk = null;
        ProCamera2DRooms rooms = null;
        BGMVolumeCtrlScript bgm = null;
        GameObject[] parts = new GameObject[14];
        Host.Build(() =>
        {
            Ground(0f, 300f);
            nell = Scenes.Hero(new Vector3(299f, 1.4f, 0f));
            talk = Scenes.TalkBox(Make("Canvas").transform, nell.GetComponent<Rigidbody2D>());
            key = Mouse(-1, new Vector3(308.5f, 1.4f, 0f), nell.GetComponent<Rigidbody2D>(), 1);
            GameObject music = Make("BGM");
            bgm = Add<BGMVolumeCtrlScript>(music, "audio", music.AddComponent<AudioSource>());
            Fill(bgm);
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = Make("KeyMouseAnim" + i);
                parts[i].AddComponent<SpriteRenderer>();
                parts[i].SetActive(i == 0 || i == 11 || i == 12 || i == 13);
            }
            parts[5].AddComponent<Animator>();
            parts[10] = nell.gameObject;
            rooms = parts[13].AddComponent<ProCamera2DRooms>();
            for (int i = 0; i < 11; i++) rooms.Rooms.Add(new Room { Dimensions = new Rect(0f, 50f, 10f, 10f) });
            god = Add<KeyMouseEvolutionScript1_4>(Make("KeyMouseEvolution"), "keyMouse", key.gameObject, "keyMouseAnim", parts, "talkBoxGroup", talk,
                "mouseShadow", Make("MouseShadow", Prefabs()));
            Fill(god);
        });
        Host.Run(0.2f);
        Assert.Equal(-999, key.actionNumber);
        Assert.False(nell.isCanCtrlMoveSys);
        Assert.True(Host.RunUntil(() => nell.transform.position.x >= 303f, 2f));
        Host.Run(3.2f);
        Assert.False(key.gameObject.activeSelf);
        Assert.True(parts[5].activeSelf);
        Assert.True(Host.RunUntil(() => talk.isShow, 3f));
        var ids = new List<string>();
        void Read()
        {
            while (Host.RunUntil(() => talk.readButton.activeSelf || !talk.isShow, 5f) && talk.isShow && ids.Count < 20)
            {
                ids.Add(talk.readNumber);
                Host.Run(0.3f);
                Host.Tap(KeyCode.J);
            }
        }
        Read();
        Assert.Equal(new[] { "1-4-M1", "1-4-M2", "1-4-M3", "1-4-M4" }, ids);
        Assert.True(bgm.adjustVolume < 0.5f);
        Assert.True(Host.RunUntil(() => talk.isShow, 3f));
        Assert.True(parts[5].transform.position.y > 20f);
        Assert.NotNull(GameObject.Find("MouseShadow(Clone)"));
        ids.Clear();
        Read();
        Assert.Equal(new[] { "1-4-M5" }, ids);
        Host.Step();
        Assert.True(nell.isCanCtrlMoveSys);
        Assert.Equal(100f, rooms.Rooms[9].Dimensions.y);
        Assert.Equal(0f, rooms.Rooms[10].Dimensions.y);
        Host.Run(3.1f);
        Assert.False(god);
        Assert.Empty(Host.Errors);
    }

    // ---- blocks, coins, pools ----

    // A pit of tiles on layer 8 (floor row -1, walls at x -4 and 4) with TilemapScript, its fragment
    // and coin pools, the coin prefab (a body and the "coin" pickup) and Nell with her head sensor.
    static TilemapScript Blocks(out Nell_Script nell)
    {
        Transform prefabs = Prefabs();
        GameObject coin = Box("Coin", prefabs, Vector3.zero, new Vector2(0.5f, 0.5f), false);
        coin.AddComponent<Rigidbody2D>().gravityScale = 3f;
        Box("coin", coin.transform, Vector3.zero, Vector2.one, true).AddComponent<CoinScript>();
        Sound("CubeBrokenSound");
        Sound("HeadCollider");

        var grid = Make("Grid").AddComponent<Grid>();
        GameObject mapObject = Make("Tilemap", grid.transform);
        mapObject.layer = 8;
        Tilemap map = mapObject.AddComponent<Tilemap>();
        mapObject.AddComponent<TilemapCollider2D>();
        for (int x = -20; x <= 20; x++) map.SetTile(new Vector3Int(x, -1, 0), T("ground1"));
        for (int y = 0; y < 16; y++)
        {
            map.SetTile(new Vector3Int(-4, y, 0), T("block"));
            map.SetTile(new Vector3Int(4, y, 0), T("block"));
        }
        GameObject piece = Make("BlockPiece", prefabs);
        piece.AddComponent<Rigidbody2D>();
        var blocks = Add<BlockPoolScript>(Make("BlockPool"), "blockObj", piece, "blockPool", Make("Pieces"), "blockPoolElement", new GameObject[1000]);
        var coins = Add<CoinPoolScript>(Make("CoinPool"), "coinObj", coin, "coinPool", Make("Coins"), "coinPoolElement", new GameObject[5]);
        var script = Add<TilemapScript>(mapObject, "blockPoolScript", blocks, "coinPoolScript", coins, "isCubeHead", true,
            "cubePosition", new Vector3Int[20], "cubePositionTime", new float[20], "cubeType", new string[20]);
        script.tilemap = map;
        script.grid = grid;
        script.coinGameObject = coin;
        script.tile = new TileBase[] { T("Cube(used)"), T("block"), T("ItemCube(used)"), T("null"), T("Cube"), T("Cube"), T("BrokenBlock") };
        Fill(script);

        nell = Scenes.Hero(new Vector3(0f, 1f, 0f));
        nell.jumpHight = 15f;
        GameObject head = Box("CubeBroken", nell.transform, new Vector3(0f, 2.4f, 0f), new Vector2(0.5f, 0.3f), true);
        head.AddComponent<CubeBroken>().rigidbody2D = nell.GetComponent<Rigidbody2D>();
        nell.cubeBroker = head;
        return script;
    }

    static GameObject[] SpawnedCoins()
    {
        return Object.FindObjectsOfType<Rigidbody2D>().Where(r => r.name == "Coin(Clone)" && r.transform.parent == null).Select(r => r.gameObject).ToArray();
    }

    // Nell jumps under a coin block: coins burst out and the block shows blank, then comes back
    // used; she walks the pit and the saved "coin" count rises by each coin she touches. A second
    // bump on the used block only knocks it.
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
        Walk(KeyCode.K, 0.3f);
        Assert.Equal("null", blocks.tilemap.GetTile(cell).name);
        GameObject[] coins = SpawnedCoins();
        Assert.InRange(coins.Length, 1, 9);
        Host.Run(1f);
        Assert.Equal("Cube(used)", blocks.tilemap.GetTile(cell).name);
        Walk(KeyCode.LeftArrow, 1f);
        Walk(KeyCode.RightArrow, 2f);
        Assert.Equal(coins.Length, PlayerPrefs.GetInt("coin"));
        Assert.All(coins, c => Assert.False(c.transform.Find("coin").gameObject.activeSelf));

        Walk(KeyCode.LeftArrow, 0.6f);
        Host.Run(0.5f);
        Walk(KeyCode.K, 0.3f);
        Assert.Equal("null", blocks.tilemap.GetTile(cell).name);
        Assert.True(GameObject.Find("HeadCollider").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(coins.Length, SpawnedCoins().Length);
        Host.Run(1f);
        Assert.Equal("Cube(used)", blocks.tilemap.GetTile(cell).name);
        Assert.Empty(Host.Errors);
    }

    // A rocket (tag "RocketSmasher") flying into the wall clears the 3x3 cells around it, each
    // cell launching 4 fragments from the block pool and, 2 times in 100, a pool coin (two with this
    // seed); the cells above and below stay.
    [Fact]
    public void RocketClearsThreeByThreeWithPoolFragmentsAndCoins()
    {
        Host.Reset();
        Random.InitState(49);
        TilemapScript blocks = null;
        Host.Build(() =>
        {
            blocks = Blocks(out _);
            GameObject rocket = Box("RocketSmasher(Clone)", null, new Vector3(0f, 8.5f, 0f), new Vector2(1f, 0.5f), true);
            rocket.tag = "RocketSmasher";
            var body = rocket.AddComponent<Rigidbody2D>();
            body.bodyType = RigidbodyType2D.Kinematic;
            body.velocity = new Vector2(10f, 0f);
        });
        Host.Run(0.6f);
        Tilemap map = blocks.tilemap;
        Assert.False(map.HasTile(new Vector3Int(4, 7, 0)) || map.HasTile(new Vector3Int(4, 8, 0)) || map.HasTile(new Vector3Int(4, 9, 0)));
        Assert.True(map.HasTile(new Vector3Int(4, 6, 0)) && map.HasTile(new Vector3Int(4, 10, 0)));
        var pieces = Object.FindObjectOfType<BlockPoolScript>().blockPoolElement;
        Assert.Equal(36, pieces.Count(p => p.transform.position.x > -50f));
        GameObject[] coins = Object.FindObjectOfType<CoinPoolScript>().coinPoolElement.Where(c => c.transform.position.x > -50f).ToArray();
        Assert.Equal(2, coins.Length);
        Assert.All(coins, c => Assert.InRange(c.transform.position.x, 2.5f, 4.5f));
        Assert.Empty(Host.Errors);
    }

    // ---- hazards, switches, movers ----

    // A gate's laser launcher (type 0) with a single ammo entry fires it once, then hides.
    [Fact]
    public void GateLauncherFiresItsOnlyAmmoThenHides()
    {
        Host.Reset();
        Animator bang = null;
        GameObject laser = null;
        Host.Build(() =>
        {
            bang = Make("Bang").AddComponent<Animator>();
            bang.Play("LittleLaserShootPre");
            bang.gameObject.SetActive(false);
            laser = Make("LittleLaser");
            laser.SetActive(false);
            Fill(Add<GateBangShootScript>(Make("Gate"), "gate", Make("Door").AddComponent<Animator>(), "bangAnim", bang, "ammo", new[] { laser }));
        });
        Assert.True(Host.RunUntil(() => laser.activeSelf, 1.5f));
        Assert.True(Host.RunUntil(() => bang.GetCurrentAnimatorStateInfo(0).IsName("LittleLaserShootHide"), 3f));
        Assert.Empty(Host.Errors);
    }

    // Switch "1-4-2": the prompt shows while Nell stands at the switch; J through the "Switch_"
    // button lowers the platform 4 over 2 s with its sound kept, J again raises it back and fades the
    // sound; the prompt hides when she leaves.
    [Fact]
    public void SwitchButtonLowersAndRaisesPlatform()
    {
        Host.Reset();
        GameObject button = null, platform = null;
        SwitchButtonScript switchScript = null;
        Host.Build(() =>
        {
            Ground();
            Scenes.Hero(new Vector3(0f, 1.4f, 0f));
            platform = Make("Platform", Make("PlatformGroup", null, new Vector3(8f, 3f, 0f)).transform);
            platform.AddComponent<AudioSource>();
            GameObject go = Box("Switch", null, new Vector3(3f, 1.4f, 0f), new Vector2(2f, 3f), true);
            button = Make("SwitchButton");
            button.SetActive(false);
            GameObject group = Make("SwitchButtonGroup");
            group.SetActive(false);
            switchScript = Add<SwitchButtonScript>(go, "actionNumber", "1-4-2", "anim", go.AddComponent<Animator>(), "audioSource", go.AddComponent<AudioSource>(),
                "targetObject", new[] { platform });
            switchScript.switchButton = button;
            switchScript.switchButtonGroup = group;
            Add<KeyButtonActionScript>(button, "buttonName", "Switch_", "actionObject", go);
        });
        Host.Press(KeyCode.RightArrow);
        Assert.True(Host.RunUntil(() => button.activeSelf, 2f));
        Host.Release(KeyCode.RightArrow);
        Host.Step(2);
        Host.Tap(KeyCode.J);
        Host.Run(2.1f);
        Assert.Equal(-4f, platform.transform.localPosition.y);
        Assert.Equal(1f, platform.GetComponent<AudioSource>().volume);
        Assert.True(switchScript.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("switch-LRClose"));
        Host.Tap(KeyCode.J);
        Host.Run(2.1f);
        Assert.Equal(0f, platform.transform.localPosition.y);
        Assert.Equal(0f, platform.GetComponent<AudioSource>().volume);
        Assert.True(switchScript.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("switch-LROpen"));
        Walk(KeyCode.RightArrow, 1f);
        Assert.False(button.activeSelf);
        Assert.Empty(Host.Errors);
    }

    // Nell walks into a spike's "DeadArea": her hurt zone ends her life, she plays "Defeat" and
    // pops up, and 3.5 s later the stage reloads with a new Nell.
    [Fact]
    public void SpikeKillsNellAndStageReloads()
    {
        Host.Reset();
        Host.Scenes[5] = () =>
        {
            Ground();
            Host.Set(Scenes.Hero(new Vector3(0f, 1.4f, 0f)), "fadeInOutScript", Scenes.Fade("FadeAll", Make("Canvas").transform));
            Box("DeadArea", Make("Spike", null, new Vector3(3f, 0.5f, 0f)).transform, new Vector3(3f, 1f, 0f), new Vector2(1f, 2f), true);
        };
        Host.LoadScene(5);
        var nell = Object.FindObjectOfType<Nell_Script>();
        Host.Press(KeyCode.RightArrow);
        Assert.True(Host.RunUntil(() => !nell.isLife, 2f));
        Host.Release(KeyCode.RightArrow);
        Assert.True(nell.anim.GetCurrentAnimatorStateInfo(0).IsName("Defeat"));
        Assert.True(nell.GetComponent<Rigidbody2D>().velocity.y > 10f);
        Assert.True(Host.RunUntil(() => !nell, 4f));
        Assert.Equal(5, Host.ActiveScene);
        Assert.True(Object.FindObjectOfType<Nell_Script>().isLife);
        Assert.Empty(Host.Errors);
    }

    // Timed scenery: PlatformMove slides between x -14 and -16; RoundMove1_4Script rises from
    // local y -3.5 to 2.5 in 5 s and turns back down; a dropping cloud (isDrop) falls
    // on "Cloud320Check", bounces up shaking the camera, and 1 s later drops the spike and shows
    // trap 3-21 and the cloud ground; the cloud goes after 2 s.
    [Fact]
    public void PlatformMovesAndCloudReleasesTraps()
    {
        Host.Reset();
        GameObject mover = null, cloud = null, spike = null, trap21 = null, cloudGround = null;
        Transform round = null;
        CameraFollow follow = null;
        Host.Build(() =>
        {
            follow = Scenes.MainCamera(new Vector3(0f, 0f, -10f)).GetComponent<CameraFollow>();
            mover = Make("Platform", null, new Vector3(-14f, 0f, 0f));
            mover.AddComponent<PlatformMove>();
            round = Make("RoundPlatform", Make("RoundGroup", null, new Vector3(40f, 3f, 0f)).transform).transform;
            round.localPosition = new Vector3(0f, -3.5f, 0f);
            round.gameObject.AddComponent<RoundMove1_4Script>();
            Box("Cloud320Check", null, new Vector3(20f, 0f, 0f), new Vector2(3f, 1f), true);
            spike = Make("Spike", null, new Vector3(20f, 8f, 0f));
            spike.AddComponent<Rigidbody2D>().simulated = false;
            spike.GetComponent<Rigidbody2D>().gravityScale = 0f;
            trap21 = Make("Trap3_21");
            trap21.SetActive(false);
            cloudGround = Make("CloudGround");
            cloudGround.SetActive(false);
            // The cloud also clears trap 3-19's first aim flag, which nothing reads.
            var trap19 = Make("Trap3_19").AddComponent<TrapScript>();
            trap19.targetAim = new[] { true, true };
            cloud = Box("Cloud", null, new Vector3(20f, 4f, 0f), new Vector2(2f, 1f), true);
            cloud.AddComponent<Rigidbody2D>().gravityScale = 0f;
            cloud.AddComponent<Animator>();
            Fill(Add<Cloud1_320Script>(cloud, "cameraFollow", follow, "spike", spike, "trap3_19", trap19, "trap3_21", trap21, "cloudGround", cloudGround, "isDrop", true));
        });
        Host.Run(0.9f);
        Assert.True(cloud.GetComponent<Rigidbody2D>().velocity.y > 0f);
        Assert.True(follow.isShake);
        Host.Run(1f);
        Assert.True(trap21.activeSelf && cloudGround.activeSelf);
        Assert.False(follow.isShake);
        Host.Run(0.5f);
        Assert.True(spike.transform.position.y < 8f);
        Host.Run(1f);
        Assert.False(cloud);
        Host.Run(1.8f);
        Assert.Equal(-16f, mover.transform.position.x);
        Host.Run(3f);
        Assert.Equal(-14f, mover.transform.position.x);
        Assert.InRange(round.localPosition.y, -3.5f, 0f);
        Assert.Empty(Host.Errors);
    }

    // ---- Uno ----

    // Nell throws the Uno (button "Uno"); on "DropArea" the earthquake starts: Nell locked, the
    // camera shakes 2 s, the pad rumbles, the rumble sound plays, the backgrounds come loose and the
    // earth shows 2 s later. On "SpikeGround" it flips the spikes, on "TransGridMap" the map; both
    // use the Uno up.
    [Theory]
    [InlineData("DropArea")]
    [InlineData("SpikeGround")]
    [InlineData("TransGridMap")]
    public void UnoThrownOnTarget(string target)
    {
        Host.Reset();
        Nell_Script nell = null;
        GameObject earth = null, hit = null;
        GameObject[] backgrounds = null;
        CameraFollow follow = null;
        Host.Build(() =>
        {
            Ground();
            Camera camera = Scenes.MainCamera(new Vector3(0f, 0f, -10f));
            follow = camera.GetComponent<CameraFollow>();
            Make("GamePadVibrate").AddComponent<GamePadVibrateScript>();
            Transform prefabs = Prefabs();
            GameObject uno = Box("Uno", prefabs, Vector3.zero, new Vector2(0.5f, 0.5f), false);
            uno.AddComponent<Rigidbody2D>();
            Add<UnoScript>(uno, "audio", Make("UnoSound", prefabs).AddComponent<AudioSource>());
            nell = Scenes.Hero(new Vector3(0f, 1.4f, 0f));
            nell.itemGameObjects = new[] { null, null, uno, null };
            Add<KeyButtonActionScript>(Make("UnoButton"), "buttonName", "Uno");
            hit = Box(target, Make("Group", null, new Vector3(-3f, 0f, 0f)).transform, new Vector3(-3f, 1f, 0f), new Vector2(1f, 2f), true);
            Transform stage = Make("BackgroundGroup").transform;
            backgrounds = Enumerable.Range(0, 5).Select(i => Make("BG" + i, stage)).ToArray();
            backgrounds[4].AddComponent<AudioSource>().playOnAwake = false;
            earth = Make("Earth");
            earth.SetActive(false);
            Add<UnoSystem>(camera.gameObject, "cameraShakeCheck", camera.GetComponent<CameraShakeCheck>(), "earth", earth, "nell_Script", nell, "BG", backgrounds);
        });
        Host.Run(0.6f);
        Host.Tap(KeyCode.J);
        Host.Run(1f);
        bool quake = target == "DropArea";
        Assert.Equal(quake, follow.isShake);
        Assert.Equal(quake, !nell.isCanCtrlMoveSys);
        Assert.Equal(quake, backgrounds[4].GetComponent<AudioSource>().isPlaying);
        Assert.Equal(quake, backgrounds[0].transform.parent == null);
        Assert.Equal(quake, Host.Get<float>(GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>(), "VibrateTime") > 4f);
        Assert.Equal(quake, GameObject.Find("Uno(Clone)") != null);
        Assert.Equal(target == "SpikeGround" ? -1f : 1f, hit.transform.parent.localScale.x);
        Assert.Equal(target == "TransGridMap" ? -1f : 1f, hit.transform.localScale.y);
        float x = nell.transform.position.x;
        Walk(KeyCode.RightArrow, 0.5f);
        Assert.Equal(quake, nell.transform.position.x == x);
        Host.Run(1f);
        Assert.Equal(quake, earth.activeSelf);
        Assert.False(follow.isShake);
        Assert.Empty(Host.Errors);
    }

    // ---- asset scripts ----

    static float Area(List<Vector3> points, int[] triangles)
    {
        float sum = 0f;
        for (int i = 0; i < triangles.Length; i += 3)
        {
            Vector3 a = points[triangles[i]], b = points[triangles[i + 1]], c = points[triangles[i + 2]];
            sum += Mathf.Abs((b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x)) * 0.5f;
        }
        return sum;
    }

    // ProtoShape 2D: the ear-clipping triangulator cuts an L outline (either winding) into 4
    // triangles covering its area 3; the collider probe snaps a corner to where the probe lines of
    // its two nearest path points cross.
    [Fact]
    public void ProtoShapeTriangulatesAndSnapsCorner()
    {
        var outline = new List<Vector3> { new Vector3(0f, 0f), new Vector3(2f, 0f), new Vector3(2f, 1f), new Vector3(1f, 1f), new Vector3(1f, 2f), new Vector3(0f, 2f) };
        int[] triangles = new Assemble(outline).Process();
        Assert.Equal(12, triangles.Length);
        Assert.Equal(3f, Area(outline, triangles), 4);
        outline.Reverse();
        Assert.Equal(3f, Area(outline, new Assemble(outline).Process()), 4);

        var probe = new PolygonCollider2DPlus();
        probe.ResetValues(0.5f);
        probe.GetIntersections(1, new Vector2(3f, 2.2f), new Vector2(0f, 2f));
        probe.GetIntersections(2, new Vector2(1.1f, 4f), new Vector2(1f, 0f));
        probe.GetIntersections(3, new Vector2(5f, 5f), new Vector2(9f, 0f));
        Assert.Equal(2, probe.GetShortest());
        Assert.Equal(1f, probe.intersection.x, 3);
        Assert.Equal(2f, probe.intersection.y, 3);
        Assert.Equal(new[] { 2, 1 }, new[] { probe.shortestIndex1, probe.shortestIndex2 });
    }

    // The 2D reflections manager: visible surfaces of group 0 sign up; at one camera a frame
    // they render in turn; a surface switched off drops out of the turn.
    [Fact]
    public void ReflectionsManagerRendersSurfacesInTurn()
    {
        Host.Reset();
        ZENLANOR_2DReflections[] surfaces = null;
        Host.Build(() =>
        {
            var manager = Make("ReflectionsManager").AddComponent<ZENLANOR_2DReflectionsManager>();
            manager.Managed2DGroups = Enumerable.Range(0, 4).Select(i => new ZENLANOR_Managed2DGroup { camerasPerSecond = 1 }).ToList();
            surfaces = Enumerable.Range(0, 3).Select(i =>
            {
                GameObject go = Make("Water" + i);
                go.AddComponent<SpriteRenderer>();
                var s = go.AddComponent<ZENLANOR_2DReflections>();
                s.optimizedReflections = true;
                return s;
            }).ToArray();
        });
        Host.Run(2f);
        var turns = new List<int>();
        for (int i = 0; i < 6; i++)
        {
            Host.Step();
            Assert.Single(surfaces, s => s.toRender);
            turns.Add(System.Array.FindIndex(surfaces, s => s.toRender));
        }
        Assert.Equal(3, turns.Distinct().Count());
        surfaces[1].gameObject.SetActive(false);
        turns.Clear();
        for (int i = 0; i < 4; i++)
        {
            Host.Step();
            turns.Add(System.Array.FindIndex(surfaces, s => s.toRender && s.isActiveAndEnabled));
        }
        Assert.Equal(new[] { 0, 2 }, turns.Distinct().OrderBy(i => i));
        Assert.Empty(Host.Errors);
    }

    // The NiceTouch demo input manager moves and jumps the cube from the axes and the "Jump"
    // button only while the mobile controls are off (MMTouchControls._status).
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void NiceTouchInputDrivesCubeWithoutMobileControls(bool mobile)
    {
        Host.Reset();
        CharacterMovement cube = null;
        Host.Build(() =>
        {
            GameObject go = Make("CubeCharacter");
            go.AddComponent<Rigidbody>();
            cube = go.AddComponent<CharacterMovement>();
            var controls = Make("MobileControls").AddComponent<MMTouchControls>();
            controls._status = mobile;
            var input = Make("InputManager").AddComponent<CubeCylinderSphereInputManager>();
            input.MobileControls = controls;
            input.CubeCharacter = cube;
        });
        Host.SetAxis("Horizontal", 1f);
        Host.Run(1f);
        Host.Press("Jump");
        Host.Step();
        Host.Release("Jump");
        Host.Step();
        Assert.InRange(cube.transform.position.x, mobile ? 0f : 49f, mobile ? 0f : 52f);
        Assert.Equal(!mobile, cube.GetComponent<Rigidbody>().velocity.y > 0f);
        Assert.Empty(Host.Errors);
    }
}

static class MouseParts
{
    public static GameObject specialObject(this MouseScript mouse, int i) { return Host.Get<GameObject[]>(mouse, "specialObject")[i]; }
}
