using UnityEngine;

public class Achievement1_3 : MonoBehaviour
{
    [SerializeField] GameObject achievementObj;
    [SerializeField] StageSystemScript1_3 stageSystemScript1_3;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-3") == 1)
        {
            this.gameObject.active = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // This fires on the first frame the stage reports clear. Saving the key stops it from
        // firing in later sessions.
        if (stageSystemScript1_3.isClear)
        {
            achievementObj.active = true;
            PlayerPrefs.SetInt("AchievementGet1-3", 1);
            this.gameObject.active = false;
        }
    }
}
