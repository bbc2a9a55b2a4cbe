using DG.Tweening;
using UnityEngine;

public class Gate1_2Script : MonoBehaviour{

    [SerializeField]
    private IsLifeCheck lifeCheck;
    [SerializeField]
    private BoxCollider2D trapX1;//尖刺1
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Once the linked life ends, the spike collider is disabled, the gate sinks to y -11.5 in
        // one second, and it is destroyed after two.
        if(!lifeCheck.isLife)
        {
            trapX1.enabled = false;
            transform.DOMoveY(-11.5f,1);
            Destroy(gameObject, 2);
        }
    }
}
