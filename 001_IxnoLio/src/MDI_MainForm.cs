/*
 * Builds the maximized, right-to-left MDI main window: ribbon tabs, buttons, report popup menus
 * and status bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxnoLio
{
 public partial class MDI_MainForm : System.Windows.Forms.Form
 {
  /// <summary>
  /// Layout is suspended on the tabs, groups and status bar until all properties and click handlers
  /// are set, then resumed.
  /// </summary>
  void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IxnoLio.MDI_MainForm));
   this.toolTip = new System.Windows.Forms.ToolTip(this.components);
   this.barMain = new Elegant.Ui.Ribbon();
   this.tabInventory = new Elegant.Ui.RibbonTabPage();
   this.grpInvMainData = new Elegant.Ui.RibbonGroup();
   this.btnItemQuery = new Elegant.Ui.Button();
   this.ribbonGroup4 = new Elegant.Ui.RibbonGroup();
   this.btnCustomers = new Elegant.Ui.Button();
   this.btnSuppliers = new Elegant.Ui.Button();
   this.btnOpenBalance = new Elegant.Ui.Button();
   this.btnTransTypes = new Elegant.Ui.Button();
   this.ribbonGroup5 = new Elegant.Ui.RibbonGroup();
   this.btnAddition = new Elegant.Ui.Button();
   this.btnReturnedAddition = new Elegant.Ui.Button();
   this.btnIssue = new Elegant.Ui.Button();
   this.btnReturnedIssue = new Elegant.Ui.Button();
   this.ribbonGroup7 = new Elegant.Ui.RibbonGroup();
   this.btnStoreTransfer = new Elegant.Ui.Button();
   this.btnSettlement = new Elegant.Ui.Button();
   this.btnDamaged = new Elegant.Ui.Button();
   this.btnInventory = new Elegant.Ui.Button();
   this.ribbonGroup6 = new Elegant.Ui.RibbonGroup();
   this.ddlInventoryReports = new Elegant.Ui.DropDown();
   this.popupMenu5 = new Elegant.Ui.PopupMenu();
   this.btnOpenBalanceReport = new Elegant.Ui.Button();
   this.btnIssuesReports = new Elegant.Ui.Button();
   this.btnReturnedIssueReport = new Elegant.Ui.Button();
   this.btnAdditionReport = new Elegant.Ui.Button();
   this.btnReturnedAdditionReport = new Elegant.Ui.Button();
   this.btnTransferReport = new Elegant.Ui.Button();
   this.btnAdditionSettlementReport = new Elegant.Ui.Button();
   this.btnDeficitSettlementReport = new Elegant.Ui.Button();
   this.btnDamagedReport = new Elegant.Ui.Button();
   this.btnInventoryReport = new Elegant.Ui.Button();
   this.tabMain = new Elegant.Ui.RibbonTabPage();
   this.grpCompany = new Elegant.Ui.RibbonGroup();
   this.btnCompany = new Elegant.Ui.Button();
   this.separator6 = new Elegant.Ui.Separator();
   this.btnBranches = new Elegant.Ui.Button();
   this.btnStores = new Elegant.Ui.Button();
   this.grbFinancial = new Elegant.Ui.RibbonGroup();
   this.btnBanks = new Elegant.Ui.Button();
   this.btnCoffers = new Elegant.Ui.Button();
   this.ribbonGroup3 = new Elegant.Ui.RibbonGroup();
   this.btnMaterials = new Elegant.Ui.Button();
   this.btnGroups = new Elegant.Ui.Button();
   this.btnSubGroubs = new Elegant.Ui.Button();
   this.separator10 = new Elegant.Ui.Separator();
   this.btnColors = new Elegant.Ui.Button();
   this.btnUnits = new Elegant.Ui.Button();
   this.separator11 = new Elegant.Ui.Separator();
   this.btnItems = new Elegant.Ui.Button();
   this.tabProduction = new Elegant.Ui.RibbonTabPage();
   this.ribbonGroup1 = new Elegant.Ui.RibbonGroup();
   this.btnMachines = new Elegant.Ui.Button();
   this.btnEmploymentCost = new Elegant.Ui.Button();
   this.btnProductionEmployees = new Elegant.Ui.Button();
   this.separator12 = new Elegant.Ui.Separator();
   this.btnStages = new Elegant.Ui.Button();
   this.ribbonGroup2 = new Elegant.Ui.RibbonGroup();
   this.btnProductionOrders = new Elegant.Ui.Button();
   this.tabAccounts = new Elegant.Ui.RibbonTabPage();
   this.grpAccountsMainData = new Elegant.Ui.RibbonGroup();
   this.btnPeriods = new Elegant.Ui.Button();
   this.separator1 = new Elegant.Ui.Separator();
   this.btnAccountsTree = new Elegant.Ui.Button();
   this.separator2 = new Elegant.Ui.Separator();
   this.btnJournalEntries = new Elegant.Ui.Button();
   this.btnUnPosted = new Elegant.Ui.Button();
   this.btnPosted = new Elegant.Ui.Button();
   this.btnDeleted = new Elegant.Ui.Button();
   this.grpAccountsReport = new Elegant.Ui.RibbonGroup();
   this.cmbAccountsReports = new Elegant.Ui.DropDown();
   this.popupMenu1 = new Elegant.Ui.PopupMenu();
   this.cmbAccountsTree = new Elegant.Ui.DropDown();
   this.popupMenu2 = new Elegant.Ui.PopupMenu();
   this.mnuPrintTree = new Elegant.Ui.Button();
   this.mnuPrintTreeWithBalance = new Elegant.Ui.Button();
   this.separator4 = new Elegant.Ui.Separator();
   this.mnuJournalEntries = new Elegant.Ui.Button();
   this.separator5 = new Elegant.Ui.Separator();
   this.cmbLedger = new Elegant.Ui.DropDown();
   this.popupMenu3 = new Elegant.Ui.PopupMenu();
   this.mnuAssistantLedger = new Elegant.Ui.Button();
   this.mnuGeneralLedger = new Elegant.Ui.Button();
   this.separator7 = new Elegant.Ui.Separator();
   this.cmbTrialBalance = new Elegant.Ui.DropDown();
   this.popupMenu4 = new Elegant.Ui.PopupMenu();
   this.mnuTrialBalanceWithTotals = new Elegant.Ui.Button();
   this.mnuTrialBalanceWithBalances = new Elegant.Ui.Button();
   this.mnuTrialBalanceWithTotalsAndBalances = new Elegant.Ui.Button();
   this.separator8 = new Elegant.Ui.Separator();
   this.mnuIncomeStatement = new Elegant.Ui.Button();
   this.separator9 = new Elegant.Ui.Separator();
   this.mnuFinancialPositionStatement = new Elegant.Ui.Button();
   this.separator3 = new Elegant.Ui.Separator();
   this.btnAccountsGenerator = new Elegant.Ui.Button();
   this.formFrameSkinner = new Elegant.Ui.FormFrameSkinner();
   this.statusBar1 = new Elegant.Ui.StatusBar();
   this.statusBarNotificationsArea1 = new Elegant.Ui.StatusBarNotificationsArea();
   this.statusBarControlsArea1 = new Elegant.Ui.StatusBarControlsArea();
   this.statusBarPane1 = new Elegant.Ui.StatusBarPane();
   this.statusBarPane3 = new Elegant.Ui.StatusBarPane();
   this.btnProductAdd = new Elegant.Ui.Button();
   this.btnCloseOrder = new Elegant.Ui.Button();
   ((System.ComponentModel.ISupportInitialize)(this.barMain)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.tabInventory)).BeginInit();
   this.tabInventory.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.grpInvMainData)).BeginInit();
   this.grpInvMainData.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup4)).BeginInit();
   this.ribbonGroup4.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup5)).BeginInit();
   this.ribbonGroup5.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup7)).BeginInit();
   this.ribbonGroup7.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup6)).BeginInit();
   this.ribbonGroup6.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.popupMenu5)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
   this.tabMain.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.grpCompany)).BeginInit();
   this.grpCompany.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.grbFinancial)).BeginInit();
   this.grbFinancial.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup3)).BeginInit();
   this.ribbonGroup3.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.tabProduction)).BeginInit();
   this.tabProduction.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup1)).BeginInit();
   this.ribbonGroup1.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup2)).BeginInit();
   this.ribbonGroup2.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.tabAccounts)).BeginInit();
   this.tabAccounts.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.grpAccountsMainData)).BeginInit();
   this.grpAccountsMainData.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.grpAccountsReport)).BeginInit();
   this.grpAccountsReport.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.popupMenu4)).BeginInit();
   this.statusBar1.SuspendLayout();
   this.statusBarControlsArea1.SuspendLayout();
   this.SuspendLayout();
   // 
   // barMain
   // 
   this.barMain.ApplicationButtonAccessibleDescription = null;
   this.barMain.ApplicationButtonAccessibleName = null;
   this.barMain.ApplicationButtonAnimationEnabled = false;
   this.barMain.ApplicationButtonStyle = Elegant.Ui.RibbonApplicationButtonStyle.Office2007;
   this.barMain.CurrentTabPage = this.tabProduction;
   this.barMain.Cursor = System.Windows.Forms.Cursors.Hand;
   this.barMain.Dock = System.Windows.Forms.DockStyle.Top;
   this.barMain.HelpButtonAccessibleDescription = null;
   this.barMain.HelpButtonAccessibleName = null;
   this.barMain.Id = "e76c74c9-3f15-4403-a34a-8255276b2005";
   this.barMain.Location = new System.Drawing.Point(0, 0);
   this.barMain.MinimizeButtonAccessibleDescription = null;
   this.barMain.MinimizeButtonAccessibleName = null;
   this.barMain.Name = "barMain";
   this.barMain.QuickAccessToolbarPlacementMode = Elegant.Ui.QuickAccessToolbarPlacementMode.BelowRibbonRegion;
   this.barMain.Size = new System.Drawing.Size(796, 153);
   this.barMain.TabIndex = 4;
   this.barMain.TabPages.AddRange(new Elegant.Ui.RibbonTabPage[] {
            this.tabMain,
            this.tabInventory,
            this.tabProduction,
            this.tabAccounts});
   // 
   // tabInventory
   // 
   this.tabInventory.Controls.Add(this.grpInvMainData);
   this.tabInventory.Controls.Add(this.ribbonGroup4);
   this.tabInventory.Controls.Add(this.ribbonGroup5);
   this.tabInventory.Controls.Add(this.ribbonGroup7);
   this.tabInventory.Controls.Add(this.ribbonGroup6);
   this.tabInventory.Dock = System.Windows.Forms.DockStyle.Fill;
   this.tabInventory.Id = "94986f0d-4cbb-4b74-b973-c3f8d73f16cd";
   this.tabInventory.KeyTip = null;
   this.tabInventory.Location = new System.Drawing.Point(0, 0);
   this.tabInventory.Name = "tabInventory";
   this.tabInventory.Size = new System.Drawing.Size(796, 101);
   this.tabInventory.TabIndex = 0;
   this.tabInventory.Text = "المخـــازن";
   // 
   // grpInvMainData
   // 
   this.grpInvMainData.Controls.Add(this.btnItemQuery);
   this.grpInvMainData.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
   this.grpInvMainData.Id = "96e2dd03-3559-4dd3-971c-3f06c79e0252";
   this.grpInvMainData.Location = new System.Drawing.Point(4, 3);
   this.grpInvMainData.Name = "grpInvMainData";
   this.grpInvMainData.Size = new System.Drawing.Size(54, 94);
   this.grpInvMainData.TabIndex = 0;
   // 
   // btnItemQuery
   // 
   this.btnItemQuery.Id = "3f6e0ab3-ff47-4e34-8a0a-699dc969b691";
   this.btnItemQuery.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnItemQuery.LargeImages.Images")))),});
   this.btnItemQuery.Location = new System.Drawing.Point(4, 2);
   this.btnItemQuery.Name = "btnItemQuery";
   this.btnItemQuery.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnItemQuery.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnItemQuery.ScreenTip.Image")));
   this.btnItemQuery.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnItemQuery.Size = new System.Drawing.Size(45, 72);
   this.btnItemQuery.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnItemQuery.SmallImages.Images")))),});
   this.btnItemQuery.TabIndex = 1;
   this.btnItemQuery.Tag = "";
   this.btnItemQuery.Text = "استعلام عن صنف";
   this.btnItemQuery.Click += new System.EventHandler(this.btnItemQuery_Click);
   // 
   // ribbonGroup4
   // 
   this.ribbonGroup4.Controls.Add(this.btnCustomers);
   this.ribbonGroup4.Controls.Add(this.btnSuppliers);
   this.ribbonGroup4.Controls.Add(this.btnOpenBalance);
   this.ribbonGroup4.Controls.Add(this.btnTransTypes);
   this.ribbonGroup4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
   this.ribbonGroup4.Id = "4f406760-cb9a-42e9-a4a2-d20e4605f5f9";
   this.ribbonGroup4.Location = new System.Drawing.Point(60, 3);
   this.ribbonGroup4.Name = "ribbonGroup4";
   this.ribbonGroup4.Size = new System.Drawing.Size(144, 94);
   this.ribbonGroup4.TabIndex = 1;
   // 
   // btnCustomers
   // 
   this.btnCustomers.Id = "941644ef-0f7d-4900-b738-159db0e77273";
   this.btnCustomers.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnCustomers.LargeImages.Images")))),});
   this.btnCustomers.Location = new System.Drawing.Point(4, 2);
   this.btnCustomers.Name = "btnCustomers";
   this.btnCustomers.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnCustomers.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomers.ScreenTip.Image")));
   this.btnCustomers.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnCustomers.Size = new System.Drawing.Size(42, 72);
   this.btnCustomers.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnCustomers.SmallImages.Images")))),});
   this.btnCustomers.TabIndex = 2;
   this.btnCustomers.Tag = "";
   this.btnCustomers.Text = "العملاء";
   this.btnCustomers.Click += new System.EventHandler(this.btnCustomers_Click);
   // 
   // btnSuppliers
   // 
   this.btnSuppliers.Id = "577b6c4c-6531-4309-b476-c1fae011b45f";
   this.btnSuppliers.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnSuppliers.LargeImages.Images")))),});
   this.btnSuppliers.Location = new System.Drawing.Point(48, 2);
   this.btnSuppliers.Name = "btnSuppliers";
   this.btnSuppliers.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnSuppliers.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnSuppliers.ScreenTip.Image")));
   this.btnSuppliers.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnSuppliers.Size = new System.Drawing.Size(42, 72);
   this.btnSuppliers.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnSuppliers.SmallImages.Images")))),});
   this.btnSuppliers.TabIndex = 3;
   this.btnSuppliers.Tag = "";
   this.btnSuppliers.Text = "الموردين";
   this.btnSuppliers.Click += new System.EventHandler(this.btnSuppliers_Click);
   // 
   // btnOpenBalance
   // 
   this.btnOpenBalance.Id = "6c594cbd-3e5f-4b5a-87a3-3daf62b85ccc";
   this.btnOpenBalance.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnOpenBalance.LargeImages.Images")))),});
   this.btnOpenBalance.Location = new System.Drawing.Point(92, 2);
   this.btnOpenBalance.Name = "btnOpenBalance";
   this.btnOpenBalance.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnOpenBalance.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenBalance.ScreenTip.Image")));
   this.btnOpenBalance.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnOpenBalance.Size = new System.Drawing.Size(47, 72);
   this.btnOpenBalance.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnOpenBalance.SmallImages.Images")))),});
   this.btnOpenBalance.TabIndex = 4;
   this.btnOpenBalance.Tag = "";
   this.btnOpenBalance.Text = "الأرصدة الافتتاحية";
   this.btnOpenBalance.Click += new System.EventHandler(this.btnOpenBalance_Click);
   // 
   // btnTransTypes
   // 
   this.btnTransTypes.Id = "d71c3669-2efb-4f1a-b9e2-d78789fc597c";
   this.btnTransTypes.Location = new System.Drawing.Point(141, 2);
   this.btnTransTypes.Name = "btnTransTypes";
   this.btnTransTypes.Size = new System.Drawing.Size(45, 72);
   this.btnTransTypes.TabIndex = 5;
   this.btnTransTypes.Tag = "";
   this.btnTransTypes.Text = "أنواع الحركات";
   this.btnTransTypes.Click += new System.EventHandler(this.btnTransTypes_Click);
   // 
   // ribbonGroup5
   // 
   this.ribbonGroup5.Controls.Add(this.btnAddition);
   this.ribbonGroup5.Controls.Add(this.btnReturnedAddition);
   this.ribbonGroup5.Controls.Add(this.btnIssue);
   this.ribbonGroup5.Controls.Add(this.btnReturnedIssue);
   this.ribbonGroup5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
   this.ribbonGroup5.Id = "8b9e2ee0-a67e-4c9d-8ab3-21d3470e0ce6";
   this.ribbonGroup5.Location = new System.Drawing.Point(206, 3);
   this.ribbonGroup5.Name = "ribbonGroup5";
   this.ribbonGroup5.Size = new System.Drawing.Size(183, 94);
   this.ribbonGroup5.TabIndex = 2;
   // 
   // btnAddition
   // 
   this.btnAddition.Id = "60e98b37-022f-438b-aa27-71e59c138786";
   this.btnAddition.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAddition.LargeImages.Images")))),});
   this.btnAddition.Location = new System.Drawing.Point(4, 2);
   this.btnAddition.Name = "btnAddition";
   this.btnAddition.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnAddition.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnAddition.ScreenTip.Image")));
   this.btnAddition.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnAddition.Size = new System.Drawing.Size(42, 72);
   this.btnAddition.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAddition.SmallImages.Images")))),});
   this.btnAddition.TabIndex = 3;
   this.btnAddition.Tag = "";
   this.btnAddition.Text = "أذونات الإضافة";
   this.btnAddition.Click += new System.EventHandler(this.btnAddition_Click);
   // 
   // btnReturnedAddition
   // 
   this.btnReturnedAddition.Id = "8e07ddf1-c6a9-459a-954a-0f1f26a3bc07";
   this.btnReturnedAddition.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnReturnedAddition.LargeImages.Images")))),});
   this.btnReturnedAddition.Location = new System.Drawing.Point(48, 2);
   this.btnReturnedAddition.Name = "btnReturnedAddition";
   this.btnReturnedAddition.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnReturnedAddition.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnReturnedAddition.ScreenTip.Image")));
   this.btnReturnedAddition.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnReturnedAddition.Size = new System.Drawing.Size(42, 72);
   this.btnReturnedAddition.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnReturnedAddition.SmallImages.Images")))),});
   this.btnReturnedAddition.TabIndex = 4;
   this.btnReturnedAddition.Tag = "";
   this.btnReturnedAddition.Text = "مرتجع الإضافة";
   this.btnReturnedAddition.Click += new System.EventHandler(this.btnReturnedAddition_Click);
   // 
   // btnIssue
   // 
   this.btnIssue.Id = "fb104800-e870-4b31-9a99-f347ec9f91c9";
   this.btnIssue.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnIssue.LargeImages.Images")))),});
   this.btnIssue.Location = new System.Drawing.Point(92, 2);
   this.btnIssue.Name = "btnIssue";
   this.btnIssue.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnIssue.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnIssue.ScreenTip.Image")));
   this.btnIssue.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnIssue.Size = new System.Drawing.Size(42, 72);
   this.btnIssue.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnIssue.SmallImages.Images")))),});
   this.btnIssue.TabIndex = 5;
   this.btnIssue.Tag = "";
   this.btnIssue.Text = "أذونات الصرف";
   this.btnIssue.Click += new System.EventHandler(this.btnIssue_Click);
   // 
   // btnReturnedIssue
   // 
   this.btnReturnedIssue.Id = "ef95ba8c-cb7c-4199-bf3f-5795dfdb6e33";
   this.btnReturnedIssue.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnReturnedIssue.LargeImages.Images")))),});
   this.btnReturnedIssue.Location = new System.Drawing.Point(136, 2);
   this.btnReturnedIssue.Name = "btnReturnedIssue";
   this.btnReturnedIssue.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnReturnedIssue.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnReturnedIssue.ScreenTip.Image")));
   this.btnReturnedIssue.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnReturnedIssue.Size = new System.Drawing.Size(42, 72);
   this.btnReturnedIssue.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnReturnedIssue.SmallImages.Images")))),});
   this.btnReturnedIssue.TabIndex = 6;
   this.btnReturnedIssue.Tag = "";
   this.btnReturnedIssue.Text = "مرتجع الصرف";
   this.btnReturnedIssue.Click += new System.EventHandler(this.btnReturnedIssue_Click);
   // 
   // ribbonGroup7
   // 
   this.ribbonGroup7.Controls.Add(this.btnStoreTransfer);
   this.ribbonGroup7.Controls.Add(this.btnSettlement);
   this.ribbonGroup7.Controls.Add(this.btnDamaged);
   this.ribbonGroup7.Controls.Add(this.btnInventory);
   this.ribbonGroup7.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
   this.ribbonGroup7.Id = "37882903-db75-4264-b2a6-02432e45f852";
   this.ribbonGroup7.Location = new System.Drawing.Point(391, 3);
   this.ribbonGroup7.Name = "ribbonGroup7";
   this.ribbonGroup7.Size = new System.Drawing.Size(184, 94);
   this.ribbonGroup7.TabIndex = 4;
   // 
   // btnStoreTransfer
   // 
   this.btnStoreTransfer.Id = "2fc3c870-2a32-492f-9e7a-01b77c05fbbb";
   this.btnStoreTransfer.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnStoreTransfer.LargeImages.Images")))),});
   this.btnStoreTransfer.Location = new System.Drawing.Point(4, 2);
   this.btnStoreTransfer.Name = "btnStoreTransfer";
   this.btnStoreTransfer.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnStoreTransfer.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnStoreTransfer.ScreenTip.Image")));
   this.btnStoreTransfer.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnStoreTransfer.Size = new System.Drawing.Size(42, 72);
   this.btnStoreTransfer.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnStoreTransfer.SmallImages.Images")))),});
   this.btnStoreTransfer.TabIndex = 1;
   this.btnStoreTransfer.Tag = "";
   this.btnStoreTransfer.Text = "حركات التحويـل";
   this.btnStoreTransfer.Click += new System.EventHandler(this.btnStoreTransfer_Click);
   // 
   // btnSettlement
   // 
   this.btnSettlement.Id = "d6b2d6c7-2793-46d7-9b1c-8401cdbadc09";
   this.btnSettlement.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnSettlement.LargeImages.Images")))),});
   this.btnSettlement.Location = new System.Drawing.Point(48, 2);
   this.btnSettlement.Name = "btnSettlement";
   this.btnSettlement.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnSettlement.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnSettlement.ScreenTip.Image")));
   this.btnSettlement.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnSettlement.Size = new System.Drawing.Size(42, 72);
   this.btnSettlement.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnSettlement.SmallImages.Images")))),});
   this.btnSettlement.TabIndex = 2;
   this.btnSettlement.Tag = "";
   this.btnSettlement.Text = "حركات التسوية";
   this.btnSettlement.Click += new System.EventHandler(this.btnSettlement_Click);
   // 
   // btnDamaged
   // 
   this.btnDamaged.Id = "6584f069-f946-496a-8976-987851145c26";
   this.btnDamaged.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnDamaged.LargeImages.Images")))),});
   this.btnDamaged.Location = new System.Drawing.Point(92, 2);
   this.btnDamaged.Name = "btnDamaged";
   this.btnDamaged.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnDamaged.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnDamaged.ScreenTip.Image")));
   this.btnDamaged.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnDamaged.Size = new System.Drawing.Size(43, 72);
   this.btnDamaged.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnDamaged.SmallImages.Images")))),});
   this.btnDamaged.TabIndex = 3;
   this.btnDamaged.Tag = "";
   this.btnDamaged.Text = "سنــدات التـــالف";
   this.btnDamaged.Click += new System.EventHandler(this.btnDamaged_Click);
   // 
   // btnInventory
   // 
   this.btnInventory.Id = "e422abaa-7629-4b12-9d58-a0bddaa91249";
   this.btnInventory.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnInventory.LargeImages.Images")))),});
   this.btnInventory.Location = new System.Drawing.Point(137, 2);
   this.btnInventory.Name = "btnInventory";
   this.btnInventory.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnInventory.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnInventory.ScreenTip.Image")));
   this.btnInventory.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnInventory.Size = new System.Drawing.Size(42, 72);
   this.btnInventory.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnInventory.SmallImages.Images")))),});
   this.btnInventory.TabIndex = 4;
   this.btnInventory.Tag = "";
   this.btnInventory.Text = "جــــرد المخازن";
   this.btnInventory.Click += new System.EventHandler(this.btnInventory_Click);
   // 
   // ribbonGroup6
   // 
   this.ribbonGroup6.Controls.Add(this.ddlInventoryReports);
   this.ribbonGroup6.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
   this.ribbonGroup6.Id = "2b5777ae-918e-4cfb-9717-4122840d825f";
   this.ribbonGroup6.Location = new System.Drawing.Point(577, 3);
   this.ribbonGroup6.Name = "ribbonGroup6";
   this.ribbonGroup6.Size = new System.Drawing.Size(57, 94);
   this.ribbonGroup6.TabIndex = 5;
   // 
   // ddlInventoryReports
   // 
   this.ddlInventoryReports.Id = "79b97de4-233a-493a-91a1-9b844c638f94";
   this.ddlInventoryReports.Location = new System.Drawing.Point(4, 2);
   this.ddlInventoryReports.Name = "ddlInventoryReports";
   this.ddlInventoryReports.Popup = this.popupMenu5;
   this.ddlInventoryReports.Size = new System.Drawing.Size(48, 72);
   this.ddlInventoryReports.TabIndex = 0;
   this.ddlInventoryReports.Text = "تقارير المخازن";
   // 
   // popupMenu5
   // 
   this.popupMenu5.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnOpenBalanceReport,
            this.btnIssuesReports,
            this.btnReturnedIssueReport,
            this.btnAdditionReport,
            this.btnReturnedAdditionReport,
            this.btnTransferReport,
            this.btnAdditionSettlementReport,
            this.btnDeficitSettlementReport,
            this.btnDamagedReport,
            this.btnInventoryReport});
   this.popupMenu5.PlacementMode = Elegant.Ui.PopupPlacementMode.BelowRibbonRegion;
   this.popupMenu5.Size = new System.Drawing.Size(100, 100);
   // 
   // btnOpenBalanceReport
   // 
   this.btnOpenBalanceReport.Id = "ecea60f3-8424-48f2-833a-8232bb36929a";
   this.btnOpenBalanceReport.Location = new System.Drawing.Point(2, 2);
   this.btnOpenBalanceReport.Name = "btnOpenBalanceReport";
   this.btnOpenBalanceReport.Size = new System.Drawing.Size(169, 23);
   this.btnOpenBalanceReport.TabIndex = 2;
   this.btnOpenBalanceReport.Text = "تقرير الارصده الافتتاحيه";
   this.btnOpenBalanceReport.Click += new System.EventHandler(this.btnOpenBalanceReport_Click);
   // 
   // btnIssuesReports
   // 
   this.btnIssuesReports.Id = "18e325bb-a346-4e0b-bdae-13dc92753fb1";
   this.btnIssuesReports.Location = new System.Drawing.Point(2, 25);
   this.btnIssuesReports.Name = "btnIssuesReports";
   this.btnIssuesReports.Size = new System.Drawing.Size(169, 23);
   this.btnIssuesReports.TabIndex = 3;
   this.btnIssuesReports.Text = "تقرير حركات الصرف";
   this.btnIssuesReports.Click += new System.EventHandler(this.btnIssuesReports_Click);
   // 
   // btnReturnedIssueReport
   // 
   this.btnReturnedIssueReport.Id = "d4d655a3-c091-4779-8ee3-dd9b09a6cac9";
   this.btnReturnedIssueReport.Location = new System.Drawing.Point(2, 48);
   this.btnReturnedIssueReport.Name = "btnReturnedIssueReport";
   this.btnReturnedIssueReport.Size = new System.Drawing.Size(169, 23);
   this.btnReturnedIssueReport.TabIndex = 4;
   this.btnReturnedIssueReport.Text = "تقرير مرتجعات الصرف";
   this.btnReturnedIssueReport.Click += new System.EventHandler(this.btnReturnedIssueReport_Click);
   // 
   // btnAdditionReport
   // 
   this.btnAdditionReport.Id = "c4c109c6-b32d-468b-b35f-05bde96882c0";
   this.btnAdditionReport.Location = new System.Drawing.Point(2, 71);
   this.btnAdditionReport.Name = "btnAdditionReport";
   this.btnAdditionReport.Size = new System.Drawing.Size(169, 23);
   this.btnAdditionReport.TabIndex = 5;
   this.btnAdditionReport.Text = "تقرير حركات الاضافه";
   this.btnAdditionReport.Click += new System.EventHandler(this.btnAdditionReport_Click);
   // 
   // btnReturnedAdditionReport
   // 
   this.btnReturnedAdditionReport.Id = "0f9c2b41-381d-4d46-b597-d032cd54b001";
   this.btnReturnedAdditionReport.Location = new System.Drawing.Point(2, 94);
   this.btnReturnedAdditionReport.Name = "btnReturnedAdditionReport";
   this.btnReturnedAdditionReport.Size = new System.Drawing.Size(169, 23);
   this.btnReturnedAdditionReport.TabIndex = 6;
   this.btnReturnedAdditionReport.Text = "تقرير مرتجعات الاضافه";
   this.btnReturnedAdditionReport.Click += new System.EventHandler(this.btnReturnedAdditionReport_Click);
   // 
   // btnTransferReport
   // 
   this.btnTransferReport.Id = "8b504408-49fa-4fbd-a122-7521abd5ff4f";
   this.btnTransferReport.Location = new System.Drawing.Point(2, 117);
   this.btnTransferReport.Name = "btnTransferReport";
   this.btnTransferReport.Size = new System.Drawing.Size(169, 23);
   this.btnTransferReport.TabIndex = 7;
   this.btnTransferReport.Text = "تقرير حركات التحويل";
   this.btnTransferReport.Click += new System.EventHandler(this.btnTransferReport_Click);
   // 
   // btnAdditionSettlementReport
   // 
   this.btnAdditionSettlementReport.Id = "b6491157-1fa9-429c-a75c-42f7f566c270";
   this.btnAdditionSettlementReport.Location = new System.Drawing.Point(2, 140);
   this.btnAdditionSettlementReport.Name = "btnAdditionSettlementReport";
   this.btnAdditionSettlementReport.Size = new System.Drawing.Size(169, 23);
   this.btnAdditionSettlementReport.TabIndex = 9;
   this.btnAdditionSettlementReport.Text = "تقرير التسوية بالزيادة";
   this.btnAdditionSettlementReport.Click += new System.EventHandler(this.btnAdditionSettlementReport_Click);
   // 
   // btnDeficitSettlementReport
   // 
   this.btnDeficitSettlementReport.Id = "38299fa4-64d5-4901-ba2c-f0c31f2f8d88";
   this.btnDeficitSettlementReport.Location = new System.Drawing.Point(2, 163);
   this.btnDeficitSettlementReport.Name = "btnDeficitSettlementReport";
   this.btnDeficitSettlementReport.Size = new System.Drawing.Size(169, 23);
   this.btnDeficitSettlementReport.TabIndex = 10;
   this.btnDeficitSettlementReport.Text = "تقرير التسوية بالعجز";
   this.btnDeficitSettlementReport.Click += new System.EventHandler(this.btnDeficitSettlementReport_Click);
   // 
   // btnDamagedReport
   // 
   this.btnDamagedReport.Id = "7f965cd7-f64d-402b-976e-a16a1f19978a";
   this.btnDamagedReport.Location = new System.Drawing.Point(2, 186);
   this.btnDamagedReport.Name = "btnDamagedReport";
   this.btnDamagedReport.Size = new System.Drawing.Size(169, 23);
   this.btnDamagedReport.TabIndex = 8;
   this.btnDamagedReport.Text = "تقرير سندات التالف";
   this.btnDamagedReport.Click += new System.EventHandler(this.btnDamagedReport_Click);
   // 
   // btnInventoryReport
   // 
   this.btnInventoryReport.Id = "7a8f1b27-14f2-4bc0-8682-e53cdea99db2";
   this.btnInventoryReport.Location = new System.Drawing.Point(2, 209);
   this.btnInventoryReport.Name = "btnInventoryReport";
   this.btnInventoryReport.Size = new System.Drawing.Size(169, 23);
   this.btnInventoryReport.TabIndex = 11;
   this.btnInventoryReport.Text = "تقرير جرد المخازن";
   this.btnInventoryReport.Click += new System.EventHandler(this.btnInventoryReport_Click);
   // 
   // tabMain
   // 
   this.tabMain.Controls.Add(this.grpCompany);
   this.tabMain.Controls.Add(this.grbFinancial);
   this.tabMain.Controls.Add(this.ribbonGroup3);
   this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
   this.tabMain.Id = "9b300f9e-9a60-4f6b-be0d-9d856f2f3a01";
   this.tabMain.KeyTip = null;
   this.tabMain.Location = new System.Drawing.Point(0, 0);
   this.tabMain.Name = "tabMain";
   this.tabMain.Size = new System.Drawing.Size(796, 101);
   this.tabMain.TabIndex = 0;
   this.tabMain.Text = "البيانات الأساسية";
   // 
   // grpCompany
   // 
   this.grpCompany.Controls.Add(this.btnCompany);
   this.grpCompany.Controls.Add(this.separator6);
   this.grpCompany.Controls.Add(this.btnBranches);
   this.grpCompany.Controls.Add(this.btnStores);
   this.grpCompany.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
   this.grpCompany.Id = "2ead59e9-8e68-4309-a999-7312b6192ac5";
   this.grpCompany.Location = new System.Drawing.Point(4, 3);
   this.grpCompany.Name = "grpCompany";
   this.grpCompany.Size = new System.Drawing.Size(147, 0);
   this.grpCompany.TabIndex = 4;
   this.grpCompany.Text = "البيانات الرئيسية للمؤسسة";
   // 
   // btnCompany
   // 
   this.btnCompany.Id = "759b9f36-3ba4-418c-8d3b-7b68500cc9d7";
   this.btnCompany.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnCompany.LargeImages.Images")))),});
   this.btnCompany.Location = new System.Drawing.Point(37, 2);
   this.btnCompany.Name = "btnCompany";
   this.btnCompany.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnCompany.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnCompany.ScreenTip.Image")));
   this.btnCompany.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnCompany.Size = new System.Drawing.Size(71, 0);
   this.btnCompany.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnCompany.SmallImages.Images")))),});
   this.btnCompany.TabIndex = 0;
   this.btnCompany.Tag = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnCompany.Text = "بيانات الشركة";
   // 
   // separator6
   // 
   this.separator6.Id = "ec6642d7-2a74-47e8-b186-ea31197e8819";
   this.separator6.Location = new System.Drawing.Point(39, 7);
   this.separator6.Name = "separator6";
   this.separator6.Size = new System.Drawing.Size(2, -34);
   this.separator6.TabIndex = 1;
   this.separator6.Text = "separator6";
   // 
   // btnBranches
   // 
   this.btnBranches.Id = "526669c5-a9ab-4cc2-b09f-39eae1d9ab1c";
   this.btnBranches.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnBranches.LargeImages.Images")))),});
   this.btnBranches.Location = new System.Drawing.Point(37, -20);
   this.btnBranches.Name = "btnBranches";
   this.btnBranches.ScreenTip.Caption = "البيانات العامة للفروع";
   this.btnBranches.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnBranches.ScreenTip.Image")));
   this.btnBranches.ScreenTip.Text = "يختص هذا القسم بتعريف الفروع وبياناتها كـ اسم الفرع، والعنوان، وأرقام التليفو" +
       "نات، ومدير الفرع";
   this.btnBranches.Size = new System.Drawing.Size(38, 0);
   this.btnBranches.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnBranches.SmallImages.Images")))),});
   this.btnBranches.TabIndex = 2;
   this.btnBranches.Text = "الفروع";
   this.btnBranches.Click += new System.EventHandler(this.btnBranches_Click);
   // 
   // btnStores
   // 
   this.btnStores.Id = "75836fb1-b5ea-497c-a021-a505dcc7cd5e";
   this.btnStores.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnStores.LargeImages.Images")))),});
   this.btnStores.Location = new System.Drawing.Point(37, -20);
   this.btnStores.Name = "btnStores";
   this.btnStores.ScreenTip.Caption = "البيانات العامة للمخازن";
   this.btnStores.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnStores.ScreenTip.Image")));
   this.btnStores.ScreenTip.Text = "يختص هذا القسم بتعريف المخازن وبياناتها كـ اسم المخزن، والعنوان، وأرقام التلي" +
       "فونات، وأمين المخزن، وكذلك الفرع التابع له هذا المخزن\r\n";
   this.btnStores.Size = new System.Drawing.Size(43, 0);
   this.btnStores.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnStores.SmallImages.Images")))),});
   this.btnStores.TabIndex = 3;
   this.btnStores.Text = "المخازن";
   this.btnStores.Click += new System.EventHandler(this.btnStores_Click);
   // 
   // grbFinancial
   // 
   this.grbFinancial.Controls.Add(this.btnBanks);
   this.grbFinancial.Controls.Add(this.btnCoffers);
   this.grbFinancial.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
   this.grbFinancial.Id = "03911c05-aa8b-4a22-ace8-9dfe39ba5f1c";
   this.grbFinancial.Location = new System.Drawing.Point(153, 3);
   this.grbFinancial.Name = "grbFinancial";
   this.grbFinancial.Size = new System.Drawing.Size(112, 0);
   this.grbFinancial.TabIndex = 3;
   this.grbFinancial.Text = "قسم البيانات المالية";
   // 
   // btnBanks
   // 
   this.btnBanks.Id = "81d47d61-04ee-48c5-96ac-833e419cab37";
   this.btnBanks.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnBanks.LargeImages.Images")))),});
   this.btnBanks.Location = new System.Drawing.Point(16, 2);
   this.btnBanks.Name = "btnBanks";
   this.btnBanks.ScreenTip.Caption = "البيانات العامة للبنوك";
   this.btnBanks.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnBanks.ScreenTip.Image")));
   this.btnBanks.ScreenTip.Text = "يختص هذا القسم بتعريف بيانات البنوك";
   this.btnBanks.Size = new System.Drawing.Size(36, 0);
   this.btnBanks.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnBanks.SmallImages.Images")))),});
   this.btnBanks.TabIndex = 0;
   this.btnBanks.Text = "البنوك";
   this.btnBanks.Click += new System.EventHandler(this.btnBanks_Click);
   // 
   // btnCoffers
   // 
   this.btnCoffers.Id = "33ba9a9c-10d0-46bd-990e-d482137f35e1";
   this.btnCoffers.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnCoffers.LargeImages.Images")))),});
   this.btnCoffers.Location = new System.Drawing.Point(54, 2);
   this.btnCoffers.Name = "btnCoffers";
   this.btnCoffers.ScreenTip.Caption = "البيانات العامة للخزائن";
   this.btnCoffers.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnCoffers.ScreenTip.Image")));
   this.btnCoffers.ScreenTip.Text = "يختص هذا القسم بتعريف بيانات الخزائن والصناديق بالمؤسسة";
   this.btnCoffers.Size = new System.Drawing.Size(41, 0);
   this.btnCoffers.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnCoffers.SmallImages.Images")))),});
   this.btnCoffers.TabIndex = 1;
   this.btnCoffers.Text = "الخزائن";
   this.btnCoffers.Click += new System.EventHandler(this.btnCoffers_Click);
   // 
   // ribbonGroup3
   // 
   this.ribbonGroup3.Controls.Add(this.btnMaterials);
   this.ribbonGroup3.Controls.Add(this.btnGroups);
   this.ribbonGroup3.Controls.Add(this.btnSubGroubs);
   this.ribbonGroup3.Controls.Add(this.separator10);
   this.ribbonGroup3.Controls.Add(this.btnColors);
   this.ribbonGroup3.Controls.Add(this.btnUnits);
   this.ribbonGroup3.Controls.Add(this.separator11);
   this.ribbonGroup3.Controls.Add(this.btnItems);
   this.ribbonGroup3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
   this.ribbonGroup3.Id = "d275439b-3a1e-4806-aec0-c479b3c21d4b";
   this.ribbonGroup3.Location = new System.Drawing.Point(267, 3);
   this.ribbonGroup3.Name = "ribbonGroup3";
   this.ribbonGroup3.Size = new System.Drawing.Size(345, 0);
   this.ribbonGroup3.TabIndex = 5;
   this.ribbonGroup3.Text = "بيانات المخــــــــــــــــــزون";
   // 
   // btnMaterials
   // 
   this.btnMaterials.Id = "90e175c9-9131-486d-859b-046070d5eeed";
   this.btnMaterials.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnMaterials.LargeImages.Images")))),});
   this.btnMaterials.Location = new System.Drawing.Point(25, 2);
   this.btnMaterials.Name = "btnMaterials";
   this.btnMaterials.ScreenTip.Caption = "البيانات العامة لمجموعات الأصناف";
   this.btnMaterials.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnMaterials.ScreenTip.Image")));
   this.btnMaterials.ScreenTip.Text = "يختص هذا القسم بتعريف تصنيفات ومجموعات الأصناف";
   this.btnMaterials.Size = new System.Drawing.Size(61, 0);
   this.btnMaterials.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnMaterials.SmallImages.Images")))),});
   this.btnMaterials.TabIndex = 7;
   this.btnMaterials.Text = "المواد الخام";
   this.btnMaterials.Click += new System.EventHandler(this.btnMaterials_Click);
   // 
   // btnGroups
   // 
   this.btnGroups.Id = "d003940a-d97c-4db7-a222-2626dbccc66a";
   this.btnGroups.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnGroups.LargeImages.Images")))),});
   this.btnGroups.Location = new System.Drawing.Point(88, 2);
   this.btnGroups.Name = "btnGroups";
   this.btnGroups.ScreenTip.Caption = "البيانات العامة لمجموعات الأصناف";
   this.btnGroups.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnGroups.ScreenTip.Image")));
   this.btnGroups.ScreenTip.Text = "يختص هذا القسم بتعريف تصنيفات ومجموعات الأصناف";
   this.btnGroups.Size = new System.Drawing.Size(92, 0);
   this.btnGroups.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnGroups.SmallImages.Images")))),});
   this.btnGroups.TabIndex = 0;
   this.btnGroups.Text = "مجموعات الأصناف";
   this.btnGroups.Click += new System.EventHandler(this.btnGroups_Click);
   // 
   // btnSubGroubs
   // 
   this.btnSubGroubs.Id = "7712da81-1c66-4f37-84bb-86624ace158f";
   this.btnSubGroubs.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnSubGroubs.LargeImages.Images")))),});
   this.btnSubGroubs.Location = new System.Drawing.Point(182, 2);
   this.btnSubGroubs.Name = "btnSubGroubs";
   this.btnSubGroubs.ScreenTip.Caption = "البيانات العامة لمجموعات الأصناف";
   this.btnSubGroubs.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnSubGroubs.ScreenTip.Image")));
   this.btnSubGroubs.ScreenTip.Text = "يختص هذا القسم بتعريف تصنيفات ومجموعات الأصناف";
   this.btnSubGroubs.Size = new System.Drawing.Size(137, 0);
   this.btnSubGroubs.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnSubGroubs.SmallImages.Images")))),});
   this.btnSubGroubs.TabIndex = 6;
   this.btnSubGroubs.Text = "المجموعات الفرعيه للاصناف";
   this.btnSubGroubs.Click += new System.EventHandler(this.btnSubGroubs_Click);
   // 
   // separator10
   // 
   this.separator10.Id = "786ac4d2-7c16-4b4f-a14a-3d9bdb420da3";
   this.separator10.Location = new System.Drawing.Point(184, 7);
   this.separator10.Name = "separator10";
   this.separator10.Size = new System.Drawing.Size(2, -34);
   this.separator10.TabIndex = 1;
   this.separator10.Text = "separator10";
   // 
   // btnColors
   // 
   this.btnColors.Id = "319eeda7-2cf3-4680-8d79-a6732eef79a6";
   this.btnColors.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnColors.LargeImages.Images")))),});
   this.btnColors.Location = new System.Drawing.Point(182, -20);
   this.btnColors.Name = "btnColors";
   this.btnColors.ScreenTip.Caption = "البيانات العامة لألوان الأصناف";
   this.btnColors.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnColors.ScreenTip.Image")));
   this.btnColors.ScreenTip.Text = "يختص هذا القسم بتعريف الألوان الخاصة بالأصناف";
   this.btnColors.Size = new System.Drawing.Size(37, 0);
   this.btnColors.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnColors.SmallImages.Images")))),});
   this.btnColors.TabIndex = 2;
   this.btnColors.Text = "الألوان";
   this.btnColors.Click += new System.EventHandler(this.btnColors_Click);
   // 
   // btnUnits
   // 
   this.btnUnits.Id = "12a7e7c7-fce4-418a-9802-c18b42ea81db";
   this.btnUnits.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnUnits.LargeImages.Images")))),});
   this.btnUnits.Location = new System.Drawing.Point(182, -20);
   this.btnUnits.Name = "btnUnits";
   this.btnUnits.ScreenTip.Caption = "البيانات العامة لوحدات القياس";
   this.btnUnits.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnUnits.ScreenTip.Image")));
   this.btnUnits.ScreenTip.Text = "يختص هذا القسم بتعريف وحدات قياس أصناف المخزون";
   this.btnUnits.Size = new System.Drawing.Size(74, 0);
   this.btnUnits.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnUnits.SmallImages.Images")))),});
   this.btnUnits.TabIndex = 3;
   this.btnUnits.Text = "وحدات القياس";
   this.btnUnits.Click += new System.EventHandler(this.btnUnits_Click);
   // 
   // separator11
   // 
   this.separator11.Id = "4ef97ebc-0cf9-4c52-b7d7-459148f11b3f";
   this.separator11.Location = new System.Drawing.Point(184, -15);
   this.separator11.Name = "separator11";
   this.separator11.Size = new System.Drawing.Size(2, -34);
   this.separator11.TabIndex = 4;
   this.separator11.Text = "separator11";
   // 
   // btnItems
   // 
   this.btnItems.Id = "73a53487-7aed-4dbd-b5e7-877bcd2c0b4e";
   this.btnItems.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnItems.LargeImages.Images")))),});
   this.btnItems.Location = new System.Drawing.Point(182, -42);
   this.btnItems.Name = "btnItems";
   this.btnItems.ScreenTip.Caption = "البيانات العامة للأصناف";
   this.btnItems.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("btnItems.ScreenTip.Image")));
   this.btnItems.ScreenTip.Text = "يختص هذا القسم بتعريف بيانات الأصناف بالمخازن حتى تجرى عليها لاحقاً عمليات ا" +
       "لبيع والشراء والتحويل والارتجاع ... الخ";
   this.btnItems.Size = new System.Drawing.Size(63, 0);
   this.btnItems.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnItems.SmallImages.Images")))),});
   this.btnItems.TabIndex = 5;
   this.btnItems.Text = "الأصــــــناف";
   this.btnItems.Click += new System.EventHandler(this.btnItems_Click);
   // 
   // tabProduction
   // 
   this.tabProduction.Controls.Add(this.ribbonGroup1);
   this.tabProduction.Controls.Add(this.ribbonGroup2);
   this.tabProduction.Dock = System.Windows.Forms.DockStyle.Fill;
   this.tabProduction.Id = "f510c4b2-6a8f-4619-a535-97fd0aa4f2a9";
   this.tabProduction.KeyTip = null;
   this.tabProduction.Location = new System.Drawing.Point(0, 0);
   this.tabProduction.Name = "tabProduction";
   this.tabProduction.Size = new System.Drawing.Size(796, 101);
   this.tabProduction.TabIndex = 0;
   this.tabProduction.Text = "الإنتاج";
   // 
   // ribbonGroup1
   // 
   this.ribbonGroup1.Controls.Add(this.btnMachines);
   this.ribbonGroup1.Controls.Add(this.btnEmploymentCost);
   this.ribbonGroup1.Controls.Add(this.btnProductionEmployees);
   this.ribbonGroup1.Controls.Add(this.separator12);
   this.ribbonGroup1.Controls.Add(this.btnStages);
   this.ribbonGroup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
   this.ribbonGroup1.Id = "51e7b6dd-6765-4b64-9049-fcc4e4e5f410";
   this.ribbonGroup1.Location = new System.Drawing.Point(4, 3);
   this.ribbonGroup1.Name = "ribbonGroup1";
   this.ribbonGroup1.Size = new System.Drawing.Size(194, 94);
   this.ribbonGroup1.TabIndex = 0;
   this.ribbonGroup1.Text = "الماكينات والعمالة";
   // 
   // btnMachines
   // 
   this.btnMachines.Id = "75e96d53-330e-4d18-8bd6-f04b49329e5e";
   this.btnMachines.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnMachines.LargeImages.Images")))),});
   this.btnMachines.Location = new System.Drawing.Point(4, 2);
   this.btnMachines.Name = "btnMachines";
   this.btnMachines.Size = new System.Drawing.Size(45, 72);
   this.btnMachines.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnMachines.SmallImages.Images")))),});
   this.btnMachines.TabIndex = 0;
   this.btnMachines.Text = "الماكينات";
   this.btnMachines.Click += new System.EventHandler(this.btnMachines_Click);
   // 
   // btnEmploymentCost
   // 
   this.btnEmploymentCost.Id = "b4779ed7-7d03-480d-a809-439f5ea4dfcf";
   this.btnEmploymentCost.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnEmploymentCost.LargeImages.Images")))),});
   this.btnEmploymentCost.Location = new System.Drawing.Point(51, 2);
   this.btnEmploymentCost.Name = "btnEmploymentCost";
   this.btnEmploymentCost.Size = new System.Drawing.Size(42, 72);
   this.btnEmploymentCost.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnEmploymentCost.SmallImages.Images")))),});
   this.btnEmploymentCost.TabIndex = 1;
   this.btnEmploymentCost.Text = "تكلفة العمالة";
   this.btnEmploymentCost.Click += new System.EventHandler(this.btnEmploymentCost_Click);
   // 
   // btnProductionEmployees
   // 
   this.btnProductionEmployees.Id = "762dbffc-6c10-468d-921d-4b1524ee0916";
   this.btnProductionEmployees.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnProductionEmployees.LargeImages.Images")))),});
   this.btnProductionEmployees.Location = new System.Drawing.Point(95, 2);
   this.btnProductionEmployees.Name = "btnProductionEmployees";
   this.btnProductionEmployees.Size = new System.Drawing.Size(42, 72);
   this.btnProductionEmployees.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnProductionEmployees.SmallImages.Images")))),});
   this.btnProductionEmployees.TabIndex = 4;
   this.btnProductionEmployees.Text = "عمال الإنتاج";
   this.btnProductionEmployees.Click += new System.EventHandler(this.btnProductionEmployees_Click);
   // 
   // separator12
   // 
   this.separator12.Id = "83b9a87f-c885-4e7e-a4aa-e94ee3651bc6";
   this.separator12.Location = new System.Drawing.Point(141, 7);
   this.separator12.Name = "separator12";
   this.separator12.Size = new System.Drawing.Size(2, 60);
   this.separator12.TabIndex = 6;
   this.separator12.Text = "separator12";
   // 
   // btnStages
   // 
   this.btnStages.Id = "de16823b-5e92-4dca-a88c-55ce93831905";
   this.btnStages.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnStages.LargeImages.Images")))),});
   this.btnStages.Location = new System.Drawing.Point(147, 2);
   this.btnStages.Name = "btnStages";
   this.btnStages.Size = new System.Drawing.Size(42, 72);
   this.btnStages.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnStages.SmallImages.Images")))),});
   this.btnStages.TabIndex = 7;
   this.btnStages.Text = "مراحل الإنتاج";
   this.btnStages.Click += new System.EventHandler(this.btnStages_Click);
   // 
   // ribbonGroup2
   // 
   this.ribbonGroup2.Controls.Add(this.btnProductAdd);
   this.ribbonGroup2.Controls.Add(this.btnProductionOrders);
   this.ribbonGroup2.Controls.Add(this.btnCloseOrder);
   this.ribbonGroup2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
   this.ribbonGroup2.Id = "a35af432-d01d-4b11-ac3d-846007b4779a";
   this.ribbonGroup2.Location = new System.Drawing.Point(200, 3);
   this.ribbonGroup2.Name = "ribbonGroup2";
   this.ribbonGroup2.Size = new System.Drawing.Size(166, 94);
   this.ribbonGroup2.TabIndex = 1;
   // 
   // btnProductionOrders
   // 
   this.btnProductionOrders.Id = "1b1729b4-7ea6-4160-a363-f4f9b22d52a9";
   this.btnProductionOrders.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnProductionOrders.LargeImages.Images")))),});
   this.btnProductionOrders.Location = new System.Drawing.Point(48, 2);
   this.btnProductionOrders.Name = "btnProductionOrders";
   this.btnProductionOrders.Size = new System.Drawing.Size(66, 72);
   this.btnProductionOrders.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnProductionOrders.SmallImages.Images")))),});
   this.btnProductionOrders.TabIndex = 0;
   this.btnProductionOrders.Text = "أوامر التصنيـــــــــع";
   this.btnProductionOrders.Click += new System.EventHandler(this.btnProductionOrders_Click);
   // 
   // tabAccounts
   // 
   this.tabAccounts.Controls.Add(this.grpAccountsMainData);
   this.tabAccounts.Controls.Add(this.grpAccountsReport);
   this.tabAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
   this.tabAccounts.Id = "c70f38ff-a9f9-454d-8954-d7881d9f932f";
   this.tabAccounts.KeyTip = null;
   this.tabAccounts.Location = new System.Drawing.Point(0, 0);
   this.tabAccounts.Name = "tabAccounts";
   this.tabAccounts.Size = new System.Drawing.Size(796, 101);
   this.tabAccounts.TabIndex = 0;
   this.tabAccounts.Text = "الحسابات";
   // 
   // grpAccountsMainData
   // 
   this.grpAccountsMainData.Controls.Add(this.btnPeriods);
   this.grpAccountsMainData.Controls.Add(this.separator1);
   this.grpAccountsMainData.Controls.Add(this.btnAccountsTree);
   this.grpAccountsMainData.Controls.Add(this.separator2);
   this.grpAccountsMainData.Controls.Add(this.btnJournalEntries);
   this.grpAccountsMainData.Controls.Add(this.btnUnPosted);
   this.grpAccountsMainData.Controls.Add(this.btnPosted);
   this.grpAccountsMainData.Controls.Add(this.btnDeleted);
   this.grpAccountsMainData.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
   this.grpAccountsMainData.Id = "d679622b-c301-4743-bdcf-3ab29c8ad9c6";
   this.grpAccountsMainData.Location = new System.Drawing.Point(4, 3);
   this.grpAccountsMainData.Name = "grpAccountsMainData";
   this.grpAccountsMainData.Size = new System.Drawing.Size(309, 0);
   this.grpAccountsMainData.TabIndex = 0;
   this.grpAccountsMainData.Text = "البيانات الأساسية لقسم الحسابات";
   // 
   // btnPeriods
   // 
   this.btnPeriods.Id = "9b85d4d1-7907-43fb-921b-1fdd6014cc76";
   this.btnPeriods.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnPeriods.LargeImages.Images")))),});
   this.btnPeriods.Location = new System.Drawing.Point(109, 2);
   this.btnPeriods.Name = "btnPeriods";
   this.btnPeriods.Size = new System.Drawing.Size(74, 0);
   this.btnPeriods.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnPeriods.SmallImages.Images")))),});
   this.btnPeriods.TabIndex = 0;
   this.btnPeriods.Text = "الفترات المالية";
   this.btnPeriods.Click += new System.EventHandler(this.btnPeriods_Click);
   // 
   // separator1
   // 
   this.separator1.Id = "74208121-8043-4859-8e21-522dfeab5ef5";
   this.separator1.Location = new System.Drawing.Point(111, 7);
   this.separator1.Name = "separator1";
   this.separator1.Size = new System.Drawing.Size(2, -34);
   this.separator1.TabIndex = 2;
   this.separator1.Text = "separator1";
   // 
   // btnAccountsTree
   // 
   this.btnAccountsTree.Id = "e7395889-869c-406d-9b1a-0cb4b3c5aa0b";
   this.btnAccountsTree.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAccountsTree.LargeImages.Images")))),});
   this.btnAccountsTree.Location = new System.Drawing.Point(109, -20);
   this.btnAccountsTree.Name = "btnAccountsTree";
   this.btnAccountsTree.Size = new System.Drawing.Size(88, 0);
   this.btnAccountsTree.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAccountsTree.SmallImages.Images")))),});
   this.btnAccountsTree.TabIndex = 1;
   this.btnAccountsTree.Text = "الدليل المحاسبي";
   this.btnAccountsTree.Click += new System.EventHandler(this.btnAccountsTree_Click);
   // 
   // separator2
   // 
   this.separator2.Id = "450aa457-f49e-46f9-b6cf-27c478bc22cb";
   this.separator2.Location = new System.Drawing.Point(111, -15);
   this.separator2.Name = "separator2";
   this.separator2.Size = new System.Drawing.Size(2, -34);
   this.separator2.TabIndex = 4;
   this.separator2.Text = "separator2";
   // 
   // btnJournalEntries
   // 
   this.btnJournalEntries.Id = "a2e5e190-bb68-42ef-9a30-f806029f5875";
   this.btnJournalEntries.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnJournalEntries.LargeImages.Images")))),});
   this.btnJournalEntries.Location = new System.Drawing.Point(109, -42);
   this.btnJournalEntries.Name = "btnJournalEntries";
   this.btnJournalEntries.Size = new System.Drawing.Size(69, 0);
   this.btnJournalEntries.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnJournalEntries.SmallImages.Images")))),});
   this.btnJournalEntries.TabIndex = 3;
   this.btnJournalEntries.Text = "القيود اليومية";
   this.btnJournalEntries.Click += new System.EventHandler(this.btnJournalEntries_Click);
   // 
   // btnUnPosted
   // 
   this.btnUnPosted.Id = "8d1f73c6-cfdd-4a6d-b0e6-20117345523e";
   this.btnUnPosted.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnUnPosted.LargeImages.Images")))),});
   this.btnUnPosted.Location = new System.Drawing.Point(109, -42);
   this.btnUnPosted.Name = "btnUnPosted";
   this.btnUnPosted.Size = new System.Drawing.Size(89, 0);
   this.btnUnPosted.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnUnPosted.SmallImages.Images")))),});
   this.btnUnPosted.TabIndex = 5;
   this.btnUnPosted.Text = "قيود قيد المراجعة";
   this.btnUnPosted.Click += new System.EventHandler(this.btnUnPosted_Click);
   // 
   // btnPosted
   // 
   this.btnPosted.Id = "2dcddd41-b986-4af8-9ce2-4671661727aa";
   this.btnPosted.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnPosted.LargeImages.Images")))),});
   this.btnPosted.Location = new System.Drawing.Point(109, -42);
   this.btnPosted.Name = "btnPosted";
   this.btnPosted.Size = new System.Drawing.Size(90, 0);
   this.btnPosted.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnPosted.SmallImages.Images")))),});
   this.btnPosted.TabIndex = 6;
   this.btnPosted.Text = "فك القيود المرحلة";
   this.btnPosted.Click += new System.EventHandler(this.btnPosted_Click);
   // 
   // btnDeleted
   // 
   this.btnDeleted.Id = "c9e879f4-2e8e-4054-9668-26311db589fa";
   this.btnDeleted.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnDeleted.LargeImages.Images")))),});
   this.btnDeleted.Location = new System.Drawing.Point(109, -42);
   this.btnDeleted.Name = "btnDeleted";
   this.btnDeleted.Size = new System.Drawing.Size(80, 0);
   this.btnDeleted.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnDeleted.SmallImages.Images")))),});
   this.btnDeleted.TabIndex = 7;
   this.btnDeleted.Text = "القيود المحذوفة";
   this.btnDeleted.Click += new System.EventHandler(this.btnDeleted_Click);
   // 
   // grpAccountsReport
   // 
   this.grpAccountsReport.Controls.Add(this.cmbAccountsReports);
   this.grpAccountsReport.Controls.Add(this.separator3);
   this.grpAccountsReport.Controls.Add(this.btnAccountsGenerator);
   this.grpAccountsReport.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
   this.grpAccountsReport.Id = "17e4da1a-edfc-48ed-ba41-6c6ba980b234";
   this.grpAccountsReport.Location = new System.Drawing.Point(315, 3);
   this.grpAccountsReport.Name = "grpAccountsReport";
   this.grpAccountsReport.Size = new System.Drawing.Size(130, 0);
   this.grpAccountsReport.TabIndex = 1;
   this.grpAccountsReport.Text = "قسم التقارير المحاسبية";
   // 
   // cmbAccountsReports
   // 
   this.cmbAccountsReports.Id = "42730e1d-6ee2-4a60-9636-ee8924859c92";
   this.cmbAccountsReports.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("cmbAccountsReports.LargeImages.Images")))),});
   this.cmbAccountsReports.Location = new System.Drawing.Point(15, 2);
   this.cmbAccountsReports.Name = "cmbAccountsReports";
   this.cmbAccountsReports.Popup = this.popupMenu1;
   this.cmbAccountsReports.Size = new System.Drawing.Size(99, 0);
   this.cmbAccountsReports.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("cmbAccountsReports.SmallImages.Images")))),});
   this.cmbAccountsReports.TabIndex = 0;
   this.cmbAccountsReports.Text = "التقارير المحاسبية";
   // 
   // popupMenu1
   // 
   this.popupMenu1.Items.AddRange(new System.Windows.Forms.Control[] {
            this.cmbAccountsTree,
            this.separator4,
            this.mnuJournalEntries,
            this.separator5,
            this.cmbLedger,
            this.separator7,
            this.cmbTrialBalance,
            this.separator8,
            this.mnuIncomeStatement,
            this.separator9,
            this.mnuFinancialPositionStatement});
   this.popupMenu1.PlacementMode = Elegant.Ui.PopupPlacementMode.BelowRibbonRegion;
   this.popupMenu1.Size = new System.Drawing.Size(100, 100);
   // 
   // cmbAccountsTree
   // 
   this.cmbAccountsTree.Id = "ea9e40e5-73ba-49f4-84fb-55db6a03aa5a";
   this.cmbAccountsTree.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("cmbAccountsTree.LargeImages.Images")))),});
   this.cmbAccountsTree.Location = new System.Drawing.Point(2, 2);
   this.cmbAccountsTree.Name = "cmbAccountsTree";
   this.cmbAccountsTree.Popup = this.popupMenu2;
   this.cmbAccountsTree.Size = new System.Drawing.Size(164, 23);
   this.cmbAccountsTree.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("cmbAccountsTree.SmallImages.Images")))),});
   this.cmbAccountsTree.TabIndex = 2;
   this.cmbAccountsTree.Text = "تقارير الدليل المحاسبي";
   this.cmbAccountsTree.TogglePopupByClickWhenOpen = false;
   // 
   // popupMenu2
   // 
   this.popupMenu2.Items.AddRange(new System.Windows.Forms.Control[] {
            this.mnuPrintTree,
            this.mnuPrintTreeWithBalance});
   this.popupMenu2.PlacementMode = Elegant.Ui.PopupPlacementMode.BelowControl;
   this.popupMenu2.Size = new System.Drawing.Size(100, 100);
   // 
   // mnuPrintTree
   // 
   this.mnuPrintTree.Id = "179aac3b-9b02-4536-b598-c7778a7ff7eb";
   this.mnuPrintTree.Location = new System.Drawing.Point(2, 2);
   this.mnuPrintTree.Name = "mnuPrintTree";
   this.mnuPrintTree.Size = new System.Drawing.Size(200, 23);
   this.mnuPrintTree.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("mnuPrintTree.SmallImages.Images")))),});
   this.mnuPrintTree.TabIndex = 5;
   this.mnuPrintTree.Text = "طباعة الدليل المحاسبي";
   this.mnuPrintTree.Click += new System.EventHandler(this.mnuPrintTree_Click);
   // 
   // mnuPrintTreeWithBalance
   // 
   this.mnuPrintTreeWithBalance.Id = "aa2805f0-6495-4026-9f3e-75221f08eb1c";
   this.mnuPrintTreeWithBalance.Location = new System.Drawing.Point(2, 25);
   this.mnuPrintTreeWithBalance.Name = "mnuPrintTreeWithBalance";
   this.mnuPrintTreeWithBalance.Size = new System.Drawing.Size(200, 23);
   this.mnuPrintTreeWithBalance.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("mnuPrintTreeWithBalance.SmallImages.Images")))),});
   this.mnuPrintTreeWithBalance.TabIndex = 4;
   this.mnuPrintTreeWithBalance.Text = "الدليل المحاسبي مزود بالأرصدة";
   this.mnuPrintTreeWithBalance.Click += new System.EventHandler(this.mnuPrintTreeWithBalance_Click);
   // 
   // separator4
   // 
   this.separator4.Id = "56f31095-1f25-4e8d-9433-48de73200e90";
   this.separator4.Location = new System.Drawing.Point(2, 25);
   this.separator4.Name = "separator4";
   this.separator4.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
   this.separator4.Size = new System.Drawing.Size(164, 5);
   this.separator4.TabIndex = 3;
   this.separator4.Text = "separator4";
   // 
   // mnuJournalEntries
   // 
   this.mnuJournalEntries.Id = "98562d76-6117-4117-b6e6-d740b0c295e5";
   this.mnuJournalEntries.Location = new System.Drawing.Point(2, 30);
   this.mnuJournalEntries.Name = "mnuJournalEntries";
   this.mnuJournalEntries.Size = new System.Drawing.Size(164, 23);
   this.mnuJournalEntries.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("mnuJournalEntries.SmallImages.Images")))),});
   this.mnuJournalEntries.TabIndex = 4;
   this.mnuJournalEntries.Text = "تقرير اليومية العامة";
   this.mnuJournalEntries.Click += new System.EventHandler(this.mnuJournalEntries_Click);
   // 
   // separator5
   // 
   this.separator5.Id = "820364d6-a6df-4145-ac89-c6af7b360809";
   this.separator5.Location = new System.Drawing.Point(2, 53);
   this.separator5.Name = "separator5";
   this.separator5.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
   this.separator5.Size = new System.Drawing.Size(164, 5);
   this.separator5.TabIndex = 5;
   this.separator5.Text = "separator5";
   // 
   // cmbLedger
   // 
   this.cmbLedger.Id = "f0e53c70-9a64-4841-a11e-5c134b4270fd";
   this.cmbLedger.Location = new System.Drawing.Point(2, 58);
   this.cmbLedger.Name = "cmbLedger";
   this.cmbLedger.Popup = this.popupMenu3;
   this.cmbLedger.Size = new System.Drawing.Size(164, 23);
   this.cmbLedger.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("cmbLedger.SmallImages.Images")))),});
   this.cmbLedger.TabIndex = 6;
   this.cmbLedger.Text = "تقارير دفتر الأستاذ";
   this.cmbLedger.TogglePopupByClickWhenOpen = false;
   // 
   // popupMenu3
   // 
   this.popupMenu3.Items.AddRange(new System.Windows.Forms.Control[] {
            this.mnuAssistantLedger,
            this.mnuGeneralLedger});
   this.popupMenu3.PlacementMode = Elegant.Ui.PopupPlacementMode.BelowControl;
   this.popupMenu3.Size = new System.Drawing.Size(100, 100);
   // 
   // mnuAssistantLedger
   // 
   this.mnuAssistantLedger.Id = "68ed615e-eaa2-4612-8bd7-396626676753";
   this.mnuAssistantLedger.Location = new System.Drawing.Point(2, 2);
   this.mnuAssistantLedger.Name = "mnuAssistantLedger";
   this.mnuAssistantLedger.Size = new System.Drawing.Size(138, 23);
   this.mnuAssistantLedger.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("mnuAssistantLedger.SmallImages.Images")))),});
   this.mnuAssistantLedger.TabIndex = 2;
   this.mnuAssistantLedger.Text = "الأستاذ المساعد";
   this.mnuAssistantLedger.Click += new System.EventHandler(this.mnuAssistantLedger_Click);
   // 
   // mnuGeneralLedger
   // 
   this.mnuGeneralLedger.Id = "f3017839-0933-441b-8c69-141cd58f8ed8";
   this.mnuGeneralLedger.Location = new System.Drawing.Point(2, 25);
   this.mnuGeneralLedger.Name = "mnuGeneralLedger";
   this.mnuGeneralLedger.Size = new System.Drawing.Size(138, 23);
   this.mnuGeneralLedger.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("mnuGeneralLedger.SmallImages.Images")))),});
   this.mnuGeneralLedger.TabIndex = 4;
   this.mnuGeneralLedger.Text = "الأستاذ العام";
   this.mnuGeneralLedger.Click += new System.EventHandler(this.mnuGeneralLedger_Click);
   // 
   // separator7
   // 
   this.separator7.Id = "5450d89d-a4b1-4e81-9d1a-111affa87f23";
   this.separator7.Location = new System.Drawing.Point(2, 81);
   this.separator7.Name = "separator7";
   this.separator7.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
   this.separator7.Size = new System.Drawing.Size(164, 5);
   this.separator7.TabIndex = 7;
   this.separator7.Text = "separator7";
   // 
   // cmbTrialBalance
   // 
   this.cmbTrialBalance.Id = "1753475b-edd3-43bc-afc1-8a4d7f396f93";
   this.cmbTrialBalance.Location = new System.Drawing.Point(2, 86);
   this.cmbTrialBalance.Name = "cmbTrialBalance";
   this.cmbTrialBalance.Popup = this.popupMenu4;
   this.cmbTrialBalance.Size = new System.Drawing.Size(164, 23);
   this.cmbTrialBalance.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("cmbTrialBalance.SmallImages.Images")))),});
   this.cmbTrialBalance.TabIndex = 8;
   this.cmbTrialBalance.Text = "تقارير ميزان المراجعة";
   this.cmbTrialBalance.TogglePopupByClickWhenOpen = false;
   // 
   // popupMenu4
   // 
   this.popupMenu4.Items.AddRange(new System.Windows.Forms.Control[] {
            this.mnuTrialBalanceWithTotals,
            this.mnuTrialBalanceWithBalances,
            this.mnuTrialBalanceWithTotalsAndBalances});
   this.popupMenu4.PlacementMode = Elegant.Ui.PopupPlacementMode.BelowControl;
   this.popupMenu4.Size = new System.Drawing.Size(100, 100);
   // 
   // mnuTrialBalanceWithTotals
   // 
   this.mnuTrialBalanceWithTotals.Id = "de9ca2dd-1742-44d0-bc41-6d080faff806";
   this.mnuTrialBalanceWithTotals.Location = new System.Drawing.Point(2, 2);
   this.mnuTrialBalanceWithTotals.Name = "mnuTrialBalanceWithTotals";
   this.mnuTrialBalanceWithTotals.Size = new System.Drawing.Size(232, 23);
   this.mnuTrialBalanceWithTotals.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("mnuTrialBalanceWithTotals.SmallImages.Images")))),});
   this.mnuTrialBalanceWithTotals.TabIndex = 2;
   this.mnuTrialBalanceWithTotals.Text = "ميزان المراجعة بالمجاميع";
   this.mnuTrialBalanceWithTotals.Click += new System.EventHandler(this.mnuTrialBalanceWithTotals_Click);
   // 
   // mnuTrialBalanceWithBalances
   // 
   this.mnuTrialBalanceWithBalances.Id = "39beb03b-6a6c-4d93-9ec1-da0b4f14304c";
   this.mnuTrialBalanceWithBalances.Location = new System.Drawing.Point(2, 25);
   this.mnuTrialBalanceWithBalances.Name = "mnuTrialBalanceWithBalances";
   this.mnuTrialBalanceWithBalances.Size = new System.Drawing.Size(232, 23);
   this.mnuTrialBalanceWithBalances.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("mnuTrialBalanceWithBalances.SmallImages.Images")))),});
   this.mnuTrialBalanceWithBalances.TabIndex = 3;
   this.mnuTrialBalanceWithBalances.Text = "ميزان المراجعة بالأرصدة";
   this.mnuTrialBalanceWithBalances.Click += new System.EventHandler(this.mnuTrialBalanceWithBalances_Click);
   // 
   // mnuTrialBalanceWithTotalsAndBalances
   // 
   this.mnuTrialBalanceWithTotalsAndBalances.Id = "d2526768-b91a-4848-b12a-2e30e5166e6c";
   this.mnuTrialBalanceWithTotalsAndBalances.Location = new System.Drawing.Point(2, 48);
   this.mnuTrialBalanceWithTotalsAndBalances.Name = "mnuTrialBalanceWithTotalsAndBalances";
   this.mnuTrialBalanceWithTotalsAndBalances.Size = new System.Drawing.Size(232, 23);
   this.mnuTrialBalanceWithTotalsAndBalances.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("mnuTrialBalanceWithTotalsAndBalances.SmallImages.Images")))),});
   this.mnuTrialBalanceWithTotalsAndBalances.TabIndex = 4;
   this.mnuTrialBalanceWithTotalsAndBalances.Text = "ميزان المراجعة بالمجاميع والأرصدة معاً";
   this.mnuTrialBalanceWithTotalsAndBalances.Click += new System.EventHandler(this.mnuTrialBalanceWithTotalsAndBalances_Click);
   // 
   // separator8
   // 
   this.separator8.Id = "2e62b011-e329-493c-b4e1-975658216891";
   this.separator8.Location = new System.Drawing.Point(2, 109);
   this.separator8.Name = "separator8";
   this.separator8.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
   this.separator8.Size = new System.Drawing.Size(164, 5);
   this.separator8.TabIndex = 9;
   this.separator8.Text = "separator8";
   // 
   // mnuIncomeStatement
   // 
   this.mnuIncomeStatement.Id = "1d493351-0198-4258-b4a0-5bf1ee6b1166";
   this.mnuIncomeStatement.Location = new System.Drawing.Point(2, 114);
   this.mnuIncomeStatement.Name = "mnuIncomeStatement";
   this.mnuIncomeStatement.Size = new System.Drawing.Size(164, 23);
   this.mnuIncomeStatement.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("mnuIncomeStatement.SmallImages.Images")))),});
   this.mnuIncomeStatement.TabIndex = 10;
   this.mnuIncomeStatement.Text = "قائمة الدخل";
   this.mnuIncomeStatement.Click += new System.EventHandler(this.mnuIncomeStatement_Click);
   // 
   // separator9
   // 
   this.separator9.Id = "24f27e00-df5b-463e-93a1-8b9865da6515";
   this.separator9.Location = new System.Drawing.Point(2, 137);
   this.separator9.Name = "separator9";
   this.separator9.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
   this.separator9.Size = new System.Drawing.Size(164, 5);
   this.separator9.TabIndex = 11;
   this.separator9.Text = "separator9";
   // 
   // mnuFinancialPositionStatement
   // 
   this.mnuFinancialPositionStatement.Id = "1d574b63-457c-4f70-a86d-fafa8db1e163";
   this.mnuFinancialPositionStatement.Location = new System.Drawing.Point(2, 142);
   this.mnuFinancialPositionStatement.Name = "mnuFinancialPositionStatement";
   this.mnuFinancialPositionStatement.Size = new System.Drawing.Size(164, 23);
   this.mnuFinancialPositionStatement.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("mnuFinancialPositionStatement.SmallImages.Images")))),});
   this.mnuFinancialPositionStatement.TabIndex = 12;
   this.mnuFinancialPositionStatement.Text = "قائمة المركز المالي";
   // 
   // separator3
   // 
   this.separator3.Id = "956947b2-ca81-4398-a49c-e11c467ee5b8";
   this.separator3.Location = new System.Drawing.Point(17, 7);
   this.separator3.Name = "separator3";
   this.separator3.Size = new System.Drawing.Size(2, -34);
   this.separator3.TabIndex = 1;
   this.separator3.Text = "separator3";
   // 
   // btnAccountsGenerator
   // 
   this.btnAccountsGenerator.Id = "a56c4eb3-e701-495e-8d0f-948be36b6dd6";
   this.btnAccountsGenerator.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAccountsGenerator.LargeImages.Images")))),});
   this.btnAccountsGenerator.Location = new System.Drawing.Point(15, -20);
   this.btnAccountsGenerator.Name = "btnAccountsGenerator";
   this.btnAccountsGenerator.Size = new System.Drawing.Size(75, 0);
   this.btnAccountsGenerator.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("btnAccountsGenerator.SmallImages.Images")))),});
   this.btnAccountsGenerator.TabIndex = 2;
   this.btnAccountsGenerator.Text = "منسق التقارير";
   this.btnAccountsGenerator.Click += new System.EventHandler(this.btnAccountsGenerator_Click);
   // 
   // formFrameSkinner
   // 
   this.formFrameSkinner.Form = this;
   // 
   // statusBar1
   // 
   this.statusBar1.Controls.Add(this.statusBarNotificationsArea1);
   this.statusBar1.Controls.Add(this.statusBarControlsArea1);
   this.statusBar1.ControlsArea = this.statusBarControlsArea1;
   this.statusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.statusBar1.Id = "7e385235-a066-4801-92ec-35840fc878a5";
   this.statusBar1.Location = new System.Drawing.Point(0, 867);
   this.statusBar1.Name = "statusBar1";
   this.statusBar1.NotificationsArea = this.statusBarNotificationsArea1;
   this.statusBar1.Size = new System.Drawing.Size(796, 22);
   this.statusBar1.TabIndex = 6;
   this.statusBar1.Text = "statusBar1";
   // 
   // statusBarNotificationsArea1
   // 
   this.statusBarNotificationsArea1.AutoSize = true;
   this.statusBarNotificationsArea1.Dock = System.Windows.Forms.DockStyle.Fill;
   this.statusBarNotificationsArea1.Id = "71351d92-7bcb-4227-a330-4b5c9d2a05d0";
   this.statusBarNotificationsArea1.Location = new System.Drawing.Point(0, 0);
   this.statusBarNotificationsArea1.MaximumSize = new System.Drawing.Size(0, 22);
   this.statusBarNotificationsArea1.MinimumSize = new System.Drawing.Size(0, 22);
   this.statusBarNotificationsArea1.Name = "statusBarNotificationsArea1";
   this.statusBarNotificationsArea1.Size = new System.Drawing.Size(720, 22);
   this.statusBarNotificationsArea1.TabIndex = 1;
   // 
   // statusBarControlsArea1
   // 
   this.statusBarControlsArea1.AutoSize = true;
   this.statusBarControlsArea1.Controls.Add(this.statusBarPane1);
   this.statusBarControlsArea1.Controls.Add(this.statusBarPane3);
   this.statusBarControlsArea1.Dock = System.Windows.Forms.DockStyle.Right;
   this.statusBarControlsArea1.Id = "4be3f390-5f45-4b0b-a9a5-db456896a0b0";
   this.statusBarControlsArea1.Location = new System.Drawing.Point(720, 0);
   this.statusBarControlsArea1.MaximumSize = new System.Drawing.Size(0, 22);
   this.statusBarControlsArea1.MinimumSize = new System.Drawing.Size(0, 22);
   this.statusBarControlsArea1.Name = "statusBarControlsArea1";
   this.statusBarControlsArea1.Size = new System.Drawing.Size(76, 22);
   this.statusBarControlsArea1.TabIndex = 0;
   // 
   // statusBarPane1
   // 
   this.statusBarPane1.AutoSize = true;
   this.statusBarPane1.Id = "3984e9af-7541-4324-bd2a-cb0c773065b6";
   this.statusBarPane1.Location = new System.Drawing.Point(0, 0);
   this.statusBarPane1.MaximumSize = new System.Drawing.Size(0, 22);
   this.statusBarPane1.MinimumSize = new System.Drawing.Size(0, 22);
   this.statusBarPane1.Name = "statusBarPane1";
   this.statusBarPane1.Size = new System.Drawing.Size(20, 22);
   this.statusBarPane1.TabIndex = 0;
   // 
   // statusBarPane3
   // 
   this.statusBarPane3.AutoSize = true;
   this.statusBarPane3.Id = "d4a71ab7-63d6-4713-83d6-76953535f81c";
   this.statusBarPane3.Location = new System.Drawing.Point(20, 0);
   this.statusBarPane3.MaximumSize = new System.Drawing.Size(0, 22);
   this.statusBarPane3.MinimumSize = new System.Drawing.Size(0, 22);
   this.statusBarPane3.Name = "statusBarPane3";
   this.statusBarPane3.Size = new System.Drawing.Size(20, 22);
   this.statusBarPane3.TabIndex = 1;
   // 
   // btnProductAdd
   // 
   this.btnProductAdd.Id = "6f36b2ef-6879-4005-b689-d3116615e361";
   this.btnProductAdd.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("button1.LargeImages.Images")))),});
   this.btnProductAdd.Location = new System.Drawing.Point(4, 2);
   this.btnProductAdd.Name = "btnProductAdd";
   this.btnProductAdd.ScreenTip.Caption = "البيانات العامة للشركة";
   this.btnProductAdd.ScreenTip.Image = ((System.Drawing.Image)(resources.GetObject("button1.ScreenTip.Image")));
   this.btnProductAdd.ScreenTip.Text = "يختص هذا القسم بضبط ولإيضاح بيانات الشركة كـ الاسم والعنوان ورقم التليفون، و" +
       "ذلك لاستخدام تلك البيانات لاحقاً في التقارير والمستندات الصادرة عن البرنامج";
   this.btnProductAdd.Size = new System.Drawing.Size(42, 72);
   this.btnProductAdd.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("button1.SmallImages.Images")))),});
   this.btnProductAdd.TabIndex = 4;
   this.btnProductAdd.Tag = "";
   this.btnProductAdd.Text = "اضافة منتج تام";
   this.btnProductAdd.Click += new System.EventHandler(this.btnProductAdd_Click);
   // 
   // btnCloseOrder
   // 
   this.btnCloseOrder.Id = "1683383a-b60c-4894-86a6-8205aba2b0cb";
   this.btnCloseOrder.Location = new System.Drawing.Point(116, 2);
   this.btnCloseOrder.Name = "btnCloseOrder";
   this.btnCloseOrder.Size = new System.Drawing.Size(45, 72);
   this.btnCloseOrder.TabIndex = 5;
   this.btnCloseOrder.Text = "اغلاق امر تصنيع";
   this.btnCloseOrder.Click += new System.EventHandler(this.btnCloseOrder_Click);
   // 
   // MDI_MainForm
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.ClientSize = new System.Drawing.Size(796, 889);
   this.Controls.Add(this.statusBar1);
   this.Controls.Add(this.barMain);
   this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
   this.IsMdiContainer = true;
   this.Name = "MDI_MainForm";
   this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
   this.RightToLeftLayout = true;
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
   this.Text = "البرنامج الماسي المحاسبي";
   this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
   this.Load += new System.EventHandler(this.MDI_MainForm_Load);
   ((System.ComponentModel.ISupportInitialize)(this.barMain)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.tabInventory)).EndInit();
   this.tabInventory.ResumeLayout(false);
   this.tabInventory.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.grpInvMainData)).EndInit();
   this.grpInvMainData.ResumeLayout(false);
   this.grpInvMainData.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup4)).EndInit();
   this.ribbonGroup4.ResumeLayout(false);
   this.ribbonGroup4.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup5)).EndInit();
   this.ribbonGroup5.ResumeLayout(false);
   this.ribbonGroup5.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup7)).EndInit();
   this.ribbonGroup7.ResumeLayout(false);
   this.ribbonGroup7.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup6)).EndInit();
   this.ribbonGroup6.ResumeLayout(false);
   this.ribbonGroup6.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.popupMenu5)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
   this.tabMain.ResumeLayout(false);
   this.tabMain.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.grpCompany)).EndInit();
   this.grpCompany.ResumeLayout(false);
   this.grpCompany.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.grbFinancial)).EndInit();
   this.grbFinancial.ResumeLayout(false);
   this.grbFinancial.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup3)).EndInit();
   this.ribbonGroup3.ResumeLayout(false);
   this.ribbonGroup3.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.tabProduction)).EndInit();
   this.tabProduction.ResumeLayout(false);
   this.tabProduction.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup1)).EndInit();
   this.ribbonGroup1.ResumeLayout(false);
   this.ribbonGroup1.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.ribbonGroup2)).EndInit();
   this.ribbonGroup2.ResumeLayout(false);
   this.ribbonGroup2.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.tabAccounts)).EndInit();
   this.tabAccounts.ResumeLayout(false);
   this.tabAccounts.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.grpAccountsMainData)).EndInit();
   this.grpAccountsMainData.ResumeLayout(false);
   this.grpAccountsMainData.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.grpAccountsReport)).EndInit();
   this.grpAccountsReport.ResumeLayout(false);
   this.grpAccountsReport.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.popupMenu4)).EndInit();
   this.statusBar1.ResumeLayout(false);
   this.statusBar1.PerformLayout();
   this.statusBarControlsArea1.ResumeLayout(false);
   this.statusBarControlsArea1.PerformLayout();
   this.ResumeLayout(false);
   this.PerformLayout();
  }

 }
}
