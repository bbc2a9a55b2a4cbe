/*
 * Keeps the background music volume in step with the saved settings and fades it in or out on
 * request. Each frame, Update recomputes the volume from PlayerPrefs ("VolumeSilence" and
 * "Volume") times a fade factor, adjustVolume. A fade is started by setting isBGMFadeIn or
 * isBGMFadeOut from outside. DOTween then moves the z position of the reference object toward 1 or
 * 0, and that z is copied into adjustVolume until the fade ends.
 */
using UnityEngine;
using DG.Tweening;

public class BGMVolumeCtrlScript : MonoBehaviour
{
    [SerializeField] AudioSource audio;
    public float originalVolume;
    [SerializeField] GameObject reference;
    public float adjustVolume = 1;
    public float timeSpeed = 1;

    public bool isBGMFadeIn;
    public bool isBGMFadeOut;
    bool isBGMFading = false;

    // Start is called before the first frame update
    void Start()
    {
        // The volume set in the inspector becomes the base that every later volume calculation
        // scales.
        originalVolume = audio.volume;

        // A "VolumeSilence" value other than 0 or 1 leaves the volume untouched.
        if (PlayerPrefs.GetInt("VolumeSilence") == 0)
        {
            audio.volume = 0;
        }
        else if (PlayerPrefs.GetInt("VolumeSilence") == 1)
        {
            // Example: base 0.8, saved Volume 0.5 and adjustVolume 1 give 0.4. Halfway through a
            // fade, z is 0.5, which gives 0.2.
            audio.volume = originalVolume * PlayerPrefs.GetFloat("Volume") * adjustVolume;
        }

        // Any exception raised while moving the reference object is swallowed, so Start still
        // finishes.
        try
        {
            // Z starts at 1, so the fade factor begins at full volume.
            reference.transform.position = new Vector3(0f, 0, 1f);
        }
        catch
        {

        }
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("VolumeSilence") == 0)
        {
            audio.volume = 0;
        }
        else if (PlayerPrefs.GetInt("VolumeSilence") == 1)
        {
            audio.volume = originalVolume * PlayerPrefs.GetFloat("Volume") * adjustVolume;
        }

        // The flag is cleared at once, so a request starts only one tween. Cancelling the pending
        // end-of-fade call keeps an earlier fade from stopping this one early.
        if (isBGMFadeIn)
        {
            isBGMFading = true;
            isBGMFadeIn = false;
            CancelInvoke("CancelFadeing");
            reference.transform.DOMoveZ(1f, timeSpeed);
        }

        if(isBGMFadeOut)
        {
            isBGMFading = true;
            isBGMFadeOut = false;
            CancelInvoke("CancelFadeing");
            reference.transform.DOMoveZ(0f, timeSpeed);
        }

        // The volume above uses the factor from the previous frame. A new end-of-fade call is
        // queued every frame, and the first one to fire, timeSpeed + 0.1 s after the fade starts,
        // ends the copying.
        if(isBGMFading)
        {
            adjustVolume = reference.transform.position.z;
            Invoke("CancelFadeing", timeSpeed + 0.1f);
        }
    }
    void CancelFadeing()
    {
        isBGMFading = false;
    }
}
