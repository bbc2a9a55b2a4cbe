using UnityEngine;

/// <summary>
/// Forwards hits from the object named BoltAttaceArea to the dragon.
/// </summary>
public class DragonHurtArea1_6Script : MonoBehaviour
{
    [SerializeField] private CyberDragon1_6Script cyberDragon;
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
        if(collision.name == "BoltAttaceArea")
        {
            cyberDragon.Hit();
        }
    }
}
