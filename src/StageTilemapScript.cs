/*
 * Drives a stage-select map. A left click on a grid cell selects a stage when no other window
 * blocks the click and PlayerPrefs marks the stage unlocked. The click records the stage code,
 * fills the info panel, highlights the cell and sets targetPos together with the isMoveW/isMoveH
 * flags. Update then eases the scrolling content toward that target and slides two menu bars in or
 * out according to isWinShow. CancelButton closes the panel. EnterStage fades out, and one second
 * later StartStage resets that stage's preference keys and loads its scene.
 */
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

public class StageTilemapScript : MonoBehaviour
{
    public Tilemap tilemap;
    public Tilemap selectDotMap;
    /// <summary>
    /// Only dotButton[0] is used, as the highlight tile for the selected cell.
    /// </summary>
    public TileBase[] dotButton;
    public Grid grid;
    [SerializeField] GameObject content;
    [SerializeField] GameObject menuDBar1, menuRBar2;
    /// <summary>
    /// isWinShow is true while a stage panel is open; it steers the menu bars in Update and gates
    /// CancelButton.
    /// </summary>
    [SerializeField] bool isMoveW, isMoveH, isWinShow;
    /// <summary>
    /// The local position the scrolling content eases toward; each stage click sets it, and the
    /// isMoveW/isMoveH blocks in Update read it.
    /// </summary>
    Vector3 targetPos;
    [SerializeField] ScrollRect scrollRect;
    public FadeInOutScript fade, fadeXA;
    /// <summary>
    /// The selected stage code. StartStage compares it with fixed strings, so it must match one
    /// exactly; while it is still null, StartStage loads nothing.
    /// </summary>
    string stageNum;
    [SerializeField] AudioSource yseSound, noSound, clickSound;
    [SerializeField] GameObject[] stageInformation;
    [SerializeField] GameObject shopWin, achievementWin, equipmentWin, setWin;
    [SerializeField] Text stageText;
    [SerializeField] StageInformationTextScript stageInformationtext;
    [SerializeField] GameObject[] stagePicture;
    [SerializeField]
    GameObject yseButtonObj;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// The 1-second delay lets the fade play before the scene changes; the Invoke string must stay
    /// equal to the StartStage method name.
    /// </summary>
    public void EnterStage()
    {
        fade.FadeIn2();
        yseSound.Play();
        Invoke("StartStage", 1f);
    }

    /// <summary>
    /// Each branch zeroes the preference keys tied to that stage (its progress key, BGM_Loop,
    /// isStagePlaying and some stage-specific flags) and then loads a scene by build index.
    /// Reordering the build list therefore changes which scene each stage opens.
    /// </summary>
    public void StartStage()
    {
        if(stageNum == "1-1")
        {
            PlayerPrefs.SetInt("1-1", 0);
            PlayerPrefs.SetInt("BGM_Loop", 0);
            PlayerPrefs.SetInt("SupperBlackMouseAttack1-1", 0);
            PlayerPrefs.SetInt("isStagePlaying", 0);
            Application.LoadLevel(2);
        }
        if (stageNum == "1-2")
        {
            PlayerPrefs.SetInt("1-2", 0);
            PlayerPrefs.SetInt("BGM_Loop", 0);
            PlayerPrefs.SetInt("isStagePlaying", 0);
            Application.LoadLevel(3);
        }
        if (stageNum == "1-3")
        {
            PlayerPrefs.SetInt("1-3", 0);
            PlayerPrefs.SetInt("BGM_Loop", 0);
            PlayerPrefs.SetInt("isStagePlaying", 0);
            PlayerPrefs.SetInt("1-3LeoRead1", 0);
            PlayerPrefs.SetInt("1-3LeoRead2", 0);
            Application.LoadLevel(4);
        }
        // The 1-4 selection resets the 1-6 keys and loads build index 8, while 1-4.1 below resets
        // the 1-4 key and loads index 5.
        if (stageNum == "1-4")
        {
            PlayerPrefs.SetInt("BGM_Loop", 0);
            PlayerPrefs.SetInt("1-6", 0);
            PlayerPrefs.SetInt("1-6LeoRead", 0);
            PlayerPrefs.SetInt("1-6TLeoRead", 0);
            PlayerPrefs.SetInt("isStagePlaying", 0);
            Application.LoadLevel(8);


        }
        if (stageNum == "1-4.1")
        {
            PlayerPrefs.SetInt("1-4", 0);
            PlayerPrefs.SetInt("BGM_Loop", 0);
            PlayerPrefs.SetInt("isStagePlaying", 0);
            Application.LoadLevel(5);
        }
        if (stageNum == "1-5")
        {
            PlayerPrefs.SetInt("1-5", 0);
            PlayerPrefs.SetInt("BGM_Loop", 0);
            PlayerPrefs.SetInt("BangTalkBoxPart1", 0);
            PlayerPrefs.SetInt("BangTalkBoxPart2", 0);
            PlayerPrefs.SetInt("BangTalkBoxPart3", 0);
            PlayerPrefs.SetInt("isStagePlaying", 0);
            Application.LoadLevel(7);
        }
    }



    /// <summary>
    /// Does nothing unless a panel is showing. Clearing isWinShow makes Update slide the menu bars
    /// back out and turning scrollRect back on lets the map be dragged again; a content pan already
    /// under way is not reversed.
    /// </summary>
    public void CancelButton()
    {
        if (isWinShow)
        {
            isWinShow = false;
            noSound.Play();
            scrollRect.enabled = true;
            fadeXA.FadeOut2();

            selectDotMap.gameObject.active = false;
        }
    }

    void StageInforShowFalse()
    {
        for(int i = 0; i < stageInformation.Length; i++)
        {
            stageInformation[i].active = false;
        }
    }

    /// <summary>
    /// Clears the six selectable dot cells, one per stage, so only the highlight set right after a
    /// click remains; these coordinates must match the cells tested in Update.
    /// </summary>
    void TileMapReloadDotMap()
    {
        selectDotMap.SetTile(new Vector3Int(-5, 1, 0), null);
        selectDotMap.SetTile(new Vector3Int(-3, 1, 0), null);
        selectDotMap.SetTile(new Vector3Int(-3, 0, 0), null);
        selectDotMap.SetTile(new Vector3Int(-1, 0, 0), null);
        selectDotMap.SetTile(new Vector3Int(2, 0, 0), null);
        selectDotMap.SetTile(new Vector3Int(5, 0, 0), null);
    }
    // Update is called once per frame
    void Update()
    {
        // A click is handled only when neither the equipment nor the achievement window sits at
        // local origin, the shop window is inactive and the settings window's local x is negative.
        if (Input.GetMouseButtonDown(0)
            && equipmentWin.GetComponent<RectTransform>().localPosition != new Vector3(0, 0, 0)
            && achievementWin.GetComponent<RectTransform>().localPosition != new Vector3(0, 0, 0)
            && !shopWin.active
            && setWin.transform.localPosition.x < 0)
        {
            // The mouse goes through Camera.main into world space and then into a grid cell, so
            // the cells tested below are grid coordinates, not pixels.
            Vector3 mouseWorldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Vector3Int mousePosToGrid = grid.WorldToCell(mouseWorldPos);

            // Every stage branch takes the same steps. It plays the click sound, starts panning to
            // that stage's targetPos, locks scrolling, flags the panel as shown and sets the stage
            // code and title. It then fades in the panel, highlights the cell and shows only that
            // stage's picture. The 1-1 cell needs no unlock flag.
            if (mousePosToGrid == new Vector3Int(-5, 1, 0)) //1-1
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                targetPos = new Vector3(62, -13, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNum = "1-1";
                stageText.text = "鼠道难";
                stageInformationtext.stageNumber = "1-1";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active = true;
                TileMapReloadDotMap();
                selectDotMap.SetTile(new Vector3Int(-5, 1, 0), dotButton[0]);
                for(int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[0].active = true;
                yseButtonObj.active = true;
            }
            // Later stages respond only when their StageRoadShow key equals exactly 1; a missing
            // key reads 0 and leaves the cell inert.
            if (mousePosToGrid == new Vector3Int(-3, 1, 0) && PlayerPrefs.GetInt("StageRoadShow1-2") == 1) //1-2
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                targetPos = new Vector3(-2, -13, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNum = "1-2";
                stageText.text = "云里雾里 狐里狐途";
                stageInformationtext.stageNumber = "1-2";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active = true;
                TileMapReloadDotMap();
                selectDotMap.SetTile(new Vector3Int(-3, 1, 0), dotButton[0]);
                for (int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[1].active = true;
                yseButtonObj.active = true;
            }

            // The cells are distinct, so at most one of these separate ifs matches a click.
            if (mousePosToGrid == new Vector3Int(-3, 0, 0) && PlayerPrefs.GetInt("StageRoadShow1-3") == 1) //1-3
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                targetPos = new Vector3(-2, 23, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNum = "1-3";
                stageText.text = "一天一苹果 医生远离我";
                stageInformationtext.stageNumber = "1-3";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active = true;
                TileMapReloadDotMap();
                selectDotMap.SetTile(new Vector3Int(-3, 0, 0), dotButton[0]);
                for (int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[2].active = true;
                yseButtonObj.active = true;
            }

            // The stagePicture index goes from 0 to 5 across the branches, so that array needs at
            // least six entries; stageInformation needs at least one.
            if (mousePosToGrid == new Vector3Int(-1, 0, 0) && PlayerPrefs.GetInt("StageRoadShow1-4") == 1) //1-4
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                targetPos = new Vector3(-66, 23, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNum = "1-4";
                stageText.text = "仿生鼠会梦见电子奶酪吗";
                stageInformationtext.stageNumber = "1-4";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active = true;
                TileMapReloadDotMap();
                selectDotMap.SetTile(new Vector3Int(-1, 0, 0), dotButton[0]);
                for (int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[3].active = true;
                yseButtonObj.active = true;
            }

            // This cell uses the same StageRoadShow1-4 unlock as the 1-4 cell, so both open
            // together.
            if (mousePosToGrid == new Vector3Int(2, 0, 0) && PlayerPrefs.GetInt("StageRoadShow1-4") == 1) //1-4.1
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                targetPos = new Vector3(-194, 23, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNum = "1-4.1";
                stageText.text = "双人成行";
                stageInformationtext.stageNumber = "1-4.1";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active = true;
                TileMapReloadDotMap();
                yseButtonObj.active = true;
                selectDotMap.SetTile(new Vector3Int(2, 0, 0), dotButton[0]);
                for (int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[4].active = true;
            }

            if (mousePosToGrid == new Vector3Int(5, 0, 0) && PlayerPrefs.GetInt("StageRoadShow1-5") == 1) //1-5
            {
                clickSound.Play();
                isMoveW = true;
                isMoveH = true;
                targetPos = new Vector3(-240, 23, 0);
                scrollRect.enabled = false;
                isWinShow = true;
                stageNum = "1-5";
                stageText.text = "激斗！！粉毒狗";
                stageInformationtext.stageNumber = "1-5";
                fadeXA.FadeIn2();
                stageInformation[0].active = true;
                selectDotMap.gameObject.active = true;
                TileMapReloadDotMap();
                yseButtonObj.active = true;
                selectDotMap.SetTile(new Vector3Int(5, 0, 0), dotButton[0]);
                for (int i = 0; i < stagePicture.Length; i++)
                {
                    stagePicture[i].active = false;
                }
                stagePicture[5].active = true;
            }

            // Logs the cell for every click that passes the window checks, including cells that
            // hold no stage.
            print(mousePosToGrid);
        }


        // While shown, the bottom bar rises toward y = -112 and the right bar moves left toward x
        // = 112. Each frame closes the fraction 5·deltaTime of the gap left. At 50 fps that is
        // 10%, so from -176 the bottom bar moves 6.4 to -169.6, then 5.76, and so on.
        if (isWinShow)
        {
            if(menuDBar1.transform.localPosition.y < -112)
            {
                menuDBar1.transform.localPosition = new Vector3(menuDBar1.transform.localPosition.x, menuDBar1.transform.localPosition.y + Mathf.Abs(menuDBar1.transform.localPosition.y - -112) * 5 * Time.deltaTime, 0);
            }
            // The clamp pins the bar exactly only once a step reaches or passes the target, which
            // needs a deltaTime of at least 0.2 s; otherwise the bar keeps settling toward it.
            if (menuDBar1.transform.localPosition.y >= -112)
            {
                menuDBar1.transform.localPosition = new Vector3(menuDBar1.transform.localPosition.x, -112, 0);
            }

            if (menuRBar2.transform.localPosition.x > 112)
            {
                menuRBar2.transform.localPosition = new Vector3(menuRBar2.transform.localPosition.x - Mathf.Abs(menuRBar2.transform.localPosition.x - 112) * 5 * Time.deltaTime, menuRBar2.transform.localPosition.y, 0);
            }
            if (menuRBar2.transform.localPosition.x <= 112)
            {
                menuRBar2.transform.localPosition = new Vector3(112, menuRBar2.transform.localPosition.y, 0);
            }
        }
        else if(!isWinShow)
        {
            // While hidden, the bars ease back to y = -176 and x = 380 with the same proportional
            // step and clamps.
            if (menuDBar1.transform.localPosition.y > -176)
            {
                menuDBar1.transform.localPosition = new Vector3(menuDBar1.transform.localPosition.x, menuDBar1.transform.localPosition.y - Mathf.Abs(menuDBar1.transform.localPosition.y - -176) * 5 * Time.deltaTime, 0);
            }
            if (menuDBar1.transform.localPosition.y <= -176)
            {
                menuDBar1.transform.localPosition = new Vector3(menuDBar1.transform.localPosition.x, -176, 0);
            }

            if (menuRBar2.transform.localPosition.x < 380)
            {
                menuRBar2.transform.localPosition = new Vector3(menuRBar2.transform.localPosition.x + Mathf.Abs(menuRBar2.transform.localPosition.x - 380) * 5 * Time.deltaTime, menuRBar2.transform.localPosition.y, 0);
            }
            if (menuRBar2.transform.localPosition.x >= 380)
            {
                menuRBar2.transform.localPosition = new Vector3(380, menuRBar2.transform.localPosition.y, 0);
            }
        }

        // The content pan uses the same proportional easing on each axis but snaps once within 1
        // unit, which ends the move. From x = 0 toward 62 at 50 fps the first step is 6.2 and the
        // next 5.58.
        if (isMoveW)
        {
            if(content.transform.localPosition.x < targetPos.x)
            {
                content.transform.localPosition = new Vector3(content.transform.localPosition.x + Mathf.Abs(content.transform.localPosition.x - targetPos.x) * 5 * Time.deltaTime, content.transform.localPosition.y, 0);
            }
            else if (content.transform.localPosition.x > targetPos.x)
            {
                content.transform.localPosition = new Vector3(content.transform.localPosition.x - Mathf.Abs(content.transform.localPosition.x - targetPos.x) * 5 * Time.deltaTime, content.transform.localPosition.y, 0);
            }

            // Without this snap the proportional step would never quite reach the target, and
            // isMoveW would stay set.
            if (Mathf.Abs(content.transform.localPosition.x - targetPos.x) <= 1)
            {
                content.transform.localPosition = new Vector3(targetPos.x, content.transform.localPosition.y, 0);
                isMoveW = false;
            }
        }

        // Y runs on its own flag, so the two axes can finish on different frames.
        if (isMoveH)
        {
           
            if (content.transform.localPosition.y < targetPos.y)
            {
                content.transform.localPosition = new Vector3(content.transform.localPosition.x, content.transform.localPosition.y + Mathf.Abs(content.transform.localPosition.y - targetPos.y) * 5 * Time.deltaTime, 0);
            }
            else if (content.transform.localPosition.y > targetPos.y)
            {
                content.transform.localPosition = new Vector3(content.transform.localPosition.x, content.transform.localPosition.y - Mathf.Abs(content.transform.localPosition.y - targetPos.y) * 5 * Time.deltaTime, 0);
            }

            if (Mathf.Abs(content.transform.localPosition.y - targetPos.y) <= 1)
            {
                content.transform.localPosition = new Vector3(content.transform.localPosition.x, targetPos.y, 0);
                isMoveH = false;
            }
        }
    }

    void TeleportToTile(Vector3 target)
    {

    }
}
