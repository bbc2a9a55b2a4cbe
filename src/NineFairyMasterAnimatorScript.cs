/*
 * Plays a short entry and exit for a character object. Two squash-and-stretch bounces run on its
 * scale: wider and shorter over 0.2 s, then back to 1 over 0.3 s, at t = 0 and again at t = 1.7. A
 * second smoke object appears at 1.9 s, and the character is hidden at 2.0 s.
 */
using DG.Tweening;
using UnityEngine;

public class NineFairyMasterAnimatorScript : MonoBehaviour
{
    [SerializeField]
    private GameObject NineFairyMasterObj;

    [SerializeField]
    private GameObject Smoke2;

    // Start is called before the first frame update
    void Start()
    {
        // X and Y tweens run at the same time on separate axes. Scale goes to 1.3 × 0.7 and then
        // back to 1 × 1 once the delayed tween starts at 0.2 s.
        NineFairyMasterObj.transform.DOScaleX(1.3f, 0.2f);
        NineFairyMasterObj.transform.DOScaleX(1f, 0.3f).SetDelay(0.2f);
        NineFairyMasterObj.transform.DOScaleY(0.7f, 0.2f);
        NineFairyMasterObj.transform.DOScaleY(1f, 0.3f).SetDelay(0.2f);

        // The second bounce starts at 1.7 s and returns to 1 by 2.2 s, but the object is hidden at
        // 2.0 s, so its last part is not seen.
        NineFairyMasterObj.transform.DOScaleX(1.3f, 0.2f).SetDelay(1.7f);
        NineFairyMasterObj.transform.DOScaleX(1f, 0.3f).SetDelay(1.9f);
        NineFairyMasterObj.transform.DOScaleY(0.7f, 0.2f).SetDelay(1.7f);
        NineFairyMasterObj.transform.DOScaleY(1f, 0.3f).SetDelay(1.9f);

        // Smoke shows 0.1 s before the hide, so it is already covering the object when it
        // vanishes.
        Invoke("Smoke2Show", 1.9f);
        Invoke("MasterHide", 2.0f);
    }

    private void Smoke2Show()
    {
        Smoke2.active = true;
    }

    private void MasterHide()
    {
        NineFairyMasterObj.active = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
