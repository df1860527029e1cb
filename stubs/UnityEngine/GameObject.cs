// A stand-in for the Unity engine: objects, components and transforms, as src/ uses them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return gameObject.GetComponent(typeof(Renderer)) as Renderer; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Runs the routine to its first yield now; the frame loop resumes it once a frame.
        public void StartCoroutine(IEnumerator routine)
        {
            // What the routine yields is ignored and it resumes once every frame, unlike Unity,
            // which waits on yielded instructions such as WaitForSeconds.
            if (routine.MoveNext()) Engine.coroutines.Add(routine);
        }

        internal void call(string method)
        {
            MethodInfo m = GetType().GetMethod(method, Type.EmptyTypes);
            // Only public methods with no parameters are found, so a private Start or Update is
            // never called here, unlike Unity, which calls those too.
            if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public enum PrimitiveType { Cube }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf = true;
        public Transform transform { get; }

        public GameObject()
        {
            name = "New Game Object";
            transform = AddComponent(typeof(Transform)) as Transform;
            Engine.scene.Add(this);
        }

        public Collider collider { get { return GetComponent(typeof(Collider)) as Collider; } }

        public void SetActive(bool value) { activeSelf = value; }

        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        // Finds the type by its name among the loaded assemblies, engine types included.
        public Component AddComponent(string className)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(className) ?? a.GetType("UnityEngine." + className);
                if (t != null) return AddComponent(t);
            }
            return null;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject();
            go.name = type.ToString();
            go.AddComponent(typeof(Renderer));
            go.AddComponent(typeof(BoxCollider));
            return go;
        }
    }

    // Turns about z only: angles in degrees, counter-clockwise, read back in 0..360.
    public class Transform : Component
    {
        Transform parentTransform;
        float localAngle;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // Keeps the world position and angle, as Unity does.
        public Transform parent
        {
            get { return parentTransform; }
            set { Vector3 p = position; float a = angle; parentTransform = value; position = p; angle = a; }
        }

        float angle
        {
            get { return parentTransform == null ? localAngle : parentTransform.angle + localAngle; }
            set { localAngle = parentTransform == null ? value : value - parentTransform.angle; }
        }

        /// <summary>
        /// The parent's scale is not applied, unlike Unity, whose world position includes each
        /// ancestor's scale.
        /// </summary>
        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + Turn(localPosition, parentTransform.angle); }
            set { localPosition = parentTransform == null ? value : Turn(value - parentTransform.position, -parentTransform.angle); }
        }

        public Vector3 eulerAngles { get { return new Vector3(0, 0, Wrap(angle)); } set { angle = value.z; } }
        public Vector3 localEulerAngles { get { return new Vector3(0, 0, Wrap(localAngle)); } set { localAngle = value.z; } }
        public Vector3 up { get { return Turn(new Vector3(0, 1, 0), angle); } }
        public Vector3 right { get { return Turn(new Vector3(1, 0, 0), angle); } }

        public void RotateAround(Vector3 point, Vector3 axis, float degrees)
        {
            position = point + Turn(position - point, degrees * axis.z);
            angle += degrees * axis.z;
        }

        static Vector3 Turn(Vector3 v, float degrees)
        {
            double r = degrees * Math.PI / 180;
            float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
            return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
        }

        static float Wrap(float degrees)
        {
            return (degrees % 360 + 360) % 360;
        }
    }
}
