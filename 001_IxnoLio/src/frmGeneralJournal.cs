/*
 * Drives a two-mode journal-entry screen. In header mode only the serial box takes input. Opening
 * a serial reserves it through clsFunctions.ProtectRecord, ViewData loads its header and lines,
 * and SwitchingObjects flips to edit mode, where the details panel and the line grid take input.
 * Grid handlers keep each line to one positive side, look accounts up by code, and keep the debit
 * and credit totals boxes in step with the grid. Save checks the totals, the period and the date,
 * then writes the header and rewrites every line inside one transaction; Clear releases the
 * reservation and returns to header mode. Grid columns are addressed by position, so BuildGrid's
 * order, the header arrays and GridSizes must stay aligned.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace IxnoLio
{
    public partial class frmGeneralJournal : Form
    {
        #region Fields

        /// <summary>
        /// TableName and PKName feed both the serial search dialog and GenerateNewID, so the serial
        /// box works against the journal header's key column.
        /// </summary>
        const string TableName = "Accounts.Journal"; const string PKName = "EntryID";
        /// <summary>
        /// Indexed by column position in CustomizeGrid, so it needs one entry for each of the eight
        /// columns BuildGrid adds; the two blank entries title the hidden account serial and nature
        /// columns.
        /// </summary>
        string[] ArabicGridHeaders = new string [] { "كود الحساب", "اسم الحساب", "مدين", "دائن", "بيان", "مؤيد ؟", "", "" };
        /// <summary>
        /// Same positions as the Arabic array; used whenever the system language is not Arabic.
        /// </summary>
        string[] EnglishGridHeaders = new string[] { "Account Code", "Account Name", "Debit", "Credit", "Description", "Supported ?", "", "" };
        /// <summary>
        /// Sizes are percentages of the grid width and total 95, leaving room for the row header.
        /// The two hidden columns get 0, which CustomizeGrid raises to the column's MinimumWidth
        /// (Mono throws on a smaller one).
        /// </summary>
        double[] GridSizes = new double[] { 10.00, 23.00, 15.00, 15.00, 25.00, 7.00, 0.00, 0.00 };
        /// <summary>
        /// Set to true by ViewData when a loaded entry is locked. Save and Delete refuse to run
        /// while it is set, and only btnClear resets it, so the lock lasts until the form is
        /// cleared.
        /// </summary>
        bool DisableAnyAction;

        #endregion

        #region General Procedures

        /// <summary>
        /// Initialize Class
        /// </summary>
        public frmGeneralJournal()
        {
            #region قسم تحديد ثقافة الكمبيوتر
            // The thread culture is set before anything else runs. Culture-sensitive parsing and
            // formatting later in the form therefore use the chosen language's rules: the amount
            // totals, double.Parse of grid cells, and date text.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("ar-EG");
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            else
            {
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            #endregion
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Confirm closing while the form is in edit mode
        /// </summary>
        private void frmGeneralJournal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnSave.Enabled doubles as the edit-mode flag, since SwitchingObjects turns it on
            // only in edit mode.
            if (btnSave.Enabled)
            {
                DialogResult Result = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟",
                    "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                // Yes releases this form's record reservation and clears MDI_MainForm.journal; No
                // cancels the close. Outside edit mode only the main window's reference is
                // cleared.
                if (Result == DialogResult.Yes)
                { clsFunctions.ClearMySectionNetworkProtector(this.Name); MDI_MainForm.journal = null; }
                else { e.Cancel = true; }
            }
            else { MDI_MainForm.journal = null; }
        }

        /// <summary>
        /// Load form and language settings.
        /// </summary>
        private void frmGeneralJournal_Load(object sender, EventArgs e)
        {
            #region قسم تحديد لغة النظام وضبط إتجاه الشاشة حسب اللغة
            // Window title, banner and tooltip titles follow the system language; the tooltip
            // texts themselves come from the designer resources.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "قيود الحركة اليومية";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";

                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "معلومة";
            }
            else
            {
                this.Text = "General Journal Entries";
                lblTitle.Text = this.Text;
                
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";

                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "Info";
            }
            #endregion

            // Starts in header mode: only the serial panel accepts input until an entry is opened.
            // This matches the first branch of SwitchingObjects, so the first toggle moves the
            // form into edit mode.
            this.pnlHead.Enabled = true; pnlDetails.Enabled = false; pnlGrid.Enabled = false;

            // BuildGrid must run first, because CustomizeGrid does nothing while the grid has no
            // columns.
            BuildGrid(); CustomizeGrid();

            // Puts the cursor on the serial box, the only live input in header mode.
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Build Grid Structure
        /// </summary>
        private void BuildGrid()
        {
            // The positions fixed here are the numeric indexes used everywhere else: 0 code, 1
            // name, 2 debit, 3 credit, 4 line description, 5 Supported, 6 account serial, 7
            // balance nature. Reordering these adds breaks ViewData, ValidateRow, Save and the
            // header arrays together.
            dgv.Columns.Add("AccountCode", ""); dgv.Columns.Add("AccountName", "");
            dgv.Columns.Add("DebitVal", ""); dgv.Columns.Add("CreditVal", "");
            dgv.Columns.Add("Description", "");
            // A checkbox column, so Save can send the cell's value for @Supported and ViewData can
            // store a bool in it.
            DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
            chk.Name = "Supported"; chk.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            chk.HeaderText = ""; dgv.Columns.Add(chk); chk.Dispose();

            dgv.Columns.Add("AccountID", ""); dgv.Columns.Add("BalanceNature", "");
            // The two hidden columns hold the account serial and nature id filled in by the code
            // lookup. They are not shown but are still sent to CheckBalance and saved. AccountName
            // is read-only because only the code lookup fills it.
            dgv.Columns["AccountID"].Visible = false; dgv.Columns["BalanceNature"].Visible = false;
            dgv.Columns["AccountName"].ReadOnly = true;
        }

        /// <summary>
        /// Customize Grid Appearance
        /// </summary>
        private void CustomizeGrid()
        {
            // Guards against running before BuildGrid, since the header and size arrays are
            // indexed by column position.
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn c in dgv.Columns)
                    {
                        c.HeaderText = ArabicGridHeaders[c.Index];
                        // Width is a percentage of the grid's current width, floored at the
                        // column's MinimumWidth. Example: on a grid 900 pixels wide, Description
                        // at 25 gets 225 pixels and Debit at 15 gets 135.
                        c.Width = Math.Max(c.MinimumWidth, (int)(dgv.Width * (double.Parse(GridSizes[c.Index].ToString()) / 100)));
                    }
                }
                else
                {
                    foreach (DataGridViewColumn c in dgv.Columns)
                    {
                        c.HeaderText = EnglishGridHeaders[c.Index];
                        // Same sizing as the Arabic branch; only the source of the header text
                        // differs.
                        c.Width = Math.Max(c.MinimumWidth, (int)(dgv.Width * (double.Parse(GridSizes[c.Index].ToString()) / 100)));
                    }
                }
            }
        }

        /// <summary>
        /// Clear texts and switch object state.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Empties the details, totals and lines, then releases the reservation taken when the
            // entry was opened.
            ClearTextes(); dgv.Rows.Clear(); clsFunctions.ClearMySectionNetworkProtector(this.Name);
            // SwitchingObjects is a toggle, so this handler relies on running in edit mode to
            // return the form to header mode. DisableAnyAction is cleared here and nowhere else,
            // so the next entry starts unlocked.
            SwitchingObjects(); lblRowStatus.Text = ""; DisableAnyAction = false; clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Clearing Textes.
        /// </summary>
        private void ClearTextes()
        {
            // Only TextBox and SmartTextBox children of the details panel are blanked; children of
            // other types keep their values. The totals boxes sit in another panel, so they are
            // cleared separately below.
            foreach (Control C in pnlDetails.Controls)
            {
                if (C is TextBox) { C.Text = ""; }
                else if (C is SmartTextBox.SmartTextBox) { C.Text = ""; }
            }
            txtDebit.Text = ""; txtCredit.Text = "";
        }

        /// <summary>
        /// Switching Objects State.
        /// </summary>
        private void SwitchingObjects()
        {
            // The details panel's Enabled state decides the direction: enabled means edit mode,
            // which is switched back to header mode, and otherwise the reverse. Each branch sets
            // all seven controls, so Okay works only in header mode and Save, Clear and Delete
            // only in edit mode.
            if (this.pnlDetails.Enabled)
            {
                pnlDetails.Enabled = false; pnlGrid.Enabled = false; pnlHead.Enabled = true;
                btnOkay.Enabled = true; btnSave.Enabled = false; btnClear.Enabled = false; btnDelete.Enabled = false;
            }
            else
            {
                pnlDetails.Enabled = true; pnlGrid.Enabled = true; pnlHead.Enabled = false;
                btnOkay.Enabled = false; btnSave.Enabled = true; btnClear.Enabled = true; btnDelete.Enabled = true;
            }
        }

        /// <summary>
        /// View Record basically needed Header's ID value to performing this method
        /// </summary>
        /// <returns>Error Flag</returns>
        private bool ViewData()
        {
            try
            {
                // Clearing first stops a reload from appending to the lines of an earlier entry.
                dgv.Rows.Clear();
                // long.Parse lets only a well-formed integer into the SQL text, and surrounding
                // spaces are dropped: " 0042" becomes "42". Text that is not an integer throws
                // FormatException, which the general catch below turns into a return to header
                // mode.
                string EntryID = long.Parse(txtSerial.Text).ToString();
                // Two statements run as one batch: the header row, then the lines joined to the
                // account tree and nature table. The lines are ordered by LineID, so the grid gets
                // them back in the order Save wrote them.
                string sql = "SELECT * FROM Accounts.Journal WHERE [EntryID] = " + EntryID + "; " +
                    "SELECT T.AccountCode, T.AccountArabicName, T.AccountEnglishName, J.DebitValue, J.CreditValue, " + 
                    "J.LineDescription, N.ID, T.AccountSerial, J.Supported FROM Accounts.[JournalDetails] AS [J] " + 
                    "INNER JOIN Accounts.AccountsTree AS [T] ON J.AccountID = T.AccountSerial " + 
                    "INNER JOIN Accounts.AccountNature AS [N] ON T.AccountNature = N.ID WHERE [EntryID] = " + EntryID + " ORDER BY [LineID] ASC";
                // The batch is passed to the ExecuteSQL stored procedure as its @strSQL argument,
                // and the reader walks its result sets in order.
                using (SqlCommand Command = new SqlCommand("ExecuteSQL", clsMain.CN))
                {
                    Command.CommandType = CommandType.StoredProcedure;
                    Command.Parameters.AddWithValue("@strSQL", sql);
                    using (SqlDataReader DataReader = Command.ExecuteReader())
                    {
                        // A header row means an existing entry; no row means a new entry under
                        // this serial.
                        if (DataReader.HasRows)
                        {
                            // Header Row Data
                            DataReader.Read();
                            // Header column 6 or column 13 reading True locks the entry. A status
                            // text is shown and DisableAnyAction blocks Save and Delete, but the
                            // entry still loads for viewing.
                            if (DataReader[6].ToString() == "True")
                            {
                                lblRowStatus.Text = "حالة القيد :  مُرحل ولا يمكنك تعديله"; DisableAnyAction = true;
                            }
                            else if (DataReader[13].ToString() == "True")
                            {
                                lblRowStatus.Text = "حالة القيد :  محذوف ولا يمكنك تعديله"; DisableAnyAction = true;
                            }
                            // Both totals boxes start from header column 2; once the lines are
                            // loaded they are overwritten with the grid's own sums.
                            txtDebit.Text = DataReader[2].ToString(); txtCredit.Text = DataReader[2].ToString();
                            dtpDate.Text = DataReader[3].ToString(); txtDescription.Text = DataReader[5].ToString();
                            txtNotes.Text = DataReader[14].ToString();

                            // Detail Row Data
                            DataReader.NextResult();
                            // Each line is appended and then filled by position. Every Rows.Add
                            // raises dgv_RowsAdded, so totals and numbering are recomputed as each
                            // line arrives.
                            while (DataReader.Read())
                            {
                                dgv.Rows.Add();
                                dgv.SetCellText(dgv.Rows.Count - 1, 0, DataReader["AccountCode"].ToString());
                                dgv.SetCellText(dgv.Rows.Count - 1, 1, (clsMain.SystemLanguage == clsMain.Langs.Arabic ? DataReader["AccountArabicName"].ToString() :
                                    DataReader["AccountEnglishName"].ToString()));
                                dgv.SetCellText(dgv.Rows.Count - 1, 2, DataReader["DebitValue"].ToString());
                                dgv.SetCellText(dgv.Rows.Count - 1, 3, DataReader["CreditValue"].ToString());
                                dgv.SetCellText(dgv.Rows.Count - 1, 4, DataReader["LineDescription"].ToString());
                                // Supported is stored as a bool: only the text False unticks the
                                // box, and any other text, including the empty text of a null
                                // column, ticks it.
                                dgv.Rows[dgv.Rows.Count - 1].Cells[5].Value = (DataReader["Supported"].ToString() == "False" ? false : true);
                                // The hidden columns receive the account serial, later sent as
                                // @AccountID, and the nature id that ValidateRow compares with 1
                                // and 2.
                                dgv.SetCellText(dgv.Rows.Count - 1, 6, DataReader["AccountSerial"].ToString());
                                dgv.SetCellText(dgv.Rows.Count - 1, 7, DataReader["ID"].ToString());
                            }
                            // Numbering and totals are redone after the loop, so they reflect the
                            // full set of lines.
                            dgv.AutoNumberRows();
                            txtDebit.Text = dgv.CalculateColSummation(2).ToString(); txtCredit.Text = dgv.CalculateColSummation(3).ToString();
                            // Runs once per successful load, moving from header mode to edit mode.
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(dtpDate);
                        }
                        else
                        {
                            // No header row: the serial is treated as a new entry dated now,
                            // opened in edit mode with one blank line to type into.
                            DataReader.Close();
                            DataReader.Dispose();
                            dtpDate.Value = DateTime.Now;
                            SwitchingObjects();
                            dgv.Rows.Add();
                            clsFunctions.SetControlFocus(dtpDate);
                        }
                    }
                }
                // True tells btnOkay to continue; both catch blocks return false so it stops.
                return true;
            }
            catch(SqlException Error)
            {
                // On failure the reservation taken in btnOkay is released and header mode is set
                // control by control, not through SwitchingObjects. The toggle's direction depends
                // on how far loading got before the error.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + Error.Number +
                    "\n\rError source:  " + Error.Source + "\n\rError description:  " + Error.Message.ToString(), "View Data - SQL Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);
                this.pnlDetails.Enabled = false; pnlGrid.Enabled = false;
                this.pnlHead.Enabled = true; btnOkay.Enabled = true; btnSave.Enabled = false;
                btnClear.Enabled = false; btnDelete.Enabled = false;
                return false;
            }
            catch (Exception Error)
            {
                // Catches every other exception, including a serial that long.Parse rejects, with
                // the same recovery as the SQL branch.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + Error.Source +
                    "\n\rError description:  " + Error.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);
                this.pnlDetails.Enabled = false; pnlGrid.Enabled = false;
                this.pnlHead.Enabled = true; btnOkay.Enabled = true; btnSave.Enabled = false;
                btnClear.Enabled = false; btnDelete.Enabled = false;
                return false;
            }
        }

        /// <summary>
        /// Handle Form's shortcut keys
        /// </summary>
        private void frmGeneralJournal_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these shortcuts reach the form before the focused control does.
            // Each is guarded by its button's Enabled state, so a shortcut works only in the mode
            // where its button does.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        // Escape clears the entry in edit mode and closes the form in header mode.
                        if (btnClear.Enabled) { btnClear.PerformClick(); } else { btnExit.PerformClick(); }
                        break;
                    }
                case Keys.F2:
                    {
                        if (btnSave.Enabled) { btnSave.PerformClick(); }
                        break;
                    }
                case Keys.F5:
                    {
                        if (btnOkay.Enabled) { btnOkay.PerformClick(); }
                        break;
                    }
                case Keys.F4:
                    {
                        // F4 refits the column widths to the grid's current size.
                        CustomizeGrid();
                        break;
                    }
                case Keys.F6:
                    {
                        if (btnDelete.Enabled) { btnDelete.PerformClick(); }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Save record inside DB.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            #region Preprocessing
            // A locked entry (see ViewData) cannot be saved; the user is pointed to the status
            // text instead.
            if (DisableAnyAction)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكنك إجراء أي حركة على السجل الحالي، وذلك نظراً لحالته. يمكنك النظر لحالة السجل في أسفل يمين الشاشة الحالية.", "حالة السجل",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you can not perform any action on this record because its status.", "Record Status", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }

            // Be sure Last Row is not an empty
            RemoveEmptyRows();

            // Check if there is Account Code is Empty
            if (txtSerial.Text.Trim() == "")
            {
                // The serial identifies the header and every line written below, so it must not be
                // blank.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English) 
                {
                    MessageBox.Show("Sorry, you have to write voucher's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            //Check if sides debit and credit are not equals
            if (txtCredit.Text != txtDebit.Text)
            {
                // Totals are compared as text, so both boxes must hold the same formatted sum from
                // CalculateColSummation on columns 2 and 3. Example: 500 debit against 500 credit
                // passes; 500 against 450 stops here.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("لا يمكنك الحفظ إلا بتساوي طرفي القيد الجانب الدائن والمدين.", "عدم تحقق أحد الشروط",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English) 
                {
                    MessageBox.Show("Sorry, you can not save this voucher because there is no equality of both sides of the entry.",
                        "Condition violation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            //Check if grid has no rows
            if (dgv.Rows.Count == 0)
            {
                // Runs after RemoveEmptyRows, so a grid made only of blank-code rows can also end
                // up here.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكنك الحفظ لأن القيد الحالي لا يحتوي على أية حركات.", "قيمة فارغة",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English) 
                {
                    MessageBox.Show("Sorry, the current voucher has no transactions. So, you can not save it.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            double TempValue = 0;
            // Stops only when neither total parses as a number; one parsable total is enough to
            // pass.
            if (!double.TryParse(txtDebit.Text, out TempValue) && !double.TryParse(txtCredit.Text, out TempValue))
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكنك الحفظ لأن القيد الحالي لا يحتوي على أية حركات.", "قيمة فارغة",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English) 
                {
                    MessageBox.Show("Sorry, the current voucher has no transactions. So, you can not save it.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return;
                }
            }

            //Check if current period is closed
            if (clsMain.IsClosedPeriod)
            {
                // A closed period is a hard stop with no option to continue.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... قد تبين أن الفترة المالية / المحاسبية المُفعلة حالياً مغلقة وقد تم ترحيل جميع حساباتها وأرصدتها. لذا لا يمكنك تسجيل أية حركة مالية على تلك الفترة.\n\rرجاءاً ، " +
                        "قم بمراسلة مدير النظام بشأن هذا الأمر لتفعيل سنة مالية جديدة بدلاً من المفعلة حالياً",
                        "فحص الفترة المالية", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, the current active financial accounting period is closed and its accounts and balances is posted before. So, you can not register any financial action within it." +
                        "\n\rPlease, contact you system administrator about this issue to activate new accounting period istead of the currently active.",
                        "Financial period validation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }

            //Check if current period is not activated
            if (!clsMain.IsActivePeriod)
            {
                // An inactive period is also a hard stop.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... الفترة المالية المحددة حالية غير مفعلة، قم بمراسلة مدير النظام بشأن هذا الأمر", "فحص الفترة المالية", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, the current financial accounting period is not active. So, you can not register any financial action within it." +
                        "\n\rPlease, contact you system administrator about this issue.", "Financial period validation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }

            //Check if Action's Date is in Accounting Period
            if (dtpDate.Value.Date < clsMain.PeriodStartDate || dtpDate.Value.Date > clsMain.PeriodEndDate)
            {
                // Result starts at Yes, so saving continues unless the user answers No. A date
                // outside the active period is only a warning, and No sends the cursor back to the
                // date.
                DialogResult Result = DialogResult.Yes;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    Result = MessageBox.Show("عفواً ... تاريخ القيد الحالي خارج الفترة المالية المُفعلة حالياً ... هل تريد الإستمرار في التسجيل ؟؟", "فحص الفترة المالية", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    Result = MessageBox.Show("Sorry, the current action date is out of the current active financial accounting period. Do you want to continue ??" +
                        "\n\rPlease, contact you system administrator about this issue.", "Financial period validation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                if (Result == DialogResult.No)
                {
                    clsFunctions.SetControlFocus(dtpDate);
                    return;
                }
            }
            #endregion

            // Start the saving record
            SqlTransaction Transaction = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
            // The header write, the removal of old lines and the insert of every current line
            // share one RepeatableRead transaction on the shared connection, so a failure part way
            // rolls all of them back.
            try
            {
                using (SqlCommand Command1 = new SqlCommand("Accounts.sp_JournalHeader", clsMain.CN, Transaction))
                {
                    Command1.CommandType = System.Data.CommandType.StoredProcedure;
                    // ProsessType 1 is sent for both new and existing serials. The stored entry
                    // value is the debit total, which the check above has made equal to the credit
                    // total.
                    Command1.Parameters.AddWithValue("@ProsessType", 1);
                    Command1.Parameters.AddWithValue("@EntryID", txtSerial.Text);
                    Command1.Parameters.AddWithValue("@CompanyID", clsMain.CompanyData.CompanyID);
                    Command1.Parameters.AddWithValue("@EntryValue", txtDebit.Text);
                    Command1.Parameters.AddWithValue("@EntryDate", dtpDate.Value);
                    Command1.Parameters.AddWithValue("@EntryHijriDate", txtDate.Text);
                    Command1.Parameters.AddWithValue("@EntryDiscription", txtDescription.Text);
                    Command1.Parameters.AddWithValue("@User", clsMain.SystemUserID);
                    Command1.Parameters.AddWithValue("@Notes", txtNotes.Text);
                    Command1.Parameters.AddWithValue("@AccountingPeriod", clsMain.AccountingPeriod);
                    // Posting fields are sent only when the system posts on save; otherwise the
                    // procedure gets no posting parameters at all.
                    if (clsMain.PostingAfterSaving)
                    {
                        Command1.Parameters.AddWithValue("@Posted", true);
                        Command1.Parameters.AddWithValue("@PostedBy", clsMain.SystemUserID);
                        Command1.Parameters.AddWithValue("@PostedIn", DateTime.Now);
                    }
                    Command1.ExecuteNonQuery(); Command1.Dispose();
                }

                // Delete old details
                using (SqlCommand Command3 = new SqlCommand("Accounts.sp_JournalDetails", clsMain.CN, Transaction))
                {
                    Command3.CommandType = System.Data.CommandType.StoredProcedure;
                    // ProsessType 3 removes the entry's stored lines, so the loop below writes the
                    // grid as the complete set rather than merging it with what was there.
                    Command3.Parameters.AddWithValue("@ProsessType", 3);
                    Command3.Parameters.AddWithValue("@EntryID", txtSerial.Text);
                    Command3.ExecuteNonQuery(); Command3.Dispose();
                }

                // LineID is the line's grid position starting at 0, which is the order ViewData
                // reads lines back in. Example: three lines get LineIDs 0, 1 and 2.
                for (int I = 0; I <= dgv.Rows.Count - 1; I++)
                {
                    using (SqlCommand Command2 = new SqlCommand("Accounts.sp_JournalDetails", clsMain.CN, Transaction))
                    {
                        Command2.CommandType = System.Data.CommandType.StoredProcedure;
                        Command2.Parameters.AddWithValue("@ProsessType", 1);
                        Command2.Parameters.AddWithValue("@EntryID", txtSerial.Text);
                        Command2.Parameters.AddWithValue("@LineID", I);
                        Command2.Parameters.AddWithValue("@AccountID", dgv.GetCellValue(I, 6));
                        Command2.Parameters.AddWithValue("@DebitValue", dgv.GetCellValue(I, 2));
                        Command2.Parameters.AddWithValue("@CreditValue", dgv.GetCellValue(I, 3));
                        // A line with a blank description is saved with the header description
                        // instead.
                        Command2.Parameters.AddWithValue("@LineDescription", (dgv.GetCellText(I, 4) == "" ? txtDescription.Text : dgv.GetCellText(I, 4)));
                        Command2.Parameters.AddWithValue("@Supported", dgv.Rows[I].Cells[5].Value);
                        Command2.Parameters.AddWithValue("@IsBeginningBalance", false);
                        Command2.ExecuteNonQuery(); Command2.Dispose();
                    }
                }

                // The commit comes before btnClear, which releases the reservation, empties the
                // form and returns to header mode.
                Transaction.Commit(); btnClear.PerformClick();
            }
            catch (SqlException Error)
            {
                // Rollback runs before any message, so nothing from this save stays in the
                // database. The form stays in edit mode with its data so the user can correct it.
                if (Transaction != null) { Transaction.Rollback(); }
                // SQL Server error 2627 is a primary key or unique constraint violation.
                if (Error.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول" +
                            " الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة",
                            "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English) 
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                    }
                    return;
                }
                // SQL Server error 2601 is a duplicate key in a unique index; focus returns to the
                // date for correction.
                if (Error.Number == 2601) 
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود قيد آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل" +
                            " نفس القيد الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English) 
                    {
                        MessageBox.Show("Sorry, there is a record has the same accountancy account's ID number or the same level in the same parent node." +
                            " Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    clsFunctions.SetControlFocus(dtpDate); return;
                }
                // Any other SQL error is shown with its number, source and message.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + Error.Number +
                    "\n\rError source:  " + Error.Source + "\n\rError description:  " + Error.Message.ToString(), "Save Data - SQL Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Error)
            {
                // Non-SQL failures are also rolled back before being reported.
                if (Transaction != null) { Transaction.Rollback(); }
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + Error.Source +
                    "\n\rError description:  " + Error.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delete Record()
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            #region Preprocessing
            // Locked entries cannot be deleted, matching the rule in Save.
            if (DisableAnyAction)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكنك إجراء أي حركة على السجل الحالي، وذلك نظراً لحالته. يمكنك النظر لحالة السجل في أسفل يمين الشاشة الحالية.", 
                        "حالة السجل", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you can not perform any action on this record because its status.", "Record Status", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }

            // Without a serial there is nothing to delete; the cursor returns to the serial box.
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, 
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            // Be sure Last Row is not an empty
            RemoveEmptyRows();
            #endregion

            #region Delete Operation
            try
            {
                DialogResult Result = DialogResult.Cancel;
                // Result starts at Cancel, so any answer other than Yes skips the deletion.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    Result = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    Result = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", 
                        "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                if (Result == DialogResult.Yes)
                {
                    // ProsessType 2 on the header procedure is the delete call; it runs as one
                    // call without a transaction.
                    using (SqlCommand Command = new SqlCommand("[Accounts].[sp_JournalHeader]", clsMain.CN))
                    {
                        Command.CommandType = System.Data.CommandType.StoredProcedure;
                        Command.Parameters.AddWithValue("@ProsessType", 2);
                        Command.Parameters.AddWithValue("@EntryID", txtSerial.Text);
                        Command.ExecuteNonQuery(); Command.Dispose();
                    }
                }
                // Runs whether or not the user confirmed, so answering No also empties the form
                // and returns to header mode.
                btnClear.PerformClick();
            }
            catch (SqlException Error)
            {
                // SQL Server error 547 is a constraint conflict, reported here as the entry having
                // related records.
                if (Error.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    return;
                }
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + Error.Number +
                    "\n\rError source:  " + Error.Source + "\n\rError description:  " + Error.Message.ToString(), "Delete Data - SQL Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Error)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + Error.Source +
                    "\n\rError description:  " + Error.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }

        /// <summary>
        /// Search Operation
        /// </summary>
        private void txtSerial_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the typed serial through btnOkay; suppressing the key press keeps it out
            // of the text box.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true; btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                // F1 opens the search dialog on the journal key, passing the serial box as the
                // dialog's target.
                frmSearch Search = new frmSearch(sender);
                Search.TableName = TableName; Search.SearchField = PKName;
                Search.ReturnField = PKName; Search.Text = "بحث قيود اليومية";
                Search.ShowDialog();
            }
        }

        /// <summary>
        /// Auto Size Of Grid Column
        /// </summary>
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            // Refits column widths whenever the grid panel changes size.
            CustomizeGrid();
        }

        /// <summary>
        /// Display and Open record if it is exist
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            // An empty serial cannot be opened.
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // Protect Record and Open
            if (!clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true))
            {
                // If the reservation is refused, the form stays in header mode with the cursor
                // back on the serial.
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            // Load Record 
            if (!ViewData()) { return; }

            // Advance cursor to first control
            SendKeys.Send("+{TAB}");
            // Focus ends on the date picker, the first field of the opened entry.
            clsFunctions.SetControlFocus(dtpDate);
        }

        /// <summary>
        /// Numeric Masking
        /// </summary>
        void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Debit and Credit columns are masked, and the column is checked on every key
            // press, so an editing control reused for another column is not restricted. Digits,
            // backspace (8) and the decimal point get through; every other key is swallowed.
            if (dgv.CurrentCell.ColumnIndex == 2 || dgv.CurrentCell.ColumnIndex == 3)
            {
                char[] Chars = new char[] { '.', '-', ' ' };
                if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != Chars[0]) { e.Handled = true; }
            }
        }

        /// <summary>
        /// Assign Handler Event To Control's Cells.
        /// </summary>
        private void dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Attaches the numeric mask to whatever control the grid shows for editing;
            // Control_KeyPress itself decides by column whether to filter.
            e.Control.KeyPress += new KeyPressEventHandler(Control_KeyPress);
        }

        /// <summary>
        /// Remove All Lines Of Current Entry
        /// </summary>
        private void btnDeleteAllLines_Click(object sender, EventArgs e)
        {
            string Msg = "";
            DialogResult Result;
            // Confirmation is asked in the system language; only Yes clears the lines.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                Msg = "هل تريد بالفعل حذف كافة مكونات القيد الحالي ؟؟";
                Result = MessageBox.Show(Msg, "تأكيد حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                Msg = "Do you want to delete current entry's contents ??";
                Result = MessageBox.Show(Msg, "Deletion Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            if (Result == DialogResult.Yes)
            {
                // Only the grid is emptied. Nothing is written until Save, which replaces the
                // stored lines with whatever the grid holds at that time.
                dgv.Rows.Clear();
            }
        }

        /// <summary>
        /// Move Selected Row up
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Blank-code rows are dropped first, so a move does not swap a line with an empty row.
            RemoveEmptyRows(); dgv.SwapRows(UltraGridView.MovingRowsMode.up);
        }

        /// <summary>
        /// Move Selected Row down
        /// </summary>
        void btnDown_Click(object sender, EventArgs e)
        {
            // Same as moving up, in the other direction.
            RemoveEmptyRows(); dgv.SwapRows(UltraGridView.MovingRowsMode.down);
        }

        /// <summary>
        /// Add An Empty Row Above
        /// </summary>
        private void btnAddAbove_Click(object sender, EventArgs e)
        {
            // The current line must pass ValidateRow, including its balance check, before a blank
            // row is inserted above it. On an empty grid ValidateRow adds one row and returns
            // false, so nothing is inserted.
            if (!ValidateRow()) { return; }
            if (dgv.Rows.Count > 0) { dgv.InsertRowAbove(); }
        }

        /// <summary>
        /// Get New ID From Numerator's Table By Calling GenerateNewID() Function.
        /// </summary>
        private void txtSerial_Enter(object sender, EventArgs e)
        {
            // Overwrites whatever the box held each time it gains focus, so a serial typed before
            // leaving the box and coming back is lost. The box therefore defaults to the next new
            // entry.
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }

        /// <summary>
        /// Date handling
        /// </summary>
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the Hijri date box moves on to the next control.
            if (e.KeyCode == Keys.Return) { clsFunctions.MoveNext(); }
        }

        /// <summary>
        /// Reverse Debit and Credit Values.
        /// </summary>
        private void btnReverse_Click(object sender, EventArgs e)
        {
            // Blank-code rows are removed first, so only real lines are flipped.
            RemoveEmptyRows();
            if (dgv.Rows.Count <= 0) { return; }
            else
            {
                for (int i = 0; i <= dgv.Rows.Count - 1; i++)
                {
                    // Sides are swapped line by line by comparing the cell text with "0": a
                    // non-zero debit moves to credit, otherwise a non-zero credit moves to debit.
                    // Example: debit 250 and credit 0 become debit 0 and credit 250; a line with
                    // both at 0 is left alone.
                    if (dgv.GetCellValue(i, 2) != "0") { dgv.SetCellText(i, 3, dgv.GetCellValue(i, 2)); dgv.SetCellText(i, 2, "0"); }
                    else if (dgv.GetCellValue(i, 3) != "0") { dgv.SetCellText(i, 2, dgv.GetCellValue(i, 3)); dgv.SetCellText(i, 3, "0"); }
                }
            }
        }

        /// <summary>
        /// Handling Total Values and AutoNumbering Rows In New Row Added Event.
        /// </summary>
        private void dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Every added row, whether typed, loaded or inserted, refreshes both totals and the
            // row numbers.
            txtDebit.Text = dgv.CalculateColSummation(2).ToString();
            txtCredit.Text = dgv.CalculateColSummation(3).ToString();
            dgv.AutoNumberRows();
        }

        /// <summary>
        /// Handling Total Values and AutoNumbering Rows In New Row Deleted Event.
        /// </summary>
        private void dgv_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Removals refresh the totals and numbering in the same way, so the totals boxes match
            // the grid after any deletion.
            txtDebit.Text = dgv.CalculateColSummation(2).ToString();
            txtCredit.Text = dgv.CalculateColSummation(3).ToString();
            dgv.AutoNumberRows();
        }

        /// <summary>
        /// Validate Console Current Row.
        /// </summary>
        private bool ValidateRow()
        {
            #region Preprocessing

            #region Declare Variables
            // Bal receives the balance returned by CheckBalance for the current line's account.
            double Bal = 0;
            DialogResult Result = DialogResult.OK;
            #endregion

            // Always make sure the grid's last row isn't empty and being blank
            RemoveEmptyRows();
            // A grid emptied by the cleanup gets one blank row back and the check fails, so
            // callers never go on with an empty grid.
            if (dgv.Rows.Count <= 0) { dgv.Rows.Add(); return false; }

            // Validate ALL Rows
            if (dgv.GetCellText(dgv.CurrentRow.Index, 6) == "")
            {
                // An empty hidden serial means dgv_CellLeave did not find or accept an account for
                // this line, so the line has nothing to post to.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى إستدعاء الحساب أولاً.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to call you account by using account code.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }

            // The visible code must also be filled, even when a serial is present.
            if (dgv.GetCellValue(dgv.CurrentRow.Index, 0) == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الحساب.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }

            // Exactly one side must be positive: both at zero or below fails here, and both
            // positive fails in the next check. Example: 0 and 0 fails, 100 and 50 fails, 100 and
            // 0 passes.
            if (double.Parse(dgv.GetCellValue(dgv.CurrentRow.Index, 2)) <= 0 && double.Parse(dgv.GetCellValue(dgv.CurrentRow.Index, 3)) <= 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكنك ترك طرفي القيد ( المدين والدائن ) برصيد = صفر.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you can not leave the current row while the debit and credit sides = zero.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // Puts the cursor on the Debit cell so the amount can be entered.
                dgv.GoToCell(2);
                return false;
            }

            if (double.Parse(dgv.GetCellValue(dgv.CurrentRow.Index, 2)) > 0 && double.Parse(dgv.GetCellValue(dgv.CurrentRow.Index, 3)) > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكنك إنشاء قيد محاسبي بقيمتين في الجانبين طرفي القيد المدين والدائن.", "قيمة خاطئة",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you can not leave the current row while the debit and credit sides have a values.", "Fault value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }

            // Get Account's New Balance
            using (SqlCommand Command = new SqlCommand("[Accounts].[CheckBalance]", clsMain.CN))
            {
                // CheckBalance receives the account serial, the line's positive amount and a side
                // letter, and hands back a balance through the @Balance output parameter.
                Command.CommandType = CommandType.StoredProcedure;
                Command.Parameters.Add("@AccountID", SqlDbType.Int).Value = dgv.GetCellText(6);
                // The amount sent is whichever side is positive. Example: debit 0 and credit 300
                // send 300; debit 120 sends 120.
                Command.Parameters.Add("@NewAmount", SqlDbType.Decimal).Value = (double.Parse(dgv.GetCellValue(2)) > 0 ? dgv.GetCellValue(2) : dgv.GetCellValue(3));
                // Nature id 1 sends D; any other nature id sends C.
                Command.Parameters.Add("@AccType", SqlDbType.Char, 1).Value = (dgv.GetCellValue(7) == "1" ? 'D' : 'C');
                SqlParameter Balance = Command.Parameters.Add("@Balance", SqlDbType.Float); Balance.Direction = ParameterDirection.Output;
                // The output value is parsed through its text into Bal.
                Command.ExecuteNonQuery(); Bal = double.Parse(Balance.Value.ToString()); Command.Dispose();
            }

            // Change Account's Balance Nature
            if (dgv.GetCellText(7) == "1" && Bal < 0)
            {
                // Nature 1 with a negative result, or nature 2 with a positive one, means this
                // line would move the account to the other balance side. The user must confirm,
                // and No fails the validation.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    Result = MessageBox.Show("رصيد الحساب : ( " + dgv.GetCellText(1) + " ) مصنف على أنه مدين فقط، إتمامك لهذه العملية سيحول نوع الرصيد إلى دائن.\n\r" +
                        "هل تريد إتمام تسجيل الحركة ؟؟", "تحذير تغيير طبيعة الرصيد", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    Result = MessageBox.Show("The balance nature of account ( " + dgv.GetCellText(1) + " ) is 'Debit'. If you commit this action, the current balance will be converted to 'Credit'\n\r" + 
                        "Do you want to continue this action ??", "Balance nature changed !!",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                if (Result == DialogResult.No) { return false; }
            }
            else if (dgv.GetCellText(7) == "2" && Bal > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    Result = MessageBox.Show("رصيد الحساب : ( " + dgv.GetCellText(1) + " ) مصنف على أنه دائن فقط، إتمامك لهذه العملية سيحول نوع الرصيد إلى مدين.\n\r" +
                        "هل تريد إتمام تسجيل الحركة ؟؟", "تحذير تغيير طبيعة الرصيد", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    Result = MessageBox.Show("The balance nature of account ( " + dgv.GetCellText(1) + " ) is 'Credit'. If you commit this action, the current balance will be converted to 'Debit'\n\r" +
                        "Do you want to continue this action ??", "Balance nature changed !!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                if (Result == DialogResult.No) { return false; }
            }
            #endregion

            // Reached when every check passed or the user accepted the change of balance side.
            return true;
        }

        /// <summary>
        /// Validate Row By It's Index
        /// </summary>
        private bool ValidateRow(int rowIndex)
        {
            // Always make sure the grid's last row isn't empty and being blank
            RemoveEmptyRows();
            // Runs the same checks as the parameterless overload but on the given row, with no
            // balance query and no cursor move; an empty grid is handled the same way.
            if (dgv.Rows.Count <= 0) { dgv.Rows.Add(); return false; }

            // Validate ALL Rows
            if (dgv.GetCellValue(rowIndex, 5) == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى إستدعاء الحساب أولاً.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to call you account by using account code.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }

            if (dgv.GetCellValue(rowIndex, 0) == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الحساب.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }

            // The same one-side rule applies: exactly one of Debit and Credit must be above zero.
            if (double.Parse(dgv.GetCellValue(rowIndex, 2)) <= 0 && double.Parse(dgv.GetCellValue(rowIndex, 3)) <= 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكنك ترك طرفي القيد ( المدين والدائن ) برصيد = صفر.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you can not leave the current row while the debit and credit sides = zero.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }

            if (double.Parse(dgv.GetCellValue(rowIndex, 2)) > 0 && double.Parse(dgv.GetCellValue(rowIndex, 3)) > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكنك إنشاء قيد محاسبي بقيمتين في الجانبين طرفي القيد المدين والدائن.", "قيمة خاطئة",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you can not leave the current row while the debit and credit sides have a values.", "Fault value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Remove Rows That Has Blanked Fields
        /// </summary>
        private void RemoveEmptyRows()
        {
            // Zero or one row is left as it is, so a single blank line survives for typing. With
            // more rows, any row whose code cell text is empty is removed. Example: lines A,
            // blank, B leave A and B.
            if (dgv.Rows.Count == 0 || dgv.Rows.Count == 1) { return; }
            else { for (int I = 0; I <= dgv.Rows.Count - 1; I++)
                {if (dgv.GetCellText(I, 0) == "") { dgv.Rows.RemoveAt(I); }} }
        }

        /// <summary>
        /// Handling Account Code Search Key
        /// </summary>
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 in the code column opens the account search, targeting the current cell; the grid
            // must be enabled, which it is only in edit mode.
            if (this.dgv.Enabled && this.dgv.CurrentCell.ColumnIndex == 0 && e.KeyCode == Keys.F1)
            {
                frmSearch Search = new frmSearch(dgv.CurrentCell);
                Search.TableName = "Accounts.AccountsTree"; Search.SearchField = "AccountCode";
                Search.ReturnField = "AccountCode"; Search.Text = "بحث الحسابات"; Search.ShowDialog();
            }
        }

        /// <summary>
        /// Check If Account Code Is Valid.
        /// </summary>
        private void dgv_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Only leaving the code column triggers the lookup; other columns pass through
            // untouched.
            if (dgv.CurrentCell.ColumnIndex == 0)
            {
                // Commits a pending edit so the cell's Value holds the typed code before it is
                // read.
                if (dgv.IsCurrentCellDirty) { dgv.CommitEdit(DataGridViewDataErrorContexts.Commit); }

                // A code cell that was never given a value is left silently, so tabbing through a
                // fresh row raises no message.
                string Code = ""; if (dgv[0, e.RowIndex].Value == null) { return; }
                Code = dgv.GetCellValue(dgv.CurrentRow.Index, 0);

                // A cleared code cell is reported, and the handler stops before any lookup.
                if (Code == "")
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... يُرجى كتابة كود الحساب.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); return;
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English) 
                    {
                        MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    dgv.GoToCell(dgv.CurrentRow.Index, 0); return;
                }
                // The code is normalised through long before it is joined into the SQL text.
                // Non-numeric text becomes 0, which no account has, so it is refused as not found.
                long CodeNumber; long.TryParse(Code, out CodeNumber);
                Code = CodeNumber.ToString();
                // The name, serial and nature of the line's earlier account go first, so a code
                // that is refused below leaves no account behind for Save to post to.
                dgv.SetCellText(dgv.CurrentRow.Index, 1, null); dgv.SetCellText(dgv.CurrentRow.Index, 6, null); dgv.SetCellText(dgv.CurrentRow.Index, 7, null);
                // Accounts that have children cannot take lines. The cursor goes back to the code
                // cell, and because the name, serial and nature are already cleared, the line
                // cannot pass ValidateRow.
                if (clsFunctions.GetSQLValue("SELECT Accounts.IsAccountHaveChildren(Accounts.GetAccountSerialByCode(" +
                    Code + "))") == "True")
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... لا يُمكنك إجراء حركة مالية على حساب رئيسي.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); 
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English) 
                    {
                        MessageBox.Show("Sorry, you can not create a transaction on a parent account.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    dgv.GoToCell(dgv.CurrentRow.Index, 0); return;
                }

                // The account is fetched by its code, which is now the normalised number.
                using (SqlCommand Command = new SqlCommand("SELECT [AccountArabicName], [AccountEnglishName], [AccountSerial], [AccountNature] FROM Accounts.AccountsTree " +
                    "WHERE [AccountCode] = " + Code, clsMain.CN))
                {
                    using (SqlDataReader DataReader = Command.ExecuteReader())
                    {
                        if (DataReader.HasRows)
                        {
                            DataReader.Read();
                            // The name shown follows the system language, matching what ViewData
                            // loads.
                            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                            {
                                dgv.SetCellText(dgv.CurrentRow.Index, 1, DataReader[0].ToString());
                            }
                            else
                            {
                                dgv.SetCellText(dgv.CurrentRow.Index, 1, DataReader[1].ToString());
                            }
                            // The serial and nature id fill the hidden columns that ValidateRow,
                            // CheckBalance and Save read.
                            dgv.SetCellText(dgv.CurrentRow.Index, 6, DataReader[2].ToString());
                            dgv.SetCellText(dgv.CurrentRow.Index, 7, DataReader[3].ToString());
                            DataReader.Close(); DataReader.Dispose();
                        }
                        else
                        {
                            // For an unknown code a message names it and the handler returns,
                            // leaving the typed code with no name, serial or nature.
                            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                            {
                                MessageBox.Show("عفواً ... لم يتم العثور على الحساب رقم " + Code, "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                     MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading); return;
                            }
                            else if (clsMain.SystemLanguage == clsMain.Langs.English) 
                            {
                                MessageBox.Show("Sorry, there is no account has the code number " + Code, "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return;
                            }
                            dgv.SetCellText(dgv.CurrentRow.Index, 0, "");
                            DataReader.Close(); DataReader.Dispose(); 
                            dgv.GoToCell(dgv.CurrentRow.Index, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handling Debit and Credit Values Before Commits
        /// </summary>
        private void dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A line keeps whichever side already holds a value: after Debit is edited, a positive
            // Credit on the same line resets the new Debit to 0. Example: with credit 300 on the
            // line, typing debit 100 leaves debit 0, and the debit total is recomputed.
            if (dgv.CurrentCell.ColumnIndex == 2)
            {
                if (double.Parse(dgv.GetCellValue(3)) > 0) { dgv.SetCellText(e.RowIndex, 2, "0"); }
                // The edit is ended before summing so the total uses the committed value.
                if (dgv.CurrentCell.IsInEditMode) { dgv.EndEdit(); }
                txtDebit.Text = dgv.CalculateColSummation(2).ToString();
            }
            else if (dgv.CurrentCell.ColumnIndex == 3)
            {
                // The mirror rule for Credit: a positive Debit on the line resets the new Credit
                // to 0.
                if (double.Parse(dgv.GetCellValue(2)) > 0) { dgv.SetCellText(e.RowIndex, 3, "0"); }
                if (dgv.CurrentCell.IsInEditMode) { dgv.EndEdit(); }
                txtCredit.Text = dgv.CalculateColSummation(3).ToString();
            }
        }

        /// <summary>
        /// Handling Debit and Credit Values Before Commits
        /// </summary>
        private void dgv_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            #region Debit and Credit Values Validation
            // Blank amount cells become the text 0 when the row is left, so the later double.Parse
            // calls in ValidateRow and dgv_CellEndEdit find a number.
            if (dgv[2, e.RowIndex].Value == null || (string)dgv[2, e.RowIndex].Value == "") { dgv.SetCellText(e.RowIndex, 2, "0"); }
            else if (dgv[3, e.RowIndex].Value == null || (string)dgv[3, e.RowIndex].Value == "") { dgv.SetCellText(e.RowIndex, 3, "0"); }
            // Ends any edit before both totals are recomputed from the grid.
            if (dgv.CurrentCell.IsInEditMode) { dgv.EndEdit(); }
            txtDebit.Text = dgv.CalculateColSummation(2).ToString(); txtCredit.Text = dgv.CalculateColSummation(3).ToString();
            #endregion
            // Renumbers rows after each row change.
            dgv.AutoNumberRows();
        }

        /// <summary>
        /// Validate Input Data Type For Debit and Credit Grid Cells
        /// </summary>
        private void dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only edited Debit and Credit cells are checked. Cancelling holds the cell in edit
            // until its text parses as a number. A failed TryParse leaves Value at 0, so the
            // second test holds whenever the first does. Example: "12a" is refused and "12.5" is
            // accepted.
            if (dgv.CurrentCell.ColumnIndex == 2)
            {
                if (dgv.IsCurrentCellDirty)
                {
                    double Value = 0;
                    if (!double.TryParse(e.FormattedValue.ToString(), out Value) && Value <= 0) { e.Cancel = true; }
                }
            }
            else if (dgv.CurrentCell.ColumnIndex == 3)
            {
                // The same parse check applies to the Credit column.
                if (dgv.IsCurrentCellDirty)
                {
                    double Value = 0;
                    if (!double.TryParse(e.FormattedValue.ToString(), out Value) && Value <= 0) { e.Cancel = true; }
                }
            }
        }

        /// <summary>
        /// Hooked up in the designer but empty, so row changes are not cancelled here.
        /// </summary>
        private void dgv_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Exit Form
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which asks for confirmation while the form is in edit
            // mode.
            this.Close();
        }

        /// <summary>
        /// Handling Ignore "Enter" Key In Hijri Date Handler
        /// </summary>
        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows the Enter character (13) so it is not typed into the date box;
            // txtDate_KeyDown has already moved focus on.
            if (e.KeyChar == 13) { e.Handled = true; }
        }

        /// <summary>
        /// Handling Ignore Ding In Hijri Date Handler
        /// </summary>
        private void txtDate_KeyUp(object sender, KeyEventArgs e)
        {
            // Marks Enter as handled on key release too, completing the Enter handling begun in
            // KeyDown and KeyPress.
            if (e.KeyCode == Keys.Return) { e.SuppressKeyPress = true; }
        }
    }
}
