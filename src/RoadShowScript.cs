/*
 * Reveals world-map road tiles and covers neon dots step by step as stages are cleared, and
 * rebuilds what was already revealed from PlayerPrefs flags. Start paints the finished state of
 * every sequence whose StageRoadShow flag is 1, and covers the dots of cleared stages. Update
 * counts time down. Once a StageClear flag and its StoryComplete flag are set but the matching
 * StageRoadShow flag is still 0, it calls one Stage_ method each frame. That method advances one
 * step each time the countdown runs out and sets its StageRoadShow flag at the end, so the
 * sequence is not replayed and Start restores it on the next load.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class RoadShowScript : MonoBehaviour
{
    /// <summary>
    /// Roadの描画用Tilemap
    /// </summary>
    public Tilemap tilemap;
    /// <summary>
    /// 決められたWarpを使用し、Roadが表示されていないネオンを消す
    /// </summary>
    public Tilemap dotMap;
    public Grid grid;
    /// <summary>
    /// Road系のTile、[0]Sun以外の[1]Sun [2]横 [3]right_down [4]left_down [5]right_up [6]left_up [7]縦 [8]dia [9]横dia [10]startPoint [11]endPoint
    /// [dia] [12]横ダイア [13]up_right [14]up_left [15]road_left [16]road_right [17]road_down [18]road_up [19]road_Sun
    /// </summary>
    public TileBase[] tile;
    /// <summary>
    /// ネオンが隠れるシステムの白Tile
    /// </summary>
    public TileBase[] dotButton;

    /// <summary>
    /// Index of the next step in whichever reveal sequence is running. It is shared by all four
    /// Stage_ methods, and each one returns it to 0 on its last step so the next sequence starts at
    /// step 0.
    /// </summary>
    [SerializeField] private int roadNumberCount;
    /// <summary>
    /// Countdown that Update lowers by 2*deltaTime, so it runs at twice real time. The initial 3
    /// reaches 0 after 1.5 s of play, and each reset to 1 gives 0.5 s between steps. A step fires
    /// only when the value is at or below 0.
    /// </summary>
    [SerializeField] private float time = 3;
    /// <summary>
    /// Smoke effect moved next to the cell just painted and replayed from frame 0 on most steps.
    /// </summary>
    [SerializeField] private GameObject pathsmoke;
    /// <summary>
    /// Sound replayed together with each smoke puff.
    /// </summary>
    [SerializeField] private AudioSource effectSound;
    /// <summary>
    /// Shown while a stage is cleared but its story flag is not yet set, and hidden while the
    /// matching reveal sequence is being driven.
    /// </summary>
    [SerializeField] private GameObject eventicon;
    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a key that was never saved, so unsaved flags count as not
    /// cleared and not shown. The first group of checks covers the dots of cleared stages. The
    /// second group repaints each finished road exactly as its sequence leaves it.
    /// </summary>
    private void Start()
    {
        if (PlayerPrefs.GetInt("StageClear1-1") == 1)
        {
            dotMap.SetTile(new Vector3Int(-5, 1, 0), dotButton[0]);
        }
        if(PlayerPrefs.GetInt("StageClear1-2") == 1)
        {
            dotMap.SetTile(new Vector3Int(-3, 1, 0), dotButton[0]);
        }
        if (PlayerPrefs.GetInt("StageClear1-3") == 1)
        {
            dotMap.SetTile(new Vector3Int(-3, 0, 0), dotButton[0]);
        }
        if (PlayerPrefs.GetInt("StageClear1-4") == 1)
        {
            dotMap.SetTile(new Vector3Int(-1, 0, 0), dotButton[0]);
            // Clearing 1-4 covers two dots, at (-1,0) and at (2,0).
            dotMap.SetTile(new Vector3Int(2, 0, 0), dotButton[0]);
        }
        if (PlayerPrefs.GetInt("StageClear1-4.1") == 1)
        {
            // This flag covers only the (2,0) dot.
            dotMap.SetTile(new Vector3Int(2, 0, 0), dotButton[0]);
        }
        if (PlayerPrefs.GetInt("StageClear1-5") == 1)
        {
            dotMap.SetTile(new Vector3Int(5, 0, 0), dotButton[0]);
        }
        //すでに演出自体をみているかみていないか
        if (PlayerPrefs.GetInt("StageRoadShow1-2") == 1)
        {

            // These are the same tiles and cells that Stage_1_2 paints in steps 0 to 2, so a road
            // already seen looks identical on reload.
            tilemap.SetTile(new Vector3Int(-5, 1, 0), tile[14]);
            tilemap.SetTile(new Vector3Int(-4, 1, 0), tile[2]);
            tilemap.SetTile(new Vector3Int(-3, 1, 0), tile[16]);

            // The dot at (-3,1) ends up covered when either flag is set. This check only skips a
            // second write when the clear block above has already covered it.
            if (PlayerPrefs.GetInt("StageClear1-2") != 1)
            {
                dotMap.SetTile(new Vector3Int(-3, 1, 0), dotButton[0]);
            }
        }
        if (PlayerPrefs.GetInt("StageRoadShow1-3") == 1)
        {

            // The 1-4 block below repaints (-3,1) with the same tile and replaces (-3,0) with
            // tile[9]. Because it runs later, its tile is the one that remains when both flags are
            // set, matching Stage_1_4 step 0.
            tilemap.SetTile(new Vector3Int(-3, 1, 0), tile[4]);
            tilemap.SetTile(new Vector3Int(-3, 0, 0), tile[17]);

            if (PlayerPrefs.GetInt("StageClear1-3") != 1)
            {
                dotMap.SetTile(new Vector3Int(-3, 0, 0), dotButton[0]);
            }
        }
        if (PlayerPrefs.GetInt("StageRoadShow1-4") == 1)
        {

            tilemap.SetTile(new Vector3Int(-3, 1, 0), tile[4]);
            tilemap.SetTile(new Vector3Int(-3, 0, 0), tile[9]);
            tilemap.SetTile(new Vector3Int(-2, 0, 0), tile[2]);
            tilemap.SetTile(new Vector3Int(-1, 0, 0), tile[15]);
            tilemap.SetTile(new Vector3Int(0, 0, 0), tile[2]);
            tilemap.SetTile(new Vector3Int(1, 0, 0), tile[2]);
            tilemap.SetTile(new Vector3Int(2, 0, 0), tile[16]);

            if (PlayerPrefs.GetInt("StageClear1-4") != 1)
            {
                dotMap.SetTile(new Vector3Int(-1, 0, 0), dotButton[0]);
                dotMap.SetTile(new Vector3Int(2, 0, 0), dotButton[0]);
            }
        }
        if (PlayerPrefs.GetInt("StageRoadShow1-5") == 1)
        {
            // Mirrors Stage_1_Branch steps 0 to 4. Unlike the other blocks, the dot at (5,0) is
            // covered without checking a clear flag, just as the branch sequence covers it.
            tilemap.SetTile(new Vector3Int(2, 0, 0), tile[15]);
            tilemap.SetTile(new Vector3Int(3, 0, 0), tile[2]);
            tilemap.SetTile(new Vector3Int(4, 0, 0), tile[2]);
            tilemap.SetTile(new Vector3Int(5, 0, 0), tile[16]);
            dotMap.SetTile(new Vector3Int(5, 0, 0), dotButton[0]);
        }
    }
    /// <summary>
    /// Checks the four sequences every frame in a fixed order. For eventicon, the last matching
    /// block in a frame wins. For example, if the 1-2 block hides the icon and the 1-3 block then
    /// finds StoryComplete1-2 unset, the icon ends up shown.
    /// </summary>
    private void Update()
    {
        // Runs every frame even when no sequence is active. Time may therefore already be negative
        // when a sequence becomes eligible, and its first step then fires at once.
        time -= 2*Time.deltaTime;
        //Eventが閉じていて未達成で, 演出を見ていない判定
        if (PlayerPrefs.GetInt("StageClear1-1") == 1 && PlayerPrefs.GetInt("StageRoadShow1-2") == 0)
        {
            //Eventが閉じていて
            if(PlayerPrefs.GetInt("StoryComplete1-1") == 1)
            {
                // Called every frame while the condition holds, because the method itself waits on
                // time. Once it saves StageRoadShow1-2, this block stops matching.
                Stage_1_2();
                eventicon.active = false;

            }
            else {; eventicon.active = true; }
        }
        //Eventが閉じていて未達成で, 演出を見ていない判定
        if (PlayerPrefs.GetInt("StageClear1-2") == 1 && PlayerPrefs.GetInt("StageRoadShow1-3") == 0)
        {
            //Eventが閉じていて
            if (PlayerPrefs.GetInt("StoryComplete1-2") == 1)
            {
                Stage_1_3();
                eventicon.active = false;


            }
            else { ; eventicon.active = true; }
        }
        //Eventが閉じていて未達成で, 演出を見ていない判定
        if (PlayerPrefs.GetInt("StageClear1-3") == 1 && PlayerPrefs.GetInt("StageRoadShow1-4") == 0)
        {
            //Eventが閉じていて
            if(PlayerPrefs.GetInt("StoryComplete1-3") == 1)
            {
                // Starts once 1-3 is cleared and StoryComplete1-3 is set, and extends the road
                // from (-3,0) to (2,0).
                Stage_1_4();
                eventicon.active = false;
            }
            else { ; eventicon.active = true; }
        }

        //Eventが閉じていて未達成で, 演出を見ていない判定
        if (PlayerPrefs.GetInt("StageClear1-6") == 1 && PlayerPrefs.GetInt("StageRoadShow1-5") == 0)
        {
            //Eventが閉じていて
            if (PlayerPrefs.GetInt("StoryComplete1-4") == 1)
            {
                // The branch sequence is gated by StageClear1-6 and StoryComplete1-4, while the
                // flag it records is StageRoadShow1-5.
                Stage_1_Branch();
                eventicon.active = false;
            }
            else { ; eventicon.active = true; }
        }
    }
    private void DrawFirstWay()
    {
      
    }
    /// <summary>
    /// Each call does at most one step, and only after time has run out. Every step except the last
    /// resets time to 1 (0.5 s at Update's rate) and advances roadNumberCount. It paints (2,0) to
    /// (5,0), covers the (5,0) dot, then finishes.
    /// </summary>
    private void Stage_1_Branch()
    {
        if (time <= 0)
        {

            if (roadNumberCount == 0)
            {
                // Step 0 paints the tile without smoke or sound; the puffs start with the next
                // cell.
                tilemap.SetTile(new Vector3Int(2, 0, 0), tile[15]);
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 1)
            {
                tilemap.SetTile(new Vector3Int(3, 0, 0), tile[2]);
                // Smoke is placed 0.5 further along x and y than the cell (3,0) just painted; the
                // later steps use the same offset.
                pathsmoke.transform.localPosition = new Vector3(3.5f, 0.5f, 0f);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 2)
            {
                tilemap.SetTile(new Vector3Int(4, 0, 0), tile[2]);
                pathsmoke.transform.localPosition = new Vector3(4.5f, 0.5f, 0f);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 3)
            {
                tilemap.SetTile(new Vector3Int(5, 0, 0), tile[16]);
                pathsmoke.transform.localPosition = new Vector3(5.5f, 0.5f, 0f);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 4)
            {
                // Covers the dot at the road's end as a separate step and replays the smoke at the
                // same spot.
                dotMap.SetTile(new Vector3Int(5, 0, 0), dotButton[0]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(5.5f, 0.5f, 0f);
                effectSound.Play();
                time = 1;

                roadNumberCount++;

            }
            else if (roadNumberCount == 5)
            {
                // Last step: pushes the smoke out to z 300, resets the step counter and saves the
                // flag that stops Update from calling this and makes Start repaint the road. Time
                // is not reset here, so another eligible sequence can run its step 0 on the next
                // frame.
                pathsmoke.transform.localPosition = new Vector3(5.5f, 0.5f, 300f);
                roadNumberCount = 0;
                PlayerPrefs.SetInt("StageRoadShow1-5", 1);
            }

        }
    }
    /// <summary>
    /// Nine steps. It repaints (-3,0) with tile[9], paints (-2,0) and (-1,0), covers the (-1,0)
    /// dot, paints (0,0) to (2,0), covers the (2,0) dot, then finishes. With 0.5 s between steps,
    /// step 8 comes about 4 s after step 0.
    /// </summary>
    private void Stage_1_4()
    {
        if (time <= 0)
        {
            if (roadNumberCount == 0)
            {
                tilemap.SetTile(new Vector3Int(-3, 0, 0), tile[9]);
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 1)
            {
                tilemap.SetTile(new Vector3Int(-2, 0, 0), tile[2]);
                pathsmoke.transform.localPosition = new Vector3(-1.5f, 0.5f, 0f);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 2)
            {
                tilemap.SetTile(new Vector3Int(-1, 0, 0), tile[15]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(-0.5f, 0.5f, 0f);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 3)
            {
                // The dot is covered as its own step, 0.5 s after the road tile on the same cell.
                dotMap.SetTile(new Vector3Int(-1, 0, 0), dotButton[0]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(-0.5f, 0.5f, 0f);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 4)
            {
                tilemap.SetTile(new Vector3Int(0, 0, 0), tile[2]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(0.5f, 0.5f, 0f);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 5)
            {
                tilemap.SetTile(new Vector3Int(1, 0, 0), tile[2]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(1.5f, 0.5f, 0f);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 6)
            {
                tilemap.SetTile(new Vector3Int(2, 0, 0), tile[16]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(2.5f, 0.5f, 0f);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 7)
            {
                // Covers the second dot that clearing 1-4 would also cover, at the far end of this
                // road.
                dotMap.SetTile(new Vector3Int(2, 0, 0), dotButton[0]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(2.5f, 0.5f, 0f);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 8)
            {
                pathsmoke.transform.localPosition = new Vector3(2.5f, 0.5f, 300f);
                roadNumberCount = 0;
                // Once saved, Start repaints this road, and Update stops calling Stage_1_4 even
                // while StageClear1-3 stays set.
                PlayerPrefs.SetInt("StageRoadShow1-4", 1);
            }

        }
    }
    /// <summary>
    /// Four steps. It repaints (-3,1) with tile[4], paints (-3,0) with tile[17], covers that cell's
    /// dot, then saves StageRoadShow1-3.
    /// </summary>
    private void Stage_1_3()
    {
        if (time <= 0)
        {
            if (roadNumberCount == 0)
            {
                tilemap.SetTile(new Vector3Int(-3, 1, 0), tile[4]);
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 1)
            {
                tilemap.SetTile(new Vector3Int(-3, 0, 0), tile[17]);
                pathsmoke.transform.localPosition = new Vector3(-2.5f, 0.5f, 0f);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 2)
            {
                // Covers the dot under the tile painted one step earlier.
                dotMap.SetTile(new Vector3Int(-3, 0, 0), dotButton[0]);

                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(-2.5f, 0.5f, 0f);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 3)
            {
                pathsmoke.transform.localPosition = new Vector3(-3.5f, 0.5f, 300f);
                roadNumberCount = 0;
                PlayerPrefs.SetInt("StageRoadShow1-3", 1);
            }

        }
    }
    /// <summary>
    /// Five steps. It paints (-5,1), (-4,1) and (-3,1), covers the (-3,1) dot, then saves
    /// StageRoadShow1-2.
    /// </summary>
    private void Stage_1_2()
    {
        if (time <= 0)
        {
            if (roadNumberCount == 0)
            {
                tilemap.SetTile(new Vector3Int(-5, 1, 0), tile[14]);
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 1)
            {
                tilemap.SetTile(new Vector3Int(-4, 1, 0), tile[2]);
                pathsmoke.transform.localPosition = new Vector3(-3.5f, 1.5f, 0f);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                effectSound.Play();
                roadNumberCount++;
                time = 1;
            }
            else if (roadNumberCount == 2)
            {
                tilemap.SetTile(new Vector3Int(-3, 1, 0), tile[16]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(-2.5f, 1.5f, 0f);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 3)
            {
                dotMap.SetTile(new Vector3Int(-3, 1, 0), dotButton[0]);
                pathsmoke.GetComponent<Animator>().Play("pathsmoke", 0, 0);
                pathsmoke.transform.localPosition = new Vector3(-2.5f, 1.5f, 0f);
                effectSound.Play();
                time = 1;
                roadNumberCount++;
            }
            else if (roadNumberCount == 4)
            {
                // Smoke is pushed to z 300 while keeping its last x and y; roadNumberCount returns
                // to 0 for the next sequence.
                pathsmoke.transform.localPosition = new Vector3(-2.5f, 1.5f, 300f);
                roadNumberCount = 0;
                PlayerPrefs.SetInt("StageRoadShow1-2", 1);
            }

        }
    }
}
