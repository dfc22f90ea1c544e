// Stand-in for Unity's built-in components (renderers, colliders, audio, particles, animator, camera) and the
// UnityEngine.UI components: they only keep their state, nothing is drawn or played (the animator's Rebind puts back
// the scale it was first bound with).
using System.Linq;

namespace UnityEngine
{
    /// <summary>A blank placeholder: the art is not part of the stand-in, only its name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger = true;
    }

    /// <summary>Its box is position + center and size times the lossy scale, in x and y (see EngineHost triggers).</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        public string state;
        Vector3? bound;
        /// <summary>Clears the state and puts the local scale back to what it was at the first Rebind.</summary>
        public void Rebind()
        {
            state = null;
            bound ??= transform.localScale;
            transform.localScale = bound.Value;
        }
        public void Play(string stateName) => state = stateName;
    }

    public class Camera : Behaviour
    {
        public float aspect = 1.5f;
        public static Camera main =>
            Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera");
        /// <summary>Screen units are taken as world units.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        float fill = 1f;
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class ScrollRect : MonoBehaviour
    {
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Stand-in for the ad service: nothing in it is called; it only lets the scripts' using resolve.</summary>
    public class Advertisement
    {
    }
}
