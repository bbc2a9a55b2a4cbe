using UnityEngine;

public class ShopScenesButtonShow : MonoBehaviour
{
    [SerializeField]
    GameObject target;
    [SerializeField]
    ShopingButtonCtrlScript shopingButtonCtrlScript;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Shows the prompt and sets shop type 1 while Nell stays inside.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            target.active = true;
            shopingButtonCtrlScript.type = 1;
        }
    }
    /// <summary>
    /// Exit always writes type 0, even if another trigger set a different type in the meantime.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            target.active = false;
            shopingButtonCtrlScript.type = 0;
        }
    }
}
