using UnityEngine;
using UnityEngine.UI;

public class UI_NumberShow : MonoBehaviour
{
    [SerializeField]
    string mode;
    [SerializeField]
    Text text;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The saved value is read again every frame. A missing key shows 0, and any other mode
        // leaves the text unchanged.
        if (mode == "coin")
        {
            text.text = "" + PlayerPrefs.GetInt("coin");
        }
        if (mode == "life")
        {
            text.text = "" + PlayerPrefs.GetInt("life");
        }
    }
}
