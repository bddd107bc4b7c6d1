/*
 * Keeps machine records. It lists machines in a grid, opens one by its ID, and saves or deletes it
 * through the [Production].[sp_Machines] procedure. The form moves between two modes that
 * SwitchingObjects toggles. In browse mode the ID box, the grid and Okay are live; in edit mode
 * the detail fields and Save, Clear and Delete are live. Opening runs btnOkay_Click, which checks
 * ProtectRecord and then calls ViewData. Save ends by clicking Clear, as does Delete when no
 * exception occurs, which flips the form back to browse mode, and both reload the grid in a
 * finally block. btnSave.Enabled doubles as the edit-mode flag that the closing handler reads, and
 * every database call shares clsMain.CN.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;

namespace IxnoLio
{
    public partial class frmMachines : Form
    {
        /// <summary>
        /// Used by the F1 search dialog and by GenerateNewID in txtID_Enter. FillGrid's query and
        /// the stored procedure name the table themselves, so changing this does not change what
        /// the grid lists.
        /// </summary>
        private const string TableName = "Production.Machines";
        private const string PKName = "MachineID";

        /// <summary>
        /// Width of each grid column as a percent of the grid width, by column index, matching the
        /// seven columns FillGrid selects in order; together they add up to 95. CustomizeGrid
        /// indexes this array by column index, so the grid must not have more than seven columns or
        /// the lookup throws IndexOutOfRangeException.
        /// </summary>
        private double[] GridSizes = {10, 25, 20, 10, 10, 10, 10};

        public frmMachines()
        {
            // The thread culture is set before InitializeComponent. It governs how double.Parse in
            // btnSave_Click reads the numeric boxes and how ViewData turns reader values into
            // text, for example which decimal separator is used.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo arCulture = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = arCulture;
            }
            else
            {
                CultureInfo enCulture = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = enCulture;
            }
            InitializeComponent();
        }

        #region Form Events

        private void frmMachines_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "بيانات الماكينات";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                this.Text = "Machines Details";
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                lblTitle.Text = this.Text;
            }
            // Starts in browse mode. The disabled detail panel is the state SwitchingObjects reads
            // through pnlDetails.Enabled to decide which way to switch next.
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            pnlGrid.Enabled = true;
            FillGrid();
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Shared way out of edit mode; Save calls it through PerformClick after a commit, and so
        /// does Delete when no exception occurs. It empties the detail boxes and passes this.Name
        /// to ClearMySectionNetworkProtector, the same key btnOkay_Click gives to ProtectRecord. It
        /// then toggles the form back to browse mode; the button is only enabled in edit mode, so
        /// the toggle lands in browse mode.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            SwitchingObjects();
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Only direct children of pnlDetails that are a TextBox or a SmartTextBox are emptied.
        /// Other control types there, and txtSerial in pnlHead, keep their values.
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
        /// Flips between the two modes by reading pnlDetails.Enabled, so the result depends on the
        /// current state and two calls in a row return to the start. Each mode enables exactly the
        /// controls the other disables, which keeps btnSave.Enabled true exactly when the detail
        /// panel is editable.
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
        /// Loads the machine whose ID is in txtSerial and switches to edit mode whether or not a
        /// row came back. With no row the detail boxes keep their current text, so an unknown ID
        /// opens the fields for a new record.
        /// </summary>
        private void ViewData()
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("[Production].[sp_Machines]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The procedure is told the operation by this value: this form passes 4 to
                    // read, 1 to save and 2 to delete.
                    cmd.Parameters.AddWithValue("@ProsessType", 4);
                    cmd.Parameters.AddWithValue("@MachineID", txtSerial.Text);

                    using (SqlDataReader Rd = cmd.ExecuteReader())
                    {
                        if (Rd.HasRows)
                        {
                            Rd.Read();
                            // Nulls are tested by ordinal but values are read by name, so this
                            // relies on the procedure returning columns 1 to 12 in this order. A
                            // null column leaves its box unchanged.
                            if (!Rd.IsDBNull(1))
                            {
                                txtArabicName.Text = Rd["MachineArabicName"].ToString();
                            }
                            if (!Rd.IsDBNull(2))
                            {
                                txtEnglishName.Text = Rd["MachineEnglishName"].ToString();
                            }
                            if (!Rd.IsDBNull(3))
                            {
                                txtCountry.Text = Rd["MachineHomeCountry"].ToString();
                            }
                            if (!Rd.IsDBNull(4))
                            {
                                txtWork.Text = Rd["MachineWork"].ToString();
                            }
                            if (!Rd.IsDBNull(5))
                            {
                                dtpDate.Text = Rd["MachinePurchasingDate"].ToString();
                            }
                            if (!Rd.IsDBNull(6))
                            {
                                txtDate.Text = Rd["MachinePurchasingHijriDate"].ToString();
                            }
                            if (!Rd.IsDBNull(7))
                            {
                                txtPrice.Text = Rd["MachinePurchasingPrice"].ToString();
                            }
                            if (!Rd.IsDBNull(8))
                            {
                                txtWorkHours.Text = Rd["MachineWorkHour"].ToString();
                            }
                            if (!Rd.IsDBNull(9))
                            {
                                txtHourCost.Text = Rd["MachineHourCosts"].ToString();
                            }
                            if (!Rd.IsDBNull(10))
                            {
                                txtDayCost.Text = Rd["MachineDailyCosts"].ToString();
                            }
                            if (!Rd.IsDBNull(11))
                            {
                                txtMonthCost.Text = Rd["MachineMonthlyCosts"].ToString();
                            }
                            if (!Rd.IsDBNull(12))
                            {
                                txtOtherCosts.Text = Rd["OthersCosts"].ToString();
                            }
                            Rd.Close();
                            Rd.Dispose();
                            // The switch comes after the reader is closed, and both branches make
                            // it, so an open that raises no exception always ends in edit mode.
                            SwitchingObjects();

                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                        else
                        {
                            Rd.Close();
                            Rd.Dispose();
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                    }

                    cmd.Dispose();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                                    "Error number:  " + ex.Number + "\n\r" +
                                    "Error source:  " + ex.Source + "\n\r" +
                                    "Error description:  " + ex.Message.ToString(), "View Data - SQL Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                // Browse mode is set control by control here rather than through SwitchingObjects.
                // The toggle's outcome would depend on whether the exception came before or after
                // the switch in the try block.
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
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                                    "Error source:  " + ex.Source + "\n\r" +
                                    "Error description:  " + ex.Message.ToString(), "View Data - SQL Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// btnSave.Enabled stands for edit mode. In edit mode the user must confirm: Yes passes
        /// this.Name to ClearMySectionNetworkProtector and clears MDI_MainForm.machines, while No
        /// sets e.Cancel and the form stays open. In browse mode the form closes without asking and
        /// MDI_MainForm.machines is still cleared.
        /// </summary>
        private void frmMachines_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btnSave.Enabled)
            {
                DialogResult result;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    result = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text,
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                             MessageBoxDefaultButton.Button1,
                                             MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    result = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text,
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
                if (result == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.machines = null;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                MDI_MainForm.machines = null;
            }
        }

        /// <summary>
        /// KeyPreview is true, so these keys reach the form even when a child control has focus.
        /// Each action key clicks its button only if that button is enabled, so shortcuts follow
        /// the same mode rules as the mouse. Escape clears in edit mode and closes the form in
        /// browse mode.
        /// </summary>
        private void frmMachines_KeyDown(object sender, KeyEventArgs e)
        {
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
                    // F4 only recalculates column widths and works in either mode.
                    CustomizeGrid();
                    break;
                case Keys.F6:
                    if (btnDelete.Enabled)
                    {
                        btnDelete.PerformClick();
                    }
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Sets each column's width to its GridSizes percent of the grid's current width, with the
        /// int cast dropping fractions. For an 800-pixel grid, column 1 gets 800 * 25 / 100 = 200
        /// and column 0 gets 80. The ColumnCount check skips the work when nothing is bound yet,
        /// such as a resize before FillGrid runs. Both language branches use the same formula.
        /// </summary>
        private void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        col.Width = (int)(dgv.Width * (double.Parse(GridSizes[col.Index].ToString()) / 100));
                    }
                }
                else
                {
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        col.Width = (int)(dgv.Width * (double.Parse(GridSizes[col.Index].ToString()) / 100));
                    }
                }
            }
        }

        /// <summary>
        /// Rebinds the grid to a fresh query result on every call. Both languages select the same
        /// seven columns in the same order with MachineID first, which dgv_DoubleClick reads as
        /// cell 0 and GridSizes sizes by index. Only the header aliases and the name column differ,
        /// and rows are ordered by the Arabic name in both. Nothing here catches exceptions, so a
        /// failed query reaches the caller, including the finally blocks of Save and Delete.
        /// </summary>
        private void FillGrid()
        {
            string SelectCommand = "";
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                SelectCommand = "SELECT [MachineID] AS [كود الماكينة], [MachineArabicName] AS [اسم الماكينة], [MachineWork] AS [عمل الماكينة], [MachineWorkHour] AS [عدد ساعات العمل], [MachineHourCosts] AS [تكلفة الساعة], [MachineDailyCosts] AS [تكلفة اليوم], [MachineMonthlyCosts] AS [تكلفة الشهر] FROM Production.Machines ORDER BY [MachineArabicName]";
            }
            else
            {
                SelectCommand = "SELECT [MachineID] AS [Machine ID], [MachineEnglishName] AS [Machine Name], [MachineWork] AS [Machine Work], [MachineWorkHour] AS [Work Hours], [MachineHourCosts] AS [Hour Cost], [MachineDailyCosts] AS [Day Cost], [MachineMonthlyCosts] AS [Month Cost] FROM Production.Machines ORDER BY [MachineArabicName]";
            }

            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter da = new SqlDataAdapter(SelectCommand, clsMain.CN))
                {
                    // SqlDataAdapter.Fill opens the connection itself if it is closed and then
                    // leaves it in the state it found it.
                    da.Fill(ds);
                    dgv.DataSource = ds.Tables[0];
                    dgv.Refresh();
                    da.Dispose();
                }
                ds.Dispose();
            }
        }

        /// <summary>
        /// Validates the detail fields, then writes the record inside a transaction. The checks run
        /// in this order and each returns at the first failure: ID present, name present for the
        /// current UI language, then work hours, hour cost, day cost and month cost greater than
        /// zero. These validation returns come before the try, so they leave the grid and the mode
        /// untouched.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // || short-circuits, so double.Parse only runs on non-empty text. An empty or
            // non-positive number is reset through SetDefault first. For price and other costs
            // this is their only check; the later checks stop the save for the other four.
            if (txtWorkHours.Text.Trim() == "" || double.Parse(txtWorkHours.Text) <= 0)
            {
                txtWorkHours.SetDefault();
            }
            if (txtHourCost.Text.Trim() == "" || double.Parse(txtHourCost.Text) <= 0)
            {
                txtHourCost.SetDefault();
            }
            if (txtMonthCost.Text.Trim() == "" || double.Parse(txtMonthCost.Text) <= 0)
            {
                txtMonthCost.SetDefault();
            }
            if (txtPrice.Text.Trim() == "" || double.Parse(txtPrice.Text) <= 0)
            {
                txtPrice.SetDefault();
            }
            if (txtDayCost.Text.Trim() == "" || double.Parse(txtDayCost.Text) <= 0)
            {
                txtDayCost.SetDefault();
            }
            if (txtOtherCosts.Text.Trim() == "" || double.Parse(txtOtherCosts.Text) <= 0)
            {
                txtOtherCosts.SetDefault();
            }

            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الماكينة.", "قيمة فارغة", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Machine's ID.", "Null value", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                    return;
                }
            }

            // In Arabic mode only the Arabic name is required, and in any other mode only the
            // English name, so the other name may be saved empty.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم الماكينة.", "قيمة فارغة", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtArabicName);
                    return;
                }
            }
            else if (txtEnglishName.Text.Trim() == "")
            {
                MessageBox.Show("Sorry, you have to write Machine's name.", "Null value", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                clsFunctions.SetControlFocus(txtEnglishName);
                return;
            }

            if (txtWorkHours.Text.Trim() == "" || double.Parse(txtWorkHours.Text) <= 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد عدد ساعات عمل الماكينة.", "قيمة فارغة", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify machine work hours.", "Null value", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                }
                
                txtWorkHours.Focus();
                return;
            }

            if (txtHourCost.Text.Trim() == "" || double.Parse(txtHourCost.Text) <= 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد تكلفة عمل الساعة للماكينة.", "قيمة فارغة", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify mashine hour cost.", "Null value", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                }
                txtHourCost.Focus();
                return;
            }

            if (txtDayCost.Text.Trim() == "" || double.Parse(txtDayCost.Text) <= 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد تكلفة عمل اليوم للماكينة.", "قيمة فارغة", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify machine day cost.", "Null value", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                }
                txtDayCost.Focus();
                return;
            }

            if (txtMonthCost.Text.Trim() == "" || double.Parse(txtMonthCost.Text) <= 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... تحديد تكلفة عمل الشهر للماكينة.", "قيمة فارغة", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify month cost.", "Null value", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                }
                txtMonthCost.Focus();
                return;
            }

            // RepeatableRead holds locks on rows read inside the transaction until commit or
            // rollback. The command below is created with trans because a command on a connection
            // with a pending local transaction must be enlisted in it.
            SqlTransaction trans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
            try
            {
                using (SqlCommand cmd = new SqlCommand("[Production].[sp_Machines]", clsMain.CN, trans))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProsessType", 1);
                    // Values go in as their box text, so AddWithValue sends strings and SQL Server
                    // converts them to the procedure's parameter types. Only the Gregorian date is
                    // sent as a DateTime, with .Date dropping the time of day.
                    cmd.Parameters.AddWithValue("@MachineID", txtSerial.Text);
                    cmd.Parameters.AddWithValue("@MachineArabicName", txtArabicName.Text);
                    cmd.Parameters.AddWithValue("@MachineEnglishName", txtEnglishName.Text);
                    cmd.Parameters.AddWithValue("@MachineHomeCountry", txtCountry.Text);
                    cmd.Parameters.AddWithValue("@MachineWork", txtWork.Text);
                    cmd.Parameters.AddWithValue("@MachinePurchasingDate", dtpDate.Value.Date);
                    cmd.Parameters.AddWithValue("@MachinePurchasingHijriDate", txtDate.Text);
                    cmd.Parameters.AddWithValue("@MachinePurchasingPrice", txtPrice.Text);
                    cmd.Parameters.AddWithValue("@MachineWorkHour", txtWorkHours.Text);
                    cmd.Parameters.AddWithValue("@MachineHourCosts", txtHourCost.Text);
                    cmd.Parameters.AddWithValue("@MachineDailyCosts", txtDayCost.Text);
                    cmd.Parameters.AddWithValue("@MachineMonthlyCosts", txtMonthCost.Text);
                    cmd.Parameters.AddWithValue("@OthersCosts", txtOtherCosts.Text);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }

                // Generate new account id for the added record if account integration options are enabled
                if (clsSettings.AccountIntegration)
                {
                    // Runs before Commit, so if it throws, the catch blocks roll back the machine
                    // insert along with it.
                    clsFunctions.GenerateAccountID();
                }

                trans.Commit();

                // Reached only after a commit; Clear empties the boxes and flips the form back to
                // browse mode.
                btnClear.PerformClick();
            }
            catch (SqlException ex)
            {
                // Rollback runs first on every SqlException path, before any message box is shown.
                trans.Rollback();
                // SQL Server error 2627 is a PRIMARY KEY or UNIQUE constraint violation, and 2601
                // is a duplicate key in a unique index. Both leave the form in edit mode so the
                // entry can be corrected, and 2601 also moves focus to txtWork.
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
                    return;
                }
                else if (ex.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود ماكينة آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس الماكينة الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same Machineancy Machine's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    clsFunctions.SetControlFocus(txtWork);
                    return;
                }
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                                        "Error number:  " + ex.Number + "\n\r" +
                                        "Error source:  " + ex.Source + "\n\r" +
                                        "Error description:  " + ex.Message.ToString(), "Save Data - SQL Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                trans.Rollback();
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                                        "Error source:  " + ex.Source + "\n\r" +
                                        "Error description:  " + ex.Message.ToString(), "Save Data - General Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on every exit from the try, including the returns inside the catch blocks,
                // so the grid is reloaded after a rollback as well as after a commit.
                FillGrid();
            }
        }

        /// <summary>
        /// Deletes the machine whose ID is in txtSerial after a Yes/No prompt, with no transaction
        /// around the command. The Clear click runs after either answer, so answering No still
        /// empties the fields and returns to browse mode. An exception skips it and the form stays
        /// in edit mode. The grid is reloaded in finally, but an empty ID returns before the try
        /// and skips that reload.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الماكينة.", "قيمة فارغة", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Machine's ID.", "Null value", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                }
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }
            try
            {
                // Starts as Cancel, so a language other than Arabic or English, which shows no
                // prompt, skips the delete.
                DialogResult result = DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    result = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    result = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                if (result == DialogResult.Yes)
                {
                    using (SqlCommand cmd = new SqlCommand("[Production].[sp_Machines]", clsMain.CN))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@ProsessType", 2);
                        cmd.Parameters.AddWithValue("@MachineID", txtSerial.Text);
                        cmd.ExecuteNonQuery();
                    }
                }

                btnClear.PerformClick();
            }
            catch (SqlException ex)
            {
                // SQL Server error 547 is a constraint conflict, such as another table's foreign
                // key still referring to this machine. The record stays and the form remains in
                // edit mode.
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
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                                        "Error number:  " + ex.Number + "\n\r" +
                                        "Error source:  " + ex.Source + "\n\r" +
                                        "Error description:  " + ex.Message.ToString(), "Delete Data - SQL Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                                        "Error source:  " + ex.Source + "\n\r" +
                                        "Error description:  " + ex.Message.ToString(), "Delete Data - General Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                FillGrid();
            }
        }

        /// <summary>
        /// Enter opens the typed ID just as the Okay button does. F1 opens the modal search dialog
        /// over TableName, passing it txtSerial, the name column that matches the UI language as
        /// SearchField, and the key column as ReturnField.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                frmSearch newSearch = new frmSearch(txtSerial);
                newSearch.TableName = TableName;
                newSearch.SearchField = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "MachineArabicName" : "MachineEnglishName");
                newSearch.ReturnField = PKName;

                newSearch.Text = "بحث الماكينات";

                newSearch.ShowDialog();
            }
        }

        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            // Keeps the percent-based widths in step with the panel's size.
            CustomizeGrid();
        }

        /// <summary>
        /// An empty ID stops with a message. Otherwise ProtectRecord, given this.Name and the ID,
        /// must return true before ViewData runs; a false return puts focus back on the ID box and
        /// the form stays in browse mode.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الماكينة.", "قيمة فارغة", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Machine's ID.", "Null value", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                    return;
                }
            }

            if (!(clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true)))
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            ViewData();
            // SendKeys.Send posts a Shift+Tab to the active window and returns without waiting for
            // it to be processed.
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The grid is enabled only in browse mode, so a double-click opens the current row's
        /// machine, whose MachineID is cell 0 from FillGrid. The ID is written again after the open
        /// because any focus move back into txtSerial during it fires txtID_Enter, which replaces
        /// the text.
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
        /// Every time the ID box gains focus, its text is replaced by GenerateNewID for this table
        /// and key column. As a result, an ID typed earlier does not survive leaving the box and
        /// entering it again.
        /// </summary>
        private void txtID_Enter(object sender, EventArgs e)
        {
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }
    }
}
