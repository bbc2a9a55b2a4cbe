/*
 * Stores the settings panel's sound controls in preferences for SoundEffectCtrlScript to read.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundEffectUIScript : MonoBehaviour {
    [SerializeField]
    private Slider slider;
    [SerializeField]
    private Toggle toggle;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void SetSoundEffect()
    {
        PlayerPrefs.SetFloat("SoundEffect", slider.value);
    }
    public void SetSoundEffectSilence()
    {
        // The meaning is inverted: toggle on (mute) stores 0 and toggle off stores 1, which
        // matches how SoundEffectCtrlScript reads SoundSilence.
        if (toggle.isOn)
        {
            PlayerPrefs.SetInt("SoundSilence", 0);
        }
        else if(!toggle.isOn)
        {
            PlayerPrefs.SetInt("SoundSilence", 1);
        }
    }
}
