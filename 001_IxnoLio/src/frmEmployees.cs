/*
 * Maintains production employee records in one form that works in two modes, switched by
 * SwitchingObjects: browse mode, where the header ID box and grid are enabled and only Okay is
 * active, and edit mode, where the detail fields plus Save, Clear and Delete are active. Okay,
 * Enter in the ID box or a grid double-click loads a record through ViewData and enters edit mode.
 * Save, Delete and Clear return to browse mode through the Clear button and reload the grid. Each
 * database call goes through the stored procedure Production.sp_Employees on clsMain.CN, with
 * @ProsessType choosing the operation.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using Elegant.Ui;

namespace IxnoLio
{
    public partial class frmEmployees : Form
    {
        #region Defiantions
        /// <summary>
        /// Passed to the F1 search dialog and to GenerateNewID, so both look at the same table.
        /// </summary>
        const string TableName = "Production.Employees";
        /// <summary>
        /// Key column name: the search dialog returns it into txtSerial and GenerateNewID computes
        /// the next value from it.
        /// </summary>
        const string PKName = "EmployeeID";

        /// <summary>
        /// Column widths as percentages of the grid width, one entry per column of the FillGrid
        /// query in the same order; CustomizeGrid indexes this array by column index. The entries
        /// add up to 95, not 100.
        /// </summary>
        double[] GridSizes = new double[] { 10.00, 30.00, 15.00, 15.00, 25.00 };
        #endregion

        public frmEmployees()
        {
            // Sets the thread culture before InitializeComponent, so the controls are created and
            // data is formatted and parsed under the chosen culture.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo cul = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = cul;                
            }
            else
            {
                CultureInfo cul = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = cul;
            }

            InitializeComponent();
        }

        private void frmEmployees_Load(object sender, EventArgs e)
        {
            #region localize our form
            // The Arabic branch sets the title and tooltip header to fixed Arabic text. The
            // English branch sets the same properties in English.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "بيانات عمال الإنتاج";
                lblTitle.Text = this.Text;

                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                this.Text = "Production Employees Details";
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";

                lblTitle.Text = this.Text;
            }
            #endregion

            // Starts in browse mode for the panels; the initial button states come from the
            // designer.
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            pnlGrid.Enabled = true;

            // The display column follows the system language, and EmploymentID is passed as the
            // key column, which ViewData relies on when it assigns SelectedValue.
            clsFunctions.FillComboBox(ref cmbEmployment, "Production.EmploymentCosts", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "EmploymentArabicName" : "EmploymentEnglishName", "EmploymentID" );

            FillGrid();
            // Moving focus to txtSerial raises its Enter handler, which fills in a newly generated
            // ID.
            clsFunctions.SetControlFocus(txtSerial);
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the details, then passes the form name to ClearMySectionNetworkProtector, the
            // same call made on load errors and on a confirmed close.
            ClearTextes();
            clsFunctions.ClearMySectionNetworkProtector(this.Name);

            // Clear is only enabled in edit mode, so this toggle returns the form to browse mode.
            SwitchingObjects();
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Empties only the detail panel's boxes. txtSerial sits in pnlHead and is left alone; it
        /// gets a new value when it next receives focus.
        /// </summary>
        private void ClearTextes()
        {
            foreach (Control ctr in pnlDetails.Controls)
            {
                if (ctr is TextBox)
                {
                    ctr.Text = "";
                }
                else if (ctr is SmartTextBox.SmartTextBox)
                {
                    ctr.Text = "";
                }
            }
            // A SelectedIndex of -1 leaves no department chosen, which Save rejects until the user
            // picks one.
            cmbEmployment.SelectedIndex = -1;
        }
        /// <summary>
        /// Toggles the mode based on the current state of pnlDetails rather than setting a fixed
        /// one. Calling it twice in a row therefore ends where it started, so each caller must know
        /// which mode the form is in.
        /// </summary>
        private void SwitchingObjects()
        {
            if (pnlDetails.Enabled)
            {
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
            else
            {
                pnlDetails.Enabled = true;
                pnlGrid.Enabled = false;
                pnlHead.Enabled = false;
                btnOkay.Enabled = false;
                btnSave.Enabled = true;
                btnClear.Enabled = true;
                btnDelete.Enabled = true;
            }
        }
        /// <summary>
        /// Loads one employee by the ID in txtSerial using operation 4 and enters edit mode whether
        /// or not a row came back. An unknown ID therefore opens the details for entry of a new
        /// employee.
        /// </summary>
        private void ViewData()
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("[Production].[sp_Employees]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProsessType", 4);
                    cmd.Parameters.AddWithValue("@EmployeeID", txtSerial.Text);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            dr.Read();

                            // Each column is checked for null by ordinal before it is read by
                            // name. A null value leaves the field as it was, which is empty after
                            // a Clear.
                            if (!dr.IsDBNull(1))
                            {
                                txtArabicName.Text = dr["EmployeeArabicName"].ToString();
                            }

                            if (!dr.IsDBNull(2))
                            {
                                txtEnglishName.Text = dr["EmployeeEnglishName"].ToString();
                            }

                            if (!dr.IsDBNull(3))
                            {
                                txtAddress.Text = dr["EmployeeAddress"].ToString();
                            }


                            if (!dr.IsDBNull(4))
                            {
                                txtNationality.Text = dr["EmployeeNationality"].ToString();
                            }

                            if (!dr.IsDBNull(5))
                            {
                                txtNationalID.Text = dr["EmployeeNationalID"].ToString();
                            }

                            if (!dr.IsDBNull(6))
                            {
                                // Selects the combo item whose EmploymentID key matches, since the
                                // combo was filled keyed on that column in Load.
                                cmbEmployment.SelectedValue = dr["EmploymentID"];
                            }




                            dr.Close();
                            dr.Dispose();
                            // Both branches close the reader before switching modes, so the reader
                            // is shut before any focus change runs more handlers.
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                        else
                        {
                            dr.Close();
                            dr.Dispose();
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                    }

                    cmd.Dispose();
                }
            }
            catch (SqlException SQLex)
            {
                MessageBox.Show(
                    "(IxnoLio) detected the following error: " +
                    "\n\r" +
                    "\n\r" +
                    "Error number:  " + SQLex.Number + "\n\r" +
                    "Error source:  " + SQLex.Source + "\n\r" +
                    "Error description:  " + SQLex.Message.ToString() + "",

                    "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // On failure the browse mode is set explicitly rather than toggled, so the form
                // ends in browse mode whichever step threw.
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "(IxnoLio) detected the following error: " +
                    "\n\r" +
                    "\n\r" +
                    "Error source:  " + ex.Source + "\n\r" +
                    "Error description:  " + ex.Message.ToString() + "",

                    "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        #region Form Events
        private void frmEmployees_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save is only enabled in edit mode, so this asks for confirmation only when a record
            // is open. Answering No cancels the close.
            if (btnSave.Enabled)
            {
                DialogResult Answer;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    Answer = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    Answer = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);                
                }

                if (Answer == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);

                    // Clears the main form's emps field on every completed close; it is left as it
                    // is when the close is cancelled.
                    MDI_MainForm.emps = null;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                MDI_MainForm.emps = null;
            }
        }
        private void frmEmployees_KeyDown(object sender, KeyEventArgs e)
        {
            // Form-level shortcuts work because the designer sets KeyPreview. Each key only
            // triggers a button that is currently enabled, so the shortcuts follow the current
            // mode.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // In edit mode Escape clears and returns to browse mode. In browse mode it
                    // closes the form.
                    if (btnClear.Enabled)
                    {
                        btnClear.PerformClick();
                    }
                    else
                    {
                        btnExit.PerformClick();
                    }
                    break;
                case Keys.F2:
                    if (btnSave.Enabled)
                    {
                        btnSave.PerformClick();
                    }
                    break;
                case Keys.F5:
                    if (btnOkay.Enabled)
                    {
                        btnOkay.PerformClick();
                    }
                    break;
                case Keys.F4:
                    CustomizeGrid();
                    break;
                case Keys.F6:
                    if (btnDelete.Enabled)
                    {
                        btnDelete.PerformClick();
                    }
                    break;
                // F3 is handled but does nothing.
                case Keys.F3:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sizes each column as a percentage of the grid width. Example: an 800-pixel grid gives
        /// column 0 a width of 800 × 10 / 100 = 80 pixels and column 1 a width of 240. Nothing
        /// happens before the grid has columns.
        /// </summary>
        private void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn Col in dgv.Columns)
                    {
                        Col.Width = (int)((double)dgv.Width * (double.Parse(GridSizes[Col.Index].ToString()) / 100));
                    }
                }
                else
                {
                    foreach (DataGridViewColumn Col in dgv.Columns)
                    {
                        Col.Width = (int)((double)dgv.Width * (double.Parse(GridSizes[Col.Index].ToString()) / 100));
                    }
                }
            }
        }
        #endregion

        #region Handling Data Between SQL Server & .NET FrameWork

        /// <summary>
        /// The SELECT aliases its columns in the current language. The inner join shows only
        /// employees whose EmploymentID matches a row in EmploymentCosts. Column 0 must stay the ID
        /// because dgv_DoubleClick reads Cells[0].
        /// </summary>
        private void FillGrid()
        {
            string strSQL = "";
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                strSQL = "SELECT E.EmployeeID AS [كود العامل], E.EmployeeArabicName AS [اسم العامل], E.EmployeeNationality AS [الجنسية], E.EmployeeNationalID AS [الرقم القومي], C.EmploymentArabicName AS [قسم العمالة الإنتاجية] FROM Production.Employees AS [E] INNER JOIN Production.EmploymentCosts AS [C] ON E.EmploymentID = C.EmploymentID";
            }
            else
            {
                strSQL = "SELECT E.EmployeeID AS [Employee ID], E.EmployeeEnglishName AS [Employee Name], E.EmployeeNationality AS [Nationality], E.EmployeeNationalID AS [National ID], C.EmploymentEnglishName AS [Production Department] FROM Production.Employees AS [E] INNER JOIN Production.EmploymentCosts AS [C] ON E.EmploymentID = C.EmploymentID";
            }

            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter dap = new SqlDataAdapter(strSQL, clsMain.CN))
                {
                    dap.Fill(ds);
                    // Binds the first result table; a resize or F4 then applies the GridSizes
                    // widths.
                    dgv.DataSource = ds.Tables[0];
                    dgv.Refresh();
                    dap.Dispose();
                }
                ds.Dispose();
            }
        }

        /// <summary>
        /// Validation requires an ID, a name in the current system language only, and a department.
        /// Each check shows a message and returns before any database call.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //validation
            #region Validation
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود العامل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Employee's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم العامل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    clsFunctions.SetControlFocus(txtArabicName);
                    return;
                }
            }
            else
            {
                if (txtEnglishName.Text.Trim() == "")
                {
                    MessageBox.Show("Sorry, you have to write Employee's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    clsFunctions.SetControlFocus(txtEnglishName);
                    return;
                }
            }

            if (cmbEmployment.SelectedIndex == -1)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد القسم التابع له هذا العامل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to select the department of this Employee.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            #endregion

            try
            {
                using (SqlCommand cmd = new SqlCommand("[Production].[sp_Employees]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Operation 1 sends every detail field. The same procedure is called with 2
                    // for delete and 4 for view.
                    cmd.Parameters.AddWithValue("@ProsessType", 1);
                    cmd.Parameters.AddWithValue("@EmployeeID", txtSerial.Text);
                    cmd.Parameters.AddWithValue("@EmployeeArabicName", txtArabicName.Text);
                    cmd.Parameters.AddWithValue("@EmployeeEnglishName", txtEnglishName.Text);
                    cmd.Parameters.AddWithValue("@EmployeeAddress", txtAddress.Text);
                    cmd.Parameters.AddWithValue("@EmployeeNationality", txtNationality.Text);
                    cmd.Parameters.AddWithValue("@EmployeeNationalID", txtNationalID.Text);
                    cmd.Parameters.AddWithValue("@EmploymentID", cmbEmployment.SelectedValue);

                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                // On success, clicking Clear empties the fields and returns to browse mode. On
                // failure the form stays in edit mode so the entry can be corrected.
                btnClear.PerformClick();
            }
            catch (SqlException SQLex)
            {
                // SQL Server error 2627 is a primary key or unique constraint violation, reported
                // here as a duplicate record.
                if (SQLex.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    // Returning from inside the catch still runs the finally block, so the grid is
                    // reloaded after a duplicate error too.
                    return;
                }

                MessageBox.Show(
                    "(IxnoLio) detected the following error: " +
                    "\n\r" +
                    "\n\r" +
                    "Error number:  " + SQLex.Number + "\n\r" +
                    "Error source:  " + SQLex.Source + "\n\r" +
                    "Error description:  " + SQLex.Message.ToString() + "",

                    "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "(IxnoLio) detected the following error: " +
                    "\n\r" +
                    "\n\r" +
                    "Error source:  " + ex.Source + "\n\r" +
                    "Error description:  " + ex.Message.ToString() + "",

                    "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                FillGrid();
            }
        }

        /// <summary>
        /// Checks the ID, then asks for confirmation. Answer starts as Cancel, so anything other
        /// than an explicit Yes skips the delete call.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود العامل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Employee's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            try
            {
                DialogResult Answer = DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    Answer = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    Answer = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);                
                }

                if (Answer == DialogResult.Yes)
                {
                    using (SqlCommand cmd = new SqlCommand("[Production].[sp_Employees]", clsMain.CN))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@ProsessType", 2);
                        cmd.Parameters.AddWithValue("@EmployeeID", txtSerial.Text);

                        cmd.ExecuteNonQuery();
                    }
                }

                // Runs whether or not the user confirmed, so declining also leaves edit mode and
                // clears the fields.
                btnClear.PerformClick();
            }
            catch (SqlException SQLex)
            {
                // SQL Server error 547 is a constraint conflict; here it means other rows still
                // reference this employee.
                if (SQLex.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    return;
                }

                MessageBox.Show(
                    "(IxnoLio) detected the following error: " +
                    "\n\r" +
                    "\n\r" +
                    "Error number:  " + SQLex.Number + "\n\r" +
                    "Error source:  " + SQLex.Source + "\n\r" +
                    "Error description:  " + SQLex.Message.ToString() + "",

                    "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                "(IxnoLio) detected the following error: " +
                    "\n\r" +
                    "\n\r" +
                    "Error source:  " + ex.Source + "\n\r" +
                    "Error description:  " + ex.Message.ToString() + "",

                    "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                FillGrid();
            }
        }
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the ID box acts as Okay. F1 opens a modal search dialog bound to txtSerial,
            // which searches the name column for the current language and returns the EmployeeID.
            if (e.KeyCode == Keys.Enter)
            {
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                frmSearch s = new frmSearch(txtSerial);
                s.TableName = TableName;
                s.SearchField = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "EmployeeArabicName" : "EmployeeEnglishName";
                s.ReturnField = PKName;
                s.Text = "بحث العاملين";
                s.ShowDialog();
            }
        }
        /// <summary>
        /// Keeps the column widths proportional whenever the grid panel changes size.
        /// </summary>
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            CustomizeGrid();
        }

        /// <summary>
        /// Requires a non-empty ID, then asks ProtectRecord about this form and ID. A false result
        /// keeps the form in browse mode with focus back on txtSerial.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود العامل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Employee's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            if (!clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true))
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            ViewData();

            // Sends Shift+Tab to move focus backward before focusing the Arabic name box directly.
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Copies the selected row's first cell (the ID) into txtSerial and runs the Okay path. The
        /// ID is written again afterwards because entering txtSerial replaces its text with a
        /// generated ID, so the box ends up showing the selected row's ID.
        /// </summary>
        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                btnOkay.PerformClick();

                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                clsFunctions.SetControlFocus(txtArabicName);
            }
        }
        /// <summary>
        /// Every time txtSerial gets focus its text is replaced with a newly generated ID, so the
        /// box always proposes a new record until a value is typed or picked.
        /// </summary>
        private void txtID_Enter(object sender, EventArgs e)
        {
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }
        /// <summary>
        /// Enter in the department combo calls clsFunctions.MoveNext instead of being handled by
        /// the combo itself.
        /// </summary>
        private void cmbBranch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }
        #endregion
    }
}
