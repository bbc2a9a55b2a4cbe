// Stand-in for Unity's UI (Canvas, UIBehaviour, Graphic, Image, Text, Slider, Toggle, ScrollRect, BaseMeshEffect, VertexHelper, UIVertex): state only, no drawing (plain engine stand-in, not Unity's code).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Canvas : Behaviour { }

    public struct UIVertex
    {
        public Vector3 position;
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        public bool IsActive() { return isActiveAndEnabled; }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
        Material materialSet;

        public Color color = Color.white;

        /// <summary>
        /// Gives each graphic its own new plain material, unlike Unity, which falls back to the
        /// shared default material.
        /// </summary>
        public Material material { get { return materialSet ?? (materialSet = new Material()); } }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
    }

    public class Slider : UIBehaviour
    {
        /// <summary>
        /// A plain field: setting it neither clamps to a range nor raises onValueChanged, unlike
        /// Unity.
        /// </summary>
        public float value;
    }

    public class Toggle : UIBehaviour
    {
        public bool isOn = true;
    }

    public class ScrollRect : UIBehaviour { }

    public abstract class BaseMeshEffect : UIBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }

    // No text mesh is built here, so a VertexHelper stays empty.
    public class VertexHelper
    {
        readonly List<UIVertex> vertices = new List<UIVertex>();
        readonly List<int> indices = new List<int>();

        public int currentVertCount { get { return vertices.Count; } }
        public int currentIndexCount { get { return indices.Count; } }

        public void SetUIVertex(UIVertex vertex, int i) { vertices[i] = vertex; }
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in indices) stream.Add(vertices[i]);
        }
    }
}
