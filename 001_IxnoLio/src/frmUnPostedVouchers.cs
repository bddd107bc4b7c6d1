/*
 * Lists journal vouchers that are neither deleted nor posted, lets the user tick rows, and marks
 * the ticked ones as posted. On load, a CheckBox is placed over the last column's header, grid
 * events are wired, then the columns are built and filled. Two counters and a flag keep the header
 * box in step with the row ticks: header clicks set every row at once, and single row ticks are
 * counted one by one. Saving runs one update per ticked row and then reloads the grid, so posted
 * entries drop out. Double-clicking opens a preview, and deleting a row asks first.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Data.SqlClient;
using System.Data;

namespace IxnoLio
{
    public partial class frmUnPostedVouchers : System.Windows.Forms.Form
    {
        public frmUnPostedVouchers()
        {
            // The thread culture is set before the controls are created, so the ToString calls on
            // dates and values read from the database follow the chosen language's format.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo arCulture = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = arCulture;
            }
            else
            {
                CultureInfo arCulture = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = arCulture;
            }

            InitializeComponent();
        }

        #region DATAGRID METHODS

        private void frmUnPostedVouchers_Load(object sender, System.EventArgs e)
        {

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "قيود الحركة اليومية قيد المراجعة";
                lblTitle.Text = this.Text;
            }
            else
            {
                this.Text = "Pending Review Vouchers";
                lblTitle.Text = this.Text;
            }

            // The header CheckBox must exist before its KeyUp and MouseClick handlers are
            // attached, or the next two lines would throw on a null reference.
            AddHeaderCheckBox();
            HeaderCheckBox.KeyUp += new KeyEventHandler(HeaderCheckBox_KeyUp);
            HeaderCheckBox.MouseClick += new MouseEventHandler(HeaderCheckBox_MouseClick);
            dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
            dgv.CurrentCellDirtyStateChanged += new EventHandler(dgv_CurrentCellDirtyStateChanged);
            dgv.CellPainting += new DataGridViewCellPaintingEventHandler(dgv_CellPainting);

            // The columns must exist before filling, because FillDataGrid writes cells by column
            // index 0 to 5.
            BuildGrid();
            FillDataGrid();

        }

        /// <summary>
        /// Column order is a rule here: indexes 0 to 4 hold the five query fields, and index 5 is
        /// the "Posted" checkbox column that the handlers and the save loop read by number.
        /// </summary>
        private void BuildGrid()
        {
            //build the grid...
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                dgv.Columns.Add("ID", "مسلسل القيد");
                dgv.Columns.Add("GDate","التاريخ الميلادي");
                dgv.Columns.Add("HDate","التاريخ الهجري");
                dgv.Columns.Add("VValue","قيمة القيد");
                dgv.Columns.Add("Desc","بيان القيد");
            }
            else
            {
                dgv.Columns.Add("ID", "Voucher ID");
                dgv.Columns.Add("GDate","Georgian Date");
                dgv.Columns.Add("HDate","Hijri Date");
                dgv.Columns.Add("VValue","Voucher Value");
                dgv.Columns.Add("Desc","Voucher Description");
            }
            
            DataGridViewCheckBoxColumn chkSelect = new DataGridViewCheckBoxColumn();
            chkSelect.Name = "Posted";
            chkSelect.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            chkSelect.HeaderText = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "إعتماد" : "Post");
            dgv.Columns.Add(chkSelect);
            chkSelect.Dispose();

            // Only the checkbox column stays editable, so a user can tick rows but not change
            // voucher data.
            dgv.Columns[0].ReadOnly = true;
            dgv.Columns[1].ReadOnly = true;
            dgv.Columns[2].ReadOnly = true;
            dgv.Columns[3].ReadOnly = true;
            dgv.Columns[4].ReadOnly = true;

            // CustomizeGrid takes one width from GridSizes for each column Index, so that array
            // needs an entry for each of these six columns.
            CustomizeGrid();

        }

        private void FillDataGrid()
        {
            // Clearing first makes a reload replace the rows instead of adding to them.
            dgv.Rows.Clear();
            string strSQL = "";
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                // The aliases change with the language, but the reader takes fields by position,
                // so only their order has to match the grid columns.
                strSQL = "SELECT [EntryID] AS [مسلسل القيد], [EntryDate]  AS [التاريخ الميلادي], [EntryHijriDate] AS [التاريخ الهجري], [EntryValue] AS [قيمة القيد], [EntryDescription] AS [بيان القيد] FROM [Accounts].[Journal]  WHERE IsDeleted = 0 AND Poested = 0 ORDER BY [EntryID]";
            }
            else
            {
                strSQL = "SELECT [EntryID] AS [Voucher ID], [EntryDate]  AS [Georgian Date], [EntryHijriDate] AS [Hijri Date], [EntryValue] AS [Voucher Value], [EntryDescription] AS [Voucher Description] FROM [Accounts].[Journal]  WHERE IsDeleted = 0 AND Poested = 0 ORDER BY [EntryID]";
            }

            using (SqlCommand cmd = new SqlCommand(@"ExecuteSQL", clsMain.CN))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue(@"@strSQL", strSQL);
                using (SqlDataReader dr = cmd.ExecuteReader()) 
                {
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            // Each new row is the last one, so RowCount - 1 addresses it.
                            dgv.Rows.Add();
                            dgv.SetCellText(dgv.RowCount - 1, 0, dr[0].ToString());
                            dgv.SetCellText(dgv.RowCount - 1, 1, dr[1].ToString());
                            dgv.SetCellText(dgv.RowCount - 1, 2, dr[2].ToString());
                            dgv.SetCellText(dgv.RowCount - 1, 3, dr[3].ToString());
                            dgv.SetCellText(dgv.RowCount - 1, 4, dr[4].ToString());
                            // Every loaded row starts unticked, so nothing is posted unless the
                            // user ticks it.
                            dgv[5, dgv.RowCount - 1].Value = false;
                        }
                        dr.Close();
                        dr.Dispose();
                    }
                    cmd.Dispose();
                }
            }
            // The counters are reset after the loop, which overwrites any counting the per-row
            // writes set off. The header box starts unticked to match the all-unticked rows.
            TotalCheckBoxes = dgv.RowCount;
            TotalCheckedCheckBoxes = 0;
            HeaderCheckBox.Checked = false;

        }
        /// <summary>
        /// Each column gets a share of the grid's width as a percentage from GridSizes. For
        /// example, on an 800-pixel grid the 45 entry gives 360 pixels and each 10 gives 80. The
        /// shares add up to 95, so a little width is left free, and the int cast drops any
        /// fraction.
        /// </summary>
        private void CustomizeGrid()
        {
            //customize grid...
            if (dgv.ColumnCount > 0)
            {
                foreach (DataGridViewColumn dc in dgv.Columns)
                {
                    dc.Width = (int)(dgv.Width * (double.Parse(GridSizes[dc.Index].ToString()) / 100.0));
                }

            }
        }
        #endregion

        #region FORM EVENTS
        private void frmUnPostedVouchers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears that static reference so it no longer points at this closing form.
            MDI_MainForm.unPosted = null;
        }

        private void frmUnPostedVouchers_Resize(object sender, EventArgs e)
        {
            // Widths are percentages of the grid, so they are worked out again whenever the form's
            // size changes.
            CustomizeGrid();
        }

        /// <summary>
        /// TotalCheckBoxes is the row count from the last fill, and TotalCheckedCheckBoxes is the
        /// running count of ticked rows. IsHeaderCheckBoxClicked is true only while a header click
        /// is writing all rows, so per-row counting is skipped then.
        /// </summary>
        private int TotalCheckBoxes;
        private int TotalCheckedCheckBoxes;
        private CheckBox HeaderCheckBox;
        private bool IsHeaderCheckBoxClicked;

        /// <summary>
        /// Per-row counting is skipped during a header bulk update, because HeaderCheckBoxClick
        /// sets the counter in one step afterward.
        /// </summary>
        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //checkbox state changed event:
            if (e.ColumnIndex == 5 && IsHeaderCheckBoxClicked == false)
            {
                RowCheckBoxClick((DataGridViewCheckBoxCell)dgv[e.ColumnIndex, e.RowIndex]);
            }
        }

        /// <summary>
        /// A checkbox edit stays uncommitted until the cell loses focus. Committing at once makes
        /// CellValueChanged fire on each click, so the counter and the header box update right
        /// away.
        /// </summary>
        private void dgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgv.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        //mouse click event on header checkbox
        private void HeaderCheckBox_MouseClick(Object sender, MouseEventArgs e)
        {
            // By the time MouseClick fires, the box has already toggled, so HeaderCheckBoxClick
            // reads the new Checked state.
            HeaderCheckBoxClick((CheckBox)sender);
        }
        //key up event for header checkbox
        private void HeaderCheckBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                HeaderCheckBoxClick((CheckBox)sender);
        }
        //customize the cell painting for displaying the checkbox in header cell
        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Row index -1 is the header row. Placing the box on every paint of column 5's header
            // keeps it lined up after column resizing or scrolling.
            if (e.RowIndex == -1 && e.ColumnIndex == 5)
            {
                ResetHeaderCheckBoxLocation(e.ColumnIndex, e.RowIndex);
            }
        }
        //add header checkbox
        private void AddHeaderCheckBox()
        {
            HeaderCheckBox = new CheckBox();

            // The box is added to the grid's own Controls, so its Location is measured in grid
            // coordinates, the same ones GetCellDisplayRectangle returns.
            HeaderCheckBox.Size = new System.Drawing.Size(15, 15);
            dgv.Controls.Add(HeaderCheckBox);
        }

        //resetting the checkbox in header  [call this method when initial loading and resizing and scrolling]
        private void ResetHeaderCheckBoxLocation(int ColumnIndex, int RowIndex)
        {
            //get the column header's location and size...
            System.Drawing.Rectangle oRectangle = dgv.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);
            //re-calculates the CheckBox location...
            System.Drawing.Point oPoint = new System.Drawing.Point();
            // X lines the box up with the header cell's right edge, and Y centres it, one pixel
            // lower. For a cell at (500, 0) sized 80 by 24 with the 15-pixel box: X = 500 + 65 =
            // 565, Y = 0 + 9 / 2 + 1 = 5, since integer division gives 4.
            oPoint.X = oRectangle.Location.X + (oRectangle.Width - HeaderCheckBox.Width);
            oPoint.Y = oRectangle.Location.Y + (oRectangle.Height - HeaderCheckBox.Height) / 2 + 1;

            HeaderCheckBox.Location = oPoint;
        }

        //method for header checkbox click events
        private void HeaderCheckBoxClick(CheckBox HCheckBox)
        {
            // The flag is set before rows are written, so the CellValueChanged events raised by
            // each write don't change the counter.
            IsHeaderCheckBoxClicked = true;

            foreach (DataGridViewRow Row in dgv.Rows)
                ((DataGridViewCheckBoxCell)Row.Cells["Posted"]).Value = HCheckBox.Checked;

            // RefreshEdit makes a cell that is being edited show the new value instead of its old
            // edit state.
            dgv.RefreshEdit();
            TotalCheckedCheckBoxes = HCheckBox.Checked ? TotalCheckBoxes : 0;
            IsHeaderCheckBoxClicked = false;
        }
        //method for row checkbox click event
        private void RowCheckBoxClick(DataGridViewCheckBoxCell RCheckBox)
        {
            // Ticking adds one while the count is below the total, and unticking subtracts one
            // while it is above zero. The header box is then ticked only when every row is ticked.
            // For example, with 3 rows and 2 ticked, ticking the third gives 3 and ticks the
            // header; unticking any row gives 2 and unticks it.
            if (RCheckBox != null)
            {
                //modifiy counter
                if ((bool)RCheckBox.Value && TotalCheckedCheckBoxes < TotalCheckBoxes)
                    TotalCheckedCheckBoxes++;
                else if (TotalCheckedCheckBoxes > 0)
                    TotalCheckedCheckBoxes--;
                //change state of the header CheckBox
                if (TotalCheckedCheckBoxes < TotalCheckBoxes)
                    HeaderCheckBox.Checked = false;
                else if (TotalCheckedCheckBoxes == TotalCheckBoxes)
                    HeaderCheckBox.Checked = true;
            }
        }

        #endregion

        #region BUTTON EVENTS

        /// <summary>
        /// Ticked rows are counted first, so an empty selection can stop with a message before the
        /// confirmation box.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int CheckedCount = 0;
            foreach (DataGridViewRow Row in dgv.Rows)
            {
                if ((bool)dgv[5, Row.Index].Value == true)
                {
                    CheckedCount++;
                }
            }

            if (CheckedCount <= 0) {

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لم يتم تحديد أية قيود للإعتماد أو الترحيل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have no selected rows for posting.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

            }

            DialogResult confirmResult;
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                confirmResult = MessageBox.Show("هل تريد إعتماد وترحيل القيود المُحددة بشبكة البيانات ؟؟" + Environment.NewLine + "علماً بأن عدد القيود المُحددة = " + CheckedCount.ToString() + " قيد.", "تأكيد الحفظ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                confirmResult = MessageBox.Show("Do you want to post the selected rows in the data grid ??" + Environment.NewLine + "Selected rows' count = " + CheckedCount.ToString() + " rows.", "Save confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }

            // Each ticked row is posted by its own ExecuteSQL call. An exception stops the loop,
            // shows the error, and skips the success message and the refill.
            if (confirmResult == DialogResult.Yes)
            {

                string strSQL = "";
                int i = 0;

                try
                {

                    foreach (DataGridViewRow Row in dgv.Rows)
                    {
                        if ((bool)dgv[5, Row.Index].Value == true)
                        {
                            // The user ID and EntryID are written with the invariant culture, so
                            // the thread's ar-EG culture can't change the digits that go into the
                            // SQL text. PostedIn uses the server's clock through GETDATE().
                            strSQL = "UPDATE [Accounts].[Journal] SET [Poested] = 1, [PostedBy] = " + Convert.ToInt64(clsMain.SystemUserID).ToString(CultureInfo.InvariantCulture) + ", [PostedIn] = GETDATE() WHERE [EntryID] = " + Convert.ToInt64(Row.Cells[0].Value.ToString(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture); 
                            using (SqlCommand cmdsql = new SqlCommand(@"ExecuteSQL", clsMain.CN))
                            {
                                cmdsql.CommandType = CommandType.StoredProcedure;
                                cmdsql.Parameters.AddWithValue(@"@strSQL", strSQL);
                                cmdsql.ExecuteNonQuery();
                                i++;
                                cmdsql.Dispose();
                            }
                        }
                    }

                    //msg...
                    if (i > 0)
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        {
                            // dgv.RowCount here is the total before refilling. For example, 2
                            // posted out of 5 rows gives "2 ... 5".
                            MessageBox.Show("تم ترحيل وإعتماد عدد  " + i.ToString() + "  قيد، من إجمالي  " + dgv.RowCount.ToString()
                                , "تم الحفظ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show(i.ToString() + "  vouchers have been posted out of  " + dgv.RowCount.ToString() + "  total."
                                , "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        //refill grid
                        FillDataGrid();
                    }

                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + ex.Number.ToString() + "\n\r" + "Error source:  " + ex.Source + "\n\r" + "Error description:  " + ex.Message.ToString() + "" + "", "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + ex.Source + "\n\r" + "Error description:  " + ex.Message.ToString() + "" + "", "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

        }

        #endregion

        private void dgv_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            DialogResult msgResult;
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                msgResult = MessageBox.Show("هل تريد حذف القيد الحالي ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                msgResult = MessageBox.Show("Do you want to delete this voucher ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            if (msgResult == DialogResult.Yes)
            {
                using (SqlCommand cmd = new SqlCommand("[Accounts].[sp_JournalHeader]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The row's EntryID is sent with @ProsessType 2 to the stored procedure. The
                    // row leaves the grid only if the user confirms, because a No sets e.Cancel.
                    cmd.Parameters.AddWithValue(@"@ProsessType", 2);
                    cmd.Parameters.AddWithValue(@"@EntryID", e.Row.Cells[0].Value.ToString());
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            // The RowCount check keeps the code from reading CurrentRow when the grid has no rows.
            // The preview is modal, so this form waits until it closes.
            if (dgv.RowCount > 0)
            {
                string entryID = dgv[0, dgv.CurrentRow.Index].Value.ToString();
                frmVoucherPreview vp = new frmVoucherPreview(entryID);
                vp.ShowDialog();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloading clears every tick the user has not saved.
            FillDataGrid();
        }

        private void frmUnPostedVouchers_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape even while the grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

   
    }

}
