using UnityEngine;

/// <summary>
/// Decrements the shared enemy count once when this enemy dies.
/// </summary>
public class EnemyCountReduceScript : MonoBehaviour
{
    private IsLifeCheck isLife;
    bool isLifeCount = true;
    [SerializeField] private EnemyReduceCheckScript enemyReduceCheckScript;
    // Start is called before the first frame update
    void Start()
    {
        isLife = GetComponent<IsLifeCheck>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!isLife.isLife && isLifeCount == true)
        {
            // Cleared first so a death counts only once.
            isLifeCount = false;
            enemyReduceCheckScript.enemyCount -= 1;
        }
    }
}
