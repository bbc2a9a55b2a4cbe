using UnityEngine;

/// <summary>
/// Two waves spread left and right at moveSpeed until the parent is destroyed after destoryTime.
/// </summary>
public class BangWaveScript : MonoBehaviour
{
    [SerializeField]
    GameObject waveLeft;
    [SerializeField]
    GameObject waveRight;
    [SerializeField]
    float moveSpeed = 25f;
    [SerializeField]
    float destoryTime = 0.2f;
    AnimatorStateInfo stateInfo;
    // Start is called before the first frame update
    void Start()
    {
        Destroy(gameObject,destoryTime);
    }
    // Update is called once per frame
    void Update()
    {

        // Velocity is set every frame, so collisions cannot slow the waves.
        waveLeft.GetComponent<Rigidbody2D>().velocity = new Vector2(-moveSpeed, 0f);
        waveRight.GetComponent<Rigidbody2D>().velocity = new Vector2(moveSpeed, 0f);
    }
}
