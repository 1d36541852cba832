// Stand-in for UnityEngine's components: Component, MonoBehaviour, Transform, Renderer, Collider2D and AudioSource.
namespace UnityEngine
{
    using System.Collections;

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return this.gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartCoroutine(this, routine);
        }
    }

    public enum Space
    {
        World
    }

    /// <summary>
    /// Nothing rotates, so both forms of Translate add the vector.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get; set; }

        public void Translate(Vector3 translation)
        {
            this.position += translation;
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            this.position += translation;
        }
    }

    /// <summary>
    /// A blank unit sprite stands in for the missing art, so the bounds are the object's scale.
    /// </summary>
    public class Renderer : Component
    {
        public Bounds bounds
        {
            get { return new Bounds { size = this.transform.localScale }; }
        }
    }

    /// <summary>
    /// A circle of radius 0.5 times the object's x scale.
    /// </summary>
    public class Collider2D : Component
    {
        internal float Radius
        {
            get { return 0.5f * this.transform.localScale.x; }
        }
    }

    /// <summary>
    /// There is no sound device, so the source only keeps whether it plays.
    /// </summary>
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            this.isPlaying = true;
        }

        public void Stop()
        {
            this.isPlaying = false;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
