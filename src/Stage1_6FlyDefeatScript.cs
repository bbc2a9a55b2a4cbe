using UnityEngine;

public class Stage1_6FlyDefeatScript : MonoBehaviour
{
    [SerializeField] private IsLifeCheck lifeCheck;
    // Start is called before the first frame update
    void Start()
    {
        lifeCheck.isLife = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
