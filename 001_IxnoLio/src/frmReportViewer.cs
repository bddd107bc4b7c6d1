using System;
using System.Windows.Forms;

namespace IxnoLio
{
    /// <summary>
    /// Shows a report that clsReportViewer.ShowReport has already loaded and prepared. The viewer
    /// options that the report-ranges screen copies onto clsReportViewer are applied to the
    /// viewer before the report is handed to it.
    /// </summary>
    public partial class frmReportViewer : Form
    {
        /// <summary>
        /// The prepared report and its viewer options. Several viewer windows may share one.
        /// </summary>
        private clsReportViewer oViewer;

        public frmReportViewer(clsReportViewer viewer)
        {
            InitializeComponent();
            this.oViewer = viewer;
        }

        private void frmReportViewer_Load(object sender, EventArgs e)
        {
            // ReportName is the name the report is known by in the viewer.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "عرض التقرير  -  " + oViewer.ReportName;
            }
            else
            {
                this.Text = "Report Viewer  -  " + oViewer.ReportName;
            }

            crViewer.ShowExportButton = oViewer.ExportButton;
            crViewer.ShowPrintButton = oViewer.PrintButton;
            crViewer.ShowGroupTree = oViewer.GroupTree;
            crViewer.ShowGroupTreeButton = oViewer.GroupTreeButton;
            crViewer.ShowPageNavigateButtons = oViewer.PageNavigateButtons;
            crViewer.ShowFirstPageButton = oViewer.FirstPageButton;
            crViewer.ShowPreviousPageButton = oViewer.PreviousPageButton;
            crViewer.ShowNextPageButton = oViewer.NextPageButton;
            crViewer.ShowLastPageButton = oViewer.LastPageButton;
            crViewer.ShowGotoPageButton = oViewer.GoToPageButton;
            crViewer.ShowCloseButton = oViewer.CloseButton;
            crViewer.ShowTextSearchButton = oViewer.TextSearchButton;
            crViewer.ShowZoomButton = oViewer.ZoomButton;
            crViewer.ShowRefreshButton = oViewer.RefreshButton;
            crViewer.DisplayToolbar = oViewer.DisplayToolBar;
            crViewer.DisplayStatusBar = oViewer.DisplayStatusBar;
            crViewer.DisplayGroupTree = oViewer.DisplayGroupTree;
            crViewer.DisplayBackgroundEdge = oViewer.DisplayBackgroundEdge;
            crViewer.SaveDataWithReport = oViewer.SaveDataWithReport;

            // Null when ShowReport failed; the window then stays empty.
            crViewer.ReportSource = oViewer.ReportSource;
        }
    }
}
