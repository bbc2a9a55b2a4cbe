/*
 * Drives a dummy from an IsLifeCheck flag. While isLife is false the dummy plays its hurt clip and
 * lights the fan lamp; once the hurt clip is 95% done, isLife is set back to true and idle
 * resumes. Hits that arrive while idle raise changedNumber, which recolors the lamp at counts 2 to
 * 7 when isChanged is set. At 8 the dummy plays a sound, hides the lamp, disables the IsLifeCheck
 * object, rises to y 9 and shows the information object.
 */
using UnityEngine;
using DG.Tweening;

public class FakeDummyScript : MonoBehaviour
{
    [SerializeField] private Animator anim;
    [SerializeField] private IsLifeCheck isLifeCheck;
    private AnimatorStateInfo animatorStateInfo;

    [SerializeField] private GameObject fanLight;

    [SerializeField] private bool isHurt;

    [SerializeField] private bool isChanged;

    [SerializeField] private int changedNumber;

    [SerializeField] private GameObject information;

    [SerializeField] private AudioSource upSound;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Lets other scripts read the current count.
    /// </summary>
    public int GetChangedNumber()
    {
        return changedNumber;
    }

    // Update is called once per frame
    void Update()
    {
        // This snapshot is taken before the Play calls below, so later checks in this frame see
        // the state from before this frame's Play.
        animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);

        //player attack
        if (isLifeCheck.isLife == false)
        {
            anim.Play("DummyHurt");

            // Once the count reaches 8, the lamp is no longer switched on here.
            if (changedNumber < 8)
            {
                fanLight.SetActive(true);
            }
        }
        else if (isLifeCheck.isLife == true)
        {
            anim.Play("DummyIdle");
        }

        //life true reset. dummyhurt anim finishted.
        if (animatorStateInfo.IsName("DummyHurt") && animatorStateInfo.normalizedTime > 0.95f)
        {
            isLifeCheck.isLife = true;
        }

        //controll lamp light number.
        if (animatorStateInfo.IsName("DummyIdle") && isLifeCheck.isLife == false)
        {
            // Increments on each Update whose snapshot still shows DummyIdle while isLife is
            // false, such as the frame a hit lands from idle.
            changedNumber += 1;

            if (changedNumber == 2 && isChanged == true)
            {
                fanLight.GetComponent<SpriteRenderer>().color = new Color(0, 1, 1);
            }

            if (changedNumber == 3 && isChanged == true)
            {
                fanLight.GetComponent<SpriteRenderer>().color = new Color(1, 1, 0);
            }

            if (changedNumber == 4 && isChanged == true)
            {
                fanLight.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0);
            }

            if (changedNumber == 5 && isChanged == true)
            {
                fanLight.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0);
            }

            if (changedNumber == 6 && isChanged == true)
            {
                fanLight.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0.52f);
            }

            if (changedNumber == 7 && isChanged == true)
            {
                fanLight.GetComponent<SpriteRenderer>().color = new Color(1, 0.52f, 0);
            }

            
            //8 times recovered, dummy player is up.
            if(changedNumber == 8 && isChanged == true && fanLight.activeSelf == true)
            {
                // This needs isChanged and a lit lamp. With isChanged false, reaching 8 has no
                // effect here.
                upSound.Play();

                fanLight.SetActive(false);


                isLifeCheck.gameObject.SetActive(false);

                // DOTween moves the world Y position to 9 over one second.
                this.transform.DOMoveY(9f, 1f);

                information.SetActive(true);
            }
        }

    }
}
