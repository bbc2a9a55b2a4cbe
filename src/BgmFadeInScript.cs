using UnityEngine;
using DG.Tweening;

/// <summary>
/// Fades music in by tweening a helper object's local x to 1 and feeding that value to the volume
/// controller.
/// </summary>
public class BgmFadeInScript : MonoBehaviour
{
    [SerializeField]
    GameObject targetObject;
    [SerializeField]
    AudioSource audioSource;
    [SerializeField]
    float time;
    [SerializeField]
    BGMVolumeCtrlScript bGMVolumeCtrlScript;
    // Start is called before the first frame update
    void Start()
    {
        // The tween's x, ending at 1 over time seconds, is the volume source read in Update.
        targetObject.transform.DOLocalMoveX(1f, time);
        // Destroyed as the tween ends; the volume stays at its last value.
        Destroy(gameObject,time);
        audioSource.Play();
    }

    // Update is called once per frame
    void Update()
    {
        bGMVolumeCtrlScript.adjustVolume = targetObject.transform.localPosition.x;
    }
}
