using UnityEngine;

/// <summary>
/// Moves the child along its local x axis at 20 units per second.
/// </summary>
public class DeadStarAmmoXScript : MonoBehaviour
{
    [SerializeField] private GameObject ammo;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        ammo.transform.localPosition = new Vector3(ammo.transform.localPosition.x + 20f * Time.deltaTime, ammo.transform.localPosition.y, ammo.transform.localPosition.z);
    }
}
