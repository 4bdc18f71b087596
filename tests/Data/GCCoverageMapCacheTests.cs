/*
 * Checks the shared coverage cache: a missing key reads as the missing-value sentinel, a later
 * write replaces an earlier one, and concurrent writes are all kept. It clears the cache first and
 * last, since the instance is shared.
 */
using System.Threading.Tasks;
using Brimeto.TELMELIX.Framework.Data;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Data
{
    public class GCCoverageMapCacheTests
    {
        [Fact]
        public void Cache_KeepsValuesAndAnswersMissingKeysWithTheMissingValue()
        {
            GCCoverageMapCache cache = GCCoverageMapCache.Cache;
            cache.Clear();
            Assert.True(cache.IsEmpty());
            // -9.99e27 is NLConstants.MISSING_VALUE, the answer for a key that was never written.
            Assert.Equal(-9.99e27, cache[3]);

            cache[3] = 1.5;
            cache[3] = 2.5;
            // This reads through the static Cache property again, which shows that the local
            // variable and the property are one instance.
            Assert.Equal(2.5, GCCoverageMapCache.Cache[3]);
            Assert.Equal(-9.99e27, cache[4]);

            // Writers on several threads do not lose entries.
            Parallel.For(0, 1000, i => cache[i] = i);
            for (int i = 0; i < 1000; i++)
                Assert.Equal(i, cache[i]);

            cache.Clear();
            Assert.True(cache.IsEmpty());
        }
    }
}
