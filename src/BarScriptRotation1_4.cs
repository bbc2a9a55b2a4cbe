using UnityEngine;

/// <summary>
/// Spins the bar 12 degrees per frame while isRotate is set, so the spin rate depends on the frame
/// rate.
/// </summary>
public class BarScriptRotation1_4 : MonoBehaviour
{
    public bool isLeft = true;
    public bool isRotate = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isRotate)
        {
            if (isLeft)
            {
                // isLeft turns counter-clockwise (positive z); otherwise clockwise.
                transform.Rotate(0, 0, 12f * 1);
            }
            else if (!isLeft)
            {
                transform.Rotate(0, 0, -12f * 1);
            }
        }
    }
}
