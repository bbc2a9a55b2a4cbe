/*
 * Each frame pins the object's world y to lockPositionY, keeping its x and z.
 */
using UnityEngine;

public class LockPositionY : MonoBehaviour
{
    [SerializeField]
    private float lockPositionY;

    private void Start()
    {
    }

    private void Update()
    {
        transform.position = new Vector3(transform.position.x, lockPositionY, transform.position.z);
    }
}
