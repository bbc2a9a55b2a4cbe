/*
 * Keeps a fixed pool of 1000 falling-block pieces and launches them when a brick breaks. Start
 * creates every piece off screen under blockPool. The two Invoke methods take pieces in turn
 * through the ring index ElementCount, which RegulateArrayNumber wraps back to 0 at 1000, so the
 * oldest pieces are reused even if they are still flying.
 */
using UnityEngine;

public class BlockPoolScript : MonoBehaviour
{
    [SerializeField] GameObject blockObj, blockPool;

    /// <summary>
    /// Must be sized to at least 1000 in the inspector, because Start fills indices 0 to 999.
    /// </summary>
    public GameObject[] blockPoolElement;

    [SerializeField] int ElementCount;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < 1000; i++)
        {

            blockPoolElement[i] = Instantiate(blockObj, new Vector3(-100, 0, 0), Quaternion.identity);
            blockPoolElement[i].transform.parent = blockPool.transform;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Must run after each increment so that the index stays within 0 to 999.
    /// </summary>
    void RegulateArrayNumber()
    {
        if(ElementCount >= 1000)
        {
            ElementCount = 0;
        }
    }

    /// <summary>
    /// Launches the next four pieces from the cell position, shifted by 0.5 in x, with a random
    /// integer force of -200 to 199 in x and 150 to 699 in y. Example: ElementCount 998 uses pieces
    /// 998, 999, 0 and 1, then leaves the index at 2.
    /// </summary>
    public void InvokeStageBrickBreak(Vector3Int bPos)
    {
        for(int i = 0; i < 4; i++)
        {
            // Velocity is cleared first so that a reused piece starts only from the new force.
            blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            blockPoolElement[ElementCount].transform.position = new Vector3(bPos.x + 0.5f, bPos.y, bPos.z);
            blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(150, 700)));

            ElementCount++;
            RegulateArrayNumber();
        }
    }

    /// <summary>
    /// Random.Range with integers excludes the top value, so this yields 0 to 4. Every case
    /// launches exactly one piece in the same way as one step of InvokeStageBrickBreak.
    /// </summary>
    public void InvokeStageBrickBreakRandom(Vector3Int bPos)
    {
        switch (Random.Range(0, 5))
        {
            case 0:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(bPos.x + 0.5f, bPos.y, bPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount++;
                RegulateArrayNumber();
                break;
            case 1:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(bPos.x + 0.5f, bPos.y, bPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount++;
                RegulateArrayNumber();
                break;
            case 2:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(bPos.x + 0.5f, bPos.y, bPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount++;
                RegulateArrayNumber();
                break;
            case 3:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(bPos.x + 0.5f, bPos.y, bPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount++;
                RegulateArrayNumber();
                break;
            case 4:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(bPos.x + 0.5f, bPos.y, bPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount++;
                RegulateArrayNumber();
                break;
        }
    }
}
