/*
 * Keeps one value per ShapeAttribute in a Hashtable compared by reference, since ShapeAttribute
 * defines no equality of its own; GetAttributes lazily yields those keys.
 */
using System.Collections;
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class ShapeAttributeMap : IShapeAttributeMap
    {
        public object this[ShapeAttribute attribute]
        {
            get
            {
                // Hashtable returns null for an attribute never set, rather than throwing.
                return this.mMap[attribute];
            }

            set
            {
                mMap[attribute] = value;
            }
        }
        public IEnumerator<ShapeAttribute> GetAttributes()
        {
            foreach (ShapeAttribute attribute in this.mMap.Keys)
            {
                yield return attribute;
            }
        }

        private Hashtable mMap = new Hashtable();
    }
}
