// Stand-in for the game engine (UnityEngine), which cannot run here: the built-in components, the
// UI components and assets that the scripts in src/ use. No physics beyond velocity and forces, no
// rendering and no audio output: playing a sound writes a log line naming the clip.

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        Vector2 force;

        public Vector2 velocity { get; set; }
        public bool isKinematic { get; set; }

        public void AddForce(Vector2 f) => force += f;

        internal override void Copied() => force = Vector2.zero;

        // Mass 1 and no gravity: forces change the velocity, the velocity moves the transform.
        internal void Step(float deltaTime)
        {
            if (!isKinematic) velocity += force * deltaTime;
            force = Vector2.zero;
            transform.position += (Vector3)(velocity * deltaTime);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    /// <summary>A contact; the host makes one for OnCollisionEnter2D with the other collider.</summary>
    public class Collision2D
    {
        public Collision2D(Collider2D collider) => this.collider = collider;
        public Collider2D collider { get; }
    }

    public class Animator : Behaviour
    {
        readonly System.Collections.Generic.Dictionary<string, object> parameters =
            new System.Collections.Generic.Dictionary<string, object>();

        /// <summary>The state last played.</summary>
        public string state { get; private set; }

        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && (bool)v;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) ? (float)v : 0f;
        public void Play(string stateName) => state = stateName;
    }

    public class SpriteRenderer : Behaviour { }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool playOnAwake { get; set; }

        public void Play() => Sound(clip);
        public void PlayOneShot(AudioClip clip) => Sound(clip);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Sound(clip);

        static void Sound(AudioClip clip) => Debug.Log("Sound: " + (clip ? clip.name : "none"));
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class RawImage : Behaviour
    {
        public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
    }

    public class Button : Behaviour { }
}

namespace UnityEngine.Advertisements
{
    /// <summary>Stand-in for the ad service, which is not rebuilt: src/ only imports the namespace.</summary>
    public static class Advertisement { }
}
