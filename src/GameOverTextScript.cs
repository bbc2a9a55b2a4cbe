/*
 * Runs the win sequence. Win hides the first two entries of otherGameObject, so that array needs
 * at least two. It shows the win object and sets BGM_Loop to 2. The fade starts after 3 seconds
 * and scene build index 1 loads after 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverTextScript : MonoBehaviour
{
    [SerializeField] GameObject gameObjectWin, fadeOtherSetting;
    [SerializeField] GameObject[] otherGameObject;
    [SerializeField] FadeInOutScript fade;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.O))
        {
            // Pressing O lowers the stored life value by 100; a key that was never set reads as 0.
            PlayerPrefs.SetInt("life", PlayerPrefs.GetInt("life") - 100);
        }
    }

    public void Win()
    {
        otherGameObject[0].active = false;
        otherGameObject[1].active = false;

        gameObjectWin.active = true;
        fadeOtherSetting.active = false;
        PlayerPrefs.SetInt("BGM_Loop", 2);
        // Invoke finds methods by name, so these strings must match FadeIn_ and MainMenu exactly.
        Invoke("FadeIn_", 3f);
        fade.transform.localPosition = new Vector3(fade.transform.localPosition.x, fade.transform.localPosition.y, 0);
        Invoke("MainMenu", 5f);
    }

    public void FadeIn_()
    {
        fade.FadeIn2();
    }
    void MainMenu()
    {
        Application.LoadLevel(1);
    }
}
