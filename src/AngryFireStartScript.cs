/*
 * Raises the BGM controller's adjustVolume by 0.5 per second until it reaches 1, which takes about
 * two seconds from 0.
 */
using UnityEngine;
using DG.Tweening;

public class AngryFireStartScript : MonoBehaviour
{
    [SerializeField]
    private BGMVolumeCtrlScript bGMVolumeCtrlScript;

    void Start()
    {
    }

    void Update()
    {
        if (bGMVolumeCtrlScript.adjustVolume < 1)
        {
            bGMVolumeCtrlScript.adjustVolume += 0.5f * Time.deltaTime;
        }
    }
}
