/*
 * Checks the report container: groups are found and replaced by their numeric id, rows keep their
 * insertion order and highlight flag, and a diagram delegate runs lazily, with its bitmap cached
 * until the report is disposed. Replace swaps a group that has the same id in place and appends
 * one whose id is new. A null argument changes nothing, as the final order assertion shows.
 */
using System.Linq;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.UIControl;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Reports
{
    public class ReportTests
    {
        /// <summary>
        /// Wraps plain text as a fixed smart string, so the assertions compare names through
        /// ToString.
        /// </summary>
        private static NLSmartString T(string text)
        {
            return NLSmartString.FromFixedText(text);
        }

        [Fact]
        public void Report_GetsAndReplacesGroupsById()
        {
            Report report = new Report(T("Stakeout"));
            ReportGroupItem header = new ReportGroupItem(1, T("Header"), T("Job 12"));
            header.AddItem(T("Date"), T("today"));
            header.AddItem(T("Operator"), T("Ann"), true);
            // The body group has a null description and no rows, which is why IsEmpty holds for it
            // below.
            ReportGroupItem body = new ReportGroupItem(2, T("Body"), null);
            report.AddGroupItem(header);
            report.AddGroupItem(body);

            Assert.Same(body, report.GetReportGroupItem(2));
            Assert.Null(report.GetReportGroupItem(3));
            ReportItem[] rows = header.GetReportItems().ToArray();
            Assert.Equal("Date", rows[0].Name.ToString());
            Assert.False(rows[0].Highlight);
            Assert.True(rows[1].Highlight);
            Assert.True(body.IsEmpty());

            ReportGroupDataItem<int> newBody = new ReportGroupDataItem<int>(2, T("Body"), T("v2"), 42);
            newBody.AddItem(new ReportDataItem<string>(T("Point"), T("P1"), "P1-data"));
            // newBody has the same id 2 as body, so it takes body's place in the list instead of
            // being appended.
            report.Replace(newBody);
            ReportGroupItem other = new ReportGroupItem(7, T("Footer"), null);
            // No group has id 7, so this one goes to the end of the list.
            report.Replace(other);
            report.Replace(null);

            Assert.Equal(new[] { header, newBody, other }, report.GetReportGroupItems().ToArray());
            Assert.Same(newBody, report.GetReportGroupItem(2));
            ReportDataItem<string> row = (ReportDataItem<string>)newBody.GetReportItems().Single();
            Assert.Equal("P1-data", row.Data);
            Assert.False(row.Highlight);
        }

        [Fact]
        public void Diagram_IsDrawnOnceAndKept_UntilDisposed()
        {
            int calls = 0;
            Report report = new Report(T("Check"));
            Assert.False(report.HasDiagram);
            Assert.Null(report.GenerateDiagram(false));

            // The counter records how often the delegate runs, and each run returns a new bitmap;
            // the first call to GenerateDiagram is what runs it.
            report.AddDiagram(() => { calls++; return new NLSmartBitmap(20, 10, "diagram " + calls); });

            Assert.True(report.HasDiagram);
            NLSmartBitmap first = report.GenerateDiagram(false);
            Assert.Same(first, report.GenerateDiagram(false));
            Assert.Equal(1, calls);

            // Passing true draws a new bitmap that the caller owns and disposes here, while the
            // cached bitmap stays the one that later false calls return.
            using (NLSmartBitmap fresh = report.GenerateDiagram(true))
            {
                Assert.NotSame(first, fresh);
                Assert.Equal(2, calls);
                Assert.Same(first, report.GenerateDiagram(false));
            }

            // Disposing the report disposes the cached bitmap, so reading its image throws; the
            // second Dispose call must not throw.
            report.Dispose();
            Assert.Throws<System.ObjectDisposedException>(() => first.InternalImage);
            report.Dispose();

            // After Dispose, the cache is empty, so the delegate runs a third time and a new
            // 20-wide bitmap comes back.
            NLSmartBitmap redrawn = report.GenerateDiagram(false);
            Assert.NotSame(first, redrawn);
            Assert.Equal(3, calls);
            Assert.Equal(20, redrawn.Width);
            report.Dispose();
        }
    }
}
