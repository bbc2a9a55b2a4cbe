using UnityEngine;

public class StrAttackScript : MonoBehaviour
{
    public int STR = 1;
    [SerializeField]
    bool isWillDestory;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (isWillDestory)
            Destroy(transform.parent.gameObject);
    }
}
