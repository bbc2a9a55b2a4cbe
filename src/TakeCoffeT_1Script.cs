using UnityEngine;

/// <summary>
/// Swaps the first animator object for the second as soon as Nell regains movement control; it
/// keeps setting these every frame afterwards.
/// </summary>
public class TakeCoffeT_1Script : MonoBehaviour
{
    [SerializeField]
    Nell_Script nell_Script;
    [SerializeField]
    GameObject[] animator;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(nell_Script.isCanCtrlMoveSys)
        {
            animator[0].active = false;
            animator[1].active = true;
        }
    }
}
