using UnityEngine;

public class IsNoLifeScript : MonoBehaviour
{
    [SerializeField]
    private IsLifeCheck isLifeCheck;
    // Start is called before the first frame update
    void Start()
    {
        // Marks the linked IsLifeCheck dead at Start, so watchers like Gate1_2Script react at
        // once.
        isLifeCheck.isLife = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
