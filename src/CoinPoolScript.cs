/*
 * Keeps five pre-made coins parked at x -100 and reuses them in turn on each CoinSet call.
 */
using UnityEngine;

public class CoinPoolScript : MonoBehaviour
{
    [SerializeField]
    GameObject coinObj;
    [SerializeField]
    GameObject coinPool;
    public GameObject[] coinPoolElement;
    [SerializeField]
    int ElementCount;
    void Start()
    {
        // Fills only the first five slots, so coinPoolElement must have at least five entries.
        for (int i = 0; i < 5; i++)
        {
           coinPoolElement[i] = Instantiate(coinObj, new Vector3(-100, 0, 0), Quaternion.identity);
            coinPoolElement[i].transform.parent = coinPool.transform;
        }
    }
    void CountReset()
    {
        if (ElementCount >= 5)
        {
            ElementCount = 0;
        }
    }
    void Update()
    {

    }
    public void CoinSet(Vector3Int setitmePosition)
    {
        coinPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        coinPoolElement[ElementCount].transform.position = new Vector3(setitmePosition.x + 0.5f, setitmePosition.y, setitmePosition.z);
        coinPoolElement[ElementCount].transform.Find("coin").GetComponent<CoinScript>().ChangeLayerToOne();
        // The index wraps after the fifth coin: with ElementCount at 4, coin 4 is placed, the
        // count becomes 5, and CountReset sets it back to 0.
        ElementCount++;
        CountReset();
    }
}
