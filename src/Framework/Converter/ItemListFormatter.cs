using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// This class is a formatter for the serialization of item's list
    /// </summary>
    public class ItemListFormatter<T> : IFormatter
    {
        #region Private Members

        /// <summary>
        /// Entries are kept in insertion order and keys may repeat, so lookups scan this list
        /// rather than hashing.
        /// </summary>
        private List<ItemInfo> m_Collection = new List<ItemInfo>();

        #endregion

        #region Public Methods

        /// <summary>
        /// Add a pair (param, objectToSerialize) to the dictionary.
        /// </summary>
        /// <param name="param">The key of the pair</param>
        /// <param name="obj">The object to serialize</param>
        public void AddItem(T param, object obj)
        {
            ItemInfo info = new ItemInfo();
            info.Param = param;
            info.Obj = obj;
            // A repeated key is appended, not replaced, so a later value under the same key is
            // never returned by GetItem.
            m_Collection.Add(info);
        }
        
        /// <summary>
        /// Get the object that binds to the key field
        /// </summary>
        /// <param name="param">The key</param>
        /// <returns>The object to revive from the pair</returns>
        public object GetItem(T param)
        {
            for (int i = 0; i < m_Collection.Count; i++)
            {
                // The scan is linear and stops at the first match, so the earliest entry for a key
                // wins.
                if (m_Collection[i].Param.Equals(param))
                {
                    return m_Collection[i].Obj;
                }
            }

            // Null also comes back when the stored object itself was null.
            return null;
        }

        #endregion

        #region Inner Class

        private struct ItemInfo
        {
            public T Param;
            public object Obj;
        }

        #endregion
    }
}
