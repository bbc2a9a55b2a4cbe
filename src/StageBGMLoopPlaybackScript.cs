/*
 * Keeps one stage BGM playing across scene loads, coordinated through the BGM_Loop preference: 0
 * means none is playing, 1 means a persistent copy is playing, and 2 means it is fading out for
 * the exit to scene 1. Scene 1 resets the value to 0 and destroys the player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StageBGMLoopPlaybackScript : MonoBehaviour {
    [SerializeField]
    private bool isPlay;
    // Use this for initialization
    void Start () {
        
        if (SceneManager.GetActiveScene().buildIndex != 1)
        {
            // The first copy claims the music by setting 1 and surviving scene loads. A copy
            // placed in a later scene sees 1 and destroys itself, which keeps a second track from
            // starting. With BGM_Loop at 2 neither branch runs.
            if (isPlay == false && PlayerPrefs.GetInt("BGM_Loop") == 0)
            {
                PlayerPrefs.SetInt("BGM_Loop", 1);
                this.GetComponent<AudioSource>().Play();
                isPlay = true;
                DontDestroyOnLoad(this.gameObject);
                
            }
            else if (isPlay == false && PlayerPrefs.GetInt("BGM_Loop") == 1)
            {
                Destroy(this.gameObject);
            }
        }
        else if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            PlayerPrefs.SetInt("BGM_Loop", 0);
        }
    }

    // Update is called once per frame
    void Update () {
        // The exit methods in SettingButton set 2. This turns off the BGMVolumeCtrlScript on this
        // object and lowers the volume by 1 per second, so a full volume takes one second to fade
        // out.
        if (PlayerPrefs.GetInt("BGM_Loop") == 2)
        {
            this.GetComponent<BGMVolumeCtrlScript>().enabled = false;
            this.GetComponent<AudioSource>().volume = this.GetComponent<AudioSource>().volume - 1 * Time.deltaTime;
        }
        if (isPlay ==true&& PlayerPrefs.GetInt("BGM_Loop") == 0)
        {
            this.GetComponent<AudioSource>().Stop();
        }
        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            PlayerPrefs.SetInt("BGM_Loop", 0);
           
            Destroy(this.gameObject);
        }
    }
}
