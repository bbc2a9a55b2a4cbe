/*
 * Saves and shows checkpoint progress in PlayerPrefs. Each level stores one integer under its own
 * key, such as "1-4". Each checkpoint's stageNumber maps to that key and a position number, for
 * example "1-4-3" to key "1-4" with value 3. Touching a checkpoint writes its number. RecordPoint
 * runs at Start and every frame, and switches a checkpoint to its used animation and silences it
 * when the stored number equals its own.
 */
using UnityEngine;

public class CheckPointScript : MonoBehaviour
{
    /// <summary>
    /// Must match one of the strings tested below exactly. Any other value never saves or shows
    /// progress, though the sound and particle still play on the first touch.
    /// </summary>
    [SerializeField]
    string stageNumber;
    [SerializeField]
    Animator anim;
    [SerializeField]
    GameObject soundEffect;
    /// <summary>
    /// Cleared once the sound has played, or when this checkpoint is already the saved one. Each
    /// checkpoint therefore plays its effect at most once per scene load, and not at all if it was
    /// the saved one when the scene started.
    /// </summary>
    [SerializeField]
    bool isCanPlaySound = true;
    [SerializeField]
    GameObject particle;
    void Start()
    {
        // Running at Start marks the saved checkpoint before the player can touch it, which stops
        // its effect from replaying.
        RecordPoint();
    }
    void Update()
    {
        // Runs every frame, so a checkpoint flips to used as soon as its number is written. The
        // test is equality, so once a later checkpoint in the same level is saved, earlier ones no
        // longer match and are not played here again.
        RecordPoint();

        if (Input.GetKeyDown(KeyCode.P))
        {
            // Pressing P resets level 1-1's stored progress to 0, which matches none of its
            // checkpoints.
            PlayerPrefs.SetInt("1-1", 0);
        }
    }
    void RecordPoint()
    {
        //1-1
        if (stageNumber == "1-1" && PlayerPrefs.GetInt("1-1") == 1)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-1-2" && PlayerPrefs.GetInt("1-1") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-1-3" && PlayerPrefs.GetInt("1-1") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        //1-2
        if (stageNumber == "1-2" && PlayerPrefs.GetInt("1-2") == 1)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-2-2" && PlayerPrefs.GetInt("1-2") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-2-3" && PlayerPrefs.GetInt("1-2") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-2-4" && PlayerPrefs.GetInt("1-2") == 4)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        //1-3
        if (stageNumber == "1-3" && PlayerPrefs.GetInt("1-3") == 1)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-3-2" && PlayerPrefs.GetInt("1-3") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-3-3" && PlayerPrefs.GetInt("1-3") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-3-4" && PlayerPrefs.GetInt("1-3") == 4)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        //1-4
        if (stageNumber == "1-4" && PlayerPrefs.GetInt("1-4") == 1)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-4-2" && PlayerPrefs.GetInt("1-4") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-4-3" && PlayerPrefs.GetInt("1-4") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-4-4" && PlayerPrefs.GetInt("1-4") == 4)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-4-5" && PlayerPrefs.GetInt("1-4") == 5)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-4-6" && PlayerPrefs.GetInt("1-4") == 6)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-4-7" && PlayerPrefs.GetInt("1-4") == 7)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-4-8" && PlayerPrefs.GetInt("1-4") == 8)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-4-9" && PlayerPrefs.GetInt("1-4") == 9)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        //1-5
        if (stageNumber == "1-5-1" && PlayerPrefs.GetInt("1-5") == 1)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        //1-6
        if (stageNumber == "1-6-1" && PlayerPrefs.GetInt("1-6") == 1)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-6-2" && PlayerPrefs.GetInt("1-6") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-6-3" && PlayerPrefs.GetInt("1-6") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-6-4" && PlayerPrefs.GetInt("1-6") == 4)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-6-5" && PlayerPrefs.GetInt("1-6") == 5)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-6-6" && PlayerPrefs.GetInt("1-6") == 6)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
        if (stageNumber == "1-6-7" && PlayerPrefs.GetInt("1-6") == 7)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        // Only a collider named Nell counts; anything else passing through is ignored.
        if (collision.transform.name == "Nell")
        {
            // Turning off the collider makes only the first touch count, so each checkpoint writes
            // its number once per scene load. Touching an earlier checkpoint after a later one
            // still overwrites the stored number with the smaller value.
            this.GetComponent<BoxCollider2D>().enabled = false;
            //1-1
            if (stageNumber == "1-1")
            {
                PlayerPrefs.SetInt("1-1", 1);
            }
            if (stageNumber == "1-1-2")
            {
                PlayerPrefs.SetInt("1-1", 2);
            }
            if (stageNumber == "1-1-3")
            {
                PlayerPrefs.SetInt("1-1", 3);
            }
            //1-2
            if (stageNumber == "1-2")
            {
                PlayerPrefs.SetInt("1-2", 1);
            }
            if (stageNumber == "1-2-2")
            {
                PlayerPrefs.SetInt("1-2", 2);
            }
            if (stageNumber == "1-2-3")
            {
                PlayerPrefs.SetInt("1-2", 3);
            }
            if (stageNumber == "1-2-4")
            {
                PlayerPrefs.SetInt("1-2", 4);
            }
            //1-3
            if (stageNumber == "1-3")
            {
                PlayerPrefs.SetInt("1-3", 1);
            }
            if (stageNumber == "1-3-2")
            {
                PlayerPrefs.SetInt("1-3", 2);
            }
            if (stageNumber == "1-3-3")
            {
                PlayerPrefs.SetInt("1-3", 3);
            }
            if (stageNumber == "1-3-4")
            {
                PlayerPrefs.SetInt("1-3", 4);

            }
            //1-4
            if (stageNumber == "1-4")
            {
                PlayerPrefs.SetInt("1-4", 1);
            }
            if (stageNumber == "1-4-2")
            {
                PlayerPrefs.SetInt("1-4", 2);
            }
            if (stageNumber == "1-4-3")
            {
                PlayerPrefs.SetInt("1-4", 3);
            }
            if (stageNumber == "1-4-4")
            {
                PlayerPrefs.SetInt("1-4", 4);
                // Reaching the fourth checkpoint of 1-4 also sets a separate flag under its own
                // key.
                PlayerPrefs.SetInt("StageClear1-4.1",1);
            }
            if (stageNumber == "1-4-5")
            {
                PlayerPrefs.SetInt("1-4", 5);

            }
            if (stageNumber == "1-4-6")
            {
                PlayerPrefs.SetInt("1-4", 6);
            }
            if (stageNumber == "1-4-7")
            {
                PlayerPrefs.SetInt("1-4", 7);
            }
            if (stageNumber == "1-4-8")
            {
                PlayerPrefs.SetInt("1-4", 8);
            }
            if (stageNumber == "1-4-9")
            {
                PlayerPrefs.SetInt("1-4", 9);
            }
            //1-5
            if (stageNumber == "1-5-1")
            {
                PlayerPrefs.SetInt("1-5", 1);
            }
            //1-6
            if (stageNumber == "1-6-1")
            {
                PlayerPrefs.SetInt("1-6", 1);
            }
            if (stageNumber == "1-6-2")
            {
                PlayerPrefs.SetInt("1-6", 2);
            }
            if (stageNumber == "1-6-3")
            {
                PlayerPrefs.SetInt("1-6", 3);
            }
            if (stageNumber == "1-6-4")
            {
                PlayerPrefs.SetInt("1-6", 4);
            }
            if (stageNumber == "1-6-5")
            {
                PlayerPrefs.SetInt("1-6", 5);
            }
            if (stageNumber == "1-6-6")
            {
                PlayerPrefs.SetInt("1-6", 6);
            }
            if (stageNumber == "1-6-7")
            {
                PlayerPrefs.SetInt("1-6", 7);
            }

            // RecordPoint runs only from Start and Update, not between these calls, so the value
            // just written does not clear isCanPlaySound before this check. The effect therefore
            // plays on this first touch.
            if (isCanPlaySound)
            {
                soundEffect.active = true;
                isCanPlaySound = false;
                particle.active = true;
            }
        }
    }
}
