// Stand-in for the Unity engine (not the engine itself): plain holders for texts, renderers, lights,
// colliders, sounds, IMGUI and assets, as src/ calls them. What is drawn, written or played is
// passed to Engine.cs so the host can print it.
using System;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Texture : Object
    {
    }

    public class GUISkin : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; }
        public bool enabled { get; set; } = true;
    }

    public class MeshRenderer : Component
    {
        public int sortingOrder { get; set; }
    }

    public class Light : Behaviour
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class AudioSource : Behaviour
    {
        public float pitch { get; set; } = 1f;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Engine.Report(Engine.Played, clip == null ? "(no clip)" : clip.name);
        }
    }

    public class TextMesh : Component
    {
        private string content = string.Empty;

        public string text
        {
            get { return content; }
            set { content = Engine.Written(this, value); }
        }
    }

    public class GUIText : Behaviour
    {
        private string content = string.Empty;

        public string text
        {
            get { return content; }
            set { content = Engine.Written(this, value); }
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static GUISkin skin { get; set; }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Engine.drawn.Add("window " + id);
            func(id);
            return clientRect;
        }

        public static void Label(Rect position, string text)
        {
            Engine.drawn.Add("  " + text);
        }

        // True in the frame in which the host pressed the button with this caption.
        public static bool Button(Rect position, string text)
        {
            Engine.drawn.Add("  [" + text + "]");
            if (Engine.pressedButton == text)
            {
                Engine.pressedButton = null;
                return true;
            }
            return false;
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Engine.drawn.Add("  <" + (image == null ? "no texture" : image.name) + ">");
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        private string content = string.Empty;

        public string text
        {
            get { return content; }
            set { content = Engine.Written(this, value); }
        }
    }
}

// GameLaunchController names this namespace and calls nothing of it; a namespace is seen from
// another assembly only when it holds a type.
namespace UnityEngine.SocialPlatforms
{
    internal static class Namespace
    {
    }
}
