/*
 * Writes the settings panel's labels every frame in the language chosen by the Language
 * preference, using an object named SettingPanel to see whether the panel is open at local x 0.
 * English is written only while the panel sits at x 0. Chinese (1) and Japanese (2) are checked
 * afterwards with no position test, so they overwrite English whenever they are selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingPanelLanguageText : MonoBehaviour
{
    [SerializeField]
    private Text textVolume1;
    [SerializeField]
    private Text textVolume2;
    [SerializeField]
    private Text SoundEffect1;
    [SerializeField]
    private Text SoundEffect2;
    [SerializeField]
    private Text Language1;
    [SerializeField]
    private Text Language2;
    [SerializeField]
    private GameObject openationWin;
    [SerializeField]
    private float transformPositionX;
    // Use this for initialization
    void Start()
    {
        openationWin = GameObject.Find("SettingPanel");
    }

    // Update is called once per frame
    void Update()
    {
        transformPositionX = this.transform.localPosition.x;
        // With Language 0, or the key unset because GetInt returns 0, only this block fills the
        // labels, and only while the panel is at x 0.
        if (openationWin.GetComponent<RectTransform>().transform.localPosition.x == 0)
        {
            textVolume1.text = "BGM volume";
            textVolume2.text = "  Mute";
            SoundEffect1.text = "SE  volume";
            SoundEffect2.text = "  Mute";
            Language1.text = "Language";
            Language2.text = "English";
        }
        if (PlayerPrefs.GetInt("Language") == 1)
        {
            textVolume1.text = "背景音乐";
            textVolume2.text = "  静音";
            SoundEffect1.text = "   音效";
            SoundEffect2.text = "  静音";
            Language1.text = "   语言";
            Language2.text = "简体中文";
        }
        if (PlayerPrefs.GetInt("Language") == 2)
        {
            textVolume1.text = "おんりょう";
            textVolume2.text = "せいおん";
            SoundEffect1.text = "サウンド";
            SoundEffect2.text = "せいおん";
            Language1.text = "げんご";
            Language2.text = "にほんご";
        }
    }
}
