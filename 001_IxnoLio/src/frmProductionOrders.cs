/*
 * Maintains production orders: a head record, its product lines in a grid, and optionally a stock
 * issue voucher for the raw materials of those lines, all written through the shared connection
 * clsMain.CN. The form has two modes that SwitchingObjects flips between. In head mode the user
 * types or searches an order number and presses Okay. In details mode ViewData has loaded or
 * started that order, and Save, Clear and Delete are available. Lines are added one at a time by
 * btnAddItem_Click, and the twelve grid column positions set up by BuildGrid are read by index in
 * ViewData, FillGrid, the save loop and the materials check. btnSave_Click writes head, lines and
 * voucher in one transaction and then clears back to head mode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace IxnoLio
{
    public partial class frmProductionOrders : Form
    {
        /// <summary>
        /// Table and key column given to clsFunctions.GenerateNewID for a new serial and to the F1
        /// search dialog. ViewData, btnSave_Click and btnDelete_Click name the table through their
        /// own procedures and queries instead.
        /// </summary>
        private const string TableName = "Production.ProductionOrders";
        private const string PKName = "OrderID";

        /// <summary>
        /// Static, so every instance of this form shares one table, and the value outlives any
        /// single instance.
        /// </summary>
        public static DataTable StageEmployees { get; set; }

        /// <summary>
        /// Column widths as percentages, one entry per grid column in BuildGrid order, read by
        /// CustomizeGrid through column.Index. The zero entries sit at indexes 2, 5, 9 and 11, the
        /// columns BuildGrid hides. The entries add up to 95, so the visible columns fill about 95%
        /// of the grid width. A column added to the grid without an entry here makes CustomizeGrid
        /// index past the array and throw.
        /// </summary>
        private double[] GridSizes = new double[] { 10d, 20d, 0d, 15d, 10d, 0d, 10d, 10d, 10d, 0d, 10d, 0d };

        /// <summary>
        /// Sets the thread culture before the controls are built, so the pickers,
        /// ToShortDateString, DateTime.Parse and double.Parse on this thread all use Egyptian
        /// Arabic or US English formats. The culture stays on the thread after the form closes.
        /// Dates saved as text in grid cells round-trip only because they are written and parsed
        /// under this same culture.
        /// </summary>
        public frmProductionOrders()
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo arabicCulture = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = arabicCulture;
            }
            else
            {
                CultureInfo englishCulture = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = englishCulture;
            }
            InitializeComponent();
        }

        /// <summary>
        /// Sets the captions for the language, starts in head mode with every date at now, and
        /// fills the item, store and customer lists. Each list gets its table, the name column for
        /// the current language and the ID column, and the item list also gets a WHERE filter.
        /// BuildGrid runs here once. Running it again would add a second set of columns.
        /// </summary>
        private void frmProductionOrders_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "بيانات أوامر التصنيع";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                this.Text = "orders Details";
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                lblTitle.Text = this.Text;
            }
            // Only the panels are set here. The Okay, Save, Clear and Delete buttons keep their
            // designer state until SwitchingObjects first runs.
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            dtpConfirmationDate.Value = DateTime.Now;
            dtpStartDate.Value = DateTime.Now;
            dtpEndDate.Value = DateTime.Now;
            dtpStartItem.Value = DateTime.Now;
            dtpEndItem.Value = DateTime.Now;
            clsFunctions.FillComboBox(ref cmbItems, "Inventory.Items", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName", "ItemID", " WHERE IsItem = 1");
            clsFunctions.FillComboBox(ref cmbStore, "Inventory.Stores", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "StoreArabicName" : "StoreEnglishName", "StoreID");
            clsFunctions.FillComboBox(ref cmbCustomer, "Inventory.Customers", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "CustomerArabicName" : "CustomerEnglishName", "CustomerID");
            BuildGrid();
            // Leaves focus on the serial box, so txtID_Enter fires and proposes a fresh order
            // number.
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Returns the form to an empty head-mode state. It empties the detail text boxes and grid,
        /// resets dates and customer, and clears the item entry row. It then releases whatever
        /// ClearMySectionNetworkProtector holds under this form's name and flips the mode. Save and
        /// Delete reach this through PerformClick, which raises Click only while the button is
        /// enabled, and btnClear is enabled only in details mode. So the SwitchingObjects call here
        /// always lands in head mode.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            dgv.Rows.Clear();
            dtpConfirmationDate.Value = DateTime.Now;
            dtpStartDate.Value = DateTime.Now;
            dtpEndDate.Value = DateTime.Now;
            dtpStartItem.Value = DateTime.Now;
            dtpEndItem.Value = DateTime.Now;
            cmbCustomer.SelectedIndex = -1;
            // btnClearItem lives inside pnlDetails, which is still enabled at this point, so its
            // Click runs. The item combo, unit combo, quantity and item dates are reset there
            // because ClearTextes does not reach panel2.
            btnClearItem.PerformClick();
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            SwitchingObjects();
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Empties text and SmartTextBox controls that are direct children of pnlDetails. That
        /// includes txtTransID, which resets btnSave_Click's hasIssue test for the next order.
        /// Controls nested in panel2 are not visited. Combo boxes and date pickers are reset
        /// elsewhere.
        /// </summary>
        private void ClearTextes()
        {
            foreach (Control control in pnlDetails.Controls)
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
        }

        /// <summary>
        /// Toggles between the two modes based on the current state of pnlDetails, not on a target
        /// mode. Every caller must know which mode it is in. Calling it twice in a row cancels out.
        /// The error paths in ViewData therefore set head mode field by field instead of calling
        /// this.
        /// </summary>
        private void SwitchingObjects()
        {
            if (pnlDetails.Enabled)
            {
                pnlDetails.Enabled = false;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
                return;
            }
            pnlDetails.Enabled = true;
            pnlHead.Enabled = false;
            btnOkay.Enabled = false;
            btnSave.Enabled = true;
            btnClear.Enabled = true;
            btnDelete.Enabled = true;
        }

        /// <summary>
        /// Loads the order typed in txtSerial into the form, then switches to details mode. The
        /// head comes from the order procedure and the issue voucher's number and store from
        /// Inventory.TransHead. The lines come from the details procedure, which clears the grid
        /// and refills it row by row. If no head row exists, the form still switches to details
        /// mode with an empty grid and today's dates, so an unknown number starts a new order under
        /// that number.
        /// </summary>
        private void ViewData()
        {
            try
            {
                using (SqlCommand orderCommand = new SqlCommand("[Production].[sp_ProductionOrders]", clsMain.CN))
                {
                    orderCommand.CommandType = CommandType.StoredProcedure;
                    // ProcessType selects the procedure's operation. This value is 4 here, 1 in
                    // btnSave_Click and 2 in btnDelete_Click. The order number is passed as the
                    // raw text of txtSerial.
                    orderCommand.Parameters.AddWithValue("@ProcessType", 4);
                    orderCommand.Parameters.AddWithValue("@OrderID", txtSerial.Text);
                    using (SqlDataReader orderReader = orderCommand.ExecuteReader())
                    {
                        // Only the first row is read. Each field is copied only when the column at
                        // the checked ordinal is not null, and the value is then read by column
                        // name. Fields whose column is null keep whatever the form already held.
                        if (orderReader.HasRows)
                        {
                            orderReader.Read();
                            if (!orderReader.IsDBNull(1))
                            {
                                txtOrderDescription.Text = orderReader["OrderNumber"].ToString();
                            }
                            if (!orderReader.IsDBNull(2))
                            {
                                cmbCustomer.SelectedValue = orderReader["CustomerID"];
                            }
                            if (!orderReader.IsDBNull(3))
                            {
                                txtDealer.Text = orderReader["DelegatedManID"].ToString();
                            }
                            if (!orderReader.IsDBNull(4))
                            {
                                txtGallery.Text = orderReader["GalleryID"].ToString();
                            }
                            if (!orderReader.IsDBNull(5))
                            {
                                dtpConfirmationDate.Value = DateTime.Parse(orderReader["ConfirmationDate"].ToString());
                            }
                            if (!orderReader.IsDBNull(7))
                            {
                                dtpStartDate.Text = orderReader["BeginingDate"].ToString();
                            }
                            if (!orderReader.IsDBNull(9))
                            {
                                txtDelivery.Text = orderReader["DeliveringDays"].ToString();
                            }
                            // The end date is always derived, never read. For example, start 1
                            // March and 10 delivery days give 11 March. A non-numeric or missing
                            // day count goes through GetDouble, which is also the value
                            // btnSave_Click tests against zero.
                            dtpEndDate.Value = dtpStartDate.Value.AddDays(clsMain.GetDouble(txtDelivery.Text));
                            // The reader is closed before the next command runs on clsMain.CN.
                            // Without MARS, a SqlConnection refuses a second command while a
                            // reader is still open on it.
                            orderReader.Close();
                            orderReader.Dispose();

                            // Finds the issue voucher already linked to this order. Its number in
                            // txtTransID makes btnSave_Click rebuild that voucher instead of
                            // asking to create one. If nothing is found, txtTransID and cmbStore
                            // keep their current values.
                            using (SqlCommand transCommand = new SqlCommand("select TransID ,StoreID  from Inventory .TransHead where TransType =2 And OrderID=@OrderID", clsMain.CN))
                            {
                                transCommand.Parameters.AddWithValue("@OrderID", txtSerial.Text);
                                using (SqlDataReader transReader = transCommand.ExecuteReader())
                                {
                                    if (transReader.HasRows)
                                    {
                                        transReader.Read();
                                        if (!transReader.IsDBNull(0))
                                        {
                                            txtTransID.Text = transReader["TransID"].ToString();
                                        }
                                        if (!transReader.IsDBNull(1))
                                        {
                                            cmbStore.SelectedValue = transReader["StoreID"];
                                        }
                                        transReader.Close();
                                        transReader.Dispose();
                                    }
                                }
                            }

                            // The details procedure's columns are read by ordinal for null checks
                            // and by name for values. Arabic or English item and unit names go
                            // into the same grid columns 1 and 3.
                            using (SqlCommand detailsCommand = new SqlCommand("[Production].[sp_ProductionOrderDetails]", clsMain.CN))
                            {
                                dgv.Rows.Clear();
                                detailsCommand.CommandType = CommandType.StoredProcedure;
                                detailsCommand.Parameters.AddWithValue("@ProcessType", 3);
                                detailsCommand.Parameters.AddWithValue("@ProductionOrderID", txtSerial.Text);
                                using (SqlDataReader detailsReader = detailsCommand.ExecuteReader())
                                {
                                    while (detailsReader.Read())
                                    {
                                        dgv.Rows.Add();
                                        if (!detailsReader.IsDBNull(0))
                                        {
                                            dgv[0, dgv.RowCount - 1].Value = detailsReader["ItemID"].ToString();
                                        }
                                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                                        {
                                            if (!detailsReader.IsDBNull(1))
                                            {
                                                dgv[1, dgv.RowCount - 1].Value = detailsReader["ItemArabicName"].ToString();
                                            }
                                            if (!detailsReader.IsDBNull(4))
                                            {
                                                dgv[3, dgv.RowCount - 1].Value = detailsReader["UnitArabicName"].ToString();
                                            }
                                        }
                                        else
                                        {
                                            if (!detailsReader.IsDBNull(2))
                                            {
                                                dgv[1, dgv.RowCount - 1].Value = detailsReader["ItemEnglishName"].ToString();
                                            }
                                            if (!detailsReader.IsDBNull(5))
                                            {
                                                dgv[3, dgv.RowCount - 1].Value = detailsReader["UnitEnglishName"].ToString();
                                            }
                                        }
                                        if (!detailsReader.IsDBNull(3))
                                        {
                                            dgv[2, dgv.RowCount - 1].Value = detailsReader["UnitID"].ToString();
                                        }
                                        if (!detailsReader.IsDBNull(6))
                                        {
                                            dgv[4, dgv.RowCount - 1].Value = detailsReader["Quantity"].ToString();
                                        }
                                        if (!detailsReader.IsDBNull(7))
                                        {
                                            dgv[5, dgv.RowCount - 1].Value = detailsReader["EquvilentQuantity"].ToString();
                                        }
                                        if (!detailsReader.IsDBNull(8))
                                        {
                                            dgv[6, dgv.RowCount - 1].Value = detailsReader["UnitCost"].ToString();
                                        }
                                        if (!detailsReader.IsDBNull(9))
                                        {
                                            dgv[7, dgv.RowCount - 1].Value = detailsReader["ItemTotalCost"].ToString();
                                        }
                                        if (!detailsReader.IsDBNull(10))
                                        {
                                            // Start and end dates are shown as short dates in the
                                            // thread culture. btnSave_Click later parses that same
                                            // text back with DateTime.Parse.
                                            dgv[8, dgv.RowCount - 1].Value = DateTime.Parse(detailsReader["StartDate"].ToString()).ToShortDateString();
                                        }
                                        if (!detailsReader.IsDBNull(11))
                                        {
                                            dgv[9, dgv.RowCount - 1].Value = detailsReader["StartHijriDate"].ToString();
                                        }
                                        if (!detailsReader.IsDBNull(12))
                                        {
                                            dgv[10, dgv.RowCount - 1].Value = DateTime.Parse(detailsReader["EndDate"].ToString()).ToShortDateString();
                                        }
                                        if (!detailsReader.IsDBNull(13))
                                        {
                                            dgv[11, dgv.RowCount - 1].Value = detailsReader["EndHijriDate"].ToString();
                                        }
                                    }
                                    detailsReader.Close();
                                    detailsReader.Dispose();
                                }
                            }
                            // Reached from head mode through btnOkay_Click, so this switch opens
                            // the details panel and the Save, Clear and Delete buttons.
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtOrderDescription);
                        }
                        else
                        {
                            // No order with this number. The reader is closed here as well, the
                            // grid and head dates are reset, and the form still enters details
                            // mode, ready for a new order.
                            orderReader.Close();
                            orderReader.Dispose();
                            dgv.Rows.Clear();
                            dtpConfirmationDate.Value = DateTime.Now;
                            dtpStartDate.Value = DateTime.Now;
                            dtpEndDate.Value = DateTime.Now;
                            SwitchingObjects();
                            clsFunctions.SetControlFocus(txtOrderDescription);
                        }
                    }
                    orderCommand.Dispose();
                }
            }
            catch (SqlException sqlEx)
            {
                // On a database error, the parts of the message are joined, the record claim is
                // released and the form is forced back to head mode. Head mode is set field by
                // field because the toggle state is unknown at this point.
                object[] messageParts = new object[6];
                messageParts[0] = "(IxnoLio) detected the following error: \n\r\n\rError number:  ";
                messageParts[1] = sqlEx.Number;
                messageParts[2] = "\n\rError source:  ";
                messageParts[3] = sqlEx.Source;
                messageParts[4] = "\n\rError description:  ";
                messageParts[5] = sqlEx.Message.ToString();
                MessageBox.Show(string.Concat(messageParts), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);
                pnlDetails.Enabled = false;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);
                pnlDetails.Enabled = false;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// A close in details mode, where btnSave is enabled, asks the user first. Yes releases the
        /// record claim and lets the close go on. No sets e.Cancel, so the form stays open. In head
        /// mode the form closes without asking. Both paths that close clear
        /// MDI_MainForm.prodOrders, so the main form no longer refers to this instance.
        /// </summary>
        private void frmProductionOrders_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btnSave.Enabled)
            {
                DialogResult answer;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    answer = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    answer = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                if (answer == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.prodOrders = null;
                    return;
                }
                e.Cancel = true;
                return;
            }
            MDI_MainForm.prodOrders = null;
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach it before the focused control does.
        /// Each shortcut checks that its button is enabled first, so a key works only in the mode
        /// where its button is open. F4 re-fits the grid in either mode.
        /// </summary>
        private void frmProductionOrders_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Escape first leaves details mode through Clear. In head mode it closes the form,
                // which goes through the FormClosing check.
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

        /// <summary>
        /// Re-fits column widths to the grid's current width. It runs on F4 and when panel2 is
        /// resized. Before BuildGrid has run the grid has no columns, and nothing is changed.
        /// </summary>
        private void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        // Width is a percentage of the current grid width, truncated to int. For
                        // example, a 600-pixel grid and a GridSizes entry of 20 give 120 pixels.
                        // column.Index is used, not DisplayIndex, so a width stays with its column
                        // after the user drags columns around. A width below the column's
                        // MinimumWidth is raised to it (Mono throws on a smaller one).
                        column.Width = Math.Max(column.MinimumWidth, (int)(dgv.Width * (double.Parse(GridSizes[column.Index].ToString()) / 100d)));
                    }
                }
                else
                {
                    // Same width rule as the Arabic branch: GridSizes percentage of dgv.Width,
                    // raised to MinimumWidth.
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        column.Width = Math.Max(column.MinimumWidth, (int)(dgv.Width * (double.Parse(GridSizes[column.Index].ToString()) / 100d)));
                    }
                }
            }
        }

        /// <summary>
        /// Creates the twelve columns in a fixed order. Other code reads them by position: 0 item
        /// ID, 1 item name, 2 unit ID, 3 unit name, 4 quantity, 5 equivalent quantity, 6 unit cost,
        /// 7 total cost, 8 and 9 start date and its Hijri text, 10 and 11 end date and its Hijri
        /// text. Reordering them here means changing every dgv[index] and Cells[index] in the form,
        /// and GridSizes too.
        /// </summary>
        private void BuildGrid()
        {
            dgv.Columns.Add("ItemID", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "كود الصنف" : "Item ID");
            dgv.Columns.Add("ItemName", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "اسم الصنف" : "Item Name");
            dgv.Columns.Add("UnitID", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "كود الوحدة" : "Unit ID");
            dgv.Columns.Add("UnitName", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "اسم الوحدة" : "Unit Name");
            dgv.Columns.Add("Quantity", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "الكمية" : "Quantity");
            dgv.Columns.Add("EquivalentQuantity", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "الكمية المعادلة" : "Equivalent Quantity");
            dgv.Columns.Add("UnitCost", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "تكلفة الوحدة" : "Unit Cost");
            dgv.Columns.Add("TotalCost", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "التكلفة الإجمالية" : "Total Cost");
            dgv.Columns.Add("SDate", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "تاريخ بدء الإنتاج" : "Start Date");
            dgv.Columns.Add("SHDate", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "تاريخ بدء الإنتاج هـ" : "Start Date Hijri");
            dgv.Columns.Add("EDate", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "تاريخ نهاية الإنتاج" : "End Date");
            dgv.Columns.Add("EHDate", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "تاريخ نهاية الإنتاج هـ" : "End Date Hijri");
            // The unit ID, equivalent quantity and both Hijri columns are kept in the rows but
            // hidden. btnSave_Click still reads them from the cells.
            dgv.Columns[2].Visible = false;
            dgv.Columns[5].Visible = false;
            dgv.Columns[9].Visible = false;
            dgv.Columns[11].Visible = false;
        }

        /// <summary>
        /// Reloads the lines of the order in txtSerial with a direct query instead of the details
        /// procedure, ordered by SortID. That is the position btnSave_Click stores, so rows come
        /// back in the order they were saved. Every column is copied with ToString, so a null
        /// becomes an empty string. Dates are not reformatted here, unlike in ViewData.
        /// </summary>
        private void FillGrid()
        {
            dgv.Rows.Clear();
            string query = "";
            // Both queries return the same twelve columns, in the order of the grid columns, and
            // differ only in the name columns for item and unit.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                query = "SELECT P.ItemID, I.ItemArabicName, P.UnitID, U.UnitArabicName, P.Quantity, P.EquvilentQuantity, P.UnitCost, P.ItemTotalCost, P.StartDate, P.StartHijriDate, P.EndDate, P.EndHijriDate FROM Production.ProductionOrderDetails AS [P] INNER JOIN Inventory.Items AS [I] ON P.ItemID = I.ItemID INNER JOIN Inventory.Units AS [U] ON P.UnitID = U.UnitID WHERE P.ProductionOrderID = @OrderID ORDER BY P.[SortID]";
            }
            else
            {
                query = "SELECT P.ItemID, I.ItemEnglishName, P.UnitID, U.UnitEnglishName, P.Quantity, P.EquvilentQuantity, P.UnitCost, P.ItemTotalCost, P.StartDate, P.StartHijriDate, P.EndDate, P.EndHijriDate FROM Production.ProductionOrderDetails AS [P] INNER JOIN Inventory.Items AS [I] ON P.ItemID = I.ItemID INNER JOIN Inventory.Units AS [U] ON P.UnitID = U.UnitID WHERE P.ProductionOrderID = @OrderID ORDER BY P.[SortID]";
            }
            using (SqlCommand command = new SqlCommand(query, clsMain.CN))
            {
                command.Parameters.AddWithValue("@OrderID", txtSerial.Text);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        dgv.Rows.Add();
                        dgv[0, dgv.RowCount - 1].Value = reader[0].ToString();
                        dgv[1, dgv.RowCount - 1].Value = reader[1].ToString();
                        dgv[2, dgv.RowCount - 1].Value = reader[2].ToString();
                        dgv[3, dgv.RowCount - 1].Value = reader[3].ToString();
                        dgv[4, dgv.RowCount - 1].Value = reader[4].ToString();
                        dgv[5, dgv.RowCount - 1].Value = reader[5].ToString();
                        dgv[6, dgv.RowCount - 1].Value = reader[6].ToString();
                        dgv[7, dgv.RowCount - 1].Value = reader[7].ToString();
                        dgv[8, dgv.RowCount - 1].Value = reader[8].ToString();
                        dgv[9, dgv.RowCount - 1].Value = reader[9].ToString();
                        dgv[10, dgv.RowCount - 1].Value = reader[10].ToString();
                        dgv[11, dgv.RowCount - 1].Value = reader[11].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the order in the following order. It first checks the serial, the description and
        /// a nonzero delivery count, then refuses an order whose IsEnd is already set. It then
        /// opens one RepeatableRead transaction for the head, a call to the details procedure, the
        /// optional issue voucher and one detail row per grid line. It commits and clears back to
        /// head mode. Any failure after the transaction starts rolls back all of it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الأمر.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write order's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (txtOrderDescription.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة وصف الأمر.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtOrderDescription);
                    return;
                }
            }
            else if (txtOrderDescription.Text.Trim() == "")
            {
                MessageBox.Show("Sorry, you have to write order's description.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                clsFunctions.SetControlFocus(txtOrderDescription);
                return;
            }
            // GetDouble turns empty or non-numeric text into zero, so both cases are refused. For
            // a language other than Arabic or English, focus moves to the delivery box and the
            // save stops without a message.
            if (clsMain.GetDouble(txtDelivery.Text) == 0d)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد عدد أيام التسليم.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify the count of delivering days of this order.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                txtDelivery.Focus();
                return;
            }
            SqlTransaction transaction = null;
            try
            {
                // The order number is put into the SQL text as the integer GetInteger returns. The
                // result is compared as text with "True", the ToString form of a true bit column.
                // A false or absent flag lets the save go on.
                if (clsFunctions.GetSQLValue("SELECT [IsEnd] FROM Production.ProductionOrders WHERE [OrderID] = " + clsMain.GetInteger(txtSerial.Text)).ToString() == "True")
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... تم إغلاق هذا الأمر.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, this order is already closed.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                // Everything from here to Commit runs inside this transaction. Every command on
                // clsMain.CN must be given it, because SQL Server rejects a command without the
                // pending transaction on a connection that has one open.
                transaction = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
                using (SqlCommand orderCommand = new SqlCommand("[Production].[sp_ProductionOrders]", clsMain.CN, transaction))
                {
                    orderCommand.CommandType = CommandType.StoredProcedure;
                    orderCommand.Parameters.AddWithValue("@ProcessType", 1);
                    orderCommand.Parameters.AddWithValue("@OrderID", clsMain.GetInteger(txtSerial.Text));
                    orderCommand.Parameters.AddWithValue("@OrderNumber", txtOrderDescription.Text);
                    // Optional head fields are sent as DBNull when nothing is chosen or typed. The
                    // customer is treated as chosen when its index is not -1.
                    orderCommand.Parameters.AddWithValue("@CustomerID", cmbCustomer.SelectedIndex != -1 ? cmbCustomer.SelectedValue : DBNull.Value);
                    orderCommand.Parameters.AddWithValue("@DelegatedManID", txtDealer.Text.Trim() != "" ? (object)txtDealer.Text : DBNull.Value);
                    orderCommand.Parameters.AddWithValue("@GalleryID", txtGallery.Text.Trim() != "" ? (object)txtGallery.Text : DBNull.Value);
                    orderCommand.Parameters.AddWithValue("@ConfirmationDate", dtpConfirmationDate.Value);
                    orderCommand.Parameters.AddWithValue("@ConfirmationHijriDate", txtConfirmationDate.Text);
                    orderCommand.Parameters.AddWithValue("@BeginingDate", dtpStartDate.Value);
                    orderCommand.Parameters.AddWithValue("@BeginingHijriDate", txtStartDate.Text);
                    orderCommand.Parameters.AddWithValue("@DeliveringDays", clsMain.GetFloat(txtDelivery.Text));
                    // Every save writes the order as not ended. The IsEnd check above has already
                    // stopped orders that are ended.
                    orderCommand.Parameters.AddWithValue("@IsEnd", false);
                    orderCommand.ExecuteNonQuery();
                    orderCommand.Dispose();
                }
                // Called with ProcessType 2 for this order, inside the transaction, before any
                // line is written back from the grid below.
                using (SqlCommand clearDetailsCommand = new SqlCommand("[Production].[sp_ProductionOrderDetails]", clsMain.CN, transaction))
                {
                    clearDetailsCommand.CommandType = CommandType.StoredProcedure;
                    clearDetailsCommand.Parameters.AddWithValue("@ProcessType", 2);
                    clearDetailsCommand.Parameters.AddWithValue("@ProductionOrderID", txtSerial.Text);
                    clearDetailsCommand.ExecuteNonQuery();
                    clearDetailsCommand.Dispose();
                }

                // This prompt and the store prompt below wait for the user while the transaction
                // is still open. For a language other than Arabic or English, the answer stays Yes
                // and the issue transaction is always attempted. An order whose issue transaction
                // ViewData has found (its number is in txtTransID) is not asked again: that
                // transaction's lines are rebuilt under its own number and store.
                bool hasIssue = txtTransID.Text.Trim() != "";
                DialogResult issueAnswer = DialogResult.Yes;
                if (!hasIssue && clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    issueAnswer = MessageBox.Show("عفواً ...لايوجد امر صرف للخامات المكونه  للاصناف المراد انتاجها ." + Environment.NewLine + "هل تريد اضافه امر صرف لها قبل الحفظ  ؟؟", "قيمة فارغة", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (!hasIssue && clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    issueAnswer = MessageBox.Show("Sorry, there isn't issue transaction on these materials   ." + Environment.NewLine + "Do you want to make a Transaction Issue for It ??", "Null value", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                if (issueAnswer == DialogResult.Yes)
                {
                    // A voucher needs a store. Without one, the whole transaction, including the
                    // head just written, is rolled back and nothing is saved.
                    if (cmbStore.SelectedIndex == -1)
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        {
                            MessageBox.Show("عفواً ... اختيار المخزن لسحب الاصناف منه.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                            if (transaction != null)
                            {
                                transaction.Rollback();
                            }
                            return;
                        }
                        if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show("Sorry, you haveChoose Store To Get Items From It.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            if (transaction != null)
                            {
                                transaction.Rollback();
                            }
                            return;
                        }
                    }
                    // Builds the voucher head. TransType 2 matches the filter ViewData uses to
                    // find the voucher again, and OrderID ties the voucher to this order. The head
                    // is saved only for a new voucher. An existing voucher keeps its saved head,
                    // even when a different store is now selected.
                    Cls_TransHead transHead = new Cls_TransHead();
                    transHead.TransType = 2;
                    transHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                    // The new serial is read inside the same transaction as the inserts that use
                    // it. An existing issue transaction keeps its number and its head as saved.
                    transHead.TransID = hasIssue ? clsMain.GetInteger(txtTransID.Text) : clsMain.GetInteger(transHead.NewSerial(transaction).Trim());
                    // The voucher is dated at save time, with both a short date in the thread
                    // culture and a Hijri date, not the order's own dates.
                    transHead.TransDate = DateTime.Now.ToShortDateString();
                    transHead.TransHijriDate = clsMain.ConvertToHijri(DateTime.Now);
                    transHead.OrderID = clsMain.GetInteger(txtSerial.Text);
                    if (!hasIssue)
                        transHead.Save(transaction);
                    // One detail object, keyed by the voucher's type, number and store, is reused
                    // for every material line. Each Save writes its current field values.
                    // DeleteAll runs first, so a rebuilt voucher holds only lines from this save.
                    Cls_TransDetail transDetail = new Cls_TransDetail();
                    transDetail.TransType = 2;
                    transDetail.TransID = transHead.TransID;
                    transDetail.StoreID = transHead.StoreID;
                    transDetail.DeleteAll(transaction);
                    // Given the grid, the store combo, the transaction and column indexes 0 and 5,
                    // the item ID and equivalent quantity columns. A false result rolls back
                    // everything written so far, head included, and ends the save with no further
                    // message from this method.
                    if (!clsMainLogic.ItemMaterialsAvailability(dgv, cmbStore, transaction, 0, 5))
                    {
                        transaction.Rollback();
                        return;
                    }
                    // The voucher issues the raw materials of each line (Inventory.ItemsMaterials),
                    // in the quantities the check above asked for. Line serials are 1-based.
                    int serial = 0;
                    for (int rowIndex = 0; rowIndex <= dgv.Rows.Count - 1; rowIndex++)
                    {
                        DataTable materials = new DataTable();
                        // The materials of one produced item, in SortID order. The LEFT JOIN to
                        // ItemsUnit supplies the unit's conversion and price for the material's
                        // unit. TotalQuantity is the material quantity per produced unit times
                        // that conversion.
                        using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT IM.MaterialID, IM.UnitID, IM.EquivalentQuantity, (IM.EquivalentQuantity * IU.EquivalentQuantity) AS TotalQuantity, IU.UnitPrice FROM Inventory.ItemsMaterials AS IM LEFT OUTER JOIN Inventory.ItemsUnit AS IU ON IM.UnitID = IU.UnitID AND IM.MaterialID = IU.ItemID WHERE IM.ItemsID = @ItemsID ORDER BY IM.SortID", clsMain.CN))
                        {
                            adapter.SelectCommand.Transaction = transaction;
                            adapter.SelectCommand.Parameters.AddWithValue("@ItemsID", clsMain.GetInteger(dgv.Rows[rowIndex].Cells[0].Value));
                            adapter.Fill(materials);
                        }
                        foreach (DataRow material in materials.Rows)
                        {
                            // Worked example: a grid equivalent quantity of 10, a material
                            // EquivalentQuantity of 2, a unit conversion of 3 (so TotalQuantity is
                            // 6) and a unit price of 1.5. These give UnitQty 20, Qty 60 and
                            // TotalVal 30.
                            transDetail.Serial = ++serial;
                            transDetail.ItemID = clsMain.GetInteger(material["MaterialID"]);
                            transDetail.UnitID = clsMain.GetInteger(material["UnitID"]);
                            // UnitQty is in the material's unit, Qty in its base units.
                            transDetail.UnitQty = clsMain.GetFloat(dgv.Rows[rowIndex].Cells[5].Value) * clsMain.GetFloat(material["EquivalentQuantity"]);
                            transDetail.Qty = clsMain.GetFloat(dgv.Rows[rowIndex].Cells[5].Value) * clsMain.GetFloat(material["TotalQuantity"]);
                            transDetail.UnitPrice = clsMain.GetFloat(material["UnitPrice"]);
                            transDetail.TotalVal = transDetail.UnitQty * transDetail.UnitPrice;
                            transDetail.Save(transaction);
                        }
                    }
                }
                // One detail row is written per grid line, whether or not the voucher part ran.
                // Every cell read here must hold a value: a null cell makes ToString throw, and
                // the general catch rolls the whole save back.
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    using (SqlCommand detailCommand = new SqlCommand("[Production].[sp_ProductionOrderDetails]", clsMain.CN, transaction))
                    {
                        detailCommand.CommandType = CommandType.StoredProcedure;
                        detailCommand.Parameters.AddWithValue("@ProcessType", 1);
                        detailCommand.Parameters.AddWithValue("@ProductionOrderID", clsMain.GetInteger(txtSerial.Text));
                        detailCommand.Parameters.AddWithValue("@ItemID", clsMain.GetInteger(row.Cells[0].Value.ToString()));
                        // The hidden columns 2, 5, 9 and 11 are written from the cells just like
                        // the visible ones.
                        detailCommand.Parameters.AddWithValue("@UnitID", clsMain.GetInteger(row.Cells[2].Value.ToString()));
                        detailCommand.Parameters.AddWithValue("@Quantity", clsMain.GetFloat(row.Cells[4].Value.ToString()));
                        detailCommand.Parameters.AddWithValue("@EquvilentQuantity", clsMain.GetFloat(row.Cells[5].Value.ToString()));
                        detailCommand.Parameters.AddWithValue("@UnitCost", clsMain.GetFloat(row.Cells[6].Value.ToString()));
                        detailCommand.Parameters.AddWithValue("@ItemTotalCost", clsMain.GetFloat(row.Cells[7].Value.ToString()));
                        // SortID is the row's 1-based grid position. For example, the third row
                        // gets 3, so reordering the grid changes the stored order.
                        detailCommand.Parameters.AddWithValue("@SortID", clsMain.GetInteger((object)(row.Index + 1)));
                        // Parsed with the thread culture from the short-date text that
                        // btnAddItem_Click or ViewData wrote into the cell.
                        detailCommand.Parameters.AddWithValue("@StartDate", DateTime.Parse(row.Cells[8].Value.ToString()));
                        detailCommand.Parameters.AddWithValue("@StartHijriDate", row.Cells[9].Value.ToString());
                        detailCommand.Parameters.AddWithValue("@EndDate", DateTime.Parse(row.Cells[10].Value.ToString()));
                        detailCommand.Parameters.AddWithValue("@EndHijriDate", row.Cells[11].Value.ToString());
                        detailCommand.ExecuteNonQuery();
                        detailCommand.Dispose();
                    }
                }
                // After Commit, transaction.Connection becomes null. The general catch relies on
                // that so it does not roll back a finished transaction if the clear below throws.
                transaction.Commit();
                // Clear runs only after a commit. It empties the form, releases the record claim
                // and returns to head mode.
                btnClear.PerformClick();
            }
            catch (SqlException sqlEx)
            {
                // Every database error here undoes the whole save before a message is shown.
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                // SQL Server error 2627 is a primary key or unique constraint violation.
                if (sqlEx.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                // SQL Server error 2601 is a duplicate key in a unique index.
                if (sqlEx.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود أمر آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس الأمر الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same orderancy order's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return;
                }
                object[] messageParts = new object[6];
                messageParts[0] = "(IxnoLio) detected the following error: \n\r\n\rError number:  ";
                messageParts[1] = sqlEx.Number;
                messageParts[2] = "\n\rError source:  ";
                messageParts[3] = sqlEx.Source;
                messageParts[4] = "\n\rError description:  ";
                messageParts[5] = sqlEx.Message.ToString();
                MessageBox.Show(string.Concat(messageParts), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                // The Connection check skips the rollback when the transaction has already
                // committed or rolled back, since Rollback on a finished SqlTransaction throws.
                if (transaction != null && transaction.Connection != null)
                {
                    transaction.Rollback();
                }
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Deletes the order in txtSerial after a confirmation, then clears the form. Whatever the
        /// outcome, the finally block reloads the grid through FillGrid for the number still in
        /// txtSerial, which ClearTextes does not empty.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الأمر.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write order's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }
            try
            {
                // The answer starts at Cancel, so for a language other than Arabic or English no
                // deletion happens.
                DialogResult answer = DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    answer = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    answer = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                if (answer == DialogResult.Yes)
                {
                    // Runs outside any transaction, with the order number passed as the raw text
                    // of txtSerial.
                    using (SqlCommand command = new SqlCommand("[Production].[sp_ProductionOrders]", clsMain.CN))
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        command.Parameters.AddWithValue("@ProcessType", 2);
                        command.Parameters.AddWithValue("@OrderID", txtSerial.Text);
                        command.ExecuteNonQuery();
                    }
                }
                // Runs whether or not the user confirmed, so either answer leaves the form in head
                // mode.
                btnClear.PerformClick();
            }
            catch (SqlException sqlEx)
            {
                // SQL Server error 547 is a constraint conflict, such as other rows that still
                // refer to this order through a foreign key.
                if (sqlEx.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                    return;
                }
                object[] messageParts = new object[6];
                messageParts[0] = "(IxnoLio) detected the following error: \n\r\n\rError number:  ";
                messageParts[1] = sqlEx.Number;
                messageParts[2] = "\n\rError source:  ";
                messageParts[3] = sqlEx.Source;
                messageParts[4] = "\n\rError description:  ";
                messageParts[5] = sqlEx.Message.ToString();
                MessageBox.Show(string.Concat(messageParts), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                FillGrid();
            }
        }

        /// <summary>
        /// Enter in the serial box opens the typed order through btnOkay. F1 opens a modal search
        /// over OrderNumber. The search is given the serial box and the key column, and the chosen
        /// OrderID comes back in that box.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOkay.PerformClick();
                return;
            }
            if (e.KeyCode == Keys.F1)
            {
                frmSearch search = new frmSearch(txtSerial);
                search.TableName = TableName;
                search.SearchField = "OrderNumber";
                search.ReturnField = PKName;
                search.Text = "بحث أوامر التصنيع";
                search.ShowDialog();
            }
        }

        /// <summary>
        /// Re-fits the grid columns on resize, in the same way as panel2_Resize.
        /// </summary>
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            CustomizeGrid();
        }

        /// <summary>
        /// Opens the order in txtSerial. An empty number is refused. If clsFunctions.ProtectRecord
        /// returns false for this form name and number, the form stays in head mode. Otherwise
        /// ViewData loads the order and switches modes.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الأمر.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write order's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            if (!clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true))
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }
            ViewData();
            // SendKeys queues a Shift+Tab for the focused control, which moves focus one step
            // backward once the keystroke is processed. The line below sets focus directly.
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtOrderDescription);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each time the serial box gains focus, its text is replaced with a newly generated ID
        /// from the orders table. To open an existing order, its number must be typed or searched
        /// after focus arrives, and leaving and coming back overwrites it.
        /// </summary>
        private void txtID_Enter(object sender, EventArgs e)
        {
            txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
        }

        /// <summary>
        /// Acts only when the grid has at least one row. The insert itself is done by the grid's
        /// own InsertRowAbove.
        /// </summary>
        private void btnAddAbove_Click(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                dgv.InsertRowAbove();
            }
        }

        /// <summary>
        /// Fills the unit list with the units defined for the chosen item, in SortID order.
        /// btnAddItem_Click reads columns 3 and 4 of the selected unit row as the conversion and
        /// the price. The column order of this query must therefore stay as it is.
        /// </summary>
        private void cmbItems_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbItems.SelectedIndex != -1)
            {
                clsFunctions.FillComboBox("SELECT I.[UnitID], U.[UnitArabicName], U.[UnitEnglishName], I.[EquivalentQuantity], I.[UnitPrice] FROM [Inventory].[ItemsUnit] AS [I] INNER JOIN [Inventory].[Units] AS [U] ON [I].[UnitID] = [U].[UnitID] WHERE I.[ItemID] = " + clsMain.GetInteger(cmbItems.SelectedValue) + " ORDER BY I.[SortID] ASC", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName", "UnitID", ref cmbUnits);
            }
        }

        /// <summary>
        /// Wired to panel2.Resize in the designer, so the grid columns re-fit whenever the item
        /// panel changes size.
        /// </summary>
        private void panel2_Resize(object sender, EventArgs e)
        {
            CustomizeGrid();
        }

        /// <summary>
        /// Validates the item entry row and appends one line to the grid. The item, unit, positive
        /// quantity and nonzero delivery days must all be present. Then the item's start and end
        /// dates must each fall inside the order window. Either date out of range offers to reset
        /// both item dates to the order's full window. No leaves focus on the item start date and
        /// adds nothing.
        /// </summary>
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            if (cmbItems.SelectedIndex == -1)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد الصنف المُراد إنتاجه.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify the item you want to produce it.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                cmbItems.Focus();
                return;
            }
            if (cmbUnits.SelectedIndex == -1)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد وحدة قياس الصنف المُراد إنتاجه.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify the measurement unit of the item you want to produce it.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                cmbUnits.Focus();
                return;
            }
            // Text that is not a number, such as a lone "." or "-", counts as 0 and is refused
            // here, so the double.Parse calls below see only a number.
            if (txtQuantity.Text.Trim() == "" || clsMain.GetDouble(txtQuantity.Text) <= 0d)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد الكمية المُراد إنتاجها من هذا الصنف.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify the quantity of the item you want to produce it.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                txtQuantity.Focus();
                return;
            }
            // The delivery days fix the order window that the date checks below use. For a
            // language other than Arabic or English, focus moves to the delivery box without a
            // message.
            if (clsMain.GetDouble(txtDelivery.Text) == 0d)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد عدد أيام التسليم.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to specify the count of delivering days of this order.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                txtDelivery.Focus();
                return;
            }

            // The window excludes the order start itself and includes its end. For example, an
            // order starting 1 May 08:00 with 10 delivery days accepts item dates after 1 May
            // 08:00 up to 11 May 08:00.
            bool startInRange = dtpStartItem.Value.Ticks > dtpStartDate.Value.Ticks
                && dtpStartItem.Value.Ticks <= dtpStartDate.Value.AddDays(double.Parse(txtDelivery.Text)).Ticks;
            if (!startInRange)
            {
                DialogResult startAnswer = DialogResult.Yes;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    startAnswer = MessageBox.Show("عفواً ... تاريخ بداية أو نهاية إنتاج الصنف الحالي خارج الإطار العام لموعد بدء أمر التصنيع ذاته." + Environment.NewLine + "هل تريد مساواة تاريخ بدء وإنهاء الإنتاج للصنف بنفس تاريخ بدء وإنهاء الأمر ؟؟", "قيمة فارغة", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    startAnswer = MessageBox.Show("Sorry, the start date of production processes for the current product is out of range of the production order." + Environment.NewLine + "Do you want to make the product dates equals to order dates ??", "Null value", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                // Yes sets the item start to the order start and the item end to order start plus
                // the delivery days.
                if (startAnswer == DialogResult.Yes)
                {
                    dtpStartItem.Value = dtpStartDate.Value;
                    dtpEndItem.Value = dtpStartDate.Value.AddDays(double.Parse(txtDelivery.Text));
                }
                else
                {
                    dtpStartItem.Focus();
                    return;
                }
            }

            // Checked after any reset above. The end test uses the same open-start, closed-end
            // window as the start test.
            bool endInRange = dtpEndItem.Value.Ticks > dtpStartDate.Value.Ticks
                && dtpEndItem.Value.Ticks <= dtpStartDate.Value.AddDays(double.Parse(txtDelivery.Text)).Ticks;
            if (!endInRange)
            {
                DialogResult endAnswer = DialogResult.Yes;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    endAnswer = MessageBox.Show("عفواً ... تاريخ بداية أو نهاية إنتاج الصنف الحالي خارج الإطار العام لموعد إنتهاء أمر التصنيع ذاته." + Environment.NewLine + "هل تريد مساواة تاريخ بدء وإنهاء الإنتاج للصنف بنفس تاريخ بدء وإنهاء الأمر ؟؟", "قيمة فارغة", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    endAnswer = MessageBox.Show("Sorry, the end date of production processes for the current product is out of range of the production order." + Environment.NewLine + "Do you want to make the product dates equals to order dates ??", "Null value", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                if (endAnswer == DialogResult.Yes)
                {
                    dtpStartItem.Value = dtpStartDate.Value;
                    dtpEndItem.Value = dtpStartDate.Value.AddDays(double.Parse(txtDelivery.Text));
                }
                else
                {
                    dtpStartItem.Focus();
                    return;
                }
            }

            // The selected unit is a row of the table behind cmbUnits. Its column 3 is the unit
            // conversion and column 4 the unit price, in the column order of the query in
            // cmbItems_SelectionChangeCommitted.
            DataRowView unitRow = (DataRowView)cmbUnits.SelectedItem;
            dgv.Rows.Add();
            dgv[0, dgv.RowCount - 1].Value = cmbItems.SelectedValue;
            dgv[1, dgv.RowCount - 1].Value = cmbItems.Text;
            dgv[2, dgv.RowCount - 1].Value = cmbUnits.SelectedValue;
            dgv[3, dgv.RowCount - 1].Value = cmbUnits.Text;
            dgv[4, dgv.RowCount - 1].Value = txtQuantity.Text;
            // Equivalent quantity is the unit conversion times the typed quantity. For example, 12
            // per unit and a quantity of 5 give 60. This hidden value is what the save multiplies
            // by each material's quantity.
            dgv[5, dgv.RowCount - 1].Value = double.Parse(unitRow[3].ToString()) * double.Parse(txtQuantity.Text);
            dgv[6, dgv.RowCount - 1].Value = unitRow[4].ToString();
            // Total cost is quantity times unit price. For example, 5 × 2.5 gives 12.5.
            dgv[7, dgv.RowCount - 1].Value = double.Parse(txtQuantity.Text) * double.Parse(unitRow[4].ToString());
            dgv[8, dgv.RowCount - 1].Value = dtpStartItem.Value.ToShortDateString();
            // Hijri texts come from the masked boxes paired with the item date pickers, so they
            // follow the same dates that fill columns 8 and 10.
            dgv[9, dgv.RowCount - 1].Value = txtStartItem.Text;
            dgv[10, dgv.RowCount - 1].Value = dtpEndItem.Value.ToShortDateString();
            dgv[11, dgv.RowCount - 1].Value = txtEndItem.Text;
        }

        /// <summary>
        /// Normalizes the delivery days when the box loses focus. Text that GetDouble reads as zero
        /// becomes "0". The order end date is then recomputed as start plus days. For example, a
        /// start of 1 March and 7 days give 8 March.
        /// </summary>
        private void txtDelivery_Leave(object sender, EventArgs e)
        {
            if (clsMain.GetDouble(txtDelivery.Text) == 0d)
            {
                txtDelivery.Text = "0";
            }
            dtpEndDate.Value = dtpStartDate.Value.AddDays(clsMain.GetDouble(txtDelivery.Text));
        }

        /// <summary>
        /// Resets only the item entry row, not the grid lines. Clear also triggers it through
        /// PerformClick. Both item dates go back to now, and focus returns to the item list.
        /// </summary>
        private void btnClearItem_Click(object sender, EventArgs e)
        {
            cmbItems.SelectedIndex = -1;
            cmbUnits.SelectedIndex = -1;
            txtQuantity.Text = "";
            dtpStartItem.Value = DateTime.Now;
            dtpEndItem.Value = DateTime.Now;
            cmbItems.Focus();
        }
    }
}
