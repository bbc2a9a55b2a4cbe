/*
 * Binds one settings control to PlayerPrefs, chosen by modeName: VolumeT and SoundEffectT drive
 * toggles, while VolumeS and SoundEffectS drive sliders. Start loads the saved value into the
 * control, and the public Set methods, hooked to the control's change events, write it back.
 * Toggles are stored inverted: on is 0 in the silence key and off is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolumeUIScript : MonoBehaviour
{
    [SerializeField]
    Slider slider;
    [SerializeField]
    Toggle toggle;
    [SerializeField]
    string modeName;
    // Start is called before the first frame update
    void Start()
    {
        if (modeName == "VolumeT")
        {
            // A missing key reads as 0, so the toggle starts on for a fresh save. Any stored value
            // other than 0 or 1 leaves the toggle as it is.
            if (PlayerPrefs.GetInt("VolumeSilence") == 0)
            {
                toggle.isOn = true;
            }
            if (PlayerPrefs.GetInt("VolumeSilence") == 1)
            {
                toggle.isOn = false;
            }

        }
        if (modeName == "VolumeS")
        {
            // GetFloat returns 0 for a missing key, and the slider clamps that to its own range.
            slider.value = PlayerPrefs.GetFloat("Volume");
        }
        if (modeName == "SoundEffectT")
        {
            if (PlayerPrefs.GetInt("SoundSilence") == 0)
            {
                toggle.isOn = true;
            }
            if (PlayerPrefs.GetInt("SoundSilence") == 1)
            {
                toggle.isOn = false;
            }

        }
        if (modeName == "SoundEffectS")
        {
            slider.value = PlayerPrefs.GetFloat("SoundEffect");
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void SetVolume()
    {
        // The slider value is stored as it is, limited only by the slider's own range.
        PlayerPrefs.SetFloat("Volume", slider.value);
    }
    public void SetVolumeSilence()
    {
        // In the else branch the inner test always holds, so this is a plain mapping from isOn to
        // 0 or 1.
        if (toggle.isOn)
        {
            PlayerPrefs.SetInt("VolumeSilence", 0);
        }
        else
        {
            if(toggle.isOn == false)
            {
                PlayerPrefs.SetInt("VolumeSilence", 1);
            }
        }

    }
    public void SetSoundEffect()
    {
        PlayerPrefs.SetFloat("SoundEffect", slider.value);
    }
    /// <summary>
    /// Uses the same inverted mapping as SetVolumeSilence, stored under SoundSilence.
    /// </summary>
    public void SetSoundEffectSilence()
    {
        if (toggle.isOn)
        {
            PlayerPrefs.SetInt("SoundSilence", 0);
        }
        else
        {
            if (toggle.isOn == false)
            {
                PlayerPrefs.SetInt("SoundSilence", 1);
            }
        }

    }
}
