/*
 * Runs the city scene's timed opening: Start queues a DOTween camera pan and Invoke calls by
 * method name that switch on or fade out fixed entries of chText, then enables ProCamera2D. chText
 * needs at least eleven entries, in the Inspector order these indexes assume.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;

public class CitySceneScript : MonoBehaviour
{
    [SerializeField]
    private GameObject mainCamera;
    [SerializeField]
    private CameraFollow cameraFollow;
    [SerializeField]
    private ProCamera2D proCamera2D;
    [SerializeField]
    private AudioSource bgm_M;
    [SerializeField]
    private GameObject[] chText;

    // Start is called before the first frame update
    void Start()
    {
        // Pans linearly to x = -19 over 19 s; the second tween waits those 19 s, then eases to x =
        // -20 over 2 s, ending at 21 s.
        mainCamera.transform.DOMoveX(-19, 19).SetEase(Ease.Linear);
        mainCamera.transform.DOMoveX(-20, 2).SetDelay(19);
        // Enables ProCamera2D at 21 s, when the second pan ends.
        Invoke("Cameralocked", 21f);
        Invoke("Test1Show", 3.1f);
        Invoke("Test2Show", 7f);
        Invoke("Test1Hide", 10f);
        Invoke("Test3Show", 12f);
        Invoke("Test4Show", 15.5f);
        // Invoke fires by delay, not call order, so Test5Show at 18 s runs before this one at 20
        // s.
        Invoke("Test2Hide", 20f);
        Invoke("Test5Show", 18f);
        Invoke("Test6Show", 24);
        Invoke("Test7Show", 32f);
    }

    void Cameralocked()
    {
        proCamera2D.enabled = true;
    }

    void Test7Show()
    {
        chText[7].active = true;
        chText[10].active = true;
    }
    void Test6Show()
    {
        chText[6].active = true;
    }
    void Test5Show()
    {
        chText[4].active = true;
    }
    void Test2Hide()
    {
        chText[2].GetComponent<Text>().DOFade(0.0f, 3.0f);
        chText[3].GetComponent<Text>().DOFade(0.0f, 3.0f);
        chText[5].GetComponent<Image>().DOFade(0.0f, 3.0f);
    }
    void Test1Hide()
    {
        chText[0].GetComponent<Text>().DOFade(0.0f, 3.0f);
        chText[1].GetComponent<Text>().DOFade(0.0f, 3.0f);
    }
    void Test1Show()
    {
        chText[0].active = true;
    }
    void Test2Show()
    {
        chText[1].active = true;
    }
    void Test3Show()
    {
        chText[2].active = true;
    }
    void Test4Show()
    {
        chText[3].active = true;
    }
    void GetTargerObject()
    {
        bgm_M.Play();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
