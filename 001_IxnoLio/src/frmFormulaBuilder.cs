/*
 * Builds a formula by appending text pieces to txtFormula, which starts out holding whatever the
 * caller's TextBox already contains. The pieces are bracketed RowIDs from double-clicked list
 * rows, braced account codes from the combo, and the captions of the operator buttons. Typing
 * straight into txtFormula is also possible, since validation happens only when Okay is pressed.
 * RowIDs is filled in step with lstRows during Load, so a selected list index can be turned back
 * into its RowID. The caller's box is written only after an empty or valid formula is accepted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace IxnoLio
{
    /// <summary>
    /// Builds a row formula for frmReportGenerator from the report's saved rows ([RowID]), the
    /// accounts ({AccountCode}) and the operators, in the syntax clsReportGenerator evaluates,
    /// and writes it into the box it was given.
    /// </summary>
    public partial class frmFormulaBuilder : Form
    {
        /// <summary>
        /// Report whose saved rows fill lstRows in Load; the constructor does not touch the
        /// database.
        /// </summary>
        private int iReportID;
        /// <summary>
        /// Caller's box: read once in Load for the starting text, and written only in
        /// btnOkay_Click.
        /// </summary>
        private TextBox oTarget;

        /// <summary>
        /// The RowIDs of the entries of lstRows, in the same order.
        /// </summary>
        private List<int> RowIDs = new List<int>();

        public frmFormulaBuilder(int reportId, TextBox target)
        {
            InitializeComponent();
            this.iReportID = reportId;
            this.oTarget = target;
        }

        private void frmFormulaBuilder_Load(object sender, EventArgs e)
        {
            // Decides both the captions and which name column is shown for rows and accounts.
            bool Arabic = (clsMain.SystemLanguage == clsMain.Langs.Arabic);

            if (Arabic)
            {
                this.Text = "مُنشئ المعادلات";
                lblTitle.Text = this.Text;
                lblRows.Text = "بنود التقرير :";
                lblAccounts.Text = "رصيد حساب :";
                lblOperators.Text = "العمليات :";
                lblFormula.Text = "المعادلة :";
                btnAddAccount.Text = "إدراج";
                btnOkay.Text = "موافق";
                btnClear.Text = "مسح";
                btnExit.Text = "إلغاء";
                tip.ToolTipTitle = "معلومة";
                tip.SetToolTip(lstRows, "انقر نقراً مزدوجاً لإدراج البند في المعادلة");
            }
            else
            {
                this.Text = "Formula Builder";
                lblTitle.Text = this.Text;
                lblRows.Text = "Report rows :";
                lblAccounts.Text = "Account balance :";
                lblOperators.Text = "Operators :";
                lblFormula.Text = "Formula :";
                btnAddAccount.Text = "Insert";
                btnOkay.Text = "Okay";
                btnClear.Text = "Clear";
                btnExit.Text = "Cancel";
                tip.ToolTipTitle = "Info";
                tip.SetToolTip(lstRows, "Double-click a row to insert it into the formula");
            }

            // Rows that carry a value: specific accounts and summations.
            foreach (DataRow row in clsReportGenerator.LoadReport(iReportID).Rows)
            {
                int FieldType = clsMain.GetInteger(row["FieldType"]);
                // Other field types never reach lstRows, so they cannot be inserted by
                // double-click, though they can still be typed by hand.
                if (FieldType == 5 || FieldType == 6)
                {
                    // Added in the same pass as the list entry so both lists keep matching
                    // indexes.
                    RowIDs.Add(clsMain.GetInteger(row["RowID"]));
                    lstRows.Items.Add("[" + row["RowID"] + "]  " + row[Arabic ? "ArabicFieldName" : "EnglishFieldName"]);
                }
            }

            // Each entry shows the code and the name, but its value is AccountCode alone, so
            // btnAddAccount inserts only the code in braces.
            clsFunctions.FillComboBox("SELECT [AccountCode], ([AccountCode] + '  /  ' + [" + (Arabic ? "AccountArabicName" : "AccountEnglishName") + "]) AS [AccountName] FROM Accounts.AccountsTree ORDER BY [AccountCode]",
                                      "AccountName", "AccountCode", ref cmbAccounts);

            // Starts from the existing formula, so new pieces are appended to it rather than
            // replacing it.
            txtFormula.Text = oTarget.Text;
        }

        /// <summary>
        /// Adds a part to the end of the formula, one space apart.
        /// </summary>
        private void AddToFormula(string part)
        {
            // Trimming on both sides keeps exactly one space between pieces and none at the start:
            // "" plus "[3]" gives "[3]", and "[3] +" plus "{1101}" gives "[3] + {1101}".
            txtFormula.Text = (txtFormula.Text.Trim() + " " + part).Trim();
            // Moves the caret to the end so the next typed text follows the last inserted piece.
            txtFormula.SelectionStart = txtFormula.Text.Length;
        }

        private void lstRows_DoubleClick(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the double-click selected nothing.
            if (lstRows.SelectedIndex != -1)
                AddToFormula("[" + RowIDs[lstRows.SelectedIndex] + "]");
        }

        private void btnAddAccount_Click(object sender, EventArgs e)
        {
            // Null while no account is chosen.
            if (cmbAccounts.SelectedValue != null)
                AddToFormula("{" + cmbAccounts.SelectedValue + "}");
        }

        /// <summary>
        /// The operator buttons insert their own text: + - * / ( ).
        /// </summary>
        private void btnOperator_Click(object sender, EventArgs e)
        {
            // A single handler serves every operator button, so a button's caption is exactly the
            // text that gets inserted.
            AddToFormula(((Button)sender).Text);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the local box is cleared; the caller's box keeps its text until Okay.
            txtFormula.Text = "";
        }

        private void btnOkay_Click(object sender, EventArgs e)
        {
            string Formula = txtFormula.Text.Trim();

            // An empty formula skips validation, so pressing Okay with nothing written clears the
            // caller's box.
            if (Formula != "" && !clsReportGenerator.IsValidFormula(Formula))
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... صيغة المعادلة غير صحيحة.", "خطأ بالمعادلة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    MessageBox.Show("Sorry, the formula is not written correctly.", "Formula Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The form stays open with focus in the formula box so it can be corrected.
                clsFunctions.SetControlFocus(txtFormula);
                return;
            }

            // The value is written before the dialog result is set and the form closes, so the
            // caller sees the new text as soon as the dialog returns OK.
            oTarget.Text = Formula;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
