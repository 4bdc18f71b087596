/*
 * Keeps a process-wide map from integer keys to double values, reached through the single Cache
 * instance. Every read and write takes the same static lock, so callers on different threads see a
 * consistent map.
 */
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Data
{
    public sealed class GCCoverageMapCache
    {
        /// <summary>
        /// Static, so all callers share one map even through separate instances; the static
        /// constructor creates it.
        /// </summary>
        private static Dictionary<int, double> cache;
        private static readonly object syncRoot = new object();
        private static readonly GCCoverageMapCache instance = new GCCoverageMapCache();

        static GCCoverageMapCache()
        {
            cache = new Dictionary<int, double>();
        }


        public static GCCoverageMapCache Cache
        {
            get
            {
                return instance;
            }
        }

        public void Clear()
        {
            lock (syncRoot)
            {
                cache.Clear();
            }
        }

        public bool IsEmpty()
        {
            lock (syncRoot)
            {
                return cache.Count == 0;
            }
        }

        public double this[int index]
        {
            get
            {
                lock (syncRoot)
                {
                    // A key never set, or any key after Clear, returns the missing-value constant
                    // instead of throwing.
                    if (cache.Count != 0 && cache.ContainsKey(index))
                        return cache[index];
                    else
                        return Brimeto.Notelib.NLConstants.MISSING_VALUE;
                }
            }

            set
            {
                lock (syncRoot)
                {
                    // Adds a new key or overwrites an existing one.
                    cache[index] = value;
                }
            }
        }
    }
}
