using UnityEngine;

/// <summary>
/// Hides this object once the first play of the base layer animation has finished.
/// </summary>
public class CameraflashScript : MonoBehaviour
{
    private AnimatorStateInfo stateInfo;
    [SerializeField] private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        stateInfo = anim.GetCurrentAnimatorStateInfo(0);
        if(stateInfo.normalizedTime > 1)
        {
            gameObject.active = false;
        }
    }
}
