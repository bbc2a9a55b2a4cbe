using UnityEngine;

/// <summary>
/// Holds the button animators and an action number that other components can read.
/// </summary>
public class SwitchButtonActionScript : MonoBehaviour
{
    [SerializeField] private Animator[] animButton;
    /// <summary>
    /// Public, so other scripts can set or read it.
    /// </summary>
    public int actionNumber;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
