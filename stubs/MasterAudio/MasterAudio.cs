// Stand-in for DarkTonic's MasterAudio (plain sound stand-in, not the vendor's code): src/ only imports its namespace.
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class MasterAudio : MonoBehaviour
    {
    }
}
