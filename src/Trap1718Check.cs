/*
 * While isActive is set and nell's y is above 0.6, each frame pushes Law upward at 30 units/s,
 * plays its hurt animation and rotates it a further 50 degrees. The isAct latch places the coins
 * only once. On the first such frame, every coinGroup entry moves to Law's position and turns on.
 */
using UnityEngine;

public class Trap1718Check : MonoBehaviour
{
    [SerializeField] GameObject nell, Law;
    public bool isActive, isAct;
    [SerializeField] GameObject[] coinGroup;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isActive)
        {
            if (nell.transform.position.y > 0.6)
            {
                Law.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 30f);
                Law.GetComponent<Animator>().Play("businessmanHurt");
                Law.transform.Rotate(0, 0, 50);

                // isAct is public, so clearing it elsewhere lets the coins be placed again.
                if (!isAct)
                {
                    isAct = true;
                    for (int i = 0; i < coinGroup.Length; i++)
                    {
                        coinGroup[i].transform.position = new Vector3(Law.transform.position.x, Law.transform.position.y, Law.transform.position.z);
                        coinGroup[i].active = true;
                    }
                }
            }
        }
    }
}
