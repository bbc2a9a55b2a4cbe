/*
 * Fades a background music object, located by name at Start, by lowering its adjustVolume; at zero
 * or below it destroys that object and stores BGM_Loop as 0.
 */
using UnityEngine;

public class ReduceBGMScript : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
        BGM = GameObject.Find(bgmName).GetComponent<BGMVolumeCtrlScript>();
	}

	// Update is called once per frame
	void Update () {

        try
        {
            if (BGM.adjustVolume <= 0)
            {
                try
                {
                    Destroy(BGM.gameObject);
                }
                catch
                {

                }

                PlayerPrefs.SetInt("BGM_Loop", 0);
            }
            else
            {
                try
                {
                    // Decreases 0.5 per second, so a volume of 1 reaches zero in two seconds.
                    BGM.adjustVolume -= 0.5f * Time.deltaTime;
                }
                catch
                {

                }
            }
        }
        catch
        { 
        
        }

	}

    [SerializeField]
    BGMVolumeCtrlScript BGM;
    [SerializeField]
    string bgmName;
}
