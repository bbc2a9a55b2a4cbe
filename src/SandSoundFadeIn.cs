using UnityEngine;
using DG.Tweening;

/// <summary>
/// Drives the music volume from the local x of a proxy object, so DOTween can ease it; 0.3 is the
/// full level reached here.
/// </summary>
public class SandSoundFadeIn : MonoBehaviour
{

    [SerializeField] private BGMVolumeCtrlScript bGMVolumeCtrlScript;
    [SerializeField] private GameObject target;

    // Use this for initialization
    void Start()
    {
        target.transform.DOLocalMoveX(0.3f, 2);
    }

    // Update is called once per frame
    void Update()
    {
        // Written every frame, so any other volume setting is overwritten while this runs.
        bGMVolumeCtrlScript.adjustVolume = target.transform.localPosition.x;
    }

    public void FadeOut()
    {
        target.transform.DOLocalMoveX(0f, 2);
    }

}
