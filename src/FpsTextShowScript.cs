using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the last frame time in seconds, not the frame rate.
/// </summary>
public class FpsTextShowScript : MonoBehaviour
{
    [SerializeField] private Text text;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // For example, a 60 fps frame shows about 0.0167.
        text.text = "" + Time.deltaTime;
    }
}
