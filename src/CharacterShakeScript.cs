/*
 * Jitters the assigned transform sideways while isRun is set. It cycles through four steps: plus
 * 0.05 in x, pause, minus 0.05, pause, so each cycle ends where it began.
 */
using UnityEngine;

public class CharacterShakeScript : MonoBehaviour
{
    /// <summary>
    /// Serialized field that hides the inherited transform, so the shake moves whatever object is
    /// assigned here.
    /// </summary>
    [SerializeField] private Transform transform;
    float okTime = 0;
    int ShakeNumber = 0;
    public bool isRun = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isRun)
        {
            // okTime starts at 0 and is never refilled, so after the first frame every frame
            // advances one step.
            okTime -= 1 * Time.deltaTime;
            if (okTime < 0)
            {
                // Cases 1 and 3 do nothing. Clearing isRun right after step 0 leaves the object
                // 0.05 right of its start.
                switch (ShakeNumber)
                {
                    case 0:
                        transform.position = new Vector3(transform.position.x + 0.05f, transform.position.y, transform.position.z);
                        break;
                    case 2:
                        transform.position = new Vector3(transform.position.x - 0.05f, transform.position.y, transform.position.z);
                        break;

                }
                if (ShakeNumber < 3)
                {
                    ShakeNumber++;
                }
                else
                {
                    ShakeNumber = 0;
                }
            }
        }
        
    }
}
