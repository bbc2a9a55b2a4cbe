/*
 * Once this object falls below y = -7, the bridge pieces are enabled one at a time in array order.
 * The first comes after one second (3 units at 3 per second), then one every third of a second
 * until all are shown.
 */
using UnityEngine;

public class bridgeTarget1_2Script : MonoBehaviour
{

    [SerializeField]
    GameObject[] bridge;
    float destoryTime = 3;
    int destoryNumber;
   
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.y < -7)
        {
            destoryTime -= 3 * Time.deltaTime;
            if (destoryTime <= 0 && destoryNumber < bridge.Length)
            {
                bridge[destoryNumber].active = true;
                destoryTime = 1;
                destoryNumber++;
            }
        }
    }
}
