using UnityEngine;

/// <summary>
/// When the target is inactive, the switch button is disabled and hidden; this repeats every frame
/// afterwards.
/// </summary>
public class CampCreatAdd1_4Script : MonoBehaviour
{
    [SerializeField] private GameObject target;
    [SerializeField] private SwitchButtonScript switchButtonScript;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (!target.active)
        {
            switchButtonScript.GetComponent<BoxCollider2D>().enabled = false;
            switchButtonScript.switchButton.active = false;
            switchButtonScript.switchButtonGroup.active = false;
        }
    }
}
