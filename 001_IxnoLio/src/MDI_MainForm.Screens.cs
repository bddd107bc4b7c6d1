/*
 * Handlers on the main MDI window that open the program's screens and reports. Most buttons follow
 * one pattern: a form field on this class is checked for null; if it is null, a new form is
 * created, stored in that field, passed with this window to clsFunctions.ShowChildForm and
 * refreshed; otherwise a warning in the current system language is shown and the stored form is
 * brought to the front. The accounting-periods and report-generator screens open modally with
 * ShowDialog, and the item query opens a fresh MDI child on every click. Report menu items each
 * create a new frmReportRanges with a fixed code string, and the income statement sets up a
 * clsReportViewer for report 9 and shows it in a frmReportViewer. The stored form fields are the
 * only state shared between clicks, so a screen opens again only when its field is back to null.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace IxnoLio
{
    public partial class MDI_MainForm : Form
    {

        /// <summary>
        /// Builds the main window; it takes no arguments and passes none to the Form base
        /// constructor.
        /// </summary>
        public MDI_MainForm()
            : base()
        {
            // Standard Windows Forms setup call that creates the window's controls; it has to run
            // before the form is shown or any of the handlers below can fire.
            InitializeComponent();

        }



        private void MDI_MainForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the accounts tree as a single tracked child window held in accTree, or brings the
        /// one already held there forward.
        /// </summary>
        private void btnAccountsTree_Click(object sender, EventArgs e)
        {
            // Only a null accTree leads to a new window; any form still held in the field sends
            // the click to the warning branch instead.
            if (accTree == null)
            {
                // The new form is stored before it is shown, so any later click finds the field
                // set and does not create a second tree.
                accTree = new frmAccountsTree();
                // The helper receives both the new form and this main window; every tracked screen
                // in this class uses the same helper with the same argument order.
                clsFunctions.ShowChildForm(accTree, this);
                // Refresh makes the newly shown form repaint at once rather than waiting for the
                // next paint message.
                accTree.Refresh();
            }
            else
            {
                // Arabic gets the Arabic message; any other language falls through to English.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // MessageBox.Show is modal, so the existing tree comes to the front only after the
                // user has dismissed the warning.
                accTree.BringToFront();
            }
        }


        /// <summary>
        /// Accounting periods open as a modal dialog, unlike the other tracked screens, which go
        /// through ShowChildForm.
        /// </summary>
        private void btnPeriods_Click(object sender, EventArgs e)
        {
            if (periods == null)
            {
                periods = new frmAccountsPeriods();
                // ShowDialog blocks this handler until the dialog closes, and while it is open the
                // application's other windows cannot take input, so a second click on this button
                // cannot arrive meanwhile.
                periods.ShowDialog();
            }
            else
            {
                // For Arabic the box is right-aligned with right-to-left reading so the text lays
                // out in its natural direction; the English box keeps the default options.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The dialog's FormClosing clears the periods field, so this branch is taken only
                // while the dialog is still set, and calls BringToFront on it.
                periods.BringToFront();
            }
        }

        /// <summary>
        /// General journal screen, tracked in journal with the same create-or-warn logic as the
        /// accounts tree.
        /// </summary>
        private void btnJournalEntries_Click(object sender, EventArgs e)
        {
            if (journal == null)
            {
                // A fresh frmGeneralJournal is made only on this path, so at most one instance is
                // held in journal at any time.
                journal = new frmGeneralJournal();
                clsFunctions.ShowChildForm(journal, this);
                journal.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                journal.BringToFront();
            }
        }

        /// <summary>
        /// Unposted vouchers screen, tracked in unPosted; posted and deleted vouchers use their own
        /// fields, so all three voucher lists can be open side by side.
        /// </summary>
        private void btnUnPosted_Click(object sender, EventArgs e)
        {
            if (unPosted == null)
            {
                unPosted = new frmUnPostedVouchers();
                clsFunctions.ShowChildForm(unPosted, this);
                unPosted.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The warning comes first and the bring-to-front second, because MessageBox.Show
                // returns only after the user clicks OK.
                unPosted.BringToFront();
            }
        }

        /// <summary>
        /// Posted vouchers screen, tracked in posted, independent of the unposted and deleted
        /// voucher windows.
        /// </summary>
        private void btnPosted_Click(object sender, EventArgs e)
        {
            if (posted == null)
            {
                posted = new frmPostedVouchers();
                clsFunctions.ShowChildForm(posted, this);
                posted.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                posted.BringToFront();
            }
        }

        /// <summary>
        /// Deleted vouchers screen, tracked in deleted; a click while it is held shows the warning
        /// and raises the existing window.
        /// </summary>
        private void btnDeleted_Click(object sender, EventArgs e)
        {
            if (deleted == null)
            {
                deleted = new frmDeletedVouchers();
                clsFunctions.ShowChildForm(deleted, this);
                deleted.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                deleted.BringToFront();
            }
        }


        /// <summary>
        /// Each report menu item builds a new frmReportRanges with its own code string and shows it
        /// modelessly, without storing it, so repeated clicks open several range windows and the
        /// main window stays usable.
        /// </summary>
        private void mnuPrintTree_Click(object sender, EventArgs e)
        {
            // The code is passed as the string "3", not as a number, and frmReportRanges receives
            // it unchanged.
            frmReportRanges frmRange = new frmReportRanges("3");
            frmRange.Show();
        }


        /// <summary>
        /// Tree print with balances, the same steps with code "4".
        /// </summary>
        private void mnuPrintTreeWithBalance_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("4");
            frmRange.Show();
        }

        /// <summary>
        /// Journal entries report, code "5".
        /// </summary>
        private void mnuJournalEntries_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("5");
            frmRange.Show();
        }

        /// <summary>
        /// Assistant ledger report, code "1"; across these eight menu items the codes "1" to "8"
        /// are each used exactly once.
        /// </summary>
        private void mnuAssistantLedger_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("1");
            frmRange.Show();
        }

        /// <summary>
        /// General ledger report, code "2".
        /// </summary>
        private void mnuGeneralLedger_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("2");
            frmRange.Show();
        }

        /// <summary>
        /// Trial balance with totals, code "6".
        /// </summary>
        private void mnuTrialBalanceWithTotals_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("6");
            frmRange.Show();
        }

        /// <summary>
        /// Trial balance with balances, code "7".
        /// </summary>
        private void mnuTrialBalanceWithBalances_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("7");
            frmRange.Show();
        }

        /// <summary>
        /// Trial balance with totals and balances, code "8", the last of the eight range codes.
        /// </summary>
        private void mnuTrialBalanceWithTotalsAndBalances_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("8");
            frmRange.Show();
        }


        /// <summary>
        /// The report generator is created fresh on each click and not stored; ShowDialog keeps it
        /// modal, so no already-open check is needed for it.
        /// </summary>
        private void btnAccountsGenerator_Click(object sender, EventArgs e)
        {
            frmReportGenerator frmGenerator = new frmReportGenerator();
            frmGenerator.ShowDialog();
        }


        /// <summary>
        /// Income statement: fills a table from report definition 1, then sets up a viewer for
        /// report file 9 and shows it in a new viewer window.
        /// </summary>
        private void mnuIncomeStatement_Click(object sender, EventArgs e)
        {
            // The viewer object is set up in full before any form shows it.
            clsReportViewer rptViewer = new clsReportViewer();

            // The DataSet only holds the loaded table while FillTheRealTable runs; the using block
            // disposes the set at its end.
            using (DataSet dts = new DataSet())
            {
                // LoadReport(1) returns the table that becomes the set's only table, so index 0 in
                // the next two lines refers to it.
                dts.Tables.Add(clsReportGenerator.LoadReport(1));
                clsReportGenerator.FillTheRealTable(dts.Tables[0]);
                // Detaches the table from dts before the set is disposed; nothing from dts is used
                // after this block.
                dts.Tables.RemoveAt(0);
            }

            // The file name joins clsMain.ShortSystemLanguage with 9; for example a short code of
            // Ar gives Ar9.rpt, so each language reads its own report file.
            string strReportName = string.Format("{0}{1}.rpt", clsMain.ShortSystemLanguage, 9);
            // Reports are read from a Reports\IxnoLio folder under the executable's
            // directory. For example, with a startup path of C:\App the path is
            // C:\App\Reports\IxnoLio\En9.rpt. A missing file shows up only when the
            // report loads.
            string strReportPath = string.Format("{0}\\Reports\\{1}\\{2}", Application.StartupPath, "IxnoLio", strReportName);

            // Output is sent to the screen rather than any other destination the viewer offers.
            rptViewer.Destination = clsReportViewer.ReportDestination.Screen;
            // ReportName is first set to "9" and then replaced on the next line, so the file name
            // is the value in place when ShowReport runs.
            rptViewer.ReportName = "9";
            rptViewer.ReportName = strReportName;
            rptViewer.ReportPath = strReportPath;
            // int_Report_ID carries the same 9 used in the file name.
            rptViewer.int_Report_ID = 9;
            // ShowReport runs only after destination, name, path and ID are all set.
            rptViewer.ShowReport();

            // The same clsReportViewer instance is passed to the viewer form, which is shown
            // modelessly and not stored, so each click opens another viewer.
            frmReportViewer frmViewer = new frmReportViewer(rptViewer);
            frmViewer.Show();
        }


        /// <summary>
        /// Branches screen, tracked in branches with the same create-or-warn steps.
        /// </summary>
        private void btnBranches_Click(object sender, EventArgs e)
        {
            if (branches == null)
            {
                // New frmBranches is stored first, then shown through the helper and refreshed, in
                // the same order as every other tracked screen.
                branches = new frmBranches();
                clsFunctions.ShowChildForm(branches, this);
                branches.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                branches.BringToFront();
            }

        }

        /// <summary>
        /// Stores screen, tracked in stores; a click while it is held warns and brings it forward.
        /// </summary>
        private void btnStores_Click(object sender, EventArgs e)
        {
            if (stores == null)
            {
                stores = new frmStores();
                clsFunctions.ShowChildForm(stores, this);
                stores.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                stores.BringToFront();
            }
        }

        /// <summary>
        /// Item groups screen, tracked in groups; sub-groups use the separate SubGroups field, so
        /// the two windows can be open together.
        /// </summary>
        private void btnGroups_Click(object sender, EventArgs e)
        {
            if (groups == null)
            {
                groups = new frmItemsGroups();
                clsFunctions.ShowChildForm(groups, this);
                groups.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                groups.BringToFront();
            }
        }

        /// <summary>
        /// Item colors screen, tracked in colors.
        /// </summary>
        private void btnColors_Click(object sender, EventArgs e)
        {
            if (colors == null)
            {
                colors = new frmItemsColors();
                clsFunctions.ShowChildForm(colors, this);
                colors.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                colors.BringToFront();
            }
        }

        /// <summary>
        /// Item units screen, tracked in units.
        /// </summary>
        private void btnUnits_Click(object sender, EventArgs e)
        {
            if (units == null)
            {
                units = new frmItemsUnits();
                clsFunctions.ShowChildForm(units, this);
                units.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                units.BringToFront();
            }
        }

        /// <summary>
        /// Banks screen, tracked in banks; coffers use their own field further down.
        /// </summary>
        private void btnBanks_Click(object sender, EventArgs e)
        {
            if (banks == null)
            {
                banks = new frmBanks();
                clsFunctions.ShowChildForm(banks, this);
                banks.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                banks.BringToFront();
            }
        }

        /// <summary>
        /// Items screen, tracked in items; the item query below is not tracked and can open
        /// alongside it any number of times.
        /// </summary>
        private void btnItems_Click(object sender, EventArgs e)
        {
            if (items == null)
            {
                items = new frmItems();
                clsFunctions.ShowChildForm(items, this);
                items.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                items.BringToFront();
            }
        }

        /// <summary>
        /// Coffers screen, tracked in coffers.
        /// </summary>
        private void btnCoffers_Click(object sender, EventArgs e)
        {
            if (coffers == null)
            {
                coffers = new frmCoffers();
                clsFunctions.ShowChildForm(coffers, this);
                coffers.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                coffers.BringToFront();
            }
        }


        /// <summary>
        /// Machines screen, tracked in machines.
        /// </summary>
        private void btnMachines_Click(object sender, EventArgs e)
        {
            if (machines == null)
            {
                machines = new frmMachines();
                clsFunctions.ShowChildForm(machines, this);
                machines.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                machines.BringToFront();
            }
        }

        /// <summary>
        /// Employment costs screen; its field is named empCost while the form class is
        /// frmEmploymentCosts.
        /// </summary>
        private void btnEmploymentCost_Click(object sender, EventArgs e)
        {
            if (empCost == null)
            {
                empCost = new frmEmploymentCosts();
                clsFunctions.ShowChildForm(empCost, this);
                empCost.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                empCost.BringToFront();
            }
        }

        /// <summary>
        /// Production stages screen, tracked in prodStage.
        /// </summary>
        private void btnStages_Click(object sender, EventArgs e)
        {
            if (prodStage == null)
            {
                prodStage = new frmProductionStages();
                clsFunctions.ShowChildForm(prodStage, this);
                prodStage.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                prodStage.BringToFront();
            }
        }

        /// <summary>
        /// Production orders screen, tracked in prodOrders, separate from the stages window above.
        /// </summary>
        private void btnProductionOrders_Click(object sender, EventArgs e)
        {
            if (prodOrders == null)
            {
                prodOrders = new frmProductionOrders();
                clsFunctions.ShowChildForm(prodOrders, this);
                prodOrders.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                prodOrders.BringToFront();
            }
        }

        /// <summary>
        /// Employees screen; the button is the production employees button but the form and field
        /// are frmEmployees and emps.
        /// </summary>
        private void btnProductionEmployees_Click(object sender, EventArgs e)
        {
            if (emps == null)
            {
                emps = new frmEmployees();
                clsFunctions.ShowChildForm(emps, this);
                emps.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                emps.BringToFront();
            }
        }


        /// <summary>
        /// Item sub-groups screen, tracked in SubGroups.
        /// </summary>
        private void btnSubGroubs_Click(object sender, EventArgs e)
        {
            if (SubGroups == null)
            {
                SubGroups = new frmItemsSubGroups();
                clsFunctions.ShowChildForm(SubGroups, this);
                SubGroups.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SubGroups.BringToFront();
            }
        }

        /// <summary>
        /// Materials screen, tracked in the field Materil.
        /// </summary>
        private void btnMaterials_Click(object sender, EventArgs e)
        {
            if (Materil == null)
            {
                Materil = new frmMaterials();
                clsFunctions.ShowChildForm(Materil, this);
                Materil.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Materil.BringToFront();
            }
        }

        /// <summary>
        /// Item query opens a new frmItemQuery on every click and stores nothing, so no
        /// already-open warning applies and several queries can be open at once.
        /// </summary>
        private void btnItemQuery_Click(object sender, EventArgs e)
        {
            // The local variable has the same name as its type; the brace block that follows is
            // only a scope around one assignment.
            frmItemQuery frmItemQuery = new frmItemQuery();
            {
                // Setting MdiParent directly, instead of going through ShowChildForm, needs this
                // window to be an MDI container; the query then opens inside its client area when
                // Show runs.
                frmItemQuery.MdiParent = this;
            }
            frmItemQuery.Show();
        }

        /// <summary>
        /// Customers screen, tracked in Customers.
        /// </summary>
        private void btnCustomers_Click(object sender, EventArgs e)
        {
            if (Customers == null)
            {
                Customers = new frmCustomers();
                clsFunctions.ShowChildForm(Customers, this);
                Customers.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Customers.BringToFront();
            }
        }

        /// <summary>
        /// Suppliers screen, tracked in Suppliers, independent of the customers window.
        /// </summary>
        private void btnSuppliers_Click(object sender, EventArgs e)
        {
            if (Suppliers == null)
            {
                Suppliers = new frmSuppliers();
                clsFunctions.ShowChildForm(Suppliers, this);
                Suppliers.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Suppliers.BringToFront();
            }
        }

        /// <summary>
        /// Same single-instance pattern, keyed on the transTypes field.
        /// </summary>
        private void btnTransTypes_Click(object sender, EventArgs e)
        {
            // A null transTypes is the only case that creates a new frmTransTypes.
            if (transTypes == null)
            {
                transTypes = new frmTransTypes();
                clsFunctions.ShowChildForm(transTypes, this);
                transTypes.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                transTypes.BringToFront();
            }
        }

        /// <summary>
        /// Opening balance screen, tracked in OpenBalance.
        /// </summary>
        private void btnOpenBalance_Click(object sender, EventArgs e)
        {
            if (OpenBalance == null)
            {
                OpenBalance = new frmOpenBalance();
                clsFunctions.ShowChildForm(OpenBalance, this);
                OpenBalance.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                OpenBalance.BringToFront();
            }
        }

        /// <summary>
        /// Addition screen, tracked in Addition; returned additions use their own field next.
        /// </summary>
        private void btnAddition_Click(object sender, EventArgs e)
        {
            if (Addition == null)
            {
                Addition = new frmAddition();
                clsFunctions.ShowChildForm(Addition, this);
                Addition.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Addition.BringToFront();
            }
        }

        /// <summary>
        /// Returned addition screen, tracked in ReturnedAddition, so it can be open together with
        /// the addition screen.
        /// </summary>
        private void btnReturnedAddition_Click(object sender, EventArgs e)
        {
            if (ReturnedAddition == null)
            {
                ReturnedAddition = new frmReturnedAddition();
                clsFunctions.ShowChildForm(ReturnedAddition, this);
                ReturnedAddition.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ReturnedAddition.BringToFront();
            }
        }

        /// <summary>
        /// Issue screen, tracked in Issue; the last of the create-or-warn handlers, with the same
        /// message-then-bring-to-front order.
        /// </summary>
        private void btnIssue_Click(object sender, EventArgs e)
        {
            if (Issue == null)
            {
                Issue = new frmIssue();
                clsFunctions.ShowChildForm(Issue, this);
                Issue.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else  // english
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Issue.BringToFront();
            }
        }


    }
}
