/*
 * When the player's hurt zone enters this trigger, locks the camera: room 3 shrinks to zero size,
 * room 5's y becomes zero and horizontal following stops, then this object is removed.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;

public class CameraLock1_3 : MonoBehaviour
{
    [SerializeField]
    bool isLock;
    [SerializeField]
    CameraFollow cameraFollow;
    [SerializeField]
    ProCamera2DRooms proCamera2DRooms;
    [SerializeField]
    ProCamera2D proCamera2D;

    void Start()
    {
    }

    void Update()
    {
        if (isLock)
        {
            // Destroy takes effect at the end of the frame, so the camera changes below still run
            // once.
            Destroy(this.gameObject);

            proCamera2DRooms.Rooms[3].Dimensions.height = 0;
            proCamera2DRooms.Rooms[3].Dimensions.width = 0;
            proCamera2DRooms.Rooms[5].Dimensions.y = 0;
            proCamera2D.FollowHorizontal = false;
            if (cameraFollow.mixXAndY.x >= 246)
            {
                Destroy(this.gameObject);
            }
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log(collision.transform.name);
        if (collision.transform.name == "PlayerHurtZone")
        {
            isLock = true;
        }
    }
}
