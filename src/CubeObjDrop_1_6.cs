using UnityEngine;
using DG.Tweening;

public class CubeObjDrop_1_6 : MonoBehaviour
{
    [SerializeField]
    private float time;

    [SerializeField]
    private float vFouceX = 2f;
    [SerializeField]
    private float vFouceY = 5f;

    // Start is called before the first frame update
    void Start()
    {
        Invoke("ObjActive", time);
    }

    void ObjActive()
    {
        // Launched upward at vFouceY with a random sideways speed; with the defaults, x is between
        // -2 and 2 and y is 5.
        GetComponent<Rigidbody2D>().velocity = new Vector2(Random.Range(-vFouceX, vFouceX), vFouceY);
        transform.DOLocalRotateQuaternion(Quaternion.Euler(0, 0, Random.Range(-45, 45)), 0f);
        // The debris removes itself 2 s after launch.
        Destroy(gameObject, 2);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
