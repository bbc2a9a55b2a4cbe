/*
 * Awards a one-time achievement. Start hides this object if "AchievementGet1-1" already holds 1;
 * otherwise Update waits for stageSystemScript1_1.isClear to become true.
 */
using UnityEngine;

public class Achievement1_1 : MonoBehaviour
{

    [SerializeField] private GameObject achievementObj;
    [SerializeField] private StageSystemScript1_1 stageSystemScript1_1;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-1") == 1)
        {
            this.gameObject.active = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (stageSystemScript1_1.isClear)
        {
            achievementObj.active = true;
            PlayerPrefs.SetInt("AchievementGet1-1", 1);
            // Deactivating this object stops Update, so the award runs only once.
            this.gameObject.active = false;
        }
    }
}
