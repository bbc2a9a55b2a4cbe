/*
 * Awards a one-time achievement when stageSystemScript1_1.isClear is true. Start hides this object
 * if "AchievementGet1-17" already holds 1.
 */
using UnityEngine;

public class Achievement1_17 : MonoBehaviour
{

    [SerializeField] private GameObject achievementObj;
    [SerializeField] private StageSystemScript1_1 stageSystemScript1_1;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-17") == 1)
        {
            this.gameObject.active = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The key "1-1" must still read 0, which PlayerPrefs also returns when that key was never
        // set.
        if (stageSystemScript1_1.isClear && PlayerPrefs.GetInt("1-1") == 0)
        {
            achievementObj.active = true;
            PlayerPrefs.SetInt("AchievementGet1-17", 1);
            this.gameObject.active = false;
        }
    }
}
