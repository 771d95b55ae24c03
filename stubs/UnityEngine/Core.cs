// Stand-in for the Unity engine: not Unity. Objects, components and the scene hierarchy.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        /// <summary>Copies the object and its components (not its children) under parent.</summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component clone = c.copy();
                clone.gameObject = copy;
                if (clone is MonoBehaviour b)
                {
                    b.awoken = false;
                    b.started = false;
                }
                copy.components.Add(clone);
            }
            // A clone under an active parent, or under none, is active both before and after this
            // change, so it gets no Awake or OnEnable, only Start on the next Frame; Unity calls
            // Awake and OnEnable inside Instantiate.
            Engine.changeActive(copy, () => copy.transform.parent = parent);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // A component passed here removes its whole GameObject, and at once, whereas Unity
            // destroys only that component and waits until after the current frame's updates.
            GameObject o = obj as GameObject ?? (obj as Component)?.gameObject;
            Engine.destroy(o);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            // Unity gives a new GameObject a plain Transform, not a RectTransform.
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.register(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            Engine.changeActive(this, () => activeSelf = value);
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b && b.isActiveAndEnabled && !Engine.building)
            {
                Engine.enable(b);
            }
            return c;
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal Component copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (gameObject == null)
                {
                    m_enabled = value;
                    return;
                }
                Engine.changeActive(gameObject, () => m_enabled = value);
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_enabled && gameObject != null && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.startCoroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            Engine.stopCoroutine(routine);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invoke(this, methodName, time);
        }
    }

    public class Transform : Component, IEnumerable
    {
        Transform m_parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 position;

        public Transform parent
        {
            get { return m_parent; }
            set
            {
                m_parent?.children.Remove(this);
                m_parent = value;
                m_parent?.children.Add(this);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }

        internal IEnumerable<MonoBehaviour> GetComponentsInChildren()
        {
            return gameObject.components.OfType<MonoBehaviour>().Concat(children.SelectMany(c => c.GetComponentsInChildren()));
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin;
        public Vector2 anchorMax;
    }
}
