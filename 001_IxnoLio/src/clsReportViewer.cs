/*
 * Loads a Crystal Reports file, points each of its tables at the database named in
 * clsMain.ReportSettings, and fills in queued parameters and company formulas. The report is then
 * sent to a printer or left ready in ReportSource for on-screen display. A caller sets ReportPath
 * and the output properties, then queues each parameter by setting RangeName and RangeValue and
 * calling AddRange, and finally calls ShowReport, which applies the queue and clears it.
 * int_Report_ID and sSpecialFormula let certain reports receive an extra formula or parameter.
 * Failures are shown to the user in a message box, and ShowReport returns false.
 */
using System;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace IxnoLio
{
    /// <summary>
    /// An instance keeps its queued parameters and its last loaded ReportDocument between calls to
    /// ShowReport.
    /// </summary>
    public class clsReportViewer
    {
        internal int int_Report_ID;
        /// <summary>
        /// Text placed in the ReportHeader formula when int_Report_ID is 5, wrapped in double
        /// quotes like the company formulas.
        /// </summary>
        internal string sSpecialFormula;

        //==============================================//
        //======== Report Properties (Class) ===========//
        //==============================================//
        #region  Report Properties (Class)
        /// <summary>
        /// Report Name in Report Viewer (Diamond 2015).
        /// </summary>
        private string sReportName;
        public string ReportName
        {
            get { return this.sReportName; }
            set
            {
                // Whitespace-only text becomes ""; other text is stored unchanged, spaces
                // included. The other string properties here follow the same rule.
                if (value.ToString().Trim() != "")
                {
                    this.sReportName = value;
                }
                else
                {
                    this.sReportName = "";
                }
            }
        }

        /// <summary>
        /// Report Path.
        /// </summary>
        private string sReportPath;
        /// <summary>
        /// Full path of the report file; ShowReport stops with a message box and returns false when
        /// no file exists at this path.
        /// </summary>
        public string ReportPath
        {
            get { return this.sReportPath; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    this.sReportPath = value;
                }
                else
                {
                    this.sReportPath = "";
                }
            }
        }

        /// <summary>
        /// Report Company Name.
        /// </summary>
        private string sCompanyName;
        /// <summary>
        /// Filled by the constructor from clsMain.CompanyData, but ShowReport reads
        /// clsMain.CompanyData directly for its formulas rather than this property.
        /// </summary>
        public string CompanyName
        {
            get { return this.sCompanyName; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    this.sCompanyName = value;
                }
                else
                {
                    this.sCompanyName = "";
                }
            }
        }

        /// <summary>
        /// Report Company Telephone.
        /// </summary>
        private string sCompanyTel;
        /// <summary>
        /// The constructor takes this from CompanyMobile, while the CompanyPhone formula in
        /// ShowReport uses CompanyData.CompanyPhone.
        /// </summary>
        public string CompanyTel
        {
            get { return this.sCompanyTel; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    this.sCompanyTel = value;
                }
                else
                {
                    this.sCompanyTel = "";
                }
            }
        }

        /// <summary>
        /// Report Destination (Screen, Printer)
        /// </summary>
        public enum ReportDestination
        {
            Screen = 0,
            Printer = 1
        }

        /// <summary>
        /// Report Destination (Screen, Printer)
        /// </summary>
        private clsReportViewer.ReportDestination oDestination;
        /// <summary>
        /// Defaults to Screen, the enum's zero value. Only Printer makes ShowReport print; Screen
        /// leaves the loaded document in ReportSource.
        /// </summary>
        public clsReportViewer.ReportDestination Destination
        {
            get { return this.oDestination; }
            set { this.oDestination = value; }
        }

        /// <summary>
        /// Selected Printer's Name in case of destination is Printer.
        /// </summary>
        private string sPrinterName;
        public string PrinterName
        {
            get { return this.sPrinterName; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    this.sPrinterName = value;
                }
                else
                {
                    this.sPrinterName = "";
                }
            }
        }

        /// <summary>
        /// Number of Copies from the selected printer in case of destination is Printer.
        /// </summary>
        private int nNumberofCopies;
        /// <summary>
        /// Passed to PrintToPrinter together with Collate, StartPage and EndPage; all three ints
        /// start at 0 because the constructor does not assign them.
        /// </summary>
        public int NumberofCopies
        {
            get { return this.nNumberofCopies; }
            set
            {
                // An int always formats as non-empty text, so TryParse stores the given number;
                // StartPage and EndPage work the same way.
                if (value.ToString().Trim() != "")
                {
                    Int32.TryParse(value.ToString(), out nNumberofCopies);
                }
                else
                {
                    this.nNumberofCopies = 0;
                }
            }
        }

        /// <summary>
        /// Start page to be printed.
        /// </summary>
        private int nStartPage;
        public int StartPage
        {
            get { return this.nStartPage; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    Int32.TryParse(value.ToString(), out nStartPage);
                }
                else
                {
                    this.nStartPage = 0;
                }
            }
        }

        /// <summary>
        /// End page to be printed.
        /// </summary>
        private int nEndPage;
        public int EndPage
        {
            get { return this.nEndPage; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    Int32.TryParse(value.ToString(), out nEndPage);
                }
                else
                {
                    this.nEndPage = 0;
                }
            }
        }

        /// <summary>
        /// Whether to collate printed copies.
        /// </summary>
        private bool bCollate;
        public bool Collate
        {
            get { return this.bCollate; }
            set { this.bCollate = value; }
        }

        /// <summary>
        /// Struct to handle the report parameters.
        /// </summary>
        private struct Range
        {
            /// <summary>
            /// Must match the name of a parameter defined in the report, because ShowReport passes
            /// it to SetParameterValue.
            /// </summary>
            public string RangeName;
            public string RangeValue;
        }
        /// <summary>
        /// Queue of Range entries filled by AddRange and emptied after ShowReport applies them.
        /// </summary>
        private System.Collections.ArrayList oRangeList;
        /// <summary>
        /// Reused staging struct. Range is a value type, so each ArrayList.Add boxes a copy, and
        /// changing this field for the next parameter does not alter entries already queued.
        /// </summary>
        private clsReportViewer.Range oRangeItem;

        /// <summary>
        /// Range Name (Variable Name From Parameter)
        /// </summary>
        private string sRangeName;
        /// <summary>
        /// Staging value read by AddRange and not cleared afterwards, so a later AddRange without a
        /// new name reuses the previous one.
        /// </summary>
        public string RangeName
        {
            get { return this.sRangeName; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    this.sRangeName = value;
                }
                else
                {
                    this.sRangeName = "";
                }
            }
        }


        /// <summary>
        /// Range Value.
        /// </summary>
        private string sRangeValue;
        public string RangeValue
        {
            get { return this.sRangeValue; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    this.sRangeValue = value;
                }
                else
                {
                    this.sRangeValue = "";
                }
            }
        }

        /// <summary>
        /// Enable / Disable Export Button.
        /// </summary>
        private bool bExportButton;
        public bool ExportButton
        {
            get { return this.bExportButton; }
            set { this.bExportButton = value; }
        }

        /// <summary>
        /// Enable / Disable Print Button.
        /// </summary>
        private bool bPrintButton;
        public bool PrintButton
        {
            get { return this.bPrintButton; }
            set { this.bPrintButton = value; }
        }

        /// <summary>
        /// Set Group Tree.
        /// </summary>
        private bool bGroupTree;
        public bool GroupTree
        {
            get { return this.bGroupTree; }
            set { this.bGroupTree = value; }
        }

        /// <summary>
        /// Set Group Tree Button.
        /// </summary>
        private bool bGroupTreeButton;
        public bool GroupTreeButton
        {
            get { return this.bGroupTreeButton; }
            set { this.bGroupTreeButton = value; }
        }

        /// <summary>
        /// Show / Hide Page Navigation Buttons.
        /// </summary>
        private bool bPageNavigateButtons;
        public bool PageNavigateButtons
        {
            get { return this.bPageNavigateButtons; }
            set { this.bPageNavigateButtons = value; }
        }

        /// <summary>
        /// Enable / Disable First Page Button.
        /// </summary>
        private bool bFirstPageButton;
        public bool FirstPageButton
        {
            get { return this.bFirstPageButton; }
            set { this.bFirstPageButton = value; }
        }

        /// <summary>
        /// Enable / Disable Previous Page Button.
        /// </summary>
        private bool bPreviousPageButton;
        public bool PreviousPageButton
        {
            get { return this.bPreviousPageButton; }
            set { this.bPreviousPageButton = value; }
        }

        /// <summary>
        /// Enable / Disable Next Page Button.
        /// </summary>
        private bool bNextPageButton;
        public bool NextPageButton
        {
            get { return this.bNextPageButton; }
            set { this.bNextPageButton = value; }
        }

        /// <summary>
        /// Enable / Disable Last Page Button.
        /// </summary>
        private bool bLastPageButton;
        public bool LastPageButton
        {
            get { return this.bLastPageButton; }
            set { this.bLastPageButton = value; }
        }

        /// <summary>
        /// Enable / Disable Go To Page Button.
        /// </summary>
        private bool bGoToPageButton;
        public bool GoToPageButton
        {
            get { return this.bGoToPageButton; }
            set { this.bGoToPageButton = value; }
        }

        /// <summary>
        /// Enable / Disable Close Button.
        /// </summary>
        private bool bCloseButton;
        public bool CloseButton
        {
            get { return this.bCloseButton; }
            set { this.bCloseButton = value; }
        }

        /// <summary>
        /// Enable / Disable Text Searching Button.
        /// </summary>
        private bool bTextSearchButton;
        public bool TextSearchButton
        {
            get { return this.bTextSearchButton; }
            set { this.bTextSearchButton = value; }
        }

        /// <summary>
        /// Enable / Disable Zomming Button.
        /// </summary>
        private bool bZoomButton;
        public bool ZoomButton
        {
            get { return this.bZoomButton; }
            set { this.bZoomButton = value; }
        }

        /// <summary>
        /// Enable / Disable Refresh Button.
        /// </summary>
        private bool bRefreshButton;
        public bool RefreshButton
        {
            get { return this.bRefreshButton; }
            set { this.bRefreshButton = value; }
        }

        /// <summary>
        /// Whether to display report tool bar.
        /// </summary>
        private bool bDisplayToolBar;
        public bool DisplayToolBar
        {
            get { return this.bDisplayToolBar; }
            set { this.bDisplayToolBar = value; }
        }

        /// <summary>
        /// Whether to display report status bar.
        /// </summary>
        private bool bDisplayStatusBar;
        public bool DisplayStatusBar
        {
            get { return this.bDisplayStatusBar; }
            set { this.bDisplayStatusBar = value; }
        }

        /// <summary>
        /// Whether to display group tree in report.
        /// </summary>
        private bool bDisplayGroupTree;
        public bool DisplayGroupTree
        {
            get { return this.bDisplayGroupTree; }
            set { this.bDisplayGroupTree = value; }
        }

        /// <summary>
        /// Whether to display back ground edge.
        /// </summary>
        private bool bDisplayBackgroundEdge;
        public bool DisplayBackgroundEdge
        {
            get { return this.bDisplayBackgroundEdge; }
            set { this.bDisplayBackgroundEdge = value; }
        }

        /// <summary>
        /// Whether to save data with report.
        /// </summary>
        private bool bSaveDataWithReport;
        public bool SaveDataWithReport
        {
            get { return this.bSaveDataWithReport; }
            set { this.bSaveDataWithReport = value; }
        }

        /// <summary>
        /// Report Source Document.
        /// </summary>
        private CrystalDecisions.CrystalReports.Engine.ReportDocument oRepDoc;
        /// <summary>
        /// Null until ShowReport runs; each call replaces it with a newly loaded document, which
        /// stays available here after a Screen run.
        /// </summary>
        public CrystalDecisions.CrystalReports.Engine.ReportDocument ReportSource
        {
            get { return this.oRepDoc; }
        }

        /// <summary>
        /// Report Log On Info.
        /// </summary>
        private TableLogOnInfo oLogInfo;
        /// <summary>
        /// After ShowReport this refers to the log-on info of the last table in the report, because
        /// the loop reassigns it for every table.
        /// </summary>
        public TableLogOnInfo LogOnInfo
        {
            get { return this.oLogInfo; }
        }
        #endregion

        //=====================================//
        //======== Class Functions  ===========//
        //=====================================//
        public clsReportViewer()
        {
            // The queue must exist before AddRange is called, so it is created here rather than in
            // ShowReport.
            oRangeList = new System.Collections.ArrayList();
            // clsMain.CompanyData must already be set when a viewer is created.
            CompanyName = clsMain.CompanyData.CompanyName;
            CompanyTel = clsMain.CompanyData.CompanyMobile;
        }

        public void AddRange()
        {
            // Copies the current RangeName and RangeValue into the staging struct and queues the
            // copy; call this once per parameter after setting both values.
            oRangeItem.RangeName = RangeName;
            oRangeItem.RangeValue = RangeValue;
            oRangeList.Add(oRangeItem);
        }

        /// <summary>
        /// Show Report.
        /// </summary>
        /// <returns></returns>
        public bool ShowReport()
        {
            try
            {
                // Checked first, so a missing file produces a right-to-left message box and a
                // false result instead of a load exception.
                if (!System.IO.File.Exists(ReportPath))
                {
                    MessageBox.Show("ملف التقرير غير موجود فى المسار الصحيح.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return false;
                }

                //=======================================//
                oRepDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // Replaced inside the loop by each table's own LogOnInfo; this new instance
                // remains only when the report has no tables.
                oLogInfo = new TableLogOnInfo();

                // OpenReportByTempCopy loads the report from a temporary copy of the file rather
                // than the file itself.
                oRepDoc.Load(ReportPath, OpenReportMethod.OpenReportByTempCopy);

                // Every table gets the same server and database, so all tables of the report must
                // live in the database named in clsMain.ReportSettings.
                foreach (CrystalDecisions.CrystalReports.Engine.Table tbl in oRepDoc.Database.Tables)
                {
                    oLogInfo = tbl.LogOnInfo;
                    oLogInfo.ConnectionInfo.ServerName = clsMain.ReportSettings.strServerName;
                    // With Windows authentication no user name or password is set; otherwise the
                    // SQL login stored in ReportSettings is applied.
                    if (clsMain.ReportSettings.WindowsAuthentication == true)
                    {
                        oLogInfo.ConnectionInfo.IntegratedSecurity = true;
                    }
                    else
                    {
                        oLogInfo.ConnectionInfo.IntegratedSecurity = false;
                        oLogInfo.ConnectionInfo.UserID = clsMain.ReportSettings.strUserID;
                        oLogInfo.ConnectionInfo.Password = clsMain.ReportSettings.strPassword;
                    }
                    oLogInfo.ConnectionInfo.DatabaseName = clsMain.ReportSettings.strDatabaseName;
                    // The edited connection details reach the table through ApplyLogOnInfo, one
                    // table at a time.
                    tbl.ApplyLogOnInfo(oLogInfo);
                }

                //======================================//
                //======== Some Report Formulas ========//
                oRepDoc.VerifyDatabase();
                // Parameters are set only after every table is re-pointed and the database is
                // verified, and each queued name must exist in the report.
                foreach (clsReportViewer.Range oRange in oRangeList)
                {
                    oRepDoc.SetParameterValue(oRange.RangeName, oRange.RangeValue);
                }
                // Each successful call therefore uses only the ranges queued since the previous
                // one; if an exception occurs earlier, the queue is kept and applied again on the
                // next call.
                oRangeList.Clear();
                CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinitions oFormulas = oRepDoc.DataDefinition.FormulaFields;
                CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition oFormulaItem;
                oFormulaItem = oFormulas["CompanyName"];
                // The value is wrapped in double quotes so the formula text is a string literal; a
                // company name of ABC becomes the formula "ABC".
                oFormulaItem.Text = string.Format("\"{0}\"", clsMain.CompanyData.CompanyName);
                oFormulaItem = oFormulas["CompanyPhone"];
                oFormulaItem.Text = string.Format("\"{0}\"", clsMain.CompanyData.CompanyPhone);
                oFormulaItem = oFormulas["CompanyAddress"];
                oFormulaItem.Text = string.Format("\"{0}\"", clsMain.CompanyData.CompanyAddess);
                oFormulaItem = oFormulas["PrintedBy"];
                oFormulaItem.Text = string.Format("\"{0}\"", clsMain.SystemUserName);
                oFormulaItem = oFormulas["LogoPath"];
                oFormulaItem.Text = string.Format("\"{0}\"", clsMain.CompanyData.CompanyLogoPath);
                switch (int_Report_ID)
                {
                    case 5:
                        oFormulaItem = oFormulas["ReportHeader"];
                        oFormulaItem.Text = string.Format("\"{0}\"", this.sSpecialFormula);
                        break;

                    case 9:
                        // Set after the queued ranges, so this value replaces any @ReportID queued
                        // through AddRange.
                        oRepDoc.SetParameterValue("@ReportID", "1");
                        break;

                    default:
                        break;
                }
                // =====================================//
                if (Destination == ReportDestination.Printer)
                {
                    // PrinterName, NumberofCopies, Collate, StartPage and EndPage are read only on
                    // this printer path.
                    oRepDoc.PrintOptions.PrinterName = PrinterName;
                    oRepDoc.PrintToPrinter(NumberofCopies, Collate, StartPage, EndPage);
                }

                // For Screen the method returns true, with the loaded document available through
                // ReportSource.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure in loading, log-on, verification, parameters or printing ends here,
                // and the message shows the exception's Source and Message.
                System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" + "Error source:  " + ex.Source + "\n\r" + "Error description:  " + ex.Message.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
