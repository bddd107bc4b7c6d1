/*
 * Maintains the branch records of Branches.Branches through a browse/edit form. A grid lists every
 * branch; the user enters or picks an ID, and Okay takes a record lock with
 * clsFunctions.ProtectRecord and loads that branch through the [Branches].[sp_Branches] stored
 * procedure. Save and Delete call the same procedure with other @ProsessType values and then click
 * Clear, which releases the lock and returns to browse mode. Afterwards FillGrid refreshes the
 * list. The current mode lives only in the Enabled flags of pnlDetails and the buttons, which
 * SwitchingObjects flips and the closing and shortcut handlers read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Security.Permissions;
using System.Security;
using System.Globalization;

namespace IxnoLio
{
    public partial class frmBranches : Form
    {
        String[] ArabicGridHeaders = { "كود الفرع", "اسم الفرع", "العنوان", "التليفون", "المدير" };
        String[] EnglishGridHeaders = { "Branch ID", "Branch Name", "Branch Address", "Branch Phone", "Branch Admin" };
        /// <summary>
        /// Each column's width as a percentage of the grid width, indexed by column position.
        /// CustomizeGrid reads it through Col.Index, so it must line up with the five columns
        /// FillGrid selects; a sixth column would index past the array. The values add to 95, so
        /// about 5% of the width stays free: a 640 px grid gives the name column 640 * 25 / 100 =
        /// 160 px.
        /// </summary>
        Double[] GridSizes = { 10, 25, 25, 15, 20 };

        /// <summary>
        /// The table and key column names go to frmSearch and to clsFunctions.GenerateNewID, so
        /// lookups and new IDs use the same table that the stored procedure works on.
        /// </summary>
        private const String TableName = "Branches.Branches";
        private const String PKName = "BranchID";

        //---------------------------------

        public frmBranches()
        {
            // Only CurrentCulture, which governs formatting and parsing, is set, not
            // CurrentUICulture. It is set on the whole UI thread, so the setting stays in effect
            // after this form closes.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo ci = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = ci;
            }
            else
            {
                CultureInfo ci = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = ci;
            }
            InitializeComponent();
        }

        //---------------------------------

        private void frmBranches_Load(object sender, EventArgs e)
        {
            // The window caption and the shortcut-tooltip heading follow the system language, and
            // lblTitle repeats the caption.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "بيانات فروع المؤسسة";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                this.Text = "Branches Details";
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                lblTitle.Text = this.Text;
            }
            // The form starts in browse mode. SwitchingObjects decides its next mode from
            // pnlDetails.Enabled, so this starting state is what makes the first toggle open edit
            // mode.
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            pnlGrid.Enabled = true;
            FillGrid();
            clsFunctions.SetControlFocus(txtSerial);
        }

        //---------------------------------

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clear first empties the details, then releases the lock that ProtectRecord took
            // under this form's Name, then toggles. Clear is enabled only in edit mode, so the
            // toggle always leads back to browse mode. The Save and Delete handlers reuse this
            // sequence through PerformClick.
            ClearTextes();
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            SwitchingObjects(); //always keep at end of this method
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Only direct children of pnlDetails are emptied. txtSerial sits in pnlHead, so the ID
        /// keeps its value, and labels are neither TextBox nor SmartTextBox, so they are skipped.
        /// </summary>
        private void ClearTextes()
        {
            foreach (Control cntrl in pnlDetails.Controls)
            {
                if (cntrl is TextBox)
                {
                    cntrl.Text = "";
                }
                else if (cntrl is SmartTextBox.SmartTextBox)
                {
                    cntrl.Text = "";
                }
            }
        }

        /// <summary>
        /// Flips between browse mode (header, grid and Okay usable) and edit mode (details, Save,
        /// Clear and Delete usable). The next state depends only on pnlDetails.Enabled, so callers
        /// must make exactly one call per transition; two calls in a row land back in the starting
        /// mode.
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

        //---------------------------------

        private void ViewData()
        {
            // Loads the branch whose ID is in txtSerial, using @ProsessType 4. The form enters
            // edit mode whether or not a row comes back. For an ID with no row, the details panel
            // opens with whatever the boxes already hold, ready to be saved as a new branch.
            try
            {
                using (SqlCommand _Command = new SqlCommand("[Branches].[sp_Branches]", clsMain.CN))
                {
                    _Command.CommandType = CommandType.StoredProcedure;
                    _Command.Parameters.AddWithValue("@ProsessType", 4);
                    _Command.Parameters.AddWithValue("@BranchID", txtSerial.Text);
                    using (SqlDataReader _Reader = _Command.ExecuteReader())
                    {
                        if (_Reader.HasRows)
                        {
                            _Reader.Read();

                            // Each column is tested by ordinal 1–5 but read by name, so the
                            // procedure's result must return these five columns at those
                            // positions. A NULL column leaves that box's previous text in place.
                            if (!_Reader.IsDBNull(1)) { txtArabicName.Text = _Reader["BranchArabicName"].ToString(); };
                            if (!_Reader.IsDBNull(2)) { txtEnglishName.Text = _Reader["BranchEnglishName"].ToString(); };
                            if (!_Reader.IsDBNull(3)) { txtAddress.Text = _Reader["BranchAddress"].ToString(); };
                            if (!_Reader.IsDBNull(4)) { txtPhone.Text = _Reader["BranchPhone"].ToString(); };
                            if (!_Reader.IsDBNull(5)) { txtAdmin.Text = _Reader["BranchAdmin"].ToString(); };

                            _Reader.Close();
                            _Reader.Dispose();

                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                        else
                        {
                            _Reader.Close();
                            _Reader.Dispose();

                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                    }
                    _Command.Dispose();
                }
            }
            catch (SqlException SEx)
            {
                // Releases the lock and sets browse mode directly rather than calling
                // SwitchingObjects. The exception may come before or after the toggle inside the
                // try, and a toggle would flip whichever state happens to be current.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" + "Error number:  " + SEx.Number + "\n\r" + "Error source:  " + SEx.Source + "\n\r" + "Error description:  " + SEx.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
            catch (Exception Ex)
            {
                // Same recovery as for SQL errors, for any other failure, such as a column name
                // missing from the reader.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" + "Error source:  " + Ex.Source + "\n\r" + "Error description:  " + Ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        //---------------------------------

        private void frmBranches_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An enabled Save button means edit mode, where this form holds a record lock.
            // Answering Yes releases the lock. Both closing paths clear MDI_MainForm.branches.
            // Answering No sets e.Cancel, so the form and the lock stay.
            if (btnSave.Enabled)
            {
                DialogResult Result;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    Result = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    Result = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }

                if (Result == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.branches = null;
                }
                else e.Cancel = true;
            }
            else MDI_MainForm.branches = null;
        }

        //---------------------------------

        private void frmBranches_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees these keys before the focused
            // control does. Each shortcut acts only when its button is enabled, so it follows the
            // current mode, and PerformClick runs the same handler as a mouse click. Escape clears
            // in edit mode and closes the form in browse mode.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    if (btnSave.Enabled) btnSave.PerformClick();
                    break;

                case Keys.F5:
                    if (btnOkay.Enabled) btnOkay.PerformClick();
                    break;

                case Keys.F4:
                    CustomizeGrid();
                    break;

                case Keys.F6:
                    if (btnDelete.Enabled) btnDelete.PerformClick();
                    break;

                case Keys.Escape:
                    if (btnClear.Enabled) btnClear.PerformClick();
                    else btnExit.PerformClick();
                    break;
            }
        }

        //---------------------------------

        private void CustomizeGrid()
        {
            // Skipped while the grid has no columns, for example when a resize fires before
            // FillGrid has bound any data. Both language branches compute widths the same way.
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn Col in dgv.Columns)
                    {
                        // The (int) cast truncates. In a 700 px grid, column 3 (15%) gets 700 *
                        // 0.15 = 105 px. The value makes a round trip through ToString and
                        // double.Parse under the thread culture set in the constructor.
                        Col.Width = (int)(dgv.Width * ((double.Parse(GridSizes[Col.Index].ToString())) / 100.0));
                    }
                }
                else
                {
                    foreach (DataGridViewColumn Col in dgv.Columns)
                    {
                        Col.Width = (int)(dgv.Width * ((double.Parse(GridSizes[Col.Index].ToString())) / 100.0));
                    }
                }
            }
        }

        //---------------------------------

        private void FillGrid()
        {
            // The column aliases become the grid headers in the active language, and rows are
            // sorted by that language's name. BranchID stays first because dgv_DoubleClick reads
            // Cells[0] and GridSizes[0] sizes that column.
            String SQL = "";

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                SQL = "SELECT [BranchID] AS [كود الفرع], [BranchArabicName] AS [اسم الفرع], [BranchAddress] AS [عنوان الفرع], [BranchPhone] AS [تليفون الفرع], [BranchAdmin] AS [مدير الفرع] FROM Branches.Branches ORDER BY [BranchArabicName]";
            }
            else
            {
                SQL = "SELECT [BranchID] AS [Branch ID], [BranchEnglishName] AS [Branch Name], [BranchAddress] AS [Branch Address], [BranchPhone] AS [Branch Phone], [BranchAdmin] AS [Branch Admin] FROM Branches.Branches ORDER BY [BranchEnglishName]";
            }

            using (DataSet DS = new DataSet())
            {
                // SqlDataAdapter.Fill opens the connection itself when it is closed and closes it
                // again afterwards; a connection that is already open is left open.
                using (SqlDataAdapter DA = new SqlDataAdapter(SQL, clsMain.CN))
                {
                    DA.Fill(DS);
                    dgv.DataSource = DS.Tables[0];
                    dgv.Refresh();
                    DA.Dispose();
                }
                DS.Dispose();
            }
        }

        //---------------------------------

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save needs an ID. The name check then covers only the name field of the active
            // language, so the other language's name can be stored empty.
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الفرع.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write branch's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم الفرع.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtArabicName);
                    return;
                }
            }
            else if (txtEnglishName.Text.Trim() == "")
            {
                MessageBox.Show("Sorry, you have to write branch's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                clsFunctions.SetControlFocus(txtEnglishName);
                return;
            }

            // Whatever the outcome, including the early returns from the catch blocks, the finally
            // block reloads the grid.
            try
            {
                // Sends every field with @ProsessType 1, the value this form uses for saving. View
                // (4) and delete (2) go through the same procedure. On success, clicking Clear
                // releases the lock and returns to browse mode.
                using (SqlCommand _Command = new SqlCommand("[Branches].[sp_Branches]", clsMain.CN))
                {
                    _Command.CommandType = CommandType.StoredProcedure;
                    _Command.Parameters.AddWithValue("@ProsessType", 1);
                    _Command.Parameters.AddWithValue("@BranchID", txtSerial.Text);
                    _Command.Parameters.AddWithValue("@BranchArabicName", txtArabicName.Text);
                    _Command.Parameters.AddWithValue("@BranchEnglishName", txtEnglishName.Text);
                    _Command.Parameters.AddWithValue("@BranchAddress", txtAddress.Text);
                    _Command.Parameters.AddWithValue("@BranchPhone", txtPhone.Text);
                    _Command.Parameters.AddWithValue("@BranchAdmin", txtAdmin.Text);

                    _Command.ExecuteNonQuery();
                    _Command.Dispose();
                }
                btnClear.PerformClick();
            }
            catch (SqlException SEx)
            {
                // 2627 is SQL Server's unique or primary-key constraint violation, and 2601 is a
                // duplicate key in a unique index. On these errors the form stays in edit mode and
                // keeps the lock, so the user can correct the entry and save again.
                if (SEx.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }
                else if (SEx.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود فرع آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس الفرع الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same branchancy branch's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    clsFunctions.SetControlFocus(txtAddress);
                    return;
                }
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" + "Error number:  " + SEx.Number + "\n\r" + "Error source:  " + SEx.Source + "\n\r" + "Error description:  " + SEx.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" + "Error source:  " + Ex.Source + "\n\r" + "Error description:  " + Ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally { FillGrid(); }
        }

        //---------------------------------

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete needs an ID in txtSerial. Without one, focus goes back to the ID box and
            // nothing is sent.
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الفرع.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write branch's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            try
            {
                // Result starts as Cancel, so when the language is neither Arabic nor English no
                // prompt is shown and nothing is deleted.
                DialogResult Result = System.Windows.Forms.DialogResult.Cancel;

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    Result = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    Result = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                // Clear is clicked whether the user confirms or declines. Declining therefore
                // still leaves edit mode and releases the lock.
                if (Result == DialogResult.Yes)
                {
                    using (SqlCommand _Command = new SqlCommand("[Branches].[sp_Branches]", clsMain.CN))
                    {
                        _Command.CommandType = CommandType.StoredProcedure;
                        _Command.Parameters.AddWithValue("@ProsessType", 2);
                        _Command.Parameters.AddWithValue("@BranchID", txtSerial.Text);
                        _Command.ExecuteNonQuery();
                    }
                }
                btnClear.PerformClick();
            }
            catch (SqlException SEx)
            {
                // 547 is SQL Server's constraint-conflict error, raised when other rows still
                // reference this branch. The form stays in edit mode.
                if (SEx.Number == 547)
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
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" + "Error number:  " + SEx.Number + "\n\r" + "Error source:  " + SEx.Source + "\n\r" + "Error description:  " + SEx.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" + "Error source:  " + Ex.Source + "\n\r" + "Error description:  " + Ex.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally { FillGrid(); }
        }

        //---------------------------------

        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            // Return triggers Okay. F1 opens frmSearch, which is given txtSerial and searches the
            // branch table by the active language's name column, with BranchID as the return
            // field.
            if (e.KeyCode == Keys.Return)
            {
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                frmSearch Search = new frmSearch(txtSerial);
                Search.TableName = TableName;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    Search.SearchField = "BranchArabicName";
                else
                    Search.SearchField = "BranchEnglishName";
                Search.ReturnField = PKName;
                Search.Text = "بحث الفروع";
                Search.ShowDialog();
            }
        }

        //---------------------------------

        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            // Column widths are percentages of the grid width, so they are recomputed every time
            // the panel holding the grid is resized.
            CustomizeGrid();
        }

        //---------------------------------

        private void btnOkay_Click(object sender, EventArgs e)
        {
            // Okay checks that an ID is present, tries to take the record lock, and then loads the
            // record.
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الفرع.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write branch's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //Checking that the section is opened before by other user.
            if (!clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true))
            {
                // ProtectRecord refused the lock, so nothing is loaded and the form stays in
                // browse mode.
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            ViewData();

            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);
        }

        //---------------------------------

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        //---------------------------------

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            // Copies the first column (BranchID) of the selected row into txtSerial and runs Okay.
            // The grid panel is disabled in edit mode, so this handler only takes effect in browse
            // mode.
            if (dgv.Rows.Count > 0)
            {
                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                btnOkay.PerformClick();
                // txtSerial's Enter handler replaces its text with a generated ID. Okay can move
                // focus back to txtSerial, for example when the lock is refused, so the chosen ID
                // is written again here.
                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                clsFunctions.SetControlFocus(txtArabicName);
            }
        }

        /// <summary>
        /// Each time the ID box gains focus, its text is replaced with clsFunctions.GenerateNewID
        /// for the branch table and key. Entering the box therefore proposes a new ID, and an
        /// existing branch must be typed in afterwards, picked with F1 or chosen by double-clicking
        /// the grid.
        /// </summary>
        private void txtID_Enter(object sender, EventArgs e)
        {
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }
    }
}
