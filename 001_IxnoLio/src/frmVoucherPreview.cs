/*
 * Shows one journal voucher in read-only form. Load sets the texts for the current language, then
 * calls BuildGrid and ViewData in that order. BuildGrid adds six columns, and each column's Index
 * picks its header and width from the arrays. ViewData reuses one SqlCommand and its @EntryID
 * parameter for two queries: the first fills the header boxes and the status label, the second
 * fills the grid lines. Last, the debit and credit columns are summed into the totals. BuildGrid
 * must run first, because Rows.Add fills cells by position.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxnoLio
{
    /// <summary>
    /// Read-only view of one journal voucher, its header and its lines, opened by a double-click
    /// in the posted, unposted and deleted voucher lists. Nothing here writes to the database.
    /// </summary>
    public partial class frmVoucherPreview : Form
    {
        #region Fields

        /// <summary>
        /// The EntryID of the voucher, as the lists pass it (the text of their first column).
        /// </summary>
        private string sVoucherID;

        /// <summary>
        /// The header and size arrays are indexed by DataGridViewColumn.Index, one entry for each
        /// of the six columns added in BuildGrid.
        /// </summary>
        string[] ArabicGridHeaders = new string[] { "كود الحساب", "اسم الحساب", "مدين", "دائن", "بيان", "مؤيد ؟" };
        string[] EnglishGridHeaders = new string[] { "Account Code", "Account Name", "Debit", "Credit", "Description", "Supported ?" };
        /// <summary>
        /// These are FillWeight values, and the designer sets the grid to fill its width, so
        /// columns share the width in proportion. The weights total 95, so the account name column
        /// gets 23/95 of the width.
        /// </summary>
        double[] GridSizes = new double[] { 10.00, 23.00, 15.00, 15.00, 25.00, 7.00 };

        #endregion

        #region General Procedures

        /// <summary>
        /// Only the id is stored here; the database is not read until Load runs.
        /// </summary>
        public frmVoucherPreview(string voucherId)
        {
            InitializeComponent();
            this.sVoucherID = voucherId;
        }

        private void frmVoucherPreview_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "معاينة قيد اليومية";
                lblTitle.Text = this.Text;
                lblID.Text = "رقم القيد :";
                lblDate.Text = "التاريخ :";
                lblHijriDate.Text = "التاريخ الهجري :";
                lblDescription.Text = "بيان القيد :";
                lblNotes.Text = "ملاحظات :";
                lblTotal.Text = "الإجمالي :";
                btnExit.Text = "خروج";
            }
            else
            {
                this.Text = "Voucher Preview";
                lblTitle.Text = this.Text;
                lblID.Text = "Voucher ID :";
                lblDate.Text = "Date :";
                lblHijriDate.Text = "Hijri Date :";
                lblDescription.Text = "Description :";
                lblNotes.Text = "Notes :";
                lblTotal.Text = "Total :";
                btnExit.Text = "Exit";
            }

            BuildGrid();
            ViewData();
        }

        /// <summary>
        /// Columns: 0 code, 1 name, 2 debit, 3 credit, 4 description, 5 supported.
        /// </summary>
        private void BuildGrid()
        {
            // Column order is load-bearing: ViewData's Rows.Add passes values in this order, and
            // the totals read columns 2 and 3 by index.
            dgv.Columns.Add("AccountCode", ""); dgv.Columns.Add("AccountName", "");
            dgv.Columns.Add("DebitVal", ""); dgv.Columns.Add("CreditVal", "");
            dgv.Columns.Add("Description", "");
            // A check-box column, so the bool that ViewData passes for Supported shows as a tick.
            DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
            chk.Name = "Supported"; chk.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.Columns.Add(chk);

            foreach (DataGridViewColumn c in dgv.Columns)
            {
                // Index runs 0 to 5 to match the array entries. A seventh column added without
                // longer arrays would throw IndexOutOfRangeException here.
                c.HeaderText = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? ArabicGridHeaders[c.Index] : EnglishGridHeaders[c.Index]);
                c.FillWeight = (float)GridSizes[c.Index];
            }
        }

        /// <summary>
        /// Reads the header row, then the lines in LineID order. The totals are the sums of the
        /// lines, as the journal screen shows them.
        /// </summary>
        private void ViewData()
        {
            try
            {
                using (SqlCommand Command = new SqlCommand("SELECT [EntryID], [EntryDate], [EntryHijriDate], [EntryDescription], [Poested], [IsDeleted], [Notes] " +
                    "FROM [Accounts].[Journal] WHERE [EntryID] = @EntryID", clsMain.CN))
                {
                    // long.Parse throws FormatException on an empty or non-numeric id and
                    // OverflowException on a too-large one. The general catch below shows that
                    // error, and the grid keeps its columns but gets no rows.
                    Command.Parameters.AddWithValue("@EntryID", long.Parse(sVoucherID));

                    using (SqlDataReader DataReader = Command.ExecuteReader())
                    {
                        // When no header row matches, the boxes and the status label keep their
                        // designer texts, and the lines query still runs.
                        if (DataReader.Read())
                        {
                            txtSerial.Text = DataReader["EntryID"].ToString();
                            // Ordinal 1 is EntryDate in the SELECT list above, so reordering that
                            // list means changing this index.
                            if (!DataReader.IsDBNull(1)) { txtDate.Text = clsMain.FormatDate(Convert.ToDateTime(DataReader["EntryDate"])); }
                            txtHijriDate.Text = DataReader["EntryHijriDate"].ToString();
                            txtDescription.Text = DataReader["EntryDescription"].ToString();
                            txtNotes.Text = DataReader["Notes"].ToString();

                            // The same voucher states the journal screen names.
                            if (DataReader["IsDeleted"].ToString() == "True")
                            {
                                // Deleted is tested before posted, so a voucher with both flags
                                // true shows as Deleted.
                                lblRowStatus.Text = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "حالة القيد :  محذوف" : "Voucher status:  Deleted");
                            }
                            else if (DataReader["Poested"].ToString() == "True")
                            {
                                lblRowStatus.Text = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "حالة القيد :  مُرحل" : "Voucher status:  Posted");
                            }
                            else
                            {
                                // A NULL flag converts to an empty string, not "True", so NULL in
                                // both flags lands here as Not posted.
                                lblRowStatus.Text = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "حالة القيد :  غير مُرحل" : "Voucher status:  Not posted");
                            }
                        }
                        // The first reader is closed before the same command and connection run a
                        // second ExecuteReader. Without multiple active result sets, an open
                        // reader would make that call fail.
                        DataReader.Close();
                    }

                    // Changing only CommandText keeps the @EntryID parameter already added. The
                    // inner join drops any line whose AccountID has no AccountsTree match, so such
                    // lines appear neither in the grid nor in the totals.
                    Command.CommandText = "SELECT T.AccountCode, T.AccountArabicName, T.AccountEnglishName, J.DebitValue, J.CreditValue, " +
                        "J.LineDescription, J.Supported FROM Accounts.[JournalDetails] AS [J] " +
                        "INNER JOIN Accounts.AccountsTree AS [T] ON J.AccountID = T.AccountSerial " +
                        "WHERE J.[EntryID] = @EntryID ORDER BY J.[LineID] ASC";

                    using (SqlDataReader DataReader = Command.ExecuteReader())
                    {
                        while (DataReader.Read())
                        {
                            // As on the journal screen, anything other than "False" shows as
                            // supported.
                            dgv.Rows.Add(DataReader["AccountCode"].ToString(),
                                (clsMain.SystemLanguage == clsMain.Langs.Arabic ? DataReader["AccountArabicName"].ToString() : DataReader["AccountEnglishName"].ToString()),
                                DataReader["DebitValue"].ToString(), DataReader["CreditValue"].ToString(),
                                DataReader["LineDescription"].ToString(),
                                (DataReader["Supported"].ToString() == "False" ? false : true));
                        }
                        DataReader.Close();
                    }
                    dgv.AutoNumberRows();
                    // The totals are computed from the filled grid, so they cover exactly the
                    // lines shown above.
                    txtDebit.Text = dgv.CalculateColSummation(2).ToString(); txtCredit.Text = dgv.CalculateColSummation(3).ToString();
                }
            }
            catch (SqlException Error)
            {
                // SqlException is caught before the general Exception because C# rejects a
                // derived-type catch that follows its base type.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + Error.Number +
                    "\n\rError source:  " + Error.Source + "\n\rError description:  " + Error.Message.ToString(), "View Data - SQL Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Error)
            {
                // Non-SQL failures end here, such as the parse errors from the voucher id.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + Error.Source +
                    "\n\rError description:  " + Error.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
