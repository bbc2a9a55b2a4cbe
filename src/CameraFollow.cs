/*
 * Moves the camera each frame while isFollow is set. It clamps the camera's own position to the
 * box from mixXAndY to maxXAndY. While isShake is on and the game is not paused, it also adds a
 * random vertical offset. lastShakeY keeps the offset applied last frame so it can be removed
 * before the next clamp, and the shake does not build up.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Vector2 maxXAndY;
    public Vector2 mixXAndY;

    public float xMargin = 1f;
    public float yMargin = 1f;
    public float xSmooth = 4f;
    public float ySmooth = 4f;

    public float shakeForce = 0.1f;

    private float lastShakeY;
     
    public bool isFollow = true;
    public bool isShake;
    public bool isSlideX;
    public bool isSlideY;
    public GameObject camera;
    public Transform player;


    void Awake()
    {

    }

    bool CheckXMargin()
    {
        return Mathf.Abs(camera.transform.position.x - player.position.x) > xMargin;
    }

    bool CheckYMargin()
    {
        return Mathf.Abs(camera.transform.position.y - player.position.y) > yMargin;
    }

    // Update is called once per frame
    void Update()
    {
        if (isFollow)
        {
            SmoothFollow();
        }
    }

    void SmoothFollow()
    {
        // The target is the camera's own unshaken position, clamped to bounds; player and margins are not
        // used here.
        float targetX = camera.transform.position.x;
        // Subtracting last frame's offset gives back the unshaken height; without it every shaken
        // frame would shift the base position.
        float targetY = camera.transform.position.y - lastShakeY;

        targetX = Mathf.Clamp(targetX, mixXAndY.x, maxXAndY.x);
        targetY = Mathf.Clamp(targetY, mixXAndY.y, maxXAndY.y);


        if (isShake && Time.timeScale != 0)
        {
            // The offset lies between -0.025 and -0.025 + 2·shakeForce; with the default 0.1 that
            // is -0.025 to 0.175 world units.
            lastShakeY = -0.025f + shakeForce * Random.value * 2;
            camera.transform.position = new Vector3(targetX, targetY + lastShakeY, camera.transform.position.z);

            //在一定范围内触发随机震动
            if (Mathf.Abs(camera.transform.position.x - targetX) > 1)
            {
                camera.transform.position = new Vector3(targetX, targetY, camera.transform.position.z);
            }

            // The offset can pass 1 unit only when shakeForce is above about 0.51; such a frame
            // drops its shake and snaps back to the clamped target.
            if (Mathf.Abs(camera.transform.position.y - targetY) > 1f)
            {
                lastShakeY = 0f;
                camera.transform.position = new Vector3(targetX, targetY, camera.transform.position.z);
            }

        }
        else
        {
            // Clearing the offset makes the next frame subtract 0 instead of an old shake value.
            lastShakeY = 0f;
            camera.transform.position = new Vector3(targetX, targetY, camera.transform.position.z);
        }
    }

    // Start is called before the first frame update
    void Start()
    {

    }
}
