// Stand-in for UnityEngine.GameObject: a named, tagged object in the world with its components.
namespace UnityEngine
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        internal GameObject(string name, bool isLive)
        {
            this.name = name;
            this.transform = new Transform { gameObject = this };

            if (isLive)
            {
                Host.Objects.Add(this);
            }
        }

        public string tag { get; set; }

        public Transform transform { get; private set; }

        public T AddComponent<T>()
            where T : Component
        {
            var component = (T)Activator.CreateInstance(typeof(T), true);
            this.Attach(component);
            Host.Wake(component);

            return component;
        }

        public T GetComponent<T>()
        {
            return this.components.OfType<T>().FirstOrDefault();
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            this.components.Add(component);
        }

        public static GameObject Find(string name)
        {
            return Host.Objects.FirstOrDefault(o => o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.Objects.FirstOrDefault(o => o.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.Objects.Where(o => o.tag == tag).ToArray();
        }
    }
}
