// Stand-in for Unity's UnityEngine.Object and the script attributes: not Unity, only what the
// game's scripts call. Instantiate clones a GameObject with its components; Destroy takes effect
// at the end of the frame (or after a delay) and a destroyed object then compares equal to null.
using System;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Scene.Instantiate(original, position, rotation, true);
        }

        public static Object Instantiate(Object original)
        {
            return Scene.Instantiate(original, Vector3.zero, Quaternion.identity, false);
        }

        public static void Destroy(Object obj) { Destroy(obj, 0); }

        public static void Destroy(Object obj, float t)
        {
            if (obj) Scene.QueueDestroy(obj, t);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return (object)o != null && !o.destroyed; }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }

        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
