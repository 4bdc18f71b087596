using System;
using System.Collections.Generic;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Utilities
{
    /// <summary>
    /// Container of EntryItemList values
    /// </summary>
    public class EntryItemValues
    {
        private readonly object[] mValues;

        /// <summary>
        /// Value item at specified index
        /// </summary>
        /// <param name="index"> index to read</param>
        /// <returns>value of specified index or null if index out of range </returns>
        public object this[int index]
        {
            get { return (index >= 0 && index < mValues.Length) ? mValues[index] : null; }
        }

        /// <summary>
        /// Count of values
        /// </summary>
        public int Count { get { return mValues.Length; } }

        internal EntryItemValues(int count)
        {
            mValues = new object[count];
        }

        internal bool SetValue(int position, object value)
        {
            if (position < 0 || position >= mValues.Length) return false;

            mValues[position] = value;
            return true;
        }
    }

    /// <summary>
    /// Helper class for multicolumn list view
    /// </summary>
    /// <typeparam name="T">Type of identificator</typeparam>
    public class EntryItem<T> : INLFormattableSmartString
    {
        /// <summary>
        /// Item identificator
        /// </summary>
        public T Key { get { return mKeyItem; } }

        /// <summary>
        /// Values list that can be displayed in message boxes
        /// </summary>
        public EntryItemValues Values { get { return mValues; } }

        private T mKeyItem;
        private NLSmartString mValueString;
        private EntryItemValues mValues;

        #region CONSTRUCTORS
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="key">identificator</param>
        /// <param name="valueString">value string for display in list</param>
        /// <param name="iValueCount">count of column's values</param>
        public EntryItem(T key, NLSmartString valueString, int iValueCount)
        {
            mKeyItem = key;
            mValueString = valueString;
            if (iValueCount > 0)
                mValues = new EntryItemValues(iValueCount);
            else
                mValues = null;
        }
        #endregion

        #region INLFormattableSmartString Members

        NLSmartString INLFormattableSmartString.ToSmartString()
        {
            return mValueString;
        }
        #endregion

        #region PUBLIC_METHODS
        /// <summary>
        /// Returns string content of item.
        /// </summary>
        /// <returns>string content of item</returns>
        public NLSmartString ToSmartString()
        {
            return mValueString;
        }

        /// <summary>
        /// to string
        /// </summary>
        /// <returns>value string</returns>
        public override string ToString()
        {
            return mValueString.ToString();
        }

        /// <summary>
        /// set item's key
        /// </summary>
        /// <param name="key"> key</param>
        internal void SetKey(T key)
        {
            mKeyItem = key;
        }

        /// <summary>
        /// Set item's valusmartstring
        /// </summary>
        /// <param name="valueString"> valueString</param>
        internal void SetValueString(NLSmartString valueString)
        {
            mValueString = valueString;
        }

        ///<inheritdoc />
        internal void SetValue(int position, object value)
        {
            mValues.SetValue(position, value);
        }
        #endregion
    }

    /// <summary>
    /// This class is generic list of EntryItems
    /// </summary>
    public partial class EntryItemList<T> : List<EntryItem<T>>
    {
        private readonly int mValueCount;

        /// <summary>
        /// items count of column's values
        /// </summary>
        public int ValueCount { get { return mValueCount; } }

        /// <summary>
        /// Constructor
        /// </summary>;
        public EntryItemList() : this(0) { }

        /// <summary>
        /// Constructor
        /// </summary>;
        public EntryItemList(EntryItemList<T> anotherList) : this(anotherList.ValueCount)
        {
            foreach (EntryItem<T> item in anotherList)
                Add(item);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iValueCount">count of column's values</param>
        public EntryItemList(int iValueCount)
        {
            if (iValueCount >= 0)
                mValueCount = iValueCount;
            else
                mValueCount = 0;
        }

        /// <summary>
        /// Create new item
        /// </summary>
        /// <param name="key">Unique identificator</param>
        /// <param name="valueString">value string for display in list</param>
        /// <param name="values">values that can be displayed in messageboxes</param>
        /// <returns>created item</returns>
        private EntryItem<T> CreateItem(T key, NLSmartString valueString, params object[] values)
        {
            if (values == null ? mValueCount > 0 : values.Length != mValueCount)
                return null;

            EntryItem<T> item = new EntryItem<T>(key, valueString, mValueCount);

            if (values != null)
            {
                for (int i = 0; i < values.Length; ++i)
                {
                    item.SetValue(i, values[i]);
                }
            }

            return item;
        }

        private void RemoveByKey(T key)
        {
            EntryItem<T> item = GetByKey(key);
            if (item != null)
                Remove(item);
        }

        /// <summary>
        /// Add item to top of list
        /// </summary>
        /// <param name="key">Unique identificator</param>
        /// <param name="valueString">value string for display in list</param>
        /// <returns>did append normally</returns>
        public bool AddToTop(T key, NLSmartString valueString)
        {
            return AddToTop(key, valueString, null);
        }

        /// <summary>
        /// Add item to top of list
        /// </summary>
        /// <param name="key">Unique identificator</param>
        /// <param name="valueString">value string for display in list</param>
        /// <param name="values">values that can be displayed in messageboxes</param>
        /// <returns>did append normally</returns>
        public bool AddToTop(T key, NLSmartString valueString, params object[] values)
        {
            EntryItem<T> item = CreateItem(key, valueString, values);
            bool bItemSetted = (item != null);

            if (bItemSetted)
                RemoveByKey(key);

            bool bAddRes = false;
            if (bItemSetted)
            {
                Insert(0, item);
                bAddRes = true;
            }

            return bAddRes;
        }

        /// <summary>
        /// Add item 
        /// </summary>
        /// <param name="key">Unique identificator</param>
        /// <param name="valueString">value string for display in list</param>
        /// <returns>did append normally</returns>
        public bool Add(T key, NLSmartString valueString)
        {
            return Add(key, valueString, null);
        }

        /// <summary>
        /// Add item 
        /// </summary>
        /// <param name="key">Unique identificator</param>
        /// <param name="valueString">value string for display in list</param>
        /// <param name="values">values that can be displayed in messageboxes</param>
        /// <returns>did append normally</returns>
        public bool Add(T key, NLSmartString valueString, params object[] values)
        {
            EntryItem<T> item = CreateItem(key, valueString, values);
            bool bItemSetted = (item != null);

            if (bItemSetted)
                RemoveByKey(key);

            bool bAddRes = false;
            if (bItemSetted)
            {
                Add(item);
                bAddRes = true;
            }

            return bAddRes;
        }

        /// <summary>
        /// The value of the entry item by index
        /// </summary>
        /// <param name="index"> index to retrieve</param>
        /// <returns>item by index</returns>
        public EntryItem<T> GetByIndex(int index)
        {
            return this[index];
        }

        /// <summary>
        /// The entry item by key
        /// </summary>
        /// <param name="key"> key to look for</param>
        /// <returns>the first item with this key, or null</returns>
        public EntryItem<T> GetByKey(T key)
        {
            return Find(item => EqualityComparer<T>.Default.Equals(item.Key, key));
        }
    }
}
