/*
 * Moves a thunderbolt left and handles its hit on an energy catcher. On entering a collider named
 * AbsorbArea, it charges that catcher through the parent's EnegyCatcherScript. It also plays a
 * sound chosen by the dragon's hp and shakes the camera. The first contact spawns a flash and
 * moves the bolt to z -100, and HitOver resets and hides it a second later. At hp 1 or less,
 * before defeat stage 20, the catcher is also flagged for destruction.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;

public class CyberDragonThunderboltScript : MonoBehaviour
{
    [SerializeField] private GameObject ThunderBoltFlash;
    [SerializeField] private bool isCreate;
    [SerializeField] private AudioSource[] soundEffect;//0为hit，1为destory
    [SerializeField] private CyberDragon1_6Script cyberDragon1_6Script;
    [SerializeField] private AudioSource chargedFireSound;

    private void Start()
    {
        
    }
    private void Update()
    {
        // Travels left at 15 units per second in world space every frame while active.
        transform.position = new Vector3(transform.position.x -15 * Time.deltaTime, transform.position.y, transform.position.z);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "AbsorbArea")
        {
            collision.transform.parent.GetComponent<EnegyCatcherScript>().Charging();
            collision.transform.parent.GetComponent<EnegyCatcherScript>().HideText();
            collision.transform.parent.GetComponent<EnegyCatcherScript>().isCharging = true;
            if(cyberDragon1_6Script.hp>1)
            { soundEffect[0].Play(); }
            else { soundEffect[1].Play(); }
            ProCamera2DShake.Instance.Shake(ProCamera2DShake.Instance.ShakePresets[1]);//受击震动
            // isCreate makes only the first contact per flight spawn the flash and schedule
            // HitOver. Later contacts still charge and shake.
            if (isCreate == false)
            {
                isCreate = true;
                Instantiate(ThunderBoltFlash, transform.position, Quaternion.identity);
                transform.localPosition=new Vector3(transform.localPosition.x, transform.localPosition.y,-100f);
                if (cyberDragon1_6Script.hp > 1)
                { chargedFireSound.Play(); }
                Invoke("HitOver", 1f);
            }
            // actionNumber below 20 means Act2Hit has not yet started the defeat stage.
            if (cyberDragon1_6Script.hp <= 1 && cyberDragon1_6Script.actionNumber < 20)
            { collision.transform.parent.GetComponent<EnegyCatcherScript>().isDestory = true; }
        }
    }
    private void HitOver()
    {
        isCreate = false;
        // The same local start KeepFireThunderbolt uses, ready for the next release.
        transform.localPosition = new Vector3(-2.820007f, 1.87f, -1f);
        gameObject.SetActive(false);
    }
}
