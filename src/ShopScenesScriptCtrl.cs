/*
 * Base class for the scripted shop scenes. It holds the scene objects that subclasses switch on
 * and off, and offers CheckFadeOutEnd, which hides the fade overlay once its FadeInOut state has
 * played through.
 */
using UnityEngine;

public class ShopScenesScriptCtrl : MonoBehaviour {
    [SerializeField]
    public GameObject shopCharacter;
    [SerializeField]
    public AudioSource bgmSound;
    [SerializeField]
    public Animator animatorFadeOut;
    public AnimatorStateInfo animatorStateInfo;
    [SerializeField]
    public TalkBoxGroupScript talkBoxGroup;
    [SerializeField]
    public GameObject exitArea;
    [SerializeField]
    public GameObject[] characterGroup;
    [SerializeField]
    public GameObject platformCollider;
    [SerializeField]
    public GameObject nellPlayer;

    void Start () {

    }
	
	void Update () {

    }

    public void CheckFadeOutEnd()
    {
        animatorStateInfo = animatorFadeOut.GetCurrentAnimatorStateInfo(0);
        // normalizedTime counts completed loops, so a value above 1 means FadeInOut has run past
        // its end once. Any other state, such as FadeIn, leaves the overlay shown.
        if (animatorStateInfo.normalizedTime > 1f && animatorStateInfo.IsName("FadeInOut"))
        {
            animatorFadeOut.gameObject.active = false;
        }
    }


}
