/*
 * Waits until enemyCount, which is lowered elsewhere, reaches exactly 0, then runs the action
 * named by actionNumber; only 1-6-1 does anything here.
 */
using UnityEngine;

public class EnemyReduceCheckScript : MonoBehaviour
{
    public int enemyCount = 1;
    [SerializeField] private string actionNumber = null;
    [SerializeField] private GameObject[] tarObject;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if(enemyCount == 0)
        {
            Off();
        }
    }
    void Off()
    {
        if(actionNumber == "1-6-1")
        {
            tarObject[0].GetComponent<Rigidbody2D>().velocity = new Vector2(0f, -1f);
            tarObject[0].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            // Disabling this component stops its Update, so the drop happens once.
            GetComponent<EnemyReduceCheckScript>().enabled = false;
        }
    }
}
