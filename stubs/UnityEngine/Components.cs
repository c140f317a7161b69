// Stand-in for the Unity engine (not the engine): the built-in components that the scripts use.
// There is no art and no sound: materials, lights and animations hold plain values, and audio
// clips are silent placeholders with a name and a length.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class GUIText : Component
    {
        public string text = "";
        public Material material = new Material();
    }

    public class Texture2D
    {
    }

    public class Light : Component
    {
        public float intensity = 1;
    }

    public class Camera : Component
    {
        // The camera on the loaded scene's object tagged "MainCamera".
        public static Camera main => Engine.objects.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>();
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    // Records the clip it plays.
    public class Animation : Component
    {
        public string playing;

        public void Play() => playing = "default";

        public void Play(string animation) => playing = animation;

        public void CrossFade(string animation, float fadeLength = 0.3f) => playing = animation;
    }

    public class AudioClip
    {
        public readonly string name;
        public readonly float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        float level = 1;
        bool playing;
        float startedAt;

        public float volume
        {
            get => level;
            set => level = Mathf.Clamp01(value);
        }

        // From Play until Stop or, when not looping, until the clip's length has passed.
        public bool isPlaying => playing && clip != null && (loop || Time.time < startedAt + clip.length);

        public void Play()
        {
            playing = true;
            startedAt = Time.time;
        }

        public void Stop() => playing = false;
    }

    public static class GUI
    {
        public static Color color = new Color(1, 1, 1, 1);
        public static int depth;

        // What was drawn this frame, and with which colour.
        public static readonly List<(Texture2D texture, Color color)> drawn = new List<(Texture2D, Color)>();

        public static void DrawTexture(Rect position, Texture2D image) => drawn.Add((image, color));
    }
}
