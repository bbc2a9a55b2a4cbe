// Stand-in for MoreMountains' MMTouchControls (plain touch-screen stand-in, not the vendor's code).
using UnityEngine;

namespace MoreMountains.Tools
{
    /// <summary>No touch screen: _status (mobile controls active) is whatever the scene sets.</summary>
    public class MMTouchControls : MonoBehaviour
    {
        public bool _status;
    }
}
