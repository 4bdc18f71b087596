/*
 * Tests EntryItemList<T>, a keyed list whose number of value columns is fixed by its constructor.
 * Adding an existing key replaces that item, at the end through Add or at the top through
 * AddToTop. A value count that differs from the columns returns false and changes nothing. The
 * copy constructor keeps the items and the column count.
 */
using System.Linq;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Utilities;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Utilities
{
    public class EntryItemListTests
    {
        private static NLSmartString T(string text)
        {
            return NLSmartString.FromFixedText(text);
        }

        [Fact]
        public void List_AddsReplacesFindsAndMovesItemsWithValueColumns()
        {
            // Two value columns, so every Add here must pass exactly two values.
            EntryItemList<int> list = new EntryItemList<int>(2);

            Assert.True(list.Add(1, T("one"), "a", 10));
            Assert.True(list.Add(2, T("two"), "b", 20));
            Assert.True(list.AddToTop(3, T("three"), "c", 30));

            // AddToTop put key 3 before 1 and 2, which were appended in order.
            Assert.Equal(new[] { 3, 1, 2 }, list.Select(i => i.Key).ToArray());
            EntryItem<int> two = list.GetByKey(2);
            Assert.Equal("two", two.ToString());
            Assert.Equal(2, two.Values.Count);
            Assert.Equal(20, two.Values[1]);
            // Values is read with indexes 1 and 2 here: index 1 gives the second value, 20, and
            // index 2, one past the two columns, gives null instead of throwing.
            Assert.Null(two.Values[2]);
            Assert.Null(list.GetByKey(9));

            // the same key replaces the old item: Add moves it to the end, AddToTop to the top
            Assert.True(list.Add(3, T("THREE"), "C", 33));
            Assert.Equal(new[] { 1, 2, 3 }, list.Select(i => i.Key).ToArray());
            Assert.Equal("THREE", list.GetByIndex(2).ToString());
            Assert.True(list.AddToTop(2, T("TWO"), "B", 22));
            Assert.Equal(new[] { 2, 1, 3 }, list.Select(i => i.Key).ToArray());
            Assert.Equal(22, list.GetByKey(2).Values[1]);
        }

        [Fact]
        public void WrongNumberOfValues_IsRefusedAndLeavesTheOldItem()
        {
            EntryItemList<string> list = new EntryItemList<string>(1);
            Assert.True(list.Add("k", T("kept"), 1));

            Assert.False(list.Add("k", T("none")));
            Assert.False(list.Add("k", T("two"), 1, 2));
            Assert.False(list.AddToTop("k", T("two"), 1, 2));

            Assert.Single(list);
            Assert.Equal("kept", list.GetByKey("k").ToString());
        }

        [Fact]
        public void ListWithoutValueColumns_TakesItemsWithoutValues()
        {
            // A negative column count reads back as ValueCount 0, and items in such a list keep
            // Values null.
            EntryItemList<string> list = new EntryItemList<string>(-1);

            Assert.Equal(0, list.ValueCount);
            Assert.True(list.Add("a", T("A")));
            Assert.Null(list.GetByKey("a").Values);
            Assert.False(list.Add("b", T("B"), "value"));
        }

        [Fact]
        public void Copy_KeepsItemsAndTheNumberOfValueColumns()
        {
            EntryItemList<int> list = new EntryItemList<int>(1);
            list.Add(1, T("one"), "x");

            EntryItemList<int> copy = new EntryItemList<int>(list);

            Assert.Equal(1, copy.ValueCount);
            // The copy shares the same item objects, yet adding to the copy leaves the source list
            // with its one item.
            Assert.Same(list.GetByKey(1), copy.GetByKey(1));
            Assert.True(copy.Add(2, T("two"), "y"));
            Assert.False(copy.Add(3, T("three")));
            Assert.Single(list);
        }
    }
}
