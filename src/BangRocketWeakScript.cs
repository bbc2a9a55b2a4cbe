/*
 * When the object named Bang enters this trigger while its BossBangActionScript is not weak and
 * actionNumber is 6, puts the boss into its weak state. That clears the three weapon flags, sets
 * JumpCount to -9 and attackTime to 5, and enables the hurt area.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BangRocketWeakScript : MonoBehaviour
{
    BossBangActionScript bossBangActionScript;
    // Start is called before the first frame update
    void Start()
    {
        // Looked up once by name, so an object named Bang with this component must exist when
        // Start runs.
        bossBangActionScript = GameObject.Find("Bang").GetComponent<BossBangActionScript>();
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "Bang" && bossBangActionScript.isWeak == false && bossBangActionScript.actionNumber == 6)
        {
            bossBangActionScript.isWeak = true;
            bossBangActionScript.isFireWeapon = false;
            bossBangActionScript.isGetWeapon = false;
            bossBangActionScript.isKeepWeapon = false;
            bossBangActionScript.JumpCount = -9;
            bossBangActionScript.attackTime = 5f;
            bossBangActionScript.bangHurtArea.enabled = true;
        }
    }

   
}
