// Stand-in for the report viewer control of the Crystal Reports runtime (not to be had), for the
// report viewer form that clsReportViewer's report is shown in. It shows the report's file name,
// parameters and formulas as plain text (it draws no report layout). It takes the toolbar and
// display switches of clsReportViewer's options; having no toolbar, it only keeps them.
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox text = new TextBox();
        private object reportSource;

        public CrystalReportViewer()
        {
            text.Multiline = true;
            text.ReadOnly = true;
            text.WordWrap = false;
            text.ScrollBars = ScrollBars.Both;
            text.Dock = DockStyle.Fill;
            Controls.Add(text);
        }

        /// <summary>The ReportDocument shown, as it is when it is set.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ReportDocument document = value as ReportDocument;
                text.Text = document != null ? document.ToText() : Convert.ToString(value);
            }
        }

        public bool ShowExportButton { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowGroupTree { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowPageNavigateButtons { get; set; }
        public bool ShowFirstPageButton { get; set; }
        public bool ShowPreviousPageButton { get; set; }
        public bool ShowNextPageButton { get; set; }
        public bool ShowLastPageButton { get; set; }
        public bool ShowGotoPageButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowTextSearchButton { get; set; }
        public bool ShowZoomButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool DisplayToolbar { get; set; }
        public bool DisplayStatusBar { get; set; }
        public bool DisplayGroupTree { get; set; }
        public bool DisplayBackgroundEdge { get; set; }
        public bool SaveDataWithReport { get; set; }
    }
}
