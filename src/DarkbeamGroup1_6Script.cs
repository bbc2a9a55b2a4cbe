/*
 * Grows a beam piece by piece. Run hides every body piece and arms the effect, then Update reveals
 * one piece at a time and keeps the head just past the newest piece.
 */
using UnityEngine;
using DG.Tweening;
public class DarkbeamGroup1_6Script : MonoBehaviour
{
    [SerializeField] GameObject[] darkbeamBody;
    [SerializeField] GameObject darkbeamHead;
    [SerializeField] int number;
    [SerializeField] bool isRun;
    float downSpeed = 0.01f;
    void Start()
    {
        
    }
    private void Update()
    {
        if (isRun)
        {
            // The countdown starts at 0.01 and drops by 2 per second, so the first piece appears
            // after about 0.005 s. The 0.001 reset then makes later pieces appear about one per
            // frame.
            downSpeed -= 2f * Time.deltaTime;
            if (downSpeed < 0)
            {
                // The loop stops at Length - 1, so the last piece only serves as the head's anchor
                // and keeps the zero scale that Run gave it.
                if (number < darkbeamBody.Length - 1)
                {
                    darkbeamBody[number].transform.localScale = new Vector3(1f, 1f, 1f);
                    number += 1;
                    downSpeed = 0.001f;
                }
                else
                {
                    isRun = false;
                }

            }
            // The head sits 1.1 local units to the right of the current piece and copies its y and
            // z.
            darkbeamHead.transform.localPosition = new Vector3(darkbeamBody[number].transform.localPosition.x + 1.1f, darkbeamBody[number].transform.localPosition.y, darkbeamBody[number].transform.localPosition.z);

        }
    }
    public void Run()
    {
        darkbeamHead.transform.localPosition = darkbeamBody[0].transform.localPosition;
        this.transform.localScale = new Vector3(1f, 1f, 1f);
        for (int i = 0; i < darkbeamBody.Length; i++)
        {
            darkbeamBody[i].transform.localScale = new Vector3(0f, 0f, 0f);
        }
        number = 0;
        darkbeamHead.GetComponent<SpriteRenderer>().sortingOrder = 50;
        this.transform.localScale = new Vector3(1f, 1f, 1f);
        isRun = true;
    }
}
