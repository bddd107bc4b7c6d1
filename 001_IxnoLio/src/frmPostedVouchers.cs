/*
 * Lists posted journal vouchers in a grid so the user can tick some and unpost them. On load, the
 * form adds the grid columns, reads every posted, undeleted voucher through the ExecuteSQL stored
 * procedure, and fills one row per voucher with an unticked check cell. A CheckBox laid over the
 * header of the check column ticks or clears every row at once. Two counters, TotalCheckBoxes and
 * TotalCheckedCheckBoxes, keep that header box in step with the per-row ticks. Saving sends one
 * UPDATE per ticked row and then reloads the grid, so the vouchers just unposted drop out of the
 * list.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;

namespace IxnoLio
{
    public partial class frmPostedVouchers : System.Windows.Forms.Form
    {
        #region Private Variables
        /// <summary>
        /// Column widths as percentages of the grid width, one entry per column index. For an
        /// 800-pixel grid, column 4 gets 360 pixels and each of the others gets 80. The six entries
        /// must match the six columns BuildGrid adds, because CustomizeGrid indexes this array by
        /// column index.
        /// </summary>
        private double[] GridSizes = new double[] { 10, 10, 10, 10, 45, 10 };

        /// <summary>
        /// Number of data rows, set by FillDataGrid; the header box counts as checked only when the
        /// ticked count reaches this.
        /// </summary>
        private int TotalCheckBoxes;
        /// <summary>
        /// Running count of ticked rows, moved up or down by RowCheckBoxClick and set outright by
        /// HeaderCheckBoxClick.
        /// </summary>
        private int TotalCheckedCheckBoxes;
        private CheckBox HeaderCheckBox;
        /// <summary>
        /// True while HeaderCheckBoxClick writes every row's check cell, so the CellValueChanged
        /// events those writes raise do not also change the counter one row at a time.
        /// </summary>
        private bool IsHeaderCheckBoxClicked;
        #endregion

        #region Form Constructor
        public frmPostedVouchers()
        {

            // The thread culture is set before the controls are created, and it also decides how
            // FillDataGrid's ToString calls format the dates and numbers it reads.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo ArSA = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = ArSA;
            }
            else
            {
                CultureInfo EnUS = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = EnUS;
            }
            InitializeComponent();
        }
        #endregion

        #region Form Events

        private void frmPostedVouchers_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "فك ترحيل القيود المُعتمدة والمُرحلة";
                lblTitle.Text = this.Text;
            }
            else
            {
                this.Text = "Unposting Posted Vouchers";
                lblTitle.Text = this.Text;
            }

            // The header box must exist before FillDataGrid runs, because FillDataGrid sets
            // HeaderCheckBox.Checked. The columns must also exist before rows are added, hence
            // BuildGrid before FillDataGrid.
            AddHeaderCheckBox();
            HeaderCheckBox.KeyUp += new KeyEventHandler(HeaderCheckBox_KeyUp);
            HeaderCheckBox.MouseClick += new MouseEventHandler(HeaderCheckBox_MouseClick);
            dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
            dgv.CurrentCellDirtyStateChanged += new EventHandler(dgv_CurrentCellDirtyStateChanged);
            dgv.CellPainting += new DataGridViewCellPaintingEventHandler(dgv_CellPainting);

            BuildGrid();
            FillDataGrid();
        }

        private void BuildGrid()
        {

            dgv.Columns.Add("ID", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "مسلسل القيد" : "Voucher ID");
            dgv.Columns.Add("GDate", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "التاريخ الميلادي" : "Georgian Date");
            dgv.Columns.Add("HDate", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "التاريخ الهجري" : "Hijri Date");
            dgv.Columns.Add("VValue", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "قيمة القيد" : "Voucher Value");
            dgv.Columns.Add("Desc", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "بيان القيد" : "Voucher Description");
            DataGridViewCheckBoxColumn ColumnCheckBox = new DataGridViewCheckBoxColumn();
            ColumnCheckBox.Name = "Posted";
            ColumnCheckBox.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColumnCheckBox.HeaderText = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "فك الترحيل" : "Unpost";
            dgv.Columns.Add(ColumnCheckBox);
            ColumnCheckBox.Dispose();

            // The first five columns are read-only, so the user can only change the check column,
            // index 5.
            dgv.Columns[0].ReadOnly = true;
            dgv.Columns[1].ReadOnly = true;
            dgv.Columns[2].ReadOnly = true;
            dgv.Columns[3].ReadOnly = true;
            dgv.Columns[4].ReadOnly = true;


            this.CustomizeGrid();
        }
        private void FillDataGrid()
        {

            // Each reload starts from an empty grid, so refreshing never duplicates rows.
            dgv.Rows.Clear();
            string SQLCls = "";
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                SQLCls = "SELECT [EntryID] AS [مسلسل القيد], [EntryDate]  AS [التاريخ الميلادي], [EntryHijriDate] AS [التاريخ الهجري], [EntryValue] AS [قيمة القيد], [EntryDescription] AS [بيان القيد] FROM [Accounts].[Journal]  WHERE IsDeleted = 0 AND Poested = 1 ORDER BY [EntryID]";
            }
            else
            {
                SQLCls = "SELECT [EntryID] AS [Voucher ID], [EntryDate]  AS [Georgian Date], [EntryHijriDate] AS [Hijri Date], [EntryValue] AS [Voucher Value], [EntryDescription] AS [Voucher Description] FROM [Accounts].[Journal]  WHERE IsDeleted = 0 AND Poested = 1 ORDER BY [EntryID]";
            }
            using (SqlCommand cmd = new SqlCommand("ExecuteSQL", clsMain.CN))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                // The query text goes to the ExecuteSQL procedure as a parameter. The column
                // aliases in the query are not used, because the loop below reads the fields by
                // position 0–4.
                cmd.Parameters.AddWithValue("@strSQL", SQLCls);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            dgv.Rows.Add();
                            dgv.SetCellText(dgv.RowCount - 1, 0, dr[0].ToString());
                            dgv.SetCellText(dgv.RowCount - 1, 1, dr[1].ToString());
                            dgv.SetCellText(dgv.RowCount - 1, 2, dr[2].ToString());
                            dgv.SetCellText(dgv.RowCount - 1, 3, dr[3].ToString());
                            dgv.SetCellText(dgv.RowCount - 1, 4, dr[4].ToString());
                            // Every row starts unticked, so the (bool) casts in btnSave_Click
                            // never meet a null value. This assignment raises CellValueChanged and
                            // runs RowCheckBoxClick against the old counters, which is why the
                            // counters are reset after the loop.
                            dgv[5, dgv.RowCount - 1].Value = false;
                        }
                        dr.Close();
                        dr.Dispose();
                    }
                    cmd.Dispose();
                }
            }


            // Resets the header state for the freshly loaded rows: nothing is ticked and the total
            // equals the row count.
            this.TotalCheckBoxes = dgv.RowCount;
            this.TotalCheckedCheckBoxes = 0;
            HeaderCheckBox.Checked = false;
        }
        private void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                // Computes each width as the grid width times the column's percentage. The values
                // are truncated to whole pixels, so the columns fill about 95% of the grid.
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    col.Width = (int)(dgv.Width * (double.Parse(GridSizes[col.Index].ToString()) / 100));
                }
            }
        }

        private void frmPostedVouchers_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears MDI_MainForm.posted when this window closes.
            MDI_MainForm.posted = null;
        }

        private void frmPostedVouchers_Resize(object sender, EventArgs e)
        {
            // Widths are percentages of the grid, so they are recomputed whenever the form is
            // resized.
            this.CustomizeGrid();
        }
        #endregion

        #region DataGridView Events

        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the check column, index 5, takes part in the counting. Changes made by the
            // header box are skipped here because HeaderCheckBoxClick sets the counter itself.
            if (e.ColumnIndex == 5)
            {
                if (this.IsHeaderCheckBoxClicked == false)
                {
                    this.RowCheckBoxClick((DataGridViewCheckBoxCell)dgv[e.ColumnIndex, e.RowIndex]);
                }
            }
        }

        private void dgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check cell does not raise CellValueChanged until its edit is committed. Committing
            // on every dirty change makes the counter and the header box update on the click
            // itself, not only when focus leaves the cell.
            if (dgv.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        private void HeaderCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            HeaderCheckBoxClick((CheckBox)sender);
        }
        private void HeaderCheckBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Space toggles a focused CheckBox, so on key-up the box already holds its new Checked
            // state, just as it does after MouseClick.
            if (e.KeyCode == Keys.Space)
            {
                HeaderCheckBoxClick((CheckBox)sender);
            }
        }
        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex -1 is the header row. Repositioning the box each time the check column's
            // header is painted keeps it over that header after resizing or scrolling.
            if (e.RowIndex == -1 && e.ColumnIndex == 5)
            {
                ResetHeaderCheckBoxLocation(e.ColumnIndex, e.RowIndex);
            }
        }
        #endregion

        #region HeaderCheckBox Events

        private void AddHeaderCheckBox()
        {
            HeaderCheckBox = new CheckBox();

            // A fixed 15×15 size; ResetHeaderCheckBoxLocation uses it to place the box inside the
            // header cell.
            HeaderCheckBox.Size = new Size(15, 15);


            dgv.Controls.Add(HeaderCheckBox);
        }
        private void ResetHeaderCheckBoxLocation(int ColumnIndex, int RowIndex)
        {
            Rectangle oRectangle = dgv.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);

            Point oPoint = new Point();

            // Puts the box against the right edge of the header cell and centres it vertically,
            // one pixel lower. For a cell at X=600, Y=0, 80×40, the box goes to (665, 13).
            oPoint.X = oRectangle.Location.X + (oRectangle.Width - HeaderCheckBox.Width);
            oPoint.Y = oRectangle.Location.Y + (oRectangle.Height - HeaderCheckBox.Height) / 2 + 1;

            HeaderCheckBox.Location = oPoint;
        }
        private void HeaderCheckBoxClick(CheckBox HCheckBox)
        {
            IsHeaderCheckBoxClicked = true;

            // Copies the header's new state into every row. The guard flag stops each of these
            // writes from also moving the counter.
            foreach (DataGridViewRow Row in dgv.Rows)
            {
                ((DataGridViewCheckBoxCell)Row.Cells["Posted"]).Value = HCheckBox.Checked;
            }

            // Makes a check cell that is still in edit mode show the new value.
            dgv.RefreshEdit();

            // After a header click, either every row is ticked or none is, so the counter is set
            // directly.
            TotalCheckedCheckBoxes = HCheckBox.Checked ? TotalCheckBoxes : 0;

            IsHeaderCheckBoxClicked = false;
        }

        private void RowCheckBoxClick(DataGridViewCheckBoxCell RCheckBox)
        {
            if (RCheckBox != null)
            {
                // A new tick adds one, never beyond the total. Anything else takes one off, never
                // below zero. For three rows, ticking all three gives 3, which checks the header
                // box; clearing one gives 2, which unchecks it.
                if ((bool)RCheckBox.Value == true && TotalCheckedCheckBoxes < TotalCheckBoxes)
                    TotalCheckedCheckBoxes++;
                else if (TotalCheckedCheckBoxes > 0)
                    TotalCheckedCheckBoxes--;

                // Changing Checked in code does not raise MouseClick or KeyUp, so these
                // assignments do not loop back into HeaderCheckBoxClick.
                if (TotalCheckedCheckBoxes < TotalCheckBoxes)
                {
                    HeaderCheckBox.Checked = false;
                }

                else if (TotalCheckedCheckBoxes == TotalCheckBoxes)
                {
                    HeaderCheckBox.Checked = true;
                }
            }
        }
        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            int ChkRows = 0;
            // Counts the ticked rows. Both the empty-selection check and the count shown in the
            // confirmation use this number.
            foreach (DataGridViewRow Row in dgv.Rows)
            {
                if ((bool)dgv[5, Row.Index].Value == true)
                {
                    ChkRows++;
                }
            }
            if (ChkRows <= 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لم يتم تحديد أية قيود للإعتماد أو الترحيل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have no selected rows for posting.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            DialogResult SaveIt;

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                SaveIt = MessageBox.Show("هل تريد فك ترحيل القيود المُحددة بشبكة البيانات ؟؟" + Environment.NewLine + "علماً بأن عدد القيود المُحددة = " + ChkRows.ToString() + " قيد.", "تأكيد الحفظ", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else SaveIt = MessageBox.Show("Do you want to unpost the selected rows in the data grid ??" + Environment.NewLine + "Selected rows' count = " + ChkRows.ToString() + " rows.", "Save confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (SaveIt == DialogResult.Yes)
            {
                try
                {
                    string _SQL = "";
                    int SavedRows = 0;

                    foreach (DataGridViewRow Row in dgv.Rows)
                    {
                        if ((bool)dgv[5, Row.Index].Value == true)
                        {
                            long EntryID;
                            // Rows whose ID cell is empty or not a whole number are skipped, and
                            // they are not counted in SavedRows.
                            if (Row.Cells[0].Value == null || !long.TryParse(Row.Cells[0].Value.ToString(), out EntryID))
                                continue;
                            // Unposting sets Poested to 0 and clears PostedBy and PostedIn. The ID
                            // is formatted with the invariant culture so it stays as plain ASCII
                            // digits even when the thread culture is ar-EG.
                            _SQL = "UPDATE [Accounts].[Journal] SET [Poested] = 0, [PostedBy] = NULL, [PostedIn] = NULL WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture);
                            using (SqlCommand cmd = new SqlCommand("ExecuteSQL", clsMain.CN))
                            {
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@strSQL", _SQL);
                                cmd.ExecuteNonQuery();
                                SavedRows += 1;
                                cmd.Dispose();
                            }
                        }
                    }
                    // Reloading only when something changed drops the unposted rows, because the
                    // query keeps only rows with Poested = 1. It also resets the tick counters.
                    if (SavedRows > 0)
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        {
                            MessageBox.Show("تم ترحيل وإعتماد عدد  " + SavedRows.ToString() + "  قيد، من إجمالي  " + dgv.RowCount.ToString(), "تم الحفظ", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show(SavedRows.ToString() + "  vouchers have been posted out of  " + dgv.RowCount.ToString() + "  total.", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        FillDataGrid();
                    }
                }
                catch (SqlException SQLex)
                {
                    // If a statement fails, the loop stops here. Rows already updated are not
                    // undone by this method, and the grid is not reloaded.
                    MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + SQLex.Number + "\n\r" + "Error source:  " + SQLex.Source + "\n\r" + "Error description:  " + SQLex.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + ex.Source + "\n\r" + "Error description:  " + ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void dgv_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            DialogResult yourChose;

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                yourChose = MessageBox.Show("هل تريد حذف القيد الحالي ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            else yourChose = MessageBox.Show("Do you want to delete this voucher ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            if (yourChose == DialogResult.Yes)
            {
                // Runs only after the user confirms. The row's ID and process type 2 go to
                // [Accounts].[sp_JournalHeader].
                using (SqlCommand cmd = new SqlCommand("[Accounts].[sp_JournalHeader]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProsessType", 2);
                    cmd.Parameters.AddWithValue("@EntryID", e.Row.Cells[0].Value.ToString());
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
            }
            else
            {
                // Answering No cancels the deletion, so the row stays in the grid.
                e.Cancel = true;
            }
        }

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            if (dgv.RowCount > 0)
            {
                // Opens a modal preview of the current row's voucher, taking the ID from column 0.
                // The RowCount check means there is a row to read.
                string VID = dgv[0, dgv.CurrentRow.Index].Value.ToString();
                frmVoucherPreview VPreview = new frmVoucherPreview(VID);
                VPreview.ShowDialog();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FillDataGrid();
        }

        private void frmPostedVouchers_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so Escape reaches the form even when the grid has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

    }
}
