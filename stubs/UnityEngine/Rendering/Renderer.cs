// Stand-in for Unity's Renderer, SpriteRenderer, Sprite, Material, MaterialPropertyBlock, Shader, textures, Font, Graphics, GL and Gizmos: state only, no pixels (plain engine stand-in, not Unity's code).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        MaterialPropertyBlock block = new MaterialPropertyBlock();

        public bool enabled = true;
        public Material sharedMaterial;
        public int sortingOrder;

        // As in Unity, the first read of material gives this renderer its own copy of the shared one.
        public Material material
        {
            get
            {
                if (sharedMaterial == null || sharedMaterial.owner != this)
                    sharedMaterial = new Material(sharedMaterial ?? new Material()) { owner = this };
                return sharedMaterial;
            }
        }
        /// <summary>
        /// True whenever the renderer is enabled and active, unlike Unity, where some camera must
        /// actually see the renderer.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        // A unit square at the object's position, scaled with it.
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }

        public void GetPropertyBlock(MaterialPropertyBlock properties) { properties.CopyFrom(block); }
        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            block = new MaterialPropertyBlock();
            block.CopyFrom(properties);
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Sprite : Object { }

    public class MaterialPropertyBlock
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal void CopyFrom(MaterialPropertyBlock other)
        {
            values.Clear();
            foreach (var pair in other.values) values[pair.Key] = pair.Value;
        }
        public void SetFloat(string name, float value) { values[name] = value; }
        public void SetColor(string name, Color value) { values[name] = value; }
        public void SetVector(string name, Vector4 value) { values[name] = value; }
        public void SetTexture(string name, Texture value) { values[name] = value; }
    }

    public class Material : Object
    {
        readonly MaterialPropertyBlock properties = new MaterialPropertyBlock();
        internal Renderer owner;

        public Color color = Color.white;
        public Vector2 mainTextureOffset;

        internal Material() { }
        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            mainTextureOffset = source.mainTextureOffset;
            properties.CopyFrom(source.properties);
        }

        /// <summary>
        /// True only for names set through this material, unlike Unity, which asks whether the
        /// shader declares the property.
        /// </summary>
        public bool HasProperty(string name) { return properties.values.ContainsKey(name); }
        public void SetFloat(string name, float value) { properties.SetFloat(name, value); }
        public void SetTexture(string name, Texture value) { properties.SetTexture(name, value); }
    }

    public class Shader : Object { }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public static Texture2D blackTexture { get { return new Texture2D(4, 4); } }
    }

    public class RenderTexture : Texture
    {
        internal RenderTexture() { }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        /// <summary>
        /// Builds a new texture on every call, and ReleaseTemporary does nothing, unlike Unity's
        /// pool of reused textures.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public class Font : Object { }

    public static class Graphics
    {
        /// <summary>
        /// Blit copies nothing here, unlike Unity, which draws source into dest.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public static class GL
    {
        public static bool sRGBWrite;
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }
}

// Only so that `using UnityEngine.Rendering;` in the scripts resolves.
namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
