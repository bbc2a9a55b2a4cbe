using UnityEngine;

public class ShieldCheck : MonoBehaviour
{
    [SerializeField]
    IsLifeCheck isLifeCheck;
    // Start is called before the first frame update
    void Start()
    {
        // Adds one hp, once at Start, when the saved Shield flag is 1. A missing key reads 0 and
        // adds nothing.
        if(PlayerPrefs.GetInt("Shield") == 1)
        {
            isLifeCheck.hp+=1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
