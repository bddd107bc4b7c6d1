/*
 * Lets a user look up, create, edit and delete rows of Accounts.AccountsTree, shown both in a grid
 * and in a TreeView built from the ParentID links. Load fills the lookup combos, the grid and the
 * tree; a serial typed in txtSerial, or picked from the grid or tree, goes through btnOkay, which
 * gates it with ProtectRecord and lets ViewData either load the account or prepare a new root
 * account. SwitchingObjects flips the form between a lookup mode and an edit mode by toggling
 * panels and buttons, and btnSave.Enabled doubles as the edit-mode flag for closing and shortcut
 * keys. Save, delete and read all call [Accounts].[sp_AccountsTree] with a @ProsessType value (1,
 * 2 and 4), then refresh the parent combo, tree and grid. Dropping a tree node on another can
 * change its ParentID, after which the tree is rebuilt from the table.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace IxnoLio
{

    public partial class frmAccountsTree : Form
    {

        #region Constants

        /// <summary>
        /// TableName and PKName are handed to the search form and to GenerateNewID; PKName is also
        /// the parent combo's ValueMember and the column read from its selected row when checking
        /// journal lines and counting children.
        /// </summary>
        private const string TableName = "Accounts.AccountsTree";
        private const string PKName = "AccountSerial";

        #endregion

        #region GUI

        //********************************************

        public frmAccountsTree()
        {

            #region region_Language and direction

            // Only CurrentCulture is set, so this changes how numbers and text are formatted and
            // parsed on the UI thread (int.Parse, double.Parse, ToString later in this form); the
            // resources applied by InitializeComponent follow CurrentUICulture, which is left
            // unchanged.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo c = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = c;
            }
            else
            {
                CultureInfo c = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = c;
            }

            #endregion

            InitializeComponent();

        }

        //********************************************

        private void frmAccountsTree_Load(object sender, EventArgs e)
        {
            #region region_Language and direction

            // The window caption and lblTitle always carry the same text, and the tooltip title is
            // set per language; the tooltip bodies come from the form's resources.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {

                this.Text = "شجرة الحسابات";
                lblTitle.Text = this.Text;

                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";

            }
            else
            {

                this.Text = "Accounts' Tree";

                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";

                lblTitle.Text = this.Text;
            }

            #endregion

            // The form opens in lookup mode: txtSerial and the grid can be used while the detail
            // fields stay disabled until a serial is opened.
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            pnlGrid.Enabled = true;

            // Both combos show the name column of the current language and keep ID as their value,
            // so ViewData can select an entry by assigning the AccountNature or FinalAccount ID
            // read from the procedure.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                clsFunctions.FillComboBox(ref cmbFinalAccount, "Accounts.FinalAccount", "ArabicName", "ID");
                clsFunctions.FillComboBox(ref cmbNature, "Accounts.AccountNature", "ArabicName", "ID");
            }
            else
            {
                clsFunctions.FillComboBox(ref cmbFinalAccount, "Accounts.FinalAccount", "EnglishName", "ID");
                clsFunctions.FillComboBox(ref cmbNature, "Accounts.AccountNature", "EnglishName", "ID");
            }

            // The parent combo is filled before the tree and grid so that a later double-click on
            // a tree node can select that node in the combo. txtSerial's Enter handler replaces
            // its text with a generated ID whenever it gains focus.
            FillParentsCombo();
            FillGrid();
            BuildAccountsTreeParents();
            clsFunctions.SetControlFocus(txtSerial);
        }

        //********************************************

        private void UpdateMe()
        {
            // Writes each node's 1-based position among its siblings to AccountSortLevel, roots
            // here and every deeper level through updateChiled; for example the third root node
            // gets 3. A node whose Tag is null sends DBNull, and "= NULL" never matches a row in
            // SQL, so no row is updated for it.
            tree.ExpandAll();
            TreeNodeCollection tnc = tree.Nodes;
            foreach (TreeNode tn in tnc)
            {
                using (SqlCommand cmdUpdate = new SqlCommand("UPDATE Accounts.AccountsTree SET [AccountSortLevel] = @SortLevel WHERE AccountSerial = @Serial", clsMain.CN))
                {
                    cmdUpdate.Parameters.AddWithValue("@SortLevel", tn.Index + 1);
                    cmdUpdate.Parameters.AddWithValue("@Serial", tn.Tag ?? DBNull.Value);
                    cmdUpdate.ExecuteNonQuery();
                    cmdUpdate.Dispose();
                }

                // Each root's subtree is written right after the root itself, giving a
                // depth-first, parent-before-children order.
                updateChiled(tn);
            }
        }

        //********************************************

        private void updateChiled(TreeNode parent)
        {
            // Positions restart under each parent because son.Index is the index inside
            // parent.Nodes: two children of any node get 1 and 2 no matter how many siblings the
            // parent has.
            if (parent.Nodes.Count > 0)
            {
                foreach (TreeNode son in parent.Nodes)
                {
                    using (SqlCommand cmdUpdate = new SqlCommand("UPDATE Accounts.AccountsTree SET [AccountSortLevel] = @SortLevel WHERE AccountSerial = @Serial", clsMain.CN))
                    {
                        cmdUpdate.Parameters.AddWithValue("@SortLevel", son.Index + 1);
                        cmdUpdate.Parameters.AddWithValue("@Serial", son.Tag ?? DBNull.Value);
                        cmdUpdate.ExecuteNonQuery();
                        cmdUpdate.Dispose();
                    }

                    updateChiled(son);
                }
            }
        }

        //********************************************

        private void FillParentsCombo()
        {
            // DataSource must be cleared before Items.Clear, because a bound ComboBox refuses to
            // have its Items changed directly.
            cmbParentAccount.DataSource = null;
            cmbParentAccount.Items.Clear();

            using (DataSet ds = new DataSet())
            {
                // The column order matters: index 2 is AccountCode, which ViewData and btnSave
                // read as Row[2] to get the parent's code prefix, and AccountLevel is read by name
                // in SelectionChangeCommitted.
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT AccountArabicName, AccountEnglishName, AccountCode, AccountSerial, AccountLevel FROM Accounts.AccountsTree ORDER BY AccountCode", clsMain.CN))
                {
                    da.Fill(ds);
                    cmbParentAccount.DataSource = ds.Tables[0];
                    cmbParentAccount.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "AccountArabicName" : "AccountEnglishName";
                    cmbParentAccount.ValueMember = PKName;
                    // An unselected parent combo (index -1) is how the form marks a root account
                    // in ViewData, btnSave and the journal check.
                    cmbParentAccount.SelectedIndex = -1;
                    da.Dispose();
                }
                ds.Dispose();
            }
        }

        //********************************************

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Blanks the fields, calls ClearMySectionNetworkProtector with the form name and then
            // toggles the mode; coming from edit mode, the toggle returns the form to lookup mode
            // with focus on txtSerial.
            ClearTextes();
            clsFunctions.ClearMySectionNetworkProtector(this.Name);

            SwitchingObjects();
            clsFunctions.SetControlFocus(txtSerial);

            //Check-Radioes
            chkLocked.Checked = false;

        }

        //********************************************

        private void ClearTextes()
        {

            // Only direct children of pnlDetails are blanked, so txtSerial in pnlHead keeps its
            // value; the read-only txtLevel, txtCode and txtSortingLevel sit in pnlDetails and are
            // blanked too.
            foreach (Control obj in pnlDetails.Controls)
            {

                if (obj is TextBox)
                {
                    ((TextBox)obj).Text = "";
                }
                else if (obj is SmartTextBox.SmartTextBox)
                {
                    ((SmartTextBox.SmartTextBox)obj).Text = "";
                }
            }

            //ComboBoxes....

            cmbFinalAccount.SelectedIndex = -1;
            // Setting SelectedIndex to -1 leaves each combo with no value, which btnSave reports
            // as a missing entry for nature and final account and reads as a root account for the
            // parent.
            cmbNature.SelectedIndex = -1;
            cmbParentAccount.SelectedIndex = -1;
        }

        //********************************************

        private void SwitchingObjects()
        {
            // A pure toggle keyed on pnlDetails.Enabled: lookup mode enables the head, grid and
            // Okay only, and edit mode enables the details, Save, Clear and Delete only. Callers
            // must know the current mode, because calling it twice lands back where it started.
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

        //********************************************

        private void ViewData()
        {
            // Reads one account through the procedure with @ProsessType 4. Null checks use column
            // ordinals while values are read by name, so the procedure's result must keep
            // AccountArabicName at 2 through Notes at 12 as listed; a field whose column is NULL
            // keeps whatever text it already had.
            try
            {
                using (SqlCommand cmd = new SqlCommand("[Accounts].[sp_AccountsTree]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProsessType", 4);
                    cmd.Parameters.AddWithValue("@AccountSerial", txtSerial.Text);
                    // No rows means the typed serial has no account yet, so the else branch
                    // prepares a new root account instead of loading one.
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows == true)
                        {
                            dr.Read();

                            if (!dr.IsDBNull(2)) txtArabicName.Text = dr["AccountArabicName"].ToString();
                            if (!dr.IsDBNull(3)) txtEnglishName.Text = dr["AccountEnglishName"].ToString();
                            if (!dr.IsDBNull(4)) cmbNature.SelectedValue = dr["AccountNature"];
                            if (!dr.IsDBNull(5)) cmbParentAccount.SelectedValue = dr["ParentID"];
                            if (!dr.IsDBNull(6)) txtSortingLevel.Text = dr["AccountSortLevel"].ToString();
                            if (!dr.IsDBNull(7)) cmbFinalAccount.SelectedValue = dr["FinalAccount"];
                            if (!dr.IsDBNull(8)) txtLevel.Text = dr["AccountLevel"].ToString();
                            // Any IsLocked text other than "False" checks the box; a bit column's
                            // value prints as "True" or "False".
                            if (!dr.IsDBNull(11)) chkLocked.Checked = dr["IsLocked"].ToString() == "False" ? false : true;
                            if (!dr.IsDBNull(12)) txtNotes.Text = dr["Notes"].ToString();

                            // AccountCode is stored as the parent's code followed by the account's
                            // own part, and txtCode shows only the own part: with a parent code
                            // "12" and a stored code "123", txtCode gets "3". Inside this branch
                            // the ternary always takes the Substring side; a stored code shorter
                            // than the parent's makes Substring throw, which the general catch
                            // turns back into lookup mode.
                            if (cmbParentAccount.SelectedIndex != -1)
                            {
                                DataRowView v = cmbParentAccount.SelectedItem as DataRowView;
                                string firstPart = v.Row[2].ToString();
                                txtCode.Text = cmbParentAccount.SelectedIndex == -1 ? firstPart : dr["AccountCode"].ToString().Substring(firstPart.Length);
                            }
                            else
                            {
                                txtCode.Text = dr["AccountCode"].ToString();
                            }

                            dr.Close();
                            dr.Dispose();
                            // An existing account may have its sort level typed in; a new one
                            // keeps it read-only and sends its blank text on save.
                            txtSortingLevel.ReadOnly = false;

                            // Called from lookup mode, this toggle switches the form into edit
                            // mode for the loaded account.
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                        else
                        {
                            dr.Close();
                            dr.Dispose();

                            txtSortingLevel.ReadOnly = true;
                            // Until a parent is chosen, a new account is a root account: level 1
                            // and the next code among the roots.
                            txtLevel.Text = "1";
                            // GetSQLValue returns text, here the number of root accounts plus one:
                            // with four roots, txtCode becomes "5".
                            txtCode.Text = clsFunctions.GetSQLValue("SELECT ISNULL(COUNT(*), 0) + 1 FROM Accounts.AccountsTree WHERE ParentID IS NULL");

                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                    }
                    cmd.Dispose();
                }

            }

            catch (SqlException eSQL)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + eSQL.Number + "\n\rError source:  " + eSQL.Source + "\n\rError description:  " + eSQL.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                // The lookup-mode state is set directly instead of calling SwitchingObjects,
                // because the error can come before or after ViewData's own toggle, and toggling
                // would then land in the wrong mode.
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;

                btnOkay.Enabled = true;
                btnSave.Enabled = false;

                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }

            catch (Exception e)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + e.Source + "\n\rError description:  " + e.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                // Same restoration for non-SQL errors, such as the Substring failure above, after
                // calling ClearMySectionNetworkProtector as in the SQL branch.
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;

                btnOkay.Enabled = true;
                btnSave.Enabled = false;

                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        //********************************************

        private void frmAccountsTree_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An enabled Save button means edit mode; closing then needs a Yes answer, and No
            // cancels the close. In lookup mode the form closes without asking.
            if (btnSave.Enabled == true)
            {

                DialogResult d;

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    d = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    d = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }

                if (d == DialogResult.Yes)
                {

                    // ClearMySectionNetworkProtector is called here only on the edit-mode path,
                    // and MDI_MainForm.accTree is set to null on every path where the close goes
                    // ahead.
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.accTree = null;
                }

                else e.Cancel = true;


            }
            else
            {
                MDI_MainForm.accTree = null;

            }
        }

        //********************************************

        private void frmAccountsTree_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form before the focused control. Escape
            // acts as Clear in edit mode and as Exit otherwise; F2, F5 and F6 press Save, Okay and
            // Delete only when that button is enabled.
            switch (e.KeyCode)
            {
                case Keys.Escape:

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
                    // F4 reapplies headers and widths and rebuilds the tree from the table; the
                    // grid's data is not refetched.
                    CustomizeGrid();
                    BuildAccountsTreeParents();
                    break;

                case Keys.F6:

                    if (btnDelete.Enabled)
                    {
                        btnDelete.PerformClick();
                    }
                    break;
            }
        }

        //********************************************

        private string[] ArabicGridHeaders= new string[]{"كود الحساب", "رقم الحساب", "اسم الحساب", "طبيعة الحساب", "نوع الحساب", "الحساب التابع له"};

        /// <summary>
        /// Headers and widths are looked up by column index, so each array needs one entry per
        /// column FillGrid selects (six), in the same order; a seventh column would index past
        /// their ends.
        /// </summary>
        private string[] EnglishGridHeaders = new string[] { "Account ID", "Account Code", "Account Name", "Account Nature", "Account Type", "Parent Account" };

        /// <summary>
        /// Widths are percentages of the grid width and add up to 93, leaving the rest for the row
        /// header and scroll bar: an 800-pixel grid gives the name column 200 pixels.
        /// </summary>
        private double[] GridSizes = new double[] { 10, 10, 25, 11, 15, 22 };

        /// <summary>
        /// Runs on pnlGrid resize and on F4, and does nothing while the grid has no columns.
        /// FillGrid does not call it, so after a rebind the headers and widths stay as the grid
        /// sets them until the next resize or F4.
        /// </summary>
        private void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn c in dgv.Columns)
                    {
                        c.HeaderText = ArabicGridHeaders[c.Index];
                        // Turning the double into text and parsing it back uses the same current
                        // culture both ways, so the value is unchanged.
                        c.Width = (int)(dgv.Width * (double.Parse(GridSizes[c.Index].ToString()) / 100));
                    }
                }
                else
                {
                    foreach (DataGridViewColumn c in dgv.Columns)
                    {
                        c.HeaderText = EnglishGridHeaders[c.Index];
                        c.Width = (int)(dgv.Width * (double.Parse(GridSizes[c.Index].ToString()) / 100));
                    }
                }
            }
        }

        //********************************************

        private void FillGrid()
        {
            // Both queries return the same six columns in the same order; column 0, AccountSerial,
            // is what dgv_DoubleClick reads. The INNER JOINs leave out any account without a
            // matching nature or final account row, while the LEFT JOIN on the parent keeps root
            // accounts, which the CASE labels instead of showing a null name.
            string ArabicGridQueryString = "";

            string EnglishGridQueryString = "";

            string stAr = "SELECT T.AccountSerial, T.AccountCode, T.AccountArabicName, N.ArabicName, Y.ArabicName, " +

                "(CASE WHEN T.ParentID IS NULL THEN N'حساب رئيسي' ELSE T2.AccountArabicName END) AS [Parent Account] FROM Accounts.AccountsTree AS T LEFT JOIN " +

                "Accounts.AccountsTree T2 ON T.ParentID = T2.AccountSerial " +

                "INNER JOIN Accounts.AccountNature AS N ON T.AccountNature = N.ID " +

                "INNER JOIN Accounts.FinalAccount AS Y ON T.FinalAccount = Y.ID";

            string stEn = "SELECT T.AccountSerial, T.AccountCode, T.AccountEnglishName, N.EnglishName, Y.EnglishName, " +

                "(CASE WHEN T.ParentID IS NULL THEN N'Root Account' ELSE T2.AccountEnglishName END) AS [Parent Account] FROM Accounts.AccountsTree AS T LEFT JOIN " +

                "Accounts.AccountsTree T2 ON T.ParentID = T2.AccountSerial " +

                "INNER JOIN Accounts.AccountNature AS N ON T.AccountNature = N.ID " +

                "INNER JOIN Accounts.FinalAccount AS Y ON T.FinalAccount = Y.ID";

            ArabicGridQueryString = stAr;
            EnglishGridQueryString = stEn;

            string TheQuery = "";
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic) TheQuery = ArabicGridQueryString; else TheQuery = EnglishGridQueryString;

            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter da = new SqlDataAdapter(TheQuery, clsMain.CN))
                {
                    da.Fill(ds);
                    // Binding a new table each time replaces the grid's rows; the DataSet's using
                    // block ends after binding while the grid keeps its reference to the table.
                    dgv.DataSource = ds.Tables[0];
                    dgv.Refresh();

                    da.Dispose();
                }

                ds.Dispose();
            }
        }

        //********************************************

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first missing value: serial, the name of the
            // current language only, code, nature, final account and level. Each failure shows a
            // message and returns without touching the database.
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الحساب.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم الحساب.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtArabicName);
                    return;
                }
            }
            else
            {
                if (txtEnglishName.Text.Trim() == "")
                {
                    MessageBox.Show("Sorry, you have to write account's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    clsFunctions.SetControlFocus(txtEnglishName);
                    return;
                }
            }

            if (txtCode.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة الكود المحاسبي للحساب.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write accountancy account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                clsFunctions.SetControlFocus(txtCode);
                return;
            }

            if (cmbNature.SelectedIndex == -1)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد طبيعة الحساب.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify account's nature.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                clsFunctions.SetControlFocus(cmbNature);
                return;
            }

            if (cmbFinalAccount.SelectedIndex == -1)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد الحساب الختامي لهذا الحساب.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify the final account of the current.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                clsFunctions.SetControlFocus(cmbFinalAccount);
                return;
            }

            if (txtLevel.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد مستوى الحساب.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify account's level.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                clsFunctions.SetControlFocus(txtLevel);
                return;
            }

            // Refuses a parent that already has lines in Accounts.JournalDetails. The count is
            // over a single serial, so it is "0" or "1", and GetSQLValue's text is compared with
            // "0". A root account has no parent to check.
            if (cmbParentAccount.SelectedIndex != -1 && clsFunctions.GetSQLValue("SELECT ISNULL(COUNT(DISTINCT(A.AccountSerial)), 0) FROM Accounts.AccountsTree AS A INNER JOIN Accounts.JournalDetails AS D ON A.AccountSerial = D.AccountID WHERE A.AccountSerial = " + ((DataRowView)cmbParentAccount.SelectedItem).Row[PKName].ToString()) != "0")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكنك إنشاء حساب فرعي (تحليلي) لحساب آخر تمت عليه حركات مالية.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you can not create sub-account of another one has some of financial transactions.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }

                clsFunctions.SetControlFocus(cmbParentAccount);
                return;
            }

            try
            {
                // firstPart is the parent's AccountCode from the combo row, column 2 of
                // FillParentsCombo's query.
                string firstPart = "";

                if (cmbParentAccount.SelectedIndex != -1)
                {
                    DataRowView v = cmbParentAccount.SelectedItem as DataRowView;
                    firstPart = v.Row[2].ToString();
                }

                using (SqlCommand cmd = new SqlCommand("[Accounts].[sp_AccountsTree]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Save sends @ProsessType 1 whether ViewData found the account or prepared a
                    // new one; the form itself does not tell the two apart.
                    cmd.Parameters.AddWithValue("@ProsessType", 1);
                    cmd.Parameters.AddWithValue("@AccountSerial", txtSerial.Text);

                    // The stored code is the parent's code followed by txtCode: parent "12" and
                    // txtCode "4" give "124", while a root account stores txtCode alone.
                    cmd.Parameters.AddWithValue("@AccountCode", cmbParentAccount.SelectedIndex == -1 ? txtCode.Text : firstPart + txtCode.Text);

                    // Blank names and notes, and the parent of a root account, are left out of the
                    // call rather than sent as empty text or null.
                    if (txtArabicName.Text.Trim() != "") cmd.Parameters.AddWithValue("@AccountArabicName", txtArabicName.Text);
                    if (txtEnglishName.Text.Trim() != "") cmd.Parameters.AddWithValue("@AccountEnglishName", txtEnglishName.Text);

                    cmd.Parameters.AddWithValue("@AccountNature", cmbNature.SelectedValue);

                    if (cmbParentAccount.SelectedIndex != -1) cmd.Parameters.AddWithValue("@ParentID", cmbParentAccount.SelectedValue);

                    // Sort level and level go as strings; AddWithValue types each parameter from
                    // its .NET value, so these reach the server as text and the checkbox state as
                    // a bit.
                    cmd.Parameters.AddWithValue("@AccountSortLevel", txtSortingLevel.Text);
                    cmd.Parameters.AddWithValue("@FinalAccount", cmbFinalAccount.SelectedValue);
                    cmd.Parameters.AddWithValue("@AccountLevel", txtLevel.Text);
                    cmd.Parameters.AddWithValue("@IsLocked", chkLocked.Checked);

                    if (txtNotes.Text.Trim() != "") cmd.Parameters.AddWithValue("@Notes", txtNotes.Text);

                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }

                // After a successful save the form returns to lookup mode, reloads the parent
                // combo so the new account can be chosen as a parent, and rebuilds and expands the
                // tree; the finally block refills the grid on this path and on every error path.
                btnClear.PerformClick();
                FillParentsCombo();
                BuildAccountsTreeParents();
                tree.ExpandAll();

            }

            catch (SqlException eSQL)
            {

                // 2627 is SQL Server's error for a primary key or unique constraint violation, and
                // 2601 its error for a duplicate key in a unique index. Every error path returns
                // without calling Clear, so the form stays in edit mode with the typed values.
                if (eSQL.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }

                else if (eSQL.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود حساب آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس الحساب الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show("Sorry, there is a record has the same accountancy account's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }

                    // A 2601 duplicate moves focus to txtCode, where the own part of the code is
                    // edited.
                    clsFunctions.SetControlFocus(txtCode);
                    return;
                }

                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + eSQL.Number + "\n\rError source:  " + eSQL.Source + "\n\rError description:  " + eSQL.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;

            }

            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }

            finally
            {
                FillGrid();
            }

        }

        //********************************************

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deleting needs a serial, then a confirmation. YesOrNo starts as Cancel, so when the
            // system language is neither Arabic nor English no dialog appears and nothing is
            // deleted.
            if (txtSerial.Text.Trim() == "")
            {

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الحساب.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }

                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            try
            {
                DialogResult YesOrNo = DialogResult.Cancel;

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    YesOrNo = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }

                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    YesOrNo = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                }

                if (YesOrNo == DialogResult.Yes)
                {
                    using (SqlCommand cmd = new SqlCommand("[Accounts].[sp_AccountsTree]", clsMain.CN))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        // @ProsessType 2 removes the account with this serial through the
                        // procedure.
                        cmd.Parameters.AddWithValue("@ProsessType", 2);
                        cmd.Parameters.AddWithValue("@AccountSerial", txtSerial.Text);
                        cmd.ExecuteNonQuery();

                    }
                }

                // Clear and the tree rebuild run whether or not the user confirmed, so answering
                // No also leaves edit mode.
                btnClear.PerformClick();
                BuildAccountsTreeParents();

            }
            catch (SqlException eSQL)
            {
                // 547 is SQL Server's constraint conflict error, such as a foreign key still
                // pointing at the row; the form then stays in edit mode without deleting.
                if (eSQL.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    }

                    return;
                }

                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + eSQL.Number + "\n\rError source:  " + eSQL.Source + "\n\rError description:  " + eSQL.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }

            catch (Exception eSQL)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + eSQL.Source + "\n\rError description:  " + eSQL.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            finally
            {
                // The grid is refilled after a delete, a refusal and any error alike.
                FillGrid();
            }

        }

        //********************************************

        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter in the serial box opens the account as the Okay button does; F1 opens a modal
            // search form built with txtSerial that searches AccountCode and returns
            // AccountSerial.
            if (e.KeyCode == Keys.Enter)
            {
                btnOkay.PerformClick();
            }


            else if (e.KeyCode == Keys.F1)
            {
                // Search to get ID
                frmSearch newfrm = new frmSearch(txtSerial);
                newfrm.TableName = frmAccountsTree.TableName;
                newfrm.SearchField = "AccountCode";
                newfrm.ReturnField = frmAccountsTree.PKName;
                newfrm.Text = "بحث شجرة الحسابات";
                newfrm.ShowDialog();
            }

        }

        //********************************************

        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            // Column widths are percentages, so they are recomputed whenever the panel holding the
            // grid changes size.
            CustomizeGrid();
        }

        //********************************************

        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الحساب.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // A false result from ProtectRecord for this form and serial stops the load and leaves
            // focus on txtSerial; ClearMySectionNetworkProtector with the same form name runs when
            // the form leaves edit mode through Clear, a ViewData error or a confirmed close.
            if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false)
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            ViewData();

            // SendKeys.Send queues a Shift+Tab keystroke to the active application before focus is
            // set on txtArabicName.
            System.Windows.Forms.SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);
        }

        //************************************************************

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        //********************************************

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            // Cell 0 holds AccountSerial from FillGrid, and the load goes through Okay so it gets
            // the same serial check and ProtectRecord gate. In edit mode pnlGrid is disabled, so
            // this only runs from lookup mode.
            if (dgv.Rows.Count > 0)
            {
                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                btnOkay.PerformClick();
                clsFunctions.SetControlFocus(txtArabicName);
            }
        }

        //********************************************

        private void txtID_Enter(object sender, EventArgs e)
        {
            // Each time txtSerial gains focus its text is replaced by a newly generated ID, so a
            // new account starts with a fresh serial and an existing one is opened by typing over
            // it, by F1, or from the grid or tree.
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }

        //********************************************

        private void cmbNature_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next control through MoveNext instead of opening the combo's
            // list.
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }

        //********************************************

        private void cmbParentAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }

        //********************************************

        private void cmbAccountType_KeyDown(object sender, KeyEventArgs e)
        {
            // This handler is wired to cmbFinalAccount's KeyDown.
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }

        //********************************************

        private void chkLocked_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }

        //********************************************

        private void BuildAccountsTreeParents()
        {
            // Rebuilds the whole tree: roots come from one query ordered by AccountSortLevel, and
            // each root's subtree from FillChildNodes, which runs one query per account. Tag holds
            // AccountSerial as text and ToolTipText holds a two-word prefix followed by
            // AccountCode; tree_DoubleClick and tree_DragDrop read both.
            tree.Nodes.Clear();

            string query;

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                query = "SELECT [AccountSerial], [AccountCode], [AccountArabicName] FROM Accounts.AccountsTree WHERE ParentID IS NULL ORDER BY [AccountSortLevel] ASC";
            }
            else
            {
                query = "SELECT [AccountSerial], [AccountCode], [AccountEnglishName] FROM Accounts.AccountsTree WHERE ParentID IS NULL ORDER BY [AccountSortLevel] ASC";
            }

            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter da = new SqlDataAdapter(query, clsMain.CN))
                {
                    da.Fill(ds);
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        TreeNode node = new TreeNode();
                        node.Text = row[2].ToString();
                        node.ToolTipText = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "رقم الحساب: " : "Account Code: ") + row[1].ToString();
                        node.Tag = row[0].ToString();
                        node.Expand();
                        // Image 0 of imgList marks root accounts and image 1 marks every deeper
                        // account.
                        node.ImageIndex = 0;
                        tree.Nodes.Add(node);
                        FillChildNodes(node, row[0].ToString());
                    }
                    da.Dispose();
                }

                ds.Dispose();
            }
        }

        //********************************************

        private void FillChildNodes(TreeNode parent, string ParentId)
        {
            // Adds the children of one account, ordered by AccountLevel, and recurses into each.
            // The recursion stops only at accounts with no children, so it relies on ParentID
            // links forming no cycle.
            string query;

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                query = "SELECT [AccountSerial], [AccountCode], [AccountArabicName] FROM Accounts.AccountsTree WHERE ParentID IS NOT NULL AND [ParentID] = @ParentID ORDER BY [AccountLevel] ASC";
            }
            else
            {
                query = "SELECT [AccountSerial], [AccountCode], [AccountEnglishName] FROM Accounts.AccountsTree WHERE ParentID IS NOT NULL AND [ParentID] = @ParentID ORDER BY [AccountLevel] ASC";
            }

            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter da = new SqlDataAdapter(query, clsMain.CN))
                {
                    // Callers always pass row text, so ParentId is never null here and the DBNull
                    // side only guards the parameter.
                    da.SelectCommand.Parameters.AddWithValue("@ParentID", (object)ParentId ?? DBNull.Value);

                    da.Fill(ds);

                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        TreeNode node = new TreeNode();
                        node.Text = row[2].ToString();
                        node.ToolTipText = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "رقم الحساب: " : "Account Code: ") + row[1].ToString();
                        node.Tag = row[0].ToString();
                        node.Expand();
                        node.ImageIndex = 1;
                        parent.Nodes.Add(node);
                        FillChildNodes(node, row[0].ToString());
                    }
                    da.Dispose();
                }

                ds.Dispose();
            }
        }

        //********************************************

        private void tree_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // ItemDrag hands over the TreeNode itself, so its full type name is the data
                // format to look for; any other dragged data is ignored.
                if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
                {
                    // DragEventArgs gives screen coordinates, and PointToClient turns them into
                    // tree coordinates for GetNodeAt, despite the variable's name.
                    Point screenPoint = tree.PointToClient(new Point(e.X, e.Y));

                    TreeNode parent = tree.GetNodeAt(screenPoint);

                    // Retrieve the node that was dragged.
                    TreeNode draggedNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

                    // Confirm that the node at the drop location is not the dragged node or one of
                    // its descendants.
                    if (parent != draggedNode && !IsDescendantOf(parent, draggedNode))
                    {
                        #region region_updating

                        string msg = "";

                        msg += "سيتم الآن نقل الحساب التالي: ";
                        msg += "\r\n";
                        msg += "\r\n";
                        msg += "       * " + draggedNode.ToolTipText;
                        msg += "\r\n";
                        msg += "       * اسم الحساب: " + draggedNode.Text;
                        msg += "\r\n";
                        msg += "\r\n";
                        msg += "من الحساب الرئيسي:";
                        msg += "\r\n";
                        msg += "       * " + draggedNode.Parent.ToolTipText;
                        msg += "\r\n";
                        msg += "       * اسم الحساب: " + draggedNode.Parent.Text;
                        msg += "\r\n";
                        msg += "\r\n";
                        msg += "إلى الحساب الرئيسي:";
                        msg += "\r\n";
                        msg += "       * " + parent.ToolTipText;
                        msg += "\r\n";
                        msg += "       * اسم الحساب: " + parent.Text;
                        msg += "\r\n";
                        msg += "\r\n";
                        msg += "اضغط (نعم) لنقل الحساب بنفس الرقم المحاسبي.\r\nاضغط (لا) لنقل الحساب برقم جديد حسب الحساب المنقول إليه.\r\nاضغط (إلغاء الأمر) للإيقاف بتنفيذ الإجراء تماماً.";

                        // Three buttons are offered, and the third (Cancel) is the default, so
                        // pressing Enter cancels; returning on Cancel still runs the finally
                        // block.
                        DialogResult d = MessageBox.Show(msg, "تأكيد نقل الحساب", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                        if (d == DialogResult.Cancel) return;

                        if (d == DialogResult.Yes)
                        {
                            // Only ParentID changes in the table; AccountCode and AccountLevel
                            // keep their old values, and both Tags are serials inserted into the
                            // SQL text.
                            clsFunctions.ExecuteSQLCommand("UPDATE [Accounts].[AccountsTree] SET [ParentID] = " + parent.Tag + " WHERE [AccountSerial] = " + draggedNode.Tag);
                        }
                        else if (d == DialogResult.No)
                        {
                            string[] s = draggedNode.Parent.ToolTipText.Split(' ');
                            string code2 = s[2]; Array.Clear(s, 0, s.Length);
                            string[] s2 = parent.ToolTipText.Split(' ');
                            string code1 = s2[2]; Array.Clear(s2, 0, s2.Length);
                        }
                        
                        #endregion

                        // The clone under the drop target and the removal of the dragged node
                        // update the tree at once, but the finally block rebuilds the whole tree
                        // from the table, so the final display shows what the table holds.
                        parent.Nodes.Add((TreeNode)draggedNode.Clone());
                        parent.Expand();
                        draggedNode.Remove();

                    }
                }
            }

            catch (SqlException eSQL)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + eSQL.Number + "\n\rError source:  " + eSQL.Source + "\n\rError description:  " + eSQL.Message.ToString(), "Tree View - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (Exception eSQL)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + eSQL.Source + "\n\rError description:  " + eSQL.Message.ToString(), "Tree View - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                
                // Runs after success, Cancel and any error alike.
                BuildAccountsTreeParents();
            }
        }

        //********************************************

        private bool IsDescendantOf(TreeNode node, TreeNode ancestor)
        {
            // Walks up from node through its parents, counting node itself: with A above B above
            // C, IsDescendantOf(C, A) and IsDescendantOf(A, A) are true and IsDescendantOf(A, C)
            // is false. A null node gives false.
            for (TreeNode n = node; n != null; n = n.Parent)
            {
                if (n == ancestor) return true;
            }
            return false;
        }

        //********************************************

        private void tree_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag entering the tree is shown as a move; whether the data is a TreeNode is
            // checked only in DragDrop.
            e.Effect = DragDropEffects.Move;
        }

        //********************************************

        private void tree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // DoDragDrop does not return until the drag ends, so tree_DragDrop runs during this
            // call.
            this.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        //********************************************

        private void cmbParentAccount_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The new level is the parent's level plus one, and TryParse leaves 0 on bad text,
            // which gives level 1. txtCode gets the parent's child count plus one: a parent with
            // three children gives "4", to which btnSave prepends the parent's code.
            DataRow row = ((System.Data.DataRowView)cmbParentAccount.SelectedItem).Row;
            int current = 0;
            int.TryParse(row["AccountLevel"].ToString(), out current);
            txtLevel.Text = (current + 1).ToString();
            txtCode.Text = clsFunctions.GetSQLValue("SELECT ISNULL(COUNT(*), 0) + 1 FROM Accounts.AccountsTree AS A LEFT JOIN Accounts.AccountsTree AS B ON A.ParentID = B.AccountSerial WHERE A.ParentID = " + row[PKName].ToString());
        }

        #endregion

        private void tree_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking empty space leaves no selected node, so nothing happens.
            if (tree.SelectedNode == null) return;
            if (pnlDetails.Enabled)
            {
                // Setting SelectedValue from code does not raise SelectionChangeCommitted, so its
                // handler is called to give txtLevel and txtCode the chosen parent's values. The
                // Tag holds the serial as text, and the combo's values are numbers.
                cmbParentAccount.SelectedValue = int.Parse(tree.SelectedNode.Tag.ToString());
                cmbParentAccount_SelectionChangeCommitted(cmbParentAccount, EventArgs.Empty);
            }
            else
            {
                // Outside edit mode the node's serial is opened as the grid double-click does,
                // through the Okay button.
                txtSerial.Text = tree.SelectedNode.Tag.ToString();

                btnOkay.PerformClick();
                clsFunctions.SetControlFocus(txtArabicName);
            }
        }

    }
}
