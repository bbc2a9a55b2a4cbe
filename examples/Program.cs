// The start: does Unity's part for a player who opens the game at the main menu (scene 1), enters
// stage 1-1 from the map, clears its goal area (scene 2), comes back to the map, sees the 1-1 story
// in the shop (scene 9) and walks out to the map, where the road to 1-2 is drawn.
using System;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using static SceneKit;

public static class Start
{
    public static int Main() { return Run(true); }

    static bool print;
    static void Say(string line) { if (print) Console.WriteLine(line); }

    /// <summary>Plays the fixed input from the main menu; returns 0 when stage 1-1 ends cleared on the map with the road to 1-2 drawn.</summary>
    public static int Run(bool printSteps)
    {
        print = printSteps;
        Host.Reset();
        Host.PrintErrors = printSteps;
        Scenes.Register();
        Host.LoadScene(1);
        Say("scene " + Host.ActiveScene + ": the stage-select map");
        Host.Step(30);

        // Click the 1-1 cell of the map, then call EnterStage as its yes button does.
        var map = UnityEngine.Object.FindObjectOfType<StageTilemapScript>();
        Host.MousePosition(Camera.main.WorldToScreenPoint(new Vector3(-4.5f, 1.5f, 0f)));
        Host.MouseDown(0); Host.Step(); Host.MouseUp(0);
        Host.Run(1f);
        Say("clicked stage 1-1: " + GameObject.Find("StageText").GetComponent<Text>().text + " / " + UnityEngine.Object.FindObjectOfType<StageInformationTextScript>().stageNumber);
        map.EnterStage();
        Say("entered: the fade covers the map");
        Host.RunUntil(() => Host.ActiveScene == 2, 3f);
        Say("scene " + Host.ActiveScene + ": stage 1-1, the goal area");

        // Hold the right arrow to the goal.
        var nell = GameObject.Find("Nell");
        var goal = UnityEngine.Object.FindObjectOfType<StageSystemScript1_1>();
        Host.Press(KeyCode.RightArrow);
        bool reached = Host.RunUntil(() => goal.isClear, 20f);
        Host.Release(KeyCode.RightArrow);
        Say("the hero: Nell_Script on \"Nell\", hold the right arrow");
        Say("walked right to x " + nell.transform.position.x.ToString("F1") + (reached ? ": the goal is reached" : ": the goal was not reached"));

        // Press J through the dialogue.
        var talk = UnityEngine.Object.FindObjectOfType<TalkBoxGroupScript>();
        Host.RunUntil(() => talk.isShow, 20f);
        Say("Nell walks off; the talk box opens: " + talk.readNumber);
        while (talk.isShow && Time.time < 120f)
        {
            Host.Run(0.5f);
            if (talk.readButton.activeSelf) Say("  \"" + talk.text.text + "\"");
            Host.Tap(KeyCode.J);
        }
        Say("the talk closes; the camera scrolls left");

        // Hold J during the scroll: KeyButtonActionScript fires the rockets.
        var button = Host.Get<GameObject>(goal, "rocketButton");
        Host.RunUntil(() => button.activeSelf, 10f);
        Say("the rocket button shows at camera x " + Camera.main.transform.position.x.ToString("F1"));
        Host.Press(KeyCode.J);
        Host.RunUntil(() => Host.ActiveScene == 1 || PlayerPrefs.GetInt("StageClear1-1") == 1, 60f);
        Host.Release(KeyCode.J);
        Say("rockets fired while J was held (the goal's rocketGroupNumber, which wraps at 20: " + Host.Get<int>(goal, "rocketGroupNumber") + "); StageClear1-1 = " + PlayerPrefs.GetInt("StageClear1-1"));
        Host.RunUntil(() => Host.ActiveScene == 1, 10f);
        Say("scene " + Host.ActiveScene + ": the map again");
        Host.Run(1f);
        var dots = GameObject.Find("DotMap").GetComponent<Tilemap>();
        Say("cleared dot on 1-1: " + dots.HasTile(new Vector3Int(-5, 1, 0)) + "; event icon (shop story first): " + Host.Get<GameObject>(UnityEngine.Object.FindObjectOfType<RoadShowScript>(), "eventicon").activeSelf);

        // The shop button: the 1-1 story plays; press J through its talk.
        UnityEngine.Object.FindObjectOfType<ShopButtonScript>().ShopButton();
        Host.RunUntil(() => Host.ActiveScene == 9, 3f);
        Say("scene " + Host.ActiveScene + ": the shop; the 1-1 story plays");
        talk = UnityEngine.Object.FindObjectOfType<TalkBoxGroupScript>();
        string first = null, last = null;
        for (int i = 0; i < 200 * 60 && PlayerPrefs.GetInt("StoryComplete1-1") != 1; i++)
        {
            if (talk.readButton.activeSelf) { first = first ?? talk.readNumber; last = talk.readNumber; Host.Tap(KeyCode.J); }
            else Host.Step();
        }
        Say("read " + first + " .. " + last + " with J; StoryComplete1-1 = " + PlayerPrefs.GetInt("StoryComplete1-1"));

        // Walk right out of the shop's exit; the settings' silent exit fades back to the map.
        Host.Run(2.5f);
        nell = GameObject.Find("Nell");
        Host.Press(KeyCode.RightArrow);
        Host.RunUntil(() => Host.ActiveScene == 1, 10f);
        Host.Release(KeyCode.RightArrow);
        Say("walked out of the shop from x " + nell.transform.position.x.ToString("F1") + "; scene " + Host.ActiveScene + ": the map again");

        // RoadShowScript lays the road to 1-2 tile by tile.
        Host.RunUntil(() => PlayerPrefs.GetInt("StageRoadShow1-2") == 1, 10f);
        var road = GameObject.Find("Tilemap").GetComponent<Tilemap>();
        bool drawn = road.HasTile(new Vector3Int(-5, 1, 0)) && road.HasTile(new Vector3Int(-4, 1, 0)) && road.HasTile(new Vector3Int(-3, 1, 0));
        Say("road to 1-2 " + (drawn ? "drawn" : "not drawn") + " at (-5,1) (-4,1) (-3,1); StageRoadShow1-2 = " + PlayerPrefs.GetInt("StageRoadShow1-2"));
        Say(Host.Errors.Count + " script exceptions");
        return Host.ActiveScene == 1 && PlayerPrefs.GetInt("StageClear1-1") == 1 && drawn && PlayerPrefs.GetInt("StageRoadShow1-2") == 1 ? 0 : 1;
    }
}
