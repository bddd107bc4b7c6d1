/*
 * Lets a user pick a saved report layout, edit its rows in a read-only grid and write them back
 * through the Accounts.sp_ReportGeneratorDetails stored procedure. On load the form fills the
 * report list and the row-type choices, builds seven columns and loads rows. btnOkay then locks
 * the report choice and unlocks the editing panel. Rows are built in the details panel, added with
 * btnAddRow, moved with the up and down buttons and saved in one transaction. The grid holds
 * labels in the current language, so loading and saving translate between those labels and numeric
 * codes: 1 to 6 for row type and 1 to 3 for value type.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Data.SqlClient;
using System.Threading;

namespace IxnoLio
{
    #region Main

    public partial class frmReportGenerator : Form
    {

        #region Variables

        /// <summary>
        /// Width of each grid column as a percentage of the grid width, indexed by column position.
        /// There are exactly seven entries, one for each column BuildGrid adds, so an eighth column
        /// would throw in CustomizeGrid. The entries add up to 91 percent.
        /// </summary>
        double[] GridSizes = { 15, 17, 17, 10, 15, 7, 10 };

        #endregion Variables
        
        #region Constructors

        /// <summary>
        /// Sets the thread's formatting culture from the system language before the controls are
        /// created. The change is made on the current thread itself, so it stays in effect for
        /// everything else that runs on that thread after this form closes.
        /// </summary>
        public frmReportGenerator()
        {

            // Arabic uses the ar-EG culture; every other language falls back to en-US.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {

                CultureInfo AR = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = AR;

            }

            else
            {

                CultureInfo AR = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = AR;

            }

            InitializeComponent();

        }

        #endregion Constructors

        #region Form events

        /// <summary>
        /// Fills the title, the report list and the combo items in the current language, then
        /// builds the columns and loads rows. The cmbRowType items must stay in the order Title,
        /// Empty, Single, Double, Specific Account, Summation, and cmbRowValue in the order Empty,
        /// Account Balance, Formula. The SelectionChangeCommitted handlers read SelectedIndex + 1
        /// as the same codes that FillGrid and btnSave map to these labels.
        /// </summary>
        private void frmReportGenerator_Load(object sender, EventArgs e)
        {

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {

                this.Text = "مُنسِّق التقارير";

                lblTitle.Text = this.Text;

                clsFunctions.FillComboBox(ref cmbReports, "Accounts.ReportGenerator", "ArabicReportName", "ReportID");

                cmbRowType.Items.Add("عنوان");

                cmbRowType.Items.Add("سطر فارغ");

                cmbRowType.Items.Add("سطر مفرد");

                cmbRowType.Items.Add("سطر مزدوج");

                cmbRowType.Items.Add("حساب معين");

                cmbRowType.Items.Add("تجميع");

                cmbRowValue.Items.Add("فارغ");

                cmbRowValue.Items.Add("رصيد حساب");

                cmbRowValue.Items.Add("معادلة حسابية");

            }

            else
            {

                this.Text = "Reports Designer";

                lblTitle.Text = this.Text;

                clsFunctions.FillComboBox(ref cmbReports, "Accounts.ReportGenerator", "EnglishReportName", "ReportID");

                cmbRowType.Items.Add("Title");

                cmbRowType.Items.Add("Empty Row");

                cmbRowType.Items.Add("Single Row");

                cmbRowType.Items.Add("Double Row");

                cmbRowType.Items.Add("Specific Account");

                cmbRowType.Items.Add("Summation");

                cmbRowValue.Items.Add("Empty");

                cmbRowValue.Items.Add("Account Balance");

                cmbRowValue.Items.Add("Formula");

            }


            // BuildGrid must run first, because FillGrid writes cells by column index 0 to 6 and
            // would fail on a grid with no columns.
            BuildGrid();

            FillGrid();

        }

        /// <summary>
        /// Works whichever control has focus, because the designer sets KeyPreview on the form.
        /// </summary>
        private void frmReportGenerator_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Escape)
                this.Close();

        } 

        #endregion Form events

        #region DataGrid functions

        /// <summary>
        /// Calls CustomizeGrid, then adds seven columns named col_1 to col_7 with headers in the
        /// current language. At this point the column list is still empty, so the widths come from
        /// the CustomizeGrid call at the start of FillGrid.
        /// </summary>
        private void BuildGrid()
        {

            CustomizeGrid();

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {

                dgv.Columns.Add("col_1", "نوع السطر");
                dgv.Columns.Add("col_2", "عنوان السطر بالعربية");
                dgv.Columns.Add("col_3", "عنوان السطر بالانجليزية");
                dgv.Columns.Add("col_4", "قيمة السطر");
                dgv.Columns.Add("col_5", "المعادلة الحسابية");
                dgv.Columns.Add("col_6", "خط عريض ؟");           
                dgv.Columns.Add("col_7", "المسافات البيضاء");

            }

            else
            {

                dgv.Columns.Add("col_1", "Row Type");
                dgv.Columns.Add("col_2", "Arabic Title");
                dgv.Columns.Add("col_3", "English Title");
                dgv.Columns.Add("col_4", "Row Value Type");
                dgv.Columns.Add("col_5", "Equation");
                dgv.Columns.Add("col_6", "Is Bold ?");
                dgv.Columns.Add("col_7", "White Spaces");

            }

        }

        /// <summary>
        /// Reloads the grid for the report selected in cmbReports and turns each record's codes
        /// into labels. For example, a record with FieldType 3, FieldValue 1 and IsBold true shows
        /// in English as Single Row, Empty, Yes. A code outside the listed cases leaves that cell
        /// empty. It runs on the shared clsMain.CN connection, which ExecuteReader needs to be
        /// open.
        /// </summary>
        private void FillGrid()
        {

            CustomizeGrid();

            // This call with @ProsessType 2 returns the stored rows read below, and the report ID
            // is taken directly from the combo's SelectedValue.
            using (SqlCommand cmd = new SqlCommand("Accounts.sp_ReportGeneratorDetails", clsMain.CN))
            {

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ProsessType","2");
                cmd.Parameters.AddWithValue("@ReportID", cmbReports.SelectedValue);

                using (SqlDataReader dr = cmd.ExecuteReader())
                {

                    //Clear The rows first
                    dgv.Rows.Clear();

                    if (dr.HasRows)
                    {

                        while (dr.Read())
                        {

                            // Each record gets a new last row, so RowCount - 1 addresses that row
                            // in every assignment below.
                            dgv.Rows.Add();

                            // FieldType codes 1 to 6 become the same labels cmbRowType shows, in
                            // the same order as its items.
                            switch (dr["FieldType"].ToString())
                            {

                                case "1":
                                    dgv[0, dgv.RowCount - 1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "عنوان" : "Title");
                                    break;

                                case "2":
                                    dgv[0, dgv.RowCount - 1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "سطر فارغ" : "Empty Row");
                                    break;

                                case "3":
                                    dgv[0, dgv.RowCount - 1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "سطر مفرد" : "Single Row");
                                    break;

                                case "4":
                                    dgv[0, dgv.RowCount - 1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "سطر مزدوج" : "Double Row");
                                    break;

                                case "5":
                                    dgv[0, dgv.RowCount - 1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "حساب معين" : "Specific Account");
                                    break;

                                case "6":
                                    dgv[0, dgv.RowCount - 1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "تجميع" : "Summation");
                                    break;

                            }

                            dgv[1, dgv.RowCount - 1].Value = dr["ArabicFieldName"].ToString();
                            dgv[2, dgv.RowCount - 1].Value = dr["EnglishFieldName"].ToString();

                            switch (dr["FieldValue"].ToString())
                            {

                                case "1":
                                    dgv[3, dgv.RowCount - 1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "فارغ" : "Empty");
                                    break;

                                case "2":
                                    dgv[3, dgv.RowCount - 1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "رصيد حساب" : "Account Balance");
                                    break;

                                case "3":
                                    dgv[3, dgv.RowCount - 1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "معادلة حسابية" : "Formula");
                                    break;

                            }

                            dgv[4, dgv.RowCount - 1].Value = dr["FieldFormula"].ToString();
                            // IsBold arrives as a boolean whose string form is True or False; only
                            // True gives Yes or its Arabic label.
                            dgv[5, dgv.RowCount - 1].Value = (dr["IsBold"].ToString() == "True" ? (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "نعم" : "Yes") : (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "لا" : "No"));
                            // SpaceCount is shown as text, and btnSave sends the cell back exactly
                            // as it stands.
                            dgv[6, dgv.RowCount - 1].Value = dr["SpaceCount"].ToString();

                        }

                    }

                }

            }

            //This is just to add a row serial number
            dgv.AutoNumberRows();

        }

        #endregion DataGrid functions

        #region Report Parameters

        private void btnSave_Click(object sender, EventArgs e)
        {

            if (dgv.RowCount == 0)
                return;

            DialogResult Result;

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                Result = MessageBox.Show("هل تريد حفظ شكل التقرير الحالي ؟؟", "تأكيد الحفظ", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

            else
                Result = MessageBox.Show("Do you want to save the current form of this report ??", "Save confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

            if (Result == DialogResult.Yes)
            {

                // Every command below must be given this transaction, because SqlClient rejects a
                // command on a connection with a pending local transaction unless the command is
                // enlisted in it.
                SqlTransaction tasks=clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);

                try
                {

                    using (SqlCommand cmd = new SqlCommand("Accounts.sp_ReportGeneratorDetails", clsMain.CN,tasks))
                    {

                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@ProsessType","3");
                        cmd.Parameters.AddWithValue("@ReportID", cmbReports.SelectedValue);

                        cmd.ExecuteNonQuery();

                        cmd.Dispose();

                    }

                    foreach (DataGridViewRow dr in dgv.Rows)
                    {

                        using (SqlCommand cmd = new SqlCommand("Accounts.sp_ReportGeneratorDetails", clsMain.CN,tasks))
                        {

                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@ProsessType", "1");
                            cmd.Parameters.AddWithValue("@ReportID", cmbReports.SelectedValue);
                            // @RowID comes from the row's header cell, not from its index in the
                            // collection.
                            cmd.Parameters.AddWithValue("@RowID", dr.HeaderCell.Value);
                            cmd.Parameters.AddWithValue("@ArabicFieldName", dr.Cells[1].Value);
                            cmd.Parameters.AddWithValue("@EnglishFieldName", dr.Cells[2].Value);

                            // Row-type labels are matched in both languages, so a grid filled in
                            // either language maps back to codes 1 to 6; for example, Double Row
                            // or its Arabic label becomes 4.
                            switch (dr.Cells[0].Value.ToString())
                            {

                                case "عنوان":
                                case "Title":
                                    cmd.Parameters.AddWithValue("@FieldType", "1");
                                    break;

                                case "سطر فارغ":
                                case "Empty Row":
                                    cmd.Parameters.AddWithValue("@FieldType", "2");
                                    break;

                                case "سطر مفرد":
                                case "Single Row":
                                    cmd.Parameters.AddWithValue("@FieldType", "3");
                                    break;

                                case "سطر مزدوج":
                                case "Double Row":
                                    cmd.Parameters.AddWithValue("@FieldType", "4");
                                    break;

                                case "حساب معين":
                                case "Specific Account":
                                    cmd.Parameters.AddWithValue("@FieldType", "5");
                                    break;

                                case "تجميع":
                                case "Summation":
                                    cmd.Parameters.AddWithValue("@FieldType", "6");
                                    break;


                            }

                            // Convert.ToString turns an empty cell into an empty string, which
                            // matches no case. Rows added while the value box was disabled (Title,
                            // Empty, Single and Double rows) are therefore sent without an
                            // @FieldValue parameter.
                            switch (Convert.ToString(dr.Cells[3].Value))
                            {

                                case "فارغ":
                                case "Empty":
                                    cmd.Parameters.AddWithValue("@FieldValue","1");
                                    break;

                                case "رصيد حساب":
                                case "Account Balance":
                                    cmd.Parameters.AddWithValue("@FieldValue","2");
                                    break;

                                case "معادلة حسابية":
                                case "Formula":
                                    cmd.Parameters.AddWithValue("@FieldValue","3");
                                    break;

                            }

                            cmd.Parameters.AddWithValue("@FieldFormula", dr.Cells[4].Value);
                            // Bold is stored as a boolean that is true only when the cell holds
                            // Yes or its Arabic label; any other text saves false.
                            cmd.Parameters.AddWithValue("@IsBold", (dr.Cells[5].Value.ToString() == "نعم" || dr.Cells[5].Value.ToString()=="Yes"));
                            cmd.Parameters.AddWithValue("@SpaceCount", dr.Cells[6].Value);

                            cmd.ExecuteNonQuery();

                            cmd.Dispose();

                        }

                    }

                    // Reached only after the @ProsessType 3 call and every row call have
                    // succeeded.
                    tasks.Commit();

                }

                catch (SqlException SQLExcept)
                {

                    // Undoes every call made so far in this save, so the method returns with
                    // nothing committed.
                    tasks.Rollback();

                    MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + SQLExcept.Number + "\n\r" + "Error source:  " + SQLExcept.Source + "\n\r" + "Error description:  " + SQLExcept.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;

                }

                catch (Exception e2)
                {

                    tasks.Rollback();

                    MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + e2.Source + "\n\r" + "Error description:  " + e2.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;

                }

                finally
                {
                    // Runs after either commit or rollback, so the transaction is released on
                    // every path.
                    tasks.Dispose();
                }

            }

        }

        /// <summary>
        /// Prepares the details panel for the chosen row type, taken as SelectedIndex + 1 so that
        /// it lines up with FieldType codes 1 to 6. Titles (1) and the account-based types (5 and
        /// 6) get editable names. Empty, Single and Double rows (2 to 4) get read-only names that
        /// are blank or prefilled with a dash line or an equals line. Only types 5 and 6 enable
        /// cmbRowValue, and every case clears its selection.
        /// </summary>
        private void cmbRowType_SelectionChangeCommitted(object sender, EventArgs e)
        {

            int Index = cmbRowType.SelectedIndex + 1;

            switch (Index)
            {

                case 1:
                    txtArabicName.ReadOnly = false;
                    txtEnglishName.ReadOnly = false;
                    txtArabicName.Text = "";
                    txtEnglishName.Text = "";
                    cmbRowValue.SelectedIndex=-1;
                    cmbRowValue.Enabled = false;
                    break;

                case 2:
                    txtArabicName.ReadOnly = true;
                    txtEnglishName.ReadOnly = true;
                    txtArabicName.Text = "";
                    txtEnglishName.Text = "";
                    cmbRowValue.SelectedIndex=-1;
                    cmbRowValue.Enabled = false;
                    break;

                case 3:
                    txtArabicName.ReadOnly = true;
                    txtEnglishName.ReadOnly = true;
                    txtArabicName.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
                    txtEnglishName.Text = "-----------------------------------------------------------------------------------------------------------------------------------------------------";
                    cmbRowValue.SelectedIndex=-1;
                    cmbRowValue.Enabled = false;
                    break;

                case 4:
                    txtArabicName.ReadOnly = true;
                    txtEnglishName.ReadOnly = true;
                    txtArabicName.Text = "==========================================================================";
                    txtEnglishName.Text = "==========================================================================";
                    cmbRowValue.SelectedIndex=-1;
                    cmbRowValue.Enabled = false;
                    break;

                case 5:
                    txtArabicName.ReadOnly = false;
                    txtEnglishName.ReadOnly = false;
                    txtArabicName.Text = "";
                    txtEnglishName.Text = "";
                    cmbRowValue.SelectedIndex=-1;
                    cmbRowValue.Enabled = true;
                    break;

                case 6:
                    txtArabicName.ReadOnly = false;
                    txtEnglishName.ReadOnly = false;
                    txtArabicName.Text = "";
                    txtEnglishName.Text = "";
                    cmbRowValue.SelectedIndex=-1;
                    cmbRowValue.Enabled = true;
                    break;

            }

        }

        /// <summary>
        /// Only the Formula choice (3) makes the formula box editable, and every choice clears its
        /// text.
        /// </summary>
        private void cmbRowValue_SelectionChangeCommitted(object sender, EventArgs e)
        {

            int Index = cmbRowValue.SelectedIndex + 1;

            switch (Index)
            {

                case 1:
                    txtFormula.ReadOnly = true;
                    txtFormula.Text = "";
                    break;

                case 2:
                    txtFormula.ReadOnly = true;
                    txtFormula.Text = "";
                    break;

                case 3:
                    txtFormula.ReadOnly = false;
                    txtFormula.Text = "";
                    break;

            }

        }

        /// <summary>
        /// An empty grid returns before SwapRows is called; after the move the rows are renumbered,
        /// as they are after every add and remove.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {

            if (dgv.RowCount == 0)
                return;

            dgv.SwapRows(UltraGridView.MovingRowsMode.up);

             //This is just to add a row serial number
            dgv.AutoNumberRows();

        }

        /// <summary>
        /// Same as moving up, but in the down direction of MovingRowsMode.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {

            if (dgv.RowCount == 0)
                return;

            dgv.SwapRows(UltraGridView.MovingRowsMode.down);

            //This is just to add a row serial number
            dgv.AutoNumberRows();

        }

        /// <summary>
        /// Clears the grid only after confirmation. Nothing is written to the database until
        /// btnSave runs, so btnCancel or btnOkay can still bring back the stored rows.
        /// </summary>
        private void btnDeleteAllLines_Click(object sender, EventArgs e)
        {

            if (dgv.RowCount == 0)
                return;

            string Question = "";

            DialogResult Result;

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {

                Question = "هل تريد بالفعل حذف كافة مكونات التقرير الحالي ؟؟";

                Result = MessageBox.Show(Question, "تأكيد حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

            }

            else
            {

                Question = "Do you want to delete current report's contents ??";

                Result = MessageBox.Show(Question, "Deletion Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            }


            if (Result == DialogResult.Yes)
                dgv.Rows.Clear();

        }

        /// <summary>
        /// Does nothing until a report is chosen. Then it locks the report list, unlocks the
        /// details panel and the grid, and reloads the grid from that report's stored rows.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {

            if (cmbReports.SelectedIndex != -1)
            {

                pnlReportName.Enabled = false;
                pnlFieldsDetails.Enabled = true;
                dgv.Enabled = true;

                FillGrid();

            }


        }

        #endregion Report Parameters

        #region Line informations

        /// <summary>
        /// Sizes each column as a share of the grid width taken from GridSizes. For example, with
        /// dgv.Width 800, column 0 gets 800 * 15 / 100 = 120 pixels and column 5 gets 800 * 7 / 100
        /// = 56; the cast drops any fraction.
        /// </summary>
        private void CustomizeGrid()
        {

            foreach (DataGridViewColumn column in dgv.Columns)
            {

                column.Width = (int)(dgv.Width * (double.Parse(GridSizes[column.Index].ToString()) / 100));

            }

        }

        /// <summary>
        /// Returns the form to report selection, discarding unsaved grid rows and emptying the
        /// detail inputs.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {

            pnlReportName.Enabled = true;
            pnlFieldsDetails.Enabled = false;
            dgv.Enabled = false;
            dgv.Rows.Clear();
            cmbRowType.SelectedIndex = -1;
            cmbRowValue.SelectedIndex = -1;
            txtArabicName.Text = "";
            txtEnglishName.Text = "";
            txtFormula.Text = "";
            clsFunctions.SetControlFocus(cmbReports);

        }

        /// <summary>
        /// Adds the details panel as a new grid row, using the labels shown in the combos; these
        /// are the same labels btnSave maps back to codes. When the space box is checked, a space
        /// count must be chosen first; when it is unchecked, the row stores 0 spaces.
        /// </summary>
        private void btnAddRow_Click(object sender, EventArgs e)
        {

            if (chkSpace.Checked && cmbSpaces.SelectedIndex == -1)
            {

                // The warning is shown only for Arabic or English, but the add is refused in
                // either case.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... يجب تحديد عدد المسافات التي تسبق السطر الحالي، وإما أن تزيل العلامة", "خطأ بالمعادلة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    MessageBox.Show("Sorry, you have to select space count or you have to remove the check mark from the check box", "Formula Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;

            }

            // The seven cells are written in the same column order that BuildGrid created.
            dgv.Rows.Add();
            dgv[0, dgv.RowCount - 1].Value = cmbRowType.Text;
            dgv[1, dgv.RowCount - 1].Value = txtArabicName.Text;
            dgv[2, dgv.RowCount - 1].Value = txtEnglishName.Text;
            dgv[3, dgv.RowCount - 1].Value = cmbRowValue.Text;
            dgv[4, dgv.RowCount - 1].Value = txtFormula.Text;
            dgv[5, dgv.RowCount - 1].Value = (chkBold.Checked ? (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "نعم" : "Yes") : (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "لا" : "No"));
            dgv[6, dgv.RowCount - 1].Value = (chkSpace.Checked ? cmbSpaces.Text : "0");

            ClearContents();

        }

        /// <summary>
        /// Resets every input after a row is added. Setting SelectedIndex in code does not raise
        /// SelectionChangeCommitted, so the read-only and enabled states stay as the last row type
        /// left them.
        /// </summary>
        private void ClearContents()
        {

            cmbRowType.SelectedIndex = -1;
            cmbRowValue.SelectedIndex = -1;
            cmbSpaces.SelectedIndex = -1;
            txtArabicName.Text = "";
            txtEnglishName.Text = "";
            txtFormula.Text = "";
            chkBold.Checked = false;
            chkSpace.Checked = false;
            clsFunctions.SetControlFocus(cmbReports);

        }

        /// <summary>
        /// Opens the formula builder modally for the chosen report and passes it the formula
        /// textbox instance itself. int.Parse needs a report to be selected. The form is disposed
        /// explicitly because a form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void btnEquationBuilder_Click(object sender, EventArgs e)
        {

            frmFormulaBuilder frm = new frmFormulaBuilder(int.Parse(cmbReports.SelectedValue.ToString()), txtFormula);
            frm.ShowDialog();
            frm.Dispose();

        }

        /// <summary>
        /// The space-count combo can be used only while the box is checked, and its choice is
        /// cleared on every toggle, so the check in btnAddRow sees a fresh selection.
        /// </summary>
        private void chkSpace_CheckedChanged(object sender, EventArgs e)
        {

            if (chkSpace.Checked)
            {

                cmbSpaces.Enabled = true;
                cmbSpaces.SelectedIndex = -1;

            }

            else
            {

                cmbSpaces.Enabled = false;
                cmbSpaces.SelectedIndex = -1;

            }

        }

        #endregion Line informations

        #region Key preview moving to next control
                       
        /// <summary>
        /// Enter moves focus through clsFunctions.MoveNext; the four handlers below do the same for
        /// their own controls.
        /// </summary>
        private void cmbRowType_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
                clsFunctions.MoveNext();

        }

        private void chkBold_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
                clsFunctions.MoveNext();

        }

        private void chkSpace_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
                clsFunctions.MoveNext();

        }

        private void cmbSpaces_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
                clsFunctions.MoveNext();

        }

        private void cmbRowValue_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
                clsFunctions.MoveNext();

        } 

        #endregion Key preview moving to next control

        /// <summary>
        /// Renumbers after every insertion, including each row added by FillGrid and btnAddRow.
        /// </summary>
        private void dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

            dgv.AutoNumberRows();

        }

        /// <summary>
        /// Renumbers after removals so the numbering stays continuous.
        /// </summary>
        private void dgv_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {

            dgv.AutoNumberRows();

        }

    }

    #endregion Main

}
