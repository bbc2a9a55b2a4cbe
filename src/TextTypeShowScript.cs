/*
 * Types readInformation into a UI Text while isType is true. After an initial 1.0 s wait, each
 * tick adds one character, or two under Language 0, with ticks every 0.04 s and at most one per
 * frame. isType clears once every character is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextTypeShowScript : MonoBehaviour
{

    [SerializeField] private bool isType;

    [SerializeField] private int typeCount = 0;

    [SerializeField] private string readInformation;

    [SerializeField] private float time = 1.0f;

    [SerializeField] private Text text;

    private void Start()
    {

    }

    private void Update()
    {
        if (isType)
        {
            time -= Time.deltaTime;
            if (time <= 0 && typeCount < readInformation.Length)
            {
                text.text += readInformation[typeCount];
                typeCount++;
                time = 0.04f;
                // The typeCount < Length check keeps an odd-length line from reading past the end;
                // with 5 characters under Language 0, the ticks add 2, 2, then 1.
                if (PlayerPrefs.GetInt("Language") == 0 && typeCount < readInformation.Length) {
                    text.text += readInformation[typeCount];
                    typeCount++;
                }
            }
            if (typeCount == readInformation.Length)
            {
                isType = false;
            }
        }
    }
}
