// Stand-in for the engine (UnityEngine): a GameObject holds its components, its tag and whether it
// is active. The stand-in keeps every GameObject made so far, for FindWithTag.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        private static readonly List<GameObject> made = new List<GameObject>();

        private readonly List<Component> components = new List<Component>();

        public string name;

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            made.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>The component whose class has this name, else null.</summary>
        public Component GetComponent(string typeName) => components.Find(c => c.GetType().Name == typeName);

        /// <summary>An active GameObject with this tag, else null.</summary>
        public static GameObject FindWithTag(string tag) => made.Find(o => o.activeSelf && o.tag == tag);
    }
}
