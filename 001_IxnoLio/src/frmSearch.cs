using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxnoLio
{
    /// <summary>
    /// The lookup dialog behind the F1/F2 keys of the forms. It lists SearchField (and
    /// ReturnField) of the rows of TableName, narrowed by the text typed in its box, and writes
    /// the chosen row's ReturnField into the box or grid cell it was opened for.
    /// </summary>
    public partial class frmSearch : Form
    {
        #region Fields

        /// <summary>
        /// The control (TextBox, SmartTextBox) or DataGridViewCell that receives the chosen value.
        /// </summary>
        private object oTarget;

        /// <summary>
        /// Table or view to search, with its schema (for example "Inventory.Stores"). Table and
        /// field names come from the callers' constants and are written into the SQL as they are.
        /// </summary>
        public string TableName { get; set; } = "";
        /// <summary>
        /// The column the typed text is looked for in.
        /// </summary>
        public string SearchField { get; set; } = "";
        /// <summary>
        /// The column whose value is written into the target. Left empty, the search column is
        /// returned.
        /// </summary>
        public string ReturnField { get; set; } = "";
        /// <summary>
        /// Up to two "field = value" filters. A filter is applied when its field is set.
        /// </summary>
        public string FilterField1 { get; set; } = "";
        public string FilterValue1 { get; set; } = "";
        public string FilterField2 { get; set; } = "";
        public string FilterValue2 { get; set; } = "";
        /// <summary>
        /// A further SQL condition from the caller, added with AND when it is set.
        /// </summary>
        public string FilterExpression { get; set; } = "";

        #endregion

        #region General Procedures

        public frmSearch(object target)
        {
            InitializeComponent();
            this.oTarget = target;
        }

        /// <summary>
        /// The caller sets Text (the dialog title) before ShowDialog, so only the other texts are
        /// set here.
        /// </summary>
        private void frmSearch_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                lblSearch.Text = "بحث :";
                btnOkay.Text = "موافق";
                btnExit.Text = "إغلاق";
            }
            else
            {
                lblSearch.Text = "Search :";
                btnOkay.Text = "OK";
                btnExit.Text = "Close";
            }

            FillGrid();
            clsFunctions.SetControlFocus(txtSearch);
        }

        /// <summary>
        /// Lists the rows whose search field contains the typed text. The search column comes
        /// first; the return column follows when it is another column.
        /// </summary>
        private void FillGrid()
        {
            try
            {
                string strReturn = (ReturnField.Trim() == "" ? SearchField : ReturnField);
                string strSQL = "SELECT [" + SearchField + "]";
                if (!string.Equals(strReturn, SearchField, StringComparison.OrdinalIgnoreCase))
                {
                    strSQL += ", [" + strReturn + "]";
                }
                strSQL += " FROM " + TableName + " WHERE [" + SearchField + "] LIKE @Search";
                if (FilterField1.Trim() != "") { strSQL += " AND [" + FilterField1 + "] = @FilterValue1"; }
                if (FilterField2.Trim() != "") { strSQL += " AND [" + FilterField2 + "] = @FilterValue2"; }
                if (FilterExpression.Trim() != "") { strSQL += " AND " + FilterExpression; }
                strSQL += " ORDER BY [" + SearchField + "]";

                using (SqlDataAdapter da = new SqlDataAdapter(strSQL, clsMain.CN))
                {
                    da.SelectCommand.Parameters.AddWithValue("@Search", "%" + txtSearch.Text.Trim() + "%");
                    if (FilterField1.Trim() != "") { da.SelectCommand.Parameters.AddWithValue("@FilterValue1", FilterValue1); }
                    if (FilterField2.Trim() != "") { da.SelectCommand.Parameters.AddWithValue("@FilterValue2", FilterValue2); }

                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    dgv.DataSource = dt;
                }
            }
            catch (SqlException Error)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + Error.Number +
                    "\n\rError source:  " + Error.Source + "\n\rError description:  " + Error.Message.ToString(), "Search - SQL Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the current row's return value into the target and closes. Nothing happens while
        /// the list is empty.
        /// </summary>
        private void ReturnValue()
        {
            if (dgv.CurrentRow == null) { return; }

            // The return column is the last one: column 1, or column 0 when both are the same.
            string strValue = dgv.CurrentRow.Cells[dgv.ColumnCount - 1].Value.ToString();

            if (oTarget is DataGridViewCell) { ((DataGridViewCell)oTarget).Value = strValue; }
            else if (oTarget is Control) { ((Control)oTarget).Text = strValue; }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region Events

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Enter takes the current row; the down arrow moves into the list.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { e.SuppressKeyPress = true; ReturnValue(); }
            else if (e.KeyCode == Keys.Down) { e.Handled = true; clsFunctions.SetControlFocus(dgv); }
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { e.Handled = true; ReturnValue(); }
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) { ReturnValue(); }
        }

        private void btnOkay_Click(object sender, EventArgs e)
        {
            ReturnValue();
        }

        #endregion
    }
}
