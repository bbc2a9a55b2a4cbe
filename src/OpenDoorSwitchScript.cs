/*
 * Acts as a floor switch that "KeyMouse" triggers to release a gate. It plays a sound and disables
 * its own collider so it fires once. For actionNumber 0 to 2 it locks the gate's x and rotation
 * and sets its gravity scale to 8; 0 also shows target[0], and 2 also tweens target[0] up. Mode 3
 * instead pushes the gate right while anything stays in the trigger.
 */
using UnityEngine;
using DG.Tweening;

public class OpenDoorSwitchScript : MonoBehaviour
{
    [SerializeField]
    private GameObject gate;

    [SerializeField]
    private AudioSource switchEffectSound;

    [SerializeField]
    private int actionNumber;

    [SerializeField]
    private GameObject[] target;

    // Start is called before the first frame update
    void Start()
    {
        // The inspector value is always replaced at Start by the AudioSource on the scene object
        // named "RecoverEffectSound". That object must exist, or Start throws.
        switchEffectSound = GameObject.Find("RecoverEffectSound").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        print(collision.gameObject.name);
        // Only the name is checked, so any object named exactly "KeyMouse" sets off the switch.
        if(collision.gameObject.name == "KeyMouse")
        {
            if(actionNumber == 0)
            {
                // Freezing x and rotation leaves the gate free only in y. With gravity scale 8 it
                // then falls straight down.
                gate.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                switchEffectSound.Play();
                // Disabling the trigger after the first hit keeps the sound and gate setup from
                // running again on later entries.
                GetComponent<BoxCollider2D>().enabled = false;
                gate.GetComponent<Rigidbody2D>().gravityScale = 8;
                // The small upward force is applied once in the same step as the gravity change.
                // Gravity 8 soon outweighs it.
                gate.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1));
                ShowTarget();

            }

            else if(actionNumber == 1)
            {
                switchEffectSound.Play();
                GetComponent<BoxCollider2D>().enabled = false;
                gate.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                gate.GetComponent<Rigidbody2D>().gravityScale = 8;
                gate.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1));

            }

            else if(actionNumber == 2)
            {
                // Mode 2 needs target[0] to be assigned. It rises to local y 5.5 over one second
                // alongside the gate drop.
                target[0].transform.DOLocalMoveY(5.5f, 1f);
                switchEffectSound.Play();
                GetComponent<BoxCollider2D>().enabled = false;
                gate.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                gate.GetComponent<Rigidbody2D>().gravityScale = 8;
                gate.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1));

            }
        }

        
    }

    void OnTriggerStay2D(Collider2D collision)
    {
        // Mode 3 ignores who is touching and moves the gate right at 5 units/s for every physics
        // step with any collider inside. The collider is never disabled, so this repeats each
        // time.
        if(actionNumber == 3)
        {
             gate.transform.position = new Vector3(gate.transform.position.x + (5f * Time.deltaTime), gate.transform.position.y, gate.transform.position.z);
        }
    }

    /// <summary>
    /// Mode 0 is the only caller, and target must hold at least one element.
    /// </summary>
    private void ShowTarget()
    {
        target[0].active = true;
    }


}
