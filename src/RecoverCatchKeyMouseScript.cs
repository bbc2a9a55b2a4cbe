using UnityEngine;

public class RecoverCatchKeyMouseScript : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

    [SerializeField]
    MouseScript keyMouse;
    [SerializeField]
    GameObject mouseCatch;
    [SerializeField]
    AudioSource audioSource;

    /// <summary>
    /// Any collider entering the trigger releases the mouse, stops the sound and removes the catch
    /// object.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
       keyMouse.isCatch = false;
       audioSource.Stop();
       Destroy(mouseCatch);
    }


}
