/*
 * Edits one production stage: its Arabic and English names, its stage cost, the employment lines
 * and the machine lines that make it up. The form has two modes. In lookup mode only the head
 * panel with the stage key is enabled; edit mode enables the details and the grids, and
 * SwitchingObjects flips between them. Okay passes the key to clsFunctions.ProtectRecord, and
 * ViewData then loads the master row through [Production].[sp_ProductionStages] and both child
 * lists through join queries. Entry boxes on each tab look up one employment or machine by ID, and
 * Add appends it as a grid row. Every add or row removal recomputes txtStageCost from the grids.
 * Save writes the master row, then replaces all child rows in one transaction on the shared
 * clsMain.CN connection; clear, a failed load and a confirmed close each call
 * ClearMySectionNetworkProtector with the form name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace IxnoLio
{
    public partial class frmProductionStages : Form
    {
        /// <summary>
        /// TableName and PKName go to the stage search dialog and to clsFunctions.GenerateNewID
        /// when txtSerial gets focus.
        /// </summary>
        const string TableName = "Production.ProductionStages";
        const string PKName = "StageID";

        /// <summary>
        /// Column widths as percentages of the grid width, indexed by DataGridViewColumn.Index, so
        /// there must be one entry for each of the five columns BuildGrids adds. They sum to 95, so
        /// the columns fill 95% of the grid. For example, an 800-pixel grid gives widths of 80,
        /// 240, 200, 120 and 120.
        /// </summary>
        double[] EmploymentGridSizes = { 10, 30, 25, 15, 15 };
        /// <summary>
        /// The same percentages for the machine grid, indexed the same way against its five
        /// columns.
        /// </summary>
        double[] MachinesGridSizes = { 10, 30, 25, 15, 15 };
        
        
        /// <summary>
        /// The culture is set on the current thread, not just this form, so it stays in effect
        /// after the form closes. It governs how double.Parse reads the cost and hour texts and how
        /// CalculateTotalCost's result is turned back into text.
        /// </summary>
        public frmProductionStages()
        {
            //Specify language of the section.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                System.Globalization.CultureInfo aCulture = new System.Globalization.CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = aCulture;
            }
            else
            {
                System.Globalization.CultureInfo aCulture = new System.Globalization.CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = aCulture;
            }
            InitializeComponent();
        }

        /// <summary>
        /// Sets the caption and the tooltip title for the active language, then puts the form into
        /// lookup mode and adds the grid columns.
        /// </summary>
        private void frmProductionStages_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "بيانات مراحل الإنتاج";
                lblTitle.Text = this.Text;

                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                this.Text = "Production Stages Details";
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                lblTitle.Text = this.Text;
            }

            // SwitchingObjects decides which way to toggle by reading pnlDetails.Enabled. Leaving
            // the details panel disabled here is what makes the first toggle, after Okay, enter
            // edit mode.
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            pnlGrid.Enabled = false;

            //Build Grids
            BuildGrids();

            // Focusing txtSerial raises its Enter event, and txtID_Enter then fills the box with a
            // newly generated key.
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Column order is a contract. ViewData, both Add handlers, btnSave_Click and
        /// CalculateTotalCost all address cells by index: 0 is the ID, 3 the hour cost, and 4 the
        /// worker count or work hours. Adding or reordering columns here means changing all of
        /// them, plus the size arrays.
        /// </summary>
        private void BuildGrids()
        {
            dgvEmployment.Columns.Add("EmpID",(clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "كود العمالة" : "Employment ID");
            dgvEmployment.Columns.Add("EmpName", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "اسم مرحلة الإنتاج" : "Employment Name");
            dgvEmployment.Columns.Add("EmpWork", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "طبيعة العمل" : "Work Nature");
            dgvEmployment.Columns.Add("EmpHourCost", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "تكلفة الساعة" : "Hour Cost");
            dgvEmployment.Columns.Add("EmpCount", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "عدد العمال" : "Workers Count");

            dgvMachines.Columns.Add("MachID", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "كود الماكينة" : "Machin ID");
            dgvMachines.Columns.Add("MachName", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "اسم الماكينة" : "Machin Name");
            dgvMachines.Columns.Add("MachWork", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "طبيعة العمل" : "Work Nature");
            dgvMachines.Columns.Add("MachHourCost", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "تكلفة الساعة" : "Hour Cost");
            dgvMachines.Columns.Add("MachHourCount", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "عدد ساعات العمل" : "Work Hour Count");

        }

        /// <summary>
        /// Returns the form to lookup mode. It empties the detail boxes and both entry areas, drops
        /// every grid row, and flips the panels.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            // Releases whatever ProtectRecord registered for this form when the record was opened
            // with Okay.
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            btnClearEmployment.PerformClick();
            btnClearMachine.PerformClick();
            // If clearing raises RowsRemoved, the handlers write the recomputed total into
            // txtStageCost after ClearTextes has emptied it; with no rows left, that total is 0.
            dgvEmployment.Rows.Clear();
            dgvMachines.Rows.Clear();
            // A toggle, not a set: this lands in lookup mode only because btnClear is enabled only
            // in edit mode. Escape and the Save and Delete handlers call btnClear through
            // PerformClick.
            SwitchingObjects();
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Walks only the direct children of pnlDetails, which are the two name boxes and the stage
        /// cost box. The entry boxes on the tabs are reset by their own clear buttons.
        /// </summary>
        private void ClearTextes()
        {
            foreach (Control ctrl in pnlDetails.Controls)
            { if (ctrl is TextBox) { ctrl.Text = ""; } else if (ctrl is SmartTextBox.SmartTextBox) { ctrl.Text = ""; } }
        }

        /// <summary>
        /// Keeps the two modes exclusive. The head panel and Okay are enabled exactly when the
        /// details, grids, Save, Clear and Delete are disabled. Each call inverts the current
        /// state, so every transition must call it exactly once.
        /// </summary>
        private void SwitchingObjects()
        {
            if (pnlDetails.Enabled)
            {
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = false;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
            else
            {
                pnlDetails.Enabled = true;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = false;
                btnOkay.Enabled = false;
                btnSave.Enabled = true;
                btnClear.Enabled = true;
                btnDelete.Enabled = true;
            }
        }
        
        /// <summary>
        /// Loads the stage whose key is in txtSerial. It reads the master fields first, then
        /// appends the employment rows, then the machine rows, and switches to edit mode only if
        /// all three reads succeed.
        /// </summary>
        private void ViewData()
        {
            try
            {
                // Mono raises RowsRemoved even when an empty grid is cleared, and that recomputes
                // txtStageCost, so the grids are cleared before the stored cost is read.
                dgvEmployment.Rows.Clear();
                dgvMachines.Rows.Clear();

                //Get Master Data
                using (SqlCommand cmd = new SqlCommand("[Production].[sp_ProductionStages]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The same procedure serves save, delete and this read, chosen by
                    // @ProsessType: 1, 2 and 4 respectively in this form.
                    cmd.Parameters.AddWithValue("@ProsessType", 4);
                    cmd.Parameters.AddWithValue("@StageID", txtSerial.Text);

                    using (SqlDataReader Reader = cmd.ExecuteReader())
                    {
                        // When no master row exists, the name and cost boxes keep whatever they
                        // held (empty after a clear) and the method still enters edit mode. A
                        // freshly generated key therefore opens as a blank new stage.
                        if (Reader.Read())
                        {
                            // The null checks use ordinals 1 to 3 while the values are read by
                            // column name, so the procedure's result must keep those three columns
                            // at those positions.
                            if (!Reader.IsDBNull(1)) { txtArabicName.Text = Reader["StageArabicName"].ToString(); }
                            if (!Reader.IsDBNull(2)) { txtEnglishName.Text = Reader["StageEnglishName"].ToString(); }
                            if (!Reader.IsDBNull(3)) { txtStageCost.Text = Reader["StageCost"].ToString(); }

                            Reader.Close(); Reader.Dispose();
                        }
                    }
                }

                //Get Employment
                using (SqlCommand cmd = new SqlCommand(

                        "SELECT E.EmploymentID, C.EmploymentArabicName, C.EmploymentEnglishName, C.EmploymentWork, C.EmploymentHourCost, E.EmployeesCount " +
                        "FROM Production.StageEmployment AS [E] INNER JOIN Production.EmploymentCosts AS [C] ON E.EmploymentID = C.EmploymentID " +
                        "WHERE E.StageID = @StageID", clsMain.CN))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@StageID", txtSerial.Text);


                    using (SqlDataReader Reader = cmd.ExecuteReader())
                    {
                        if (Reader.HasRows)
                        {
                            while (Reader.Read())
                            {
                                // Appending rows raises no cost recalculation, so txtStageCost
                                // keeps the stored value read above until a line is added or
                                // removed.
                                dgvEmployment.Rows.Add();
                                dgvEmployment.Rows[dgvEmployment.RowCount - 1].Cells[0].Value = Reader[0].ToString();
                                // Column 1 shows only the name for the active language; the other
                                // name is read but not kept.
                                dgvEmployment.Rows[dgvEmployment.RowCount - 1].Cells[1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? Reader[1].ToString() : Reader[2].ToString();
                                dgvEmployment.Rows[dgvEmployment.RowCount - 1].Cells[2].Value = Reader[3].ToString();
                                dgvEmployment.Rows[dgvEmployment.RowCount - 1].Cells[3].Value = Reader[4].ToString();
                                dgvEmployment.Rows[dgvEmployment.RowCount - 1].Cells[4].Value = Reader[5].ToString(); 
                            }
                        }

                        Reader.Close(); Reader.Dispose();
                    }
                }


                //Get Machines
                using (SqlCommand cmd = new SqlCommand(

                        "SELECT S.MachineID, M.MachineArabicName, M.MachineEnglishName, M.MachineWork, M.MachineHourCosts, S.MachineWorkHours " +
                        "FROM Production.StageMachines AS [S] INNER JOIN Production.Machines AS [M] ON S.MachineID = M.MachineID " +
                        "WHERE S.StageID = @StageID", clsMain.CN))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@StageID", txtSerial.Text);


                    using (SqlDataReader Reader = cmd.ExecuteReader())
                    {
                        if (Reader.HasRows)
                        {
                            while (Reader.Read())
                            {
                                dgvMachines.Rows.Add();
                                dgvMachines.Rows[dgvMachines.RowCount - 1].Cells[0].Value = Reader[0].ToString();
                                dgvMachines.Rows[dgvMachines.RowCount - 1].Cells[1].Value = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? Reader[1].ToString() : Reader[2].ToString();
                                dgvMachines.Rows[dgvMachines.RowCount - 1].Cells[2].Value = Reader[3].ToString();
                                dgvMachines.Rows[dgvMachines.RowCount - 1].Cells[3].Value = Reader[4].ToString();
                                dgvMachines.Rows[dgvMachines.RowCount - 1].Cells[4].Value = Reader[5].ToString();
                            }
                        }

                        Reader.Close(); Reader.Dispose();
                    }
                }


                // Reached only when every read succeeded. An exception skips it, and the catch
                // blocks set lookup mode explicitly instead of toggling.
                SwitchingObjects();
                clsFunctions.SetControlFocus(txtArabicName);
            }
            catch (SqlException Ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                "Error number:  " + Ex.Number + "\n\r" +
                "Error source:  " + Ex.Source + "\n\r" +
                "Error description:  " + Ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Releases the record that btnOkay_Click protected just before calling this
                // method, since the stage was never opened for editing.
                clsFunctions.ClearMySectionNetworkProtector(this.Name);
                pnlDetails.Enabled = false; pnlGrid.Enabled = false; pnlHead.Enabled = true; btnOkay.Enabled = true; btnSave.Enabled = false; btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                "Error source:  " + ex.Source + "\n\r" +
                "Error description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);
                pnlDetails.Enabled = false; pnlGrid.Enabled = false; pnlHead.Enabled = true; btnOkay.Enabled = true; btnSave.Enabled = false; btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
        }
        
        /// <summary>
        /// Uses btnSave.Enabled as the edit-mode flag. In edit mode, closing asks for confirmation:
        /// Yes releases the record and clears MDI_MainForm.prodStage, and No cancels the close.
        /// Outside edit mode only the reference is cleared.
        /// </summary>
        private void frmProductionStages_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btnSave.Enabled)
            {
                DialogResult ClosingMessage;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    ClosingMessage = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    ClosingMessage = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning); 
                }

                if (ClosingMessage == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.prodStage = null;
                }
                else { e.Cancel = true; return; }
            }
            else { MDI_MainForm.prodStage = null; }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these shortcuts reach the form whichever control
        /// has focus. Each one fires its button only if that button is enabled, so the shortcuts
        /// follow the current mode; Escape clears in edit mode and otherwise closes the form.
        /// </summary>
        private void frmProductionStages_KeyDown(object sender, KeyEventArgs e)
        {
            //Keys for Grid
            if (e.KeyCode == Keys.F4)
            {
                CustomizeGrid();
            }
            else if (e.KeyCode == Keys.F6)
            { if (btnDelete.Enabled) { btnDelete.PerformClick(); } }

            // A separate if chain from the F4/F6 one above. A key can match only one branch, so
            // the split has no effect.
            if (e.KeyCode == Keys.F2)
            { if (btnSave.Enabled) { btnSave.PerformClick(); } }
            else if (e.KeyCode == Keys.F5)
            { if (btnOkay.Enabled) { btnOkay.PerformClick(); } }
            else if (e.KeyCode == Keys.Escape)
            {
                if (btnClear.Enabled) { btnClear.PerformClick(); }
                else { btnExit.PerformClick(); }
            }
        }

        private void CustomizeGrid()
        {
            ResizeEmploymentGrid();
            ResizeMachinesGrid();
        }

        /// <summary>
        /// Sets each column's width from its percentage, truncated to whole pixels. For a 600-pixel
        /// grid, column 1 gets (int)(600 × 0.30) = 180. The array value is formatted and parsed
        /// back with the current culture, which returns the same number for these whole values.
        /// </summary>
        private void ResizeEmploymentGrid()
        {
            if (dgvEmployment.ColumnCount > 0)
            { foreach (DataGridViewColumn S in dgvEmployment.Columns) { S.Width = (int)(dgvEmployment.Width * (double.Parse(EmploymentGridSizes[S.Index].ToString()) / 100)); } }
        }

        private void ResizeMachinesGrid()
        {
            if (dgvMachines.ColumnCount > 0)
            { foreach (DataGridViewColumn S in dgvMachines.Columns) { S.Width = (int)(dgvMachines.Width * (double.Parse(MachinesGridSizes[S.Index].ToString()) / 100)); } }
        }
        
        /// <summary>
        /// Validates the key and the name for the active language, then saves the master row and
        /// replaces both child lists inside one transaction. It commits, then clears the form back
        /// to lookup mode. On any exception it rolls back and leaves the form in edit mode with its
        /// data, so the user can retry.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SqlTransaction trans = null;

            //StageCost
            if (txtStageCost.Text.Trim() == "" || double.Parse(txtStageCost.Text) <= 0)
            { txtStageCost.SetDefault(); }

            //Check NULL Serial
            if (txtSerial.Text.Trim() == "")
            {
                // Each message branch returns by itself; the language decides only the text and
                // the right-to-left options.
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود مرحلة الإنتاج.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, 
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Employment's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //Check ArabicName
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم مرحلة الإنتاج.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, 
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtArabicName); return;
                }
            }
            //Check EnglishName
            else
            {
                if (txtEnglishName.Text.Trim() == "")
                {
                    MessageBox.Show("Sorry, you have to write Employment's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    clsFunctions.SetControlFocus(txtEnglishName); return;
                }
            }

            //StageCost
            if (txtStageCost.Text.Trim() == "" || double.Parse(txtStageCost.Text) <= 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... تحديد تكلفة عمل الشهر للمرحلة الإنتاج.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, 
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify month cost.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // No return follows this warning, so execution continues into the transaction
                // below.
                txtStageCost.Focus();
            }

            try
            {
                // Every command below is created with trans. SqlClient refuses to execute a
                // command without the transaction while a local transaction is pending on its
                // connection.
                trans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);

                //Save Master Data
                using (SqlCommand cmd = new SqlCommand("[Production].[sp_ProductionStages]", clsMain.CN,trans))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Sends the three detail boxes as text; whether the stage is inserted or
                    // updated is left to the procedure.
                    cmd.Parameters.AddWithValue("@ProsessType", 1);
                    cmd.Parameters.AddWithValue("@StageID", txtSerial.Text);
                    cmd.Parameters.AddWithValue("@StageArabicName", txtArabicName.Text);
                    cmd.Parameters.AddWithValue("@StageEnglishName", txtEnglishName.Text);
                    cmd.Parameters.AddWithValue("@StageCost", txtStageCost.Text);

                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }


                //Prepare Employment for saving
                using (SqlCommand cmd = new SqlCommand("DELETE FROM [Production].[StageEmployment] WHERE [StageID] = @StageID", clsMain.CN,trans))
                {
                    // The child rows are replaced wholesale: all stored employment lines for the
                    // stage are deleted, then each grid row is inserted again. An empty grid
                    // therefore leaves the stage with no employment lines.
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@StageID", txtSerial.Text);

                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                //Save Employment Data
                foreach (DataGridViewRow R in dgvEmployment.Rows)
                {
                    using (SqlCommand cmd = new SqlCommand("[Production].[sp_InsertStageEmployment]", clsMain.CN,trans))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@StageID", txtSerial.Text);
                        // Only the ID (cell 0) and the count (cell 4) are stored. The name, work
                        // and hour-cost cells are display copies taken from the lookup.
                        cmd.Parameters.AddWithValue("@EmploymentID", R.Cells[0].Value);
                        cmd.Parameters.AddWithValue("@EmployeesCount", R.Cells[4].Value);
                        

                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }
                }


                //Prepare Machines for saving
                using (SqlCommand cmd = new SqlCommand("DELETE FROM [Production].[StageMachines] WHERE [StageID] = @StageID", clsMain.CN,trans))
                {
                    // The same delete-then-reinsert for machine lines, in the same transaction, so
                    // a failure here also rolls back the master and employment changes.
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@StageID", txtSerial.Text);

                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                //Save Machines Data
                foreach (DataGridViewRow R in dgvMachines.Rows)
                {
                    using (SqlCommand cmd = new SqlCommand("[Production].[sp_InsertStageMachines]", clsMain.CN,trans))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@StageID", txtSerial.Text);
                        cmd.Parameters.AddWithValue("@MachineID", R.Cells[0].Value);
                        // Cell 4 holds the work hours, which the user may have changed from the
                        // machine's default before adding the line.
                        cmd.Parameters.AddWithValue("@MachineWorkHours", R.Cells[4].Value);


                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }
                }



                //Commit Transaction
                trans.Commit();

                //Clear before close to protect form from renew
                btnClear.PerformClick();
            }
            catch (SqlException Ex)
            {
                //RollBack
                if (trans != null) { trans.Rollback(); }

                // SQL Server raises 2627 for a duplicate value under a primary key or unique
                // constraint. The transaction is already rolled back, and the form stays in edit
                // mode.
                if (Ex.Number == 2627)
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

                // SQL Server raises 2601 for a duplicate key in a unique index; after the message,
                // focus returns to the Arabic name.
                if (Ex.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود مرحلة الإنتاج آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس مرحلة الإنتاج الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same Employmentancy Employment's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    clsFunctions.SetControlFocus(txtArabicName);
                    return;
                }

                //Other SQL Server errors
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                 "Error number:  " + Ex.Number + "\n\r" +
                 "Error source:  " + Ex.Source + "\n\r" +
                 "Error description:  " + Ex.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                //RollBack
                if (trans != null) { trans.Rollback(); }
                // Any other failure, including a cell value the insert calls cannot send, ends
                // here after the rollback.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                "Error source:  " + Ex.Source + "\n\r" +
                "Error description:  " + Ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the stage through the procedure's process type 2. It does not use a transaction,
        /// and child rows are not deleted here.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود مرحلة الإنتاج.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, 
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Employment's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                clsFunctions.SetControlFocus(txtSerial); return;
            }

            //Confirmation of the deletion operation
            try
            {
                // Starts as Cancel, so if the language matches neither branch, nothing is deleted.
                DialogResult DeleteMessage = DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    DeleteMessage = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    DeleteMessage = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                if (DeleteMessage == DialogResult.Yes)
                {

                    //Delete Master Data
                    using (SqlCommand cmd = new SqlCommand("[Production].[sp_ProductionStages]", clsMain.CN))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@ProsessType", 2);
                        cmd.Parameters.AddWithValue("@StageID", txtSerial.Text);

                        cmd.ExecuteNonQuery();
                    }
                }
                // Runs whether or not the user confirmed, so answering No also clears the form and
                // returns to lookup mode.
                btnClear.PerformClick();
            }
            catch (SqlException Ex)
            {
                // SQL Server raises 547 for a foreign key or check constraint conflict. The method
                // returns before the clear, leaving the stage open.
                if (Ex.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Error, 
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    return;
                }

                //Other SQL Server errors
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                "Error number:  " + Ex.Number + "\n\r" +
                "Error source:  " + Ex.Source + "\n\r" +
                "Error description:  " + Ex.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                "Error source:  " + ex.Source + "\n\r" +
                "Error description:  " + ex.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles keys in the stage key box: Enter opens the stage as if Okay were clicked, and F1
        /// opens a search over the stage table.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { btnOkay.PerformClick(); return; }

            //Search
            if (e.KeyCode == Keys.F1)
            {
                // The search form receives txtSerial, the table, the name column for the active
                // language and the key column to return.
                frmSearch S = new frmSearch(txtSerial);
                S.TableName = TableName;
                S.SearchField = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "StageArabicName" : "StageEnglishName";
                S.ReturnField = PKName;

                //Define the other specification of the form
                S.Text = "بحث مراحل الانتاج";
                S.ShowDialog();
            }
        }
        
        /// <summary>
        /// Re-applies the percentage widths whenever the grid panel changes size, so the columns
        /// track the window.
        /// </summary>
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            CustomizeGrid();
        }


        /// <summary>
        /// Opens the stage in txtSerial for editing. An empty key is rejected, and if ProtectRecord
        /// returns false the form stays in lookup mode with focus on the key.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            //Check NULL ID
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود مرحلة الإنتاج.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Employment's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }


            //Protect this net to assure that user take this record to modification
            if (!clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true))
            { clsFunctions.SetControlFocus(txtSerial); return; }

            // ProtectRecord has already succeeded at this point, and ViewData's error handlers
            // release it again if loading fails.
            ViewData();
            // Sends Shift+Tab through SendKeys.Send, which does not wait for the keystroke to be
            // processed.
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);
        }

        private void btnExit_Click(object sender, EventArgs e)
        { this.Close(); }


        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            // Only in lookup mode: while a stage is open, its key is not replaced.
            if (btnOkay.Enabled && dgvEmployment.Rows.Count > 0)
            {
                txtSerial.Text = dgvEmployment.CurrentRow.Cells[0].Value.ToString();
                btnOkay.PerformClick();
                txtSerial.Text = dgvEmployment.CurrentRow.Cells[0].Value.ToString();
                clsFunctions.SetControlFocus(txtArabicName);
            }
        }

        /// <summary>
        /// Runs on every focus arrival, replacing any typed key with a new one. To open an existing
        /// stage, type the key after the box has focus, or pick it with F1.
        /// </summary>
        private void txtID_Enter(object sender, EventArgs e)
        {
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }

        /// <summary>
        /// F1 searches the employment cost table. Enter looks up the typed employment ID and fills
        /// the detail boxes; the designer marks the name, work and hour-cost boxes read-only, so
        /// this lookup is the only way they get filled.
        /// </summary>
        private void txtEmploymentID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                frmSearch S = new frmSearch(txtEmploymentID);
                S.TableName = "Production.EmploymentCosts";
                S.SearchField = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "EmploymentArabicName" : "EmploymentEnglishName";
                S.ReturnField = "EmploymentID";

                //Define the other specification of the form
                S.Text = "بحث تكاليف العمالة";
                S.ShowDialog();
                return;
            }

            // The parameter takes the raw text of the ID box.
            if (e.KeyCode == Keys.Return)
            {

                //Get Master Data
                using (SqlCommand cmd = new SqlCommand("SELECT EmploymentArabicName, EmploymentEnglishName, EmploymentWork, EmploymentHourCost FROM Production.EmploymentCosts WHERE EmploymentID = @EmploymentID", clsMain.CN))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@EmploymentID", txtEmploymentID.Text);

                    using (SqlDataReader Reader = cmd.ExecuteReader())
                    {
                        if (Reader.Read())
                        {
                            // The name follows the active language. Focus then moves to the worker
                            // count, the only value the user supplies for the line.
                            txtEmploymentName.Text = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? Reader[0].ToString() : Reader[1].ToString();
                            txtEmploymentWork.Text = Reader[2].ToString();
                            txtEmploymentHourCost.Text = Reader[3].ToString();
                            txtEmploymentCount.Focus();
                        }
                        else
                        {
                            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                            {
                                MessageBox.Show("عفواً .. لم يتم الحصول على معلومات للبحث المطلوب", "التحقق من البيانات",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show("Sorry .. data has not been found", "Data Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            // An unknown ID clears the whole entry row, which keeps a stale name
                            // or cost from being added under it.
                            btnClearEmployment.PerformClick();
                        }

                        Reader.Close(); Reader.Dispose(); 
                    }
                }

                // Runs after both the found and the not-found branch.
                SendKeys.Send("+{TAB}");
            }
        }

        /// <summary>
        /// Mirrors the employment lookup for machines: F1 searches the machine table, and Enter
        /// fills the name, work, default hours and hour cost for the typed ID.
        /// </summary>
        private void txtMachineID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                frmSearch S = new frmSearch(txtMachineID);
                S.TableName = "Production.Machines";
                S.SearchField = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "MachineArabicName" : "MachineEnglishName";
                S.ReturnField = "MachineID";

                //Define the other specification of the form
                S.Text = "بحث الماكينات";
                S.ShowDialog();
                return;
            }

            if (e.KeyCode == Keys.Return)
            {

                //Get Master Data
                using (SqlCommand cmd = new SqlCommand("SELECT MachineArabicName, MachineEnglishName, MachineWork, MachineWorkHour, MachineHourCosts FROM Production.Machines WHERE MachineID = @MachineID", clsMain.CN))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@MachineID", txtMachineID.Text);

                    using (SqlDataReader Reader = cmd.ExecuteReader())
                    {
                        if (Reader.Read())
                        {
                            txtMachineName.Text = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? Reader[0].ToString() : Reader[1].ToString();
                            txtMachineWork.Text = Reader[2].ToString();
                            // The machine's stored work hours are only a starting value; the
                            // designer leaves this box editable, and focus goes there for
                            // adjustment.
                            txtMachineWorkHour.Text = Reader[3].ToString();
                            txtMachineHourCost.Text = Reader[4].ToString();
                            txtMachineWorkHour.Focus();
                        }
                        else
                        {
                            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                            {
                                MessageBox.Show("عفواً .. لم يتم الحصول على معلومات للبحث المطلوب", "التحقق من البيانات",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            }
                            else
                            {
                                MessageBox.Show("Sorry .. data has not been found", "Data Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            btnClearMachine.PerformClick();
                        }

                        Reader.Close(); Reader.Dispose();  
                    }
                }

                SendKeys.Send("+{TAB}");
            }
        }

        /// <summary>
        /// Sums hour cost × count over the employment lines and hour cost × work hours over the
        /// machine lines, reading cells 3 and 4 of each row. Both cells must hold text that parses
        /// with the current culture. Empty grids give 0.
        /// </summary>
        private double CalculateTotalCost()
        {
            double TotEmploymentCost = 0;
            double TotMachineCost = 0;
            foreach(DataGridViewRow R in dgvEmployment.Rows)
            {
                // For example, a line with hour cost 25 and 4 workers adds 100, and a machine at
                // 40 per hour for 8 hours adds 320, for a total of 420.
                TotEmploymentCost += double.Parse(R.Cells[3].Value.ToString()) * double.Parse(R.Cells[4].Value.ToString());
            }

            foreach (DataGridViewRow R in dgvMachines.Rows)
            {
                TotMachineCost += double.Parse(R.Cells[3].Value.ToString()) * double.Parse(R.Cells[4].Value.ToString());
            }

            return TotEmploymentCost + TotMachineCost;
        }

        /// <summary>
        /// Requires all five entry boxes to be non-empty, appends the line and recomputes the stage
        /// cost. The count is not parsed here, so a non-numeric count first fails in
        /// CalculateTotalCost.
        /// </summary>
        private void btnAddEmployment_Click(object sender, EventArgs e)
        {
            if (txtEmploymentID.Text.Trim() == "" || txtEmploymentName.Text.Trim() == "" || txtEmploymentWork.Text.Trim() == ""
                || txtEmploymentHourCost.Text.Trim() == "" || txtEmploymentCount.Text.Trim() == "")
            {
                #region Translating
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً .. لم تكتمل البيانات لاعتماد البيان الحالي في مرحلة الانتاج",
                            "التحقق من البيانات", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show("Sorry .. data hasn't been completed, so you can not commit the current row in the production stage",
                                "Data Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                #endregion
                txtEmploymentID.Focus();
                return;
            }


            // There is no check for an ID already in the grid, so the same employment can be added
            // twice as separate rows.
            dgvEmployment.Rows.Add();
            dgvEmployment.Rows[dgvEmployment.RowCount - 1].Cells[0].Value = txtEmploymentID.Text;
            dgvEmployment.Rows[dgvEmployment.RowCount - 1].Cells[1].Value = txtEmploymentName.Text;
            dgvEmployment.Rows[dgvEmployment.RowCount - 1].Cells[2].Value = txtEmploymentWork.Text;
            dgvEmployment.Rows[dgvEmployment.RowCount - 1].Cells[3].Value = txtEmploymentHourCost.Text;
            dgvEmployment.Rows[dgvEmployment.RowCount - 1].Cells[4].Value = txtEmploymentCount.Text;

            // Overwrites any stage cost the user typed by hand with the total computed from all
            // lines.
            txtStageCost.Text = CalculateTotalCost().ToString();

            btnClearEmployment.PerformClick();
            txtEmploymentID.Focus();
        }

        /// <summary>
        /// Checks the ID, name, work and hour cost; the work-hours box is not among the fields
        /// tested here.
        /// </summary>
        private void btnAddMachine_Click(object sender, EventArgs e)
        {
            if (txtMachineID.Text.Trim() == "" || txtMachineName.Text.Trim() == "" || txtMachineWork.Text.Trim() == ""
                || txtMachineHourCost.Text.Trim() == "")
            {
                #region Translating
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً .. لم تكتمل البيانات لاعتماد البيان الحالي في مرحلة الانتاج",
                            "التحقق من البيانات", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MessageBox.Show("Sorry .. data hasn't been completed, so you can not commit the current row in the production stage",
                                "Data Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                #endregion
                txtMachineID.Focus();
                return;
            }


            dgvMachines.Rows.Add();
            dgvMachines.Rows[dgvMachines.RowCount - 1].Cells[0].Value = txtMachineID.Text;
            dgvMachines.Rows[dgvMachines.RowCount - 1].Cells[1].Value = txtMachineName.Text;
            dgvMachines.Rows[dgvMachines.RowCount - 1].Cells[2].Value = txtMachineWork.Text;
            dgvMachines.Rows[dgvMachines.RowCount - 1].Cells[3].Value = txtMachineHourCost.Text;
            dgvMachines.Rows[dgvMachines.RowCount - 1].Cells[4].Value = txtMachineWorkHour.Text;

            // Same recalculation as for employment lines; the total covers both grids.
            txtStageCost.Text = CalculateTotalCost().ToString();

            btnClearMachine.PerformClick();
            txtMachineID.Focus();
        }

        /// <summary>
        /// Sets every machine entry box to an empty string rather than its "0" DefaultText, then
        /// returns focus to the ID for the next line.
        /// </summary>
        private void btnClearMachine_Click(object sender, EventArgs e)
        {
            txtMachineID.Text = "";
            txtMachineName.Text = "";
            txtMachineWork.Text = "";
            txtMachineWorkHour.Text = "";
            txtMachineHourCost.Text = "";
            txtMachineID.Focus();
        }

        /// <summary>
        /// Sets every employment entry box to an empty string, then returns focus to the ID for the
        /// next line.
        /// </summary>
        private void btnClearEmployment_Click(object sender, EventArgs e)
        {
            txtEmploymentID.Text = "";
            txtEmploymentName.Text = "";
            txtEmploymentWork.Text = "";
            txtEmploymentHourCost.Text = "";
            txtEmploymentCount.Text = "";
            txtEmploymentID.Focus();
        }

        /// <summary>
        /// The grid is read-only, but AllowUserToDeleteRows is left at its default, so a user can
        /// delete a line with the Delete key. This handler then keeps txtStageCost equal to the
        /// total of the remaining lines.
        /// </summary>
        private void dgvEmployment_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            txtStageCost.Text = CalculateTotalCost().ToString();
        }

        /// <summary>
        /// Same recalculation when machine lines are removed.
        /// </summary>
        private void dgvMachines_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            txtStageCost.Text = CalculateTotalCost().ToString();
        }
    }
}
