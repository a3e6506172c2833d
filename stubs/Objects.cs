// Stand-in for the Unity engine (not available here): objects, components, transforms and
// behaviours, written from what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool gone;

        /// <summary>Destroyed at the end of a frame, or left with the scene it was in.</summary>
        internal virtual bool Gone => gone;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool liveA = !ReferenceEquals(a, null) && !a.Gone;
            bool liveB = !ReferenceEquals(b, null) && !b.Gone;
            return liveA && liveB ? ReferenceEquals(a, b) : liveA == liveB;
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = ((GameObject)original).Copy();
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>A GameObject goes at the end of the frame; any other object (a texture) at once.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) Engine.destroyed.Add(gameObject);
            else obj.gone = true;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>Joins the scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        /// <summary>An active scene object by name, or by a "Parent/Child" path.</summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && EndsWith(o.transform, names));
        }

        static bool EndsWith(Transform transform, string[] names)
        {
            for (int i = names.Length - 1; i >= 0; i--, transform = transform.parent)
            {
                if (transform == null || transform.gameObject.name != names[i]) return false;
            }
            return true;
        }

        /// <summary>A copy in the scene, with copies of its components (field values) and children.</summary>
        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name) { tag = tag, layer = layer, active = active };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.eulerAngles = transform.eulerAngles;
            foreach (Component component in components.Where(c => !(c is Transform)))
            {
                copy.components.Add(component.CopyTo(copy));
            }
            foreach (Transform child in transform)
            {
                child.gameObject.Copy().transform.parent = copy.transform;
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        internal override bool Gone => gone || gameObject.Gone;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour behaviour) behaviour.started = false;
            return copy;
        }
    }

    /// <summary>Positions add up along the parents; there is no scale, and no rotation in the hierarchy.</summary>
    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 eulerAngles;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Quaternion rotation
        {
            get => new Quaternion { eulerAngles = eulerAngles };
            set => eulerAngles = value.eulerAngles;
        }

        public Vector3 forward => Turn(new Vector3(0, 0, 1));

        /// <summary>Turns a local direction by the Euler angles: z, then x, then y, in degrees.</summary>
        internal Vector3 Turn(Vector3 v)
        {
            (v.x, v.y) = Spin(v.x, v.y, eulerAngles.z);
            (v.y, v.z) = Spin(v.y, v.z, eulerAngles.x);
            (v.z, v.x) = Spin(v.z, v.x, eulerAngles.y);
            return v;
        }

        static (float, float) Spin(float a, float b, float degrees)
        {
            double angle = degrees * Math.PI / 180;
            return ((float)(a * Math.Cos(angle) - b * Math.Sin(angle)), (float)(a * Math.Sin(angle) + b * Math.Cos(angle)));
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>Its Start, Update and OnTriggerEnter are found by name and called by Engine.Frame.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame
    {
    }
}
