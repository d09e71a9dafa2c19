// Stand-in for Microsoft.VisualBasic.Collection: VB's 1-based collection of items with optional string keys.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.VisualBasic
{
    /// <summary>Items in order (1-based index) and, for those added with a key, by key ignoring case.</summary>
    public sealed partial class Collection : IEnumerable
    {
        private readonly List<object> items = new List<object>();
        private readonly List<string> keys = new List<string>();

        public int Count => items.Count;

        public object this[int Index]
        {
            get
            {
                if (Index < 1 || Index > items.Count)
                    throw new IndexOutOfRangeException("Collection index must be in the range 1 to the size of the collection.");
                return items[Index - 1];
            }
        }

        public object this[string Key]
        {
            get
            {
                int index = Key == null ? -1 : keys.FindIndex(k => k != null && string.Equals(k, Key, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                    throw new ArgumentException("Argument 'Index' is not a valid value.");
                return items[index];
            }
        }

        public void Add(object Item, string Key = null)
        {
            if (Key != null && keys.Exists(k => k != null && string.Equals(k, Key, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("Add failed. Duplicate key value supplied.");
            items.Add(Item);
            keys.Add(Key);
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
