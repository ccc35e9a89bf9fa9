// Stand-in for the Unity engine's built-in components and assets (the host, not rebuilt): no
// sound, physics or drawing; each keeps what was asked of it so that a caller can read it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying;
        public List<AudioClip> oneShots = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
        /// <summary>
        /// isPlaying stays true until Stop is called, unlike Unity, where it turns false when the
        /// clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animation : Behaviour
    {
        public string playing;

        public void Play(string animation) { playing = animation; }
        public void CrossFade(string animation) { playing = animation; }
        /// <summary>
        /// Here the last name played or crossfaded counts as playing forever; in Unity it stops
        /// counting when the clip ends.
        /// </summary>
        public bool IsPlaying(string animation) { return playing == animation; }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class CapsuleCollider : Collider { }

    public class Collision
    {
        public GameObject gameObject;
        public Collision(GameObject other) { gameObject = other; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public static class Gizmos
    {
        public static Color color;
        public static List<(Vector3 center, float radius, Color color)> spheres = new List<(Vector3, float, Color)>();

        public static void DrawSphere(Vector3 center, float radius) { spheres.Add((center, radius, color)); }
    }

    public class Shader : Object
    {
        // A blank placeholder by that name.
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        public Shader shader;
        public Dictionary<string, object> values = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; }
        public void SetFloat(string name, float value) { values[name] = value; }
        public void SetColor(string name, Color value) { values[name] = value; }
        public void SetVector(string name, Vector4 value) { values[name] = value; }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public static class Graphics
    {
        public static List<(Texture source, RenderTexture dest, Material mat)> blits = new List<(Texture, RenderTexture, Material)>();

        public static void Blit(Texture source, RenderTexture dest) { blits.Add((source, dest, null)); }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { blits.Add((source, dest, mat)); }
    }

    public class Font : Object { }

    public class Sprite : Object
    {
        public Texture texture;
    }
}
