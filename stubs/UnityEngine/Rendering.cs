// Stand-in for the Unity engine, which is not rebuilt here: cameras, renderers, meshes, materials,
// projectors, particles, colliders and asset types. There is no renderer, so they are data only.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public int eventMask = -1;
        public float fieldOfView = 60f;

        /// <summary>
        /// The first enabled camera tagged MainCamera in an active object.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (Camera camera in FindObjectsOfType<Camera>())
                {
                    if (camera.enabled && camera.gameObject.tag == "MainCamera")
                        return camera;
                }
                return null;
            }
        }

        /// <summary>
        /// Perspective projection: x and y run 0 to 1 across the view, z is the distance in front.
        /// </summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = local.z * (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float halfWidth = halfHeight * Screen.width / Screen.height;
            return new Vector3(0.5f + 0.5f * local.x / halfWidth, 0.5f + 0.5f * local.y / halfHeight, local.z);
        }

        /// <summary>
        /// Camera space looks down its negative z, so column 2 points back out of the view.
        /// </summary>
        public Matrix4x4 cameraToWorldMatrix
        {
            get
            {
                Vector3 right = transform.right;
                Vector3 up = transform.up;
                Vector3 back = -transform.forward;
                Vector3 position = transform.position;
                return new Matrix4x4(new Vector4(right.x, right.y, right.z, 0f), new Vector4(up.x, up.y, up.z, 0f), new Vector4(back.x, back.y, back.z, 0f), new Vector4(position.x, position.y, position.z, 1f));
            }
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;

        Material _material;
        bool _materialIsInstance;

        /// <summary>
        /// The first read gives this renderer its own copy of the material it was given.
        /// </summary>
        public Material material
        {
            get
            {
                if (_materialIsInstance == false && _material != null)
                {
                    _material = new Material(_material);
                    _materialIsInstance = true;
                }
                return _material;
            }
            set
            {
                _material = value;
                _materialIsInstance = false;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Mesh : Object
    {
        public Vector3[] vertices;

        public void SetTriangles(int[] triangles, int submesh)
        {
        }

        public void RecalculateNormals()
        {
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;

        readonly Dictionary<string, float> _floats = new Dictionary<string, float>();
        readonly Dictionary<string, Vector2> _textureScales = new Dictionary<string, Vector2>();

        public Material(string name)
        {
            this.name = name;
        }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            _floats = new Dictionary<string, float>(source._floats);
            _textureScales = new Dictionary<string, Vector2>(source._textureScales);
        }

        public void SetFloat(string name, float value)
        {
            _floats[name] = value;
        }

        public float GetFloat(string name)
        {
            return _floats.TryGetValue(name, out float value) ? value : 0f;
        }

        public void SetTextureScale(string name, Vector2 value)
        {
            _textureScales[name] = value;
        }

        public Vector2 GetTextureScale(string name)
        {
            return _textureScales.TryGetValue(name, out Vector2 value) ? value : new Vector2(1f, 1f);
        }
    }

    public class Projector : Behaviour
    {
        public float nearClipPlane;
        public float farClipPlane;
        public Material material;
        public int ignoreLayers;
        public bool orthographic;
        public float orthographicSize;
        public float fieldOfView;
    }

    /// <summary>
    /// time runs while the system plays; Play after a stop starts it again from 0.
    /// </summary>
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public float time { get; set; }

        public void Play()
        {
            if (isPlaying == false)
                time = 0f;
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Collider : Component
    {
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class TextAsset : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class WWW
    {
    }

    public enum FullScreenMovieControlMode
    {
        CancelOnInput
    }
}
