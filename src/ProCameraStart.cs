/*
 * After start, waits 0.2 seconds and then sets horizontal follow smoothness to 0.15. At 0.22
 * seconds it optionally sets every room's speed to 1, so the smoothness change always comes first.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;


public class ProCameraStart : MonoBehaviour
{
    [SerializeField]
    private ProCamera2D camera2D;
    [SerializeField]
    private GameObject player;

    [SerializeField]
    private bool isUseCamera2DRooms;
    [SerializeField]
    private ProCamera2DRooms proCamera2DRooms;

    // Use this for initialization
    void Awake()
    {
       
    }

    void Start()
    {
        Invoke("SmoothnessOpen", 0.2f);

        Invoke("UseRoomsMove", 0.22f);
    }

    private void SmoothnessOpen()
    {
        camera2D.HorizontalFollowSmoothness = 0.15f;
    }

    /// <summary>
    /// proCamera2DRooms is only read when isUseCamera2DRooms is true, so it may be left unassigned
    /// otherwise.
    /// </summary>
    private void UseRoomsMove()
    {
        if (isUseCamera2DRooms)
        {
            for (int i = 0; i < proCamera2DRooms.Rooms.Count; i++)
            {
                proCamera2DRooms.Rooms[i].RoomSpeed = 1.0f;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
