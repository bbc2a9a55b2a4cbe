/*
 * L sets aaa as the first cinematic target and plays the cinematic; O stops it. OnCinematicStarted
 * advances straight to the next target.
 */
using UnityEngine;
using Com.LuisPedroFonseca.ProCamera2D;

public class ProCameraCinematicsTest : MonoBehaviour
{
    public ProCamera2DCinematics Cinematics;

    [SerializeField]
    private GameObject aaa;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        #region L / O
        if (Input.GetKeyDown(KeyCode.L))
        {
            // Needs at least one entry in CinematicTargets.
            Cinematics.CinematicTargets[0].TargetTransform = aaa.transform;
            Cinematics.Play();
        }

        if (Input.GetKeyDown(KeyCode.O))
        {
            Cinematics.Stop();
        }
        #endregion
    }

    void OnCinematicStarted()
    {
        Cinematics.GoToNextTarget();
    }
}
