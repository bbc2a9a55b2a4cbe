using UnityEngine;

public class Achievement1_34 : MonoBehaviour
{
    [SerializeField] GameObject achievementObj;
    [SerializeField] MouseScript mouseScript;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-34") == 1)
        {
            this.gameObject.active = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (mouseScript.isFat)
        {
            // This only counts while the mouse is fat and strictly between x 30 and 45. Both ends
            // are excluded.
            if (mouseScript.transform.position.x > 30 && mouseScript.transform.position.x < 45)
            {
                achievementObj.active = true;
                PlayerPrefs.SetInt("AchievementGet1-34", 1);
                this.gameObject.active = false;
            }
        }
    }
}
