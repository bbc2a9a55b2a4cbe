// Stand-in for Unity's Camera: an orthographic view mapped onto Screen.width/height; no pixels (plain engine stand-in).
namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum CameraType { Game = 1, SceneView = 2, Preview = 4, VR = 8, Reflection = 16 }
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    public class Camera : Behaviour
    {
        float? aspectSet;

        public float orthographicSize = 5f;
        public bool orthographic = true;
        public float fieldOfView = 60f;
        public int cullingMask = -1;
        public Color backgroundColor;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public CameraType cameraType = CameraType.Game;
        public DepthTextureMode depthTextureMode;
        public bool allowHDR, allowMSAA;
        public float depth;
        public RenderTexture targetTexture;

        public static Camera main
        {
            get
            {
                foreach (Object o in FindObjectsOfType(typeof(Camera)))
                    if (((Camera)o).tag == "MainCamera") return (Camera)o;
                return null;
            }
        }
        /// <summary>
        /// Here current is always main, unlike Unity, where it is the camera now rendering and null
        /// outside rendering callbacks.
        /// </summary>
        public static Camera current { get { return main; } }

        public float aspect { get { return aspectSet ?? (float)Screen.width / Screen.height; } set { aspectSet = value; } }

        // Rendering draws nothing here.
        public void Render() { }
        public void RenderWithShader(Shader shader, string replacementTag) { }

        /// <summary>
        /// Always maps orthographically from position and orthographicSize, ignoring orthographic,
        /// fieldOfView and rotation, unlike Unity, which uses the camera's full projection.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            float unit = Screen.height / (2f * orthographicSize);
            return new Vector3((p.x - c.x) * unit + Screen.width / 2f, (p.y - c.y) * unit + Screen.height / 2f, p.z - c.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            float unit = Screen.height / (2f * orthographicSize);
            return new Vector3((p.x - Screen.width / 2f) / unit + c.x, (p.y - Screen.height / 2f) / unit + c.y, p.z + c.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 s = WorldToScreenPoint(p);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 p) { return ScreenToWorldPoint(new Vector3(p.x * Screen.width, p.y * Screen.height, p.z)); }
    }
}
