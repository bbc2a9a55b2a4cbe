/*
 * Types one fixed line into a UI Text. Start picks the line for the saved Language, and Update
 * appends characters while isType is true, switching the font to toFont[1] whenever Language is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class TalkBoxSceneT_1Script : MonoBehaviour
{

    public bool isType;

    [SerializeField] private int typeCount;

    [SerializeField] private string readInformation;

    [SerializeField] private Text text;

    [SerializeField] private float time = 1.0f;

    [SerializeField] private Font[] toFont;



    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("Language") == 0) {
            readInformation = "I........................";
        }
        if (PlayerPrefs.GetInt("Language") == 1) {
            readInformation = "老娘........................";
        }
        if (PlayerPrefs.GetInt("Language") == 2) {
            readInformation = "わたし......................";
        }


    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so with Language 1 saved toFont needs at least two entries.
        if(PlayerPrefs.GetInt("Language") == 1) {
            text.font = toFont[1];
        }
        if (isType)
        {
            // time falls 3 units per second and is never reset, so from 1.0 it reaches 0 after
            // about a third of a second; after that, one character is added every frame.
            time -= 3 * Time.deltaTime;
            if (time <= 0 && typeCount < readInformation.Length)
            {
                text.text += readInformation[typeCount];
                typeCount++;
            }
            if (typeCount == readInformation.Length)
            {
                isType = false;
            }
        }
    }
}
