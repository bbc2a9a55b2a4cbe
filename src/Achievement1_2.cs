/*
 * Awards a one-time achievement. Start hides this object if "AchievementGet1-2" already holds 1;
 * otherwise Update waits for stageSystemScript1_2.isClear to become true.
 */
using UnityEngine;

public class Achievement1_2 : MonoBehaviour
{

    [SerializeField] private GameObject achievementObj;
    [SerializeField] private StageSystemScript1_2 stageSystemScript1_2;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-2") == 1)
        {
            this.gameObject.active = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (stageSystemScript1_2.isClear)
        {
            achievementObj.active = true;
            PlayerPrefs.SetInt("AchievementGet1-2", 1);
            // Deactivating this object stops Update, so the award runs only once.
            this.gameObject.active = false;
        }
    }
}
