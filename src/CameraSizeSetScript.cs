/*
 * Drives the orthographic camera size through the z position of a reference object. Start copies
 * the size into z and Update copies z back every frame. Setting either public flag starts a 4 s
 * tween of z toward minSize or maxSize, and the flag is cleared so the tween starts only once.
 */
using UnityEngine;
using DG.Tweening;
public class CameraSizeSetScript : MonoBehaviour
{
    [SerializeField]private Camera camera;
    public bool isReduceCameraSize;
    public bool isAddCameraSize;
    public float minSize; 
    public float maxSize; 
    [SerializeField] private GameObject reference;
    // Start is called before the first frame update
    void Start()
    {
        reference.transform.position = new Vector3(0,0, camera.orthographicSize);
    }

    // Update is called once per frame
    void Update()
    {
        // Copied before the flag checks, so a tween started this frame shows from the next frame.
        camera.orthographicSize = reference.transform.position.z;
        if (isReduceCameraSize)
        {
            reference.transform.DOMoveZ(minSize, 4);
            isReduceCameraSize = false;
        }
        if (isAddCameraSize)
        {
            reference.transform.DOMoveZ(maxSize, 4);

            isAddCameraSize = false;
        }
    }
}
