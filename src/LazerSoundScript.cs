/*
 * Plays the sound once per firing burst of the parent's LazerShooterFireScript. isPlaySound
 * latches on the frame isFire turns true and clears when it turns false, so a steady isFire plays
 * only once.
 */
using UnityEngine;

public class LazerSoundScript : MonoBehaviour
{
    [SerializeField]
    private LazerShooterFireScript lazerShooterFireScript;
    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private bool isPlaySound;

    private void Start()
    {
        try
        {
            // Overwrites the inspector values with the parent's fire script and this object's
            // AudioSource. With no parent, transform.parent is null and the exception is silently
            // swallowed.
            lazerShooterFireScript = transform.parent.GetComponent<LazerShooterFireScript>();
            audioSource = GetComponent<AudioSource>();
        }
        catch
        {
        }
    }

    private void Update()
    {
        try
        {
            // The early return skips the reset check on the same frame the sound starts.
            if (lazerShooterFireScript.isFire && !isPlaySound)
            {
                isPlaySound = true;
                audioSource.Play();
                return;
            }
            if (!lazerShooterFireScript.isFire)
            {
                isPlaySound = false;
            }
        }
        catch
        {
        }
    }
}
