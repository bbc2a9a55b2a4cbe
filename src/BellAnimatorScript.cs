/*
 * Keeps this sprite at tragetObj's position and picks one of 64 angle bins from bellObj's local z
 * rotation, each 5.625° wide (360 / 64). The bins run from 90° up to 360°, then from 0° back up to
 * 90°. For z in [90, 360) the index is floor((z - 90) / 5.625), giving 0 to 47. For z in [0,
 * 84.375) it is 48 + floor(z / 5.625), giving 48 to 62. The last bin, [84.375, 90), shows index 0
 * again. The ranges are half-open and don't overlap, so at most one branch matches per frame.
 */
using UnityEngine;

public class BellAnimatorScript : MonoBehaviour
{
    /// <summary>
    /// Only its position is read. This object is moved onto it every frame.
    /// </summary>
    [SerializeField]
    GameObject tragetObj;
    /// <summary>
    /// Frames indexed by angle bin. Indices 0 to 62 are read, so at least 63 sprites are needed.
    /// </summary>
    [SerializeField]
    Sprite[] texture2D;
    
    
    /// <summary>
    /// The renderer whose sprite is swapped. Nothing else on it is changed.
    /// </summary>
    [SerializeField]
    SpriteRenderer spriteRenderer;
    /// <summary>
    /// Only its local z angle is read, so a parent's rotation does not change the frame chosen.
    /// </summary>
    [SerializeField]
    GameObject bellObj;
    // Start is called before the first frame update
    void Start()
    {
        // Shows frame 0 before the first Update. That is the frame used for angles from 84.375° to
        // 95.625°.
        spriteRenderer.sprite = texture2D[0];
    }

    // Update is called once per frame
    void Update()
    {
        // Writes the bell's z angle to the console every frame.
        print(bellObj.transform.localEulerAngles.z);
        // Position is copied before the sprite is picked. Rotation is not copied, so only the
        // sprite changes with the angle.
        transform.position = tragetObj.transform.position;
        // First bin, [90, 95.625). For example, z = 93 gives (93 - 90) / 5.625 = 0.53, so index 0.
        if (bellObj.transform.localEulerAngles.z >= 90f && bellObj.transform.localEulerAngles.z < 95.625f)
        {
            spriteRenderer.sprite = texture2D[0];
        }
        // Each bin starts where the previous one ends and is 5.625° wide. For example, z = 100
        // gives (100 - 90) / 5.625 = 1.78, so index 1.
        if (bellObj.transform.localEulerAngles.z >= 95.625f && bellObj.transform.localEulerAngles.z < 101.25f)
        {
            spriteRenderer.sprite = texture2D[1];
        }
        if (bellObj.transform.localEulerAngles.z >= 101.25f && bellObj.transform.localEulerAngles.z < 106.875f)
        {
            spriteRenderer.sprite = texture2D[2];
        }
        if (bellObj.transform.localEulerAngles.z >= 106.875f && bellObj.transform.localEulerAngles.z < 112.5f)
        {
            spriteRenderer.sprite = texture2D[3];
        }
        if (bellObj.transform.localEulerAngles.z >= 112.5f && bellObj.transform.localEulerAngles.z < 118.125f)
        {
            spriteRenderer.sprite = texture2D[4];
        }
        if (bellObj.transform.localEulerAngles.z >= 118.125f && bellObj.transform.localEulerAngles.z < 123.75f)
        {
            spriteRenderer.sprite = texture2D[5];
        }
        if (bellObj.transform.localEulerAngles.z >= 123.75f && bellObj.transform.localEulerAngles.z < 129.375f)
        {
            spriteRenderer.sprite = texture2D[6];
        }
        if (bellObj.transform.localEulerAngles.z >= 129.375f && bellObj.transform.localEulerAngles.z < 135f)
        {
            spriteRenderer.sprite = texture2D[7];
        }
        // At z = 135, (135 - 90) / 5.625 = 8, so index 8 is used.
        if (bellObj.transform.localEulerAngles.z >= 135f && bellObj.transform.localEulerAngles.z < 140.625f)
        {
            spriteRenderer.sprite = texture2D[8];
        }
        if (bellObj.transform.localEulerAngles.z >= 140.625f && bellObj.transform.localEulerAngles.z < 146.25f)
        {
            spriteRenderer.sprite = texture2D[9];
        }
        if (bellObj.transform.localEulerAngles.z >= 146.25f && bellObj.transform.localEulerAngles.z < 151.875f)
        {
            spriteRenderer.sprite = texture2D[10];
        }
        if (bellObj.transform.localEulerAngles.z >= 151.875f && bellObj.transform.localEulerAngles.z < 157.5f)
        {
            spriteRenderer.sprite = texture2D[11];
        }
        if (bellObj.transform.localEulerAngles.z >= 157.5f && bellObj.transform.localEulerAngles.z < 163.125f)
        {
            spriteRenderer.sprite = texture2D[12];
        }
        if (bellObj.transform.localEulerAngles.z >= 163.125f && bellObj.transform.localEulerAngles.z < 168.75f)
        {
            spriteRenderer.sprite = texture2D[13];
        }
        if (bellObj.transform.localEulerAngles.z >= 168.75f && bellObj.transform.localEulerAngles.z < 174.375f)
        {
            spriteRenderer.sprite = texture2D[14];
        }
        if (bellObj.transform.localEulerAngles.z >= 174.375f && bellObj.transform.localEulerAngles.z < 180f)
        {
            spriteRenderer.sprite = texture2D[15];
        }
        // At z = 180, (180 - 90) / 5.625 = 16, so index 16 is used.
        if (bellObj.transform.localEulerAngles.z >= 180f && bellObj.transform.localEulerAngles.z < 185.625f)
        {
            spriteRenderer.sprite = texture2D[16];
        }
        if (bellObj.transform.localEulerAngles.z >= 185.625f && bellObj.transform.localEulerAngles.z < 191.25f)
        {
            spriteRenderer.sprite = texture2D[17];
        }
        if (bellObj.transform.localEulerAngles.z >= 191.25f && bellObj.transform.localEulerAngles.z < 196.875f)
        {
            spriteRenderer.sprite = texture2D[18];
        }
        if (bellObj.transform.localEulerAngles.z >= 196.875f && bellObj.transform.localEulerAngles.z < 202.5f)
        {
            spriteRenderer.sprite = texture2D[19];
        }
        if (bellObj.transform.localEulerAngles.z >= 202.5f && bellObj.transform.localEulerAngles.z < 208.125f)
        {
            spriteRenderer.sprite = texture2D[20];
        }
        if (bellObj.transform.localEulerAngles.z >= 208.125f && bellObj.transform.localEulerAngles.z < 213.75f)
        {
            spriteRenderer.sprite = texture2D[21];
        }
        if (bellObj.transform.localEulerAngles.z >= 213.75f && bellObj.transform.localEulerAngles.z < 219.375f)
        {
            spriteRenderer.sprite = texture2D[22];
        }
        if (bellObj.transform.localEulerAngles.z >= 219.375f && bellObj.transform.localEulerAngles.z < 225f)
        {
            spriteRenderer.sprite = texture2D[23];
        }
        // At z = 225, (225 - 90) / 5.625 = 24, so index 24 is used.
        if (bellObj.transform.localEulerAngles.z >= 225f && bellObj.transform.localEulerAngles.z < 230.625f)
        {
            spriteRenderer.sprite = texture2D[24];
        }
        if (bellObj.transform.localEulerAngles.z >= 230.625f && bellObj.transform.localEulerAngles.z < 236.25f)
        {
            spriteRenderer.sprite = texture2D[25];
        }
        if (bellObj.transform.localEulerAngles.z >= 236.25f && bellObj.transform.localEulerAngles.z < 241.875f)
        {
            spriteRenderer.sprite = texture2D[26];
        }
        if (bellObj.transform.localEulerAngles.z >= 241.875f && bellObj.transform.localEulerAngles.z < 247.5f)
        {
            spriteRenderer.sprite = texture2D[27];
        }
        if (bellObj.transform.localEulerAngles.z >= 247.5f && bellObj.transform.localEulerAngles.z < 253.125f)
        {
            spriteRenderer.sprite = texture2D[28];
        }
        if (bellObj.transform.localEulerAngles.z >= 253.125f && bellObj.transform.localEulerAngles.z < 258.75f)
        {
            spriteRenderer.sprite = texture2D[29];
        }
        if (bellObj.transform.localEulerAngles.z >= 258.75f && bellObj.transform.localEulerAngles.z < 264.375f)
        {
            spriteRenderer.sprite = texture2D[30];
        }
        if (bellObj.transform.localEulerAngles.z >= 264.375f && bellObj.transform.localEulerAngles.z < 270f)
        {
            spriteRenderer.sprite = texture2D[31];
        }
        // At z = 270, (270 - 90) / 5.625 = 32, so index 32 is used.
        if (bellObj.transform.localEulerAngles.z >= 270f && bellObj.transform.localEulerAngles.z < 275.625f)
        {
            spriteRenderer.sprite = texture2D[32];
        }
        if (bellObj.transform.localEulerAngles.z >= 275.625f && bellObj.transform.localEulerAngles.z < 281.25f)
        {
            spriteRenderer.sprite = texture2D[33];
        }
        if (bellObj.transform.localEulerAngles.z >= 281.25f && bellObj.transform.localEulerAngles.z < 286.875f)
        {
            spriteRenderer.sprite = texture2D[34];
        }
        if (bellObj.transform.localEulerAngles.z >= 286.875f && bellObj.transform.localEulerAngles.z < 292.5f)
        {
            spriteRenderer.sprite = texture2D[35];
        }
        if (bellObj.transform.localEulerAngles.z >= 292.5f && bellObj.transform.localEulerAngles.z < 298.125f)
        {
            spriteRenderer.sprite = texture2D[36];
        }
        if (bellObj.transform.localEulerAngles.z >= 298.125f && bellObj.transform.localEulerAngles.z < 303.75f)
        {
            spriteRenderer.sprite = texture2D[37];
        }
        if (bellObj.transform.localEulerAngles.z >= 303.75f && bellObj.transform.localEulerAngles.z < 309.375f)
        {
            spriteRenderer.sprite = texture2D[38];
        }
        if (bellObj.transform.localEulerAngles.z >= 309.375f && bellObj.transform.localEulerAngles.z < 315f)
        {
            spriteRenderer.sprite = texture2D[39];
        }
        // At z = 315, (315 - 90) / 5.625 = 40, so index 40 is used.
        if (bellObj.transform.localEulerAngles.z >= 315f && bellObj.transform.localEulerAngles.z < 320.625f)
        {
            spriteRenderer.sprite = texture2D[40];
        }
        if (bellObj.transform.localEulerAngles.z >= 320.625f && bellObj.transform.localEulerAngles.z < 326.25f)
        {
            spriteRenderer.sprite = texture2D[41];
        }
        if (bellObj.transform.localEulerAngles.z >= 326.25f && bellObj.transform.localEulerAngles.z < 331.875f)
        {
            spriteRenderer.sprite = texture2D[42];
        }
        if (bellObj.transform.localEulerAngles.z >= 331.875f && bellObj.transform.localEulerAngles.z < 337.5f)
        {
            spriteRenderer.sprite = texture2D[43];
        }
        if (bellObj.transform.localEulerAngles.z >= 337.5f && bellObj.transform.localEulerAngles.z < 343.125f)
        {
            spriteRenderer.sprite = texture2D[44];
        }
        if (bellObj.transform.localEulerAngles.z >= 343.125f && bellObj.transform.localEulerAngles.z < 348.75f)
        {
            spriteRenderer.sprite = texture2D[45];
        }
        if (bellObj.transform.localEulerAngles.z >= 348.75f && bellObj.transform.localEulerAngles.z < 354.375f)
        {
            spriteRenderer.sprite = texture2D[46];
        }
        // The last bin before the wrap. Unity reports localEulerAngles in [0, 360), so 360 itself
        // does not occur. A value outside that range matches no branch, and the previous sprite
        // stays.
        if (bellObj.transform.localEulerAngles.z >= 354.375f && bellObj.transform.localEulerAngles.z < 360f)
        {
            spriteRenderer.sprite = texture2D[47];
        }
        // After the wrap, counting continues at 48. This equals (360 - 90) / 5.625, so 0° follows
        // 359° without a jump in frame order.
        if (bellObj.transform.localEulerAngles.z >= 0f && bellObj.transform.localEulerAngles.z < 5.625f)
        {
            spriteRenderer.sprite = texture2D[48];
        }
        if (bellObj.transform.localEulerAngles.z >= 5.625f && bellObj.transform.localEulerAngles.z < 11.25f)
        {
            spriteRenderer.sprite = texture2D[49];
        }
        if (bellObj.transform.localEulerAngles.z >= 11.25f && bellObj.transform.localEulerAngles.z < 16.875f)
        {
            spriteRenderer.sprite = texture2D[50];
        }
        if (bellObj.transform.localEulerAngles.z >= 16.875f && bellObj.transform.localEulerAngles.z < 22.5f)
        {
            spriteRenderer.sprite = texture2D[51];
        }
        if (bellObj.transform.localEulerAngles.z >= 22.5f && bellObj.transform.localEulerAngles.z < 28.125f)
        {
            spriteRenderer.sprite = texture2D[52];
        }
        if (bellObj.transform.localEulerAngles.z >= 28.125f && bellObj.transform.localEulerAngles.z < 33.75f)
        {
            spriteRenderer.sprite = texture2D[53];
        }
        if (bellObj.transform.localEulerAngles.z >= 33.75f && bellObj.transform.localEulerAngles.z < 39.375f)
        {
            spriteRenderer.sprite = texture2D[54];
        }
        if (bellObj.transform.localEulerAngles.z >= 39.375f && bellObj.transform.localEulerAngles.z < 45f)
        {
            spriteRenderer.sprite = texture2D[55];
        }
        // At z = 45, 48 + 45 / 5.625 = 48 + 8 = 56, so index 56 is used.
        if (bellObj.transform.localEulerAngles.z >= 45f && bellObj.transform.localEulerAngles.z < 50.625f)
        {
            spriteRenderer.sprite = texture2D[56];
        }
        if (bellObj.transform.localEulerAngles.z >= 50.625f && bellObj.transform.localEulerAngles.z < 56.25f)
        {
            spriteRenderer.sprite = texture2D[57];
        }
        if (bellObj.transform.localEulerAngles.z >= 56.25f && bellObj.transform.localEulerAngles.z < 61.875f)
        {
            spriteRenderer.sprite = texture2D[58];
        }
        if (bellObj.transform.localEulerAngles.z >= 61.875f && bellObj.transform.localEulerAngles.z < 67.5f)
        {
            spriteRenderer.sprite = texture2D[59];
        }
        if (bellObj.transform.localEulerAngles.z >= 67.5f && bellObj.transform.localEulerAngles.z < 73.125f)
        {
            spriteRenderer.sprite = texture2D[60];
        }
        if (bellObj.transform.localEulerAngles.z >= 73.125f && bellObj.transform.localEulerAngles.z < 78.75f)
        {
            spriteRenderer.sprite = texture2D[61];
        }
        // At z = 80, 48 + floor(80 / 5.625) = 48 + 14 = 62. This is the highest index read.
        if (bellObj.transform.localEulerAngles.z >= 78.75f && bellObj.transform.localEulerAngles.z < 84.375f)
        {
            spriteRenderer.sprite = texture2D[62];
        }
        // The final bin, [84.375, 90), reuses index 0. Turning upward through 84.375° therefore
        // goes from frame 62 to frame 0, and frame 0 then holds until 95.625°.
        if (bellObj.transform.localEulerAngles.z >= 84.375f && bellObj.transform.localEulerAngles.z < 90f)
        {
            spriteRenderer.sprite = texture2D[0];
        }


    }
}
