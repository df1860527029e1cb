// A stand-in for the Unity engine: rendering and physics components hold their settings only
// (nothing is drawn or simulated); Resources loads the art shipped in Resources/ beside the program.
using System;
using System.IO;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Texture2D mainTexture;
        public Color color = new Color(1, 1, 1);
        public Shader shader;
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Texture2D : Object
    {
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;
        public Vector2 pivot;

        // The pivot is given normalised and read back in pixels of the rect, as Unity does.
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height) };
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public Vector3 center;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool useGravity = true;
        public Vector3 inertiaTensor;
    }

    public static class Resources
    {
        // A Texture2D named after the file where Resources/<path>.png exists, else null.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
            return File.Exists(file) ? new Texture2D { name = Path.GetFileName(path) } : null;
        }
    }
}
