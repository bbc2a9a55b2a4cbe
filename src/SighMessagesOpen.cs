/*
 * Shows a message panel that pauses the game until a dismiss key is pressed. Messages() turns the
 * panel on. While it is active, Update shows the entry for the saved language, sets timeScale to
 * 0, and on K, J, Z, X or Space restores timeScale 1 and hides the panel.
 */
using UnityEngine;

public class SighMessagesOpen : MonoBehaviour
{
    [SerializeField] private GameObject tarMessageImage;
    [SerializeField] private GameObject[] tarMessageLanguage;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (tarMessageImage.active == true)
        {
            showLanguage();
            // Update keeps running at timeScale 0, so the key check below still sees input while
            // the game is frozen.
            Time.timeScale = 0f;
           if (Input.GetKeyDown(KeyCode.K) || Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.X)
                || Input.GetKeyDown(KeyCode.Space))
           {
                Time.timeScale = 1f;
                tarMessageImage.active = false;
           }
        }
    }

    public void Messages()
    {
        tarMessageImage.active = true;
    }

    public void showLanguage()
    {
        // Hide every language entry first so that only the chosen one stays visible; a saved
        // Language other than 0, 1 or 2 leaves all of them hidden.
        for (int i = 0; i < tarMessageLanguage.Length; i++)
        {
            tarMessageLanguage[i].active = false;
        }

        if (PlayerPrefs.GetInt("Language") == 0)
        {
            tarMessageLanguage[0].active = true;
        }
        else if (PlayerPrefs.GetInt("Language") == 1)
        {
            tarMessageLanguage[1].active = true;
        }
        else if (PlayerPrefs.GetInt("Language") == 2)
        {
            tarMessageLanguage[2].active = true;
        }
    }
}
