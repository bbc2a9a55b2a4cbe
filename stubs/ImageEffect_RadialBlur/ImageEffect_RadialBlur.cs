// Stand-in for the ImageEffect_RadialBlur camera post-effect (plain stand-in, no pixels, not the asset's code).
using UnityEngine;

public class ImageEffect_RadialBlur : MonoBehaviour
{
    public float SampleStrength;
}
