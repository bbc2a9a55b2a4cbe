using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the Image on this object: FadeIn covers (alpha 1), FadeOut clears (alpha 0). FadeIn1 and
/// FadeOut1 take 2 s, the time the stage scripts leave before a load; FadeIn2 and FadeOut2 take
/// 0.8 s, inside the 1 s the map and shop leave. It runs on unscaled time, so it works while the
/// settings panel holds Time.timeScale at 0.
/// </summary>
public class FadeInOutScript : MonoBehaviour
{
    public void FadeIn1()
    {
        Fade(1f, 2f);
    }

    public void FadeOut1()
    {
        Fade(0f, 2f);
    }

    public void FadeIn2()
    {
        Fade(1f, 0.8f);
    }

    public void FadeOut2()
    {
        Fade(0f, 0.8f);
    }

    void Fade(float alpha, float time)
    {
        GetComponent<Image>().DOFade(alpha, time).SetUpdate(true);
    }
}
