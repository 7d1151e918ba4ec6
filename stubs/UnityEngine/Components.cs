// Stand-in for the Unity engine (not Unity's code): the components whose state the game's scripts
// change and the host reads: sound, particles, animators, sprites, lines, colliders, bodies and
// the camera. Nothing is drawn or heard; each keeps the state that Unity would show.
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object { }
    public class Sprite : Object { }
    public class Material { public Color color = Color.white; }

    /// <summary>Plays while enabled on an active object, until stopped.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>How many times it has started playing.</summary>
        public int PlayCount { get; private set; }
        public void Play()
        {
            if (!isActiveAndEnabled) return;
            isPlaying = true;
            PlayCount++;
        }
        public void PlayOneShot(AudioClip shot) { Play(); }
        public void Stop() { isPlaying = false; }
        internal override void Disabled() { Stop(); }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public int PlayCount { get; private set; }
        /// <summary>Plays the child systems too, as Unity does by default.</summary>
        public void Play()
        {
            foreach (var p in Tree()) { p.isPlaying = true; p.PlayCount++; }
        }
        public void Stop() { foreach (var p in Tree()) p.isPlaying = false; }
        System.Collections.Generic.IEnumerable<ParticleSystem> Tree()
        {
            return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.GetComponents<ParticleSystem>().SelectMany(p => p.Tree())));
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>The state last played; null after Rebind.</summary>
        public string State { get; private set; }
        public void Play(string stateName) { State = stateName; }
        public void Rebind() { State = null; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX, flipY;
    }

    public class SpriteMask : Renderer { }

    public class LineRenderer : Renderer
    {
        readonly Vector3[] positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
        public Vector3 GetPosition(int index) { return positions[index]; }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal bool Contains(Vector2 p)
        {
            var c = transform.TransformPoint(center);
            var s = transform.lossyScale;
            return Mathf.Abs(p.x - c.x) <= Mathf.Abs(size.x * s.x) / 2 && Mathf.Abs(p.y - c.y) <= Mathf.Abs(size.y * s.y) / 2;
        }
    }

    public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8 }
    public enum ForceMode { Force, Impulse, VelocityChange, Acceleration }

    /// <summary>Moves its object by simple integration of force, gravity and drag each frame.</summary>
    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public float mass = 1, drag, maxAngularVelocity = 7;
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
        Vector3 force;

        public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force)
        {
            if (mode == ForceMode.Force) force = force + f;
            else velocity = velocity + (mode == ForceMode.Impulse ? f / mass : f);
        }

        internal void Step(float dt)
        {
            velocity = velocity + (force / mass + (useGravity ? new Vector3(0, -9.81f, 0) : Vector3.zero)) * dt;
            force = Vector3.zero;
            velocity = velocity * (1 / (1 + drag * dt));
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
            transform.position = transform.position + velocity * dt;
        }
    }

    /// <summary>An orthographic camera over the fixed-size screen.</summary>
    public class Camera : Behaviour
    {
        float? aspectSet;
        public float orthographicSize = 5;
        public float aspect { get { return aspectSet ?? (float)Screen.width / Screen.height; } set { aspectSet = value; } }

        /// <summary>The first active camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * orthographicSize * aspect,
                c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
        }
    }

    public struct RaycastHit2D
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>The first enabled box on an active object that holds the origin point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            var box = Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<BoxCollider>())
                .FirstOrDefault(b => b.enabled && b.Contains(origin));
            return new RaycastHit2D { collider = box };
        }
    }
}
