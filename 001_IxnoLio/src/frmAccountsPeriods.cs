/*
 * Maintains the accounting periods and the running program's notion of the current one. The form
 * has two modes, toggled by SwitchingObjects. In head mode an ID is typed, or picked by
 * double-clicking the grid, and then confirmed. In edit mode the loaded or default period is
 * changed, saved or deleted. Confirming takes a network lock on the ID through
 * clsFunctions.ProtectRecord before ViewData loads it, and Cancel, a read error or closing
 * releases it. Saving the current period and setting a period active also update clsMain's static
 * period fields, which the rest of the program reads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace IxnoLio
{
    /// <summary>
    /// The financial periods (Accounts.AccountingPeriods): open a period by its ID, edit its start,
    /// end, active and closed values, save or delete it, and make the period selected in the grid
    /// the system's active period (Accounts.Settings.ActivePeriod), which the journal checks.
    /// Shown as a dialog from MDI_MainForm.btnPeriods.
    /// </summary>
    public partial class frmAccountsPeriods : Form
    {
        /// <summary>
        /// TableName and PKName also go to clsFunctions.GenerateNewID to get the next free ID.
        /// </summary>
        private const string TableName = "Accounts.AccountingPeriods";
        private const string PKName = "PeriodID";

        public frmAccountsPeriods()
        {
            // The culture is set on the UI thread before InitializeComponent, so it applies to
            // this form's controls. It also stays in force afterwards for other forms on the same
            // thread.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo arCul = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = arCul;
            }
            else
            {
                CultureInfo enCul = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = enCul;
            }

            InitializeComponent();
        }

        /// <summary>
        /// Captions are set from code by system language rather than taken from the resource file.
        /// </summary>
        private void frmAccountsPeriods_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "الفترات المالية";
                lblTitle.Text = this.Text;
                lblID.Text = "رقم الفترة :";
                lblStartsIn.Text = "بداية الفترة :";
                lblEndsIn.Text = "نهاية الفترة :";
                chkIsActive.Text = "فترة نشطة";
                chkIsClosed.Text = "فترة مغلقة";
                btnOkay.Text = "موافق";
                btnSave.Text = "حفظ";
                btnDelete.Text = "حذف";
                btnClear.Text = "إلغاء";
                btnSetActive.Text = "تعيين كفترة حالية";
                btnExit.Text = "خروج";
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                this.Text = "Financial Periods";
                lblTitle.Text = this.Text;
                lblID.Text = "Period ID :";
                lblStartsIn.Text = "Starts in :";
                lblEndsIn.Text = "Ends in :";
                chkIsActive.Text = "Active period";
                chkIsClosed.Text = "Closed period";
                btnOkay.Text = "Okay";
                btnSave.Text = "Save";
                btnDelete.Text = "Delete";
                btnClear.Text = "Cancel";
                btnSetActive.Text = "Set as current period";
                btnExit.Text = "Exit";
                tip.ToolTipTitle = "Shortcut Key";
            }

            // Starts in head mode. A disabled pnlDetails is what SwitchingObjects reads as head
            // mode, so this state has to be in place before the first toggle. btnOkay and
            // btnSetActive keep their designer state, which is enabled.
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            dgv.Enabled = true;
            btnSave.Enabled = false;
            btnDelete.Enabled = false;
            btnClear.Enabled = false;

            FillGrid();

            // Focusing the ID box fires txtID_Enter, which fills in the next free ID.
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Toggles between head mode (ID, grid, set-active) and edit mode (details, save, delete).
        /// </summary>
        private void SwitchingObjects()
        {
            // The mode is read from pnlDetails.Enabled and flipped, so every call must be paired
            // with the opposite one: ViewData enters edit mode and btnClear_Click leaves it.
            bool Edit = !pnlDetails.Enabled;
            pnlDetails.Enabled = Edit;
            pnlHead.Enabled = !Edit;
            dgv.Enabled = !Edit;
            btnOkay.Enabled = !Edit;
            btnSetActive.Enabled = !Edit;
            btnSave.Enabled = Edit;
            btnDelete.Enabled = Edit;
            btnClear.Enabled = Edit;
        }

        /// <summary>
        /// Lists the periods; the last column marks the system's current period.
        /// </summary>
        private void FillGrid()
        {
            string qry = "";
            // Column positions matter, because btnSetActive_Click, dgv_DoubleClick and the Current
            // column below read cells by index. Cell 0 is the ID, and cells 1-4 are start, end,
            // active and closed; the aliases only change the headers.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                qry = "SELECT [PeriodID] AS [رقم الفترة], [StartsIn] AS [بداية الفترة], [EndsIn] AS [نهاية الفترة], [IsActive] AS [نشطة], [IsClosed] AS [مغلقة] FROM " + TableName + " ORDER BY [PeriodID]";
            else
                qry = "SELECT [PeriodID] AS [Period ID], [StartsIn] AS [Starts in], [EndsIn] AS [Ends in], [IsActive] AS [Active], [IsClosed] AS [Closed] FROM " + TableName + " ORDER BY [PeriodID]";

            DataTable dt = new DataTable();
            using (SqlDataAdapter adptr = new SqlDataAdapter(qry, clsMain.CN))
            {
                adptr.Fill(dt);
            }

            // Computed on the client from clsMain.AccountingPeriod rather than read from
            // Accounts.Settings. For example, with current period 3 only the row of ID 3 is
            // ticked.
            DataColumn Current = dt.Columns.Add((clsMain.SystemLanguage == clsMain.Langs.Arabic ? "الفترة الحالية" : "Current period"), typeof(bool));
            foreach (DataRow row in dt.Rows)
                row[Current] = (clsMain.GetInteger(row[0]) == clsMain.AccountingPeriod);

            dgv.DataSource = dt;
            dgv.Columns[1].DefaultCellStyle.Format = "dd/MM/yyyy";
            dgv.Columns[2].DefaultCellStyle.Format = "dd/MM/yyyy";
        }

        /// <summary>
        /// Loads the period named in txtSerial into the edit fields, then switches to edit mode.
        /// </summary>
        private void ViewData()
        {
            try
            {
                using (SqlCommand cmnd = new SqlCommand("SELECT [StartsIn], [EndsIn], [IsActive], [IsClosed] FROM " + TableName + " WHERE [PeriodID] = @PeriodID", clsMain.CN))
                {
                    // An ID that is not in the table is not an error: the else branch supplies
                    // defaults, and Save then inserts the period.
                    cmnd.Parameters.AddWithValue("@PeriodID", clsMain.GetInteger(txtSerial.Text));
                    using (SqlDataReader rd = cmnd.ExecuteReader())
                    {
                        if (rd.Read())
                        {
                            dtpStartsIn.Value = Convert.ToDateTime(rd["StartsIn"]);
                            dtpEndsIn.Value = Convert.ToDateTime(rd["EndsIn"]);
                            chkIsActive.Checked = (rd["IsActive"].ToString() == "True");
                            chkIsClosed.Checked = (rd["IsClosed"].ToString() == "True");
                        }
                        else
                        {
                            // A new period starts as the calendar year of today.
                            dtpStartsIn.Value = new DateTime(DateTime.Today.Year, 1, 1);
                            dtpEndsIn.Value = new DateTime(DateTime.Today.Year, 12, 31);
                            // New periods start active and open.
                            chkIsActive.Checked = true;
                            chkIsClosed.Checked = false;
                        }
                        rd.Close();
                    }
                }
                // Reached only after a successful read, so edit mode is entered with the fields
                // already filled.
                SwitchingObjects();
                clsFunctions.SetControlFocus(dtpStartsIn);
            }
            catch (SqlException SQLerr)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r"
                + "Error number:  " + SQLerr.Number + "\n\r"
                + "Error source:  " + SQLerr.Source + "\n\r"
                + "Error description:  " + SQLerr.Message.ToString()
                , "View Data - SQL Error"
                , MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Releases the lock taken in btnOkay_Click, because the form stays in head mode
                // and no Cancel will follow.
                clsFunctions.ClearMySectionNetworkProtector(this.Name);
            }
        }

        private void btnOkay_Click(object sender, EventArgs e)
        {
            // The ID is required; whitespace alone counts as empty.
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... يُرجى كتابة رقم الفترة.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                else
                    MessageBox.Show("Sorry, you have to write the period's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // edit-network protector
            if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false)
            {
                // ProtectRecord returned false, so the form stays in head mode and ViewData is not
                // called.
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            // ViewData loads the row or the defaults and switches to edit mode.
            ViewData();
        }

        /// <summary>
        /// Saves as an upsert: the UPDATE's row count decides between changing an existing period
        /// and inserting a new one under the typed ID.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so a period may start and end on the same day.
            if (dtpEndsIn.Value.Date < dtpStartsIn.Value.Date)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... تاريخ نهاية الفترة يسبق تاريخ بدايتها.", "قيمة خاطئة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                else
                    MessageBox.Show("Sorry, the period ends before it starts.", "Fault value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                clsFunctions.SetControlFocus(dtpEndsIn);
                return;
            }

            try
            {
                // This is the ID typed in head mode. txtSerial sits in pnlHead, which is disabled
                // during editing, so it still names the loaded record.
                int PeriodID = clsMain.GetInteger(txtSerial.Text);
                using (SqlCommand cmnd = new SqlCommand("UPDATE " + TableName + " SET [StartsIn] = @StartsIn, [EndsIn] = @EndsIn, [IsActive] = @IsActive, [IsClosed] = @IsClosed WHERE [PeriodID] = @PeriodID", clsMain.CN))
                {
                    cmnd.Parameters.AddWithValue("@PeriodID", PeriodID);
                    // The time is cut off so that the stored bounds are whole days.
                    cmnd.Parameters.AddWithValue("@StartsIn", dtpStartsIn.Value.Date);
                    cmnd.Parameters.AddWithValue("@EndsIn", dtpEndsIn.Value.Date);
                    cmnd.Parameters.AddWithValue("@IsActive", chkIsActive.Checked);
                    cmnd.Parameters.AddWithValue("@IsClosed", chkIsClosed.Checked);

                    // No row updated means a new period.
                    if (cmnd.ExecuteNonQuery() == 0)
                    {
                        // The same parameters serve the INSERT, because only CommandText changes.
                        cmnd.CommandText = "INSERT INTO " + TableName + " ([PeriodID], [StartsIn], [EndsIn], [IsActive], [IsClosed]) VALUES (@PeriodID, @StartsIn, @EndsIn, @IsActive, @IsClosed)";
                        cmnd.ExecuteNonQuery();
                    }
                }

                // The journal checks the current period through these values.
                if (PeriodID == clsMain.AccountingPeriod)
                    SetCurrentPeriod(PeriodID, dtpStartsIn.Value.Date, dtpEndsIn.Value.Date, chkIsActive.Checked, chkIsClosed.Checked);

                // Reached only when saving succeeded, so only then does the form leave edit mode
                // and release the lock. On an error the form stays in edit mode and the entered
                // values are kept.
                btnClear.PerformClick();
            }
            catch (SqlException SQLerr)
            {
                // 2627 and 2601 are SQL Server's unique-key violations. The INSERT can meet them
                // when the same PeriodID was written after the UPDATE found no row.
                if (SQLerr.Number == 2627 || SQLerr.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    else
                        MessageBox.Show("Sorry, there is a record has the same ID number.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
            finally
            {
                // The grid is refreshed whether or not the save succeeded.
                FillGrid();
            }
        }

        /// <summary>
        /// Deletes the open period after confirmation. The database refuses when other records
        /// still refer to it (error 547).
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Start-up reads the current period, so it has to stay.
            if (clsMain.GetInteger(txtSerial.Text) == clsMain.AccountingPeriod)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... لا يمكنك حذف الفترة الحالية للنظام.", "خطأ أثناء الحذف", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                else
                    MessageBox.Show("Sorry, you can not delete the system's current period.", "Error while deleting", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult res;
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                res = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
            else
                res = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            // Any answer but Yes leaves the form in edit mode with nothing deleted.
            if (res != DialogResult.Yes)
                return;

            try
            {
                using (SqlCommand cmnd = new SqlCommand("DELETE FROM " + TableName + " WHERE [PeriodID] = @PeriodID", clsMain.CN))
                {
                    cmnd.Parameters.AddWithValue("@PeriodID", clsMain.GetInteger(txtSerial.Text));
                    cmnd.ExecuteNonQuery();
                }
                // After a successful delete the form returns to head mode and releases the lock.
                btnClear.PerformClick();
            }
            catch (SqlException SQLerr)
            {
                if (SQLerr.Number == 547) // FK violation error
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                    else
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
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
            finally
            {
                FillGrid();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the check boxes are reset here. The date pickers keep their values until
            // ViewData sets them for the next record.
            chkIsActive.Checked = false;
            chkIsClosed.Checked = false;
            // Releases the ID lock taken in btnOkay_Click.
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            SwitchingObjects();
            // Focusing the ID box triggers txtID_Enter, so it shows the next free ID again.
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Makes the period of the selected grid row the system's active period.
        /// </summary>
        private void btnSetActive_Click(object sender, EventArgs e)
        {
            // There is no current row when the grid is empty.
            if (dgv.CurrentRow == null)
                return;

            DataGridViewRow row = dgv.CurrentRow;
            int PeriodID = clsMain.GetInteger(row.Cells[0].Value);

            // The setting is written first, so the next start-up loads this period.
            using (SqlCommand cmnd = new SqlCommand("UPDATE Accounts.Settings SET [ActivePeriod] = @PeriodID", clsMain.CN))
            {
                cmnd.Parameters.AddWithValue("@PeriodID", PeriodID);
                cmnd.ExecuteNonQuery();
            }

            // The in-memory copy is taken from the grid row, read by position as FillGrid lays it
            // out, not re-read from the table.
            SetCurrentPeriod(PeriodID, Convert.ToDateTime(row.Cells[1].Value), Convert.ToDateTime(row.Cells[2].Value),
                             row.Cells[3].Value.ToString() == "True", row.Cells[4].Value.ToString() == "True");

            // The refresh moves the Current period tick to the newly chosen row.
            FillGrid();
        }

        /// <summary>
        /// The running program's copy of the current period, as clsMain.ReadAndLoadSettings sets
        /// it at start-up.
        /// </summary>
        private void SetCurrentPeriod(int periodId, DateTime startsIn, DateTime endsIn, bool isActive, bool isClosed)
        {
            // These statics are shared by the whole running program; nothing here writes to the
            // database.
            clsMain.AccountingPeriod = periodId;
            clsMain.PeriodStartDate = startsIn;
            clsMain.PeriodEndDate = endsIn;
            clsMain.IsActivePeriod = isActive;
            clsMain.IsClosedPeriod = isClosed;
        }

        /// <summary>
        /// Opens the double-clicked period for editing.
        /// </summary>
        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null)
            {
                // Goes through the same path as typing the ID, including the lock; if another
                // station holds the ID, the form stays in head mode.
                txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                btnOkay.PerformClick();
            }
        }

        /// <summary>
        /// Each time the ID box gets focus it suggests the next free period number.
        /// </summary>
        private void txtID_Enter(object sender, EventArgs e)
        {
            // Runs on every focus entry, so anything typed earlier is replaced. dgv_DoubleClick
            // sets the text without focusing the box, so its ID stays.
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName);
        }

        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms the ID, as the Okay button does.
            if (e.KeyCode == Keys.Return)
                btnOkay.PerformClick();
        }

        private void frmAccountsPeriods_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys before the focused control does. Each
            // shortcut checks its button's Enabled state, so it acts only in the matching mode.
            if (e.KeyCode == Keys.F2 && btnSave.Enabled == true)
            {
                btnSave.PerformClick();
            }
            else if (e.KeyCode == Keys.F6 && btnDelete.Enabled == true)
            {
                btnDelete.PerformClick();
            }
            else if (e.KeyCode == Keys.F5 && btnOkay.Enabled == true)
            {
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Esc first leaves edit mode; in head mode it closes the form.
                if (btnClear.Enabled == true)
                    btnClear.PerformClick();
                else
                    btnExit.PerformClick();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closing in edit mode asks first, because the open record's changes are not saved.
        /// </summary>
        private void frmAccountsPeriods_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnSave is enabled only in edit mode, where a record is open and its lock is held.
            if (btnSave.Enabled == true)
            {
                DialogResult res;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    res = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
                else
                    res = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (res == DialogResult.Yes)
                {
                    // Releases the lock before closing, as Cancel would.
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    // MDI_MainForm's reference to this form is cleared on every close that goes
                    // through.
                    MDI_MainForm.periods = null;
                }
                else
                {
                    // Keeps the form open in edit mode.
                    e.Cancel = true;
                }
            }
            else
            {
                // Head mode holds no lock, so only the reference is cleared.
                MDI_MainForm.periods = null;
            }
        }
    }
}
