/*
 * Holds an inspector-set array of laser objects; LeoStrapAttackScript derives from this class.
 */
using UnityEngine;

public class LaserObjectGroup : MonoBehaviour
{
    public GameObject[] laserGroup;
}
