using UnityEngine;

public class OverHeatAttackScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        // Reacts only to a collider named AbsorbArea; its parent must carry an EnegyCatcherScript.
        if(collision.name == "AbsorbArea")
        {
            collision.transform.parent.GetComponent<EnegyCatcherScript>().OverHeat();

        }
    }
}
