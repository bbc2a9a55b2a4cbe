using UnityEngine;

/// <summary>
/// Holds the outfit groups as public arrays for other scripts to read; the class has no behaviour
/// of its own.
/// </summary>
public class PaperDollScript : MonoBehaviour
{
    public GameObject[] hatGroup;
    public GameObject[] clothesGroup;
    public GameObject[] trousersGroup;
    public GameObject[] shoesGroup;
    public GameObject[] faceOrnamentGroup;
    public GameObject[] pendantsGroup;
    public GameObject[] capeGroup;
    public GameObject[] capeGroupAhead;
    public GameObject[] faceShapeGroup;

    public GameObject[] tailGroup;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
