// Stand-in for Unity's LayerMask and the layer-name table (plain engine stand-in, not Unity's code).
namespace UnityEngine
{
    public struct LayerMask
    {
        int mask;

        internal static string[] layerNames = NewLayerNames();

        public int value
        {
            get { return mask; }
            set { mask = value; }
        }

        public static implicit operator int(LayerMask m) { return m.mask; }
        public static implicit operator LayerMask(int i) { return new LayerMask { mask = i }; }

        internal static string[] NewLayerNames()
        {
            string[] names = new string[32];
            names[0] = "Default";
            names[1] = "TransparentFX";
            names[2] = "Ignore Raycast";
            names[4] = "Water";
            names[5] = "UI";
            return names;
        }

        internal static void SetLayerName(int layer, string name)
        {
            layerNames[layer] = name;
        }

        public static string LayerToName(int layer)
        {
            return layer >= 0 && layer < 32 ? layerNames[layer] ?? "" : "";
        }

        public static int NameToLayer(string layerName)
        {
            for (int i = 0; i < 32; i++)
            {
                if (!string.IsNullOrEmpty(layerName) && layerNames[i] == layerName)
                {
                    return i;
                }
            }
            return -1;
        }

        public static int GetMask(params string[] names)
        {
            int m = 0;
            foreach (string n in names)
            {
                int layer = NameToLayer(n);
                if (layer != -1)
                {
                    m |= 1 << layer;
                }
            }
            return m;
        }

        public override string ToString()
        {
            return mask.ToString();
        }
    }
}
