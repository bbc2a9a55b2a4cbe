using UnityEngine;

/// <summary>
/// Triggers a short vibration once when this object starts.
/// </summary>
public class FindVibrateScript : MonoBehaviour
{
    GamePadVibrateScript gamePadVibrateScript;

    // Start is called before the first frame update
    void Start()
    {
        // Needs an object named "GamePadVibrate" in the scene with GamePadVibrateScript. Otherwise
        // Find returns null and this throws.
        gamePadVibrateScript = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
        gamePadVibrateScript.Vibrate(0.05f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }


}
