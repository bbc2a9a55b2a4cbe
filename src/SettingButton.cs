/*
 * Opens and closes the settings panel by moving it between local x 0 (shown) and x -500 (hidden),
 * storing the state in the IsSettingOpen preference, playing a button sound and calling the fade
 * component. The GameStage variants also pause and resume play through Time.timeScale and track
 * isSettingWinOpen, which Update uses to toggle the panel with Escape or Android Back outside
 * scene 1. The exit methods set BGM_Loop to 2, start a local BGM fade and load scene 1 two seconds
 * later through Invoke.
 */
using UnityEngine;

public class SettingButton : MonoBehaviour
{
    [SerializeField]
    private GameObject settingPanel;
    [SerializeField]
    private FadeInOutScript fade;
    [SerializeField]
    private FadeInOutScript fadeAll;
    [SerializeField]
    private AudioSource ClickButtonSound;
    [SerializeField]
    private AudioSource yesButtonSound;
    [SerializeField]
    private AudioSource noButtonSound;
    /// <summary>
    /// Set only by the exit methods; once true, Update lowers both BGM sources every frame until
    /// the scene changes.
    /// </summary>
    bool isFadingOutBgm = false;
    [SerializeField]
    private AudioSource[] BGM;
    [SerializeField]
    private bool isSettingWinOpen;

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        if (isFadingOutBgm)
        {
            // Volume drops by 3 per second, so a source at 1 reaches 0 after about a third of a
            // second. A missing entry throws and is caught, and an error on the second entry still
            // leaves the first lowered.
            try {
                BGM[0].volume -= 3 * Time.deltaTime;
                BGM[1].volume -= 3 * Time.deltaTime;
            }catch {

            }
        }
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.AndroidBack))
        {
            if (Application.loadedLevel != 1)
            {
                // The timeScale check keeps Escape from opening the panel while play is already
                // paused by something else.
                if (!isSettingWinOpen && Time.timeScale != 0)
                {
                    SettingButtonClickGameStage();
                }
                else if (isSettingWinOpen)
                {
                    SettingWindowCloseGameStage();
                }
            }
        }
    }

    void FixedUpdate()
    {

    }

    public void SettingButtonClick()
    {
        //在游戏开始界面
        settingPanel.transform.localPosition = new Vector3(0f, 0, 0);//将设置面板显示出来
        PlayerPrefs.SetInt("IsSettingOpen", 1);
        ClickButtonSound.Play();//播放按键音效
        fade.FadeIn2();
    }

    public void SettingButtonClickGameStage()
    {
        //游戏过程中
        Time.timeScale = 0;
        settingPanel.transform.localPosition = new Vector3(0f, 0, 0);//将设置面板显示出来
        PlayerPrefs.SetInt("IsSettingOpen", 1);
        ClickButtonSound.Play();//播放按键音效
        fade.FadeIn2();
        isSettingWinOpen = true;
    }

    public void SettingWindowClose()
    {
        //在游戏开始界面
        settingPanel.transform.localPosition = new Vector3(-500f, 0f, 0f);//将设置面板藏起来
        PlayerPrefs.SetInt("IsSettingOpen", 0);
        noButtonSound.Play();
        fade.FadeOut2();
    }

    public void SettingWindowCloseGameStage()
    {
        //游戏过程中
        Time.timeScale = 1;
        settingPanel.transform.localPosition = new Vector3(-500f, 0f, 0f);//将设置面板藏起来
        PlayerPrefs.SetInt("IsSettingOpen", 0);
        noButtonSound.Play();
        fade.FadeOut2();
        isSettingWinOpen = false;
    }

    public void ExutButton()
    {
        //退到主界面
        settingPanel.transform.localPosition = new Vector3(-500f, 0f, 0f);//将设置面板藏起来
        PlayerPrefs.SetInt("BGM_Loop", 2);//让BGM放心的走吧,不用等我了。
        isFadingOutBgm = true;
        // timeScale is restored first because Invoke waits in scaled time and the fade in Update
        // uses deltaTime; at 0, neither would advance.
        Time.timeScale = 1;
        fadeAll.FadeIn2();
        yesButtonSound.Play();
        Invoke("MainMenuReturn", 2);
        
    }

    public void ExitToMainMenuSilent()
    {
        //退到主界面
        settingPanel.transform.localPosition = new Vector3(-500f, 0f, 0f);//将设置面板藏起来
        PlayerPrefs.SetInt("BGM_Loop", 2);//让BGM放心的走吧,不用等我了。
        isFadingOutBgm = true;
        Time.timeScale = 1;
        fadeAll.FadeIn2();
        Invoke("MainMenuReturn", 2);
    }
    void MainMenuReturn()
    {
        //退到主界面
        Application.LoadLevel(1);
    }
}
