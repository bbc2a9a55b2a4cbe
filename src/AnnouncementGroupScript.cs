/*
 * Shows the announcement window on the first Start while the AnnouncementGroupF PlayerPrefs flag
 * is 0, then sets the flag. Each CloseWin call advances through three information panels. The
 * window is hidden by moving its RectTransform off-screen.
 */
using UnityEngine;
using DG.Tweening;

public class AnnouncementGroupScript : MonoBehaviour
{

    [SerializeField]
    private GameObject anWin;
    [SerializeField]
    private GameObject[] informationWin;
    [SerializeField]
    private int step;

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("AnnouncementGroupF") == 0)
        {
            PlayerPrefs.SetInt("AnnouncementGroupF", 1);
            anWin.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
        }
    }

    public void CloseWin()
    {
        if (step == 0)
        {
            informationWin[0].active = false;
            informationWin[1].active = true;

            step++;
        }
        else if (step == 1)
        {
            informationWin[1].active = false;
            informationWin[2].active = true;

            step++;
        }
        else if (step == 2)
        {
            // On the third call the window moves to (-1000, -1000). step stays at 2, so any later
            // calls only repeat this move.
            anWin.GetComponent<RectTransform>().localPosition = new Vector3(-1000, -1000, 0);
        }
    }



    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {
            // P resets the flag, so the window shows again the next time Start runs.
            PlayerPrefs.SetInt("AnnouncementGroupF", 0);
        }


    }
}
