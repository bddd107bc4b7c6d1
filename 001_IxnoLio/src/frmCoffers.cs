/*
 * A maintenance screen for coffers. It lists coffer rows joined to their branch in a grid and lets
 * the user load one coffer by ID (typed, picked through the F1 search, or double-clicked in the
 * grid). The user can then edit its names, teller and branch and save or delete it through the
 * stored procedure [Financial].[sp_Coffers], which receives process type 4 to read, 1 to save and
 * 2 to delete. The form has two modes, browse and edit, and SwitchingObjects flips between them by
 * reading pnlDetails.Enabled, so every path must know which mode it is in before calling it.
 * Before a record is loaded, clsFunctions.ProtectRecord must succeed, and
 * clsFunctions.ClearMySectionNetworkProtector is called with the form's name on the paths that
 * leave edit mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Globalization;

namespace IxnoLio
{
    public partial class frmCoffers : Form
    {
        /// <summary>
        /// Table and key column passed to frmSearch and to clsFunctions.GenerateNewID, so the
        /// search and the generated IDs work against the same table and key.
        /// </summary>
        private const string TableName = "Financial.Coffers";
        private const string PKName = "CofferID";
        /// <summary>
        /// One width percentage per grid column, in the order FillGrid selects them; a 600-pixel
        /// grid gives widths of 60, 150, 150, 90 and 120.
        /// </summary>
        private double[] GridSizes = new double[] { 10, 25, 25, 15, 20 };

        public frmCoffers()
        {
            // Only CurrentCulture changes here, which affects number and date formatting on the
            // whole UI thread, not just this form. Resource lookup in InitializeComponent follows
            // CurrentUICulture, which this constructor leaves alone.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                System.Globalization.CultureInfo arabic = new System.Globalization.CultureInfo("ar-EG");
                System.Threading.Thread.CurrentThread.CurrentCulture = arabic;
            }
            else
            {
                System.Globalization.CultureInfo english = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = english;
            }
            InitializeComponent();
        }

        /// <summary>
        /// Sets the localized caption and tooltip title, starts in browse mode, fills the branch
        /// list and grid, then focuses the ID box.
        /// </summary>
        private void frmCoffers_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "بيانات خزائن المؤسسة";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                this.Text = "Coffers Details";
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                lblTitle.Text = this.Text;
            }
            // Browse mode: the ID header and grid are usable and the detail fields are locked
            // until a record is opened.
            this.pnlHead.Enabled = true;
            this.pnlDetails.Enabled = false;
            this.pnlGrid.Enabled = true;

            // The combo shows the branch name in the current language and carries BranchID as its
            // value. btnSave later sends that value as @BranchID, and ViewData selects a branch by
            // it.
            clsFunctions.FillComboBox(ref cmbBranch, "Branches.Branches", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "BranchArabicName" : "BranchEnglishName", "BranchID");
            FillGrid();

            // Focusing txtSerial fires txtID_Enter, which fills the box with a freshly generated
            // ID.
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Leaves edit mode: empties the detail fields, calls the record-protection clear for this
        /// form, flips back to browse mode and refocuses the ID box. Save and delete end by
        /// clicking this button, so it is also their shared exit path.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            SwitchingObjects();
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Resets the edit fields for the next record.
        /// </summary>
        private void ClearTextes()
        {
            // Only direct children of pnlDetails are visited, so txtSerial (in pnlHead) keeps its
            // text.
            foreach (Control ctrl in this.pnlDetails.Controls)
            {
                if (ctrl is TextBox)
                    ctrl.Text = "";
                else if(ctrl is SmartTextBox.SmartTextBox)
                    ctrl.Text = "";
            }

            // An index of -1 leaves no branch selected, which btnSave treats as a missing branch.
            this.cmbBranch.SelectedIndex = -1;
        }

        /// <summary>
        /// Toggles between the two modes rather than setting one. Calling it while already in the
        /// intended mode moves the form into the other mode, which is why the error handlers below
        /// set the flags directly.
        /// </summary>
        private void SwitchingObjects()
        {
            // Edit mode is on, so switch to browse: only Okay works and the details are locked.
            if (this.pnlDetails.Enabled)
            {
                this.pnlDetails.Enabled = false;
                this.pnlGrid.Enabled = true;
                this.pnlHead.Enabled = true;
                this.btnOkay.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnClear.Enabled = false;
                this.btnDelete.Enabled = false;
            }
            else
            {
                this.pnlDetails.Enabled = true;
                this.pnlGrid.Enabled = false;
                this.pnlHead.Enabled = false;
                this.btnOkay.Enabled = false;
                this.btnSave.Enabled = true;
                this.btnClear.Enabled = true;
                this.btnDelete.Enabled = true;
            }
        }
        /// <summary>
        /// Loads the coffer whose ID is in txtSerial and always ends in edit mode, whether or not a
        /// row came back.
        /// </summary>
        private void ViewData()
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("[Financial].[sp_Coffers]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Process type 4 is the read request; the ID is passed as the box's raw text.
                    cmd.Parameters.AddWithValue("@ProsessType", 4);
                    cmd.Parameters.AddWithValue("@CofferID", this.txtSerial.Text);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // With no row, the detail fields keep whatever they hold and edit mode
                        // still opens, so an ID without a record can be filled in and saved.
                        if (dr.HasRows)
                        {
                            dr.Read();
                            // Null checks use ordinals 1 to 4 while values are read by name, so
                            // the procedure's result columns must come in the order Arabic name,
                            // English name, teller, BranchID. A null column leaves its field
                            // unchanged.
                            if (!dr.IsDBNull(1))
                                txtArabicName.Text = dr["CofferArabicName"].ToString();
                            if (!dr.IsDBNull(2))
                                txtEnglishName.Text = dr["CofferEnglishName"].ToString();
                            if (!dr.IsDBNull(3))
                                txtTeller.Text = dr["CofferTeller"].ToString();
                            if (!dr.IsDBNull(4))
                                this.cmbBranch.SelectedValue = dr["BranchID"];

                            dr.Close();
                            dr.Dispose();
                            // The reader is closed before switching modes; the switch moves from
                            // browse to edit mode because ViewData is only reached from browse
                            // mode.
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                        else
                        {
                            dr.Close(); dr.Dispose();
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                    }
                    cmd.Dispose();
                }
            }
            catch (SqlException sqlErr)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + sqlErr.Number + "\n\rError source:  " + sqlErr.Source + "\n\rError description:  " + sqlErr.Message.ToString(),
                     "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);
                // On failure the browse flags are set explicitly, because it is unknown whether
                // SwitchingObjects already ran.
                this.pnlDetails.Enabled = false;
                this.pnlGrid.Enabled = true;
                this.pnlHead.Enabled = true;
                this.btnOkay.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnClear.Enabled = false;
                this.btnDelete.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(),
                     "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);
                this.pnlDetails.Enabled = false;
                this.pnlGrid.Enabled = true;
                this.pnlHead.Enabled = true;
                this.btnOkay.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnClear.Enabled = false;
                this.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Save being enabled is the marker for edit mode. In that mode closing needs a Yes, and No
        /// cancels the close.
        /// </summary>
        private void frmCoffers_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.btnSave.Enabled)
            {
                DialogResult result;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    result = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else
                    result = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                if (result == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    // Clearing MDI_MainForm.coffers drops the main form's reference to this
                    // instance; this happens on every close that is not cancelled.
                    MDI_MainForm.coffers = null;
                }
                else
                    e.Cancel = true;
            }
            else
                MDI_MainForm.coffers = null;
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these shortcuts reach the form before the focused
        /// control. Each one clicks a button only if that button is enabled in the current mode.
        /// </summary>
        private void frmCoffers_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape leaves edit mode when Clear is available; in browse mode it closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                if (btnClear.Enabled)
                    btnClear.PerformClick();
                else
                    btnExit.PerformClick();
            }
            else if (e.KeyCode == Keys.F2)
            {
                if (btnSave.Enabled)
                    btnSave.PerformClick();
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (btnOkay.Enabled)
                    btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F4)
                CustomizeGrid();
            else if (e.KeyCode == Keys.F6)
            {
                if (btnDelete.Enabled)
                    btnDelete.PerformClick();
            }
        }

        /// <summary>
        /// Resizes each column to its GridSizes percentage of the grid width; nothing happens while
        /// the grid has no columns. It runs on F4 and on every pnlGrid resize.
        /// </summary>
        private void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn c in dgv.Columns)
                    {
                        // Width percent times grid width, truncated: 25% of an 810-pixel grid is
                        // 202.5, stored as 202.
                        c.Width = (int)((double)dgv.Width * (double.Parse(GridSizes[c.Index].ToString()) / 100));
                    }
                }
                else
                {
                    foreach (DataGridViewColumn c in dgv.Columns)
                    {
                        c.Width = (int)((double)dgv.Width * (double.Parse(GridSizes[c.Index].ToString()) / 100));
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the whole grid from a join of coffers and branches, with column headers and sort
        /// order in the current language.
        /// </summary>
        private void FillGrid()
        {
            string query = "";
            // The inner join shows only coffers whose BranchID matches a branch. Column 0 is the
            // coffer ID, which dgv_DoubleClick reads.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                query = "SELECT C.[CofferID] AS [كود الخزينة], C.[CofferArabicName] AS [اسم الخزينة بالعربية], C.[CofferEnglishName] AS [اسم الخزينة بالانجليزية], C.[CofferTeller] AS [أمين الخزينة], B.[BranchArabicName] AS [اسم الفرع] FROM Financial.Coffers AS C INNER JOIN Branches.Branches AS B ON C.BranchID = B.BranchID ORDER BY C.[CofferArabicName]";
            else //English
                query = "SELECT C.[CofferID] AS [Coffer ID], C.[CofferArabicName] AS [Coffer Arabic Name], C.[CofferEnglishName] AS [Coffer English Name], C.[CofferTeller] AS [Coffer Teller], B.[BranchEnglishName] AS [Branch English Name] FROM Financial.Coffers AS C INNER JOIN Branches.Branches AS B ON C.BranchID = B.BranchID ORDER BY C.[CofferEnglishName]";

            DataSet ds = new DataSet();
            SqlDataAdapter adp = new SqlDataAdapter(query, clsMain.CN);
            adp.Fill(ds);
            // Binding replaces the previous data source on each call, so saves and deletes appear
            // by calling this again.
            this.dgv.DataSource = ds.Tables[0];
            this.dgv.Refresh();
            adp.Dispose();
            ds.Dispose();
        }

        /// <summary>
        /// Validates the ID, the name for the current language and the branch, then saves through
        /// process type 1. The grid is refreshed afterwards whether the save worked or not.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Each failed check shows a message and returns before any database call, keeping the
            // form in edit mode.
            if (this.txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الخزينة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Coffer's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // Only the name in the active language is required; the other may be left empty.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (this.txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم الخزينة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtArabicName);
                    return;
                }
            }
            else if (this.txtEnglishName.Text.Trim() == "")
            {
                MessageBox.Show("Sorry, you have to write Coffer's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                clsFunctions.SetControlFocus(txtEnglishName);
                return;
            }

            if (this.cmbBranch.SelectedIndex == -1)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد الفرع التابع له هذا الخزينة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to select the branch of this Coffer.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            try
            {
                // All five fields go in one call; the teller may be empty text.
                SqlCommand cmd = new SqlCommand("[Financial].[sp_Coffers]", clsMain.CN);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ProsessType", 1);
                cmd.Parameters.AddWithValue("@CofferID", this.txtSerial.Text);
                cmd.Parameters.AddWithValue("@CofferArabicName", this.txtArabicName.Text);
                cmd.Parameters.AddWithValue("@CofferEnglishName", this.txtEnglishName.Text);
                cmd.Parameters.AddWithValue("@CofferTeller", this.txtTeller.Text);
                cmd.Parameters.AddWithValue("@BranchID", this.cmbBranch.SelectedValue);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                // Success clears the form and returns to browse mode through the Clear handler.
                btnClear.PerformClick();
            }
            catch (SqlException sqlErr)
            {
                // SQL Server error 2627 is a unique or primary key violation, reported as a
                // duplicate record while the form stays in edit mode.
                if (sqlErr.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return;
                }

                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + sqlErr.Number + "\n\rError source:  " + sqlErr.Source + "\n\rError description:  " + sqlErr.Message.ToString(),
                     "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(),
                    "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // The finally block runs even after the catch blocks return, so the grid is
                // reloaded after both success and failure.
                FillGrid();
            }
        }

        /// <summary>
        /// Deletes the coffer whose ID is in txtSerial through process type 2, after a Yes/No
        /// confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الخزينة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    MessageBox.Show("Sorry, you have to write Coffer's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            try
            {
                // Starts as Cancel so that any language besides Arabic or English skips the
                // delete.
                DialogResult res = DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    res = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    res = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                // Only Yes reaches the database.
                if (res == DialogResult.Yes)
                {
                    using (SqlCommand cmd = new SqlCommand("[Financial].[sp_Coffers]", clsMain.CN))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@ProsessType", 2);
                        cmd.Parameters.AddWithValue("@CofferID", this.txtSerial.Text);
                        cmd.ExecuteNonQuery();
                    }
                }
                // This runs whether or not the delete was confirmed, so answering No also clears
                // the form and returns to browse mode.
                btnClear.PerformClick();
            }
            catch (SqlException sqlErr)
            {
                // SQL Server error 547 is a constraint conflict; the record is kept and the form
                // stays in edit mode.
                if (sqlErr.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + sqlErr.Number + "\n\rError source:  " + sqlErr.Source + "\n\rError description:  " + sqlErr.Message.ToString(),
                     "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(),
                    "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // The grid is reloaded on every path, including the returns from the catch blocks.
                FillGrid();
            }
        }

        /// <summary>
        /// Enter in the ID box opens the record, and F1 opens a modal search window.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btnOkay.PerformClick();
            else if (e.KeyCode == Keys.F1)
            {
                // frmSearch receives txtSerial, the table, the name column for the current
                // language as the search field, and the key column as the field to return.
                frmSearch nSearch = new frmSearch(txtSerial);
                nSearch.TableName = TableName;
                nSearch.SearchField = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "CofferArabicName" : "CofferEnglishName";
                nSearch.ReturnField = PKName;
                nSearch.Text = "بحث الخزائن";
                nSearch.ShowDialog();
            }
        }

        /// <summary>
        /// Keeps the column proportions in step with the panel size.
        /// </summary>
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            CustomizeGrid();
        }

        /// <summary>
        /// Opens a record for editing: the ID must not be empty, and ProtectRecord must return true
        /// for this form name and ID before ViewData runs.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (this.txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الخزينة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Coffer's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // When ProtectRecord returns false, the form stays in browse mode with focus back on
            // the ID box.
            if (!clsFunctions.ProtectRecord(this.Name, this.txtSerial.Text.ToString(), true))
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }
            ViewData();
            // Sends Shift+Tab to the focused control before focus is placed on the Arabic name
            // box.
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Double-clicking opens the current grid row the same way as typing its ID and pressing
        /// Okay.
        /// </summary>
        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                // Cell 0 is the coffer ID column from FillGrid.
                this.txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                btnOkay.PerformClick();
                // Writes the row's ID again after the Okay handling, so the box shows the chosen
                // row's ID whatever that handling did to its text.
                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                clsFunctions.SetControlFocus(txtArabicName);
            }
        }

        /// <summary>
        /// Each time the ID box gains focus, its text is replaced by a new ID from
        /// clsFunctions.GenerateNewID for the coffers key, so a typed ID is overwritten when the
        /// user leaves and returns to the box.
        /// </summary>
        private void txtID_Enter(object sender, EventArgs e)
        {
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }

        /// <summary>
        /// Enter in the branch list moves on through clsFunctions.MoveNext instead of being handled
        /// by the combo.
        /// </summary>
        private void cmbBranch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                clsFunctions.MoveNext();
        }
    }

}
