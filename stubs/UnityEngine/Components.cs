// Stand-in for Unity's built-in components and assets that the game's scripts use: art assets
// (blank here), renderers, Animator (it remembers the triggers set and the last state played),
// ParticleSystem (it counts what it emitted), 2D physics bodies, CanvasGroup, Canvas and Camera.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;

        public void SetTextureOffset(string name, Vector2 value)
        {
            if (name == "_MainTex")
                mainTextureOffset = value;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        [SerializeField]
        Material ownMaterial;

        /// <summary>
        /// The renderer's own material instance, made on first use.
        /// </summary>
        public Material material
        {
            get
            {
                if (ownMaterial == null)
                    ownMaterial = new Material();
                return ownMaterial;
            }
            set { ownMaterial = value; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>
        /// Every trigger set, in order, for a test to read.
        /// </summary>
        public readonly List<string> triggersSet = new List<string>();
        public string lastStatePlayed;

        public void SetTrigger(string name)
        {
            triggersSet.Add(name);
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            lastStatePlayed = stateName;
        }
    }

    public class ParticleSystem : Component
    {
        public int emittedCount;

        public void Emit(int count)
        {
            emittedCount += count;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1f;

        /// <summary>
        /// A force over one fixed step: velocity grows by force x fixedDeltaTime / mass.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            velocity += force * Time.fixedDeltaTime / mass;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
        internal Collision2D(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    public class Canvas : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        /// <summary>
        /// The first active camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.objects)
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (camera != null && camera.isActiveAndEnabled && go.CompareTag("MainCamera"))
                        return camera;
                }
                return null;
            }
        }

        /// <summary>
        /// Orthographic: the screen's height spans twice orthographicSize world units, centred on
        /// the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = orthographicSize * 2f / Screen.height;
            Vector3 cam = transform.position;
            return new Vector3(cam.x + (position.x - Screen.width / 2f) * unitsPerPixel, cam.y + (position.y - Screen.height / 2f) * unitsPerPixel, cam.z + position.z);
        }
    }
}
