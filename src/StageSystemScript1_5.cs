using DG.Tweening;
using UnityEngine;

// 스테이지1-5이 시작할 때 스테이지에 필요한 객체들과 변수들을 초기화 해주는 스크립트입니다.
public class StageSystemScript1_5 : MonoBehaviour
{    
    public StageClearTextScript[] stageClearText; // 스테이지 클리어 텍스트의 상태를 활성화 하기 위해서 가지고 옵니다.
    [SerializeField]
    FadeInOutScript fade; // 페이드 정보를 관리하는 스크립트입니다.
    
    void Start()
    {
    }

    void Update()
    {
    }
    
    #region 스테이지 클리어 절차
    public void TextShow()
    {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }

    /// <summary>
    /// Loads scene index 1 two seconds after starting the fade.
    /// </summary>
    public void FadeIn1()
    {
        fade.FadeIn1();
        PlayerPrefs.SetInt("StageClear1-5", 1);
        Invoke("ReturnMainMenu", 2);
    }

    public void FadeOut1()
    {
        fade.FadeOut1();
    }

    /// <summary>
    /// Calls the same FadeIn1 as FadeIn1 but does not load the menu afterwards.
    /// </summary>
    public void FadeIn2()
    {
        fade.FadeIn1();
    }

    void ReturnMainMenu()
    {
        Application.LoadLevel(1);
    }
    #endregion
}
