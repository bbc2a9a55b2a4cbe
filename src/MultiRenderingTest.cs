using UnityEngine;
using UnityEngine.Rendering;

[RequireComponent(typeof(Camera))]
public class MultiRenderingTest : MonoBehaviour
{
    /// <summary>
    /// These values are not used by anything in this class.
    /// </summary>
    public int testRender = 64;
    public int totalBatch = 6;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
