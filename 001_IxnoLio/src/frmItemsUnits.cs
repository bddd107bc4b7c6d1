/*
 * Maintains the list of inventory units (an ID plus Arabic and English names) through one stored
 * procedure, [Inventory].[sp_Units], which receives an operation code. The form has two modes,
 * toggled by SwitchingObjects: a lookup mode, where the ID box, grid and Okay button are active,
 * and an edit mode, where the name boxes, Save, Clear and Delete are active. btnSave.Enabled
 * serves everywhere as the edit-mode flag. Okay (or Enter, or a grid double-click) reserves the ID
 * through clsFunctions.ProtectRecord and then loads the record. Save, Delete and Clear release the
 * reservation, return to lookup mode and reload the grid from a direct query.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace IxnoLio
{
    public partial class frmItemsUnits : Form
    {
        #region Constant Definations and DataMembers

        /// <summary>
        /// Table name handed to frmSearch and clsFunctions.GenerateNewID, so both work on the same
        /// table as the stored procedure.
        /// </summary>
        const string TableName = "Inventory.Units";
        /// <summary>
        /// Key column used both to generate new IDs and as the value frmSearch writes back into
        /// txtSerial.
        /// </summary>
        const string PKName = "UnitID";
        /// <summary>
        /// Column widths as percentages of the grid width, indexed by column position, one entry
        /// for each of the three columns FillGrid selects; together they cover 95% of the width.
        /// </summary>
        double[] GridSizes = { 15, 40, 40 };

        #endregion

        #region Constructors

        /// <summary>
        /// Sets the thread culture before InitializeComponent so that culture-dependent formatting
        /// on this thread follows the system language. The change applies to the whole UI thread,
        /// not just this form.
        /// </summary>
        public frmItemsUnits()
        {
            // Arabic uses the Egyptian Arabic culture; every other language falls back to US
            // English.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
            {
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("ar-EG");

                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }
            else
            {
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }

            // Must run after the culture is set, because the designer code builds the controls and
            // wires every event handler used below.
            this.InitializeComponent();
        }

        #endregion

        #region Screen Functions

        /// <summary>
        /// Sets the title and tooltip heading in the system language, puts the form in lookup mode
        /// and loads the grid. Focusing txtSerial last fires txtID_Enter, so the form opens with a
        /// freshly generated ID already in the box.
        /// </summary>
        private void frmItemsUnits_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
            {
                this.Text = "بيانات وحدات الأصناف";
                this.lblTitle.Text = this.Text;

                this.tip.ToolTipIcon = ToolTipIcon.Info;
                this.tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else  //if language of the system is English
            {
                this.Text = "Items Units Details";

                this.tip.ToolTipIcon = ToolTipIcon.Info;
                this.tip.ToolTipTitle = "Shortcut Key";
                this.lblTitle.Text = this.Text;
            }

            // Lookup mode is set here explicitly rather than through SwitchingObjects, because the
            // toggle depends on the current state of pnlDetails.
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            pnlGrid.Enabled = true;

            // FillGrid needs clsMain.CN to be usable; the data adapter opens the connection itself
            // if it is closed.
            FillGrid();
            clsFunctions.SetControlFocus(this.txtSerial);
        }

        /// <summary>
        /// Leaves edit mode and discards the record being edited. It also runs after a successful
        /// save and after any delete attempt, through PerformClick.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            // Releases whatever clsFunctions.ProtectRecord reserved for this form when Okay was
            // pressed. The key is the form's Name.
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            // Assumes the form is in edit mode, so the toggle returns it to lookup mode.
            SwitchingObjects();
            clsFunctions.SetControlFocus(this.txtSerial);
        }

        /// <summary>
        /// Empties only the controls inside pnlDetails, meaning the two name boxes. txtSerial sits
        /// in pnlHead and keeps its value.
        /// </summary>
        private void ClearTextes()
        {
            // Only direct children of the panel are visited; a text box nested in another
            // container would keep its text.
            foreach (Control c in pnlDetails.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = "";
                }
                else if (c is SmartTextBox.SmartTextBox)
                {
                    c.Text = "";
                }
            }
        }

        /// <summary>
        /// Flips between the two modes based on pnlDetails.Enabled. Each call must follow a known
        /// state: calling it twice in a row leaves the form where it started.
        /// </summary>
        private void SwitchingObjects()
        {
            // Edit mode is on, so switch to lookup mode: ID entry, grid and Okay are enabled, and
            // the editing buttons are disabled.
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
                // Lookup mode is on, so switch to edit mode. The ID box and grid are locked, which
                // keeps the ID fixed while the names are edited.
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
        /// Loads the unit whose ID is in txtSerial into the name boxes and switches to edit mode.
        /// If no row comes back, the form still enters edit mode with empty names, which lets a new
        /// unit be entered. On any error it forces lookup mode instead.
        /// </summary>
        private void ViewData()
        {
            try
            {
                // ExecuteReader needs clsMain.CN to be open already; unlike the data adapter in
                // FillGrid, a command does not open it.
                using (SqlCommand Comm = new SqlCommand("[Inventory].[sp_Units]", clsMain.CN))
                {
                    Comm.CommandType = CommandType.StoredProcedure;
                    // Operation code 4 selects the view branch of the procedure; 1 inserts and 2
                    // deletes, as used in btnSave_Click and btnDelete_Click.
                    Comm.Parameters.AddWithValue("@ProsessType", 4);      //View

                    #region Pass Parameters

                    // The ID goes as text, and SQL Server converts it to the parameter's declared
                    // type inside the procedure.
                    Comm.Parameters.AddWithValue("@UnitID", txtSerial.Text);

                    #endregion

                    // The reader is closed before SwitchingObjects runs, so it does not hold the
                    // connection while the UI changes state.
                    using (SqlDataReader rd = Comm.ExecuteReader())
                    {
                        // Only the first row is read; any further rows are ignored.
                        if (rd.HasRows)    //if the Record is found
                        {
                            #region View Data

                            rd.Read();

                            #region String data

                            // The null checks go by position while the reads go by column name.
                            // This relies on the procedure returning the Arabic name in column 1
                            // and the English name in column 2. A null leaves the box unchanged,
                            // and it is normally already empty from ClearTextes.
                            if (!rd.IsDBNull(1))
                            {
                                txtArabicName.Text = rd["UnitArabicName"].ToString();
                            }
                            if (!rd.IsDBNull(2))
                            {
                                txtEnglishName.Text = rd["UnitEnglishName"].ToString();
                            }

                            #endregion

                            rd.Close();
                            rd.Dispose();

                            // Both the found and not-found branches enter edit mode and focus the
                            // Arabic name.
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);

                            #endregion
                        }
                        else    //if the record is not found
                        {
                            // With no matching row, the names stay blank and Save will insert the
                            // typed ID as a new unit.
                            rd.Close();
                            rd.Dispose();

                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                    }

                    Comm.Dispose();
                }
            }
            catch (SqlException ex)   //if there is an error with SQL server
            {
                // Releases the reservation made in btnOkay_Click, because the record will not be
                // edited after a failure.
                MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\rError number:  " + ex.Number.ToString() + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                // Sets lookup mode directly instead of calling SwitchingObjects, since the error
                // may have happened either before or after the toggle.
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;

                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
            catch (Exception ex)   //if there is unknown error
            {
                MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        /// <summary>
        /// Closing while in edit mode asks for confirmation. Either way, clearing
        /// MDI_MainForm.units tells the main window this instance is gone; that only happens when
        /// the close actually goes ahead.
        /// </summary>
        private void frmItemsUnits_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnSave.Enabled is the edit-mode flag; SwitchingObjects keeps it in step with
            // pnlDetails.
            if (btnSave.Enabled)   //if edit mode is on 
            {
                DialogResult dlgRslt;

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
                {
                    dlgRslt = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else  //if language of the system is NOT Arabic
                {
                    dlgRslt = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }

                // Releases the reservation before the form disappears, mirroring btnClear_Click.
                if (dlgRslt == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.units = null;
                }
                else
                {
                    // Cancelling keeps the form open, the edits intact and MDI_MainForm.units
                    // unchanged.
                    e.Cancel = true;
                }
            }
            else   //if Opning mode is on
            {
                // Lookup mode holds no reservation, so nothing needs to be released.
                MDI_MainForm.units = null;
            }
        }

        #endregion

        #region Key Events

        /// <summary>
        /// Receives keys before the focused control because the designer sets KeyPreview. Each
        /// shortcut only clicks its button when that button is enabled, so shortcuts respect the
        /// current mode.
        /// </summary>
        private void frmItemsUnits_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // F2 saves, F5 opens the typed ID and F6 deletes.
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
                // Escape cancels editing in edit mode; in lookup mode, where Clear is disabled, it
                // closes the form.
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
                case Keys.F6:
                    if (btnDelete.Enabled)
                    {
                        btnDelete.PerformClick();
                    }
                    break;
                // F4 resizes the grid columns by hand; pnlGrid_Resize does the same automatically.
                case Keys.F4:   //resize the grid columns
                    CustomizeGrid();
                    break;
            }
        }

        #endregion

        #region Other Functions

        /// <summary>
        /// Sets each column's width as a share of the grid width from GridSizes. The language
        /// branches are identical. Example: a grid 400 pixels wide gives 60, 160 and 160 pixels.
        /// </summary>
        void CustomizeGrid()
        {
            // Before FillGrid binds data the grid has no columns, and nothing is resized.
            if (dgv.ColumnCount > 0)   //if there is rows in the Grid
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
                {
                    foreach (DataGridViewColumn c in dgv.Columns)
                    {
                        // The percentage is divided by 100 and multiplied by the width, then
                        // truncated toward zero by the int cast. For example, 40 on a 333 pixel
                        // grid gives 133.2, which becomes 133.
                        c.Width = (int)((double)dgv.Width * (double.Parse(GridSizes[c.Index].ToString()) / 100));
                    }
                }
                else   //if language of the system is English
                {
                    foreach (DataGridViewColumn c in dgv.Columns)
                    {
                        c.Width = (int)((double)dgv.Width * (double.Parse(GridSizes[c.Index].ToString()) / 100));
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the grid from a direct SELECT instead of the stored procedure. Headers are in
        /// the system language, and rows are sorted by the name in that language.
        /// </summary>
        private void FillGrid()
        {
            string Query = "";
            // Both queries put UnitID in column 0, which dgv_DoubleClick relies on. The name
            // columns swap places by language, and GridSizes gives them equal widths.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
            {
                Query = "SELECT [UnitID] AS [كود الوحدة], [UnitArabicName] AS [اسم الوحدة بالعربية], [UnitEnglishName] AS [اسم الوحدة بالانجليزية] FROM Inventory.Units ORDER BY [UnitArabicName]";
            }
            else   //if language of the system is English
            {
                Query = "SELECT [UnitID] AS [Unit ID], [UnitEnglishName] AS [Unit English Name], [UnitArabicName] AS [Unit Arabic Name] FROM Inventory.Units ORDER BY [UnitEnglishName]";

            }

            // DataAdapter.Fill opens clsMain.CN if it is closed and restores its previous state
            // afterwards.
            using (DataSet DS = new DataSet())
            {
                using (SqlDataAdapter DA = new SqlDataAdapter(Query, clsMain.CN))
                {
                    // Fill creates one table from the query's result set, which the next line
                    // binds.
                    DA.Fill(DS);

                    // Binding a new table regenerates the columns, so any widths set earlier by
                    // CustomizeGrid are lost until the next resize or F4.
                    dgv.DataSource = DS.Tables[0];
                    dgv.Refresh();
                    DA.Dispose();
                }

                DS.Dispose();
            }
        }

        #endregion

        #region Buttons Events

        /// <summary>
        /// Checks the required fields, inserts the unit through the procedure, and on success
        /// clears the form back to lookup mode. Known SQL Server key violations get friendly
        /// messages. The grid reloads whether the insert worked or failed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            #region Check Empty Fields

            // With an empty ID, the Arabic and English cases stop here; for any other language
            // value the check falls through to the name check.
            if (txtSerial.Text.Trim() == "")   //if Unit's ID is empty
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الوحدة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)   //if language of the system is English
                {
                    MessageBox.Show("Sorry, you have to write Unit's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // Only the name in the system language is required; the other name may be saved empty.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
            {
                if (txtArabicName.Text.Trim() == "")   //if Unit's arabic name is empty
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم الوحدة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);

                    clsFunctions.SetControlFocus(txtArabicName);

                    return;
                }
            }
            else   //if language of the system is English
            {
                if (txtEnglishName.Text.Trim() == "")   //if Unit's english name is empty
                {
                    MessageBox.Show("Sorry, you have to write Unit's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    clsFunctions.SetControlFocus(txtEnglishName);
                    return;
                }
            }
            #endregion

            #region Saving

            // Errors are caught here so that the form stays in edit mode with the user's input
            // intact and the insert can be retried.
            try
            {
                using (SqlCommand Comm = new SqlCommand("[Inventory].[sp_Units]", clsMain.CN))
                {
                    Comm.CommandType = CommandType.StoredProcedure;
                    // Code 1 is the insert branch; an existing ID is rejected by the database
                    // rather than updated.
                    Comm.Parameters.AddWithValue("@ProsessType", 1);   //INSERT

                    #region Pass Parameters
                    
                    Comm.Parameters.AddWithValue("@UnitID", txtSerial.Text);
                    Comm.Parameters.AddWithValue("@UnitArabicName", txtArabicName.Text);
                    Comm.Parameters.AddWithValue("@UnitEnglishName", txtEnglishName.Text);
                    
                    #endregion

                    // ExecuteNonQuery needs clsMain.CN to be open.
                    Comm.ExecuteNonQuery();

                    Comm.Dispose();
                }
                // Runs only when the insert succeeded: it clears the names, releases the
                // reservation and returns to lookup mode.
                btnClear.PerformClick();
            }
            catch (SqlException ex)    //if there is an error with SQL server
            {
                // SQL Server error 2627 is a primary key or unique constraint violation, so a
                // duplicate ID or a duplicate value in another constrained column.
                if (ex.Number == 2627)   //if the record is already found
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)   //if language of the system is English
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (ex.Number == 2601)   //another invalid index
                {
                    // Error 2601 is a duplicate key in a unique index that is not a constraint.
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود وحدة آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس الوحدة الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)   //if language of the system is English
                    {
                        MessageBox.Show("Sorry, there is a record has the same Unitancy Unit's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else   //if the error number is unknown
                {
                    MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\rError number:  " + ex.Number.ToString() + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                }
            }
            catch (Exception ex)    //if there is unknown error
            {
                MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Reloads in every case, so the grid shows the table as it stands after the
                // attempt.
                FillGrid();
            }

            #endregion
        }

        /// <summary>
        /// Deletes the unit whose ID is in txtSerial after a confirmation, then leaves edit mode.
        /// Error 547 is reported as related records blocking the delete.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")   //if Unit's ID is null
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الوحدة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)   //if language of the system is English
                {
                    MessageBox.Show("Sorry, you have to write Unit's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                clsFunctions.SetControlFocus(txtSerial);

                return;
            }

            #region Deleting

            try
            {
                // Starts as Cancel so that, if the system language is neither Arabic nor English,
                // no prompt appears and nothing is deleted.
                DialogResult DlgRslt = DialogResult.Cancel;

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
                {
                    DlgRslt = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)   //if language of the system is English
                {
                    DlgRslt = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }

                // Only an explicit Yes runs the delete branch, code 2, of the procedure.
                if (DlgRslt == DialogResult.Yes)
                {
                    using (SqlCommand Comm = new SqlCommand("[Inventory].[sp_Units]", clsMain.CN))
                    {
                        Comm.CommandType = CommandType.StoredProcedure;
                        Comm.Parameters.AddWithValue("@ProsessType", 2);   //Delete

                        #region Pass PK

                        Comm.Parameters.AddWithValue("@UnitID", txtSerial.Text);

                        #endregion

                        Comm.ExecuteNonQuery();
                    }
                }

                // Also runs when the user answers No, so declining still discards the edit and
                // returns to lookup mode.
                btnClear.PerformClick();
            }
            catch (SqlException ex)   //if there is an error with SQL server
            {
                // SQL Server error 547 is a constraint conflict, such as another table's foreign
                // key still pointing at this unit. The form stays in edit mode with the record
                // loaded.
                if (ex.Number == 547)   //if the record can NOT be deleted
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)   //if language of the system is English
                    {
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\rError number:  " + ex.Number.ToString() + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)   //if there is unknown error
            {
                MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Reloads in every case, including a declined or failed delete.
                FillGrid();
            }

            #endregion
        }

        #endregion

        #region Texts Events

        /// <summary>
        /// Handles keys typed in the ID box before editing starts.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts like the Okay button; through the form's KeyDown handler, F5 does the
            // same.
            if (e.KeyCode == Keys.Return)
            {
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                // frmSearch receives txtSerial and, based on ReturnField, writes the chosen unit's
                // UnitID back into it. The search runs on the name column in the system language.
                frmSearch Search = new frmSearch(txtSerial);
                Search.TableName = TableName;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
                {
                    Search.SearchField = "UnitArabicName";
                }
                else
                {
                    Search.SearchField = "UnitEnglishName";
                }
                // Returning the primary key means the chosen value can go straight to
                // btnOkay_Click.
                Search.ReturnField = PKName;

                Search.Text = "بحث الوحدات";

                Search.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Keeps the column widths in proportion whenever the grid panel changes size.
        /// </summary>
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            CustomizeGrid();
        }

        /// <summary>
        /// Validates the ID, reserves the record for this form, then loads it and enters edit mode.
        /// The reservation has to come before ViewData, and every exit from edit mode releases it
        /// again.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")   //if Unit's ID is empty
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)   //if language of the system is Arabic
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الوحدة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)   //if language of the system is English
                {
                    MessageBox.Show("Sorry, you have to write Unit's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            #region  Protection

            // If clsFunctions.ProtectRecord refuses the reservation, the form stays in lookup
            // mode. Focusing txtSerial then fires txtID_Enter, which replaces the typed ID with a
            // newly generated one.
            if (!clsFunctions.ProtectRecord(this.Name, this.txtSerial.Text, true))
            {
                clsFunctions.SetControlFocus(this.txtSerial);

                return;
            }

            #endregion

            // ViewData also handles a missing record by entering edit mode with empty names, which
            // is how a new unit is created.
            ViewData();
            // Sends Shift+Tab to the active window, moving focus back one control, before focus is
            // set on the Arabic name box.
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(this.txtArabicName);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the double-clicked unit as if its ID had been typed and Okay pressed.
        /// </summary>
        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                // Column 0 is always UnitID in both FillGrid queries.
                this.txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                btnOkay.PerformClick();
                // Writes the row's ID again in case focus returned to txtSerial during the click
                // and txtID_Enter replaced it with a generated ID.
                this.txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                clsFunctions.SetControlFocus(this.txtArabicName);
            }
        }

        /// <summary>
        /// Every time txtSerial gains focus, it proposes a new ID from clsFunctions.GenerateNewID
        /// for this table and key. Any ID already in the box is overwritten, so an existing ID must
        /// be typed or picked after focus arrives.
        /// </summary>
        private void txtID_Enter(object sender, EventArgs e)
        {
            this.txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }
    }
}
