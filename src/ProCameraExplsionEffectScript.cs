using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;

public class ProCameraExplsionEffectScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Random.Range's int maximum is exclusive, so the index stays within Count; an empty list
        // throws.
        ShakePreset shakePreset = ProCamera2DShake.Instance.ShakePresets[Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)];
        ProCamera2DShake.Instance.Shake(shakePreset);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
