/*
 * Each frame, shows the last frame's duration in seconds, about 0.0167 at 60 fps.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPSShow : MonoBehaviour
{
    [SerializeField] private Text text;
    void Start()
    {
        
    }

    void Update()
    {
        text.text = "" + Time.deltaTime;
    }
}
