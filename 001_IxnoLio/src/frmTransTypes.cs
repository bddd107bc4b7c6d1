/*
 * Maintains the transaction-type records held in Inventory.TransTypes: each has an ID, an Arabic
 * name, an English name and a stock effect of 1, -1 or 0. All reads and writes go through the
 * stored procedure [Inventory].[sp_TransTypes] on the shared connection clsMain.CN, with
 * @ProsessType set to 4 to view, 1 to save and 2 to delete, while the grid is filled by a plain
 * SELECT. The form has two modes, browse (ID box, grid and Okay enabled) and edit (details panel,
 * Save, Clear and Delete enabled), and SwitchingObjects flips between them. The usual flow is:
 * enter or pick an ID, press Okay to lock and load it (which enters edit mode), then Save or
 * Delete, after which Clear returns to browse mode and the grid is reloaded. User-facing text is
 * chosen from clsMain.SystemLanguage throughout.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxnoLio
{
    public partial class frmTransTypes : Form
    {
        #region Arrays

        /// <summary>
        /// Width of each grid column as a percentage of the grid's width, one entry per column in
        /// the order FillGrid selects them (ID, then two names). CustomizeGrid indexes this array
        /// by column position, so it needs an entry for every column the grid shows.
        /// </summary>
        double[] GridSizes = { 15, 40, 40 };

        #endregion

        public frmTransTypes()
        {
            // The thread culture is set before InitializeComponent so that formatting on this
            // thread already follows the chosen language when the controls are built. Any language
            // other than Arabic falls back to en-US.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                System.Globalization.CultureInfo newCulture = new System.Globalization.CultureInfo("ar-EG");
                System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
            }
            else
            {
                System.Globalization.CultureInfo newCulture = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
            }

            InitializeComponent();
        }

        #region Constants

        private const string TableName = "Inventory.TransTypes";
        private const string PKName = "TransTypeID";

        #endregion

        #region Initial Settings

        private void frmTransTypes_Load(object sender, EventArgs e)
        {
            // The window caption and the title label always show the same text. The tooltip title
            // set here is shared by the Save, Okay, Delete and Clear button tooltips.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "أنواع الحركات";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                this.Text = "Trans Types";
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                lblTitle.Text = this.Text;
            }

            // The form opens in browse mode: the ID header and grid are usable, and the details
            // stay locked until a record is opened through Okay.
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            pnlGrid.Enabled = true;

            // The grid is loaded before the focus moves to txtSerial. Once txtSerial gets focus,
            // its Enter handler (txtID_Enter) puts a newly generated ID in the box.
            FillGrid();

            clsFunctions.SetControlFocus(txtSerial);
        }

        #endregion

        #region Clear and Switch Control Methods

        /// <summary>
        /// Clears all form's entries and sets the focus on the first field.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            //-- Clearing all text boxes
            ClearTextes();
            // Index -1 leaves no stock effect selected. ClearTextes only resets text boxes, so the
            // combo box is reset here on its own, and btnSave_Click then refuses to save until a
            // choice is made again.
            cmbStockEffect.SelectedIndex = -1;

            //-- Releasing Network Protection (view mode)
            clsFunctions.ClearMySectionNetworkProtector(this.Name);

            //-- Controls switching
            SwitchingObjects();

            //-- Focus setting to Idno Box
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Clears all fields in the data form
        /// </summary>
        private void ClearTextes()
        {
            // Only the direct children of pnlDetails are visited, so txtSerial in pnlHead keeps
            // its value. The combo box and labels are not TextBox or SmartTextBox, so they are
            // skipped.
            foreach (Control control in pnlDetails.Controls)
            {
                // Both branches are kept because a SmartTextBox is reset through its own Text
                // member, reached by the cast in the second branch.
                if (control is TextBox)
                {
                    control.Text = "";
                }
                else if (control is SmartTextBox.SmartTextBox)
                {
                    (control as SmartTextBox.SmartTextBox).Text = "";
                }
            }
        }

        /// <summary>
        /// Changes the view mode from opening to editing and vice-versa
        /// </summary>
        private void SwitchingObjects()
        {
            //-- Details panel toggling
            if (pnlDetails.Enabled)
            {
                // The method toggles rather than sets a mode, using pnlDetails.Enabled as the
                // current state, so each caller must know which mode the form is in. This branch
                // leaves edit mode for browse mode; btnClear is only enabled in edit mode, so its
                // call always lands here.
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
                // Entering edit mode locks the header and grid, so the ID cannot change while a
                // record is open. Save, Clear and Delete are enabled, and btnSave.Enabled is what
                // FormClosing and the F2 key later test.
                pnlDetails.Enabled = true;
                pnlGrid.Enabled = false;
                pnlHead.Enabled = false;
                btnOkay.Enabled = false;
                btnSave.Enabled = true;
                btnClear.Enabled = true;
                btnDelete.Enabled = true;
            }
        }

        #endregion

        #region View Data Method

        /// <summary>
        /// Views the data from DB
        /// </summary>
        private void ViewData()
        {
            try
            {
                //-- Creating the connection command and ordered it to execute the specific stored procedure.
                using (var vCommand = new SqlCommand("[Inventory].[sp_TransTypes]", clsMain.CN))
                {
                    vCommand.CommandType = CommandType.StoredProcedure;
                    // Code 4 asks the procedure for one record by ID; the ID is passed as the raw
                    // text of txtSerial.
                    vCommand.Parameters.AddWithValue("@ProsessType", 4);
                    vCommand.Parameters.AddWithValue("@TransTypeID", txtSerial.Text);

                    //-- Executing the reader command
                    using (var Reader = vCommand.ExecuteReader())
                    {
                        //-- Checking the existence of rows
                        if (Reader.HasRows)
                        {

                            //-- Reading the row
                            Reader.Read();

                            //-- Displaying the recived data in text boxes
                            if (!Reader.IsDBNull(1))
                            {
                                // Fields are tested by ordinal (1, 2, 3) but read by column name,
                                // so this relies on the procedure returning the Arabic name,
                                // English name and StockEffect in that column order after the ID.
                                // A NULL field leaves the matching control with its current value,
                                // which is blank after a clear.
                                txtArabicName.Text = Reader["TransTypeAName"].ToString();
                            }

                            if (!Reader.IsDBNull(2))
                            {
                                txtEnglishName.Text = Reader["TransTypeEName"].ToString();
                            }

                            if (!Reader.IsDBNull(3))
                            {
                                // The stored value is mapped to the combo position as the reverse
                                // of btnSave_Click: 1 selects index 0, -1 selects index 1, and any
                                // other number, such as 0, selects index 2. A non-integer value
                                // makes int.Parse throw, and that is handled by the general catch
                                // below.
                                int StockEffectType = int.Parse(Reader["StockEffect"].ToString());
                                if (StockEffectType == 1)
                                {
                                    cmbStockEffect.SelectedIndex = 0;
                                }
                                else if (StockEffectType == -1)
                                {
                                    cmbStockEffect.SelectedIndex = 1;
                                }
                                else
                                {
                                    cmbStockEffect.SelectedIndex = 2;
                                }
                            }

                            //-- Closing the data reader
                            Reader.Close();
                            // Only the first row is used. If the ID matches more than one row, the
                            // rest are ignored.
                            Reader.Dispose();

                            //-- Controls switching
                            SwitchingObjects();

                            //-- Setting text focus on the Arabic Name field
                            clsFunctions.SetControlFocus(txtArabicName);

                        }
                        else
                        {
                            //-- Closing the data reader
                            Reader.Close();
                            // When no row matches, the form still enters edit mode, with empty
                            // fields. This is how a new ID is turned into a new record, which
                            // btnSave_Click then inserts through code 1.
                            Reader.Dispose();

                            //-- Controls switching
                            SwitchingObjects();

                            //-- Setting text focus on the Arabic Name field
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                    }

                    //-- Releasing sql resource
                    vCommand.Dispose();

                }

            }
            catch (SqlException Ex)
            {

                MessageBox.Show
                (
                    "(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + Ex.Number + "\n\r" + "Error source:  " + Ex.Source + "\n\r" + "Error description:  " + Ex.Message.ToString()
                    , "View Data - SQL Error"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error
                );
                // After a failed read the mode is set directly to browse instead of calling
                // SwitchingObjects, because the failure may have happened before or after the
                // toggle. The record is also released by form name, just as the clear and close
                // paths do.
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
                MessageBox.Show
                (
                    "(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + Ex.Source + "\n\r" + "Error description:  " + Ex.Message.ToString()
                    , "View Data - SQL Error"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error
                );
                // Same recovery as the SQL case: release by form name and force browse mode, so
                // the user can try another ID.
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

        #endregion

        #region Close Events

        private void frmTransTypes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save being enabled means the form is in edit mode. Closing is only questioned then,
            // and answering No sets e.Cancel so the form stays open.
            if (btnSave.Enabled)
            {
                DialogResult Result;

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {

                    Result = MessageBox.Show
                    (
                        "القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟"
                        , "تأكيد إغلاق قسم: " + this.Text
                        , MessageBoxButtons.YesNo
                        , MessageBoxIcon.Warning
                        , MessageBoxDefaultButton.Button1
                        , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                    );

                }
                else
                {
                    Result = MessageBox.Show
                    (
                        "This section is opend in opening mode. Do you want to close it ??"
                        , "Confirmation for closing: " + this.Text
                        , MessageBoxButtons.YesNo
                        , MessageBoxIcon.Warning
                    );
                }

                if (Result == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    // The main form's static reference to this window is cleared on every path
                    // that lets the form close.
                    MDI_MainForm.transTypes = null;
                }
                else
                {
                    // When closing is cancelled, the section is not released, so the record that
                    // is open stays as it was.
                    e.Cancel = true;
                }
            }
            else
            {
                // In browse mode the form closes without asking and without releasing anything.
                MDI_MainForm.transTypes = null;
            }
        }

        #endregion

        #region Key Datas

        private void frmTransTypes_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                //-- Close form
                case Keys.Escape:
                    // Escape is two-stage: in edit mode it clears and returns to browse mode, and
                    // in browse mode it closes the form. KeyPreview is on, so these keys reach the
                    // form whichever control has focus.
                    if (btnClear.Enabled)
                    {
                        btnClear.PerformClick();
                    }
                    else
                    {
                        btnExit.PerformClick();
                    }
                    break;

                //-- Save
                case Keys.F2:
                    // Each shortcut only clicks its button while that button is enabled, so the
                    // keys follow the same mode rules as the mouse.
                    if (btnSave.Enabled)
                    {
                        btnSave.PerformClick();
                    }
                    break;

                //-- Delete
                case Keys.F6:
                    if (btnDelete.Enabled)
                    {
                        btnDelete.PerformClick();
                    }
                    break;

                //-- Okay
                case Keys.F5:
                    if (btnOkay.Enabled)
                    {
                        btnOkay.PerformClick();
                    }
                    break;

                //-- Customizing the grid visibility
                case Keys.F4:
                    // F4 recomputes the column widths, for example after the user has resized
                    // columns by hand.
                    CustomizeGrid();
                    break;

                default:
                    break;
            }
        }

        #endregion

        #region Fill Grid Methods

        /// <summary>
        /// Fills the grid's ranges.
        /// </summary>
        private void CustomizeGrid()
        {
            // With no columns yet (before FillGrid has bound data) nothing is done. For each
            // column the width is the grid width times its percentage: a grid 800 pixels wide
            // gives 120, 320 and 320 pixels for 15, 40 and 40.
            if (dgv.ColumnCount > 0)
            {
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        dgv.Columns[i].Width = (int)(dgv.Width * (double.Parse(GridSizes[i].ToString()) / 100));
                    }
                    else
                    {
                        dgv.Columns[i].Width = (int)(dgv.Width * (double.Parse(GridSizes[i].ToString()) / 100));
                    }
                }
            }
        }

        /// <summary>
        /// Fills the grid with DB data.
        /// </summary>
        private void FillGrid()
        {
            string SQLGrid = "";

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                // The Arabic query lists the Arabic name before the English one, and the English
                // query swaps them, each with headers in its language. Both keep the ID as the
                // first column, which dgv_DoubleClick reads as Cells[0].
                SQLGrid = "SELECT [TransTypeID] AS [رقم نوع الحركة], [TransTypeAName] AS [الاسم العربي], [TransTypeEName] AS [الاسم الانجليزي] FROM Inventory.TransTypes ORDER BY [TransTypeID]";
            }
            else
            {
                SQLGrid = "SELECT [TransTypeID] AS [Trans Type ID], [TransTypeEName] AS [Trans Type English Name], [TransTypeAName] AS [Trans Type Arabic Name] FROM Inventory.TransTypes ORDER BY [TransTypeID]";
            }

            using (var S = new DataSet())
            {

                using (var ad = new SqlDataAdapter(SQLGrid, clsMain.CN))
                {
                    // The whole table is loaded and bound as the grid's DataSource, so every call
                    // replaces the grid contents with the current database state.
                    ad.Fill(S);
                    dgv.DataSource = S.Tables[0];
                    dgv.Refresh();
                    ad.Dispose();
                }

                S.Dispose();
            }
        }

        #endregion

        #region Basic Cud Methods

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save needs an ID, a name in the current system language, and a stock effect, checked
            // in that order. Each failed check shows a message and stops before any database call.
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {

                    MessageBox.Show
                    (
                        "عفواً ... يُرجى كتابة رقم نوع الحركة."
                        , "قيمة فارغة"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Warning
                        , MessageBoxDefaultButton.Button1
                        , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                    );

                    return;

                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show
                       (
                           "Sorry, you have to write Trans Type's ID."
                           , "Null value"
                       , MessageBoxButtons.OK
                       , MessageBoxIcon.Warning
                        );

                    return;
                }
            }

            // Only the name in the current language is required; the other name may be left empty
            // and is sent as an empty string.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show
                    (
                        "عفواً ... يُرجى كتابة اسم نوع الحركة."
                        , "قيمة فارغة"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Warning
                        , MessageBoxDefaultButton.Button1
                        , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                    );

                    clsFunctions.SetControlFocus(txtArabicName);
                    return;

                }
            }
            else
            {
                if (txtEnglishName.Text.Trim() == "")
                {
                    MessageBox.Show
                       (
                           "Sorry, you have to write Trans Type's name."
                           , "Null value"
                       , MessageBoxButtons.OK
                       , MessageBoxIcon.Warning
                        );

                    clsFunctions.SetControlFocus(txtEnglishName);
                    return;
                }
            }

            // SelectedIndex is -1 after a clear, so this stops a save until the user picks a stock
            // effect.
            if(cmbStockEffect.SelectedIndex<0)
            {
                MessageBox.Show
                    (
                       "عفواً ... يجب اختيار التأثير بالمخزن قبل الحفظ"
                       , "قيمة فارغة"
                       , MessageBoxButtons.OK
                       , MessageBoxIcon.Warning
                    );

                clsFunctions.SetControlFocus(cmbStockEffect);
                return;

            }


            try
            {
                //-- Creating the connection command and ordered it to execute the specific stored procedure.
                using (var vCommand = new SqlCommand("[Inventory].[sp_TransTypes]", clsMain.CN))
                {
                    vCommand.CommandType = CommandType.StoredProcedure;
                    // Code 1 saves the record; the same call is used for an ID that was found and
                    // for an ID that was not found in ViewData.
                    vCommand.Parameters.AddWithValue("@ProsessType", 1);
                    vCommand.Parameters.AddWithValue("@TransTypeID", txtSerial.Text);
                    vCommand.Parameters.AddWithValue("@TransTypeAName", txtArabicName.Text);
                    vCommand.Parameters.AddWithValue("@TransTypeEName", txtEnglishName.Text);

                    // The combo position is mapped to the stored effect: index 0 sends 1, index 1
                    // sends -1, and index 2 sends 0. ViewData applies the reverse mapping.
                    if (cmbStockEffect.SelectedIndex == 0)
                    {
                        vCommand.Parameters.AddWithValue("@StockEffect", 1);
                    }
                    else if (cmbStockEffect.SelectedIndex == 1)
                    {
                        vCommand.Parameters.AddWithValue("@StockEffect", -1);
                    }
                    else
                    {
                        vCommand.Parameters.AddWithValue("@StockEffect", 0);
                    }

                    vCommand.ExecuteNonQuery();
                    vCommand.Dispose();
                }

                // Only a successful save clears the form and returns it to browse mode. On an
                // error the form stays in edit mode with the entries intact, so the user can
                // correct them and save again.
                btnClear.PerformClick();
            }
            catch (SqlException Ex)
            {
                // SQL Server reports 2627 for a duplicate key on a primary key or unique
                // constraint, and 2601 for a duplicate key on a unique index. Each gets its own
                // message, and any other SQL error is shown with its number.
                if (Ex.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show
                        (
                            "عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة"
                            , "السجل موجود مُسبقاً"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                            , MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                        );

                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show
                        (
                            "Sorry, there is a record has the same ID number or some entries are similar to other in other record."
                            , "There is another record has the same values"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                        );
                    }
                }
                else if (Ex.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show
                        (
                            "عفواً ... قد تبين أثناء الحفظ وجود بنك آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس البنك الأب. تأكد من البيانات أولاً ثم أعد المحاولة"
                            , "السجل موجود مُسبقاً"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                            , MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                        );

                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show
                        (
                            "Sorry, there is a record has the same Bankancy Bank's ID number or the same level in the same parent node. Please, change you entry and try again"
                            , "There is another record has the same index"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Warning
                        );
                    }
                }
                else
                {
                    MessageBox.Show
                    (
                        "(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + Ex.Number + "\n\r" + "Error source:  " + Ex.Source + "\n\r" + "Error description:  " + Ex.Message.ToString()
                        , "Save Data - SQL Error"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Error
                    );
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show
                (
                    "(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + Ex.Source + "\n\r" + "Error description:  " + Ex.Message.ToString()
                    , "Save Data - General Error"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error
                );
            }
            finally
            {
                // The grid is reloaded whether the save succeeded or failed, so it always shows
                // what the database holds.
                FillGrid();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Unlike Save, a missing ID here also puts the focus back on the ID box before
            // returning.
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show
                       (
                           "عفواً ... يُرجى كتابة رقم نوع الحركة."
                           , "قيمة فارغة"
                       , MessageBoxButtons.OK
                       , MessageBoxIcon.Warning
                       , MessageBoxDefaultButton.Button1
                       , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                        );

                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show
                       (
                           "Sorry, you have to write Trans Type's ID."
                           , "Null value"
                       , MessageBoxButtons.OK
                       , MessageBoxIcon.Warning
                        );
                }

                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            try
            {
                // The result starts as Cancel, so a language that is neither Arabic nor English
                // shows no prompt and deletes nothing.
                DialogResult Result = DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {

                    Result = MessageBox.Show
                    (
                        "حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟"
                        , "تأكيد الحذف"
                        , MessageBoxButtons.YesNo
                        , MessageBoxIcon.Warning
                        , MessageBoxDefaultButton.Button1
                        , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                    );

                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    Result = MessageBox.Show
                    (
                        "If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??"
                        , "Deletion confirmation"
                        , MessageBoxButtons.YesNo
                        , MessageBoxIcon.Warning
                        , MessageBoxDefaultButton.Button1
                    );
                }

                if (Result == DialogResult.Yes)
                {
                    //-- Creating the connection command and ordered it to execute the specific stored procedure.
                    using (var vCommand = new SqlCommand("[Inventory].[sp_TransTypes]", clsMain.CN))
                    {
                        vCommand.CommandType = CommandType.StoredProcedure;
                        // Code 2 deletes the record with this ID.
                        vCommand.Parameters.AddWithValue("@ProsessType", 2);
                        vCommand.Parameters.AddWithValue("@TransTypeID", txtSerial.Text);
                        vCommand.ExecuteNonQuery();
                    }
                }

                // This runs after either answer to the prompt, so choosing No also clears the form
                // and returns it to browse mode.
                btnClear.PerformClick();
            }
            catch (SqlException Ex)
            {
                // SQL Server reports 547 when a statement conflicts with a constraint, such as a
                // foreign key from related records. That case gets a dedicated message, and the
                // form keeps the record open.
                if (Ex.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show
                        (
                            "عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه."
                            , "خطأ أثناء الحذف - سجلات مرتبطة"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            , MessageBoxDefaultButton.Button1
                            , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                        );

                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show
                        (
                            "Sorry, you can not delete this record because it has some related records."
                            , "Error while deleting - Related records"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error
                            , MessageBoxDefaultButton.Button1
                        );
                    }
                }
                else
                {
                    MessageBox.Show
                    (
                        "(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + Ex.Number + "\n\r" + "Error source:  " + Ex.Source + "\n\r" + "Error description:  " + Ex.Message.ToString()
                        , "Delete Data - SQL Error"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Error
                    );
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show
                (
                    "(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + Ex.Source + "\n\r" + "Error description:  " + Ex.Message.ToString()
                    , "Delete Data - General Error"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error
                );
            }
            finally
            {
                // As with Save, the grid is reloaded on every outcome.
                FillGrid();
            }
        }

        #endregion

        #region %$%$%$%$%$%$ Events $%$%$%$%$%$%

        #region Grid Events

        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            // Column widths are percentages of the grid width, so they are recomputed each time
            // the panel holding the grid changes size.
            CustomizeGrid();
        }

        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show
                       (
                           "عفواً ... يُرجى كتابة رقم نوع الحركة."
                           , "قيمة فارغة"
                       , MessageBoxButtons.OK
                       , MessageBoxIcon.Warning
                       , MessageBoxDefaultButton.Button1
                       , MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                        );

                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show
                       (
                           "Sorry, you have to write Trans Type's ID."
                           , "Null value"
                       , MessageBoxButtons.OK
                       , MessageBoxIcon.Warning
                        );

                    return;
                }
            }

            // The record is only opened if clsFunctions.ProtectRecord returns true for this form
            // name and ID. Otherwise the form stays in browse mode with the focus on the ID box.
            if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false)
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            // ViewData switches to edit mode and fills the fields. The Shift+Tab keystroke is
            // posted to move focus back one control, and the focus is then set on the Arabic name
            // box.
            ViewData();
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);
            return;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            // The ID is taken from the first cell of the current row and sent through the same
            // Okay path as typing it. It is written to txtSerial again afterwards because
            // txtID_Enter replaces that box's text with a generated ID whenever the box gains
            // focus.
            if (dgv.Rows.Count > 0)
            {
                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                btnOkay.PerformClick();
                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                clsFunctions.SetControlFocus(txtArabicName);
            }
        }

        #endregion

        #region ToolBox Events

        private void txtID_Enter(object sender, EventArgs e)
        {
            // Whenever the ID box gains focus, any typed value is replaced with a new ID from
            // clsFunctions.GenerateNewID for this table and key column. To open an existing
            // record, the user types over it or picks from the grid or the search form.
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }

        #endregion

        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the ID box works the same as clicking Okay.
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                // F1 opens a modal search form tied to txtSerial: it searches the name column for
                // the current language in Inventory.TransTypes and returns the TransTypeID value.
                frmSearch frmS = new frmSearch(txtSerial);
                frmS.TableName = TableName;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    frmS.SearchField = "TransTypeAName";
                }
                else
                {
                    frmS.SearchField = "TransTYpeEName";
                }
                frmS.ReturnField = PKName;
                frmS.Text = "بحث أنواع الحركات";
                frmS.ShowDialog();
            }
        }

        #endregion
    }
}
