/*
 * Reacts to named triggers. SpikeGround flips the touched object's parent horizontally, and
 * TransGridMap flips the touched object vertically; both then spawn a copy of the sound and
 * destroy this object. DropArea spawns the sound, starts UnoSystem's earthquake and vibrates the
 * gamepad with 5.5, without destroying anything. Both helpers are found by object name in Start,
 * so those objects must exist by then.
 */
using UnityEngine;

public class UnoScript : MonoBehaviour
{
    UnoSystem unoSystem;
    [SerializeField]
    AudioSource audio;
    GamePadVibrateScript gamePadVibrateScript;
    // Start is called before the first frame update
    void Start()
    {
        gamePadVibrateScript = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
        unoSystem = GameObject.Find("Main Camera").GetComponent<UnoSystem>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "SpikeGround")
        {
            collision.transform.parent.transform.localScale = new Vector3(-1, 1,1);
            // The sound is instantiated as a separate object so it outlives the Destroy on the
            // next line.
            Instantiate(audio, new Vector3(0, 0, 0), Quaternion.identity);
            Destroy(this.gameObject);
        }
        if (collision.name == "TransGridMap")
        {
            collision.transform.localScale = new Vector3(1,-1, 1);
            Instantiate(audio, new Vector3(0, 0, 0), Quaternion.identity);
            Destroy(this.gameObject);
        }
        if (collision.name == "DropArea")
        {
            Instantiate(audio, new Vector3(0, 0, 0), Quaternion.identity);
            // DropArea does not destroy this object, so a later entry can trigger the earthquake
            // again.
            unoSystem.StartEarthquake();
            gamePadVibrateScript.Vibrate(5.5f);
        }
    }
}
