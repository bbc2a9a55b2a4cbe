// Stand-in for Unity's LayerMask (plain engine stand-in, not Unity's code).
namespace UnityEngine
{
    public struct LayerMask
    {
        int mask;

        public int value
        {
            get { return mask; }
            set { mask = value; }
        }

        public static implicit operator int(LayerMask m) { return m.mask; }
        public static implicit operator LayerMask(int i) { return new LayerMask { mask = i }; }

        public override string ToString()
        {
            return mask.ToString();
        }
    }
}
