using UnityEngine;

public class CrowdFunding : MonoBehaviour
{
    /// <summary>
    /// Holds the last started process so it stays reachable from other code.
    /// </summary>
    public static System.Diagnostics.Process process;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void CallWeb()
    {
        // Opens the page in the default handler of the operating system.
        process = System.Diagnostics.Process.Start("https://afdian.example/@ExampleAuthor");
    }
}
