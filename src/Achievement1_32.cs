using UnityEngine;

public class Achievement1_32 : MonoBehaviour
{
    [SerializeField] GameObject achievementObj;
    public bool isShow;
    // Start is called before the first frame update
    void Start()
    {
        // Once this key is saved as 1, the trigger turns itself off so the achievement never shows
        // again.
        if (PlayerPrefs.GetInt("AchievementGet1-32") == 1)
        {
            this.gameObject.active = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (isShow)
        {
            achievementObj.active = true;
            PlayerPrefs.SetInt("AchievementGet1-32", 1);
            this.gameObject.active = false;
        }
    }
}
