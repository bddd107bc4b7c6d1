/*
 * Shows one item's stock per store in a grid and totals it. The constructor fixes the thread
 * culture before InitializeComponent, and that culture later shapes the number formatting. Load
 * binds the item combo and leaves it empty. Each user selection calls ShowBalance, which reads the
 * item's units and every store's balance and builds a new DataTable each time. The table is bound
 * to dgv and txtTotal gets the sum. Closing resets the form reference that MDI_MainForm holds.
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
    /// Item query: the balance of the chosen item in every store (Inventory.ItemBalance, in base
    /// units), also expressed in each of the item's units. Opened as an MDI child by
    /// MDI_MainForm.btnItemQuery, a new window on every click.
    /// </summary>
    public partial class frmItemQuery : Form
    {
        public frmItemQuery()
        {
            // This sets the culture of the whole current thread, not just this form, so later
            // number formatting here (such as "0.###" and its decimal separator) follows the
            // chosen language.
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

        private void frmItemQuery_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "استعلام عن صنف";
                lblTitle.Text = this.Text;
                lblItem.Text = "الصنف :";
                lblTotal.Text = "إجمالي الرصيد :";
                btnExit.Text = "خروج";
            }
            else
            {
                this.Text = "Item Query";
                lblTitle.Text = this.Text;
                lblItem.Text = "Item :";
                lblTotal.Text = "Total balance :";
                btnExit.Text = "Exit";
            }

            cmbItems.DataSource = clsMainLogic.FillItemsCombo();
            cmbItems.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "ItemArabicName" : "ItemEnglishName";
            cmbItems.ValueMember = "ItemID";
            // Clears the first item that binding selects, so no balance is shown until the user
            // picks one; a programmatic change does not raise SelectionChangeCommitted.
            cmbItems.SelectedIndex = -1;

            clsFunctions.SetControlFocus(cmbItems);
        }

        private void cmbItems_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The value goes through ToString and is turned back into an integer in ShowBalance's
            // query parameter.
            if (cmbItems.SelectedValue != null)
                ShowBalance(cmbItems.SelectedValue.ToString());
        }

        /// <summary>
        /// One grid row per store: its ID, name and balance in base units, then one column per
        /// unit of the item (balance divided by the unit's equivalent quantity). A store with no
        /// balance row shows 0.
        /// </summary>
        private void ShowBalance(string itemId)
        {
            bool Arabic = (clsMain.SystemLanguage == clsMain.Langs.Arabic);

            // The order of these rows sets the order of the unit columns and is reused by index in
            // the loop below.
            DataTable Units = clsMainLogic.FillUnitsCombo(itemId);

            DataTable Balances = new DataTable();
            // The item filter is in the ON clause, not a WHERE clause, so stores without a balance
            // row for this item still come back, with a null Balance.
            using (SqlDataAdapter SDA = new SqlDataAdapter("SELECT S.[StoreID], S.[StoreArabicName], S.[StoreEnglishName], B.[Balance] " +
                                                           "FROM Inventory.Stores AS S LEFT JOIN Inventory.ItemBalance AS B " +
                                                           "ON B.[StoreID] = S.[StoreID] AND B.[ItemID] = @ItemID ORDER BY S.[StoreID]", clsMain.CN))
            {
                SDA.SelectCommand.Parameters.AddWithValue("@ItemID", clsMain.GetInteger(itemId));
                SDA.Fill(Balances);
            }

            DataTable dt = new DataTable();
            dt.Columns.Add(Arabic ? "كود المخزن" : "Store ID", typeof(int));
            dt.Columns.Add(Arabic ? "اسم المخزن" : "Store Name", typeof(string));
            dt.Columns.Add(Arabic ? "الرصيد بالوحدة الأساسية" : "Balance in base unit", typeof(double));
            // Each header adds the equivalent quantity in brackets, for example "Box (12)", so
            // units with the same name can be told apart.
            foreach (DataRow unit in Units.Rows)
                dt.Columns.Add(unit[Arabic ? "UnitArabicName" : "UnitEnglishName"] + " (" + Convert.ToDouble(unit["EquivalentQuantity"]).ToString("0.###") + ")", typeof(double));

            double Total = 0;
            foreach (DataRow store in Balances.Rows)
            {
                // A null balance from the left join counts as 0, so every store gets a row.
                double Balance = (store["Balance"] == DBNull.Value ? 0 : Convert.ToDouble(store["Balance"]));
                DataRow row = dt.NewRow();
                row[0] = store["StoreID"];
                row[1] = store[Arabic ? "StoreArabicName" : "StoreEnglishName"];
                row[2] = Balance;
                for (int i = 0; i < Units.Rows.Count; i++)
                {
                    double Equivalent = Convert.ToDouble(Units.Rows[i]["EquivalentQuantity"]);
                    // For example, a balance of 30 with an equivalent of 12 gives 2.5. An
                    // equivalent of 0 shows 0 instead of the Infinity that double division would
                    // give.
                    row[3 + i] = (Equivalent == 0 ? 0 : Balance / Equivalent);
                }
                dt.Rows.Add(row);
                // The total is summed in base units across all stores.
                Total += Balance;
            }

            dgv.DataSource = dt;
            // Formats are set after binding because the columns exist only once the DataSource is
            // set; the loop starts at 2 to skip the ID and name columns.
            for (int i = 2; i < dgv.Columns.Count; i++)
                dgv.Columns[i].DefaultCellStyle.Format = "0.###";

            txtTotal.Text = Total.ToString("0.###");
        }

        private void frmItemQuery_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through the Exit button so that it follows the same close path.
            if (e.KeyCode == Keys.Escape)
                btnExit.PerformClick();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmItemQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Escape and Exit.
            MDI_MainForm.ItemQuery = null;
        }
    }
}
