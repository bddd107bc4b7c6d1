/*
 * Runs a Windows Forms screen that lists, views, saves and deletes item groups, each an ID with an
 * Arabic and an English name, stored in Inventory.ItemsGroups. The user picks an ID by typing it,
 * by F1 search, by double-clicking the grid, or by accepting the generated one that appears when
 * the ID box gets focus. Okay asks clsFunctions.ProtectRecord to accept the ID for this form, then
 * loads the record through [Inventory].[sp_ItemsGroups] and switches to edit mode. Save and Delete
 * call the same procedure with other process types, then Clear returns to browse mode and calls
 * clsFunctions.ClearMySectionNetworkProtector with the same form name. The panel and button
 * Enabled flags together form the browse/edit mode that SwitchingObjects toggles and that the key
 * and closing handlers read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
namespace IxnoLio
{
    public partial class frmItemsGroups : Form
    {
        #region Constants and Variables
        /// <summary>
        /// Passed as the search table to frmSearch and as the table to clsFunctions.GenerateNewID,
        /// so both work on the same table that FillGrid queries.
        /// </summary>
        private const string TableName = "Inventory.ItemsGroups";
        /// <summary>
        /// Key column shared by ID generation and by the search form's ReturnField, so a search
        /// result is written back as a GroupID.
        /// </summary>
        private const string PKName = "GroupID";

        /// <summary>
        /// Column widths as percentages of the grid width, indexed by column position; the three
        /// entries match the three columns FillGrid selects. With a grid 600 pixels wide,
        /// CustomizeGrid gives 90, 240 and 240 pixels, leaving 5% of the width unused.
        /// </summary>
        double[] GridSizes = new double[] { 15, 40, 40 };
        #endregion

        #region Screen Functions
        public frmItemsGroups()
        {
            //Working with System Culture
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                // The culture is set on the current thread before InitializeComponent, so it
                // governs number and date formatting for everything that runs on the UI thread
                // afterwards, not just this form.
                CultureInfo ArabicCulture = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = ArabicCulture;
            }
            else
            {
                CultureInfo EnglishCulture = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = EnglishCulture;
            }
            //------------------------
            InitializeComponent();
        }

        /// <summary>
        /// Sets the form title, the header label and the tooltip title in the chosen language, then
        /// starts in browse mode with the grid filled. Focusing txtSerial at the end raises
        /// txtID_Enter, which fills the box with a generated ID.
        /// </summary>
        private void frmItemsGroups_Load(object sender, EventArgs e)
        {
            //Working with System Culture
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                //Form's properties
                this.Text = "بيانات مجموعات الأصناف";
                lblTitle.Text = this.Text;
                //ToolTip's properties
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                //Form's properties
                this.Text = "Items Groups Details";
                //ToolTip's properties
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                lblTitle.Text = this.Text;
            }
            //------------------

            //Screen's status when loading
            pnlHead.Enabled = true;
            // Browse mode: the details stay locked until Okay has loaded or opened a record.
            pnlDetails.Enabled = false;
            pnlGrid.Enabled = true;
            //----------------------------

            FillGrid();
            clsFunctions.SetControlFocus(txtSerial);
        }
        #endregion

        #region Database Functions
        /// <summary>
        /// Returns to browse mode after an edit: empties the name boxes, then releases the record
        /// with the same form name that btnOkay_Click passed to ProtectRecord. SwitchingObjects
        /// only toggles, so this yields browse mode because the button is enabled only in edit
        /// mode. The final focus on txtSerial raises txtID_Enter, so a fresh generated ID appears.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            SwitchingObjects();
            clsFunctions.SetControlFocus(txtSerial);
        }
        /// <summary>
        /// Clearing the textes of the screen
        /// </summary>
        private void ClearTextes()
        {
            // Only the detail panel is cleared; txtSerial sits in pnlHead and keeps its value
            // until focus regenerates it.
            foreach (Control ctrl in pnlDetails.Controls)
            {
                if (ctrl is TextBox)
                {
                    ctrl.Text = "";
                }
                else if (ctrl is SmartTextBox.SmartTextBox)
                {
                    ctrl.Text = "";
                }
            }
        }
        /// <summary>
        /// Switching the status of the buttons & objects between Add, Update, and Indexing
        /// </summary>
        private void SwitchingObjects()
        {
            // Two modes. Edit mode (details enabled) allows Save, Clear and Delete and locks the
            // ID and grid; browse mode allows only Okay. The branch is chosen from
            // pnlDetails.Enabled, so each call flips the mode and callers must know which mode
            // they are in.
            if (pnlDetails.Enabled)
            {
                //Screen's status when switching
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;
                //------------------------------

                //Buttons' status when switching
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
                //------------------------------
            }
            else
            {
                //Screen's status when switching
                pnlDetails.Enabled = true;
                pnlGrid.Enabled = false;
                pnlHead.Enabled = false;
                //------------------------------

                //Buttons' status when switching
                btnOkay.Enabled = false;
                btnSave.Enabled = true;
                btnClear.Enabled = true;
                btnDelete.Enabled = true;
                //------------------------------
            }
        }
        /// <summary>
        /// Viewing Current Record Data
        /// </summary>
        private void ViewData()
        {
            try
            {
                // Process type 4 is the read request; the ID is sent as the text typed in
                // txtSerial.
                using (SqlCommand Command = new SqlCommand("[Inventory].[sp_ItemsGroups]", clsMain.CN))
                {
                    Command.CommandType = CommandType.StoredProcedure;
                    //Command parameters
                    Command.Parameters.AddWithValue("@ProsessType", 4);
                    Command.Parameters.AddWithValue("@GroupID", txtSerial.Text);
                    //-----------------------
                    //Execution
                    using (SqlDataReader rdr = Command.ExecuteReader())
                    {
                        // Whether or not a row comes back, the form switches to edit mode. With no
                        // row, the name boxes keep whatever they held, and the ID can then be
                        // saved as a new group with Save.
                        if (rdr.HasRows)
                        {
                            // The NULL checks use ordinals 1 and 2 while the values are read by
                            // name, so the procedure's result must keep the Arabic and English
                            // names in those positions; a NULL name leaves its box unchanged.
                            rdr.Read();
                            //ViewData
                            if (!rdr.IsDBNull(1)) { txtArabicName.Text = rdr["GroupArabicName"].ToString(); }
                            if (!rdr.IsDBNull(2)) { txtEnglishName.Text = rdr["GroupEnglishName"].ToString(); }
                            rdr.Close();
                            rdr.Dispose();
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                        else
                        {
                            rdr.Close();
                            rdr.Dispose();
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                    }
                    Command.Dispose();
                }
            }
            catch (SqlException ex)
            {
                // On any failure the browse-mode flags are set one by one rather than through
                // SwitchingObjects, because the error may occur before or after the toggle and
                // only an explicit setting guarantees browse mode. The record is also released.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        private void frmItemsGroups_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnSave.Enabled is true exactly in edit mode, so it serves as the editing flag here.
            // Closing while editing needs a Yes, which also releases the record; No cancels the
            // close and keeps the form and its record as they are.
            if (btnSave.Enabled)
            {
                DialogResult dlResult;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    dlResult = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    dlResult = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
                if (dlResult == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    // The main form's groups field is set to null on every path that lets the form
                    // close.
                    MDI_MainForm.groups = null;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
                MDI_MainForm.groups = null;
        }
        private void frmItemsGroups_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so these shortcuts reach the form before the
            // focused control. Each one acts only if its button is enabled, so the keys follow the
            // same browse/edit rules as the buttons; F4 resizes the grid columns in either mode.
            switch (e.KeyCode)
            {
                // Escape backs out of edit mode through Clear, and only in browse mode does it
                // close the form.
                case Keys.Escape:
                    {
                        if (btnClear.Enabled)
                        {
                            btnClear.PerformClick();
                        }
                        else
                        {
                            btnExit.PerformClick();
                        }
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
                        CustomizeGrid();
                        break;
                    }
                case Keys.F6:
                    {
                        if (btnDelete.Enabled) { btnDelete.PerformClick(); }
                        break;
                    }
            }
        }
        /// <summary>
        /// Customizing the grid view
        /// </summary>
        private void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        // Each width is the column's percentage of the current grid width,
                        // truncated to whole pixels. The Arabic and English branches compute the
                        // same widths.
                        column.Width = (int)(dgv.Width * (double.Parse(GridSizes[column.Index].ToString()) / 100));
                    }
                }
                else
                {
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        column.Width = (int)(dgv.Width * (double.Parse(GridSizes[column.Index].ToString()) / 100));
                    }
                }
            }
        }
        /// <summary>
        /// Fill the Grid with the records
        /// </summary>
        private void FillGrid()
        {
            string SelectCommand = "";
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                // Column 0 is GroupID in both languages, which dgv_DoubleClick relies on. The
                // second column and the sort order follow the user's language: the Arabic query
                // sorts by Arabic name and shows it second, the English one does the same with the
                // English name.
                SelectCommand = "SELECT [GroupID] AS [كود المجموعة], [GroupArabicName] AS [اسم المجموعة بالعربية], [GroupEnglishName] AS [اسم المجموعة بالانجليزية] FROM Inventory.ItemsGroups ORDER BY [GroupArabicName]";
            }
            else
            {
                SelectCommand = "SELECT [GroupID] AS [Group ID], [GroupEnglishName] AS [Group English Name], [GroupArabicName] AS [Group Arabic Name] FROM Inventory.ItemsGroups ORDER BY [GroupEnglishName]";
            }
            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter da = new SqlDataAdapter(SelectCommand, clsMain.CN))
                {
                    da.Fill(ds);
                    // Rebinding replaces the grid's rows with the fresh result; the columns come
                    // from the query's aliases, so headers appear in the chosen language.
                    dgv.DataSource = ds.Tables[0];
                    dgv.Refresh();
                    da.Dispose();
                }
                ds.Dispose();
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The ID is required in both languages, while only the name in the user's language is
            // required; the other name may be saved empty.
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود المجموعة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Group's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم المجموعة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtArabicName);
                    return;
                }
            }
            else
            {
                if (txtEnglishName.Text.Trim() == "")
                {
                    MessageBox.Show("Sorry, you have to write group's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    clsFunctions.SetControlFocus(txtEnglishName);
                    return;
                }
            }
            //-----------------------------

            try
            {
                //Saving Data
                using (SqlCommand Command = new SqlCommand("[Inventory].[sp_ItemsGroups]", clsMain.CN))
                {
                    Command.CommandType = CommandType.StoredProcedure;
                    //Command parameters
                    Command.Parameters.AddWithValue("@ProsessType", 1);
                    // Process type 1 sends all three fields. The boxes' text is passed as typed,
                    // without trimming.
                    Command.Parameters.AddWithValue("@GroupID", txtSerial.Text);
                    Command.Parameters.AddWithValue("@GroupArabicName", txtArabicName.Text);
                    Command.Parameters.AddWithValue("@GroupEnglishName", txtEnglishName.Text);
                    //-----------------------
                    //Execution
                    Command.ExecuteNonQuery();
                    Command.Dispose();
                }
                // Clear runs only after a successful save, returning to browse mode and releasing
                // the record; after an error the form stays in edit mode so the entry can be
                // corrected.
                btnClear.PerformClick();
            }
            catch (SqlException ex)
            {
                // 2627 and 2601 are SQL Server's duplicate-key errors for a unique constraint and
                // a unique index; both get a friendly duplicate message, and any other SQL error
                // shows its number, source and text.
                if (ex.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (ex.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود مجموعة آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس المجموعة الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same Groupancy Group's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The grid is reloaded after every save attempt, successful or not.
                FillGrid();
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود المجموعة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Group's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            try
            {
               // Starting from Cancel means that if SystemLanguage is neither Arabic nor English,
               // no prompt appears and nothing is deleted.
               DialogResult dlResult = DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    dlResult = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    dlResult = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                // Process type 2 deletes by ID and is sent only after an explicit Yes.
                if (dlResult == DialogResult.Yes)
                {
                    using (SqlCommand Command = new SqlCommand("[Inventory].[sp_ItemsGroups]", clsMain.CN))
                    {
                        Command.CommandType = CommandType.StoredProcedure;
                        //Command parameters
                        Command.Parameters.AddWithValue("@ProsessType", 2);
                        Command.Parameters.AddWithValue("@GroupID", txtSerial.Text);
                        //-----------------------
                        //Execution
                        Command.ExecuteNonQuery();
                    }
                }
                // Clear runs whether or not the deletion was confirmed, so declining also ends the
                // edit and releases the record.
                btnClear.PerformClick();
            }
            catch (SqlException ex)
            {
                // 547 is SQL Server's constraint conflict error, raised here when other records
                // still refer to this group; the form stays in edit mode and the grid is still
                // reloaded, since finally runs after the return.
                if (ex.Number == 547)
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
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                FillGrid();
            }
        }
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                frmSearch cs = new frmSearch(txtSerial);
                cs.TableName = TableName;
                // The search runs on the name column for the user's language and writes the chosen
                // GroupID straight into txtSerial, which is handed to frmSearch.
                cs.SearchField = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "GroupArabicName" : "GroupEnglishName";
                cs.ReturnField = PKName;
                cs.Text = "بحث المجموعات";
                cs.ShowDialog();
            }
        }
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            // Column widths are percentages, so they are recomputed whenever the grid's panel is
            // resized.
            CustomizeGrid();
        }
        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود المجموعة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Group's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // A false result from ProtectRecord for this form name and ID stops the load and keeps
            // browse mode with focus on the ID box.
            if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false)
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }
            //---------------------------
            ViewData();
            // Shift+Tab is queued into the input stream and is processed after this handler
            // returns; focus is then set explicitly to the Arabic name box.
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                // The grid is read-only and filled by FillGrid, so cell 0 of the current row holds
                // the GroupID; the load then goes through the normal Okay path, including the
                // record lock.
                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                btnOkay.PerformClick();
                // The ID is written again after the load, so the box shows the clicked row's ID
                // even if entering txtSerial during the load replaced it with a generated one.
                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                clsFunctions.SetControlFocus(txtArabicName);
            }
        }
        private void txtID_Enter(object sender, EventArgs e)
        {
            // Every time the box gains focus, its text is overwritten with a newly generated ID,
            // so a typed ID must be confirmed with Enter or Okay before focus returns here.
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }
        #endregion
    }
}
