/*
 * Animates a tree falling once other code sets isFell. Each frame it raises the rotation's z
 * component, slowly below 0.15 and ten times faster up to 0.6, while the hazard group is shown. At
 * 0.6 it clamps the rotation, launches the two apples, hides the hazards and clears isFell. The
 * first time only, it also releases two waves moving in opposite directions.
 */
using UnityEngine;

public class TreeFellScript1_3 : MonoBehaviour
{

    [SerializeField]
    GameObject deadAreaGroup;
    public bool isFell;
    [SerializeField]
    GameObject[] apple;
    [SerializeField]
    GameObject deadAreaShow;


    [SerializeField]
    bool isWaveShow;
    [SerializeField]
    GameObject[] wave;


    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// The waves are enabled before their velocity is set, and they travel left and right at 30
    /// units per second.
    /// </summary>
    void ShowWave()
    {
        wave[0].active = true;
        wave[1].active = true;
        wave[0].GetComponent<Rigidbody2D>().velocity =new Vector2(-30,0);
        wave[1].GetComponent<Rigidbody2D>().velocity = new Vector2(30, 0);
    }
    // Update is called once per frame
    void Update()
    {
        if (isFell == true)
        {
            print(transform.localRotation.z);
            deadAreaGroup.active = true;
            // The thresholds compare the quaternion's z component directly, not an angle in
            // degrees. At 0.2 per second, the slow phase from z = 0 to 0.15 takes about 0.75
            // seconds.
            if (transform.localRotation.z < 0.15)
            {
                deadAreaShow.active = true;
                transform.localRotation = new Quaternion(
                    transform.localRotation.x,
                    transform.localRotation.y,
                    transform.localRotation.z + (0.2f * Time.deltaTime),
                    transform.localRotation.w);
            }
            else if (transform.localRotation.z < 0.6 && transform.localRotation.z>0.15)
            { 
                // At 2 per second, the fast phase from 0.15 to 0.6 takes about 0.23 seconds.
                transform.localRotation = new Quaternion(
                    transform.localRotation.x,
                    transform.localRotation.y,
                    transform.localRotation.z + (2f * Time.deltaTime),
                    transform.localRotation.w);
            }
            // This check runs after the increments, so the frame that passes 0.6 snaps back to
            // exactly 0.6 and ends the fall in that same frame.
            if (transform.localRotation.z >= 0.6)
            {
                transform.localRotation = new Quaternion(
                        transform.localRotation.x,
                        transform.localRotation.y,
                        0.6f,
                        transform.localRotation.w);
                apple[0].GetComponent<Rigidbody2D>().velocity = new Vector2(15,0);
                apple[1].GetComponent<Rigidbody2D>().velocity = new Vector2(15, 0);
                deadAreaGroup.active = false;
                isFell = false;
                deadAreaShow.active = false;
                // isWaveShow stops the waves from firing again if isFell is set later.
                if (isWaveShow == false)
                {
                    isWaveShow = true;
                    ShowWave();
                }
                    
            }
        }
    }
}
