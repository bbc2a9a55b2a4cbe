using UnityEngine;
using DG.Tweening;

/// <summary>
/// Toggles the sprite between full and half brightness roughly every 0.01 s, in practice about once
/// per frame.
/// </summary>
public class DetectorLightFlashScript : MonoBehaviour
{
    SpriteRenderer spriteRenderer;
    float flashTime;
    // Start is called before the first frame update
    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        flashTime -= 1f * Time.deltaTime;
        if(flashTime < 0)
        {
            flashTime = 0.01f;
            // Only the red channel decides the toggle; any color whose red is not exactly 1 is
            // switched to white.
            if(spriteRenderer.color.r == 1f)
            {
                spriteRenderer.color = new Color(0.5f, 0.5f, 0.5f);
            }
            else
            {
                spriteRenderer.color = new Color(1f, 1f, 1f);
            }
        }
    }
}
