/*
 * Pulses the object by toggling its local scale between max and min every cdTime seconds, with
 * next choosing the value to apply.
 */
using UnityEngine;

public class HaloScript : MonoBehaviour
{
    [SerializeField]
    private float min = 1;
    [SerializeField]
    private float max = 2;
    [SerializeField]
    private float cdTime = 0.1f;

    private int next;
    private float timer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer -= 1 * Time.deltaTime;
        // timer starts at 0, so the first frame jumps straight to max.
        if(timer < 0)
        {
            if(next == 0)
            {
                transform.localScale = new Vector3(max, max,1);
                next = 1;
            }
            else if(next == 1)
            {
                transform.localScale = new Vector3(min, min,1);
                next = 0;
            }
            timer  = cdTime;
        }
    }
}
