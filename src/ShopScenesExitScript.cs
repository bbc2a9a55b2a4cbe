/*
 * Ends the shop scene when something enters this trigger. It freezes the player's body, blocks
 * jump control, plays the exit sound, hands off to SettingButton's silent return to the main menu
 * and fades out the music.
 */
using UnityEngine;
using DG.Tweening;

public class ShopScenesExitScript : MonoBehaviour
{
    [SerializeField]
    SettingButton settingButton;
    [SerializeField]
    AudioSource exitSound;
    [SerializeField]
    Rigidbody2D playerRigibody;
    [SerializeField]
    AudioSource bgm;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// No collider filter is applied, so any object entering starts the exit.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        playerRigibody.constraints = RigidbodyConstraints2D.FreezeAll;
        playerRigibody.GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
        exitSound.Play();
        settingButton.ExitToMainMenuSilent();
        bgm.GetComponent<BGMVolumeCtrlScript>().enabled = false;
        // DOTween fades the music volume to zero over three seconds.
        bgm.DOFade(0, 3);
    }
}
