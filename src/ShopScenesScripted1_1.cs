/*
 * Runs the first shop cutscene as a chain of timed steps. Awake stops the music, hides the exit,
 * platform collider and shop character, then schedules an explosion sound at 1.5 s and the first
 * dialogue at 4.5 s. Each public ActionN starts a short chain, and private steps follow through
 * Invoke. Invoke finds methods by their name string, so renaming a step without changing the
 * string breaks its chain. The last steps fade in, swap the cutscene figures for the playable
 * Nell, store StoryComplete1-1 in PlayerPrefs and switch off the parent object.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine.SceneManagement;

public class ShopScenesScripted1_1 : ShopScenesScriptCtrl {
    [SerializeField]
    AudioSource explosionSound;
    [SerializeField]
    private ShopScenesNellAnimatorScript shopScenesNellAnimatorScript;
    [SerializeField]
    private ShopScenesLeoAnimatorScript shopScenesLeoAnimatorScript;
    [SerializeField]
    AudioSource bellSound;


    void Awake () {
        bgmSound.Stop();
        exitArea.active = false;
        platformCollider.active = false;
        shopCharacter.active = false;
        Invoke("ExplosionSoundPlay", 1.5f);
        Invoke("Action1", 4.5f);
    }
	
	void Start () {
		
	}
	
	/// <summary>
	/// While the overlay is active, this hides it once FadeInOut has finished, using the same test
	/// as the base CheckFadeOutEnd.
	/// </summary>
	void Update () {
        if (animatorFadeOut.gameObject.active)
        {
            UpdateFadeOut();
        }
    }

    void ExplosionSoundPlay()
    {
        explosionSound.Play();
    }

    private void UpdateFadeOut()
    {
        animatorStateInfo = animatorFadeOut.GetCurrentAnimatorStateInfo(0);
        if (animatorStateInfo.normalizedTime > 1f && animatorStateInfo.IsName("FadeInOut"))
        {
            animatorFadeOut.gameObject.active = false;
        }
    }

    private void Action1()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-A1");
    }

    /// <summary>
    /// Timeline from this call: at +1 s the fade plays and Leo shows Seye; at +2 s the music, bell
    /// and Nell's walk start with dialogue A2; at +6 s Nell idles and the read button returns.
    /// </summary>
    public void Action2()
    {
        Invoke("Action2_1", 1f);
    }

    private void Action2_1()
    {
        animatorFadeOut.Play("FadeInOut");
        shopScenesLeoAnimatorScript.PlayLeoAction("Seye");
        Invoke("Action3", 1);
    }

    private void Action3()
    {
        bgmSound.Play();
        bellSound.Play();
        shopScenesNellAnimatorScript.PlayNellAction("Move");
        // The 4 s linear walk to local x -19.2 matches the 4 s delay to Action4, so Nell switches
        // to Idle just as she arrives.
        shopScenesNellAnimatorScript.transform.DOLocalMoveX(-19.2f, 4f).SetEase(Ease.Linear);
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-A2");
        Invoke("Action4", 4);
    }

    private void Action4()
    {
        talkBoxGroup.readButton.active = true;
        shopScenesNellAnimatorScript.PlayNellAction("Idle");
    }

    public void Action5()
    {
        shopScenesLeoAnimatorScript.transform.DOMoveY(-0.39f, 0.5f).SetEase(Ease.OutBack);
        shopScenesLeoAnimatorScript.PlayLeoAction("Beye");
        Invoke("Action6", 1f);
    }

    private void Action6()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-A3");
    }

    public void Action7()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Offended");
        Invoke("Action8", 1);
    }

    private void Action8()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-A8");
    }

    public void Action9()
    {
        Invoke("Action10", 1);
    }

    private void Action10()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Beye");
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-A9");
    }

    public void Action11()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Offended");
    }

    public void Action12()
    {
        // A small upward kick of 2 units/s; the duck and dialogue A11 follow 1 s later in
        // Action13.
        shopScenesNellAnimatorScript.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 2);
        Invoke("Action13", 1);
    }

    private void Action13()
    {
        shopScenesNellAnimatorScript.PlayNellAction("Duck");
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-A11");
    }

    public void Action14()
    {
        shopScenesNellAnimatorScript.PlayNellAction("Idle");

    }

    public void NellDuck()
    {
        shopScenesNellAnimatorScript.PlayNellAction("Duck");
    }

    public void Action15()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Beye");
    }

    public void Action16()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Seye");
    }

    public void Action17()
    {
        // jumpCheckON runs before the jump and jumpCheckOff in Action18 two seconds later, so
        // these two must stay paired.
        shopScenesNellAnimatorScript.jumpCheckON();
        // Launches Nell upward at 10 units/s; 2 s later Action18 ends the jump check and starts
        // the shoot pose with dialogue A17.
        shopScenesNellAnimatorScript.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
        Invoke("Action18", 2);
    }

    private void Action18()
    {
        shopScenesNellAnimatorScript.jumpCheckOff();
        shopScenesNellAnimatorScript.PlayNellAction("Shoot");
        talkBoxGroup.isShow = true;
        talkBoxGroup.StartTalk("Shop-1-A17");
    }

    public void Action19()
    {
        shopScenesLeoAnimatorScript.PlayLeoAction("Speechless");
    }

    public void Action20()
    {
        animatorFadeOut.Play("NoFade");
        // Reactivating the overlay also restarts Update's check, but the check only hides the
        // overlay after a FadeInOut, which Action21 plays 2 s later.
        animatorFadeOut.gameObject.active = true;
        animatorFadeOut.Play("FadeIn");
        Invoke("Action21", 2);
    }

    private void Action21()
    {
        platformCollider.active = true;
        // Hides every cutscene figure in characterGroup. The playable shopCharacter and nellPlayer
        // take over, with nellPlayer placed at cutscene Nell's world position.
        for (int i = 0; i < characterGroup.Length; i++)
        {
            characterGroup[i].active = false;
        }
        exitArea.active = true;
        shopCharacter.active = true;
        nellPlayer.transform.position = shopScenesNellAnimatorScript.transform.position;
        animatorFadeOut.Play("FadeInOut");
        // Stores 1 under StoryComplete1-1; Action22 switches off the parent object 2 s later.
        PlayerPrefs.SetInt("StoryComplete1-1", 1);
        Invoke("Action22", 2);
    }

    private void Action22()
    {
        transform.parent.gameObject.active = false;
    }
}
