/*
 * Exercises CustomFields, which holds up to nine indexed text fields, each cut to 49 characters.
 * Lock hands out a per-object IntPtr handle that FromLock maps back to the same object until
 * Unlock. Indexes outside 1 to 9 throw, and unset fields count as absent.
 */
using System;
using Brimeto.TELMELIX.Framework.Application;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Utilities
{
    public class CustomFieldsTests
    {
        [Fact]
        public void NineFields_SurviveLockAndFromLock_UntilUnlock()
        {
            CustomFields fields = new CustomFields();
            // Indexes start at 1 and run up to SCS_MAX_NUM_CUSTOM_FIELDS, which the asserts below
            // take to be 9.
            for (uint i = 1; i <= CustomFields.SCS_MAX_NUM_CUSTOM_FIELDS; i++)
                fields.SetCustomField(i, "value " + i);

            IntPtr handle = fields.Lock();
            CustomFields found = CustomFields.FromLock(handle);

            Assert.Same(fields, found);
            Assert.Equal(9, found.FieldCount);
            Assert.Equal("value 1", found.GetCustomField(1));
            Assert.Equal("value 9", found.GetCustomField(9));
            Assert.Equal(9, found.GetFieldValues().Length);

            fields.Unlock();

            // After Unlock the old handle no longer resolves, so a handle must not be used past
            // Unlock.
            Assert.Null(CustomFields.FromLock(handle));
        }

        [Fact]
        public void EachObject_HasItsOwnHandle()
        {
            CustomFields first = new CustomFields();
            CustomFields second = new CustomFields();
            IntPtr h1 = first.Lock();
            IntPtr h2 = second.Lock();
            try
            {
                Assert.NotEqual(h1, h2);
                Assert.Same(second, CustomFields.FromLock(h2));
            }
            finally
            {
                first.Unlock();
                second.Unlock();
            }
        }

        [Fact]
        public void Fields_AreCutTo49Characters_AndEmptyOnesAreLeftOut()
        {
            CustomFields fields = new CustomFields();
            Assert.Null(fields.GetCustomField(3));
            Assert.Equal(0, fields.FieldCount);
            Assert.Empty(fields.GetFieldValues());

            // Sixty characters go in and GetCustomField gives back the first 49. Fields 1, 2, 4
            // and 6 to 9 stay unset, so FieldCount is 2 and GetFieldValues lists only fields 3 and
            // 5, in index order.
            fields.SetCustomField(3, new string('x', 60));
            fields.SetCustomField(5, "short");

            Assert.Equal(new string('x', 49), fields.GetCustomField(3));
            Assert.Equal(2, fields.FieldCount);
            Assert.Equal(new[] { new string('x', 49), "short" }, fields.GetFieldValues());
        }

        [Theory]
        [InlineData(0u)]
        [InlineData(10u)]
        public void IndexOutsideOneToNine_Throws(uint index)
        {
            CustomFields fields = new CustomFields();
            fields.SetCustomField(1, "a");

            // Index 0 and index 10 lie just outside 1 to 9. Both the setter and the getter throw
            // for them, while index 1 was accepted above.
            Assert.Throws<ArgumentOutOfRangeException>(() => fields.SetCustomField(index, "b"));
            Assert.Throws<ArgumentOutOfRangeException>(() => fields.GetCustomField(index));
        }
    }
}
