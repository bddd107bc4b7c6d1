using System;
                    using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxnoLio
{
    public class frmDeletedVouchers : Form
    {
        #region   ==================================  Variables  ==================================

        private System.ComponentModel.IContainer components;
        private UltraGridView dgv;
        private Button btnSave;
        private Label label1;
        private Button btnRefresh;
        private Label lblTitle;

        double[] GridSizes = new double[] { 10, 10, 10, 10, 45, 10 };

        #endregion   ==================================  Variables  ==================================

        #region   ==================================  Designer  ==================================

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeletedVouchers));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.btnSave = new Button();
            this.label1 = new Label();
            this.dgv = new UltraGridView();
            this.btnRefresh = new Button();
            this.lblTitle = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ForeColor = System.Drawing.Color.Blue;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(206, 255, 255);
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.HandleEnterKey = true;
            this.dgv.HandleEnterKeyForJournalForm = false;
            this.dgv.Name = "dgv";
            this.dgv.NumberOfColumnsToMove = 0;
            this.dgv.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.dgv_UserDeletingRow);
            this.dgv.DoubleClick += new EventHandler(this.dgv_DoubleClick);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.ForeColor = System.Drawing.Color.Blue;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = BorderStyle.FixedSingle;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblTitle.Name = "lblTitle";
            // 
            // frmDeletedVouchers
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgv);
            this.KeyPreview = true;
            this.Name = "frmDeletedVouchers";
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.frmDeletedVouchers_FormClosing);
            this.Load += new EventHandler(this.frmDeletedVouchers_Load);
            this.KeyDown += new KeyEventHandler(this.frmDeletedVouchers_KeyDown);
            this.Resize += new EventHandler(this.frmDeletedVouchers_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion   ==================================  Designer  ==================================

        #region   ==================================  Form Init  ==================================

        public frmDeletedVouchers()
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                System.Globalization.CultureInfo objEnglish = new System.Globalization.CultureInfo("ar-EG");
                System.Threading.Thread.CurrentThread.CurrentCulture = objEnglish;
            }
            else
            {
                System.Globalization.CultureInfo objEnglish = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = objEnglish;
            }
            InitializeComponent();
        }

        private void frmDeletedVouchers_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                Text = "قيود الحركة اليومية المحذوفة";
                lblTitle.Text = Text;
            }
            else
            {
                Text = "Deleted Journal Entries";
                lblTitle.Text = Text;
            }

            //Add functionality to header checkbox in the data grid view
            AddHeaderCheckBox();
            HeaderCheckBox_Restore.KeyUp += new KeyEventHandler(HeaderCheckBox_Restore_KeyUp);
            HeaderCheckBox_Restore.MouseClick += new MouseEventHandler(HeaderCheckBox_Restore_MouseClick);
            dgv.CellValueChanged += new DataGridViewCellEventHandler(dgv_CellValueChanged);
            dgv.CurrentCellDirtyStateChanged += new EventHandler(dgv_CurrentCellDirtyStateChanged);
            dgv.CellPainting += new DataGridViewCellPaintingEventHandler(dgv_CellPainting);
            BuildGrid();
            FillDataGrid();
        }

        #endregion   ==================================  Form Init  ==================================

        #region   ==================================  BuildGrid & FillDataGrid  ==================================

        private void BuildGrid()
        {
            //Add the first 5 non-editable columns
            dgv.Columns.Add("ID", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "مسلسل القيد" : "Voucher ID");
            dgv.Columns.Add("GDate", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "التاريخ الميلادي" : "Georgian Date");
            dgv.Columns.Add("HDate", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "التاريخ الهجري" : "Hijri Date");
            dgv.Columns.Add("VValue", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "قيمة القيد" : "Voucher Value");
            dgv.Columns.Add("Desc", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "بيان القيد" : "Voucher Description");

            //Create a new DataGridViewCheckBoxColumn
            using (var colCheck = new DataGridViewCheckBoxColumn())
            {
                colCheck.Name = "RestoreRow";
                colCheck.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                colCheck.HeaderText = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "إسترجاع القيد" : "Restore Voucher";

                dgv.Columns.Add(colCheck);
                colCheck.Dispose();
            }

            //Make all cells readonly, except the last column which is the checkboxes
            dgv.Columns[0].ReadOnly = true;
            dgv.Columns[1].ReadOnly = true;
            dgv.Columns[2].ReadOnly = true;
            dgv.Columns[3].ReadOnly = true;
            dgv.Columns[4].ReadOnly = true;

            CustomizeGrid();
        }

        private void FillDataGrid()
        {
            dgv.Rows.Clear();
            string strSql = "";
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                strSql = "SELECT [EntryID] AS [مسلسل القيد], [EntryDate]  AS [التاريخ الميلادي], [EntryHijriDate] AS [التاريخ الهجري], [EntryValue] AS [قيمة القيد], [EntryDescription] AS [بيان القيد] FROM [Accounts].[Journal]  WHERE IsDeleted = 1 ORDER BY [EntryID]";
            }
            else
            {
                strSql = "SELECT [EntryID] AS [Voucher ID], [EntryDate]  AS [Georgian Date], [EntryHijriDate] AS [Hijri Date], [EntryValue] AS [Voucher Value], [EntryDescription] AS [Voucher Description] FROM [Accounts].[Journal]  WHERE IsDeleted = 1 ORDER BY [EntryID]";
            }
            using (var cmd = new SqlCommand("ExecuteSQL", clsMain.CN))
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@strSQL", strSql);

                using (var dr = cmd.ExecuteReader())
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
                            dgv[5, dgv.RowCount - 1].Value = false;
                        }

                        dr.Close();
                        dr.Dispose();
                    }
                    cmd.Dispose();
                }
            }

            TotalCheckBoxes = dgv.RowCount;
            TotalCheckedCheckBoxes = 0;
            HeaderCheckBox_Restore.Checked = false;
        }

        private void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                foreach (DataGridViewColumn dgc in dgv.Columns)
                {
                    dgc.Width = (int)(dgv.Width * (double.Parse(GridSizes[dgc.Index].ToString()) / 100));
                }
            }
        }

        #endregion   ==================================  BuildGrid & FillDataGrid  ==================================

        #region   ==================================  Form Closing  ==================================

        private void frmDeletedVouchers_FormClosing(object sender, FormClosingEventArgs e)
        {
            MDI_MainForm.deleted = null;
        }

        #endregion   ==================================  Form Closing  ==================================

        #region   ==================================  Resize  ==================================

        private void frmDeletedVouchers_Resize(object sender, EventArgs e)
        {
            CustomizeGrid();
        }

        #endregion   ==================================  Resize  ==================================

        #region   ==================================  Check/UnChekced Header CheckBox  ==================================

        private void dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                if (!IsHeaderCheckBoxClicked)
                    RowCheckBoxClick((DataGridViewCheckBoxCell)dgv[e.ColumnIndex, e.RowIndex]);
            }
        }

        private void dgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgv.CurrentCell is DataGridViewCheckBoxCell)
            {
                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        void HeaderCheckBox_Restore_MouseClick(object sender, MouseEventArgs e)
        {
            HeaderCheckBoxClick((CheckBox)sender);
        }

        void HeaderCheckBox_Restore_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                HeaderCheckBoxClick((CheckBox)sender);
        }

        private void dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex == 5)
            {
                ResetHeaderCheckBoxLocation(e.ColumnIndex, e.RowIndex);
            }
        }

        #endregion   ==================================  Check/UnChekced Header CheckBox  ==================================

        #region   ==================================  My Functions  ==================================

        private void AddHeaderCheckBox()
        {
            HeaderCheckBox_Restore = new CheckBox();
            HeaderCheckBox_Restore.Size = new System.Drawing.Size(15, 15);
            dgv.Controls.Add(HeaderCheckBox_Restore);
        }

        private void ResetHeaderCheckBoxLocation(int ColumnIndex, int RowIndex)
        {
            //Get the column header cell bounds
            System.Drawing.Rectangle oRectangle = dgv.GetCellDisplayRectangle(ColumnIndex, RowIndex, true);

            System.Drawing.Point oPoint = new System.Drawing.Point();

            oPoint.X = oRectangle.Location.X + (oRectangle.Width - HeaderCheckBox_Restore.Width);
            oPoint.Y = oRectangle.Location.Y + (oRectangle.Height - HeaderCheckBox_Restore.Height) / 2 + 1;

            //Change the location of the CheckBox to make it stay on the header
            HeaderCheckBox_Restore.Location = oPoint;
        }

        private void HeaderCheckBoxClick(CheckBox HCheckBox)
        {
            IsHeaderCheckBoxClicked = true;

            foreach (DataGridViewRow Row in dgv.Rows)
            {
                ((DataGridViewCheckBoxCell)Row.Cells["RestoreRow"]).Value = HCheckBox.Checked;
            }

            dgv.RefreshEdit();
            TotalCheckedCheckBoxes = HCheckBox.Checked ? TotalCheckBoxes : 0;

            IsHeaderCheckBoxClicked = false;
        }

        int TotalCheckBoxes;
        int TotalCheckedCheckBoxes;
        CheckBox HeaderCheckBox_Restore;
        bool IsHeaderCheckBoxClicked;

        private void RowCheckBoxClick(DataGridViewCheckBoxCell RCheckBox)
        {
            if (RCheckBox != null)
            {
                if ((bool)RCheckBox.Value && TotalCheckedCheckBoxes < TotalCheckBoxes)
                {
                    TotalCheckedCheckBoxes++;
                }
                else if (TotalCheckedCheckBoxes > 0)
                {
                    TotalCheckedCheckBoxes--;
                }

                if (TotalCheckedCheckBoxes < TotalCheckBoxes)
                {
                    HeaderCheckBox_Restore.Checked = false;
                }
                else if (TotalCheckedCheckBoxes == TotalCheckBoxes)
                {
                    HeaderCheckBox_Restore.Checked = true;
                }
            }
        }

        #endregion   ==================================  My Functions  ==================================

        #region   ==================================  Save data  ==================================

        private void btnSave_Click(object sender, EventArgs e)
        {
            int CntRows = 0;
            foreach (DataGridViewRow rs in dgv.Rows)
            {
                if ((bool)dgv[5, rs.Index].Value == true)
                {
                    CntRows++;
                }
            }
            if (CntRows <= 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لم يتم تحديد أية قيود للإعتماد أو الترحيل.",
                                    "قيمة فارغة",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have no selected rows for posting.",
                                    "Null value",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }
            }

            DialogResult res;
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                res = MessageBox.Show("هل تريد إعتماد وترحيل القيود المُحددة بشبكة البيانات ؟؟" + Environment.NewLine + "علماً بأن عدد القيود المُحددة = " + CntRows.ToString() + " قيد.",
                                      "تأكيد الحفظ",
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Warning,
                                      MessageBoxDefaultButton.Button1,
                                      MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                res = MessageBox.Show("Do you want to post the selected rows in the data grid ??" + Environment.NewLine + "Selected rows' count = " + CntRows.ToString() + " rows.",
                                      "Save confirmation",
                                      MessageBoxButtons.YesNo,
                                      MessageBoxIcon.Warning);
            }

            if (res == DialogResult.Yes)
            {
                try
                {
                    const string spSql = "UPDATE [Accounts].[Journal] SET [IsDeleted] = 0 WHERE [EntryID] = ";

                    string strSql = "";
                    int ResultCount = 0;
                    foreach (DataGridViewRow rs in dgv.Rows)
                    {
                        //Check if checkbox is selected in current row
                        if ((bool)dgv[5, rs.Index].Value == true)
                        {
                            strSql = spSql + "N'" + rs.Cells[0].Value.ToString().Replace("'", "''") + "'";

                            using (var cmd = new SqlCommand("ExecuteSQL", clsMain.CN))
                            {
                                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                                cmd.Parameters.AddWithValue("@strSQL", strSql);
                                cmd.ExecuteNonQuery();
                                ResultCount += 1;
                                cmd.Dispose();
                            }
                        }
                    }
                    if (ResultCount > 0)
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        {
                            MessageBox.Show("تم إسترجاع عدد  " + ResultCount.ToString() + "  قيد، من إجمالي  " + dgv.RowCount.ToString(),
                                "تم الحفظ",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show(ResultCount.ToString() + "  vouchers have been restored out of  " + dgv.RowCount.ToString() + "  total.", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        FillDataGrid();
                    }
                }

                catch (SqlException sql)
                {
                    MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + sql.Number + "\n\r" + "Error source:  " + sql.Source + "\n\r" + "Error description:  " + sql.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + ex.Source + "\n\r" + "Error description:  " + ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion   ==================================  Save data  ==================================

        #region   ==================================  Delete data  ==================================

        private void dgv_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            DialogResult res;
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                res = MessageBox.Show("هل تريد حذف القيود المُحددة حالياً ؟؟",
                                         "تأكيد الحذف",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Warning,
                                         MessageBoxDefaultButton.Button1,
                                         MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                res = MessageBox.Show("Do you want to delete the selected vouchers ??",
                                         "Deletion confirmation",
                                         MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Warning,
                                         MessageBoxDefaultButton.Button1);
            }

            if (res == DialogResult.Yes)
            {
                try
                {
                    int ResultCount = 0;
                    foreach (DataGridViewRow rs in dgv.SelectedRows)
                    {
                        using (var cmd = new SqlCommand("[Accounts].[sp_JournalHeader]", clsMain.CN))
                        {
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@ProsessType", 3);
                            cmd.Parameters.AddWithValue("@EntryID", rs.Cells[0].Value.ToString());
                            cmd.ExecuteNonQuery();
                            ResultCount += 1;
                            cmd.Dispose();
                        }
                    }

                    if (ResultCount > 0)
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        {
                            MessageBox.Show("تم حذف القيود المُحددة.",
                                "تم الحذف",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show("Selected vouchers have been deleted.", "Deleted", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        FillDataGrid();
                        // All the selected rows are purged above and the grid is refilled, so the
                        // grid's own removal of this row is cancelled.
                        e.Cancel = true;
                    }
                }

                catch (SqlException sql)
                {
                    MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + sql.Number + "\n\r" + "Error source:  " + sql.Source + "\n\r" + "Error description:  " + sql.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + ex.Source + "\n\r" + "Error description:  " + ex.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
                e.Cancel = true;
        }

        #endregion   ==================================  Delete data  ==================================

        #region   ==================================  Load Data From Grid  ==================================

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            if (dgv.RowCount > 0)
            {
                string strID = dgv[0, dgv.CurrentRow.Index].Value.ToString();

                frmVoucherPreview frmNew = new frmVoucherPreview(strID);
                frmNew.ShowDialog();
            }
        }

        #endregion   ==================================  Load Data From Grid  ==================================

        #region   ==================================  Refresh  ==================================

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FillDataGrid();
        }

        #endregion   ==================================  Refresh  ==================================

        #region   ==================================  Key Events  ==================================

        private void frmDeletedVouchers_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        #endregion   ==================================  Key Events  ==================================
    }
}
