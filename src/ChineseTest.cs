using UnityEngine;

public class ChineseTest : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Writes the language preference on every scene start, so anything reading the "Language"
        // key later sees 1.
        PlayerPrefs.SetInt("Language", 1);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
