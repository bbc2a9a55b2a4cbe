/*
 * Swaps this falling object for a hidden explosion once its local height drops to targetPosionY.
 */
using UnityEngine;

public class BossBangDefeatObjectExplosionScript : MonoBehaviour
{
    [SerializeField] private float targetPosionY = -50; //-50
    [SerializeField] private GameObject explosionObject;
    // Start is called before the first frame update
    void Start()
    {
        explosionObject.active = false;
        // Unparented here so the later Destroy(gameObject) does not also destroy the explosion.
        explosionObject.transform.parent = null;
        explosionObject.transform.eulerAngles = new Vector3(0,0,0);
    }

    // Update is called once per frame
    void Update()
    {
       
        if(transform.localPosition.y <= targetPosionY )
        {
            explosionObject.active = true;
            // With the default of -50, the explosion sits at y -52.
            explosionObject.transform.position = new Vector3(transform.position.x, targetPosionY-2, 0);
            Destroy(gameObject);
           
        }
    }
}
