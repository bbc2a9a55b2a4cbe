using UnityEngine;

/// <summary>
/// Per-target aim flags of a trap: Cloud1_320Script clears [0] to release trap 3-19, and
/// CampCreatMouseScript1_4 reads [1] at Start.
/// </summary>
public class TrapScript : MonoBehaviour
{
    public bool[] targetAim;
}
