using System;
using System.Collections.Generic;

using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// 表示一個列印報表，它是由一至多個 ReportGroupItem 組合而成
    /// </summary>
    /// <remarks>
    /// <para>Report 物件實際包含的列印內容是由 ReportGroupItem 構成，例如 HeaderInfo 區的 ReportGroupItem 內容是
    /// 顯示該份報表資料的來源、列印日期等資訊，Body 區的 ReportGroupItem 內容是要印出的真正資料。
    /// 所以若要新增一份報表，就是建立一個 Report 物件，並且加入想要列印的內容(也就是 ReportGroupItem 物件)。</para>
    /// <para>(註: Report 物件若要將其內容列印出來，需使用 ReportPrintDocument 物件)</para>
    /// </remarks>
    public class Report : IDisposable
    {
        /// <summary>
        /// Null means the report has no chart; HasDiagram and GenerateDiagram both rely on this.
        /// </summary>
        private GetReportBitmapHandler getReportBitmapHandler;
        private NLSmartBitmap diagram;
        private List<ReportGroupItem> reportGroupItemList;
        private readonly NLSmartString reportName;

        /// <summary>
        /// 表示此報表是否有繪製圖表
        /// </summary>
        public bool HasDiagram
        {
            get { return (getReportBitmapHandler != null); }
        }

        /// <summary>
        /// 表示此報表的名稱
        /// </summary>
        public NLSmartString ReportName
        {
            get { return reportName; }
        }

        /// <summary>
        /// 建立 Report 物件，並指定報表的名稱
        /// </summary>
        /// <param name="reportName">報表的名稱</param>
        public Report(NLSmartString reportName)
        {
            this.reportGroupItemList = new List<ReportGroupItem>();
            this.getReportBitmapHandler = null;
            this.diagram = null;
            this.reportName = reportName;
        }

        /// <summary>
        /// 建立 Report 物件
        /// </summary>
        public Report() : this(null) { }

        /// <summary>
        /// 因為 Report 物件會使用到非託管記憶體(unmanaged resource)，必須顯示的呼叫此函式以釋放該部分的資源
        /// </summary>
        public void Dispose()
        {
            if (diagram != null)
            {
                //放掉記憶體
                diagram.Dispose();
                // Cleared so a second Dispose does nothing and a later GenerateDiagram(false)
                // draws a new image instead of returning a released one.
                diagram = null;
            }
        }

        /// <summary>
        /// 加入報表的內容
        /// </summary>
        /// <param name="item">一個 ReportGroupItem 物件，它包含的內容會由 Report 物件印出</param>
        public void AddGroupItem(ReportGroupItem item)
        {
            reportGroupItemList.Add(item);
        }

        /// <summary>
        /// 若有需要將報表資料以圖的形式顯示，可使用此函式
        /// </summary>
        /// <param name="getBitmapHandler">該函式是在報表要發出報表圖示資料時呼叫，透過此函式回報報表圖像影像
        /// (請參考 GetReportBitmapHandler 的描述)</param>
        public void AddDiagram(GetReportBitmapHandler getBitmapHandler)
        {
            // Replacing the callback does not clear an image already cached, so
            // GenerateDiagram(false) keeps returning the image from the previous callback until
            // Dispose.
            this.getReportBitmapHandler = getBitmapHandler;
        }

        /// <summary>
        /// 取得報表的圖片
        /// </summary>
        /// <param name="bAlwaysNewDiagram">true 會要求重新呼叫繪圖 function，且不保留產生的圖片</param>
        /// <returns>回報報表圖像(32位元彩色影像)。\n
        /// 若 Report 物件並無加入繪圖，則回報 NULL</returns>
        /// <remarks>
        /// <para>請注意！使用此函式需要做其中一個動作，否則 Report 物件的記憶體將會一直無法被釋放</para>
        /// <para>1. 設定 bAlwaysNewDiagram 為 true</para>
        /// <para>2. 呼叫 Report 物件的 Dispose() 函式</para>
        /// </remarks>
        public NLSmartBitmap GenerateDiagram(bool bAlwaysNewDiagram)
        {
            if (HasDiagram == false)
                {return null;}

            // A fresh image goes straight to the caller and is not cached, so the caller owns it
            // and must dispose it; the cached copy, if any, is left untouched.
            if (bAlwaysNewDiagram == true)
                return this.getReportBitmapHandler();

            // The callback runs at most once per cached image; later calls return the same
            // instance, which Dispose releases, so callers must not dispose it themselves.
            if (diagram == null)
                diagram = this.getReportBitmapHandler();

            NLSmartBitmap reportBitmap = diagram;
            return reportBitmap;
        }

        /// <summary>
        /// 取得報表內容集合(ReportGroupItem)
        /// </summary>
        /// <returns>報表內容集合</returns>
        public IEnumerable<ReportGroupItem> GetReportGroupItems()
        {
            // Items are yielded one at a time, so the list must not be changed while a caller is
            // still enumerating.
            foreach (ReportGroupItem r in this.reportGroupItemList)
                yield return r;
        }

        /// <summary>
        /// 取得報表印出的內容(ReportGroupItem)
        /// </summary>
        /// <param name="displayID">要印出的內容項(ReportGroupItem)之 DisplayID 屬性值。</param>
        /// <returns>null 表示傳入的參數無效</returns>
        public ReportGroupItem GetReportGroupItem(uint displayID)
        {
            foreach (ReportGroupItem r in this.reportGroupItemList)
            {
                // Only the first item with a matching DisplaySetting is returned, since
                // AddGroupItem allows duplicates.
                if (r.DisplaySetting == displayID)
                    return r;
            }

            return null;
        }

        /// <summary>
        /// 以新的內容(ReportGroupItem)取代報表內原本的內容
        /// </summary>
        /// <param name="newItem">要新增至 Report 物件的項目</param>
        /// <remarks>若 Report 內找不到 DisplaySetting 相同的項目(ReportGroupItem)，則將 newItem 加入 Report</remarks>
        public void Replace(ReportGroupItem newItem)
        {
            if (newItem == null)
                {return;}

            // Only the first match is replaced; other items with the same DisplaySetting stay in
            // the list.
            int index = this.reportGroupItemList.FindIndex(
                delegate(ReportGroupItem a) { return (a.DisplaySetting == newItem.DisplaySetting); });

            //找不到 INDEX....加到 Report 物件
            bool b = (index < 0);
            if (b == true)
            {
                // With no match, the new item is appended, so it prints after all existing
                // sections.
                this.reportGroupItemList.Add(newItem);
                return;
            }

            //找到的話，以新傳入的 ITEM 取代 Report 內相關的 ID
            ReportGroupItem old = this.reportGroupItemList[index];
            old = newItem;
            this.reportGroupItemList[index] = old;
        }
    }
}
