// Stand-in for UnityEngine.Object: names, destroys at the end of the frame, and Unity's null for destroyed objects.
namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static void Destroy(Object target)
        {
            Host.Destroy(target);
        }

        /// <summary>
        /// Only a GameObject is accepted: passing a component throws InvalidCastException, while
        /// Unity keeps that component's GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation)
            where T : Object
        {
            return (T)(Object)Host.Clone((GameObject)(Object)original, position);
        }

        internal Object Copy()
        {
            return (Object)this.MemberwiseClone();
        }

        public static bool operator ==(Object left, Object right)
        {
            var isLeftNull = ReferenceEquals(left, null) || left.destroyed;
            var isRightNull = ReferenceEquals(right, null) || right.destroyed;

            if (isLeftNull || isRightNull)
            {
                return isLeftNull && isRightNull;
            }

            return ReferenceEquals(left, right);
        }

        public static bool operator !=(Object left, Object right)
        {
            return !(left == right);
        }
    }
}
