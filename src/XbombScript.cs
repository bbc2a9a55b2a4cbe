/*
 * When actionNumber is 0, the bomb plays Normal and moves through three local points, reaching the
 * last at 0.6 s. It switches to BoomPre at 0.6 s and plays its tick sound at 0.4, 0.8, 1.2 and 1.6
 * s. At 2 s it activates the first xbomb object and deactivates the other two. Any other
 * actionNumber does nothing.
 */
using UnityEngine;
using DG.Tweening;

public class XbombScript : MonoBehaviour
{
    [SerializeField] int actionNumber;//动作编号
    [SerializeField] Animator anim;//动画播放器
    [SerializeField] GameObject[] xbomb;
    [SerializeField] AudioSource audioSource;

    void Start()
    {
        if (actionNumber == 0)
        {
            //动画初始化
            anim.Play("Normal");
            //移动到指定位置：目标（7，1，0），移动为0.2秒，不吸附整数坐标
            this.transform.DOLocalMove(new Vector3(7, 1, 0), 0.2f, false).SetEase(Ease.Linear);
            //移动到指定位置：目标（15，-1，0），移动为0.2秒，0.2秒延迟，不吸附整数坐标
            this.transform.DOLocalMove(new Vector3(15, -1, 0), 0.2f, false).SetDelay(0.2f).SetEase(Ease.Linear);
            // The three tweens each last 0.2 s and start at delays 0, 0.2 and 0.4 s, so they run
            // back to back.
            this.transform.DOLocalMove(new Vector3(22.5f, 0, 0), 0.2f, false).SetDelay(0.4f).SetEase(Ease.Linear);

            // Invoke looks up methods by name string, so renaming BoomPre, Boom or BoomDiDa stops
            // these calls without a compile error.
            Invoke("BoomPre",0.6f);
            Invoke("Boom", 2f);
            Invoke("BoomDiDa", 0.4f);
            Invoke("BoomDiDa", 0.8f);
            Invoke("BoomDiDa", 1.2f);
            Invoke("BoomDiDa", 1.6f);
        }
    }

    void Update()
    {
        
    }

    void BoomPre()
    {
        anim.Play("BoomPre");
    }
    void Boom()
    {
        xbomb[0].active = true;
        xbomb[1].active = false;
        xbomb[2].active = false;
    }
    void BoomDiDa()
    {
        audioSource.Play();
    }
}
