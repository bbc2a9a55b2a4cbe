/*
 * Smoothly moves the camera toward the follow object and shifts parallax objects according to how
 * far the camera has moved from startPos. It also resets the screen resolution whenever the
 * fullscreen state changes. Start records each parallax object's position, and Update offsets from
 * those saved positions rather than from the current ones, so Start must run first.
 */
using UnityEngine;

public class PS2DCameraScript : MonoBehaviour {

    public GameObject follow;
    public GameObject[] pxObjects;
    Vector3[] pxPositions;

    public Vector2 startPos;
    Vector2 dif;

    bool isFull;
    // Use this for initialization
    void Start () {
        pxPositions = new Vector3[pxObjects.Length];
        for (int i = 0; i < pxObjects.Length; i++)
        {
            pxPositions[i] = pxObjects[i].transform.position;
        }
	}
	
	// Update is called once per frame
	void Update () {

        // isFull tracks the last seen mode, so each branch runs once per switch instead of every
        // frame.
        if (!Screen.fullScreen && isFull)
        {
            isFull = false;
            Screen.SetResolution(1280, 720, false);
        }

        if (Screen.fullScreen && !isFull)
        {
            isFull = true;

            // maxRes starts at 0x0, so the loop keeps the largest pixel area; on a tie, the
            // earlier entry stays.
            Resolution maxRes = new Resolution();

            for (int i = 0; i < Screen.resolutions.Length; i++)
            {
                if ((maxRes.width * maxRes.height) < (Screen.resolutions[i].width * Screen.resolutions[i].height))
                {
                    maxRes = Screen.resolutions[i];
                }
            }

            Screen.SetResolution(maxRes.width, maxRes.height, true);

        }

        dif = (startPos - (Vector2)transform.position);

        for (int i = 0; i < pxObjects.Length; i++)
        {
            // Shift scales with the object's starting z. If the camera moves 2 right of startPos,
            // dif is (-2,0), so an object at z 5 moves 1 right.
            pxObjects[i].transform.position = pxPositions[i] - (Vector3)dif * pxPositions[i].z * 0.1f;
        }
    }

    void FixedUpdate()
    {
        // Each step covers 9% of the remaining gap, so a distance of 10 moves 0.9. Movement stops
        // once the gap falls below 0.01.
        float dist = Vector2.Distance(transform.position, follow.transform.position);

        if (dist > 0.01f)
        {
            Vector3 newPos = Vector2.MoveTowards(transform.position, follow.transform.position, dist * 0.09f);

            // The Vector2 conversion zeroes z, so the camera's own depth is put back.
            newPos.z = transform.position.z;

            transform.position = newPos;
        }
    }
}
