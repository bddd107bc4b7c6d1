/*
 * Handles the main form's button clicks for voucher screens and reports. Six handlers share one
 * single-instance pattern: a form-level field holds the open screen. When that field is null, the
 * handler creates the screen, passes it to clsFunctions.ShowChildForm with this form as parent,
 * and repaints it. Otherwise it shows a warning in the current system language and brings the
 * existing screen forward. Report buttons differ only in the code string they pass to a new
 * frmReportRanges, which is shown modelessly. Closing orders opens a modal dialog instead.
 */
namespace IxnoLio
{
    using System;
    using System.Windows.Forms;
	
	using Elegant.Ui;

    using System.Data.SqlClient;


    public partial class MDI_MainForm : Form
    {
        // One static slot per screen (declared in MDI_MainForm.Designer.cs) enforces a single open
        // instance across the application; null means "not open". Nothing here clears it, so
        // reopening after close depends on the child form resetting its field when it closes,
        // otherwise the button keeps warning and bringing a disposed form forward.

        private void btnReturnedIssue_Click(object sender, EventArgs e)
        {
            // The check and the assignment below run on the UI thread within one click, so two
            // quick clicks are handled one after the other; the second click sees the field
            // already set and takes the warning branch.
            if (ReturnedIssues == null)
            {
                // The field is assigned before ShowChildForm runs, so the slot already counts as
                // taken while the screen is shown. Refresh then forces an immediate repaint of the
                // new screen.
                ReturnedIssues = new frmReturnedIssue();
                clsFunctions.ShowChildForm(ReturnedIssues, this);
                ReturnedIssues.Refresh();
            }
            else
            {
                // The language is read at click time from clsMain.SystemLanguage, so a language
                // change applies to the next warning. The Arabic branch adds RtlReading and
                // RightAlign so the text lays out right to left. The English branch keeps the
                // default layout.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                }
                else
                {
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // MessageBox.Show blocks until OK is pressed, so the existing screen comes forward
                // only after the user dismisses the warning.
                ReturnedIssues.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern as btnReturnedIssue_Click, using the StoreTransfer slot. Any change to the
        /// warning text or the language handling has to be repeated in every copy of this pattern
        /// in the file.
        /// </summary>
        private void btnStoreTransfer_Click(object sender, EventArgs e)
        {
            if (StoreTransfer == null)
            {
                StoreTransfer = new frmStoreTransfer();
                clsFunctions.ShowChildForm(StoreTransfer, this);
                StoreTransfer.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                }
                else
                {
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                StoreTransfer.BringToFront();
            }
        }

        /// <summary>
        /// Same single-instance pattern, using the Settlement slot.
        /// </summary>
        private void btnSettlement_Click(object sender, EventArgs e)
        {
            if (Settlement == null)
            {
                Settlement = new frmSettlement();
                clsFunctions.ShowChildForm(Settlement, this);
                Settlement.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                }
                else
                {
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Settlement.BringToFront();
            }
        }

        /// <summary>
        /// Same single-instance pattern, using the Damaged slot.
        /// </summary>
        private void btnDamaged_Click(object sender, EventArgs e)
        {
            if (Damaged == null)
            {
                Damaged = new frmDamaged();
                clsFunctions.ShowChildForm(Damaged, this);
                Damaged.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                }
                else
                {
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Damaged.BringToFront();
            }
        }


        /// <summary>
        /// Report handlers keep no field, so every click opens another independent range form. The
        /// string passed to the constructor is the only difference between report buttons. Across
        /// the ten report handlers, the codes run from "11" for issues up to "20" for inventory.
        /// </summary>
        private void btnIssuesReports_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("11");
            // Show is modeless and no owner is passed here, so the main form stays usable while
            // the range form is open.
            frmRange.Show();
        }

        private void btnReturnedIssueReport_Click(object sender, EventArgs e)
        {
            // Code "12" is for the returned-issue report. Each new report button needs a code no
            // other handler uses.
            frmReportRanges frmRange = new frmReportRanges("12");
            frmRange.Show();
        }

        private void btnTransferReport_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("13");
            frmRange.Show();
        }

        private void btnAdditionReport_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("14");
            frmRange.Show();
        }

        private void btnReturnedAdditionReport_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("15");
            frmRange.Show();
        }

        private void btnOpenBalanceReport_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("16");
            frmRange.Show();
        }

        private void btnDamagedReport_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("17");
            frmRange.Show();
        }

        private void btnAdditionSettlementReport_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("18");
            frmRange.Show();
        }

        private void btnDeficitSettlementReport_Click(object sender, EventArgs e)
        {
            frmReportRanges frmRange = new frmReportRanges("19");
            frmRange.Show();
        }

        /// <summary>
        /// Same single-instance pattern, using the Inventory slot. It sits between the report
        /// handlers only by declaration order.
        /// </summary>
        private void btnInventory_Click(object sender, EventArgs e)
        {
            if (Inventory == null)
            {
                Inventory = new frmInventory();
                clsFunctions.ShowChildForm(Inventory, this);
                Inventory.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                }
                else
                {
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Inventory.BringToFront();
            }
        }

        private void btnInventoryReport_Click(object sender, EventArgs e)
        {
            // Code "20" continues the 11–19 sequence of the other report buttons, even though this
            // handler is declared after btnInventory_Click.
            frmReportRanges frmRange = new frmReportRanges("20");
            frmRange.Show();
        }

        /// <summary>
        /// Same single-instance pattern, using the ProductAdd slot, with the same warning texts as
        /// the other screens.
        /// </summary>
        private void btnProductAdd_Click(object sender, EventArgs e)
        {
            if (ProductAdd == null)
            {
                ProductAdd = new frmProductAdd();
                clsFunctions.ShowChildForm(ProductAdd, this);
                ProductAdd.Refresh();
            }
            else
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... النافذة المطلوب عرضها قيد العرض بالفعل.", "إدارة التحكم بالنوافذ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                }
                else
                {
                    MessageBox.Show("Sorry, the required window is already opened now !!", "Windows control management", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                ProductAdd.BringToFront();
            }
        }

        /// <summary>
        /// Unlike the other screens, close-order keeps no slot, so each click builds a fresh
        /// instance.
        /// </summary>
        private void btnCloseOrder_Click(object sender, EventArgs e)
        {
            frmCloseOrder frmOrder = new frmCloseOrder();
            // ShowDialog is modal. The handler does not return, and the main form takes no input,
            // until the dialog closes.
            frmOrder.ShowDialog();
        }

    }
}
