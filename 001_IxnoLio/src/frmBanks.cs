/*
 * Maintains bank records (an ID plus Arabic and English names) in Financial.Banks through the
 * [Financial].[sp_Banks] stored procedure, with a read-only grid listing every bank. The form
 * swaps between a lookup mode (ID box, grid and Okay enabled) and an edit mode (details, Save,
 * Clear and Delete enabled), and SwitchingObjects flips between the two. A record is opened by
 * Okay, by Enter in the ID box, or by double-clicking a grid row: the ID is validated, claimed
 * through clsFunctions.ProtectRecord, and loaded by ViewData, which enters edit mode. Save and
 * Delete call the procedure and then trigger Clear, which releases the claim and returns to lookup
 * mode; FillGrid reloads the list after each of them. Every database call goes through the shared
 * clsMain.CN connection, and ExecuteReader and ExecuteNonQuery need it to be open already.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Threading;

namespace IxnoLio
{
    public partial class frmBanks : Form
    {
        /// <summary>
        /// Concatenated directly into the grid query text, and also passed to the search form and
        /// to the ID generator.
        /// </summary>
        private const string TableName = "Financial.Banks";
        /// <summary>
        /// Primary key column name, used as the search form's return field and for generating the
        /// next ID.
        /// </summary>
        private const string PKName = "BankID";
        #region loading "frmApp_Banks" Form

        /// <summary>
        /// Only CurrentCulture is set here, which governs number and date formatting and parsing;
        /// the resource lookups in InitializeComponent follow CurrentUICulture, which this
        /// constructor does not change.
        /// </summary>
        public frmBanks() //intializing the form
        {
            if(clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo arCul = new CultureInfo("ar-EG");
                System.Threading.Thread.CurrentThread.CurrentCulture = arCul;
            }
            else
            {
                CultureInfo arCul = new CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = arCul;
            }
            
            InitializeComponent();
        }

        /// <summary>
        /// Column widths as percentages of the grid width, indexed by column position, so this
        /// array needs at least as many entries as the three columns FillGrid selects. The entries
        /// sum to 95, so the columns fill 95% of the grid; at a width of 600 they become 90, 240
        /// and 240 pixels.
        /// </summary>
        double[] GridSizes = new double[] 
        {15, 40, 40};
        
        //on form loadin
        private void frmBanks_Load(object sender, System.EventArgs e)
        {
            //default settings...
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic) // arabic language
            {
                this.Text = "بيانات البنوك";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else //english language
            {
                this.Text = "Banks Details";
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                lblTitle.Text = this.Text;
            }
            // Starts in lookup mode; SwitchingObjects later decides its direction from
            // pnlDetails.Enabled, so this initial state has to match lookup mode.
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            pnlGrid.Enabled = true;

            // The grid must be filled before focus moves, because CustomizeGrid needs columns to
            // exist before it can size anything.
            FillGrid();

            //set focus to ID textbox
            clsFunctions.SetControlFocus(txtSerial);
        }

        #endregion

        /// <summary>
        /// Clear is enabled only in edit mode, so the toggle below always returns the form to
        /// lookup mode. Save and Delete reuse this handler through PerformClick, which does nothing
        /// when the button is disabled.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            //"information (and panel) reset(ing)" function
            ClearTextes();
            // Releases the edit claim that btnOkay_Click took through ProtectRecord, so this
            // record can be opened again.
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            //default actions
            SwitchingObjects();
            // Moving focus into the ID box fires txtID_Enter, which fills it with a freshly
            // generated ID.
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Empties only the boxes inside pnlDetails; the ID box lives in pnlHead and is left alone,
        /// and labels are skipped.
        /// </summary>
        private void ClearTextes()
        {
            foreach (Control c in pnlDetails.Controls) //clears normal text boxes and their derivatives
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
        /// Pure toggle keyed on pnlDetails.Enabled, so each mode change must call it exactly once;
        /// two calls in a row leave the form where it started. The error paths in ViewData set
        /// lookup mode explicitly instead of toggling.
        /// </summary>
        private void SwitchingObjects()
        {
            if (pnlDetails.Enabled == true)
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
        /// Loads one bank with process type 4. Both branches switch to edit mode, so an ID with no
        /// row opens an empty form for a new bank, and an existing ID fills in its names.
        /// </summary>
        private void ViewData()
        {
            #region controller
            //for updating
            try
            {
                SqlCommand cmnd = new SqlCommand("[Financial].[sp_Banks]", clsMain.CN);
                cmnd.CommandType = CommandType.StoredProcedure;
                cmnd.Parameters.AddWithValue("@ProsessType", 4);
                // The ID is sent as the box's text; AddWithValue infers a string parameter type
                // from it.
                cmnd.Parameters.AddWithValue("@BankID", txtSerial.Text);
                
                SqlDataReader rd = cmnd.ExecuteReader();

                if (rd.HasRows)
                {
                    rd.Read();
                    // Null checks use ordinals 1 and 2 while values are read by column name, so
                    // the procedure has to return the Arabic and English names at exactly those
                    // positions.
                    if (!rd.IsDBNull(1))
                    {
                        txtArabicName.Text = rd["BankArabicName"].ToString();
                    }
                    if (!rd.IsDBNull(2))
                    {
                        txtEnglishName.Text = rd["BankEnglishName"].ToString();
                    }
                    //closing the reader
                    rd.Close();
                    // The reader is closed before SwitchingObjects runs and focus moves, so the
                    // shared connection is not left with an open reader.
                    rd.Dispose();
                    //switching components
                    SwitchingObjects();
                    //default focus
                    clsFunctions.SetControlFocus(txtArabicName);
                }
                else
                {
                    //closing the reader
                    rd.Close();
                    rd.Dispose();
                    SwitchingObjects();
                    clsFunctions.SetControlFocus(txtArabicName);
                }
                cmnd.Dispose();

            }
            catch (SqlException SQLerr) // SQLException
            {
                // Whatever the failure, the claim is released and lookup mode is set directly, so
                // the user is never left in edit mode with a record that did not load.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r"
                + "Error number:  " + SQLerr.Number + "\n\r"
                + "Error source:  " + SQLerr.Source + "\n\r"
                + "Error description:  " + SQLerr.Message.ToString()
                , "View Data - SQL Error"
                , MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                //error ... the user will not be able to do anything, so switch to grid mode
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
            catch (System.Exception err)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r"
                + "Error source:  " + err.Source + "\n\r"
                + "Error description:  " + err.Message.ToString()
                , "View Data - SQL Error"
                , MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                //error ... the user will not be able to do anything, so switch to grid mode
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
            #endregion
        }

        #region (FormClosing)/(KeyDown)s

        /// <summary>
        /// btnSave.Enabled is the edit-mode flag. Closing in edit mode asks for confirmation;
        /// agreeing releases the claim, and refusing sets e.Cancel so the form stays open.
        /// </summary>
        private void frmBanks_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btnSave.Enabled == true)
            {
                DialogResult res;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic) // arabic language
                {
                    res = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟",
                    "تأكيد إغلاق قسم: " + this.Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                }
                else
                {
                    res = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??",
                    "Confirmation for closing: " + this.Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
                }

                if (res == DialogResult.Yes)
                {
                    //clareing section from editing mode
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    // Clears the main form's reference to this instance, on both closing paths.
                    MDI_MainForm.banks = null;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else // not in edit mode
            {
                MDI_MainForm.banks = null;
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these shortcuts reach the form before the focused
        /// control. Each one checks that its button is enabled, so F2 and F6 do nothing in lookup
        /// mode and F5 does nothing in edit mode. Escape clears when in edit mode and closes the
        /// form when in lookup mode.
        /// </summary>
        private void frmBanks_KeyDown(object sender,KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && btnSave.Enabled == true) // "Save Button"
            {
                btnSave.PerformClick();
            }
            else if (e.KeyCode == Keys.F6 && btnDelete.Enabled == true) // Delete Button
            {
                btnDelete.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape) // Clear Button (or escaping)
            {
                if (btnClear.Enabled == true)
                {
                    btnClear.PerformClick();
                }
                else
                {
                    btnExit.PerformClick();
                }
            }
            else if (e.KeyCode == Keys.F5 && btnOkay.Enabled == true) // "Okay Button"
            {
                btnOkay.PerformClick();
            } 
            else if (e.KeyCode == Keys.F4)//customize grid
            {
                // F4 reapplies the percentage widths after the user has resized columns by hand.
                CustomizeGrid();
            }
        }
        #endregion

        /// <summary>
        /// Turns each GridSizes percentage into pixels: width times percent divided by 100,
        /// truncated to an int. At a grid width of 500 this gives 75, 200 and 200. Nothing happens
        /// while the grid still has no columns.
        /// </summary>
        private void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic) //arabic language
                {
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        // col.Index selects the percentage, so a grid with more columns than
                        // GridSizes entries would index past the end of the array.
                        col.Width = (int)(dgv.Width * ((double.Parse(GridSizes[col.Index].ToString())) / 100));
                    }
                }
                else //english language
                {
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        col.Width = (int)(dgv.Width * ((double.Parse(GridSizes[col.Index].ToString())) / 100));
                    }
                }
            }
        }

        private void FillGrid()
        {
            string qry = "";
            // The ID column is always first, which dgv_DoubleClick relies on when it reads
            // Cells[0]. The name in the current language comes second and is used as the sort
            // order.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic) // arabic language
            {
                qry = "SELECT [BankID] AS [كود البنك], [BankArabicName] AS [اسم البنك بالعربية], [BankEnglishName] AS [اسم البنك بالانجليزية] FROM " + TableName + " ORDER BY [BankArabicName]";
            }
            else
            {
                qry = "SELECT [BankID] AS [Bank ID], [BankEnglishName] AS [Bank English Name], [BankArabicName] AS [Bank Arabic Name] FROM " + TableName + " ORDER BY [BankEnglishName]";
            }
            DataSet ds = new DataSet();
            // SqlDataAdapter.Fill opens the connection itself if it is closed and restores its
            // earlier state afterwards. Each call binds a new DataTable, so the grid shows the
            // table's current contents.
            using (SqlDataAdapter adptr = new SqlDataAdapter(qry, clsMain.CN))
            {
                adptr.Fill(ds);
                dgv.DataSource = ds.Tables[0];
                dgv.Refresh();
                adptr.Dispose();
            }
            ds.Dispose();
        }

        /// <summary>
        /// Only the ID and the name in the current UI language are required; the other language's
        /// name may be saved empty.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            #region Validating & Controlling

            //BankId validating
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic) // arabic language
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود البنك.", "قيمة فارغة",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    // These returns sit inside the language branches, so the check stops a save
                    // only when the language is Arabic or English.
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English ) // english language
                {
                    MessageBox.Show("Sorry, you have to write Bank's ID.", "Null value",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم البنك.", "قيمة فارغة",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    clsFunctions.SetControlFocus(txtArabicName);
                    return;
                }
            }
            else
            {
                if (txtEnglishName.Text.Trim() == "")
                {
                    MessageBox.Show("Sorry, you have to write Bank's name.", "Null value",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    clsFunctions.SetControlFocus(txtEnglishName);
                    return;
                }
            }
            #endregion

            try
            {
                #region controller

                // [Proc. Type] "Is it New Bank or Existing one"
                SqlCommand cmnd = new SqlCommand("[Financial].[sp_Banks]", clsMain.CN);
                cmnd.CommandType = CommandType.StoredProcedure;
                // Process type 1 is the same call for a new ID and for an existing one.
                cmnd.Parameters.AddWithValue("@ProsessType", 1);
                cmnd.Parameters.AddWithValue("@BankID", txtSerial.Text);
                cmnd.Parameters.AddWithValue("@BankArabicName", txtArabicName.Text);
                cmnd.Parameters.AddWithValue("@BankEnglishName", txtEnglishName.Text);
                cmnd.ExecuteNonQuery();
                cmnd.Dispose();

                //clear after saving
                btnClear.PerformClick();

                #endregion
            }
            catch (SqlException SQLerr) // SQLException
            {
                // there is another record with the same ID
                if (SQLerr.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic) // arabic language
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة",
                        "السجل موجود مُسبقاً",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English ) // english language
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.",
                        "There is another record has the same values",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }
                else if (SQLerr.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic) // arabic language
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود بنك آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس البنك الأب. تأكد من البيانات أولاً ثم أعد المحاولة",
                        "السجل موجود مُسبقاً",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English ) // english language
                    {
                        MessageBox.Show("Sorry, there is a record has the same Bankancy Bank's ID number or the same level in the same parent node. Please, change you entry and try again",
                        "There is another record has the same index",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r"
                    + "Error number:  " + SQLerr.Number + "\n\r"
                    + "Error source:  " + SQLerr.Source + "\n\r"
                    + "Error description:  " + SQLerr.Message.ToString()
                    , "Save Data - SQL Error"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (System.Exception err)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r"
                + "Error source:  " + err.Source + "\n\r"
                + "Error description:  " + err.Message.ToString()
                , "Save Data - General Error"
                , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                //fill grid after saving
                FillGrid();
            }
        }

        /// <summary>
        /// Deletes with process type 2 after a Yes/No confirmation. Answering No still runs Clear,
        /// so the form leaves edit mode either way.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            #region Validating & Controlling

            //ID validating
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic) // arabic language
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود البنك.", "قيمة فارغة",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English ) // english language
                {
                    MessageBox.Show("Sorry, you have to write Bank's ID.", "Null value",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Returns before the try, so the finally block does not refresh the grid for an
                // empty ID.
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            #endregion
            
            try
            {
                #region controller

                // Starts as Cancel so that the delete is skipped unless the user explicitly
                // chooses Yes.
                DialogResult res = DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic) // arabic language
                {
                    res = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟",
                    "تأكيد الحذف",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English ) // english language
                {
                    res = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??",
                    "Deletion confirmation",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                }

                if (res == DialogResult.Yes)
                {

                    SqlCommand cmnd = new SqlCommand("[Financial].[sp_Banks]", clsMain.CN);
                    cmnd.CommandType = CommandType.StoredProcedure;
                    cmnd.Parameters.AddWithValue("@ProsessType", 2);
                    cmnd.Parameters.AddWithValue("@BankID", txtSerial.Text);
                    cmnd.ExecuteNonQuery();
                    cmnd.Dispose();

                }
                //clear after deleted "whatever happened"
                btnClear.PerformClick();
                #endregion
            }
            catch (SqlException SQLerr) // SQLException
            {
                // SQL Server error 547 is a constraint conflict, raised here when other records
                // still reference this bank.
                if (SQLerr.Number == 547) // FK violation error
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic) // arabic language
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.",
                        "خطأ أثناء الحذف - سجلات مرتبطة",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English ) // english language
                    {
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.",
                        "Error while deleting - Related records",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r"
                    + "Error number:  " + SQLerr.Number + "\n\r"
                    + "Error source:  " + SQLerr.Source + "\n\r"
                    + "Error description:  " + SQLerr.Message.ToString()
                    , "Delete Data - SQL Error"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (System.Exception err)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r"
                + "Error source:  " + err.Source + "\n\r"
                + "Error description:  " + err.Message.ToString()
                , "Delete Data - General Error"
                , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                //filling grid after the process
                FillGrid();
            }
        }

        /// <summary>
        /// Enter opens the typed ID the same way the Okay button does. F1 opens frmSearch modally
        /// with the ID box, the table, the name column for the current language, and PKName as the
        /// field to return.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                frmSearch show_search = new frmSearch(txtSerial);
                //set search properties
                show_search.TableName = TableName;
                // The search runs on the name column in the current UI language, matching the
                // column FillGrid sorts by.
                show_search.SearchField = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "BankArabicName" : "BankEnglishName";
                show_search.ReturnField = PKName;
                show_search.Text = "بحث البنوك";

                //show the form
                show_search.ShowDialog();
            }
        }

        #region handling the grid view

        /// <summary>
        /// Keeps the percentage column widths in step with the panel size.
        /// </summary>
        private void pnlGrid_Resize(object sender, System.EventArgs e)
        {
            CustomizeGrid();
        }

        #endregion

        /// <summary>
        /// Opens the ID in the box for editing. It needs a non-blank ID and a successful claim from
        /// ProtectRecord; otherwise focus returns to the ID box and the form stays in lookup mode.
        /// </summary>
        private void btnOkay_Click(object sender, System.EventArgs e)
        {
            //Validating
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic) // arabic language
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود البنك.", "قيمة فارغة",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English ) // english language
                {
                    MessageBox.Show("Sorry, you have to write Bank's ID.", "Null value",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // edit-network protector
            if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false)
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            // Whether or not the ID exists, ViewData leaves the form in edit mode, unless the
            // database call fails.
            ViewData();
            // Queues a Shift+Tab keystroke, which is processed after this handler returns; the
            // next line then places focus on the Arabic name box.
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);
        }

        #region Exitting the form

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            //close the form
            this.Close();
        }
        #endregion

        #region customize the grid

        /// <summary>
        /// Only reacts in lookup mode, because pnlGrid is disabled in edit mode. The first cell
        /// holds the ID, since FillGrid always selects BankID first.
        /// </summary>
        private void dgv_DoubleClick(object sender, System.EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                btnOkay.PerformClick();
                // txtID_Enter overwrites this box whenever it gains focus, so the row's ID is
                // written again after the Okay path to keep the loaded record's ID on show.
                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                clsFunctions.SetControlFocus(txtArabicName);
            }
        }
        #endregion

        /// <summary>
        /// Runs on every focus entry, including the focus set in Load and in Clear, so a new ID is
        /// proposed each time. Opening an existing bank means typing its ID after focus has
        /// arrived, or using the grid or the F1 search.
        /// </summary>
        private void txtID_Enter(object sender, System.EventArgs e)
        {
            //fill the textbox with the max ID+1 NOT Identity
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }

    }
}
