using System;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Utilities;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Framework.Converter
{
    public class EnumArrayConverterTests
    {
        [Fact]
        public void EnumToArray_ListsEveryMemberInDeclarationOrder()
        {
            Enum[] values = EnumArrayConverter.EnumToArray(VersionCompare.Same);

            Assert.Equal(new Enum[] { VersionCompare.Higher, VersionCompare.Same, VersionCompare.Lower, VersionCompare.Unknown }, values);
        }
    }
}
