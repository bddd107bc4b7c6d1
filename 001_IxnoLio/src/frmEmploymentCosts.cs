/*
 * Manages employment cost records: a code, Arabic and English names, a work text, and hour, day
 * and month costs. Each database change goes through the stored procedure
 * [Production].[sp_EmploymentCosts], with @ProsessType choosing the action: 4 reads one record, 1
 * saves and 2 deletes. The form has two modes, switched by SwitchingObjects. In lookup mode the
 * code box, grid and Okay are active. Okay, Enter in the code box or a grid double-click checks
 * the code, calls clsFunctions.ProtectRecord and then ViewData, which moves to edit mode. Save,
 * Delete and Clear all end in btnClear_Click, which calls ClearMySectionNetworkProtector and goes
 * back to lookup mode; the grid is then reloaded.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

//Custom
using System.Data.SqlClient;
using System.Data;

namespace IxnoLio
{
    public partial class frmEmploymentCosts : Form
    {
        #region Global table Name, PK Name
        /// <summary>
        /// GenerateNewID and the search form receive these two values. FillGrid writes the table
        /// name into its own query text, so changing TableName does not change what the grid reads.
        /// </summary>
        private const string TableName = "Production.EmploymentCosts";
        private const string PKName = "EmploymentID";
        #endregion
        /// <summary>
        /// Percent widths for the grid columns, looked up by column index. The six entries match
        /// the six columns that either FillGrid query returns, so the query must not return more
        /// than six columns. They add up to 95, which leaves a small margin inside the grid.
        /// </summary>
        private double[] GridSizes = new double[]{10, 30, 25, 10, 10, 10};

        #region Constructor
        public frmEmploymentCosts()
        {


            // The thread culture picked here applies to the UI thread from this point on,
            // including after the form closes. double.Parse in btnSave_Click and CustomizeGrid
            // uses it.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {

                CultureInfo elGR = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = elGR;




            }
            else
            {
                CultureInfo elGR = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = elGR;


            }






            InitializeComponent();






        }


        #endregion

        #region Showing Before forming
        /// <summary>
        /// The title comes from the language setting instead of resources. The panels start in the
        /// same state that SwitchingObjects treats as lookup mode.
        /// </summary>
        private void frmEmploymentCosts_Load(object sender, EventArgs e)
        {

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                //Change Form language
                this.Text = "بيانات تكلفة العمالة";
                this.lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                this.Text = "Employment Costs Details";
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                this.lblTitle.Text = this.Text;
            }
            //Set focus
            this.pnlHead.Enabled = true;
            // With the details panel disabled, the first SwitchingObjects call (made from
            // ViewData) takes its branch that enables editing.
            this.pnlDetails.Enabled = false;
            this.pnlGrid.Enabled = true;
            
            //Others
            this.FillGrid();
            
            // Each time txtSerial is entered, txtID_Enter replaces its text with a generated ID.
            clsFunctions.SetControlFocus(txtSerial);




        }
        #endregion

        #region Buttons area
        /// <summary>
        /// ClearMySectionNetworkProtector takes the same this.Name key that btnOkay_Click passes to
        /// ProtectRecord. SwitchingObjects only toggles the mode, so this handler relies on being
        /// called in edit mode. Clear is enabled only in that mode, and Escape presses it only when
        /// it is enabled.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.ClearTextes();

            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            this.SwitchingObjects();
            clsFunctions.SetControlFocus(txtSerial);







        }
        /// <summary>
        /// Only the direct children of pnlDetails are blanked, so txtSerial in pnlHead keeps its
        /// code. The cost boxes become empty, not their "0" DefaultText; btnSave_Click turns an
        /// empty cost back into the default before it checks the value.
        /// </summary>
        private void ClearTextes()
        {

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
        /// Toggles between two modes, using pnlDetails.Enabled as the current state. Lookup mode
        /// enables the head, the grid and Okay, and disables the details, Save, Clear and Delete.
        /// Edit mode is the reverse. Calling it twice returns to the starting mode, so every call
        /// must match the mode the form is actually in. FormClosing and the form's KeyDown read
        /// btnSave.Enabled to tell which mode is active.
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
            else if (pnlDetails.Enabled == false)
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
        /// Used to get all fields on datatbase and bind it to each control
        /// </summary>
        private void ViewData()
        {

            // The code is sent as text with @ProsessType 4. Both outcomes move the form to edit
            // mode. If no row is found, the typed code is treated as a new record and the details
            // keep whatever ClearTextes left in them.
            try
            {
                using (SqlCommand cmd = new SqlCommand("[Production].[sp_EmploymentCosts]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProsessType", 4);
                    cmd.Parameters.AddWithValue("@EmploymentID", txtSerial.Text);
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.HasRows == false)
                        {
                            reader.Close();
                            reader.Dispose();
                            this.SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                        else
                        {


                            reader.Read();
                            // Null checks use column positions 1 to 6, but values are read by
                            // column name. The procedure's result must therefore keep the order:
                            // code, Arabic name, English name, work, hour, day and month cost. A
                            // null column leaves that box's previous text.
                            if (!reader.IsDBNull(1))
                                this.txtArabicName.Text = reader["EmploymentArabicName"].ToString();

                            if (!reader.IsDBNull(2))
                                this.txtEnglishName.Text = reader["EmploymentEnglishName"].ToString();

                            if (!reader.IsDBNull(3))
                                this.txtWork.Text = reader["EmploymentWork"].ToString();

                            if (!reader.IsDBNull(4))
                                this.txtHourCost.Text = reader["EmploymentHourCost"].ToString();

                            if (!reader.IsDBNull(5))
                                this.txtDayCost.Text = reader["EmploymentDayCost"].ToString();
                            if (!reader.IsDBNull(6))
                                this.txtMonthCost.Text = reader["EmploymentMonthCost"].ToString();
           


                            reader.Close();
                            reader.Dispose();

                            // Edit mode begins only after the reader is closed, so the fields are
                            // filled before the user can edit them.
                            this.SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);




                        }
                    }
                    cmd.Dispose();
                }











            }
            catch (SqlException sqlerr)
            {
                // Lookup mode is set field by field instead of calling SwitchingObjects. The
                // exception may happen before or after the switch, and a toggle would then leave
                // the wrong mode. The protector for this form is also released.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r" +
                "\n\rError number:  " + sqlerr.Number + "\n\rError source:  " + sqlerr.Source + "\n\rError description:  " +
                sqlerr.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                //Disable panel for enable repeating the saving process
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;

            }
            catch (Exception err)
            {
                // Handles any other exception the same way as the SQL case: it releases the
                // protector and forces lookup mode.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r" +
                "\n\rError source:  " + err.Source + "\n\rError description:  " + err.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                //Disable panel for enable repeating the saving process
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

        #region Form Events related with operations and sceurlity
        /// <summary>
        /// btnSave.Enabled marks edit mode. Only in that mode does closing ask for confirmation and
        /// call ClearMySectionNetworkProtector. MDI_MainForm.empCost is set to null whenever the
        /// close goes ahead.
        /// </summary>
        private void frmEmploymentCosts_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (this.btnSave.Enabled == true)
            {
                DialogResult res;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    res = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    res = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }

                if (res == DialogResult.Yes)
                {
                    //Unlock
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);




                    MDI_MainForm.empCost = null;

                }
                else
                {
                    // Answering No cancels the close, and empCost and the record state stay as
                    // they were.
                    e.Cancel = true;
                }
            }
            else
            {
                MDI_MainForm.empCost = null;
            }
        }

        /// <summary>
        /// This event occurs before catch pressed key by form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmEmploymentCosts_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview (set in the designer) sends these keys here before the focused control
            // sees them. The first else belongs to the inner btnClear test and the second to the
            // Escape test. Escape therefore returns to lookup mode while editing and closes the
            // form otherwise. F2 and F6 work only in edit mode, F5 only in lookup mode, and F4
            // always resizes the columns.
            if (e.KeyCode == Keys.Escape)
                if (btnClear.Enabled == true)
                    btnClear.PerformClick();
                else
                    btnExit.PerformClick();
            else if (e.KeyCode == Keys.F2 && btnSave.Enabled == true)
                btnSave.PerformClick();
            else if (e.KeyCode == Keys.F5 && btnOkay.Enabled == true)
                btnOkay.PerformClick();
            else if (e.KeyCode == Keys.F4)
                this.CustomizeGrid();
            else if(e.KeyCode == Keys.F6)
            {
                if (btnDelete.Enabled == true)
                    btnDelete.PerformClick();
            }



        }
        #endregion

        #region General procedures

        private void CustomizeGrid()
        {


            // The grid has no columns until FillGrid binds data, so a pnlGrid resize during
            // startup skips the resizing.
            if (dgv.ColumnCount > 0)
            {

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                     
                        // Width is dgv.Width times the percent, cut to an integer. For example, a
                        // grid 800 wide gives 80, 240, 200, 80, 80 and 80. Index is the position
                        // in the column collection, so a user moving columns does not change which
                        // width a column gets.
                        foreach (DataGridViewColumn dgvCol in dgv.Columns)
                            dgvCol.Width = (int)(dgv.Width * (double.Parse(GridSizes[dgvCol.Index].ToString()) / 100));
                    


                }
                else
                {
                    foreach (DataGridViewColumn dgvCol in dgv.Columns)
                        dgvCol.Width = (int)(dgv.Width * (double.Parse(GridSizes[dgvCol.Index].ToString()) / 100));
                }
            }
        }

        /// <summary>
        /// Grid related with the bank data for showing and editing
        /// </summary>
        private void FillGrid()
        {

            // Both languages select EmploymentID as the first column, which dgv_DoubleClick reads
            // through Cells[0]. The names and sort order follow the language, so the other
            // language's name is not shown in the grid.
            string cmd;

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {

                cmd = "SELECT [EmploymentID] AS [كود تكلفة العمالة], [EmploymentArabicName] AS [اسم تكلفة العمالة], [EmploymentWork] AS [طبيعة العمل], [EmploymentHourCost] AS [تكلفة الساعة], [EmploymentDayCost] AS [تكلفة اليوم], [EmploymentMonthCost] AS [تكلفة الشهر] " +
                      "FROM Production.EmploymentCosts " +
                      "ORDER BY [EmploymentArabicName]";
            }
            else
            {
                cmd = "SELECT [EmploymentID] AS [Employment ID], [EmploymentEnglishName] AS [Employment Name], [EmploymentWork] AS [Employment Work], [EmploymentHourCost] AS [Hour Cost], [EmploymentDayCost] AS [Day Cost], [EmploymentMonthCost] AS [Month Cost] " +
                      "FROM Production.EmploymentCosts " +
                      "ORDER BY [EmploymentEnglishName]";
            }


            //Instance from dataset
            using (DataSet ds = new DataSet())
            {

                //Instance from data adpater
                using (SqlDataAdapter dapt = new SqlDataAdapter(cmd, clsMain.CN))
                {
                    //Fill dataset from data adapter
                    dapt.Fill(ds);

                    //Fill grid from database
                    this.dgv.DataSource = ds.Tables[0];

                    //Refresh the grid
                    this.dgv.Refresh();



                    dapt.Dispose();
                }
                ds.Dispose();
            }

        }





        #endregion



        #region Functionality

        #region Operations procedures
        /// <summary>
        /// Checks run in this order: the code, then the name for the current language only, then
        /// the hour, day and month costs. Each failure shows a warning and returns, leaving the
        /// form in edit mode. The name in the other language may be empty.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            // An empty or non-positive cost is reset to the box's DefaultText, which is "0" in the
            // designer. The later checks therefore still see 0 and warn. double.Parse follows the
            // thread culture set in the constructor.
            if (txtHourCost.Text.Trim() == "" || double.Parse(txtHourCost.Text) <= 0)
                this.txtHourCost.SetDefault();

            if (this.txtMonthCost.Text.Trim() == "" || double.Parse(this.txtMonthCost.Text) <= 0)
                this.txtMonthCost.SetDefault();

            if (txtDayCost.Text.Trim() == "" || double.Parse(this.txtDayCost.Text) <= 0)
                txtDayCost.SetDefault();
                        



            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود تكلفة العمالة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Employment's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم تكلفة العمالة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtArabicName);
                    return;
                }
            }
            else
            {
                if (txtEnglishName.Text.Trim() == "")
                {
                    MessageBox.Show("Sorry, you have to write Employment's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    clsFunctions.SetControlFocus(txtEnglishName);
                    return;
                }
            }

            // Example: an hour cost of "-5" was reset to "0" above, so this test sees 0, warns and
            // puts focus back on the hour box.
            if (txtHourCost.Text.Trim() == "" || double.Parse(this.txtHourCost.Text) <= 0)
            {


                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد تكلفة عمل الساعة للتكلفة العمالة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify mashine hour cost.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }


                this.txtHourCost.Focus();
                return;
                

            }
            if (txtDayCost.Text.Trim() == "" || double.Parse(this.txtDayCost.Text) <= 0)
            {

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد تكلفة عمل اليوم للتكلفة العمالة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify Employment day cost.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                txtDayCost.Focus();
                return;
            }
            if (this.txtMonthCost.Text.Trim() == "" || double.Parse(this.txtMonthCost.Text) <= 0)
            {

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... تحديد تكلفة عمل الشهر للتكلفة العمالة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify month cost.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                this.txtMonthCost.Focus();
                return;
            }



            try
            {
                SqlCommand cmd;



                cmd = new SqlCommand("[Production].[sp_EmploymentCosts]", clsMain.CN);
                cmd.CommandType = CommandType.StoredProcedure;
                // @ProsessType 1 sends every value as the box's text, including the costs. The
                // server converts the cost strings, not the doubles parsed above.
                cmd.Parameters.AddWithValue("@ProsessType", 1);
                cmd.Parameters.AddWithValue("@EmploymentID", txtSerial.Text);
                cmd.Parameters.AddWithValue("@EmploymentArabicName", txtArabicName.Text);
                cmd.Parameters.AddWithValue("@EmploymentEnglishName", txtEnglishName.Text);
                cmd.Parameters.AddWithValue("@EmploymentWork", txtWork.Text);
                cmd.Parameters.AddWithValue("@EmploymentHourCost", txtHourCost.Text);
                cmd.Parameters.AddWithValue("@EmploymentDayCost", txtDayCost.Text);
                cmd.Parameters.AddWithValue("@EmploymentMonthCost", txtMonthCost.Text);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                // After a successful save, Clear empties the details, releases the protector and
                // returns to lookup mode.
                this.btnClear.PerformClick();


            }
            catch (SqlException err)
            {
                // 2627 is SQL Server's unique or primary key violation and 2601 is a duplicate key
                // in a unique index. Both leave the form in edit mode so the entry can be
                // corrected.
                if (err.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة " +
                            "لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }
                else if (err.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود تكلفة العمالة آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس تكلفة العمالة الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same Employmentancy Employment's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    clsFunctions.SetControlFocus(txtWork);
                    return;
                }
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r" +
                    "\n\rError number:  " + err.Number + "\n\rError source:  " + err.Source + "\n\rError description:  " + err.Message.ToString(),
                    "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r" +
                "\n\rError source:  " + err.Source + "\n\rError description:  " + err.Message.ToString(),
                "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on success and on every early return from the catch blocks, so the grid
                // always shows the table's current contents.
                this.FillGrid();
            }






        }


        private void btnDelete_Click(object sender, EventArgs e)
        {

            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود تكلفة العمالة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Employment's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                clsFunctions.SetControlFocus(txtSerial);
                return;
            }
            else
            {
                try
                {
                    //First, ask the user about deleting confirmation
                    DialogResult res = DialogResult.Cancel;




                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        res = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        res = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    if (res == DialogResult.Yes)
                    {
                        //**Deletion instructions
                        SqlCommand cmd;

                        cmd = new SqlCommand("[Production].[sp_EmploymentCosts]", clsMain.CN);
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.AddWithValue("@ProsessType", 2);
                        cmd.Parameters.AddWithValue("@EmploymentID", txtSerial.Text);
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();

                    }




                    // This runs whether or not the user answered Yes, so declining the delete
                    // still clears the details and returns to lookup mode.
                    this.btnClear.PerformClick();


                }
                catch (SqlException err)
                {
                    // 547 is SQL Server's constraint conflict error, raised when other rows still
                    // refer to this code. The form stays in edit mode.
                    if (err.Number == 547)
                    {
                        //chek if the selected record has relations with others (FK)
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        {
                            MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records",
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                        return;
                    }
                    else
                    {
                        MessageBox.Show("(IxnoLio) detected the following error: \n\r" +
                        "\n\rError number:  " + err.Number + "\n\rError source:  " + err.Source + "\n\rError description:  " + err.Message.ToString(),
                        "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r" +
                    "\n\rError source:  " + err.Source + "\n\rError description:  " + err.Message.ToString(),
                    "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    this.FillGrid();
                }
            }
        }

        #endregion



        #region Other methods








        #region Searching

        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter does the same as Okay. The form's KeyDown does not handle Enter, so the key
            // reaches this handler.
            if (e.KeyCode == Keys.Return)
            {
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                // The search form receives txtSerial, the table, the name column for the current
                // language and the key column to return. Loading the chosen record still needs
                // Enter or F5 after the dialog closes.
                frmSearch sr = new frmSearch(txtSerial);
                sr.TableName = TableName;

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    sr.SearchField = "EmploymentArabicName";
                }
                else
                {
                    sr.SearchField = "EmploymentEnglishName";
                }
                sr.ReturnField = frmEmploymentCosts.PKName;


                //set variables
                sr.Text = "بحث تكلفة العمالة";





                sr.ShowDialog();





            }
        }




        #endregion




        #endregion

        #region User Interface operations
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            this.CustomizeGrid();
        }

        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود تكلفة العمالة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Employment's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // When ProtectRecord returns false, the lookup stops with the form still in lookup
            // mode and focus on the code box.
            if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false)
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            

            this.ViewData();
            // SendKeys.Send does not wait, so this Shift+Tab is handled after the handler returns,
            // which is after the focus call below.
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);


        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// The row's code is written before Okay because btnOkay_Click and ViewData read txtSerial.
        /// It is written again afterwards so the box shows that row's code even if the Okay path
        /// changed the text. If ProtectRecord refuses, the form stays in lookup mode.
        /// </summary>
        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                this.txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                this.btnOkay.PerformClick();
                this.txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                clsFunctions.SetControlFocus(txtArabicName);
            }
        }

        private void txtID_Enter(object sender, EventArgs e)
        {
            // Every time focus enters the box, its text is replaced with a new generated ID. A
            // typed or picked code lasts only until the box is entered again.
            this.txtSerial.Text = clsFunctions.GenerateNewID(frmEmploymentCosts.TableName, frmEmploymentCosts.PKName).ToString();
        }
        #endregion
    }
}
