using UnityEngine;

public class Spike1_6PositionCheckScript : MonoBehaviour
{
    [SerializeField] private GameObject target;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (target.transform.localPosition.y < -8.5f)
        {
            this.gameObject.active = false;
        }
    }
}
