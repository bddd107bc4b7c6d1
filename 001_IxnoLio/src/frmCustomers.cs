/*
 * Customer maintenance screen built around one stored procedure, [Inventory].[sp_Customers],
 * chosen per action by @ProsessType: 4 reads one customer, 1 saves, 2 deletes. The form has two
 * modes, kept only in the Enabled flags of its panels and buttons. In lookup mode the user enters
 * or picks an ID, then Okay locks it through clsFunctions.ProtectRecord and ViewData loads it and
 * switches to edit mode. Save, Delete and Clear end by clicking Clear, which empties the details,
 * releases the lock with ClearMySectionNetworkProtector and toggles back. Because SwitchingObjects
 * flips whatever mode it finds, its calls must alternate with the real mode; FillGrid refreshes
 * the read-only list after every save or delete attempt.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SmartTextBox;
using System.Globalization;
using System.Threading;

namespace IxnoLio
{
    public partial class frmCustomers : Form
    {
        /// <summary>
        /// Sets the thread culture before InitializeComponent builds the controls. CurrentCulture
        /// belongs to the whole UI thread, so it stays in force for other forms after this one
        /// closes.
        /// </summary>
        public frmCustomers()
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo ARCulture = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = ARCulture;
            }
            else
            {
                CultureInfo ENCulture = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = ENCulture;
            }
            InitializeComponent();
        }

        #region Identifiers

        /// <summary>
        /// Passed to GenerateNewID and to the search screen. PKName is also the field the search
        /// screen writes back into txtSerial.
        /// </summary>
        private const string TableName = "Inventory.Customers";
        private const string PKName = "CustomerID";
        private string[] ArabicGridHeaders = new string[5] { "كود العميل", "اسم العميل", "العنوان", "التليفون", "الجوال" };
        private string[] EnglishGridHeaders = new string[5] { "Customer ID", "Customer Name", "Customer Address", "Customer Phone", "Customer Mobile" };
        /// <summary>
        /// Column widths as percentages of the grid width, matched by column index to the five
        /// columns FillGrid selects. They add up to 95, so the columns fill about 95% of the grid
        /// and leave room for the row header and scroll bar.
        /// </summary>
        private double[] GridSizes = new double[] { 10, 25, 25, 15, 20 };

        #endregion

        #region Operational Methods

        /// <summary>
        /// Starts in lookup mode: details locked, ID box and grid usable. Because pnlDetails is
        /// disabled here, the first SwitchingObjects call after a successful Okay moves to edit
        /// mode.
        /// </summary>
        private void frmCustomers_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "بيانات العملاء";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                this.Text = "Customers Details";
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                lblTitle.Text = this.Text;
            }
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            pnlGrid.Enabled = true;
            FillGrid();
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Only reachable in edit mode, since Clear is enabled only there or when Save or Delete
        /// click it. Clearing the boxes first, then releasing this form's record lock, then
        /// toggling leaves the form in lookup mode, empty and unlocked, before focus returns to the
        /// ID box.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            SwitchingObjects();
            clsFunctions.SetControlFocus(txtSerial);
        }

        #endregion

        #region My Methods

        /// <summary>
        /// Empties only the direct children of pnlDetails. txtSerial sits in pnlHead, so it keeps
        /// its value and the ID stays visible after a clear.
        /// </summary>
        void ClearTextes()
        {
            foreach (Control ctr in pnlDetails.Controls)
            {
                if (ctr is TextBox)
                {
                    ctr.Text = "";
                }
                else if (ctr is SmartTextBox.SmartTextBox)
                {
                    ctr.Text = "";
                }
            }
        }

        /// <summary>
        /// Toggles between the two modes by testing pnlDetails.Enabled, not a separate flag. Lookup
        /// mode leaves only Okay enabled among Okay, Save, Clear and Delete; edit mode is the
        /// reverse. Exit is never touched. Calling this twice in a row returns to the starting
        /// mode.
        /// </summary>
        void SwitchingObjects()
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
        /// Reads the customer whose ID is in txtSerial (process type 4) and moves to edit mode
        /// whether or not a row came back. An unknown ID therefore still opens the details, so the
        /// user can enter a new customer under it. Only the first row is read, and clsMain.CN must
        /// already be open.
        /// </summary>
        void ViewData()
        {
            try
            {
                using (SqlCommand CMD = new SqlCommand("[Inventory].[sp_Customers]", clsMain.CN))
                {
                    CMD.CommandType = CommandType.StoredProcedure;
                    CMD.Parameters.AddWithValue("@ProsessType", 4);
                    CMD.Parameters.AddWithValue("@CustomerID", txtSerial.Text);
                    using (SqlDataReader DR = CMD.ExecuteReader())
                    {
                        if (DR.HasRows)
                        {
                            DR.Read();
                            // NULL checks use ordinals 1 to 7 while values are read by name, so
                            // the procedure must return the columns in this order. A NULL column
                            // leaves that box with its current text.
                            if (!DR.IsDBNull(1)) //CustomerArabicName
                            {
                                txtArabicName.Text = DR["CustomerArabicName"].ToString();
                            }
                            if (!DR.IsDBNull(2)) //CustomerEnglishName
                            {
                                txtEnglishName.Text = DR["CustomerEnglishName"].ToString();
                            }
                            if (!DR.IsDBNull(3)) //Address
                            {
                                txtAddress.Text = DR["Address"].ToString();
                            }
                            if (!DR.IsDBNull(4)) //Phone
                            {
                                txtPhone.Text = DR["Phone"].ToString();
                            }
                            if (!DR.IsDBNull(5)) //Mobile
                            {
                                txtMobile.Text = DR["Mobile"].ToString();
                            }
                            if (!DR.IsDBNull(6)) //PostalCode
                            {
                                txtPostalCode.Text = DR["PostalCode"].ToString();
                            }
                            if (!DR.IsDBNull(7)) //Notes
                            {
                                txtNotes.Text = DR["Notes"].ToString();
                            }

                            // The reader is closed before the mode switch. Without MARS a
                            // SqlConnection allows only one open reader, and the shared connection
                            // is reused by the next command.
                            DR.Close();
                            DR.Dispose();
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }
                        else
                        {
                            DR.Close();
                            DR.Dispose();
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtArabicName);
                        }

                    }
                    CMD.Dispose();
                }
            }
            catch (SqlException SQLexc)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r" +
                    "\n\rError number:  " + SQLexc.Number +
                    "\n\rError source:  " + SQLexc.Source +
                    "\n\rError description:  " + SQLexc.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                MessageBox.Show("(IxnoLio) detected the following error: \n\r" +
                    "\n\rError source:  " + ex.Source +
                    "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// btnSave.Enabled is the edit-mode marker here. In edit mode the user must confirm; Yes
        /// releases the record lock before the form goes, and No cancels the close. On any close
        /// that goes ahead, the main form's Customers reference is cleared.
        /// </summary>
        private void frmCustomers_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btnSave.Enabled == true)
            {
                DialogResult MyDR;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MyDR = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    MyDR = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }

                if (MyDR == System.Windows.Forms.DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.Customers = null;
                }
                else
                    e.Cancel = true;
            }
            else
                MDI_MainForm.Customers = null;
        }

        /// <summary>
        /// KeyPreview is on in the designer, so these shortcuts reach the form before the focused
        /// control. Each action key clicks its button only if that button is enabled in the current
        /// mode. Escape clears in edit mode and closes the form in lookup mode; F3 does nothing.
        /// </summary>
        private void frmCustomers_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5:
                    {
                        if (btnOkay.Enabled)
                            btnOkay.PerformClick();
                        break;
                    }
                case Keys.F2:
                    {
                        if (btnSave.Enabled)
                            btnSave.PerformClick();
                        break;
                    }
                case Keys.F3:
                    {
                        break;
                    }
                case Keys.F4:
                    {
                        CustomizeGrid();
                        break;
                    }
                case Keys.F6:
                    {
                        if (btnDelete.Enabled)
                            btnDelete.PerformClick();
                        break;
                    }
                case Keys.Escape:
                    {
                        if (btnClear.Enabled)
                            btnClear.PerformClick();
                        else
                            btnExit.PerformClick();
                        break;
                    }

            }
        }

        /// <summary>
        /// Sets each column width from GridSizes. Example: an 800-pixel grid gives column 1 (25%)
        /// 800 * 25 / 100 = 200 pixels, and column 3 (15%) 120. The int cast drops any fraction.
        /// The language branches apply the same sizes.
        /// </summary>
        void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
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
        /// Reloads the whole customer list, ordered by CustomerID. The language decides which name
        /// column is shown and the aliases, which become the grid headers. Column 0 is always
        /// CustomerID, which dgv_DoubleClick reads. Exceptions are not caught here, so they reach
        /// the caller.
        /// </summary>
        void FillGrid()
        {
            string SQL = "";
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                SQL = @"SELECT [CustomerID] AS [كود العميل], [CustomerArabicName] AS [اسم العميل], [Address] AS [عنوان العميل], [Phone] AS [تليفون العميل], [Mobile] AS [جوال العميل] FROM Inventory.Customers ORDER BY [CustomerID]";
            else
                SQL = @"SELECT [CustomerID] AS [Customer ID], [CustomerEnglishName] AS [Customer Name], [Address] AS [Customer Address], [Phone] AS [Customer Phone], [Mobile] AS [Mobile] FROM Inventory.Customers ORDER BY [CustomerID]";
            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter da = new SqlDataAdapter(SQL, clsMain.CN))
                {
                    da.Fill(ds); dgv.DataSource = ds.Tables[0];
                    dgv.Refresh();
                    da.Dispose();
                }
                ds.Dispose();
            }
        }

        #endregion
        #region buttons

        /// <summary>
        /// Needs an ID, plus the name for the current language: the Arabic name in Arabic mode, the
        /// English name otherwise. Every field is then sent as text with process type 1. On
        /// success, clicking Clear releases the lock and returns to lookup mode. On failure the
        /// form stays in edit mode so the entry can be corrected.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود العميل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Customer's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم العميل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtArabicName);
                    return;
                }
            }
            else if (txtEnglishName.Text.Trim() == "")
            {
                MessageBox.Show("Sorry, you have to write Customer's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                clsFunctions.SetControlFocus(txtEnglishName);
                return;
            }

            try
            {
                using (SqlCommand CMD = new SqlCommand("[Inventory].[sp_Customers]", clsMain.CN))
                {
                    CMD.CommandType = CommandType.StoredProcedure;
                    CMD.Parameters.AddWithValue("@ProsessType", 1);
                    CMD.Parameters.AddWithValue("@CustomerID", txtSerial.Text);
                    CMD.Parameters.AddWithValue("@CustomerArabicName", txtArabicName.Text);
                    CMD.Parameters.AddWithValue("@CustomerEnglishName", txtEnglishName.Text);
                    CMD.Parameters.AddWithValue("@Address", txtAddress.Text);
                    CMD.Parameters.AddWithValue("@Phone", txtPhone.Text);
                    CMD.Parameters.AddWithValue("@Mobile", txtMobile.Text);
                    CMD.Parameters.AddWithValue("@PostalCode", txtPostalCode.Text);
                    CMD.Parameters.AddWithValue("@Notes", txtNotes.Text);
                    CMD.ExecuteNonQuery();
                    CMD.Dispose();
                }
                btnClear.PerformClick();
            }
            catch (SqlException SQLexc)
            {
                // 2627 is SQL Server's unique or primary key constraint violation, and 2601 a
                // duplicate key in a unique index. Both get a friendly message; any other SQL
                // error shows its number and text.
                if (SQLexc.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. " +
                            "تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.",
                            "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                else if (SQLexc.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود فرع آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس العميل الأب. " +
                            "تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same Customerancy Customer's ID number or the same level in the same parent node. " +
                            "Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    clsFunctions.SetControlFocus(txtAddress);
                    return;
                }
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r" +
                        "\n\rError number:  " + SQLexc.Number +
                        "\n\rError source:  " + SQLexc.Source +
                        "\n\rError description:  " + SQLexc.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r" +
                    "\n\rError source:  " + ex.Source +
                    "\n\rError description:  " + ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                FillGrid();
            }
        }

        /// <summary>
        /// Deletes the customer in txtSerial with process type 2 after a Yes/No confirmation. If
        /// the answer is not Yes, nothing is deleted, but the Clear click below still runs, so the
        /// form leaves edit mode and releases the lock either way.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود العميل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Customer's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            try
            {
                DialogResult MyDResult = System.Windows.Forms.DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MyDResult = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MyDResult = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??",
                        "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);
                }

                if (MyDResult == System.Windows.Forms.DialogResult.Yes)
                {
                    using (SqlCommand CMD = new SqlCommand("[Inventory].[sp_Customers]", clsMain.CN))
                    {
                        CMD.CommandType = CommandType.StoredProcedure;
                        CMD.Parameters.AddWithValue("@ProsessType", 2);
                        CMD.Parameters.AddWithValue("@CustomerID", txtSerial.Text);
                        CMD.ExecuteNonQuery();
                    }
                }
                btnClear.PerformClick();
            }
            catch (SqlException SQLexc)
            {
                // 547 is SQL Server's constraint conflict error, raised here when other rows still
                // reference this customer. The record stays in place and the form stays in edit
                // mode.
                if (SQLexc.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة",
                            MessageBoxButtons.OK, MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records",
                            MessageBoxButtons.OK, MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1);
                    }
                    return;
                }
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r" +
                        "\n\rError number:  " + SQLexc.Number +
                        "\n\rError source:  " + SQLexc.Source +
                        "\n\rError description:  " + SQLexc.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r" +
                    "\n\rError source:  " + ex.Source +
                    "\n\rError description:  " + ex.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                FillGrid();
            }
        }

        /// <summary>
        /// Enter in the ID box works like Okay. F1 opens the search screen as a modal dialog; it is
        /// given txtSerial and PKName as the return field, and it searches the name column that
        /// matches the current language.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                frmSearch SearchScreen = new frmSearch(txtSerial);
                SearchScreen.TableName = TableName;
                SearchScreen.SearchField = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "CustomerArabicName" : "CustomerEnglishName";
                SearchScreen.ReturnField = PKName;
                SearchScreen.Text = "بحث الفروع";
                SearchScreen.ShowDialog();
            }
        }

        /// <summary>
        /// Recomputes column widths whenever the grid's panel changes size, so the percentages in
        /// GridSizes keep tracking the width.
        /// </summary>
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            CustomizeGrid();
        }

        /// <summary>
        /// Needs an ID, then takes the record lock for this form and ID. If ProtectRecord returns
        /// false, the form stays in lookup mode and nothing is loaded. Otherwise ViewData loads the
        /// record and switches to edit mode.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود العميل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Customer's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false)
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            ViewData();
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the double-clicked customer through the same path as Okay, using column 0
        /// (CustomerID) of the current row. The ID is written again afterwards because Okay can put
        /// focus back on txtSerial, for example when the lock is refused. Entering txtSerial raises
        /// txtID_Enter, which replaces the text with a generated ID.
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
        /// Each time txtSerial gains focus, its text is replaced with GenerateNewID's result for
        /// the customers table and key. Entering the box therefore proposes a fresh ID, and an
        /// existing ID has to be typed or picked after focus arrives.
        /// </summary>
        private void txtID_Enter(object sender, EventArgs e)
        {
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }

        #endregion
    }
}
