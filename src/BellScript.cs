using UnityEngine;

/// <summary>
/// Bell body that hangs from a chain link and faces tarObj each frame.
/// </summary>
public class BellScript : MonoBehaviour
{
    [SerializeField]
    GameObject tarObj;
    public float chainEnd = 0.15f;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Hinges this bell to RB, chainEnd units up the link's local y, with the pivot at the bell's
    /// own origin.
    /// </summary>
    public void ConnectRopeEnd(Rigidbody2D RB)
    {
        var joint = gameObject.AddComponent<HingeJoint2D>();
        // Auto-configure is off so the fixed connectedAnchor set below is used.
        joint.autoConfigureConnectedAnchor = false;
        joint.connectedBody = RB;
        joint.anchor = Vector2.zero;
        joint.connectedAnchor = new Vector2(0f, chainEnd);
    }
    // Update is called once per frame
    void Update()
    {
        Vector3 dirVec = (tarObj.transform.position - transform.position).normalized;
        // Setting transform.right points the bell's local x axis toward the target.
        transform.right = dirVec;
    }
}
