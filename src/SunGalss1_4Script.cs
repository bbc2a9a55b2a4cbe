using UnityEngine;

public class SunGalss1_4Script : MonoBehaviour
{
    [SerializeField]
    GameObject readButton;
    // Start is called before the first frame update
    void Start()
    {
        Invoke("ButtonShow", 2f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void ButtonShow()
    {
        readButton.active = true;
    }
}
