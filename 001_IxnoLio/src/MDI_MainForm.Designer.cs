namespace IxnoLio
{
    public partial class MDI_MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region windows forms controls

        // used to specify forms class variables 

        #region Main Forms

        //اليومية العامة وشجرة الحسابات وحساب الفترات  
        internal static frmAccountsTree accTree;
        internal static frmGeneralJournal journal;
        internal static frmUnPostedVouchers unPosted;
        internal static frmDeletedVouchers deleted;
        internal static frmAccountsPeriods periods;
        internal static frmPostedVouchers posted;
        internal static frmBranches branches;
        internal static frmStores stores;
        internal static frmItemsGroups groups;
        internal static frmItemsSubGroups SubGroups;
        internal static frmItemsColors colors;
        internal static frmItemsUnits units;
        internal static frmBanks banks;
        internal static frmItems items;
        internal static frmCoffers coffers;
        internal static frmMachines machines;
        internal static frmEmploymentCosts empCost;
        internal static frmEmployees emps;
        internal static frmProductionStages prodStage;
        internal static frmProductionOrders prodOrders;
        internal static frmMaterials Materil;
        internal static frmTransTypes transTypes;

        //بيانات العملاء
        internal static frmCustomers Customers;

        //بيانات الموردين
        internal static frmSuppliers Suppliers;

        //الرصيد الأفتتاحي
        internal static frmOpenBalance OpenBalance;
        //من مخزن اضافة
        internal static frmAddition Addition;
        //مردودات مخازن  (اضافة)
        internal static frmReturnedAddition ReturnedAddition;
        //من مخزن صرف
        internal static frmIssue Issue;
        //مردودات مخازن  (صرف)
        internal static frmReturnedIssue ReturnedIssues;
        //تحويل بين المخازن
        internal static frmStoreTransfer StoreTransfer;
        //تسوية مخزنية
        internal static frmSettlement Settlement;
        //تالف و كسر
        internal static frmDamaged Damaged;
        //أستعلام عن الأصناف 
        internal static frmItemQuery ItemQuery;
        //جرد إفتتاحي
        internal static frmInventory Inventory;
        //أمر تشغيل
        internal static frmProductAdd ProductAdd;
        

        #endregion

        #endregion

        #region windows forms controls

        private Elegant.Ui.Ribbon barMain;
        private Elegant.Ui.RibbonTabPage tabAccounts;


        private Elegant.Ui.RibbonGroup grpAccountsMainData;
        private Elegant.Ui.FormFrameSkinner formFrameSkinner;
        private Elegant.Ui.Button btnPeriods;
        private Elegant.Ui.Separator separator1;
        private Elegant.Ui.Button btnAccountsTree;
        private Elegant.Ui.Separator separator2;
        private Elegant.Ui.Button btnJournalEntries;
        private Elegant.Ui.Button btnUnPosted;
        private Elegant.Ui.Button btnPosted;
        private Elegant.Ui.Button btnDeleted;

        private Elegant.Ui.RibbonGroup grpAccountsReport;
        private Elegant.Ui.DropDown cmbAccountsReports;

        private Elegant.Ui.StatusBar statusBar1;
        private Elegant.Ui.StatusBarNotificationsArea statusBarNotificationsArea1;
        private Elegant.Ui.StatusBarControlsArea statusBarControlsArea1;
        private Elegant.Ui.StatusBarPane statusBarPane1;
        private Elegant.Ui.PopupMenu popupMenu1;
        private Elegant.Ui.DropDown cmbAccountsTree;
        private Elegant.Ui.PopupMenu popupMenu2;
        private Elegant.Ui.Button mnuPrintTreeWithBalance;
        private Elegant.Ui.Separator separator4;
        private Elegant.Ui.Button mnuJournalEntries;
        private Elegant.Ui.Separator separator5;
        private Elegant.Ui.DropDown cmbLedger;
        private Elegant.Ui.PopupMenu popupMenu3;
        private Elegant.Ui.Button mnuAssistantLedger;
        private Elegant.Ui.Button mnuGeneralLedger;
        private Elegant.Ui.Button mnuPrintTree;
        private Elegant.Ui.Separator separator7;
        private Elegant.Ui.DropDown cmbTrialBalance;
        private Elegant.Ui.PopupMenu popupMenu4;
        private Elegant.Ui.Button mnuTrialBalanceWithTotals;
        private Elegant.Ui.Button mnuTrialBalanceWithBalances;
        private Elegant.Ui.Button mnuTrialBalanceWithTotalsAndBalances;
        private Elegant.Ui.Separator separator8;
        private Elegant.Ui.Button mnuIncomeStatement;
        private Elegant.Ui.Separator separator9;
        private Elegant.Ui.Button mnuFinancialPositionStatement;
        private Elegant.Ui.Separator separator3;
        private Elegant.Ui.Button btnAccountsGenerator;
        private Elegant.Ui.RibbonTabPage tabMain;
        private Elegant.Ui.RibbonGroup grpCompany;
        private Elegant.Ui.Button btnCompany;
        private Elegant.Ui.Separator separator6;
        private Elegant.Ui.Button btnBranches;
        private Elegant.Ui.Button btnStores;
        private Elegant.Ui.RibbonGroup grbFinancial;
        private Elegant.Ui.Button btnBanks;
        private Elegant.Ui.Button btnCoffers;
        private Elegant.Ui.Button btnGroups;
        private Elegant.Ui.Separator separator10;
        private Elegant.Ui.Button btnColors;
        private Elegant.Ui.Button btnUnits;
        private Elegant.Ui.Separator separator11;
        private Elegant.Ui.Button btnItems;
        private Elegant.Ui.RibbonTabPage tabProduction;
        private Elegant.Ui.RibbonGroup ribbonGroup1;
        private Elegant.Ui.Button btnMachines;
        private Elegant.Ui.Button btnEmploymentCost;
        private Elegant.Ui.RibbonGroup ribbonGroup2;
        private Elegant.Ui.Button btnProductionOrders;
        private Elegant.Ui.Button btnProductionEmployees;
        private Elegant.Ui.Separator separator12;
        private Elegant.Ui.Button btnStages;
        private Elegant.Ui.Button btnSubGroubs;
        private Elegant.Ui.RibbonGroup ribbonGroup3;
        private Elegant.Ui.Button btnMaterials;
        private Elegant.Ui.RibbonTabPage tabInventory;
        private Elegant.Ui.RibbonGroup grpInvMainData;
        private Elegant.Ui.Button btnItemQuery;
        private Elegant.Ui.RibbonGroup ribbonGroup4;
        private Elegant.Ui.Button btnCustomers;
        private Elegant.Ui.Button btnSuppliers;
        private Elegant.Ui.Button btnOpenBalance;
        private Elegant.Ui.Button btnTransTypes;
        private Elegant.Ui.RibbonGroup ribbonGroup5;
        private Elegant.Ui.Button btnAddition;
        private Elegant.Ui.Button btnReturnedAddition;
        private Elegant.Ui.Button btnIssue;
        private Elegant.Ui.Button btnReturnedIssue;
        private Elegant.Ui.RibbonGroup ribbonGroup7;
        private Elegant.Ui.Button btnStoreTransfer;
        private Elegant.Ui.Button btnSettlement;
        private Elegant.Ui.Button btnDamaged;
        private Elegant.Ui.StatusBarPane statusBarPane3;
        private Elegant.Ui.RibbonGroup ribbonGroup6;
        private Elegant.Ui.DropDown ddlInventoryReports;
        private Elegant.Ui.PopupMenu popupMenu5;
        private Elegant.Ui.Button btnOpenBalanceReport;
        private Elegant.Ui.Button btnIssuesReports;
        private Elegant.Ui.Button btnReturnedIssueReport;
        private Elegant.Ui.Button btnAdditionReport;
        private Elegant.Ui.Button btnReturnedAdditionReport;
        private Elegant.Ui.Button btnTransferReport;
        private Elegant.Ui.Button btnDamagedReport;
        private Elegant.Ui.Button btnAdditionSettlementReport;
        private Elegant.Ui.Button btnDeficitSettlementReport;
        private Elegant.Ui.Button btnInventory;
        private Elegant.Ui.Button btnInventoryReport;
        private Elegant.Ui.Button btnProductAdd;
        private Elegant.Ui.Button btnCloseOrder;

        #endregion
    }
}
