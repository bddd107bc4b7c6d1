/*
 * Runs a Windows form for loading, entering, saving and deleting one kind of stock transaction.
 * Each transaction is a head record plus a grid of detail lines, keyed by serial, store and the
 * fixed TransType. The form flips between two modes through SwitchingObjects. In head mode only
 * the store and serial are open, and Okay (F5) loads through ViewData. In edit mode the details,
 * line editor, Save, Clear and Delete are open. Lines are priced by CalcRow and committed with
 * Enter in the discount value box; the grid's sum feeds the total price, which CalcTotal turns
 * into the net, and Save writes the head and rewrites every detail in one SQL transaction.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using SmartTextBox;


namespace IxnoLio
{
    public partial class frmReturnedIssue : Form {

        /// <summary>
        /// Transaction kind written to every head and detail this form saves, and used to filter
        /// loads, deletes, new serials and the serial search. Changing it moves the form onto a
        /// different set of records.
        /// </summary>
        static int TransType = 4;
        /// <summary>
        /// Head and detail record objects; each operation (view, save, delete, delete lines, new
        /// serial) builds the instances it needs instead of relying on state left by an earlier
        /// one.
        /// </summary>
        Cls_TransHead oTransHead;
        Cls_TransDetail oTransDetail;
        bool txtdiscountLeave;

        /// <summary>
        /// Sets the culture of the current thread before the controls are built, so number and date
        /// text formatted or parsed afterwards on this thread follows Arabic (Egypt) or US English
        /// conventions. The setting stays on the thread after this form closes, so other forms on
        /// the same UI thread see it too.
        /// </summary>
        public frmReturnedIssue()
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo c = new CultureInfo("ar-EG");
                Thread.CurrentThread.CurrentCulture = c;
            }
            else
            {
                CultureInfo c = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentCulture = c;
            }
            InitializeComponent();
        }

        #region <<<<______ MEMBER VARIABLES ______>>>>
        private const string TableName = "Inventory.Issue";
        private const string PKName = "OrderID";
        /// <summary>
        /// Column headers indexed by grid column position; CustomizeGrid reads entry c.Index, so
        /// both arrays must keep exactly one entry per column built in BuildGrid, in the same
        /// order.
        /// </summary>
        private string[] ArabicGridHeaders = new string[]{"السريال",// 0 
                                                            "كود الصنف", //  1
                                                                   "اسم الصنف", //  2
                                                                   "كود الوحده ", //  3
                                                                   "الوحده", //  4
                                                                   "الكميه",// 5
                                                                       "السعر", //  6
                                                                       "نسبه الخصم", //  7
                                                                       " قيمه الخصم", // 8
                                                                       " الاجمالى", // 9
                                                                         "الكميه الكليه"};//10
        private string[] EnglishGridHeaders = new string[]{"Serial",
                                                               "Item Code",
                                                               "Item Name",
                                                               "Unit Code",
                                                               "UnitName",
                                                               "Quantity",
                                                               "Price",
                                                               "Discount percent",
                                                               "Discount Value",
                                                               "Tota Value",
                                                               "TotalQty"};
        /// <summary>
        /// Column widths as percentages of the grid width, also indexed by column position; they
        /// add up to 90, so the columns fill about 90% of the grid's width.
        /// </summary>
        private double[] GridSizes = {5, 5, 13, 5, 12, 5, 10, 10, 10, 10, 5 };
        #endregion

        #region <<<<______ METHODS ______>>>>

        /// <summary>
        /// Adds the eleven columns in the fixed order that every other method uses when it reads or
        /// writes cells by index: 0 serial, 1 item id, 2 item name, 3 unit id, 4 unit name, 5 unit
        /// quantity, 6 price, 7 discount percent, 8 discount value, 9 line total, 10 total
        /// quantity. Headers stay blank here and are filled by CustomizeGrid, which must run after
        /// this.
        /// </summary>
        void BuildGrid ()
        {
            DataGridViewTextBoxColumn Serial = new DataGridViewTextBoxColumn();
            Serial.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Serial.Name = "Serial";//0
            Serial.HeaderText = "";
            // The visible columns are read-only, so lines change only through the editor fields
            // and the Enter commit, not by typing into the grid.
            Serial.ReadOnly = true;

            dgv.Columns.Add(Serial);
            Serial.Dispose();

            dgv.Columns.Add("ItemID", "");

            DataGridViewTextBoxColumn ItemName = new DataGridViewTextBoxColumn();
            ItemName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ItemName.Name = "ItemName";//2
            ItemName.HeaderText = "";
            ItemName.ReadOnly = true;

            dgv.Columns.Add(ItemName);
            ItemName.Dispose();

            dgv.Columns.Add("UnitID", "");//3

            DataGridViewTextBoxColumn UnitName = new DataGridViewTextBoxColumn();
            UnitName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            UnitName.Name = "UnitName";//4
            UnitName.HeaderText = "";
            UnitName.ReadOnly = true;

            dgv.Columns.Add(UnitName);
            UnitName.Dispose();

            DataGridViewTextBoxColumn UnitQty = new DataGridViewTextBoxColumn();
            UnitQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            UnitQty.Name = "UnitQty"; //5
            UnitQty.HeaderText = "";
            UnitQty.ReadOnly = true;

            dgv.Columns.Add(UnitQty);
            UnitQty.Dispose();

            DataGridViewTextBoxColumn unitPrice = new DataGridViewTextBoxColumn();
            unitPrice.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            unitPrice.Name = "unitPrice";//6
            unitPrice.HeaderText = "";
            unitPrice.ReadOnly = true;

            dgv.Columns.Add(unitPrice);
            unitPrice.Dispose();

            DataGridViewTextBoxColumn DiscountPercent = new DataGridViewTextBoxColumn();
            DiscountPercent.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DiscountPercent.Name = "DiscountPercent";//7
            DiscountPercent.HeaderText = "";
            DiscountPercent.ReadOnly = true;

            dgv.Columns.Add(DiscountPercent);
            DiscountPercent.Dispose();

            DataGridViewTextBoxColumn DiscountValue = new DataGridViewTextBoxColumn();
            DiscountValue.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DiscountValue.Name = "DiscountValue";//8
            DiscountValue.HeaderText = "";
            DiscountValue.ReadOnly = true;

            dgv.Columns.Add(DiscountValue);
            DiscountValue.Dispose();

            DataGridViewTextBoxColumn TotalValue = new DataGridViewTextBoxColumn();
            TotalValue.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TotalValue.Name = "TotalValue";//9
            TotalValue.HeaderText = "";
            TotalValue.ReadOnly = true;

            dgv.Columns.Add(TotalValue);
            TotalValue.Dispose();

            dgv.Columns.Add("TotalQty", "");//10



            // Item id, unit id and total quantity are hidden but still stored in each row; Save
            // reads columns 1, 3 and 10 from them.
            dgv.Columns["ItemID"].Visible = false;
            dgv.Columns["UnitID"].Visible = false;
            dgv.Columns["TotalQty"].Visible = false;


        }
        /// <summary>
        /// Loads the head and detail records for the typed serial in the selected store and flips
        /// the form into edit mode. When no head is found it still flips into edit mode with
        /// today's date, so a new record can be entered under that serial. Returns false after
        /// showing any error, leaving the form in head mode with Save, Clear and Delete off;
        /// btnOkay_Click stops there.
        /// </summary>
        private bool ViewData()
        {
            try
            {
                // Rows are cleared first so loading a record never appends to lines left from an
                // earlier one.
                dgv.Rows.Clear();

                string name = "";
                string unitName = "";

                //* HEAD INFORMATION
                oTransHead = new Cls_TransHead();
                oTransDetail = new Cls_TransDetail();

                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                oTransHead.TransType = TransType;
                oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);


                // Find is given the serial, type and store as its key; on a true result the head
                // fields are read back from the object.
                if (oTransHead.Find())
                {
                    //*TRANS  HEAD INFORMATION
                    dtpDate.Text = oTransHead.TransDate;
                    txtDate.Text = oTransHead.TransHijriDate;

                    txtCustId.Text = oTransHead.CustomerID.ToString();
                    // A stored customer id that no longer resolves to a name is reported and
                    // cleared, so Save will then refuse the record until a valid customer is
                    // entered.
                    if (txtCustId.Text.Trim() != string.Empty)
                    {
                        string accountName = clsMainLogic.GetCustomerName(clsMain.GetInteger(txtCustId.Text.Trim()));
                        {
                            if (accountName != "")
                            {
                                lblCustomerName.Text = accountName;
                            }
                            else
                            {
                                MessageBox.Show("... كود العميل غير موجود", "NorvoNor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtCustId.Text = string.Empty;
                                lblCustomerName.Text = string.Empty;
                            }
                        }
                    }
                    txtNotes.Text= oTransHead.Notes;
                    // Stored totals are shown as saved, not recomputed from the lines.
                    txtTotalPrice.Text = oTransHead.TransTotal.ToString();
                    txtTotalDiscOuntPercent.Text = oTransHead.DiscountPercent.ToString();
                    txtTotalDiscountValue.Text = oTransHead.DiscountValue.ToString();
                    txtMiscValue.Text = oTransHead.MiscValue.ToString();
                    txtTotalTransValue.Text = oTransHead.TransNet.ToString();
                    //* DETAILS INFORMATION

                    oTransDetail.TransType = oTransHead.TransType;
                    oTransDetail.TransID = oTransHead.TransID;
                    oTransDetail.StoreID = oTransHead.StoreID;

                    // Details are looked up with the same three keys as the head, and the loop
                    // reads one detail per Retrieve call until it returns false.
                    if (oTransDetail.Find())
                    {
                        while (oTransDetail.Retrieve())
                        {

                            // Each line is added empty and then filled cell by cell in the
                            // BuildGrid order; item and unit names come from lookups by id, not
                            // from the detail record.
                            dgv.Rows.Add();
                            name = clsMainLogic.GetItemName(oTransDetail.ItemID, null);
                            unitName = clsMainLogic.GetUnitName(oTransDetail.UnitID);
                            dgv.SetCellText(dgv.Rows.Count - 1, 0, oTransDetail.Serial.ToString().Trim());

                            dgv.Rows[dgv.Rows.Count - 1].Cells[1].Value = oTransDetail.ItemID.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[2].Value = name;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[3].Value = oTransDetail.UnitID.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[4].Value = unitName;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[5].Value = oTransDetail.UnitQty.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[6].Value = oTransDetail.UnitPrice;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[7].Value = oTransDetail.DiscountPercent;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[8].Value = oTransDetail.DiscountValue;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[9].Value = oTransDetail.TotalVal;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[10].Value = oTransDetail.Qty;
                        }
                    }
                    // Flips from head mode to edit mode; this relies on the form being in head
                    // mode when Okay is pressed.
                    SwitchingObjects();
                }

                else
                {
                    // No stored head: the date defaults to now and a detail object is prepared
                    // with the same three keys.
                    dtpDate.Value = DateTime.Now;

                    SwitchingObjects();
                    oTransDetail = new Cls_TransDetail();

                    oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text);
                    oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                    oTransDetail.TransType = TransType;

                    clsFunctions.SetControlFocus(dtpDate);
                }
                return true;
            }
            catch (SqlException sqlErr)
            {
                MessageBox.Show("(IxnoLio) detected the following error: "
                    + "\n\r" + "\n\r"
                    + "Error number:  " + sqlErr.Number + "\n\r"
                    + "Error source:  " + sqlErr.Source + "\n\r"
                    + "Error description:  " + sqlErr.Message.ToString(),
                    "View Data - SQL Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // The same form name passed to ProtectRecord in btnOkay_Click is passed here. The
                // panels are then set to head mode directly, not through SwitchingObjects, because
                // the failure may come before or after the mode flip.
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                pnlDetails.Enabled = false;
                pnlGrid.Enabled = false;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
                return false;
            }
            catch (Exception Ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r" + "\n\r"
                    + "Error source:  " + Ex.Source + "\n\r"
                    + "Error description:  " + Ex.Message.ToString(),
                    "View Data - SQL Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                pnlDetails.Enabled = false;
                pnlGrid.Enabled = false;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
                return false;
            }
        }


        /// <summary>
        /// Empties every TextBox and SmartTextBox that sits directly in the details, line and
        /// totals panels; combo boxes, the grid and controls nested deeper are left alone. That
        /// includes txtHiden, so the next Enter commit appends a line instead of overwriting one.
        /// Emptying fields raises their TextChanged handlers: when the total price changes to
        /// empty, its handler refills the discount and misc fields with their defaults.
        /// </summary>
        void ClearTextes()
        {
            foreach (Control c in pnlDetails.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = "";
                }
                else if (c is SmartTextBox.SmartTextBox)
                {
                    c.Text = "";
                }

            }
            foreach ( Control c in pnlGrid.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = "";
                }
                else if (c is SmartTextBox.SmartTextBox)
                {
                    c.Text = "";
                }
            }
            foreach (Control c in panel1.Controls)
            {
                if (c is TextBox)
                {
                    c.Text = "";
                }
                else if (c is SmartTextBox.SmartTextBox)
                {
                    c.Text = "";
                }
            }
        }
        /// <summary>
        /// Flips between the two modes, using pnlDetails.Enabled as the current-mode flag. Head
        /// mode enables only the head panel and Okay; edit mode enables details, lines, Save, Clear
        /// and Delete and locks the head. Because it toggles instead of setting, each caller must
        /// know the current mode: ViewData calls it once from head mode and btnClear_Click once
        /// from edit mode.
        /// </summary>
        void SwitchingObjects()
        {
            if (pnlDetails.Enabled)
            {

                pnlDetails.Enabled = false;
                pnlGrid.Enabled = false;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }

            else
            {
                pnlDetails.Enabled = true;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = false;
                btnOkay.Enabled = false;
                btnSave.Enabled = true;
                btnClear.Enabled = true;
                btnDelete.Enabled = true;
            }
        }
        /// <summary>
        /// Sets each column's header from the language's array and its width as a percentage of the
        /// current grid width. For example, with an 800-pixel grid the item name column gets 800 ×
        /// 13 / 100 = 104 pixels. It does nothing before BuildGrid has added columns, and F4 runs
        /// it again, recomputing widths from the grid's width at that moment.
        /// </summary>
        void CustomizeGrid ()
        {
            if (dgv.ColumnCount > 0)
            {
                if(clsMain.SystemLanguage== clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn c in dgv.Columns)
                    {
                        c.HeaderText = ArabicGridHeaders[c.Index];
                        c.Width = (int)(dgv.Width * (double.Parse(GridSizes[c.Index].ToString()) / 100));
                    }
                }
                else
                {
                    foreach (DataGridViewColumn c in dgv.Columns)
                    {
                        c.HeaderText = EnglishGridHeaders[c.Index];
                        c.Width = (int)(dgv.Width * (double.Parse(GridSizes[c.Index].ToString()) / 100));
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the current line from the editor fields as quantity × price − discount value,
        /// shown as 0 if negative. The flags say which discount field the user just changed, so the
        /// other can be derived from it; with both false the discount value text is used as it
        /// stands. It does nothing until both an item and a unit are selected.
        /// </summary>
        void CalcRow(bool discPercent_Changed, bool discValue_Changed)
        {
            if (cmbItems.SelectedValue == null || CmbUnit.SelectedValue == null)
                return;

            float unitQty = clsMain.GetFloat(txtUnitQty.Text);
            float unitPrice = clsMain.GetFloat(txtPrice.Text);
            float discPercent = clsMain.GetFloat(txtDiscountPercent.Text);
            // Value changed: percent = value × 100 / (qty × price); for example a value of 25 on 2
            // × 50 gives 25 × 100 / 100 = 25. Writing the percent box here would re-enter its
            // handler, which txtDiscountVal_TextChanged prevents by unhooking it first.
            if (discValue_Changed)
            {
                discPercent = clsMain.GetFloat(txtDiscountVal.Text) * 100 / (unitQty * unitPrice);
                txtDiscountPercent.Text = discPercent.ToString();
            }

            float discValue = clsMain.GetFloat(txtDiscountVal.Text);
            // Percent changed: value = qty × price × percent / 100; for example 2 × 50 at 10%
            // gives 10, so the line total is 100 − 10 = 90.
            if (discPercent_Changed)
            {
                discValue = unitQty * unitPrice * clsMain.GetFloat(txtDiscountPercent.Text) / 100;
                txtDiscountVal.Text = discValue.ToString();
            }
            float total = unitQty * unitPrice - discValue;
            if (total >= 0)
                txtTotalVal.Text = total.ToString();
            else
                txtTotalVal.Text = "0";
        }

        /// <summary>
        /// Same scheme for the whole transaction: net = total price − discount value + misc value,
        /// floored at 0. For example, a total price of 200 at 5% gives a discount of 200 × 5 / 100
        /// = 10, and with a misc value of 15 the net is 200 − 10 + 15 = 205.
        /// </summary>
        void CalcTotal(bool discPercent_Changed, bool discValue_Changed)
        {
            float totalPrice = clsMain.GetFloat(txtTotalPrice.Text);
            float discPercent = clsMain.GetFloat(txtDiscountPercent.Text);
            if (discValue_Changed)
            {
                // A zero total price gives a percent of 0.
                discPercent = totalPrice == 0 ? 0 : clsMain.GetFloat(txtTotalDiscountValue.Text) * 100 / (totalPrice);
                txtTotalDiscOuntPercent.Text = discPercent.ToString();
            }

            float discValue = clsMain.GetFloat(txtTotalDiscountValue.Text);
            if (discPercent_Changed)
            {
                discValue = totalPrice * clsMain.GetFloat(txtTotalDiscOuntPercent.Text) / 100;
                txtTotalDiscountValue.Text = discValue.ToString();
            }
            // The misc value is added, not subtracted, so a positive one raises the net.
            float miscVal = clsMain.GetFloat(txtMiscValue.Text);
            float total = totalPrice - discValue + miscVal;
            if (total >= 0)
                txtTotalTransValue.Text = total.ToString();
            else
                txtTotalTransValue.Text = "0";
        }
        #endregion

        #region <<<<______ EVENTS ______>>>>

        /// <summary>
        /// An enabled Save button marks edit mode, where closing needs confirmation; No cancels the
        /// close and keeps the form open. Every close that goes ahead clears the static
        /// ReturnedIssues reference on MDI_MainForm. The edit-mode path also calls
        /// ClearMySectionNetworkProtector with the form's name, as Clear and failed loads do.
        /// </summary>
        private void frmReturnedIssue_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.btnSave.Enabled)
            {
                DialogResult result = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                if (result == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.ReturnedIssues  = null;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                MDI_MainForm.ReturnedIssues = null;
            }
        }
        /// <summary>
        /// Sets the title and tooltip captions for the language, hooks the four discount
        /// TextChanged handlers, fills the store and item lists, then builds and sizes the grid and
        /// focuses the serial. The store list must hold at least one entry, since selecting index 0
        /// on an empty list throws.
        /// </summary>
        private void frmReturnedIssue_Load(object sender, EventArgs e)
        {
            #region <<<<  SET TEXTS ACCORDING TO SELECTED LANGUAGE >>>>
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "مرتجع صرف";
                this.lblTitle.Text = this.Text;

                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";

                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "معلومة";


            }
            else
            {
                this.Text = "Returned Issue";
                this.lblTitle.Text = this.Text;

                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";

                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "Info";
            }
            #endregion
            // These four handlers remove and re-add each other's subscription while they run.
            // Removing a new EventHandler for the same method works because delegates with the
            // same target and method compare equal.
            this.txtDiscountVal.TextChanged +=new EventHandler(txtDiscountVal_TextChanged);
            this.txtDiscountPercent.TextChanged +=new EventHandler(txtDiscountPercent_TextChanged);
            this.txtTotalDiscountValue.TextChanged +=new EventHandler(txtTotalDiscountValue_TextChanged);
            this.txtTotalDiscOuntPercent .TextChanged +=new EventHandler(txtTotalDiscOuntPercent_TextChanged);
            // Only the head is open for input at start; the line panel stays closed until a record
            // is loaded.
            pnlHead.Enabled = true;
            pnlGrid.Enabled = false;
            #region <<<<  FILL COMBOBOXES  >>>>
            // A language value of 0 picks the Arabic name column for display and any other value
            // the English one; the same test is used for items and units.
            clsFunctions.FillComboBox(ref cmbStore, "Inventory.Stores", Convert.ToInt16(clsMain.SystemLanguage) == 0 ? "StoreArabicName" : "StoreEnglishName", "StoreID");
            cmbStore.SelectedIndex = 0;

            cmbItems.DataSource = clsMainLogic.FillItemsCombo();
            cmbItems.DisplayMember = Convert.ToInt16(clsMain.SystemLanguage) == 0 ? "ItemArabicName" : "ItemEnglishName";
            cmbItems.ValueMember = "ItemID";
            // Starting with no item selected keeps CalcRow idle until the user picks one.
            cmbItems.SelectedIndex = -1;
            #endregion
            // BuildGrid must run before CustomizeGrid, which skips a grid with no columns.
            BuildGrid();
            CustomizeGrid();
            clsFunctions.SetControlFocus(txtSerial);
        }
        /// <summary>
        /// Form-level shortcuts, received before the focused control because KeyPreview is on in
        /// the designer. Escape clears in edit mode or closes in head mode; F2 saves, F5 loads, F6
        /// deletes and F4 refits the grid. Each button is clicked only when enabled, so the
        /// shortcuts follow the current mode; F3 is caught but does nothing.
        /// </summary>
        private void frmReturnedIssue_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {

                case Keys.Escape:
                    if (btnClear.Enabled)
                        btnClear.PerformClick();
                    else
                        btnExit.PerformClick();
                    break;
                case Keys.F2:
                    if (btnSave.Enabled)
                        btnSave.PerformClick();
                    break;
                case Keys.F5:
                    if (btnOkay.Enabled)
                        btnOkay.PerformClick();
                    break;
                case Keys.F4:
                    CustomizeGrid();
                    break;

                case Keys.F6:
                    if (btnDelete.Enabled)
                        btnDelete.PerformClick();
                    break;
                case Keys.F3:
                    break;
            }
        }
        /// <summary>
        /// Checks that a serial, at least one line and a customer are present, then writes the head
        /// and replaces all its details in one RepeatableRead transaction on the shared connection
        /// clsMain.CN. On success it commits and clicks Clear, which empties the form and returns
        /// it to head mode. On any failure it rolls back and leaves the form in edit mode, so the
        /// user can correct the data and save again.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
  
            ArrayList VoucherArray = new ArrayList();

            #region <<<<  STANDARD VALIDATIONS  >>>>
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الاذن.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    MessageBox.Show("Sorry, you have to write Order ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The grid has AllowUserToAddRows off in the designer, so no blank new-row placeholder
            // is counted here.
            if (dgv.Rows.Count == 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... لا يمكنك الحفظ لأن الاذن  الحالي لا يحتوي على أية حركات.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    MessageBox.Show("Sorry, the current Order  has no transactions. So, you can not save it.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The customer id is only checked for being non-empty here; txtCustId_Leave is what
            // checks that it exists.
            if (txtCustId.Text.Trim()== "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... يُرجى كتابة كود العميل.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    MessageBox.Show("Sorry, you have to write customer ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            #endregion
            // The transaction starts only after validation, so an early return never leaves one
            // open.
            SqlTransaction trans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
            try
            {
                oTransHead = new Cls_TransHead();
                oTransDetail = new Cls_TransDetail();

                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                oTransHead.TransType = TransType;
                oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                oTransHead.Notes = txtNotes.Text;
                oTransHead.TransDate = dtpDate.Text;
                oTransHead.TransHijriDate = txtDate.Text;
                oTransHead.CustomerID = clsMain.GetInteger(txtCustId.Text);
                oTransHead.DiscountPercent = clsMain.GetFloat(txtTotalDiscOuntPercent.Text);
                oTransHead.DiscountValue = clsMain.GetFloat(txtTotalDiscountValue.Text);
                oTransHead.MiscValue = clsMain.GetFloat(txtMiscValue.Text);
                oTransHead.TransTotal = clsMain.GetFloat(txtTotalPrice.Text);
                oTransHead.TransNet = clsMain.GetFloat(txtTotalTransValue.Text);

                // Head values come straight from the totals fields as last computed by CalcTotal;
                // Save does not recompute them from the grid.
                oTransHead.Save(trans);

                // DETAIL INFORMATION

                oTransDetail.TransType = TransType;
                oTransDetail.TransID = oTransHead.TransID;
                oTransDetail.StoreID = oTransHead.StoreID;
                // All stored details for this serial, type and store are deleted before the grid
                // is written back, so the grid becomes the full set of lines. Rows removed from it
                // disappear, and reordered rows are saved with their new contents.
                oTransDetail.DeleteAll(trans);
                // save all details from the grid
                for (int i = 0; i <= dgv.Rows.Count - 1; i++)
                {

                    // One detail object is reused for every row; each field set here is
                    // overwritten before every Save, so no line value carries over from the
                    // previous row.
                    oTransDetail.Serial = clsMain.GetInteger(dgv.Rows[i].Cells[0].Value);
                    oTransDetail.ItemID = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
                    oTransDetail.UnitID = clsMain.GetInteger(dgv.Rows[i].Cells[3].Value);
                    oTransDetail.UnitQty = clsMain.GetFloat(dgv.Rows[i].Cells[5].Value);
                    oTransDetail.UnitPrice = clsMain.GetFloat(dgv.Rows[i].Cells[6].Value);
                    oTransDetail.DiscountPercent = clsMain.GetFloat(dgv.Rows[i].Cells[7].Value);
                    oTransDetail.DiscountValue = clsMain.GetFloat(dgv.Rows[i].Cells[8].Value);
                    oTransDetail.TotalVal = clsMain.GetFloat(dgv.Rows[i].Cells[9].Value);
                    oTransDetail.Qty = clsMain.GetFloat(dgv.Rows[i].Cells[10].Value);
                    oTransDetail.Save(trans);
                }
                // Save is only enabled in edit mode, so clicking Clear after the commit flips the
                // form back to head mode.
                trans.Commit();
                btnClear.PerformClick();
            }
            catch (SqlException sqlErr)
            {
                // SQL Server error 2627 is a primary key or unique constraint violation and 2601 a
                // duplicate key in a unique index. Both get a specific message; any other SQL
                // error is shown with its number, source and text.
                if (trans != null) { trans.Rollback(); }
                if (sqlErr.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                else if (sqlErr.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود قيد آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس القيد الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        MessageBox.Show("Sorry, there is a record has the same accountancy account's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    clsFunctions.SetControlFocus(dtpDate);
                    return;
                }

                MessageBox.Show("(IxnoLio) detected the following error: "
                    + "\n\r" + "\n\r"
                    + "Error number:  " + sqlErr.Number + "\n\r"
                    + "Error source:  " + sqlErr.Source + "\n\r"
                    + "Error description:  " + sqlErr.Message.ToString(),
                    "Save Data - SQL Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                if (trans != null) { trans.Rollback(); }
                MessageBox.Show("(IxnoLio) detected the following error: \n\r" + "\n\r"
                    + "Error source:  " + Ex.Source + "\n\r"
                    + "Error description:  " + Ex.Message.ToString(),
                    "Save Data - General Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Deletes the head and then all details for the serial, type and store in one
        /// RepeatableRead transaction after the user confirms. The transaction is committed even
        /// when the answer is No, in which case nothing was written. Clear is clicked in both
        /// cases, so the form returns to head mode either way.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            #region <<<<  STANDARD VALIDATIONS  >>>>
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }
            #endregion

            // Started before the confirmation question, so the transaction is open while the
            // dialog waits.
            SqlTransaction trans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);

            try
            {
                DialogResult result = DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    result = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    result = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);


                if (result == DialogResult.Yes)
                {
                    oTransHead = new Cls_TransHead();
                    oTransDetail = new Cls_TransDetail();
                    oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                    oTransHead.TransType = TransType;
                    oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                    // Head and details are deleted on the same transaction, so a failure in either
                    // step rolls back both.
                    oTransHead.DeleteRecord(trans);
                    oTransDetail.TransType = oTransHead.TransType;
                    oTransDetail.TransID = oTransHead.TransID;
                    oTransDetail.StoreID = oTransHead.StoreID;

                    oTransDetail.DeleteAll(trans);
                }
                trans.Commit();
                btnClear.PerformClick();
            }
            catch (SqlException sqlErr)
            {
                if (trans != null) { trans.Rollback(); }

                // SQL Server error 547 is a constraint conflict; on a delete it means other rows
                // still refer to this record. Everything is rolled back and the form stays as it
                // was.
                if (sqlErr.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }

                MessageBox.Show("(IxnoLio) detected the following error: "
                    + "\n\r" + "\n\r"
                    + "Error number:  " + sqlErr.Number + "\n\r"
                    + "Error source:  " + sqlErr.Source + "\n\r"
                    + "Error description:  " + sqlErr.Message.ToString(),
                    "Delete Data - SQL Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                if (trans != null)
                { trans.Rollback(); }
                MessageBox.Show("(IxnoLio) detected the following error: \n\r" + "\n\r"
                    + "Error source:  " + Ex.Source + "\n\r"
                    + "Error description:  " + Ex.Message.ToString(),
                    "Delete Data - General Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Resets the editor and grid, calls ClearMySectionNetworkProtector with the form's name
        /// and flips the mode. It is reached only from edit mode, because the button is disabled in
        /// head mode and PerformClick on a disabled button does nothing. The flip therefore always
        /// lands in head mode.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            cmbItems.SelectedIndex = -1;
            CmbUnit.SelectedIndex = -1;
            dgv.Rows.Clear();
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            SwitchingObjects();
            this.lblRowStatus.Text = "";
            clsFunctions.SetControlFocus(txtSerial);
        }
        /// <summary>
        /// Load sequence for head mode: it requires a serial, then asks ProtectRecord to accept
        /// this form name and serial, then calls ViewData. A false from ProtectRecord stops before
        /// anything is loaded; a ViewData failure has already reset the form itself.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            // standard validations
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // MEMORY PROTECTION PART


            if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false)
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }


            // VIEW DATA PART
            if (ViewData() == false)
                return;


            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(dtpDate);
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Asks for confirmation in the current language and, on Yes, removes the lines for the
        /// current serial, type and store both from storage and from the grid.
        /// </summary>
        private void btnDeleteAllLines_Click(object sender, EventArgs e)
        {
            string MessageBody = "";
            DialogResult result;


            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                MessageBody = "هل تريد بالفعل حذف كافة مكونات القيد الحالي ؟؟";
                result = MessageBox.Show(MessageBody, "تأكيد حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

            }
            else
            {
                MessageBody = "Do you want to delete current entry's contents ??";
                result = MessageBox.Show(MessageBody, "Deletion Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }


            if (result == DialogResult.Yes)
            {
                oTransDetail = new Cls_TransDetail();
                oTransDetail.TransType = TransType;
                oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                // The stored lines are deleted at once, not at the next save, and no transaction
                // is passed. The total is emptied with the grid.
                oTransDetail.DeleteAll(null);
                dgv.Rows.Clear();
                txtTotalPrice.Text = "";

            }
        }
        /// <summary>
        /// Serials stay put, so the numbering down the grid keeps its order while the two lines
        /// trade places. The selection stays on the same index instead of following the moved line.
        /// Each cell in both rows must hold a value, because each is read through ToString, and the
        /// swapped values come back as strings.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (dgv.CurrentRow == null || dgv.CurrentRow.Index == 0)
                return;

            // Both rows are read and blanked in the first loop and written back crossed in the
            // second. Every column but the serial swaps.
            ArrayList Arall = new ArrayList();
            ArrayList Arall1 = new ArrayList();
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                Arall.Add(dgv.CurrentRow.Cells[i+1].Value.ToString());
                dgv.CurrentRow.Cells[i+1].Value = "";
                Arall1.Add(dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i+1].Value.ToString());
                dgv.Rows[dgv.CurrentRow.Index- 1].Cells[i+1].Value = "";
            }
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                dgv.CurrentRow.Cells[i+1].Value = Arall1[i];
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i+1].Value = Arall[i];
            }
        }
        /// <summary>
        /// Mirror of btnUp_Click using the row below; it does nothing on the last row or with no
        /// current row. For example, with the current row at index 2 of 4, rows 2 and 3 trade
        /// items, units, quantities, prices, discounts and totals, while their serials, say 3 and
        /// 4, stay where they are.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (dgv.CurrentRow == null || dgv.CurrentRow.Index == dgv.Rows.Count - 1)
                return;

            ArrayList Arall = new ArrayList();
            ArrayList Arall1 = new ArrayList();
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                Arall.Add(dgv.CurrentRow.Cells[i + 1].Value.ToString());
                dgv.CurrentRow.Cells[i + 1].Value = "";
                Arall1.Add(dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value.ToString());
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value = "";
            }
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                dgv.CurrentRow.Cells[i + 1].Value = Arall1[i];
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value = Arall[i];
            }
        }
        /// <summary>
        /// Acts only when at least one row exists; the insert itself is done by the grid's
        /// InsertRowAbove.
        /// </summary>
        private void btnAddAbove_Click(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                dgv.InsertRowAbove();
            }
        }
        /// <summary>
        /// Enter moves focus on through clsFunctions.MoveNext; the other KeyDown handlers below
        /// that test for Enter follow the same pattern.
        /// </summary>
        private void cmbStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                clsFunctions.MoveNext();
        }

        /// <summary>
        /// Each time the serial box gets focus, it is overwritten with NewSerial for the current
        /// type and store, with no transaction. Loading an existing record means typing or
        /// searching over that value after focusing.
        /// </summary>
        private void txtSerial_Enter(object sender, EventArgs e)
        {
            oTransHead = new Cls_TransHead();
            oTransHead.TransType = TransType;
            oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
            txtSerial.Text = oTransHead.NewSerial(null).Trim();
        }
        /// <summary>
        /// Enter loads the record as Okay would, with SuppressKeyPress set so no KeyPress follows
        /// for the Enter key in the text box.
        /// </summary>
        private void txtSerial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnOkay.PerformClick();

            }
            else if (e.KeyCode == Keys.F1)
            {
                // F1 opens a modal search over transaction heads filtered to the selected store
                // and this form's TransType; the serial box is passed to the search form as
                // sender.
                frmSearch oFrmSearch = new frmSearch(sender);
                oFrmSearch.TableName = "Inventory.TransHead";
                oFrmSearch.SearchField = "TransID";
                oFrmSearch.ReturnField = "";
                oFrmSearch.FilterField1 = "StoreID";
                oFrmSearch.FilterValue1 = cmbStore.SelectedValue.ToString().Trim();
                oFrmSearch.FilterField2 = "TransType";
                oFrmSearch.FilterValue2 = TransType.ToString().Trim();
                oFrmSearch.Text = "بحث الاذونات";
                oFrmSearch.ShowDialog();
            }
        }
        /// <summary>
        /// Enter in the date box moves focus on, while the KeyPress handler below marks the
        /// carriage return (13) handled so the masked box does not act on it as input.
        /// </summary>
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                clsFunctions.MoveNext();
        }
        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
            }
        }
        private void txtDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Restores the normal window back colour, then looks up the typed id. An unknown id is
        /// reported, the id and name label are emptied, and focus is sent back to the box. An empty
        /// box is accepted here, but Save refuses it.
        /// </summary>
        private void txtCustId_Leave(object sender, EventArgs e)
        {
            txtCustId.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Window);
            if (txtCustId.Text.Trim() != string.Empty)
            {
                string accountName = clsMainLogic.GetCustomerName(clsMain.GetInteger(txtCustId.Text.Trim()));
                {
                    if (accountName != "")
                    {
                        lblCustomerName.Text = accountName;
                    }
                    else
                    {
                        MessageBox.Show("... كود العميل غير موجود", "NorvoNor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCustId.Text = string.Empty;
                        lblCustomerName.Text = string.Empty;
                        txtCustId.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// Switches on KeyData, so F1 or Enter pressed with Shift, Ctrl or Alt does not match. F1
        /// opens a modal customer search whose return field is CustomerID.
        /// </summary>
        private void txtCustId_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.F1:
                    frmSearch oFrmSearch = new frmSearch(sender);
                    oFrmSearch.TableName = "Inventory.Customers";
                    oFrmSearch.SearchField = "CustomerID";
                    oFrmSearch.ReturnField = "CustomerID";
                    oFrmSearch.Text = "بحث العملاء";
                    oFrmSearch.ShowDialog();
                    break;
                case Keys.Enter:
                    clsFunctions.MoveNext();
                    break;
            }
        }
        private void cmbItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }
        private void CmbUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }

        #region <<<<  ROW EVENTS  >>>>
        /// <summary>
        /// Runs only when the user commits a new item, not when code sets the selection. It loads
        /// that item's units and selects the first, which raises CmbUnit_SelectedIndexChanged,
        /// resetting the price and recalculating the line. An item with no units leaves the unit
        /// list unbound, so CalcRow and the Enter commit stay blocked.
        /// </summary>
        private void cmbItems_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbItems.SelectedValue != null)
            {
                DataTable dt = new DataTable();
                dt = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                if (dt.Rows.Count > 0)
                {
                    CmbUnit.DataSource = dt;
                    CmbUnit.SelectedIndex = 0;
                    CmbUnit.DisplayMember = Convert.ToInt16(clsMain.SystemLanguage) == 0 ? "UnitArabicName" : "UnitEnglishName";
                    CmbUnit.ValueMember = "UnitID";
                }
                else
                {
                    CmbUnit.DataSource = null;
                }
            }
        }
        /// <summary>
        /// Any unit change resets the price to 0, fills a blank quantity with 1 and blank discount
        /// fields with their defaults, then recalculates. Code that loads a stored line sets the
        /// unit first and the price afterwards, or the stored price would be replaced by 0.
        /// </summary>
        private void CmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView row = CmbUnit.SelectedItem as DataRowView;
            if (row != null)
            {
                txtPrice.Text = "0";
                if(txtUnitQty.Text =="")
                {
                    txtUnitQty.Text = "1";
                }
                if (txtDiscountPercent.Text == "")
                {
                    txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
                }
                if (txtDiscountVal.Text == "")
                {
                    txtDiscountVal.Text = txtDiscountVal.DefaultText;
                }
                CalcRow(false, false);
            }
        }
        private void txtUnitQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }
        /// <summary>
        /// Quantity and price edits recalculate with both flags false, so the typed discount value
        /// is kept and only the line total changes.
        /// </summary>
        private void txtUnitQty_TextChanged(object sender, EventArgs e)
        {
            CalcRow(false, false);
        }
        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
          CalcRow(false, false);
        }
        /// <summary>
        /// A percent of 100 or more is replaced by the default. That assignment raises this handler
        /// again, which takes the else path with the default and recalculates before the warning
        /// appears. Otherwise the value box's handler is unhooked while CalcRow writes the derived
        /// value, so the two handlers do not feed each other in a loop.
        /// </summary>
        private void txtDiscountPercent_TextChanged(object sender, EventArgs e)
        {
            if (clsMain.GetFloat(txtDiscountPercent.Text.Trim()) >= 100)
            {
                txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
                MessageBox.Show("... لابد ان تكون نسبه الخصم اقل من 100 ", "NorvoNor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                txtDiscountVal.TextChanged -= new EventHandler(txtDiscountVal_TextChanged);
                CalcRow(true, false);
                txtDiscountVal.TextChanged += new EventHandler(txtDiscountVal_TextChanged);
            }
        }
        /// <summary>
        /// Same guard in the other direction: the percent handler is detached while the percent is
        /// derived from the typed value, so its 100% check does not run on a derived percent.
        /// </summary>
        private void txtDiscountVal_TextChanged(object sender, EventArgs e)
        {
            txtDiscountPercent.TextChanged -= new EventHandler(txtDiscountPercent_TextChanged);
            CalcRow(false, true);
            txtDiscountPercent.TextChanged += new EventHandler(txtDiscountPercent_TextChanged);
        }
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }

        private void txtTotalDiscOuntPercent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }
        private void txtTotalDiscountValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }

        private void txtDiscountPercent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
           
        }

        /// <summary>
        /// Enter here commits the line editor to the grid. Item, unit, a nonzero quantity and a
        /// nonzero price are required in that order, and each failure focuses the field to change.
        /// The price may not be below the value in the third column of the selected unit row. A
        /// non-empty txtHiden means the selected grid row is overwritten and the total price
        /// rebuilt; an empty one means a new row is appended. The editor is then reset for the next
        /// line.
        /// </summary>
        private void txtDiscountVal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (cmbItems.SelectedValue == null)
                {
                    MessageBox.Show("يجب اختيار الصنف أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbItems.Focus();
                    return;
                }
                else if (CmbUnit.SelectedValue == null)
                {
                    MessageBox.Show("يجب اختيار وحدة الصنف أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    CmbUnit.Focus();
                    return;
                }
                else if (clsMain.GetFloat(txtUnitQty.Text) == 0)
                {
                    MessageBox.Show("يجب ادخال كمية الوحدة أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUnitQty.Focus();
                    return;
                }
                else if (clsMain.GetFloat(txtPrice.Text) == 0)
                {
                    MessageBox.Show("يجب ادخال السعر أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPrice.Focus();
                    return;
                }
                // The percent is derived again from the value so the stored pair agrees; quantity
                // and price are nonzero by now, and the positivity test keeps negative inputs from
                // producing a percent.
                if (txtDiscountVal.Text != "")
                {
                    float u = clsMain.GetFloat(txtUnitQty.Text);
                    float p = clsMain.GetFloat(txtPrice.Text);
                    float dv = clsMain.GetFloat(txtDiscountVal.Text);
                    if (u > 0 && p > 0)
                    {
                        float discountPer = dv * 100 / (u * p);
                        txtDiscountPercent.Text = discountPer.ToString();
                    }
                }

                DataRowView unitData = CmbUnit.SelectedItem as DataRowView;
                
                // Column 10 holds the entered quantity times the value in column 1 of the unit
                // row; for example 3 × 12 = 36.
                float unitQty = clsMain.GetFloat(txtUnitQty.Text) * clsMain.GetFloat(unitData.Row[1]);

               if(clsMain.GetFloat(txtPrice.Text) < clsMain.GetFloat(unitData.Row[2]))
                    {
                        MessageBox.Show("لايمكن ادخال السعر اقل من سعر الوحده ", "قيمة غير منطقيه ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtPrice.Focus();
                        return;
                    }

                {

                    if (dgv.Rows.Count >= 1)
                    {
                        if (txtHiden.Text != "")
                        {
                            // The row written is the grid's current cell row, which the selection
                            // handlers set together with txtHiden; its serial in column 0 is kept.
                            int i = dgv.CurrentCell.RowIndex;
                            dgv.Rows[i].Cells[1].Value = cmbItems.SelectedValue.ToString();
                            dgv.Rows[i].Cells[2].Value = cmbItems.Text;
                            dgv.Rows[i].Cells[3].Value = CmbUnit.SelectedValue.ToString();
                            dgv.Rows[i].Cells[4].Value = CmbUnit.Text;
                            dgv.Rows[i].Cells[5].Value = txtUnitQty.Text;
                            dgv.Rows[i].Cells[6].Value = txtPrice.Text;
                            dgv.Rows[i].Cells[7].Value = txtDiscountPercent.Text;
                            dgv.Rows[i].Cells[8].Value = txtDiscountVal.Text;
                            dgv.Rows[i].Cells[9].Value = txtTotalVal.Text;
                            dgv.Rows[i].Cells[10].Value = unitQty;

                            // After an overwrite, the total price is rebuilt by summing column 9
                            // over all rows, since RowsAdded does not fire for an edit. Writing it
                            // raises txtTotalPrice_TextChanged and so CalcTotal.
                            float sum = 0; ;
                            for (int x = 0; x < dgv.Rows.Count; x++)
                            {
                                sum += clsMain.GetFloat(dgv.Rows[x].Cells[9].Value);
                            }
                            txtTotalPrice.Text = sum.ToString();

                        }
                        else
                        {
                            // A new line takes the last row's serial plus one, for example 5 after
                            // a last serial of 4. Its RowsAdded event adds the line total, still
                            // in txtTotalVal at that moment, to the total price.
                            int serial = clsMain.GetInteger(dgv.Rows[dgv.Rows.Count - 1].Cells[0].Value);
                            dgv.Rows.Add(serial+1, cmbItems.SelectedValue.ToString(), cmbItems.Text, CmbUnit.SelectedValue.ToString(), CmbUnit.Text, txtUnitQty.Text, txtPrice.Text, txtDiscountPercent.Text, txtDiscountVal.Text, txtTotalVal.Text, unitQty.ToString());
                        }
                    }
                    else
                    {
                        // The first line of an empty grid gets serial 1.
                        dgv.Rows.Add(1, cmbItems.SelectedValue.ToString(), cmbItems.Text, CmbUnit.SelectedValue.ToString(), CmbUnit.Text, txtUnitQty.Text, txtPrice.Text, txtDiscountPercent.Text, txtDiscountVal.Text, txtTotalVal.Text, unitQty.ToString());
                    }

                    txtdiscountLeave = true;
                    // The item list is rebound from FillItemsCombo and cleared, and the editor
                    // fields are reset; txtHiden is emptied so the next commit appends.
                    cmbItems.DataSource = null;
                    cmbItems.DataSource = clsMainLogic.FillItemsCombo();
                    cmbItems.DisplayMember = Convert.ToInt16(clsMain.SystemLanguage) == 0 ? "ItemArabicName" : "ItemEnglishName";
                    cmbItems.ValueMember = "ItemID";
                    cmbItems.SelectedIndex = -1;
                    CmbUnit.SelectedIndex = -1;
                    txtDiscountVal.Text = txtDiscountVal.DefaultText;
                    txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
                    txtTotalVal.Text = string.Empty;
                    txtUnitQty.Text = string.Empty;
                    txtPrice.Text = string.Empty;
                    txtHiden.Text = string.Empty;

                    cmbItems.Focus();
                }

            }
        }
        /// <summary>
        /// A discount box left blank gets its default back, so it shows a number instead of
        /// nothing.
        /// </summary>
        private void txtDiscountVal_Leave(object sender, EventArgs e)
        {
            if (txtDiscountVal.Text == "")
            {
                txtDiscountVal.Text = txtDiscountVal.DefaultText;
            }
        }
        private void txtDiscountPercent_Leave(object sender, EventArgs e)
        {
            if (txtDiscountPercent.Text == "")
            {
                txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
            }
        }
        /// <summary>
        /// Copies the current grid row into the editor and sets txtHiden to its serial, so the next
        /// Enter commit overwrites this row. The unit list is rebound for the row's item before the
        /// unit is chosen. Price, discounts and total are copied after the unit, so the price reset
        /// in CmbUnit_SelectedIndexChanged does not stick. CellClick and CellEnter run the same
        /// steps.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            // Only a selected current row is loaded; CurrentRow is null when the grid has no
            // current cell, for example after Rows.Clear.
            if (dgv.CurrentRow != null && dgv.CurrentRow.Selected)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                CmbUnit.DisplayMember = Convert.ToInt16(clsMain.SystemLanguage) == 0 ? "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtPrice.Text = dgv.CurrentRow.Cells[6].Value.ToString();
                txtDiscountPercent.Text = dgv.CurrentRow.Cells[7].Value.ToString();
                txtDiscountVal.Text = dgv.CurrentRow.Cells[8].Value.ToString();
                txtTotalVal.Text = dgv.CurrentRow.Cells[9].Value.ToString();
            }
        }
        /// <summary>
        /// Repeats the load when a selected cell is clicked, so clicking the already selected row
        /// brings its stored values back into the editor after they were changed.
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.CurrentCell != null && dgv.CurrentCell.Selected)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                CmbUnit.DisplayMember = Convert.ToInt16(clsMain.SystemLanguage) == 0 ? "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtPrice.Text = dgv.CurrentRow.Cells[6].Value.ToString();
                txtDiscountPercent.Text = dgv.CurrentRow.Cells[7].Value.ToString();
                txtDiscountVal.Text = dgv.CurrentRow.Cells[8].Value.ToString();
                txtTotalVal.Text = dgv.CurrentRow.Cells[9].Value.ToString();
            }
        }
        /// <summary>
        /// Loads the row on entering a cell, unless the current cell holds uncommitted edits.
        /// </summary>
        private void dgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.CurrentCell.Selected && dgv.IsCurrentCellDirty == false)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                CmbUnit.DisplayMember = Convert.ToInt16(clsMain.SystemLanguage) == 0 ? "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtPrice.Text = dgv.CurrentRow.Cells[6].Value.ToString();
                txtDiscountPercent.Text = dgv.CurrentRow.Cells[7].Value.ToString();
                txtDiscountVal.Text = dgv.CurrentRow.Cells[8].Value.ToString();
                txtTotalVal.Text = dgv.CurrentRow.Cells[9].Value.ToString();
            }
        }
        /// <summary>
        /// Adds the editor's line total to the total price whenever rows are added, starting from
        /// that line total when the field is empty. For example, a total of 90 and a new line of 30
        /// gives 120. The change then runs txtTotalPrice_TextChanged and CalcTotal.
        /// </summary>
        private void dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (txtTotalPrice.Text != "")
            {
                txtTotalPrice.Text = (clsMain.GetFloat(txtTotalVal.Text) + clsMain.GetFloat(txtTotalPrice.Text)).ToString();
            }
            else
            {
                txtTotalPrice.Text = txtTotalVal.Text;
            }
        }
        #endregion

        private void txtNotes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                clsFunctions.MoveNext();
        }
        private void txtTotalPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                clsFunctions.MoveNext();
        }
        private void txtMiscValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                clsFunctions.MoveNext();
        }

        /// <summary>
        /// Puts defaults into blank discount and misc fields before recalculating, so CalcTotal
        /// reads their default numbers. With no discount flag set, the discount value is kept and
        /// only the net changes.
        /// </summary>
        private void txtTotalPrice_TextChanged(object sender, EventArgs e)
        {
            if (txtTotalDiscOuntPercent.Text == "")
                txtTotalDiscOuntPercent.Text = txtTotalDiscOuntPercent.DefaultText;
            if (txtTotalDiscountValue.Text == "")
                txtTotalDiscountValue.Text = txtTotalDiscountValue.DefaultText;
            if (txtMiscValue.Text == "")
                txtMiscValue.Text = txtMiscValue.DefaultText;
            CalcTotal(false, false);
        }
        /// <summary>
        /// Same pairing as the line discount: 100 or more is reset to the default with a warning,
        /// otherwise the value handler is detached while CalcTotal derives the value from the
        /// percent.
        /// </summary>
        private void txtTotalDiscOuntPercent_TextChanged(object sender, EventArgs e)
        {
            if (clsMain.GetFloat(txtTotalDiscOuntPercent.Text.Trim()) >= 100)
            {
                txtTotalDiscOuntPercent.Text = txtTotalDiscOuntPercent.DefaultText;
                MessageBox.Show("... لابد ان تكون نسبه الخصم اقل من 100 ", "NorvoNor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                txtTotalDiscountValue.TextChanged -= new EventHandler(txtTotalDiscountValue_TextChanged);
                CalcTotal(true, false);
                txtTotalDiscountValue.TextChanged += new EventHandler(txtTotalDiscountValue_TextChanged);
            }
        }
        /// <summary>
        /// Detaches the percent handler while the percent is derived from the typed value, so the
        /// two fields do not keep updating each other.
        /// </summary>
        private void txtTotalDiscountValue_TextChanged(object sender, EventArgs e)
        {
            txtTotalDiscOuntPercent.TextChanged -= new EventHandler(txtTotalDiscOuntPercent_TextChanged);
            CalcTotal(false, true);
            txtTotalDiscOuntPercent.TextChanged += new EventHandler(txtTotalDiscOuntPercent_TextChanged);
        
        }
        /// <summary>
        /// A misc value change affects only the net; both flags false keep the discount fields as
        /// typed.
        /// </summary>
        private void txtMiscValue_TextChanged(object sender, EventArgs e)
        {
            CalcTotal(false, false);
        }

        #endregion
    }
}
