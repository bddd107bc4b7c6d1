/*
 * Maintains item sub-group records (ID, Arabic name, English name and parent group) through the
 * stored procedure [Inventory].[sp_ItemsSubGroups], with every list and message picked by
 * clsMain.SystemLanguage. The form has two modes that SwitchingObjects flips: browse mode (ID box,
 * grid and Okay usable) and edit mode (details panel, Save, Clear and Delete usable). Entering or
 * picking an ID and pressing Okay runs ViewData, which fills the detail boxes if the ID exists and
 * switches to edit mode either way. Save and Delete call the same procedure with different
 * @ProsessType values. Both refresh the grid afterwards and return to browse mode through the
 * Clear button.
 */
namespace IxnoLio
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Form for one sub-group at a time, plus a grid listing all sub-groups from
    /// Inventory.vw_ItemsSubGroups. The enabled state of btnSave is what FormClosing and the F2
    /// shortcut read as "in edit mode".
    /// </summary>
    public class frmItemsSubGroups : Form
    {
        private Button btnClear;
        private Button btnDelete;
        private Button btnExit;
        private Button btnOkay;
        private Button btnSave;
        private ComboBox cmbGroup;
        private IContainer components;
        private UltraGridView dgv;
        /// <summary>
        /// Percentages of the grid width for each grid column, indexed by column position.
        /// CustomizeGrid needs one entry for each column FillGrid's query returns, which is three.
        /// The values sum to 95, so a little width is left over.
        /// </summary>
        private double[] GridSizes = new double[] { 15.0, 40.0, 40.0 };
        private Label label4;
        private Label lblArabicName;
        private Label lblEnglishName;
        private Label lblID;
        private Label lblTitle;
        private const string PKName = "SubGroupID";
        private Panel pnlControls;
        private Panel pnlDetails;
        private Panel pnlGrid;
        private Panel pnlHead;
        private Panel panel1;
        private const string TableName = "Inventory.ItemsSubGroups";
        private ToolTip SpecialTip;
        private ToolTip tip;
        private SmartTextBox.SmartTextBox txtArabicName;
        private SmartTextBox.SmartTextBox txtEnglishName;
        private SmartTextBox.SmartTextBox txtSerial;

        /// <summary>
        /// Sets the UI thread's formatting culture from the system language before the controls are
        /// built, so number and date formatting on this thread follows the chosen language.
        /// </summary>
        public frmItemsSubGroups()
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo culture = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = culture;
            }
            else
            {
                CultureInfo info2 = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = info2;
            }
            this.InitializeComponent();
        }

        /// <summary>
        /// Empties the details and the group choice, then runs
        /// clsFunctions.ClearMySectionNetworkProtector for this form's name. SwitchingObjects
        /// toggles rather than sets, and Clear is only enabled in edit mode, so this call moves the
        /// form back to browse mode. Focus ends on the ID box, which fires txtID_Enter and loads a
        /// freshly generated ID.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.ClearTextes();
            clsFunctions.ClearMySectionNetworkProtector(base.Name);
            this.SwitchingObjects();
            clsFunctions.SetControlFocus(this.txtSerial);
        }

        /// <summary>
        /// Deletes the sub-group whose ID is in the ID box, after an empty-ID check and a Yes/No
        /// confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود المجموعة الفرعية.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Sub Group's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                clsFunctions.SetControlFocus(this.txtSerial);
            }
            else
            {
                try
                {
                    // Starts as Cancel so no delete runs unless a language branch has shown the
                    // confirmation and the user answered Yes.
                    DialogResult result = DialogResult.Cancel;
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        result = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        result = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    if (result == DialogResult.Yes)
                    {
                        using (SqlCommand command = new SqlCommand("[Inventory].[sp_ItemsSubGroups]", clsMain.CN))
                        {
                            command.CommandType = CommandType.StoredProcedure;
                            // 2 is the @ProsessType value this form sends for deleting. Save sends
                            // 1 and ViewData sends 4.
                            command.Parameters.AddWithValue("@ProsessType", 2);
                            command.Parameters.AddWithValue("@SubGroupID", this.txtSerial.Text);
                            command.ExecuteNonQuery();
                        }
                    }
                    this.btnClear.PerformClick();
                }
                catch (SqlException exception)
                {
                    // This SQL error number is the one answered with the "related records"
                    // message. Every other SQL error falls through to a message showing its
                    // number, source and text.
                    if (exception.Number == 0x223)
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        {
                            MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + exception.Number + "\n\rError source:  " + exception.Source + "\n\rError description:  " + exception.Message.ToString() + "", "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception exception2)
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + exception2.Source + "\n\rError description:  " + exception2.Message.ToString() + "", "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    // Reloads the grid whether the delete succeeded, was declined or failed, so
                    // the list always reflects the table.
                    this.FillGrid();
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Opens the sub-group typed in the ID box. The ID must be non-empty, and
        /// clsFunctions.ProtectRecord, called with this form's name, the ID and true, must return
        /// true. Otherwise focus goes back to the ID box and the form stays in browse mode.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (this.txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود المجموعة الفرعية.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Sub Group's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            if (clsFunctions.ProtectRecord(this.Name, this.txtSerial.Text, true))
            {
                this.ViewData();
                // Sends Shift+Tab to the focused control before focus is set explicitly to the
                // Arabic name box.
                SendKeys.Send("+{TAB}");
                clsFunctions.SetControlFocus(this.txtArabicName);
            }
            else
            {
                clsFunctions.SetControlFocus(this.txtSerial);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود المجموعه الفرعيه.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Sub Group's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (this.txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم المجموهة الفرعية.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(this.txtArabicName);
                    return;
                }
            }
            else if (this.txtEnglishName.Text.Trim() == "")
            {
                MessageBox.Show("Sorry, you have to write Sub group's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                clsFunctions.SetControlFocus(this.txtEnglishName);
                return;
            }
            if (this.cmbGroup.SelectedIndex == -1)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد المجموعة التابع لها هذا الفرع.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to select the main Group .", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            try
            {
                using (SqlCommand command = new SqlCommand("[Inventory].[sp_ItemsSubGroups]", clsMain.CN))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@ProsessType", 1);
                    command.Parameters.AddWithValue("@SubGroupID", this.txtSerial.Text);
                    command.Parameters.AddWithValue("@SubGroupArabicName", this.txtArabicName.Text);
                    command.Parameters.AddWithValue("@SubGroupEnglishName", this.txtEnglishName.Text);
                    // SelectedValue carries the GroupID value column that frmItemsSubGroups_Load
                    // bound to the combo, not the displayed name.
                    command.Parameters.AddWithValue("@GroupID", this.cmbGroup.SelectedValue);
                    command.ExecuteNonQuery();
                }
                // Clearing after a successful save also leaves edit mode. After a failure the form
                // stays in edit mode so the entry can be corrected.
                this.btnClear.PerformClick();
            }
            catch (SqlException exception)
            {
                // The two SQL error numbers handled here each get their own duplicate-record
                // message. Any other SQL error shows its raw number and text.
                if (exception.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (exception.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود مجموعة آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس المجموعة الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same Groupancy Group's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + exception.Number + "\n\rError source:  " + exception.Source + "\n\rError description:  " + exception.Message.ToString() + "", "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception2)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + exception2.Source + "\n\rError description:  " + exception2.Message.ToString() + "", "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs after success or any failure so the grid never lags behind the table.
                this.FillGrid();
            }
        }

        /// <summary>
        /// Blanks every TextBox and SmartTextBox directly inside pnlDetails and deselects the
        /// group. The ID box sits in pnlHead, so it is not touched here.
        /// </summary>
        private void ClearTextes()
        {
            foreach (Control control in this.pnlDetails.Controls)
            {
                if (control is TextBox)
                {
                    control.Text = "";
                }
                else if (control is SmartTextBox.SmartTextBox)
                {
                    control.Text = "";
                }
            }
            this.cmbGroup.SelectedIndex = -1;
        }

        /// <summary>
        /// Sets each column's width to GridSizes[index] percent of the grid's width. For example, a
        /// grid 600 pixels wide gives widths of 90, 240 and 240 (600 × 15/100 and 600 × 40/100).
        /// The Arabic and English branches compute the same widths. It does nothing while the grid
        /// has no columns.
        /// </summary>
        private void CustomizeGrid()
        {
            if (this.dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn column in this.dgv.Columns)
                    {
                        column.Width = (int)(this.dgv.Width * (double.Parse(this.GridSizes[column.Index].ToString()) / 100.0));
                    }
                    return;
                }
                foreach (DataGridViewColumn column2 in this.dgv.Columns)
                {
                    column2.Width = (int)(this.dgv.Width * (double.Parse(this.GridSizes[column2.Index].ToString()) / 100.0));
                }
            }
        }

        /// <summary>
        /// Opens the double-clicked row by copying its first cell (the sub-group ID) into the ID
        /// box and pressing Okay.
        /// </summary>
        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            if (this.dgv.Rows.Count > 0)
            {
                this.txtSerial.Text = this.dgv.CurrentRow.Cells[0].Value.ToString();
                this.btnOkay.PerformClick();
                // Writes the row's ID back after Okay runs. Focus moves during that click, and if
                // it passes through the ID box, txtID_Enter overwrites the text with a newly
                // generated ID.
                this.txtSerial.Text = this.dgv.CurrentRow.Cells[0].Value.ToString();
                clsFunctions.SetControlFocus(this.txtArabicName);
            }
        }

        /// <summary>
        /// Binds the grid to the sub-group view, with header aliases and name sort order in the
        /// current language. Both queries return three columns (ID, sub-group name, main group
        /// name), matching the three GridSizes entries, and the ID stays first because
        /// dgv_DoubleClick reads cell 0.
        /// </summary>
        private void FillGrid()
        {
            string selectCommandText = "";
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                selectCommandText = "SELECT [SubGroupID] AS [كود المجموعة الفرعيه], [SubGroupArabicName] AS [اسم المجموعة الفرعيه], [GroupArabicName] AS [اسم المجموعة الاساسية ] FROM Inventory.vw_ItemsSubGroups ORDER BY [SubGroupArabicName]";
            }
            else
            {
                selectCommandText = "SELECT [SubGroupID] AS [Sub Group ID], [SubGroupEnglishName] AS [Sub Group English Name],[GroupEnglishName] AS [Main Group Name] FROM Inventory.vw_ItemsSubGroups ORDER BY [SubGroupEnglishName]";
            }
            using (DataSet set = new DataSet())
            {
                using (SqlDataAdapter adapter = new SqlDataAdapter(selectCommandText, clsMain.CN))
                {
                    adapter.Fill(set);
                    this.dgv.DataSource = set.Tables[0];
                    this.dgv.Refresh();
                    adapter.Dispose();
                }
            }
        }

        /// <summary>
        /// While Save is enabled (edit mode), closing asks for confirmation. Yes runs
        /// ClearMySectionNetworkProtector for this form and clears MDI_MainForm.SubGroups; No
        /// cancels the close. Outside edit mode the reference is cleared with no prompt.
        /// </summary>
        private void frmItemsSubGroups_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.btnSave.Enabled)
            {
                DialogResult result;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    result = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    result = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                if (result == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.SubGroups = null;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                MDI_MainForm.SubGroups = null;
            }
        }

        /// <summary>
        /// Form-wide shortcuts, which reach the form first because KeyPreview is on. Escape clears
        /// in edit mode and closes in browse mode. F2, F5 and F6 press Save, Okay and Delete only
        /// when that button is enabled. F4 recalculates column widths.
        /// </summary>
        private void frmItemsSubGroups_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    if (this.btnClear.Enabled)
                    {
                        this.btnClear.PerformClick();
                        break;
                    }
                    this.btnExit.PerformClick();
                    break;

                case Keys.F4:
                    this.CustomizeGrid();
                    break;

                case Keys.F2:
                    if (this.btnSave.Enabled)
                    {
                        this.btnSave.PerformClick();
                    }
                    break;

                case Keys.F5:
                    if (this.btnOkay.Enabled)
                    {
                        this.btnOkay.PerformClick();
                    }
                    break;

                case Keys.F6:
                    if (this.btnDelete.Enabled)
                    {
                        this.btnDelete.PerformClick();
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the title and tooltip text for the language and starts in browse mode with the
        /// details panel disabled. It fills the group combo from Inventory.ItemsGroups, showing the
        /// name column for the language and using GroupID as the value. The combo must be filled
        /// before ViewData can select a group by GroupID. It then loads the grid and focuses the ID
        /// box.
        /// </summary>
        private void frmItemsSubGroups_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "بيانات المجموعات الفرعيه للأصناف";
                this.lblTitle.Text = this.Text;
                this.tip.ToolTipIcon = ToolTipIcon.Info;
                this.tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                this.Text = "Items Sub Groups Details";
                this.tip.ToolTipIcon = ToolTipIcon.Info;
                this.tip.ToolTipTitle = "Shortcut Key";
                this.lblTitle.Text = this.Text;
            }
            this.pnlHead.Enabled = true;
            this.pnlDetails.Enabled = false;
            this.pnlGrid.Enabled = true;
            clsFunctions.FillComboBox(ref this.cmbGroup, "Inventory.ItemsGroups", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "GroupArabicName" : "GroupEnglishName", "GroupID");
            this.FillGrid();
            clsFunctions.SetControlFocus(this.txtSerial);
        }

        /// <summary>
        /// Builds and lays out the controls from the form's resources and wires every event handler
        /// used above. It turns on KeyPreview so frmItemsSubGroups_KeyDown sees shortcut keys
        /// before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemsSubGroups));
            System.Windows.Forms.DataGridViewCellStyle style = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.dgv = new UltraGridView();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.txtEnglishName = new SmartTextBox.SmartTextBox();
            this.lblEnglishName = new System.Windows.Forms.Label();
            this.txtArabicName = new SmartTextBox.SmartTextBox();
            this.lblArabicName = new System.Windows.Forms.Label();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.txtSerial = new SmartTextBox.SmartTextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOkay = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.SpecialTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgv).BeginInit();
            this.pnlDetails.SuspendLayout();
            this.pnlHead.SuspendLayout();
            this.pnlControls.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlGrid);
            this.panel1.Controls.Add(this.pnlDetails);
            this.panel1.Controls.Add(this.pnlHead);
            this.panel1.Controls.Add(this.pnlControls);
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.pnlGrid, "pnlGrid");
            this.pnlGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGrid.Controls.Add(this.dgv);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Resize += new System.EventHandler(this.pnlGrid_Resize);
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToOrderColumns = true;
            style.BackColor = Color.FromArgb(0xce, 0xff, 0xff);
            this.dgv.AlternatingRowsDefaultCellStyle = style;
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Control;
            style2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = System.Drawing.SystemColors.Control;
            style2.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Bold);
            style2.ForeColor = System.Drawing.SystemColors.WindowText;
            style2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            style2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = style2;
            this.dgv.HandleEnterKey = true;
            this.dgv.HandleEnterKeyForJournalForm = false;
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.NumberOfColumnsToMove = 0;
            this.dgv.ReadOnly = true;
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            resources.ApplyResources(this.pnlDetails, "pnlDetails");
            this.pnlDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetails.Controls.Add(this.cmbGroup);
            this.pnlDetails.Controls.Add(this.label4);
            this.pnlDetails.Controls.Add(this.txtEnglishName);
            this.pnlDetails.Controls.Add(this.lblEnglishName);
            this.pnlDetails.Controls.Add(this.txtArabicName);
            this.pnlDetails.Controls.Add(this.lblArabicName);
            this.pnlDetails.Name = "pnlDetails";
            resources.ApplyResources(this.txtEnglishName, "txtEnglishName");
            this.txtEnglishName.DefaultText = null;
            this.txtEnglishName.Name = "txtEnglishName";
            this.txtEnglishName.NumericBox = false;
            this.txtEnglishName.UsedForCoding = false;
            resources.ApplyResources(this.lblEnglishName, "lblEnglishName");
            this.lblEnglishName.Name = "lblEnglishName";
            resources.ApplyResources(this.txtArabicName, "txtArabicName");
            this.txtArabicName.DefaultText = null;
            this.txtArabicName.Name = "txtArabicName";
            this.txtArabicName.NumericBox = false;
            this.txtArabicName.UsedForCoding = false;
            resources.ApplyResources(this.lblArabicName, "lblArabicName");
            this.lblArabicName.Name = "lblArabicName";
            resources.ApplyResources(this.pnlHead, "pnlHead");
            this.pnlHead.BackColor = System.Drawing.Color.Transparent;
            this.pnlHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead.Controls.Add(this.txtSerial);
            this.pnlHead.Controls.Add(this.lblID);
            this.pnlHead.Name = "pnlHead";
            resources.ApplyResources(this.txtSerial, "txtSerial");
            this.txtSerial.DefaultText = null;
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.NumericBox = true;
            this.txtSerial.UsedForCoding = false;
            this.txtSerial.Enter += new System.EventHandler(this.txtID_Enter);
            this.txtSerial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_KeyDown);
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.Name = "lblID";
            this.pnlControls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlControls.Controls.Add(this.btnSave);
            this.pnlControls.Controls.Add(this.btnExit);
            this.pnlControls.Controls.Add(this.btnOkay);
            this.pnlControls.Controls.Add(this.btnDelete);
            this.pnlControls.Controls.Add(this.btnClear);
            resources.ApplyResources(this.pnlControls, "pnlControls");
            this.pnlControls.Name = "pnlControls";
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.tip.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            resources.ApplyResources(this.btnOkay, "btnOkay");
            this.btnOkay.Name = "btnOkay";
            this.tip.SetToolTip(this.btnOkay, resources.GetString("btnOkay.ToolTip"));
            this.btnOkay.UseVisualStyleBackColor = true;
            this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.tip.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.tip.SetToolTip(this.btnClear, resources.GetString("btnClear.ToolTip"));
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.tip.IsBalloon = true;
            this.tip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.ForeColor = Color.FromArgb(0xc0, 0, 0);
            this.lblTitle.Name = "lblTitle";
            resources.ApplyResources(this.cmbGroup, "cmbGroup");
            this.cmbGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbGroup_KeyDown);
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.lblTitle);
            base.Controls.Add(this.panel1);
            base.KeyPreview = true;
            base.Name = "frmItemsSubGroups";
            base.ShowInTaskbar = false;
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItemsSubGroups_FormClosing);
            base.Load += new System.EventHandler(this.frmItemsSubGroups_Load);
            base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmItemsSubGroups_KeyDown);
            this.panel1.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dgv).EndInit();
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Recalculates column widths whenever the grid panel changes size, keeping the GridSizes
        /// percentages after docking or window resizes.
        /// </summary>
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            this.CustomizeGrid();
        }

        /// <summary>
        /// Disposes the designer's component container (which holds both tooltips) when disposing
        /// from code, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Flips the form between browse and edit mode, using pnlDetails.Enabled as the current
        /// mode. Because it toggles, each call must match a real mode change. Calling it twice in a
        /// row leaves the form where it started.
        /// </summary>
        private void SwitchingObjects()
        {
            if (this.pnlDetails.Enabled)
            {
                this.pnlDetails.Enabled = false;
                this.pnlGrid.Enabled = true;
                this.pnlHead.Enabled = true;
                this.btnOkay.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnClear.Enabled = false;
                this.btnDelete.Enabled = false;
            }
            else
            {
                this.pnlDetails.Enabled = true;
                this.pnlGrid.Enabled = false;
                this.pnlHead.Enabled = false;
                this.btnOkay.Enabled = false;
                this.btnSave.Enabled = true;
                this.btnClear.Enabled = true;
                this.btnDelete.Enabled = true;
            }
        }

        /// <summary>
        /// Every time the ID box gains focus, its text is replaced by the ID that
        /// clsFunctions.GenerateNewID returns for Inventory.ItemsSubGroups.SubGroupID. Anything
        /// typed earlier is lost, so a selected ID has to be written after focus arrives.
        /// </summary>
        private void txtID_Enter(object sender, EventArgs e)
        {
            this.txtSerial.Text = clsFunctions.GenerateNewID("Inventory.ItemsSubGroups", "SubGroupID").ToString();
        }

        /// <summary>
        /// Enter in the ID box acts as Okay. F1 opens a modal frmSearch tied to the ID box,
        /// searching the view by the name column for the current language and returning SubGroupID.
        /// Its window title is the same text in either language.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                frmSearch search = new frmSearch(this.txtSerial)
                {
                    TableName = "Inventory.vw_ItemsSubGroups",
                    SearchField = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "SubGroupArabicName" : "SubGroupEnglishName",
                    ReturnField = "SubGroupID",
                    Text = "بحث المجموعات الفرعيه"
                };
                search.ShowDialog();
            }
        }

        private void ViewData()
        {
            try
            {
                using (SqlCommand command = new SqlCommand("[Inventory].[sp_ItemsSubGroups]", clsMain.CN))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@ProsessType", 4);
                    command.Parameters.AddWithValue("@SubGroupID", this.txtSerial.Text);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            reader.Read();
                            if (!reader.IsDBNull(1))
                            {
                                this.txtArabicName.Text = reader["SubGroupArabicName"].ToString();
                            }
                            if (!reader.IsDBNull(2))
                            {
                                this.txtEnglishName.Text = reader["SubGroupEnglishName"].ToString();
                            }
                            if (!reader.IsDBNull(3))
                            {
                                this.cmbGroup.SelectedValue = reader["GroupID"];
                            }
                            reader.Close();
                            reader.Dispose();
                            // Switches to edit mode whether or not a row came back, so an ID with
                            // no record opens empty boxes for entering a new sub-group.
                            this.SwitchingObjects();
                            clsFunctions.SetControlFocus(this.txtArabicName);
                        }
                        else
                        {
                            reader.Close();
                            reader.Dispose();
                            this.SwitchingObjects();
                            clsFunctions.SetControlFocus(this.txtArabicName);
                        }
                    }
                }
            }
            catch (SqlException exception)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + exception.Number + "\n\rError source:  " + exception.Source + "\n\rError description:  " + exception.Message.ToString() + "", "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // On failure the form is forced back to browse mode with explicit values rather
                // than SwitchingObjects, so the result is the same whatever mode the error
                // happened in.
                clsFunctions.ClearMySectionNetworkProtector(base.Name);
                this.pnlDetails.Enabled = false;
                this.pnlGrid.Enabled = true;
                this.pnlHead.Enabled = true;
                this.btnOkay.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnClear.Enabled = false;
                this.btnDelete.Enabled = false;
            }
            catch (Exception exception2)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + exception2.Source + "\n\rError description:  " + exception2.Message.ToString() + "", "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                clsFunctions.ClearMySectionNetworkProtector(base.Name);
                this.pnlDetails.Enabled = false;
                this.pnlGrid.Enabled = true;
                this.pnlHead.Enabled = true;
                this.btnOkay.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnClear.Enabled = false;
                this.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Enter in the group combo is passed to clsFunctions.MoveNext.
        /// </summary>
        private void cmbGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }
    }
}
