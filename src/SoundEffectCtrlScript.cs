/*
 * Keeps this AudioSource's volume in line with the sound settings. Awake caches the volume set in
 * the Inspector as baseVolume and scales it by the SoundEffect preference. SoundSilence 0 mutes
 * the source and 1 enables it. Update recomputes the volume only while the SettingPanel object is
 * at local x 0, and it raises the fade-in factor. Unless isUI is set, soundCtrl pauses the source
 * while the panel is open and resumes it once the panel moves left.
 */
using UnityEngine;

public class SoundEffectCtrlScript : MonoBehaviour {
    [SerializeField]
    private AudioSource audio;
    [SerializeField]
    private GameObject openationWin;
    float baseVolume;
    bool isPausedBySettings=false;
    [SerializeField]
    private bool isUI;

    [SerializeField]
    private bool isFadeIn;
    [SerializeField]
    private float fadeInSpeed =1;
    [SerializeField]
    private float fadeFouce;
    void Awake()
    {
        audio = this.transform.GetComponent<AudioSource>();
        openationWin = GameObject.Find("SettingPanel");
        // baseVolume is read before any change, so later scaling always starts from the Inspector
        // volume. For example, 0.8 at SoundEffect 0.5 gives 0.4.
        baseVolume = audio.volume;
        // With SoundSilence unset GetInt returns 0, so the source starts muted.
        if (PlayerPrefs.GetInt("SoundSilence") == 0)
        {
            audio.volume = 0;
        }
        else if (PlayerPrefs.GetInt("SoundSilence") == 1) {
            audio.volume = baseVolume * PlayerPrefs.GetFloat("SoundEffect");
        }
    }
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Volume follows the settings only while the panel is shown at x 0; the catch, and the
        // check before soundCtrl, cover scenes with no SettingPanel.
        try
        {
            if (openationWin.GetComponent<RectTransform>().transform.localPosition.x == 0)
            {
                if (PlayerPrefs.GetInt("SoundSilence") == 0)
                {
                    audio.volume = 0;
                }
                else if (PlayerPrefs.GetInt("SoundSilence") == 1)
                {
                    if (isFadeIn == false)
                    {
                        audio.volume = baseVolume * PlayerPrefs.GetFloat("SoundEffect");
                    }
                    else if (isFadeIn == true)
                    {
                        // With fadeFouce 0.5 the earlier example gives 0.8 * 0.5 * 0.5 = 0.2.
                        audio.volume = baseVolume * PlayerPrefs.GetFloat("SoundEffect") * fadeFouce;
                    }
                }
            }
        }
        catch
        {

        }
        // fadeFouce rises by fadeInSpeed per second and stops once it reaches 1. With speed 1 from
        // 0 this takes one second, and the last step can overshoot slightly above 1.
        if (isFadeIn == true && fadeFouce < 1)
        {
            fadeFouce += fadeInSpeed * Time.deltaTime;
        }
        if (!isUI && openationWin != null)
        {
            soundCtrl();
        }
    }
    private void soundCtrl()
    {
        // isPausedBySettings records that this component paused the source, so the resume below
        // does not start a source that was stopped for another reason.
        if (openationWin.transform.localPosition.x == 0 && audio.isPlaying == true)
        {
            isPausedBySettings = true;
            audio.Pause();
        }
        if (openationWin.transform.localPosition.x < 0 && isPausedBySettings==true)
        {
            isPausedBySettings = false;
            audio.Play();
        }
    }
}
