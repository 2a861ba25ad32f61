// Stand-in for the Unity engine: renderers, materials, trails, the animator, GUI and UI.
// Nothing is drawn: GUI keeps the text a frame drew, for the host to show.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material
    {
        public string name;
        public Material(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
    }

    /// <summary>Keeps its object's position each frame.</summary>
    public class TrailRenderer : Renderer
    {
        internal List<Vector3> points = new List<Vector3>();
        public int positionCount => points.Count;
        public void Clear() => points.Clear();

        internal override Component Copy()
        {
            var copy = (TrailRenderer)base.Copy();
            copy.points = new List<Vector3>();
            return copy;
        }
    }

    public class Animator : Component
    {
    }

    public enum TextAnchor { MiddleCenter }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
        public TextAnchor alignment;
    }

    public static class GUI
    {
        public static void Box(Rect position, string text) => Player.Draw(text);
        public static void Label(Rect position, string text, GUIStyle style) => Player.Draw(text);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    /// <summary>The scene binds onClick to a script's method.</summary>
    public class Button : Component
    {
        public System.Action onClick;
    }
}
