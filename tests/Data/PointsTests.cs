/*
 * Tests three point types. OfficeTempControlPoint wraps only control points of read-only
 * documents. SyncDataPoint works out its issue id from the point when none is given.
 * PointItemCollection sorts by a column and breaks ties by measuring time. Points and documents
 * are built with Fake, whose lambda answers a member call by its name (property getters appear as
 * "get_X", the indexer as "get_Item") and by its argument array; any member not handled answers
 * null.
 */
using System;
using System.ComponentModel;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Data
{
    /// <summary>
    /// The light point objects and the point grid collection.
    /// </summary>
    public class PointsTests
    {
        /// <summary>A point of a document; the document says whether it is read-only.</summary>
        private static IGCPoint Point(string name, bool control, bool readOnlyDocument)
        {
            // The document answers only IsReadOnly, so the wrapping decision can be flipped per
            // point by the readOnlyDocument argument.
            IGCShapeObjectDocument document = Fake<IGCShapeObjectDocument>.Of((m, a) => m == "IsReadOnly" ? (object)readOnlyDocument : null);
            // LoadTimePoint 7 and Description "inner" are fixed values, so the test can see that
            // the wrapper passes them through from the wrapped point.
            return Fake<IGCPoint>.Of((m, a) =>
            {
                switch (m)
                {
                    case "get_Name": return name;
                    case "IsControlPoint": return control;
                    case "get_OwnerDocument": return document;
                    case "get_LoadTimePoint": return 7;
                    case "get_Item": return a[0] == PointAttributes.Description ? "inner" : null;
                    default: return null;
                }
            });
        }

        [Fact]
        public void OfficeTempControlPoint_WrapsControlPointsOfReadOnlyDocuments()
        {
            IGCPoint control = Point("CP1", true, true);
            // Point "CP1" is a control point and its document is read-only, so both conditions for
            // wrapping hold.
            IGCPoint wrapped = OfficeTempControlPoint.ConverterPointToOfficeTempPointIfNeeded(control);
            OfficeTempControlPoint office = Assert.IsType<OfficeTempControlPoint>(wrapped);
            Assert.Same(control, office.Point);
            Assert.Equal("O:CP1", wrapped.Name);
            Assert.Equal("O:CP1", wrapped.ToSmartString().ToString());
            // The Name attribute read through the indexer carries the "O:" prefix like Name does.
            // Description in the next line is passed through unchanged.
            Assert.Equal("O:CP1", wrapped[PointAttributes.Name]);
            Assert.Equal("inner", wrapped[PointAttributes.Description]);
            Assert.Equal(7, wrapped.LoadTimePoint);
            Assert.True(wrapped.IsControlPoint());

            IGCPoint writable = Point("CP2", true, false);
            // Same instance back: a control point of a writable document, or a plain point of a
            // read-only one, is not wrapped.
            Assert.Same(writable, OfficeTempControlPoint.ConverterPointToOfficeTempPointIfNeeded(writable));
            IGCPoint plain = Point("P3", false, true);
            Assert.Same(plain, OfficeTempControlPoint.ConverterPointToOfficeTempPointIfNeeded(plain));
        }

        [Fact]
        public void SyncDataPoint_TakesTheIssueFromThePointWhenNoneIsGiven()
        {
            Guid issue = Guid.NewGuid();
            JOB_INSPECTION_RESULT_ISSUE record = new JOB_INSPECTION_RESULT_ISSUE();
            record.gIssueId = issue;
            IGCInspectionPoint withIssue = Fake<IGCInspectionPoint>.Of((m, a) =>
                m == "get_Item" && a[0] == PointAttributes.InspectionResultIssue ? (object)record : null);
            IGCInspectionPoint withoutIssue = Fake<IGCInspectionPoint>.Of((m, a) => null);

            // The issue argument is Guid.Empty, so the id comes from the gIssueId of the
            // InspectionResultIssue record on withIssue.
            SyncDataPoint fromPoint = new SyncDataPoint(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(),
                Guid.Empty, withIssue, null, default(jobInspectionResultType));
            Assert.Equal(issue, fromPoint.IssueId);
            Guid given = Guid.NewGuid();
            Assert.Equal(given, new SyncDataPoint(Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, given, withIssue, null,
                default(jobInspectionResultType)).IssueId);
            Assert.Equal(Guid.Empty, new SyncDataPoint(Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty, Guid.Empty,
                withoutIssue, null, default(jobInspectionResultType)).IssueId);

            // The copy keeps everything but the design point, and fixes the issue it found.
            IGCPoint design = new LocationPoint(new NLLocation(0, 0, 0), "D");
            SyncDataPoint copy = new SyncDataPoint(fromPoint, design);
            Assert.Same(design, copy.DesignPoint);
            Assert.Equal(fromPoint.ResultId, copy.ResultId);
            Assert.Equal(issue, copy.IssueId);
        }

        /// <summary>
        /// A minimal IPointItem in which only PointName and TimeMeasured differ. PropertyChanged
        /// ignores subscribers, so the items never raise notifications.
        /// </summary>
        private sealed class Item : IPointItem
        {
            public Item(string name, int minute)
            {
                PointName = name;
                // The minute sets the time on one fixed day, so a larger minute means measured
                // later. It must stay within 0–59.
                TimeMeasured = new DateTime(2024, 1, 1, 8, minute, 0);
            }

            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public PointTypeFilter PointType { get { return PointTypeFilter.ptNone; } }
            public string PointName { get; private set; }
            public string PointCode { get { return ""; } }
            public double Northing { get { return 0; } }
            public double Easting { get { return 0; } }
            public double Elevation { get { return 0; } }
            public double AntTargetHeight { get { return 0; } }
            public IGCPoint pointRecord { get { return null; } }
            public DateTime TimeMeasured { get; private set; }
        }

        [Fact]
        public void PointItemCollection_SortsByAColumnThenByTimeMeasured()
        {
            PointItemCollection points = new PointItemCollection();
            // Two items share the name "B", so the tie-break can be seen. They are added out of
            // order so that the result comes from sorting, not from insertion.
            Item late = new Item("B", 30), early = new Item("B", 10), first = new Item("A", 50), other = new Item("C", 0);
            points.Add(late);
            points.Add(other);
            points.Add(first);
            points.Add(early);

            PropertyDescriptor name = TypeDescriptor.GetProperties(typeof(IPointItem))["PointName"];
            ((IBindingList)points).ApplySort(name, ListSortDirection.Ascending);
            // Ascending: A, then the two B items with the earlier time first (10 before 30), then
            // C.
            Assert.Equal(new IPointItem[] { first, early, late, other }, points);
            ((IBindingList)points).ApplySort(name, ListSortDirection.Descending);
            // Descending reverses the tie-break too: the B measured at minute 30 comes before the
            // one at minute 10.
            Assert.Equal(new IPointItem[] { other, late, early, first }, points);

            PropertyDescriptor column;
            ListSortDirection direction;
            // This reports the sort applied last, here the descending sort by PointName.
            points.GetCurrentSortColumnAndDirection(out column, out direction);
            Assert.Same(name, column);
            Assert.Equal(ListSortDirection.Descending, direction);
        }
    }
}
