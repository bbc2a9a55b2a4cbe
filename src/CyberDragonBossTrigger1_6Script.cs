/*
 * Runs the boss entrance and the music around the fight. Update advances actionNumber on Nell's x
 * and the dragon's local y. At -1 with x past 256 the gate closes. Past 266, player control locks
 * and Invoke schedules shakes, the rise, and at 6 seconds the hand-off. The hand-off restores
 * control, starts boss music and sets the dragon's stage to 1. Later stages swap ground pieces as
 * the dragon rises. Each frame the level music volume follows bgmObj's local x, and the dragon
 * calls MuteBossBGM at defeat.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public class CyberDragonBossTrigger1_6Script : MonoBehaviour
{
    [SerializeField] private Nell_Script nell_Script;//脚本在nell上
    [SerializeField] private CameraShakeCheck cameraShakeCheck;
    [SerializeField] private GameObject cyberDragonAnim;
    [SerializeField] private GameObject[] cubeGround;
    [SerializeField] private AudioSource shakeSound;
    [SerializeField] private AudioSource[] explosionSound;

    [SerializeField] private AudioSource bossBGM;
    [SerializeField] private GameObject bgmObj;
    [SerializeField] private BGMVolumeCtrlScript bGMVolumeCtrlScript;
    [SerializeField] private GameObject gate;
    [SerializeField] private int actionNumber;

    [SerializeField] private CyberDragon1_6Script cyberDragon1_6Script;
    [SerializeField] private GameObject button;
    [SerializeField] private GameObject[] thunderredGroup;

    [SerializeField] private GameObject settingPanle;

    private void Start()
    {
        // If no object named BGM exists, the lookup throws and the field keeps its inspector
        // value.
        try
        { 
            bGMVolumeCtrlScript = GameObject.Find("BGM").GetComponent<BGMVolumeCtrlScript>();
        }
        catch { }
    }

    private void Update()
    {
        try
        {
            // bgmObj's local x acts as the volume value. Tweening it to 0 fades the level music,
            // and RecoverBGM puts it back to 1.
            bGMVolumeCtrlScript.adjustVolume = bgmObj.transform.localPosition.x;
        }
        catch { }
        //入场动画效果//
        if (nell_Script.transform.position.x > 256 && actionNumber == -1)
        {
            gate.transform.DOMoveY(1.5f, 1);
            actionNumber = 0;
        }
        // Each stage test needs the previous stage number, so every block runs only once.
        if (nell_Script.transform.position.x > 266 && actionNumber == 0)//入场开始场景朝右走到一定位置，die不可动
        {
            nell_Script.isCanCtrlJumpSys = false;
            nell_Script.isCanCtrlMoveSys = false;
            nell_Script.isRightButtonPush = false;
            nell_Script.isLeftButtonPush = false;
            actionNumber = 1;
            shakeSound.Play();
            // Only when SoundSilence is 1 does the shake sound fade, over 2 seconds, to 40% of the
            // saved effect volume.
            if (PlayerPrefs.GetInt("SoundSilence") == 1)
            {
                shakeSound.DOFade(PlayerPrefs.GetFloat("SoundEffect") * 0.4f, 2f);
            }
            // Timeline: shake at 0.5 s, rise to y 2 at 3 s, settle to 0 at 3.5 s, control back at
            // 6 s.
            Invoke("Action1", 0.5f);
            Invoke("Action2", 3f);
            Invoke("Action3", 3.5f);
            Invoke("Action5", 6f);
            bgmObj.transform.DOLocalMoveX(0, 2f);
            settingPanle.SetActive(false);
        }
        // As the dragon passes local y -13.96, -8.72 and -3.72, a pair of ground pieces swaps at
        // each point. The first also shakes with a random preset and plays explosions.
        if (actionNumber == 1 && cyberDragonAnim.transform.localPosition.y > -13.96f)
        {
                cameraShakeCheck.shakeTime = 0f;
            actionNumber = 2;
                ProCamera2DShake.Instance.Shake(ProCamera2DShake.Instance.ShakePresets[Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)]);

                Invoke("Action4", 0.5f);
                cubeGround[0].active = false;
                cubeGround[1].active = true;
                shakeSound.DOFade(0, 4f);
                explosionSound[0].Play();
                explosionSound[2].Play();
            Invoke("ExplosionSound2Play", 0.46f);
        }
        if (actionNumber == 2 && cyberDragonAnim.transform.localPosition.y > -8.72f)
        {
            actionNumber = 3;
            cubeGround[2].active = false;
            cubeGround[3].active = true;
        }
        if (actionNumber == 3 && cyberDragonAnim.transform.localPosition.y > -3.72f)
        {
            actionNumber = 4;
            cubeGround[4].active = false;
            cubeGround[5].active = true;
        }


        // Runs every frame while Nell is dead and the boss lives. It clears BGM_Loop and destroys
        // the BGM object, and the try keeps a missing object from halting Update.
        if (actionNumber == 4 && nell_Script.isLife == false && cyberDragon1_6Script.hp > 0)
        {//加载下一个声音
            PlayerPrefs.SetInt("BGM_Loop", 0);
            try { Destroy(bGMVolumeCtrlScript.gameObject); }
            catch { print("这是在测试阶段出现的问题，请忽略（当前未存在关卡背景音乐）"); }
        }

    }


    private void ExplosionSound2Play()
    {
        explosionSound[1].Play();
    }
    private void Action1()
    {
        cameraShakeCheck.shakeTime = 99f;
    }
    private void Action2()
    {
        cyberDragonAnim.transform.DOLocalMoveY(2f, 0.5f);
    }
    private void Action3()
    {
        cyberDragonAnim.transform.DOLocalMoveY(0f, 1f);
    }
    private void Action4()
    {
        ProCamera2DShake.Instance.Shake(ProCamera2DShake.Instance.ShakePresets[1]);
    }
    private void Action5()
    {
        nell_Script.isCanCtrlJumpSys = true;
        nell_Script.isCanCtrlMoveSys = true;
        button.gameObject.SetActive(false);
        bossBGM.Play();
        // Hands the fight over: the dragon's stage 1 starts aiming.
        cyberDragon1_6Script.actionNumber = 1;
        thunderredGroup[0].GetComponent<EnegyCatcherScript>().ThunderRed();
        thunderredGroup[1].GetComponent<EnegyCatcherScript>().ThunderRed();
        thunderredGroup[2].GetComponent<EnegyCatcherScript>().ThunderRed();
        settingPanle.SetActive(true);
    }
    /// <summary>
    /// Stops boss music and, 3 seconds later, restarts the level music.
    /// </summary>
    public void MuteBossBGM()
    {
        bossBGM.Stop();
        Invoke("RecoverBGM", 3f);
    }
    public void RecoverBGM()
    {
        bGMVolumeCtrlScript.GetComponent<AudioSource>().Stop();
        // A zero duration puts bgmObj at x 1 at once, and Update passes that to the volume
        // control.
        bgmObj.transform.DOLocalMoveX(1f, 0);
        bGMVolumeCtrlScript.GetComponent<AudioSource>().Play();
    }
}
