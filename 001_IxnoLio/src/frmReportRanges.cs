/*
 * Shows a right-to-left Windows Forms dialog where the user picks filter ranges, a printer and
 * viewer options for one Crystal report chosen by its id, then shows the report on screen or sends
 * it to a printer. The constructor builds the .rpt path from the language prefix and the id, lists
 * the installed printers, and asks clsReportRanges for the report's range records. ShowRanges
 * turns each record into a visible panel stacked on the first tab. On View or Print, SetRanges
 * walks the same records again and passes each range's from/to parameter names and the entered
 * values to the clsReportViewer. SetOption copies the display check boxes to it, and ShowReport
 * runs it with a Screen or Printer destination. The form creates one oRanges and one oViewer and
 * reuses them for every click.
 */
namespace IxnoLio
{
    using CrystalDecisions.Shared;
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Report-range dialog for a single report id. It has three tabs: range panels, printer
    /// settings and viewer display options. The Print and View buttons at the bottom use them, and
    /// so do the Esc, F9 and F10 keys.
    /// </summary>
    public class frmReportRanges : Form
    {
        private IContainer components;
        private Button btnExit;
        private Button btnPrint;
        private Button btnView;
        private Button cmd_CopyReport;
        private Button cmd_MarkAll;
        private Button cmd_ResetAll;
        private Button cmd_SetDefault;
        private ComboBox cmbFStore;
        private ComboBox cmbTStore;
        /// <summary>
        /// Report id as passed to the constructor, untrimmed. The switches in SetRanges,
        /// btnView_Click and the TransID handlers compare against this exact text, for example "11"
        /// or "20".
        /// </summary>
        private string sReportId;
        /// <summary>
        /// File name only, made of the short language prefix followed by the id and ".rpt". It is
        /// handed to oViewer.ReportName.
        /// </summary>
        private string sReportName;
        /// <summary>
        /// Full path of the .rpt file. Print and Copy check that it exists before using it. View
        /// does not check.
        /// </summary>
        private string sReportPath;
        private CheckBox opt_Collate;
        private CheckBox opt_DisplayBackgroundEdge;
        private CheckBox opt_DisplayGroupTree;
        private CheckBox opt_DisplayStatusBar;
        private CheckBox opt_DisplayToolBar;
        private CheckBox opt_SaveDataWithReport;
        private CheckBox opt_ShowCloseButton;
        private CheckBox opt_ShowExportButton;
        private CheckBox opt_ShowFirstPageButton;
        private CheckBox opt_ShowGoToPageButton;
        private CheckBox opt_ShowGroupTree;
        private CheckBox opt_ShowGroupTreeButton;
        private CheckBox opt_ShowLastPageButton;
        private CheckBox opt_ShowNextPageButton;
        private CheckBox opt_ShowPageNavigateButtons;
        private CheckBox opt_ShowPreviousPageButton;
        private CheckBox opt_ShowPrintButton;
        private CheckBox opt_ShowRefreshButton;
        private CheckBox opt_ShowTextSearchButton;
        private CheckBox opt_ShowZoomButton;
        private Label lb_Collate;
        private Label lb_EndPage;
        private Label lb_NumberofCopies;
        private Label lb_PrinterName;
        private Label lb_ReportPath;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lb_StartPage;
        private Label lblFromAccount;
        private Label lblFromDate;
        private Label lblFromNature;
        private Label lblFromType;
        private Label lblReportName;
        private Label lblToAccount;
        private Label lblToDate;
        private Label lblToNature;
        private Label lblToType;
        private ListView list_Printers;
        private NumericUpDown num_NumberofCopies;
        private Panel panel1;
        private Panel pnl;
        private Panel pnlAccount;
        private Panel pnlAccType;
        private Panel pnlBalanceNature;
        private Panel pnlDate;
        private Panel PanelStore;
        private Panel PanelTransID;
        private TabControl tabControl1;
        private TabPage pagPrinting;
        private TabPage pagReport;
        private TabPage pagShow;
        private StatusStrip status_Report;
        private ToolStripStatusLabel status_lb_Data;
        private ToolStripStatusLabel status_lb_Help;
        private TextBox txt_EndPage;
        private TextBox txt_ReportPath;
        private TextBox txt_StartPage;
        /// <summary>
        /// Source of the range records for this report. FindReport loads the report and Retrieve
        /// steps through its ranges, exposing RangeName, the Arabic labels and the From/To
        /// parameter names of the current record.
        /// </summary>
        private clsReportRanges oRanges;
        /// <summary>
        /// Viewer settings object shared by View and Print. It collects the ranges, the display
        /// options, the printer and page settings, and then ShowReport renders it.
        /// </summary>
        private clsReportViewer oViewer;
        private DateTimePicker dtpFromDate;
        private DateTimePicker dtpToDate;
        private MaskedTextBox txtFromHijriDate;
        private MaskedTextBox txtToHijriDate;
        private SmartTextBox.SmartTextBox txtFromAccount;
        private SmartTextBox.SmartTextBox txtToAccount;
        private SmartTextBox.SmartTextBox txtFromNature;
        private SmartTextBox.SmartTextBox txtToNature;
        private SmartTextBox.SmartTextBox txtFromType;
        private SmartTextBox.SmartTextBox txtToType;
        private SmartTextBox.SmartTextBox txtFromTransID;
        private SmartTextBox.SmartTextBox txtToTransID;
        /// <summary>
        /// Holds the printer icon drawn at image index 0 for every entry in list_Printers.
        /// </summary>
        private ImageList imageList1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

        /// <summary>
        /// Disposes the designer container when the form is disposed, which releases imageList1,
        /// the one component created with this.components as its container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. All six range panels start hidden and get placed by ShowRanges. The
        /// Tag of each display check box is "1" or "0", and cmd_SetDefault uses it to restore the
        /// default ticks. The copies box has both its minimum and its value set to 1 (new decimal
        /// with low bits 1), so collate starts disabled. KeyPreview is on so that the form's
        /// KeyDown sees Esc, F9 and F10 before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportRanges));
            this.pnl = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pagReport = new System.Windows.Forms.TabPage();
            this.PanelStore = new System.Windows.Forms.Panel();
            this.cmbTStore = new System.Windows.Forms.ComboBox();
            this.cmbFStore = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.PanelTransID = new System.Windows.Forms.Panel();
            this.txtToTransID = new SmartTextBox.SmartTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFromTransID = new SmartTextBox.SmartTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlBalanceNature = new System.Windows.Forms.Panel();
            this.txtToNature = new SmartTextBox.SmartTextBox();
            this.lblToNature = new System.Windows.Forms.Label();
            this.txtFromNature = new SmartTextBox.SmartTextBox();
            this.lblFromNature = new System.Windows.Forms.Label();
            this.pnlAccType = new System.Windows.Forms.Panel();
            this.txtToType = new SmartTextBox.SmartTextBox();
            this.lblToType = new System.Windows.Forms.Label();
            this.txtFromType = new SmartTextBox.SmartTextBox();
            this.lblFromType = new System.Windows.Forms.Label();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.txtToHijriDate = new System.Windows.Forms.MaskedTextBox();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.txtFromHijriDate = new System.Windows.Forms.MaskedTextBox();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.pnlAccount = new System.Windows.Forms.Panel();
            this.txtToAccount = new SmartTextBox.SmartTextBox();
            this.lblToAccount = new System.Windows.Forms.Label();
            this.txtFromAccount = new SmartTextBox.SmartTextBox();
            this.lblFromAccount = new System.Windows.Forms.Label();
            this.pagPrinting = new System.Windows.Forms.TabPage();
            this.list_Printers = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txt_EndPage = new System.Windows.Forms.TextBox();
            this.txt_StartPage = new System.Windows.Forms.TextBox();
            this.lb_EndPage = new System.Windows.Forms.Label();
            this.lb_StartPage = new System.Windows.Forms.Label();
            this.lb_Collate = new System.Windows.Forms.Label();
            this.opt_Collate = new System.Windows.Forms.CheckBox();
            this.num_NumberofCopies = new System.Windows.Forms.NumericUpDown();
            this.lb_NumberofCopies = new System.Windows.Forms.Label();
            this.lb_PrinterName = new System.Windows.Forms.Label();
            this.pagShow = new System.Windows.Forms.TabPage();
            this.cmd_CopyReport = new System.Windows.Forms.Button();
            this.cmd_SetDefault = new System.Windows.Forms.Button();
            this.cmd_ResetAll = new System.Windows.Forms.Button();
            this.cmd_MarkAll = new System.Windows.Forms.Button();
            this.lb_ReportPath = new System.Windows.Forms.Label();
            this.txt_ReportPath = new System.Windows.Forms.TextBox();
            this.opt_SaveDataWithReport = new System.Windows.Forms.CheckBox();
            this.opt_DisplayBackgroundEdge = new System.Windows.Forms.CheckBox();
            this.opt_DisplayGroupTree = new System.Windows.Forms.CheckBox();
            this.opt_DisplayStatusBar = new System.Windows.Forms.CheckBox();
            this.opt_DisplayToolBar = new System.Windows.Forms.CheckBox();
            this.opt_ShowRefreshButton = new System.Windows.Forms.CheckBox();
            this.opt_ShowZoomButton = new System.Windows.Forms.CheckBox();
            this.opt_ShowTextSearchButton = new System.Windows.Forms.CheckBox();
            this.opt_ShowCloseButton = new System.Windows.Forms.CheckBox();
            this.opt_ShowGoToPageButton = new System.Windows.Forms.CheckBox();
            this.opt_ShowLastPageButton = new System.Windows.Forms.CheckBox();
            this.opt_ShowNextPageButton = new System.Windows.Forms.CheckBox();
            this.opt_ShowPreviousPageButton = new System.Windows.Forms.CheckBox();
            this.opt_ShowFirstPageButton = new System.Windows.Forms.CheckBox();
            this.opt_ShowPageNavigateButtons = new System.Windows.Forms.CheckBox();
            this.opt_ShowGroupTreeButton = new System.Windows.Forms.CheckBox();
            this.opt_ShowGroupTree = new System.Windows.Forms.CheckBox();
            this.opt_ShowPrintButton = new System.Windows.Forms.CheckBox();
            this.opt_ShowExportButton = new System.Windows.Forms.CheckBox();
            this.lblReportName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.status_Report = new System.Windows.Forms.StatusStrip();
            this.status_lb_Help = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_lb_Data = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnl.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pagReport.SuspendLayout();
            this.PanelStore.SuspendLayout();
            this.PanelTransID.SuspendLayout();
            this.pnlBalanceNature.SuspendLayout();
            this.pnlAccType.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.pnlAccount.SuspendLayout();
            this.pagPrinting.SuspendLayout();
            this.num_NumberofCopies.BeginInit();
            this.pagShow.SuspendLayout();
            this.panel1.SuspendLayout();
            this.status_Report.SuspendLayout();
            this.SuspendLayout();
            this.pnl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnl.BorderStyle = BorderStyle.FixedSingle;
            this.pnl.Controls.Add(this.tabControl1);
            this.pnl.Location = new Point(12, 0x47);
            this.pnl.Name = "pnl";
            this.pnl.Size = new Size(0x2e1, 0x161);
            this.pnl.TabIndex = 1;
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.pagReport);
            this.tabControl1.Controls.Add(this.pagPrinting);
            this.tabControl1.Controls.Add(this.pagShow);
            this.tabControl1.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            this.tabControl1.Location = new Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x2d9, 0x159);
            this.tabControl1.TabIndex = 0;
            this.pagReport.AutoScroll = true;
            this.pagReport.BackColor = SystemColors.Control;
            this.pagReport.Controls.Add(this.PanelStore);
            this.pagReport.Controls.Add(this.PanelTransID);
            this.pagReport.Controls.Add(this.pnlBalanceNature);
            this.pagReport.Controls.Add(this.pnlAccType);
            this.pagReport.Controls.Add(this.pnlDate);
            this.pagReport.Controls.Add(this.pnlAccount);
            this.pagReport.Location = new Point(4, 0x16);
            this.pagReport.Name = "pagReport";
            this.pagReport.Padding = new System.Windows.Forms.Padding(3);
            this.pagReport.Size = new Size(0x2d1, 0x13f);
            this.pagReport.TabIndex = 0;
            this.pagReport.Text = "إعدادات التقرير";
            this.PanelStore.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.PanelStore.BorderStyle = BorderStyle.FixedSingle;
            this.PanelStore.Controls.Add(this.cmbTStore);
            this.PanelStore.Controls.Add(this.cmbFStore);
            this.PanelStore.Controls.Add(this.label3);
            this.PanelStore.Controls.Add(this.label4);
            this.PanelStore.Location = new Point(7, 0xac);
            this.PanelStore.Name = "PanelStore";
            this.PanelStore.Size = new Size(0x2bb, 0x1d);
            this.PanelStore.TabIndex = 5;
            this.PanelStore.Visible = false;
            this.cmbTStore.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbTStore.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbTStore.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTStore.FormattingEnabled = true;
            this.cmbTStore.Location = new Point(0x53, 4);
            this.cmbTStore.Name = "cmbTStore";
            this.cmbTStore.Size = new Size(0x7a, 0x15);
            this.cmbTStore.TabIndex = 4;
            this.cmbFStore.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbFStore.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbFStore.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFStore.FormattingEnabled = true;
            this.cmbFStore.Location = new Point(0x1a6, 4);
            this.cmbFStore.Name = "cmbFStore";
            this.cmbFStore.Size = new Size(0x7a, 0x15);
            this.cmbFStore.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 8f);
            this.label3.Location = new Point(0xd4, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x34, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "الى مخزن";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 8f);
            this.label4.Location = new Point(550, 9);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x31, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "من مخزن";
            this.PanelTransID.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.PanelTransID.BorderStyle = BorderStyle.FixedSingle;
            this.PanelTransID.Controls.Add(this.txtToTransID);
            this.PanelTransID.Controls.Add(this.label1);
            this.PanelTransID.Controls.Add(this.txtFromTransID);
            this.PanelTransID.Controls.Add(this.label2);
            this.PanelTransID.Location = new Point(7, 0x8b);
            this.PanelTransID.Name = "PanelTransID";
            this.PanelTransID.Size = new Size(0x2bb, 0x1d);
            this.PanelTransID.TabIndex = 4;
            this.PanelTransID.Visible = false;
            this.txtToTransID.DefaultText = null;
            this.txtToTransID.Location = new Point(0x54, 4);
            this.txtToTransID.Name = "txtToTransID";
            this.txtToTransID.NextNavigate = true;
            this.txtToTransID.NumericBox = false;
            this.txtToTransID.RightToLeft = RightToLeft.Yes;
            this.txtToTransID.Size = new System.Drawing.Size(0x7a, 20);
            this.txtToTransID.TabIndex = 3;
            this.txtToTransID.UsedForCoding = false;
            this.txtToTransID.Enter += new System.EventHandler(this.txtToTransID_Enter);
            this.txtToTransID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToTransID_KeyDown);
            this.txtToTransID.Leave += new System.EventHandler(this.txtToTransID_Leave);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8f);
            this.label1.Location = new Point(0xd4, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2d, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "الى اذن ";
            this.txtFromTransID.DefaultText = null;
            this.txtFromTransID.Location = new Point(0x1a6, 4);
            this.txtFromTransID.Name = "txtFromTransID";
            this.txtFromTransID.NextNavigate = true;
            this.txtFromTransID.NumericBox = false;
            this.txtFromTransID.RightToLeft = RightToLeft.Yes;
            this.txtFromTransID.Size = new System.Drawing.Size(0x7a, 20);
            this.txtFromTransID.TabIndex = 1;
            this.txtFromTransID.UsedForCoding = false;
            this.txtFromTransID.Enter += new System.EventHandler(this.txtFromTransID_Enter);
            this.txtFromTransID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFromTransID_KeyDown);
            this.txtFromTransID.Leave += new System.EventHandler(this.txtFromTransID_Leave);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 8f);
            this.label2.Location = new Point(550, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x27, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "من اذن";
            this.pnlBalanceNature.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.pnlBalanceNature.BorderStyle = BorderStyle.FixedSingle;
            this.pnlBalanceNature.Controls.Add(this.txtToNature);
            this.pnlBalanceNature.Controls.Add(this.lblToNature);
            this.pnlBalanceNature.Controls.Add(this.txtFromNature);
            this.pnlBalanceNature.Controls.Add(this.lblFromNature);
            this.pnlBalanceNature.Location = new Point(7, 0x6a);
            this.pnlBalanceNature.Name = "pnlBalanceNature";
            this.pnlBalanceNature.Size = new Size(0x2bc, 0x1d);
            this.pnlBalanceNature.TabIndex = 3;
            this.pnlBalanceNature.Visible = false;
            this.txtToNature.DefaultText = null;
            this.txtToNature.Location = new Point(0x54, 4);
            this.txtToNature.Name = "txtToNature";
            this.txtToNature.NextNavigate = true;
            this.txtToNature.NumericBox = false;
            this.txtToNature.RightToLeft = RightToLeft.Yes;
            this.txtToNature.Size = new System.Drawing.Size(0x7a, 20);
            this.txtToNature.TabIndex = 3;
            this.txtToNature.UsedForCoding = false;
            this.txtToNature.Enter += new System.EventHandler(this.txtToNature_Enter);
            this.txtToNature.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToNature_KeyDown);
            this.txtToNature.Leave += new System.EventHandler(this.txtToNature_Leave);
            this.lblToNature.AutoSize = true;
            this.lblToNature.Font = new Font("Tahoma", 8f);
            this.lblToNature.Location = new Point(0xd4, 7);
            this.lblToNature.Name = "lblToNature";
            this.lblToNature.Size = new Size(80, 13);
            this.lblToNature.TabIndex = 2;
            this.lblToNature.Text = "إلى طبيعة رصيد";
            this.txtFromNature.DefaultText = null;
            this.txtFromNature.Location = new Point(0x1a6, 4);
            this.txtFromNature.Name = "txtFromNature";
            this.txtFromNature.NextNavigate = true;
            this.txtFromNature.NumericBox = false;
            this.txtFromNature.RightToLeft = RightToLeft.Yes;
            this.txtFromNature.Size = new System.Drawing.Size(0x7a, 20);
            this.txtFromNature.TabIndex = 1;
            this.txtFromNature.UsedForCoding = false;
            this.txtFromNature.Enter += new System.EventHandler(this.txtFromNature_Enter);
            this.txtFromNature.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFromNature_KeyDown);
            this.txtFromNature.Leave += new System.EventHandler(this.txtFromNature_Leave);
            this.lblFromNature.AutoSize = true;
            this.lblFromNature.Font = new Font("Tahoma", 8f);
            this.lblFromNature.Location = new Point(550, 7);
            this.lblFromNature.Name = "lblFromNature";
            this.lblFromNature.Size = new Size(0x4d, 13);
            this.lblFromNature.TabIndex = 0;
            this.lblFromNature.Text = "من طبيعة رصيد";
            this.pnlAccType.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.pnlAccType.BorderStyle = BorderStyle.FixedSingle;
            this.pnlAccType.Controls.Add(this.txtToType);
            this.pnlAccType.Controls.Add(this.lblToType);
            this.pnlAccType.Controls.Add(this.txtFromType);
            this.pnlAccType.Controls.Add(this.lblFromType);
            this.pnlAccType.Location = new Point(7, 0x49);
            this.pnlAccType.Name = "pnlAccType";
            this.pnlAccType.Size = new Size(0x2bc, 0x1d);
            this.pnlAccType.TabIndex = 2;
            this.pnlAccType.Visible = false;
            this.txtToType.DefaultText = null;
            this.txtToType.Location = new Point(0x54, 4);
            this.txtToType.Name = "txtToType";
            this.txtToType.NextNavigate = true;
            this.txtToType.NumericBox = false;
            this.txtToType.RightToLeft = RightToLeft.Yes;
            this.txtToType.Size = new System.Drawing.Size(0x7a, 20);
            this.txtToType.TabIndex = 3;
            this.txtToType.UsedForCoding = false;
            this.txtToType.Enter += new System.EventHandler(this.txtToType_Enter);
            this.txtToType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToType_KeyDown);
            this.txtToType.Leave += new System.EventHandler(this.txtToType_Leave);
            this.lblToType.AutoSize = true;
            this.lblToType.Font = new Font("Tahoma", 8f);
            this.lblToType.Location = new Point(0xd4, 7);
            this.lblToType.Name = "lblToType";
            this.lblToType.Size = new Size(0x4c, 13);
            this.lblToType.TabIndex = 2;
            this.lblToType.Text = "إلى نوع حساب";
            this.txtFromType.DefaultText = null;
            this.txtFromType.Location = new Point(0x1a6, 4);
            this.txtFromType.Name = "txtFromType";
            this.txtFromType.NextNavigate = true;
            this.txtFromType.NumericBox = false;
            this.txtFromType.RightToLeft = RightToLeft.Yes;
            this.txtFromType.Size = new System.Drawing.Size(0x7a, 20);
            this.txtFromType.TabIndex = 1;
            this.txtFromType.UsedForCoding = false;
            this.txtFromType.Enter += new System.EventHandler(this.txtFromType_Enter);
            this.txtFromType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFromType_KeyDown);
            this.txtFromType.Leave += new System.EventHandler(this.txtFromType_Leave);
            this.lblFromType.AutoSize = true;
            this.lblFromType.Font = new Font("Tahoma", 8f);
            this.lblFromType.Location = new Point(550, 7);
            this.lblFromType.Name = "lblFromType";
            this.lblFromType.Size = new Size(0x49, 13);
            this.lblFromType.TabIndex = 0;
            this.lblFromType.Text = "من نوع حساب";
            this.pnlDate.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.pnlDate.BorderStyle = BorderStyle.FixedSingle;
            this.pnlDate.Controls.Add(this.txtToHijriDate);
            this.pnlDate.Controls.Add(this.dtpToDate);
            this.pnlDate.Controls.Add(this.txtFromHijriDate);
            this.pnlDate.Controls.Add(this.dtpFromDate);
            this.pnlDate.Controls.Add(this.lblToDate);
            this.pnlDate.Controls.Add(this.lblFromDate);
            this.pnlDate.Location = new Point(7, 40);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new Size(0x2bc, 0x1d);
            this.pnlDate.TabIndex = 1;
            this.pnlDate.Visible = false;
            this.txtToHijriDate.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtToHijriDate.Location = new Point(5, 3);
            this.txtToHijriDate.Mask = "00/00/0000";
            this.txtToHijriDate.Name = "txtToHijriDate";
            this.txtToHijriDate.RightToLeft = RightToLeft.Yes;
            this.txtToHijriDate.Size = new Size(0x4b, 0x15);
            this.txtToHijriDate.TabIndex = 5;
            this.dtpToDate.Checked = false;
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpToDate.Format = DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new Point(0x54, 3);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.RightToLeft = RightToLeft.Yes;
            this.dtpToDate.RightToLeftLayout = true;
            this.dtpToDate.ShowCheckBox = true;
            this.dtpToDate.Size = new Size(0x7a, 0x15);
            this.dtpToDate.TabIndex = 4;
            this.txtFromHijriDate.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtFromHijriDate.Location = new Point(0x157, 4);
            this.txtFromHijriDate.Mask = "00/00/0000";
            this.txtFromHijriDate.Name = "txtFromHijriDate";
            this.txtFromHijriDate.RightToLeft = RightToLeft.Yes;
            this.txtFromHijriDate.Size = new Size(0x4b, 0x15);
            this.txtFromHijriDate.TabIndex = 2;
            this.dtpFromDate.Checked = false;
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpFromDate.Format = DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new Point(0x1a6, 4);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.RightToLeft = RightToLeft.Yes;
            this.dtpFromDate.RightToLeftLayout = true;
            this.dtpFromDate.ShowCheckBox = true;
            this.dtpFromDate.Size = new Size(0x7a, 0x15);
            this.dtpFromDate.TabIndex = 1;
            this.lblToDate.AutoSize = true;
            this.lblToDate.Font = new Font("Tahoma", 8f);
            this.lblToDate.Location = new Point(0xd4, 6);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new Size(0x30, 13);
            this.lblToDate.TabIndex = 3;
            this.lblToDate.Text = "إلى تاريخ";
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Font = new Font("Tahoma", 8f);
            this.lblFromDate.Location = new Point(0x227, 7);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new Size(0x2d, 13);
            this.lblFromDate.TabIndex = 0;
            this.lblFromDate.Text = "من تاريخ";
            this.pnlAccount.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.pnlAccount.BorderStyle = BorderStyle.FixedSingle;
            this.pnlAccount.Controls.Add(this.txtToAccount);
            this.pnlAccount.Controls.Add(this.lblToAccount);
            this.pnlAccount.Controls.Add(this.txtFromAccount);
            this.pnlAccount.Controls.Add(this.lblFromAccount);
            this.pnlAccount.Location = new Point(7, 7);
            this.pnlAccount.Name = "pnlAccount";
            this.pnlAccount.Size = new Size(0x2bc, 0x1d);
            this.pnlAccount.TabIndex = 0;
            this.pnlAccount.Visible = false;
            this.txtToAccount.DefaultText = null;
            this.txtToAccount.Location = new Point(0x54, 4);
            this.txtToAccount.Name = "txtToAccount";
            this.txtToAccount.NextNavigate = true;
            this.txtToAccount.NumericBox = false;
            this.txtToAccount.RightToLeft = RightToLeft.Yes;
            this.txtToAccount.Size = new System.Drawing.Size(0x7a, 20);
            this.txtToAccount.TabIndex = 3;
            this.txtToAccount.UsedForCoding = false;
            this.txtToAccount.Enter += new System.EventHandler(this.txtToAccount_Enter);
            this.txtToAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToAccount_KeyDown);
            this.txtToAccount.Leave += new System.EventHandler(this.txtToAccount_Leave);
            this.lblToAccount.AutoSize = true;
            this.lblToAccount.Font = new Font("Tahoma", 8f);
            this.lblToAccount.Location = new Point(0xd4, 7);
            this.lblToAccount.Name = "lblToAccount";
            this.lblToAccount.Size = new Size(0x37, 13);
            this.lblToAccount.TabIndex = 2;
            this.lblToAccount.Text = "من حساب";
            this.txtFromAccount.DefaultText = null;
            this.txtFromAccount.Location = new Point(0x1a6, 4);
            this.txtFromAccount.Name = "txtFromAccount";
            this.txtFromAccount.NextNavigate = true;
            this.txtFromAccount.NumericBox = false;
            this.txtFromAccount.RightToLeft = RightToLeft.Yes;
            this.txtFromAccount.Size = new System.Drawing.Size(0x7a, 20);
            this.txtFromAccount.TabIndex = 1;
            this.txtFromAccount.UsedForCoding = false;
            this.txtFromAccount.Enter += new System.EventHandler(this.txtFromAccount_Enter);
            this.txtFromAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFromAccount_KeyDown);
            this.txtFromAccount.Leave += new System.EventHandler(this.txtFromAccount_Leave);
            this.lblFromAccount.AutoSize = true;
            this.lblFromAccount.Font = new Font("Tahoma", 8f);
            this.lblFromAccount.Location = new Point(550, 7);
            this.lblFromAccount.Name = "lblFromAccount";
            this.lblFromAccount.Size = new Size(0x37, 13);
            this.lblFromAccount.TabIndex = 0;
            this.lblFromAccount.Text = "من حساب";
            this.pagPrinting.BackColor = SystemColors.Control;
            this.pagPrinting.Controls.Add(this.list_Printers);
            this.pagPrinting.Controls.Add(this.txt_EndPage);
            this.pagPrinting.Controls.Add(this.txt_StartPage);
            this.pagPrinting.Controls.Add(this.lb_EndPage);
            this.pagPrinting.Controls.Add(this.lb_StartPage);
            this.pagPrinting.Controls.Add(this.lb_Collate);
            this.pagPrinting.Controls.Add(this.opt_Collate);
            this.pagPrinting.Controls.Add(this.num_NumberofCopies);
            this.pagPrinting.Controls.Add(this.lb_NumberofCopies);
            this.pagPrinting.Controls.Add(this.lb_PrinterName);
            this.pagPrinting.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.pagPrinting.Location = new Point(4, 0x16);
            this.pagPrinting.Name = "pagPrinting";
            this.pagPrinting.Padding = new System.Windows.Forms.Padding(3);
            this.pagPrinting.Size = new System.Drawing.Size(0x2d1, 0x13f);
            this.pagPrinting.TabIndex = 1;
            this.pagPrinting.Text = "إعدادات الطابعة";
            this.list_Printers.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.list_Printers.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.list_Printers.HideSelection = false;
            this.list_Printers.LargeImageList = this.imageList1;
            this.list_Printers.Location = new Point(6, 0x13);
            this.list_Printers.MultiSelect = false;
            this.list_Printers.Name = "list_Printers";
            this.list_Printers.RightToLeft = RightToLeft.Yes;
            this.list_Printers.RightToLeftLayout = true;
            this.list_Printers.Size = new System.Drawing.Size(0x2c5, 0x63);
            this.list_Printers.TabIndex = 20;
            this.list_Printers.UseCompatibleStateImageBehavior = false;
            this.columnHeader1.Text = "22";
            this.columnHeader2.Text = "66";
            this.columnHeader2.TextAlign = HorizontalAlignment.Right;
            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1344675091_printer.png");
            this.txt_EndPage.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txt_EndPage.Location = new Point(0x21f, 0xc6);
            this.txt_EndPage.Name = "txt_EndPage";
            this.txt_EndPage.RightToLeft = RightToLeft.Yes;
            this.txt_EndPage.Size = new System.Drawing.Size(0x4a, 0x15);
            this.txt_EndPage.TabIndex = 0x13;
            this.txt_StartPage.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txt_StartPage.Location = new Point(0x21f, 0xab);
            this.txt_StartPage.Name = "txt_StartPage";
            this.txt_StartPage.RightToLeft = RightToLeft.Yes;
            this.txt_StartPage.Size = new System.Drawing.Size(0x4a, 0x15);
            this.txt_StartPage.TabIndex = 0x12;
            this.lb_EndPage.AutoSize = true;
            this.lb_EndPage.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_EndPage.Location = new Point(0x284, 200);
            this.lb_EndPage.Name = "lb_EndPage";
            this.lb_EndPage.RightToLeft = RightToLeft.Yes;
            this.lb_EndPage.Size = new System.Drawing.Size(0x37, 13);
            this.lb_EndPage.TabIndex = 0x11;
            this.lb_EndPage.Text = "إلى صفحة";
            this.lb_StartPage.AutoSize = true;
            this.lb_StartPage.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_StartPage.Location = new Point(0x284, 0xae);
            this.lb_StartPage.Name = "lb_StartPage";
            this.lb_StartPage.RightToLeft = RightToLeft.Yes;
            this.lb_StartPage.Size = new System.Drawing.Size(0x34, 13);
            this.lb_StartPage.TabIndex = 0x10;
            this.lb_StartPage.Text = "من صفحة";
            this.lb_Collate.AutoSize = true;
            this.lb_Collate.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_Collate.Location = new Point(0x284, 0x97);
            this.lb_Collate.Name = "lb_Collate";
            this.lb_Collate.RightToLeft = RightToLeft.Yes;
            this.lb_Collate.Size = new System.Drawing.Size(0x41, 13);
            this.lb_Collate.TabIndex = 15;
            this.lb_Collate.Text = "نسخ مجمعة";
            this.opt_Collate.AutoSize = true;
            this.opt_Collate.Checked = true;
            this.opt_Collate.CheckState = CheckState.Checked;
            this.opt_Collate.Enabled = false;
            this.opt_Collate.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_Collate.Location = new Point(0x25a, 0x97);
            this.opt_Collate.Name = "opt_Collate";
            this.opt_Collate.Size = new System.Drawing.Size(15, 14);
            this.opt_Collate.TabIndex = 14;
            this.opt_Collate.UseVisualStyleBackColor = true;
            this.num_NumberofCopies.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.num_NumberofCopies.Location = new Point(0x23c, 0x7c);
            NumericUpDown num = this.num_NumberofCopies;
            int[] bits = new int[4];
            bits[0] = 1;
            num.Minimum = new decimal(bits);
            this.num_NumberofCopies.Name = "num_NumberofCopies";
            this.num_NumberofCopies.RightToLeft = RightToLeft.Yes;
            this.num_NumberofCopies.Size = new Size(0x2d, 0x15);
            this.num_NumberofCopies.TabIndex = 13;
            num = this.num_NumberofCopies;
            bits = new int[4];
            bits[0] = 1;
            num.Value = new decimal(bits);
            this.num_NumberofCopies.ValueChanged += new System.EventHandler(this.num_NumberofCopies_ValueChanged);
            this.lb_NumberofCopies.AutoSize = true;
            this.lb_NumberofCopies.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_NumberofCopies.Location = new Point(0x284, 0x7e);
            this.lb_NumberofCopies.Name = "lb_NumberofCopies";
            this.lb_NumberofCopies.RightToLeft = RightToLeft.Yes;
            this.lb_NumberofCopies.Size = new System.Drawing.Size(0x3a, 13);
            this.lb_NumberofCopies.TabIndex = 12;
            this.lb_NumberofCopies.Text = "عدد النسخ";
            this.lb_PrinterName.AutoSize = true;
            this.lb_PrinterName.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_PrinterName.ForeColor = Color.RoyalBlue;
            this.lb_PrinterName.Location = new Point(0x284, 3);
            this.lb_PrinterName.Name = "lb_PrinterName";
            this.lb_PrinterName.RightToLeft = RightToLeft.Yes;
            this.lb_PrinterName.Size = new System.Drawing.Size(0x4a, 13);
            this.lb_PrinterName.TabIndex = 11;
            this.lb_PrinterName.Text = "اختيار الطابعة :";
            this.pagShow.AutoScroll = true;
            this.pagShow.BackColor = SystemColors.Control;
            this.pagShow.Controls.Add(this.cmd_CopyReport);
            this.pagShow.Controls.Add(this.cmd_SetDefault);
            this.pagShow.Controls.Add(this.cmd_ResetAll);
            this.pagShow.Controls.Add(this.cmd_MarkAll);
            this.pagShow.Controls.Add(this.lb_ReportPath);
            this.pagShow.Controls.Add(this.txt_ReportPath);
            this.pagShow.Controls.Add(this.opt_SaveDataWithReport);
            this.pagShow.Controls.Add(this.opt_DisplayBackgroundEdge);
            this.pagShow.Controls.Add(this.opt_DisplayGroupTree);
            this.pagShow.Controls.Add(this.opt_DisplayStatusBar);
            this.pagShow.Controls.Add(this.opt_DisplayToolBar);
            this.pagShow.Controls.Add(this.opt_ShowRefreshButton);
            this.pagShow.Controls.Add(this.opt_ShowZoomButton);
            this.pagShow.Controls.Add(this.opt_ShowTextSearchButton);
            this.pagShow.Controls.Add(this.opt_ShowCloseButton);
            this.pagShow.Controls.Add(this.opt_ShowGoToPageButton);
            this.pagShow.Controls.Add(this.opt_ShowLastPageButton);
            this.pagShow.Controls.Add(this.opt_ShowNextPageButton);
            this.pagShow.Controls.Add(this.opt_ShowPreviousPageButton);
            this.pagShow.Controls.Add(this.opt_ShowFirstPageButton);
            this.pagShow.Controls.Add(this.opt_ShowPageNavigateButtons);
            this.pagShow.Controls.Add(this.opt_ShowGroupTreeButton);
            this.pagShow.Controls.Add(this.opt_ShowGroupTree);
            this.pagShow.Controls.Add(this.opt_ShowPrintButton);
            this.pagShow.Controls.Add(this.opt_ShowExportButton);
            this.pagShow.Location = new Point(4, 0x16);
            this.pagShow.Name = "pagShow";
            this.pagShow.Padding = new System.Windows.Forms.Padding(3);
            this.pagShow.Size = new System.Drawing.Size(0x2d1, 0x13f);
            this.pagShow.TabIndex = 2;
            this.pagShow.Text = "إعدادات العرض";
            this.cmd_CopyReport.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmd_CopyReport.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmd_CopyReport.Location = new Point(6, 0x11d);
            this.cmd_CopyReport.Name = "cmd_CopyReport";
            this.cmd_CopyReport.Size = new System.Drawing.Size(0x73, 0x1c);
            this.cmd_CopyReport.TabIndex = 50;
            this.cmd_CopyReport.Text = "نسخ التقرير";
            this.cmd_CopyReport.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.cmd_CopyReport.UseVisualStyleBackColor = true;
            this.cmd_CopyReport.Click += new System.EventHandler(this.cmd_CopyReport_Click);
            this.cmd_SetDefault.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmd_SetDefault.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmd_SetDefault.Location = new Point(0x7d, 0x11d);
            this.cmd_SetDefault.Name = "cmd_SetDefault";
            this.cmd_SetDefault.Size = new System.Drawing.Size(0x73, 0x1c);
            this.cmd_SetDefault.TabIndex = 0x31;
            this.cmd_SetDefault.Text = "الوضع الأصلى";
            this.cmd_SetDefault.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.cmd_SetDefault.UseVisualStyleBackColor = true;
            this.cmd_SetDefault.Click += new System.EventHandler(this.cmd_SetDefault_Click);
            this.cmd_ResetAll.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmd_ResetAll.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmd_ResetAll.Location = new Point(0xf4, 0x11d);
            this.cmd_ResetAll.Name = "cmd_ResetAll";
            this.cmd_ResetAll.Size = new System.Drawing.Size(0x73, 0x1c);
            this.cmd_ResetAll.TabIndex = 0x30;
            this.cmd_ResetAll.Text = "الغاء الكل";
            this.cmd_ResetAll.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.cmd_ResetAll.UseVisualStyleBackColor = true;
            this.cmd_ResetAll.Click += new System.EventHandler(this.cmd_ResetAll_Click);
            this.cmd_MarkAll.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmd_MarkAll.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmd_MarkAll.Location = new Point(0x16b, 0x11d);
            this.cmd_MarkAll.Name = "cmd_MarkAll";
            this.cmd_MarkAll.Size = new System.Drawing.Size(0x73, 0x1c);
            this.cmd_MarkAll.TabIndex = 0x2f;
            this.cmd_MarkAll.Text = "تفعيل الكل";
            this.cmd_MarkAll.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.cmd_MarkAll.UseVisualStyleBackColor = true;
            this.cmd_MarkAll.Click += new System.EventHandler(this.cmd_MarkAll_Click);
            this.lb_ReportPath.AutoSize = true;
            this.lb_ReportPath.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lb_ReportPath.Location = new Point(0x247, 0x105);
            this.lb_ReportPath.Name = "lb_ReportPath";
            this.lb_ReportPath.RightToLeft = RightToLeft.Yes;
            this.lb_ReportPath.Size = new System.Drawing.Size(0x40, 13);
            this.lb_ReportPath.TabIndex = 0x2e;
            this.lb_ReportPath.Text = "مسار التقرير";
            this.txt_ReportPath.BackColor = Color.White;
            this.txt_ReportPath.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txt_ReportPath.Location = new Point(6, 0x102);
            this.txt_ReportPath.Name = "txt_ReportPath";
            this.txt_ReportPath.ReadOnly = true;
            this.txt_ReportPath.RightToLeft = RightToLeft.No;
            this.txt_ReportPath.Size = new System.Drawing.Size(0x23b, 0x15);
            this.txt_ReportPath.TabIndex = 0x2d;
            this.opt_SaveDataWithReport.AutoSize = true;
            this.opt_SaveDataWithReport.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_SaveDataWithReport.Location = new Point(240, 0xc1);
            this.opt_SaveDataWithReport.Name = "opt_SaveDataWithReport";
            this.opt_SaveDataWithReport.RightToLeft = RightToLeft.Yes;
            this.opt_SaveDataWithReport.Size = new System.Drawing.Size(0x81, 0x11);
            this.opt_SaveDataWithReport.TabIndex = 0x2c;
            this.opt_SaveDataWithReport.Tag = "0";
            this.opt_SaveDataWithReport.Text = "حفظ البيانات مع التقرير";
            this.opt_SaveDataWithReport.UseVisualStyleBackColor = true;
            this.opt_DisplayBackgroundEdge.AutoSize = true;
            this.opt_DisplayBackgroundEdge.Checked = true;
            this.opt_DisplayBackgroundEdge.CheckState = CheckState.Checked;
            this.opt_DisplayBackgroundEdge.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_DisplayBackgroundEdge.Location = new Point(0xfd, 170);
            this.opt_DisplayBackgroundEdge.Name = "opt_DisplayBackgroundEdge";
            this.opt_DisplayBackgroundEdge.RightToLeft = RightToLeft.Yes;
            this.opt_DisplayBackgroundEdge.Size = new System.Drawing.Size(0x74, 0x11);
            this.opt_DisplayBackgroundEdge.TabIndex = 0x2b;
            this.opt_DisplayBackgroundEdge.Tag = "1";
            this.opt_DisplayBackgroundEdge.Text = "اظهار الزاوية الخلفية";
            this.opt_DisplayBackgroundEdge.UseVisualStyleBackColor = true;
            this.opt_DisplayGroupTree.AutoSize = true;
            this.opt_DisplayGroupTree.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_DisplayGroupTree.Location = new Point(230, 0x93);
            this.opt_DisplayGroupTree.Name = "opt_DisplayGroupTree";
            this.opt_DisplayGroupTree.RightToLeft = RightToLeft.Yes;
            this.opt_DisplayGroupTree.Size = new System.Drawing.Size(0x8b, 0x11);
            this.opt_DisplayGroupTree.TabIndex = 0x2a;
            this.opt_DisplayGroupTree.Tag = "0";
            this.opt_DisplayGroupTree.Text = "اظهار المجموعة الشجرية";
            this.opt_DisplayGroupTree.UseVisualStyleBackColor = true;
            this.opt_DisplayStatusBar.AutoSize = true;
            this.opt_DisplayStatusBar.Checked = true;
            this.opt_DisplayStatusBar.CheckState = CheckState.Checked;
            this.opt_DisplayStatusBar.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_DisplayStatusBar.Location = new Point(0x106, 0x7c);
            this.opt_DisplayStatusBar.Name = "opt_DisplayStatusBar";
            this.opt_DisplayStatusBar.RightToLeft = RightToLeft.Yes;
            this.opt_DisplayStatusBar.Size = new System.Drawing.Size(0x6b, 0x11);
            this.opt_DisplayStatusBar.TabIndex = 0x29;
            this.opt_DisplayStatusBar.Tag = "1";
            this.opt_DisplayStatusBar.Text = "اظهار شريط الحالة";
            this.opt_DisplayStatusBar.UseVisualStyleBackColor = true;
            this.opt_DisplayToolBar.AutoSize = true;
            this.opt_DisplayToolBar.Checked = true;
            this.opt_DisplayToolBar.CheckState = CheckState.Checked;
            this.opt_DisplayToolBar.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_DisplayToolBar.Location = new Point(0xfc, 0x65);
            this.opt_DisplayToolBar.Name = "opt_DisplayToolBar";
            this.opt_DisplayToolBar.RightToLeft = RightToLeft.Yes;
            this.opt_DisplayToolBar.Size = new System.Drawing.Size(0x75, 0x11);
            this.opt_DisplayToolBar.TabIndex = 0x28;
            this.opt_DisplayToolBar.Tag = "1";
            this.opt_DisplayToolBar.Text = "اظهار شريط الأدوات ";
            this.opt_DisplayToolBar.UseVisualStyleBackColor = true;
            this.opt_ShowRefreshButton.AutoSize = true;
            this.opt_ShowRefreshButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowRefreshButton.Location = new Point(0xd9, 0x4e);
            this.opt_ShowRefreshButton.Name = "opt_ShowRefreshButton";
            this.opt_ShowRefreshButton.RightToLeft = RightToLeft.Yes;
            this.opt_ShowRefreshButton.Size = new System.Drawing.Size(0x98, 0x11);
            this.opt_ShowRefreshButton.TabIndex = 0x27;
            this.opt_ShowRefreshButton.Tag = "0";
            this.opt_ShowRefreshButton.Text = "اظهار زر اعادة تحضير البيانات";
            this.opt_ShowRefreshButton.UseVisualStyleBackColor = true;
            this.opt_ShowZoomButton.AutoSize = true;
            this.opt_ShowZoomButton.Checked = true;
            this.opt_ShowZoomButton.CheckState = CheckState.Checked;
            this.opt_ShowZoomButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowZoomButton.Location = new Point(0x110, 0x37);
            this.opt_ShowZoomButton.Name = "opt_ShowZoomButton";
            this.opt_ShowZoomButton.RightToLeft = RightToLeft.Yes;
            this.opt_ShowZoomButton.Size = new System.Drawing.Size(0x61, 0x11);
            this.opt_ShowZoomButton.TabIndex = 0x26;
            this.opt_ShowZoomButton.Tag = "1";
            this.opt_ShowZoomButton.Text = "اظهار زر التقريب";
            this.opt_ShowZoomButton.UseVisualStyleBackColor = true;
            this.opt_ShowTextSearchButton.AutoSize = true;
            this.opt_ShowTextSearchButton.Checked = true;
            this.opt_ShowTextSearchButton.CheckState = CheckState.Checked;
            this.opt_ShowTextSearchButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowTextSearchButton.Location = new Point(0xf6, 0x20);
            this.opt_ShowTextSearchButton.Name = "opt_ShowTextSearchButton";
            this.opt_ShowTextSearchButton.RightToLeft = RightToLeft.Yes;
            this.opt_ShowTextSearchButton.Size = new System.Drawing.Size(0x7b, 0x11);
            this.opt_ShowTextSearchButton.TabIndex = 0x25;
            this.opt_ShowTextSearchButton.Tag = "1";
            this.opt_ShowTextSearchButton.Text = "اظهار زر البحث النصى";
            this.opt_ShowTextSearchButton.UseVisualStyleBackColor = true;
            this.opt_ShowCloseButton.AutoSize = true;
            this.opt_ShowCloseButton.Checked = true;
            this.opt_ShowCloseButton.CheckState = CheckState.Checked;
            this.opt_ShowCloseButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowCloseButton.Location = new Point(0x10f, 9);
            this.opt_ShowCloseButton.Name = "opt_ShowCloseButton";
            this.opt_ShowCloseButton.RightToLeft = RightToLeft.Yes;
            this.opt_ShowCloseButton.Size = new System.Drawing.Size(0x62, 0x11);
            this.opt_ShowCloseButton.TabIndex = 0x24;
            this.opt_ShowCloseButton.Tag = "1";
            this.opt_ShowCloseButton.Text = "اظهار زر الاغلاق";
            this.opt_ShowCloseButton.UseVisualStyleBackColor = true;
            this.opt_ShowGoToPageButton.AutoSize = true;
            this.opt_ShowGoToPageButton.Checked = true;
            this.opt_ShowGoToPageButton.CheckState = CheckState.Checked;
            this.opt_ShowGoToPageButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowGoToPageButton.Location = new Point(540, 0xd6);
            this.opt_ShowGoToPageButton.Name = "opt_ShowGoToPageButton";
            this.opt_ShowGoToPageButton.RightToLeft = RightToLeft.Yes;
            this.opt_ShowGoToPageButton.Size = new System.Drawing.Size(0x9e, 0x11);
            this.opt_ShowGoToPageButton.TabIndex = 0x23;
            this.opt_ShowGoToPageButton.Tag = "1";
            this.opt_ShowGoToPageButton.Text = "اظهار خانة الانتقال الى صفحة";
            this.opt_ShowGoToPageButton.UseVisualStyleBackColor = true;
            this.opt_ShowLastPageButton.AutoSize = true;
            this.opt_ShowLastPageButton.Checked = true;
            this.opt_ShowLastPageButton.CheckState = CheckState.Checked;
            this.opt_ShowLastPageButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowLastPageButton.Location = new Point(0x237, 0xbf);
            this.opt_ShowLastPageButton.Name = "opt_ShowLastPageButton";
            this.opt_ShowLastPageButton.RightToLeft = RightToLeft.Yes;
            this.opt_ShowLastPageButton.Size = new System.Drawing.Size(0x83, 0x11);
            this.opt_ShowLastPageButton.TabIndex = 0x22;
            this.opt_ShowLastPageButton.Tag = "1";
            this.opt_ShowLastPageButton.Text = "اظهار زر الصفحة الأخيرة";
            this.opt_ShowLastPageButton.UseVisualStyleBackColor = true;
            this.opt_ShowNextPageButton.AutoSize = true;
            this.opt_ShowNextPageButton.Checked = true;
            this.opt_ShowNextPageButton.CheckState = CheckState.Checked;
            this.opt_ShowNextPageButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowNextPageButton.Location = new Point(0x23c, 0xa8);
            this.opt_ShowNextPageButton.Name = "opt_ShowNextPageButton";
            this.opt_ShowNextPageButton.RightToLeft = RightToLeft.Yes;
            this.opt_ShowNextPageButton.Size = new System.Drawing.Size(0x7e, 0x11);
            this.opt_ShowNextPageButton.TabIndex = 0x21;
            this.opt_ShowNextPageButton.Tag = "1";
            this.opt_ShowNextPageButton.Text = "اظهار زر الصفحة التالية";
            this.opt_ShowNextPageButton.UseVisualStyleBackColor = true;
            this.opt_ShowPreviousPageButton.AutoSize = true;
            this.opt_ShowPreviousPageButton.Checked = true;
            this.opt_ShowPreviousPageButton.CheckState = CheckState.Checked;
            this.opt_ShowPreviousPageButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowPreviousPageButton.Location = new Point(0x232, 0x91);
            this.opt_ShowPreviousPageButton.Name = "opt_ShowPreviousPageButton";
            this.opt_ShowPreviousPageButton.RightToLeft = RightToLeft.Yes;
            this.opt_ShowPreviousPageButton.Size = new System.Drawing.Size(0x88, 0x11);
            this.opt_ShowPreviousPageButton.TabIndex = 0x20;
            this.opt_ShowPreviousPageButton.Tag = "1";
            this.opt_ShowPreviousPageButton.Text = "اظهار زر الصفحة السابقة";
            this.opt_ShowPreviousPageButton.UseVisualStyleBackColor = true;
            this.opt_ShowFirstPageButton.AutoSize = true;
            this.opt_ShowFirstPageButton.Checked = true;
            this.opt_ShowFirstPageButton.CheckState = CheckState.Checked;
            this.opt_ShowFirstPageButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowFirstPageButton.Location = new Point(0x239, 0x7c);
            this.opt_ShowFirstPageButton.Name = "opt_ShowFirstPageButton";
            this.opt_ShowFirstPageButton.RightToLeft = RightToLeft.Yes;
            this.opt_ShowFirstPageButton.Size = new System.Drawing.Size(0x81, 0x11);
            this.opt_ShowFirstPageButton.TabIndex = 0x1f;
            this.opt_ShowFirstPageButton.Tag = "1";
            this.opt_ShowFirstPageButton.Text = "اظهار زر الصفحة الأولى";
            this.opt_ShowFirstPageButton.UseVisualStyleBackColor = true;
            this.opt_ShowPageNavigateButtons.AutoSize = true;
            this.opt_ShowPageNavigateButtons.Checked = true;
            this.opt_ShowPageNavigateButtons.CheckState = CheckState.Checked;
            this.opt_ShowPageNavigateButtons.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowPageNavigateButtons.Location = new Point(0x213, 0x65);
            this.opt_ShowPageNavigateButtons.Name = "opt_ShowPageNavigateButtons";
            this.opt_ShowPageNavigateButtons.RightToLeft = RightToLeft.Yes;
            this.opt_ShowPageNavigateButtons.Size = new System.Drawing.Size(0xa7, 0x11);
            this.opt_ShowPageNavigateButtons.TabIndex = 30;
            this.opt_ShowPageNavigateButtons.Tag = "1";
            this.opt_ShowPageNavigateButtons.Text = "اظهار أزرار الانتقال بين الصفحات";
            this.opt_ShowPageNavigateButtons.UseVisualStyleBackColor = true;
            this.opt_ShowGroupTreeButton.AutoSize = true;
            this.opt_ShowGroupTreeButton.Checked = true;
            this.opt_ShowGroupTreeButton.CheckState = CheckState.Checked;
            this.opt_ShowGroupTreeButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowGroupTreeButton.Location = new Point(0x224, 0x4e);
            this.opt_ShowGroupTreeButton.Name = "opt_ShowGroupTreeButton";
            this.opt_ShowGroupTreeButton.RightToLeft = RightToLeft.Yes;
            this.opt_ShowGroupTreeButton.Size = new System.Drawing.Size(150, 0x11);
            this.opt_ShowGroupTreeButton.TabIndex = 0x1d;
            this.opt_ShowGroupTreeButton.Tag = "1";
            this.opt_ShowGroupTreeButton.Text = "اظهار زر المجموعة الشجرية";
            this.opt_ShowGroupTreeButton.UseVisualStyleBackColor = true;
            this.opt_ShowGroupTree.AutoSize = true;
            this.opt_ShowGroupTree.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowGroupTree.Location = new Point(0x22f, 0x37);
            this.opt_ShowGroupTree.Name = "opt_ShowGroupTree";
            this.opt_ShowGroupTree.RightToLeft = RightToLeft.Yes;
            this.opt_ShowGroupTree.Size = new System.Drawing.Size(0x8b, 0x11);
            this.opt_ShowGroupTree.TabIndex = 0x1c;
            this.opt_ShowGroupTree.Tag = "0";
            this.opt_ShowGroupTree.Text = "اظهار المجموعة الشجرية";
            this.opt_ShowGroupTree.UseVisualStyleBackColor = true;
            this.opt_ShowPrintButton.AutoSize = true;
            this.opt_ShowPrintButton.Checked = true;
            this.opt_ShowPrintButton.CheckState = CheckState.Checked;
            this.opt_ShowPrintButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowPrintButton.Location = new Point(0x259, 0x20);
            this.opt_ShowPrintButton.Name = "opt_ShowPrintButton";
            this.opt_ShowPrintButton.RightToLeft = RightToLeft.Yes;
            this.opt_ShowPrintButton.Size = new System.Drawing.Size(0x61, 0x11);
            this.opt_ShowPrintButton.TabIndex = 0x1b;
            this.opt_ShowPrintButton.Tag = "1";
            this.opt_ShowPrintButton.Text = "اظهار زر الطباعة";
            this.opt_ShowPrintButton.UseVisualStyleBackColor = true;
            this.opt_ShowExportButton.AutoSize = true;
            this.opt_ShowExportButton.Checked = true;
            this.opt_ShowExportButton.CheckState = CheckState.Checked;
            this.opt_ShowExportButton.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.opt_ShowExportButton.Location = new Point(0x23e, 9);
            this.opt_ShowExportButton.Name = "opt_ShowExportButton";
            this.opt_ShowExportButton.RightToLeft = RightToLeft.Yes;
            this.opt_ShowExportButton.Size = new System.Drawing.Size(0x7c, 0x11);
            this.opt_ShowExportButton.TabIndex = 0x1a;
            this.opt_ShowExportButton.Tag = "1";
            this.opt_ShowExportButton.Text = "اظهار زر تصدير البيانات";
            this.opt_ShowExportButton.UseVisualStyleBackColor = true;
            this.lblReportName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblReportName.BackColor = Color.White;
            this.lblReportName.BorderStyle = BorderStyle.FixedSingle;
            this.lblReportName.Font = new Font("Times New Roman", 20.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblReportName.ForeColor = Color.FromArgb(0xc0, 0, 0);
            this.lblReportName.Image = (Image)resources.GetObject("lblReportName.Image");
            this.lblReportName.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblReportName.Location = new Point(12, 9);
            this.lblReportName.Name = "lblReportName";
            this.lblReportName.Size = new Size(0x2e1, 0x39);
            this.lblReportName.TabIndex = 0;
            this.lblReportName.TextAlign = ContentAlignment.MiddleCenter;
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Location = new Point(12, 430);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x2e1, 0x2e);
            this.panel1.TabIndex = 2;
            this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            this.btnExit.ForeColor = Color.Black;
            this.btnExit.Image = (Image)resources.GetObject("btnExit.Image");
            this.btnExit.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExit.ImeMode = ImeMode.NoControl;
            this.btnExit.Location = new Point(0xd3, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(100, 0x26);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "خروج";
            this.btnExit.TextAlign = ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            this.btnPrint.ForeColor = Color.Black;
            this.btnPrint.Image = (Image)resources.GetObject("btnPrint.Image");
            this.btnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPrint.ImeMode = ImeMode.NoControl;
            this.btnPrint.Location = new Point(0x13d, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(100, 0x26);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "طباعة";
            this.btnPrint.TextAlign = ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnView.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnView.FlatStyle = FlatStyle.Flat;
            this.btnView.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            this.btnView.ForeColor = Color.Black;
            this.btnView.Image = (Image)resources.GetObject("btnView.Image");
            this.btnView.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnView.ImeMode = ImeMode.NoControl;
            this.btnView.Location = new Point(0x1a7, 3);
            this.btnView.Name = "btnView";
            this.btnView.Size = new Size(100, 0x26);
            this.btnView.TabIndex = 0;
            this.btnView.Text = "عرض";
            this.btnView.TextAlign = ContentAlignment.MiddleRight;
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            this.status_Report.Items.AddRange(new ToolStripItem[] { this.status_lb_Help, this.status_lb_Data });
            this.status_Report.Location = new Point(0, 0x1df);
            this.status_Report.Name = "status_Report";
            this.status_Report.RightToLeft = RightToLeft.Yes;
            this.status_Report.Size = new Size(0x2f9, 0x16);
            this.status_Report.TabIndex = 3;
            this.status_lb_Help.BorderSides = ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
            this.status_lb_Help.BorderStyle = Border3DStyle.Adjust;
            this.status_lb_Help.ForeColor = Color.Red;
            this.status_lb_Help.Name = "status_lb_Help";
            this.status_lb_Help.Size = new Size(0x175, 0x11);
            this.status_lb_Help.Spring = true;
            this.status_lb_Data.BorderSides = ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
            this.status_lb_Data.BorderStyle = Border3DStyle.Adjust;
            this.status_lb_Data.ForeColor = Color.Red;
            this.status_lb_Data.Name = "status_lb_Data";
            this.status_lb_Data.Size = new Size(0x175, 0x11);
            this.status_lb_Data.Spring = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x2f9, 0x1f5);
            base.Controls.Add(this.status_Report);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.lblReportName);
            base.Controls.Add(this.pnl);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "frmReportRanges";
            base.RightToLeft = RightToLeft.Yes;
            base.RightToLeftLayout = true;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "قسم تقارير النظام";
            base.Load += new System.EventHandler(this.frmReportRanges_Load);
            base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReportRanges_KeyDown);
            this.pnl.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.pagReport.ResumeLayout(false);
            this.PanelStore.ResumeLayout(false);
            this.PanelStore.PerformLayout();
            this.PanelTransID.ResumeLayout(false);
            this.PanelTransID.PerformLayout();
            this.pnlBalanceNature.ResumeLayout(false);
            this.pnlBalanceNature.PerformLayout();
            this.pnlAccType.ResumeLayout(false);
            this.pnlAccType.PerformLayout();
            this.pnlDate.ResumeLayout(false);
            this.pnlDate.PerformLayout();
            this.pnlAccount.ResumeLayout(false);
            this.pnlAccount.PerformLayout();
            this.pagPrinting.ResumeLayout(false);
            this.pagPrinting.PerformLayout();
            this.num_NumberofCopies.EndInit();
            this.pagShow.ResumeLayout(false);
            this.pagShow.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.status_Report.ResumeLayout(false);
            this.status_Report.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Fills both store lists from Inventory.Stores, showing the Arabic or English store name
        /// by the system language and keeping StoreID as the value. SetRanges reads that value
        /// through SelectedValue.
        /// </summary>
        private void frmReportRanges_Load(object sender, System.EventArgs e)
        {
            clsFunctions.FillComboBox(ref this.cmbFStore, "Inventory.Stores", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "StoreArabicName" : "StoreEnglishName", "StoreID");
            clsFunctions.FillComboBox(ref this.cmbTStore, "Inventory.Stores", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "StoreArabicName" : "StoreEnglishName", "StoreID");
            // Sets the dd/MM/yyyy custom format again for both pickers. InitializeComponent has
            // already set the same format.
            this.dtpFromDate.Format = DateTimePickerFormat.Custom;
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Format = DateTimePickerFormat.Custom;
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
        }

        /// <summary>
        /// The constructor does all the setup except filling the store lists, which
        /// frmReportRanges_Load does when the form is shown. It creates the controls, resolves the
        /// report file, fills the printer list, marks the default printer, and then builds the
        /// range panels if the report id is found.
        /// </summary>
        public frmReportRanges(string ReportId)
        {
            this.InitializeComponent();
            this.sReportId = ReportId;
            this.sReportName = string.Format("{0}{1}.rpt", clsMain.ShortSystemLanguage, ReportId);
            // The path is built from the startup folder, so the Reports folder must sit beside the
            // executable. Example: StartupPath\Reports\IxnoLio\Ar12.rpt.
            this.sReportPath = string.Format(@"{0}\Reports\{1}\{2}", Application.StartupPath, "IxnoLio", this.sReportName);
            // A missing file only writes a warning into the status bar. The form still opens and
            // View is not blocked.
            FileInfo info = new FileInfo(this.sReportPath);
            if (!info.Exists)
            {
                this.status_lb_Data.Text = "ملف التقرير غير موجود فى المسار الصحيح";
            }
            this.txt_ReportPath.Text = this.sReportPath;
            // Adds each installed printer by name, with the printer icon at image index 0.
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                this.list_Printers.Items.Add(printerName.ToString(), 0);
            }
            // Copies the printer name into each item's Name before the default item's Text gets a
            // suffix. btnPrint_Click reads Name, so the " - (Default)" suffix never reaches the
            // viewer.
            foreach (ListViewItem item in this.list_Printers.Items)
            {
                item.Name = item.Text;
            }
            // A new PrinterSettings carries the default printer's name. The matching item is
            // relabelled and selected, so Print works without the user choosing a printer. Any
            // exception here is swallowed, and the list then has no preselected item.
            try
            {
                PrinterSettings settings = new PrinterSettings();
                // An empty name means no default printer, and nothing is marked.
                if (settings.PrinterName != "")
                {
                    foreach (ListViewItem printerItem in this.list_Printers.Items)
                    {
                        if (printerItem.Text == settings.PrinterName)
                        {
                            printerItem.Text = settings.PrinterName + " - (Default)";
                            printerItem.Selected = true;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            // ReportId is trimmed for the lookup object, but sReportId keeps the text as passed.
            this.oViewer = new clsReportViewer();
            this.oRanges = new clsReportRanges();
            this.oViewer.ReportName = this.sReportName;
            this.oViewer.ReportPath = this.sReportPath;
            this.oRanges.ReportId = ReportId.Trim();
            // When FindReport returns false, the header stays blank and no range panel becomes
            // visible. View and Print remain enabled.
            if (this.oRanges.FindReport())
            {
                this.lblReportName.Text = this.oRanges.ReportArabicName;
                this.ShowRanges();
            }
        }

        /// <summary>
        /// Lays out one visible panel for each range record, in record order. Panels are stacked at
        /// x=8, starting at y=9, with a step of 32 (0x20). Tab indices run on from 0. For example,
        /// Account then Date gives Account at (8,9) with tab indices 0, 1 and 2, and Date at (8,41)
        /// with tab indices 3 to 7. The next panel would start at y=73 with tab index 8.
        /// </summary>
        private void ShowRanges()
        {
            int nSpacer = 0x20;
            int nVert = 9;
            int nTabIndex = 0;
            int nRecord = 0;
            // Range names that match no case, such as TransType, get no panel and take no vertical
            // space. If a name repeats, its panel moves to the later slot and leaves an empty gap
            // where it first stood.
            while (this.oRanges.Retrieve())
            {
                switch (this.oRanges.RangeName)
                {
                    // Replaces the designer labels with the From and To captions of the range
                    // record.
                    case "Account":
                        this.pnlAccount.Visible = true;
                        this.pnlAccount.TabIndex = nTabIndex;
                        this.lblFromAccount.Text = this.oRanges.FromArabicName;
                        this.txtFromAccount.TabIndex = nTabIndex + 1;
                        this.lblToAccount.Text = this.oRanges.ToArabicName;
                        this.txtToAccount.TabIndex = nTabIndex + 2;
                        this.pnlAccount.Location = new Point(8, nVert);
                        nVert += nSpacer;
                        nTabIndex += 3;
                        nRecord++;
                        continue;

                    case "Date":
                        this.pnlDate.Visible = true;
                        this.pnlDate.TabIndex = nTabIndex;
                        // Both pickers start at today and both Hijri boxes at today's converted
                        // date. The designer leaves the pickers unchecked, and SetRanges reads
                        // only the pickers' Checked and Value, never the Hijri boxes.
                        this.dtpFromDate.Value = DateTime.Now;
                        this.txtFromHijriDate.Text = clsMain.ConvertToHijri(DateTime.Now);
                        this.dtpToDate.Value = DateTime.Now;
                        this.txtToHijriDate.Text = clsMain.ConvertToHijri(DateTime.Now);
                        this.lblFromDate.Text = this.oRanges.FromArabicName;
                        this.dtpFromDate.TabIndex = nTabIndex + 1;
                        this.txtFromHijriDate.TabIndex = nTabIndex + 2;
                        this.lblToDate.Text = this.oRanges.ToArabicName;
                        this.dtpToDate.TabIndex = nTabIndex + 3;
                        this.txtToHijriDate.TabIndex = nTabIndex + 4;
                        this.pnlDate.Location = new Point(8, nVert);
                        nVert += nSpacer;
                        // The Date panel takes five tab slots, because it holds two pickers and
                        // two Hijri boxes.
                        nTabIndex += 5;
                        nRecord++;
                        continue;

                    case "AccType":
                        this.pnlAccType.Visible = true;
                        this.pnlAccType.TabIndex = nTabIndex;
                        this.lblFromType.Text = this.oRanges.FromArabicName;
                        this.txtFromType.TabIndex = nTabIndex + 1;
                        this.lblToType.Text = this.oRanges.ToArabicName;
                        this.txtToType.TabIndex = nTabIndex + 2;
                        this.pnlAccType.Location = new Point(8, nVert);
                        nVert += nSpacer;
                        nTabIndex += 3;
                        nRecord++;
                        continue;

                    case "BalNature":
                        this.pnlBalanceNature.Visible = true;
                        this.pnlBalanceNature.TabIndex = nTabIndex;
                        this.lblFromNature.Text = this.oRanges.FromArabicName;
                        this.txtFromNature.TabIndex = nTabIndex + 1;
                        this.lblToNature.Text = this.oRanges.ToArabicName;
                        this.txtToNature.TabIndex = nTabIndex + 2;
                        this.pnlBalanceNature.Location = new Point(8, nVert);
                        nVert += nSpacer;
                        nTabIndex += 3;
                        nRecord++;
                        continue;

                    // In this case and the StoreID case, the panel's own tab index and its labels
                    // keep the designer values. Only the two inner controls are renumbered. Three
                    // tab slots are still reserved, so later panels keep the same numbering.
                    case "TransID":
                        this.PanelTransID.Visible = true;
                        this.txtFromTransID.TabIndex = nTabIndex + 1;
                        this.txtToTransID.TabIndex = nTabIndex + 2;
                        this.PanelTransID.Location = new Point(8, nVert);
                        nVert += nSpacer;
                        nTabIndex += 3;
                        nRecord++;
                        continue;

                    case "StoreID":
                        this.PanelStore.Visible = true;
                        this.cmbFStore.TabIndex = nTabIndex + 1;
                        this.cmbTStore.TabIndex = nTabIndex + 2;
                        this.PanelStore.Location = new Point(8, nVert);
                        nVert += nSpacer;
                        nTabIndex += 3;
                        nRecord++;
                        continue;
                }
            }
        }

        /// <summary>
        /// For each range record, passes the From and then the To parameter to oViewer as a pair.
        /// Each pair sets RangeName, then RangeValue, then calls AddRange, so the two properties
        /// must be set before each AddRange. Text boxes are trimmed, and a blank box sends "".
        /// Range names with no case add nothing.
        /// </summary>
        private void SetRanges()
        {
            while (this.oRanges.Retrieve())
            {
                switch (this.oRanges.RangeName)
                {
                    case "Account":
                        this.oViewer.RangeName = this.oRanges.FromParamName;
                        this.oViewer.RangeValue = this.txtFromAccount.Text.Trim();
                        this.oViewer.AddRange();
                        this.oViewer.RangeName = this.oRanges.ToParamName;
                        this.oViewer.RangeValue = this.txtToAccount.Text.Trim();
                        this.oViewer.AddRange();
                        break;

                    // An unchecked picker sends clsMain.MinDate for the From bound or
                    // clsMain.MaxDate for the To bound, in place of a date. A checked picker sends
                    // its value through ToShortDateString, which follows the current culture's
                    // short date pattern.
                    case "Date":
                        this.oViewer.RangeName = this.oRanges.FromParamName;
                        if (this.dtpFromDate.Checked)
                        {
                            this.oViewer.RangeValue = this.dtpFromDate.Value.ToShortDateString();
                        }
                        else
                        {
                            this.oViewer.RangeValue = clsMain.MinDate;
                        }
                        this.oViewer.AddRange();
                        this.oViewer.RangeName = this.oRanges.ToParamName;
                        if (this.dtpToDate.Checked)
                        {
                            this.oViewer.RangeValue = this.dtpToDate.Value.ToShortDateString();
                        }
                        else
                        {
                            this.oViewer.RangeValue = clsMain.MaxDate;
                        }
                        this.oViewer.AddRange();
                        break;

                    case "AccType":
                        this.oViewer.RangeName = this.oRanges.FromParamName;
                        this.oViewer.RangeValue = this.txtFromType.Text.Trim();
                        this.oViewer.AddRange();
                        this.oViewer.RangeName = this.oRanges.ToParamName;
                        this.oViewer.RangeValue = this.txtToType.Text.Trim();
                        this.oViewer.AddRange();
                        break;

                    case "BalNature":
                        this.oViewer.RangeName = this.oRanges.FromParamName;
                        this.oViewer.RangeValue = this.txtFromNature.Text.Trim();
                        this.oViewer.AddRange();
                        this.oViewer.RangeName = this.oRanges.ToParamName;
                        this.oViewer.RangeValue = this.txtToNature.Text.Trim();
                        this.oViewer.AddRange();
                        break;

                    case "TransID":
                        this.oViewer.RangeName = this.oRanges.FromParamName;
                        this.oViewer.RangeValue = this.txtFromTransID.Text.Trim();
                        this.oViewer.AddRange();
                        this.oViewer.RangeName = this.oRanges.ToParamName;
                        this.oViewer.RangeValue = this.txtToTransID.Text.Trim();
                        this.oViewer.AddRange();
                        break;

                    case "StoreID":
                        this.oViewer.RangeName = this.oRanges.FromParamName;
                        // SelectedIndex is -1 when no store is chosen, and then the empty string
                        // is sent in place of a StoreID.
                        if (this.cmbFStore.SelectedIndex >= 0)
                        {
                            this.oViewer.RangeValue = this.cmbFStore.SelectedValue.ToString();
                        }
                        else
                        {
                            this.oViewer.RangeValue = "";
                        }
                        this.oViewer.AddRange();
                        this.oViewer.RangeName = this.oRanges.ToParamName;
                        if (this.cmbTStore.SelectedIndex >= 0)
                        {
                            this.oViewer.RangeValue = this.cmbTStore.SelectedValue.ToString();
                        }
                        else
                        {
                            this.oViewer.RangeValue = "";
                        }
                        this.oViewer.AddRange();
                        break;

                    // TransType has no panel in ShowRanges. Its value is fixed by the report id,
                    // and ids without a case send an empty string. txtFromTransID_KeyDown and
                    // txtToTransID_KeyDown filter their searches with the same id-to-value table
                    // for ids 11 to 19, so keep the tables in step.
                    case "TransType":
                        this.oViewer.RangeName = this.oRanges.FromParamName;
                        switch (this.sReportId)
                        {
                            case "11":
                                this.oViewer.RangeValue = "2";
                                break;

                            case "12":
                                this.oViewer.RangeValue = "4";
                                break;

                            case "13":
                                this.oViewer.RangeValue = "6";
                                break;

                            case "14":
                                this.oViewer.RangeValue = "1";
                                break;

                            case "15":
                                this.oViewer.RangeValue = "3";
                                break;

                            case "16":
                                this.oViewer.RangeValue = "5";
                                break;

                            case "17":
                                this.oViewer.RangeValue = "7";
                                break;

                            case "18":
                                this.oViewer.RangeValue = "8";
                                break;

                            case "19":
                                this.oViewer.RangeValue = "9";
                                break;

                            default:
                                this.oViewer.RangeValue = "";
                                break;
                        }
                        this.oViewer.AddRange();
                        break;
                }
            }
        }

        /// <summary>
        /// Copies every check box on the display tab into the matching viewer flag. Only
        /// btnView_Click calls this, so printing does not use these flags.
        /// </summary>
        private void SetOption()
        {
            this.oViewer.ExportButton = this.opt_ShowExportButton.Checked;
            this.oViewer.PrintButton = this.opt_ShowPrintButton.Checked;
            this.oViewer.GroupTree = this.opt_ShowGroupTree.Checked;
            this.oViewer.GroupTreeButton = this.opt_ShowGroupTreeButton.Checked;
            this.oViewer.PageNavigateButtons = this.opt_ShowPageNavigateButtons.Checked;
            this.oViewer.FirstPageButton = this.opt_ShowFirstPageButton.Checked;
            this.oViewer.PreviousPageButton = this.opt_ShowPreviousPageButton.Checked;
            this.oViewer.NextPageButton = this.opt_ShowNextPageButton.Checked;
            this.oViewer.LastPageButton = this.opt_ShowLastPageButton.Checked;
            this.oViewer.GoToPageButton = this.opt_ShowGoToPageButton.Checked;
            this.oViewer.CloseButton = this.opt_ShowCloseButton.Checked;
            this.oViewer.TextSearchButton = this.opt_ShowTextSearchButton.Checked;
            this.oViewer.ZoomButton = this.opt_ShowZoomButton.Checked;
            this.oViewer.RefreshButton = this.opt_ShowRefreshButton.Checked;
            this.oViewer.DisplayToolBar = this.opt_DisplayToolBar.Checked;
            this.oViewer.DisplayStatusBar = this.opt_DisplayStatusBar.Checked;
            this.oViewer.DisplayGroupTree = this.opt_DisplayGroupTree.Checked;
            this.oViewer.DisplayBackgroundEdge = this.opt_DisplayBackgroundEdge.Checked;
            this.oViewer.SaveDataWithReport = this.opt_SaveDataWithReport.Checked;
        }

        /// <summary>
        /// Keyboard shortcuts: Esc closes the form, F9 prints and F10 views. F9 and F10 act only
        /// while their button is enabled. Other keys, including the F2 that the text boxes handle,
        /// pass through unhandled here.
        /// </summary>
        private void frmReportRanges_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    this.btnExit.PerformClick();
                    return;

                case Keys.F9:
                    if (this.btnPrint.Enabled)
                    {
                        this.btnPrint.PerformClick();
                    }
                    return;

                case Keys.F10:
                    if (this.btnView.Enabled)
                    {
                        this.btnView.PerformClick();
                    }
                    return;
            }
        }

        /// <summary>
        /// Ticks every check box placed directly on the display tab. Controls nested inside other
        /// containers would not be reached.
        /// </summary>
        private void cmd_MarkAll_Click(object sender, System.EventArgs e)
        {
            foreach (Control control in this.pagShow.Controls)
            {
                if (control is CheckBox)
                {
                    ((CheckBox)control).Checked = true;
                }
            }
        }

        /// <summary>
        /// Clears every check box placed directly on the display tab.
        /// </summary>
        private void cmd_ResetAll_Click(object sender, System.EventArgs e)
        {
            foreach (Control control in this.pagShow.Controls)
            {
                if (control is CheckBox)
                {
                    ((CheckBox)control).Checked = false;
                }
            }
        }

        /// <summary>
        /// Restores the designer defaults. A box whose Tag is "1" is ticked, and any other Tag,
        /// including a null Tag, is cleared.
        /// </summary>
        private void cmd_SetDefault_Click(object sender, System.EventArgs e)
        {
            foreach (Control control in this.pagShow.Controls)
            {
                if (control is CheckBox)
                {
                    if (((string)((CheckBox)control).Tag) == "1")
                    {
                        ((CheckBox)control).Checked = true;
                    }
                    else
                    {
                        ((CheckBox)control).Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the .rpt file on the clipboard as a one-item file drop list, so it can be pasted as
        /// a file in a file manager. If the file is missing, a message box is shown and the
        /// clipboard is left alone.
        /// </summary>
        private void cmd_CopyReport_Click(object sender, System.EventArgs e)
        {
            FileInfo info = new FileInfo(this.sReportPath);
            if (info.Exists)
            {
                StringCollection filePaths = new StringCollection();
                filePaths.Add(this.sReportPath);
                Clipboard.SetFileDropList(filePaths);
            }
            else
            {
                MessageBox.Show("ملف التقرير غير موجود فى المسار الصحيح");
            }
        }

        /// <summary>
        /// Collate makes sense only for more than one copy. At 1 copy the box is disabled, but its
        /// Checked state is kept and btnPrint_Click still passes it to the viewer.
        /// </summary>
        private void num_NumberofCopies_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.num_NumberofCopies.Value > new decimal(1))
            {
                this.opt_Collate.Enabled = true;
            }
            else
            {
                this.opt_Collate.Enabled = false;
            }
        }

        /// <summary>
        /// Sends the ranges and the display options to oViewer, sets the report heading text for
        /// reports 5 and 6, renders to Screen, and opens a frmReportViewer on the same oViewer. The
        /// wait cursor is reset only after the viewer form is shown.
        /// </summary>
        private void btnView_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.SetRanges();
            this.SetOption();
            // For ids 5 and 6, the heading is chosen by whether both account boxes are filled or
            // both empty, and whether both pickers are checked or both unchecked. Those are four
            // combinations. A mixed case, such as only the From account filled or only one date
            // checked, matches no branch and sets neither int_Report_ID nor sSpecialFormula.
            switch (this.sReportId)
            {
                case "5":
                    if (((this.txtFromAccount.Text.Trim() == "") && (this.txtToAccount.Text.Trim() == "")) && (!this.dtpFromDate.Checked && !this.dtpToDate.Checked))
                    {
                        this.oViewer.int_Report_ID = 5;
                        this.oViewer.sSpecialFormula = "قيود الحركة اليومية";
                    }
                    else if (((this.txtFromAccount.Text.Trim() != "") && (this.txtToAccount.Text.Trim() != "")) && (!this.dtpFromDate.Checked && !this.dtpToDate.Checked))
                    {
                        // Reads the account code and Arabic name, joined by " / ", for the entered
                        // AccountSerial. Single quotes in the box are doubled before being put
                        // into the SQL text.
                        string sFromAccount = clsFunctions.GetSQLValue("SELECT (AccountCode + '  /  ' + AccountArabicName) AS XX FROM Accounts.AccountsTree WHERE AccountSerial = '" + this.txtFromAccount.Text.Replace("'", "''") + "'");
                        string sToAccount = clsFunctions.GetSQLValue("SELECT (AccountCode + '  /  ' + AccountArabicName) AS XX FROM Accounts.AccountsTree WHERE AccountSerial = '" + this.txtToAccount.Text.Replace("'", "''") + "'");
                        this.oViewer.int_Report_ID = 5;
                        this.oViewer.sSpecialFormula = "قيود الحركة اليومية الخاصة بالحسابات من   " + sFromAccount + "  إلى  " + sToAccount;
                    }
                    else if (((this.txtFromAccount.Text.Trim() != "") && (this.txtToAccount.Text.Trim() != "")) && (this.dtpFromDate.Checked && this.dtpToDate.Checked))
                    {
                        string sFromAccount = clsFunctions.GetSQLValue("SELECT (AccountCode + '  /  ' + AccountArabicName) AS XX FROM Accounts.AccountsTree WHERE AccountSerial = '" + this.txtFromAccount.Text.Replace("'", "''") + "'");
                        string sToAccount = clsFunctions.GetSQLValue("SELECT (AccountCode + '  /  ' + AccountArabicName) AS XX FROM Accounts.AccountsTree WHERE AccountSerial = '" + this.txtToAccount.Text.Replace("'", "''") + "'");
                        this.oViewer.int_Report_ID = 5;
                        // Dates in the heading are written as yyyy/MM/dd from the date part of
                        // each picker, whatever the picker's display format.
                        this.oViewer.sSpecialFormula = string.Concat(new object[] { "قيود الحركة اليومية الخاصة بالحسابات من   ", sFromAccount, "  إلى  ", sToAccount, ". وذلك عن الفترة من تاريخ  ", this.dtpFromDate.Value.Date.ToString("yyyy/MM/dd"), "  إلى تاريخ  ", this.dtpToDate.Value.Date.ToString("yyyy/MM/dd") });
                    }
                    else if (((this.txtFromAccount.Text.Trim() == "") && (this.txtToAccount.Text.Trim() == "")) && (this.dtpFromDate.Checked && this.dtpToDate.Checked))
                    {
                        this.oViewer.int_Report_ID = 5;
                        this.oViewer.sSpecialFormula = string.Concat(new object[] { "قيود الحركة اليومية عن الفترة من تاريخ  ", this.dtpFromDate.Value.Date.ToString("yyyy/MM/dd"), "  إلى تاريخ  ", this.dtpToDate.Value.Date.ToString("yyyy/MM/dd") });
                    }
                    break;

                case "6":
                    if (((this.txtFromAccount.Text.Trim() == "") && (this.txtToAccount.Text.Trim() == "")) && (!this.dtpFromDate.Checked && !this.dtpToDate.Checked))
                    {
                        this.oViewer.int_Report_ID = 5;
                        this.oViewer.sSpecialFormula = "ميزان المراجعة بالمجاميع عن الفترة المالية الحالية";
                    }
                    else if (((this.txtFromAccount.Text.Trim() != "") && (this.txtToAccount.Text.Trim() != "")) && (!this.dtpFromDate.Checked && !this.dtpToDate.Checked))
                    {
                        string sFromAccount = clsFunctions.GetSQLValue("SELECT (AccountCode + '  /  ' + AccountArabicName) AS XX FROM Accounts.AccountsTree WHERE AccountSerial = '" + this.txtFromAccount.Text.Replace("'", "''") + "'");
                        string sToAccount = clsFunctions.GetSQLValue("SELECT (AccountCode + '  /  ' + AccountArabicName) AS XX FROM Accounts.AccountsTree WHERE AccountSerial = '" + this.txtToAccount.Text.Replace("'", "''") + "'");
                        this.oViewer.int_Report_ID = 5;
                        this.oViewer.sSpecialFormula = "ميزان المراجعة بالمجاميع الخاصة بالحسابات من   " + sFromAccount + "  إلى  " + sToAccount;
                    }
                    else if (((this.txtFromAccount.Text.Trim() != "") && (this.txtToAccount.Text.Trim() != "")) && (this.dtpFromDate.Checked && this.dtpToDate.Checked))
                    {
                        string sFromAccount = clsFunctions.GetSQLValue("SELECT (AccountCode + '  /  ' + AccountArabicName) AS XX FROM Accounts.AccountsTree WHERE AccountSerial = '" + this.txtFromAccount.Text.Replace("'", "''") + "'");
                        string sToAccount = clsFunctions.GetSQLValue("SELECT (AccountCode + '  /  ' + AccountArabicName) AS XX FROM Accounts.AccountsTree WHERE AccountSerial = '" + this.txtToAccount.Text.Replace("'", "''") + "'");
                        this.oViewer.int_Report_ID = 5;
                        this.oViewer.sSpecialFormula = string.Concat(new object[] { "ميزان المراجعة بالمجاميع الخاصة بالحسابات من   ", sFromAccount, "  إلى  ", sToAccount, ". وذلك عن الفترة من تاريخ  ", this.dtpFromDate.Value.Date.ToString("yyyy/MM/dd"), "  إلى تاريخ  ", this.dtpToDate.Value.Date.ToString("yyyy/MM/dd") });
                    }
                    else if (((this.txtFromAccount.Text.Trim() == "") && (this.txtToAccount.Text.Trim() == "")) && (this.dtpFromDate.Checked && this.dtpToDate.Checked))
                    {
                        this.oViewer.int_Report_ID = 5;
                        this.oViewer.sSpecialFormula = string.Concat(new object[] { "ميزان المراجعة بالمجاميع عن الفترة من تاريخ  ", this.dtpFromDate.Value.Date.ToString("yyyy/MM/dd"), "  إلى تاريخ  ", this.dtpToDate.Value.Date.ToString("yyyy/MM/dd") });
                    }
                    break;
            }
            this.oViewer.Destination = clsReportViewer.ReportDestination.Screen;
            this.oViewer.ShowReport();
            frmReportViewer viewer = new frmReportViewer(this.oViewer);
            viewer.Show();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Printing needs a selected printer and an existing report file, and each missing one
        /// stops with its own message. Unlike View, it does not call SetOption and does not set the
        /// heading for reports 5 and 6.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            FileInfo info;
            if (this.list_Printers.SelectedItems.Count == 0)
            {
                MessageBox.Show("يجب اختيار الطابعة أولاً", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.list_Printers.Focus();
            }
            else
            {
                info = new FileInfo(this.sReportPath);
                if (!info.Exists)
                {
                    MessageBox.Show("ملف التقرير غير موجود فى المسار الصحيح", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    this.SetRanges();
                    // MultiSelect is off, so at most one item is selected. Its Name holds the bare
                    // printer name, without the default-printer suffix.
                    foreach (ListViewItem item in this.list_Printers.SelectedItems)
                    {
                        if (item.Selected)
                        {
                            this.oViewer.PrinterName = item.Name;
                        }
                    }
                    // The decimal value is turned into text and parsed back, so 3 copies becomes
                    // "3" and then 3. The box's minimum of 1 keeps the count at 1 or more.
                    this.oViewer.NumberofCopies = int.Parse(this.num_NumberofCopies.Value.ToString());
                    this.oViewer.Collate = this.opt_Collate.Checked;
                    // An empty page box leaves that bound of the viewer unchanged. Text that is not a
                    // number gives 0, as the viewer takes it.
                    if (this.txt_StartPage.Text != "")
                    {
                        this.oViewer.StartPage = clsMain.GetInteger(this.txt_StartPage.Text);
                    }
                    if (this.txt_EndPage.Text != "")
                    {
                        this.oViewer.EndPage = clsMain.GetInteger(this.txt_EndPage.Text);
                    }
                    this.oViewer.Destination = clsReportViewer.ReportDestination.Printer;
                    this.oViewer.ShowReport();
                }
            }
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Shows the F2 search hint in the status bar while an account box has focus. The matching
        /// Leave handler clears it.
        /// </summary>
        private void txtFromAccount_Enter(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "F2 : بحث بكود الحساب";
        }

        private void txtToAccount_Enter(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "F2 : بحث بكود الحساب";
        }

        private void txtFromAccount_Leave(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "";
        }

        private void txtToAccount_Leave(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "";
        }

        /// <summary>
        /// F2 opens a modal search over Accounts.AccountsTree by AccountCode, returning
        /// AccountSerial. The text box that raised the key is passed to frmSearch, and SetRanges
        /// and btnView_Click later read the box's text as the serial.
        /// </summary>
        private void txtFromAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                frmSearch search = new frmSearch(sender);
                search.TableName = "Accounts.AccountsTree";
                search.SearchField = "AccountCode";
                search.ReturnField = "AccountSerial";
                search.Text = "بحث شجرة الحسابات";
                search.ShowDialog();
            }
        }

        private void txtToAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                frmSearch search = new frmSearch(sender);
                search.TableName = "Accounts.AccountsTree";
                search.SearchField = "AccountCode";
                search.ReturnField = "AccountSerial";
                search.Text = "بحث شجرة الحسابات";
                search.ShowDialog();
            }
        }

        /// <summary>
        /// F2 searches Accounts.AccountType by ID and returns the ID. The To handler below is
        /// identical.
        /// </summary>
        private void txtFromType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                frmSearch search = new frmSearch(sender);
                search.TableName = "Accounts.AccountType";
                search.SearchField = "ID";
                search.ReturnField = "ID";
                search.Text = "بحث أنواع الحسابات";
                search.ShowDialog();
            }
        }

        private void txtToType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                frmSearch search = new frmSearch(sender);
                search.TableName = "Accounts.AccountType";
                search.SearchField = "ID";
                search.ReturnField = "ID";
                search.Text = "بحث أنواع الحسابات";
                search.ShowDialog();
            }
        }

        /// <summary>
        /// F2 searches Accounts.AccountNature by ID and returns the ID. The To handler below is
        /// identical.
        /// </summary>
        private void txtFromNature_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                frmSearch search = new frmSearch(sender);
                search.TableName = "Accounts.AccountNature";
                search.SearchField = "ID";
                search.ReturnField = "ID";
                search.Text = "بحث طبيعة الرصيد";
                search.ShowDialog();
            }
        }

        private void txtToNature_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                frmSearch search = new frmSearch(sender);
                search.TableName = "Accounts.AccountNature";
                search.SearchField = "ID";
                search.ReturnField = "ID";
                search.Text = "بحث طبيعة الرصيد";
                search.ShowDialog();
            }
        }

        /// <summary>
        /// The nature and type boxes show the same status hint text as the account boxes.
        /// </summary>
        private void txtFromNature_Enter(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "F2 : بحث بكود الحساب";
        }

        private void txtToNature_Enter(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "F2 : بحث بكود الحساب";
        }

        private void txtFromNature_Leave(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "";
        }

        private void txtToNature_Leave(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "";
        }

        private void txtFromType_Enter(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "F2 : بحث بكود الحساب";
        }

        private void txtToType_Enter(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "F2 : بحث بكود الحساب";
        }

        private void txtFromType_Leave(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "";
        }

        private void txtToType_Leave(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "";
        }

        /// <summary>
        /// Report 20 shows the hint for document-number search, and every other report shows the
        /// hint for permit-code search. This matches the table that the KeyDown handler searches.
        /// </summary>
        private void txtFromTransID_Enter(object sender, System.EventArgs e)
        {
            if (this.sReportId == "20")
            {
                this.status_lb_Help.Text = "F2 : بحث برقم السند";
            }
            else
            {
                this.status_lb_Help.Text = "F2 : بحث بكود الاذن";
            }
        }

        /// <summary>
        /// F2 opens a modal search. Report 20 looks up DocNo in Inventory.InvHead with no filter.
        /// Every other report looks up TransID in Inventory.TransHead, filtered on TransType by the
        /// same id-to-value table that SetRanges uses. An id outside 11 to 19 gets an empty filter
        /// value.
        /// </summary>
        private void txtFromTransID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                frmSearch search = new frmSearch(sender);
                if (this.sReportId == "20")
                {
                    search.TableName = "Inventory.InvHead";
                    search.SearchField = "DocNo";
                    search.ReturnField = "DocNo";
                    search.Text = "بحث سندات الجرد";
                }
                else
                {
                    search.TableName = "Inventory.TransHead";
                    search.SearchField = "TransID";
                    search.ReturnField = "TransID";
                    search.FilterField1 = "TransType";
                    switch (this.sReportId)
                    {
                        case "11":
                            search.FilterValue1 = "2";
                            break;

                        case "12":
                            search.FilterValue1 = "4";
                            break;

                        case "13":
                            search.FilterValue1 = "6";
                            break;

                        case "14":
                            search.FilterValue1 = "1";
                            break;

                        case "15":
                            search.FilterValue1 = "3";
                            break;

                        case "16":
                            search.FilterValue1 = "5";
                            break;

                        case "17":
                            search.FilterValue1 = "7";
                            break;

                        case "18":
                            search.FilterValue1 = "8";
                            break;

                        case "19":
                            search.FilterValue1 = "9";
                            break;

                        default:
                            search.FilterValue1 = "";
                            break;
                    }
                    search.Text = "بحث الاذونات";
                }
                search.ShowDialog();
            }
        }

        private void txtFromTransID_Leave(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "";
        }

        private void txtToTransID_Enter(object sender, System.EventArgs e)
        {
            if (this.sReportId == "20")
            {
                this.status_lb_Help.Text = "F2 : بحث برقم السند";
            }
            else
            {
                this.status_lb_Help.Text = "F2 : بحث بكود الاذن";
            }
        }

        /// <summary>
        /// Same search as txtFromTransID_KeyDown, for the To box. Both copies of the table must
        /// change together.
        /// </summary>
        private void txtToTransID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                frmSearch search = new frmSearch(sender);
                if (this.sReportId == "20")
                {
                    search.TableName = "Inventory.InvHead";
                    search.SearchField = "DocNo";
                    search.ReturnField = "DocNo";
                    search.Text = "بحث سندات الجرد";
                }
                else
                {
                    search.TableName = "Inventory.TransHead";
                    search.SearchField = "TransID";
                    search.ReturnField = "TransID";
                    search.FilterField1 = "TransType";
                    switch (this.sReportId)
                    {
                        case "11":
                            search.FilterValue1 = "2";
                            break;

                        case "12":
                            search.FilterValue1 = "4";
                            break;

                        case "13":
                            search.FilterValue1 = "6";
                            break;

                        case "14":
                            search.FilterValue1 = "1";
                            break;

                        case "15":
                            search.FilterValue1 = "3";
                            break;

                        case "16":
                            search.FilterValue1 = "5";
                            break;

                        case "17":
                            search.FilterValue1 = "7";
                            break;

                        case "18":
                            search.FilterValue1 = "8";
                            break;

                        case "19":
                            search.FilterValue1 = "9";
                            break;

                        default:
                            search.FilterValue1 = "";
                            break;
                    }
                    search.Text = "بحث الاذونات";
                }
                search.ShowDialog();
            }
        }

        private void txtToTransID_Leave(object sender, System.EventArgs e)
        {
            this.status_lb_Help.Text = "";
        }
    }
}
