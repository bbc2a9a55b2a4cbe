using UnityEngine;
using DG.Tweening;

public class PlatformMove : MonoBehaviour {
    // Use this for initialization
    void Start() {
        Invoke("MoveLeft", 3);
    }

    // Update is called once per frame
    void Update() {

    }
    /// <summary>
    /// Each leg tweens 2 seconds, then waits 3, leaving a 1-second rest at each end.
    /// </summary>
    void MoveLeft() {
        transform.DOMoveX(-16, 2);
        Invoke("MoveRight", 3);
    }

    void MoveRight() {
        transform.DOMoveX(-14, 2);
        Invoke("MoveLeft", 3);
    }
}
