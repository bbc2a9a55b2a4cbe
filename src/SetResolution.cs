using UnityEngine;

public class SetResolution : MonoBehaviour
{
    void Start()
    {

        // Fixed 960x540 full-screen at startup.
        Screen.SetResolution(960, 540, true);


    }

    // Update is called once per frame
    void Update()
    {

    }
}
