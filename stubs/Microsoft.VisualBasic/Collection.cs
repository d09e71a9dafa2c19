// Stand-in for Microsoft.VisualBasic.Collection: VB's 1-based collection of items with optional string keys.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.VisualBasic
{
    /// <summary>Items in order (1-based index) and, for those added with a key, by key ignoring case.</summary>
    public sealed class Collection : ICollection, IList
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
                int index = IndexOfKey(Key);
                if (index < 0)
                    throw new ArgumentException("Argument 'Index' is not a valid value.");
                return items[index];
            }
        }

        public void Add(object Item, string Key = null, object Before = null, object After = null)
        {
            if (Key != null && IndexOfKey(Key) >= 0)
                throw new ArgumentException("Add failed. Duplicate key value supplied.");
            int position = items.Count;
            if (Before != null)
                position = Position(Before);
            else if (After != null)
                position = Position(After) + 1;
            items.Insert(position, Item);
            keys.Insert(position, Key);
        }

        public bool Contains(string Key) => IndexOfKey(Key) >= 0;

        public void Remove(int Index)
        {
            if (Index < 1 || Index > items.Count)
                throw new IndexOutOfRangeException("Collection index must be in the range 1 to the size of the collection.");
            items.RemoveAt(Index - 1);
            keys.RemoveAt(Index - 1);
        }

        public void Remove(string Key)
        {
            int index = IndexOfKey(Key);
            if (index < 0)
                throw new ArgumentException("Argument 'Key' is not a valid value.");
            Remove(index + 1);
        }

        public void Clear()
        {
            items.Clear();
            keys.Clear();
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        private int IndexOfKey(string key)
        {
            if (key == null)
                return -1;
            return keys.FindIndex(k => k != null && string.Equals(k, key, StringComparison.OrdinalIgnoreCase));
        }

        private int Position(object beforeOrAfter)
        {
            if (beforeOrAfter is string key)
            {
                int index = IndexOfKey(key);
                if (index < 0)
                    throw new ArgumentException("Argument 'Key' is not a valid value.");
                return index;
            }
            int position = Convert.ToInt32(beforeOrAfter) - 1;
            if (position < 0 || position >= items.Count)
                throw new ArgumentOutOfRangeException(nameof(beforeOrAfter));
            return position;
        }

        // Framework interfaces, so data binding and LINQ see the items (0-based as there).
        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;
        object IList.this[int index] { get => items[index]; set => items[index] = value; }
        int IList.Add(object value) { Add(value); return items.Count - 1; }
        bool IList.Contains(object value) => items.Contains(value);
        int IList.IndexOf(object value) => items.IndexOf(value);
        void IList.Insert(int index, object value) { items.Insert(index, value); keys.Insert(index, null); }
        void IList.Remove(object value) { int i = items.IndexOf(value); if (i >= 0) Remove(i + 1); }
        void IList.RemoveAt(int index) => Remove(index + 1);
        void ICollection.CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
    }
}
