using UnityEngine;

public class ShinowTScenesScript : MonoBehaviour
{
    [SerializeField]
    GameObject nellObj;
    [SerializeField]
    GameObject[] clothing;
    // Start is called before the first frame update
    void Start()
    {
        // Range(0, 10) yields 0 to 9, so each outfit has a 1 in 10 chance and at most one outfit
        // is shown.
        int i = Random.Range(0, 10);
        if (i == 5)
        {
            clothing[0].active = true;
        }
        else { if (i == 9) { clothing[1].active = true; } }
    }
    // Update is called once per frame
    void Update()
    {
        // Faces Nell by flipping x. At equal x, the current facing is kept.
        if (transform.position.x < nellObj.transform.position.x)
        {
            transform.localScale = new Vector3(-1, 1, 1);
        }else if (transform.position.x > nellObj.transform.position.x)
        {
            transform.localScale = new Vector3(1, 1, 1);
        }
    }
}
