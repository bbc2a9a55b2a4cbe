/*
 * Moves the laser at 20 units per second: toward negative x with scale x -1 when isRight is true,
 * otherwise toward positive x. shootSound is unparented at start so it stays where the laser
 * spawned.
 */
using UnityEngine;

public class LittleLaserScript : MonoBehaviour
{
    [SerializeField]
    private GameObject shootSound;

    public bool isRight = true;

    private void Start()
    {
        shootSound.transform.parent = null;
    }

    private void Update()
    {
        if (isRight)
        {
            transform.localScale = new Vector3(-1f, 1f, 1f);
            transform.position = new Vector3(transform.position.x - 20f * Time.deltaTime, transform.position.y, transform.position.z);
            return;
        }
        transform.localScale = new Vector3(1f, 1f, 1f);
        transform.position = new Vector3(transform.position.x + 20f * Time.deltaTime, transform.position.y, transform.position.z);
    }
}
