/*
 * Ends a stage when the object named Nell enters this trigger. Player control is cut, and Update
 * keeps driving Nell right at 6 with the right button held. The clear text shows at once while the
 * BGM volume decays, the screen fades at 4 s, and after 6 s CitySceneClear is saved and scene 10
 * loads.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class StageSystemScriptT : MonoBehaviour
{
    [SerializeField]
    Nell_Script nell; 
    public StageClearTextScript[] stageClearText;
    bool isClear;
    [SerializeField]
    FadeInOutScript fade;
    bool isTextShow;
    [SerializeField]
    BGMVolumeCtrlScript audioBGM;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isClear == true)
        {
            nell.isRightButtonPush = true;
            nell.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(6f, nell.gameObject.GetComponent<Rigidbody2D>().velocity.y);
        }
        if(isTextShow == true)
        {
            // Each frame removes 1.5 × deltaTime of the current volume. At 60 fps a frame keeps
            // 97.5%, leaving about 22% after one second.
            audioBGM.originalVolume = audioBGM.originalVolume - (audioBGM.originalVolume * Time.deltaTime * 1.5f);
        }
    }
    void TextShow()
    {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }
    void FadeIn1()
    {
        fade.FadeIn1();
    }
    void ReturnMainMenu()
    {
        PlayerPrefs.SetInt("CitySceneClear", 1);
        SceneManager.LoadScene(10);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.name == "Nell")
        {
            isClear = true;
            nell.isStageClear = true;
            nell.isCanCtrlJumpSys = false;
            nell.isCanCtrlMoveSys = false;
            isTextShow = true;
            TextShow();
            Invoke("FadeIn1", 4f);
            Invoke("ReturnMainMenu", 6f);
        }
    }
}
