/*
 * Awards a one-time achievement once the public isShow flag turns true: it shows achievementObj,
 * stores 1 under its key and deactivates itself, and Start hides it if already stored.
 */
using UnityEngine;

public class Achievement1_21 : MonoBehaviour
{

    [SerializeField] private GameObject achievementObj;
    public bool isShow;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-21") == 1)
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
            PlayerPrefs.SetInt("AchievementGet1-21", 1);
            this.gameObject.active = false;
        }
    }
}
