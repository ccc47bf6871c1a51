// Stand-in for UnityScript.Lang.Array (UnityScript's runtime, not served by any registry here):
// a growable list of objects with the members the converted scripts call.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array : IEnumerable
    {
        readonly List<object> items = new List<object>();

        // Setting the length grows the array with nulls or cuts it.
        public int length
        {
            get { return items.Count; }
            set
            {
                while (items.Count < value) items.Add(null);
                if (items.Count > value) items.RemoveRange(value, items.Count - value);
            }
        }

        public object this[int index] { get { return items[index]; } set { items[index] = value; } }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
