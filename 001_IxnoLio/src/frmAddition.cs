/*
 * Runs the addition-order screen (TransType 1), where stock lines come into one store against a
 * supplier. The form has two states that SwitchingObjects flips: a head state, where only the
 * store and serial can be edited, and an edit state, where the details, the line grid and the
 * totals are open. btnOkay_Click calls ViewData, which either loads a stored order or starts a new
 * one under the typed serial. The line editor above the grid feeds the grid when Enter is pressed
 * in the discount-value box, and the grid feeds the editor back on selection. btnSave_Click and
 * btnDelete_Click work inside one SqlTransaction on clsMain.CN, and ItemPricing rewrites item
 * average costs there from the grid rows. The grid column order set in BuildGrid is a contract:
 * every handler reads the cells by number.
 */
namespace IxnoLio
{
    #region Directives

    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Linq;
    using System.Threading;

    #endregion

    public partial class frmAddition : Form
    {
        /// <summary>
        /// Transaction type that tags this screen's head and detail records and filters serial
        /// generation. The F1 search in txtSerial_KeyDown filters on the literal "1", so that
        /// literal has to change together with this value.
        /// </summary>
        private static int TransType = 1;

        /// <summary>
        /// Table that the F1 serial search in txtSerial_KeyDown looks in; TransID is both its
        /// search field and its return field.
        /// </summary>
        private const string TableName = "Inventory.TransHead";
        private const string PKName = "TransID";

        /// <summary>
        /// Head and detail objects are rebuilt on each load, save, delete and serial entry, so none
        /// of their values carries over from one action to the next. ViewData leaves oTransDetail
        /// set to the order's keys once it has loaded an order or started a new one.
        /// </summary>
        private Cls_TransHead oTransHead;
        private Cls_TransDetail oTransDetail;

        /// <summary>
        /// Grid Headers
        /// </summary>
        private string[] ArabicGridHeaders = new string[] { "السريال", "كود الصنف", "اسم الصنف", "كود الوحده ",
                                                            "الوحده", "الكميه", "السعر", "نسبه الخصم", " قيمه الخصم", " الاجمالى","الكمية قبل التعديل","السعر قبل التعديل" };

        /// <summary>
        /// The two header arrays and GridSizes hold one entry per grid column, in BuildGrid order,
        /// because CustomizeGrid indexes them by Col.Index. A column added without a matching entry
        /// here would make that lookup throw.
        /// </summary>
        private string[] EnglishGridHeaders = new string[] { "Serial", "Item Code", "Item Name", "Unit Code", 
                                                             "UnitName", "Quantity", "Price", "Discount percent", "Discount Value", "Tota Value","OriginalQty","OriginalPrice" };

        /// <summary>
        /// Column widths as percentages of the grid width. The full list sums to 110, but columns
        /// 1, 3, 10 and 11 are hidden (30 of it), so the visible columns take 80 percent. With an
        /// 800-pixel grid, the item-name column (15) gets 120 pixels.
        /// </summary>
        private double[] GridSizes = new double[] { 5, 5, 15, 5, 15, 5, 10, 10, 10, 10, 10, 10 };

        /// <summary>
        /// The culture is set on the UI thread before InitializeComponent, so every float.ToString
        /// in CalcRow and CalcTotal and every grid value shown later follows the program language.
        /// </summary>
        public frmAddition()
        {
            // Set the current thread culture depending on the current program language.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                System.Globalization.CultureInfo ArCul = new System.Globalization.CultureInfo("ar-EG");
                System.Threading.Thread.CurrentThread.CurrentCulture = ArCul;
            }
            else
            {
                System.Globalization.CultureInfo EnCul = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = EnCul;
            }
            InitializeComponent();
        }

        #region Methods

        #region Data Manipulation and Custumizing Methods

        /// <summary>
        /// This method builds the grid headers depending on the current program language.
        /// </summary>
        private void BuildGrid()
        {
            // Twelve columns are added in a fixed order: 0 Serial, 1 ItemID, 2 ItemName, 3 UnitID,
            // 4 UnitName, 5 UnitQty, 6 unitPrice, 7 DiscountPercent, 8 DiscountValue, 9
            // TotalValue, 10 OriginalQty, 11 OriginalPrice. Save, ItemPricing, the row movers and
            // the editor sync all use these numbers, so inserting or reordering a column shifts
            // every one of them.
            DataGridViewTextBoxColumn Txt = new DataGridViewTextBoxColumn();
            Txt.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Txt.Name = "Serial";
            Txt.HeaderText = "";
            Txt.ReadOnly = true;
            dgv.Columns.Add(Txt);
            Txt.Dispose();

            // ItemID is added through the name-and-header overload, with no ReadOnly setting,
            // unlike the text columns built by hand around it.
            dgv.Columns.Add("ItemID", "");
            DataGridViewTextBoxColumn Txt1 = new DataGridViewTextBoxColumn();
            Txt1.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Txt1.Name = "ItemName";
            Txt1.HeaderText = "";
            Txt1.ReadOnly = true;
            dgv.Columns.Add(Txt1);
            Txt1.Dispose();

            // UnitID comes right after ItemName so that cell 3 holds the unit key that Save and
            // ItemPricing read.
            dgv.Columns.Add("UnitID", "");
            DataGridViewTextBoxColumn Txt2 = new DataGridViewTextBoxColumn();
            Txt2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Txt2.Name = "UnitName";
            Txt2.HeaderText = "";
            Txt2.ReadOnly = true;
            dgv.Columns.Add(Txt2);
            Txt2.Dispose();

            // From here on every column is read-only. Lines change only through the editor
            // controls and txtDiscountValue_KeyDown, never by typing in the grid.
            DataGridViewTextBoxColumn Txt3 = new DataGridViewTextBoxColumn();
            Txt3.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Txt3.Name = "UnitQty";
            Txt3.HeaderText = "";
            Txt3.ReadOnly = true;
            dgv.Columns.Add(Txt3);
            Txt3.Dispose();

            DataGridViewTextBoxColumn Txt4 = new DataGridViewTextBoxColumn();
            Txt4.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Txt4.Name = "unitPrice";
            Txt4.HeaderText = "";
            Txt4.ReadOnly = true;
            dgv.Columns.Add(Txt4);
            Txt4.Dispose();

            DataGridViewTextBoxColumn Txt5 = new DataGridViewTextBoxColumn();
            Txt5.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Txt5.Name = "DiscountPercent";
            Txt5.HeaderText = "";
            Txt5.ReadOnly = true;

            dgv.Columns.Add(Txt5);
            Txt5.Dispose();

            DataGridViewTextBoxColumn Txt6 = new DataGridViewTextBoxColumn();
            Txt6.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Txt6.Name = "DiscountValue";
            Txt6.HeaderText = "";
            Txt6.ReadOnly = true;
            dgv.Columns.Add(Txt6);
            Txt6.Dispose();

            DataGridViewTextBoxColumn Txt7 = new DataGridViewTextBoxColumn();
            Txt7.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Txt7.Name = "TotalValue";
            Txt7.HeaderText = "";
            Txt7.ReadOnly = true;
            dgv.Columns.Add(Txt7);
            Txt7.Dispose();

            DataGridViewTextBoxColumn Txt8 = new DataGridViewTextBoxColumn();
            Txt8.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Txt8.Name = "OriginalQty";
            Txt8.HeaderText = "";
            Txt8.ReadOnly = true;
            dgv.Columns.Add(Txt8);
            Txt8.Dispose();

            DataGridViewTextBoxColumn Txt9 = new DataGridViewTextBoxColumn();
            Txt9.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Txt9.Name = "OriginalPrice";
            Txt9.HeaderText = "";
            Txt9.ReadOnly = true;
            dgv.Columns.Add(Txt9);
            Txt9.Dispose();

            // Key columns and the two original-value columns stay in the grid for code to read but
            // are not shown. OriginalQty and OriginalPrice are filled only by ViewData, from the
            // stored line.
            dgv.Columns["ItemID"].Visible = false;
            dgv.Columns["UnitID"].Visible = false;
            dgv.Columns["OriginalQty"].Visible = false;
            dgv.Columns["OriginalPrice"].Visible = false;
        }

        /// <summary>
        /// This method clears all the texboxes (and its child elements)
        /// which found inside pnlDetails and pnlGrid and panel1
        /// </summary>
        private void ClearTextes()
        {
            // Empties every text box in the details, grid and totals panels; labels and combos are
            // left as they are. Clearing txtHiden here also returns the line editor to append mode
            // (see txtDiscountValue_KeyDown), and clearing a filled txtTransTotal fires
            // txtTransTotal_TextChanged, which puts the default texts back into the order discount
            // and misc boxes.
            foreach (Control TempCtrl in pnlDetails.Controls)
            {
                if (TempCtrl is TextBox)
                {
                    TempCtrl.Text = "";
                }
                else if (TempCtrl is SmartTextBox.SmartTextBox)
                {
                    TempCtrl.Text = "";
                }
            }
            foreach (Control TempCtrl in pnlGrid.Controls)
            {
                if (TempCtrl is TextBox)
                {
                    TempCtrl.Text = "";
                }
                else if (TempCtrl is SmartTextBox.SmartTextBox)
                {
                    TempCtrl.Text = "";
                }
            }
            foreach (Control TempCtrl in panel1.Controls)
            {
                if (TempCtrl is TextBox)
                {
                    TempCtrl.Text = "";
                }
                else if (TempCtrl is SmartTextBox.SmartTextBox)
                {
                    TempCtrl.Text = "";
                }
            }
        }

        /// <summary>
        /// This method toggles pnlDetails and pnlGrid against pnlHead
        /// and switches the toolbar buttons accordingly
        /// </summary>
        private void SwitchingObjects()
        {
            // The current state is read from pnlDetails.Enabled, so each call flips between head
            // state (details and grid closed, only Okay active) and edit state (head closed, Save,
            // Clear and Delete active). Callers rely on the state they find: btnClear_Click runs
            // from edit state and so returns to head state, and ViewData runs from head state and
            // so opens edit state.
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
        /// This method sets the grid sizes and widths depending on the current program language.
        /// </summary>
        private void CustomizeGrid()
        {
            // The guard lets this run before BuildGrid has added any columns, for example when
            // pnlGrid_Resize fires during layout.
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn Col in dgv.Columns)
                    {
                        Col.HeaderText = ArabicGridHeaders[Col.Index];
                        // Width = grid width × percent / 100, truncated to int. For example, an
                        // 800-pixel grid and a GridSizes entry of 10 give (int)(800 × 0.10) = 80.
                        Col.Width = (int)(dgv.Width * ((double.Parse(GridSizes[Col.Index].ToString())) / 100));
                    }
                }
                else
                {
                    foreach (DataGridViewColumn Col in dgv.Columns)
                    {
                        Col.HeaderText = EnglishGridHeaders[Col.Index];
                        Col.Width = (int)(dgv.Width * ((double.Parse(GridSizes[Col.Index].ToString())) / 100));
                    }
                }
            }
        }

        /// <summary>
        /// This metod calculate list cost values
        /// </summary>
        /// <param name="discPercent_Changed"></param>
        /// <param name="discValue_Changed"></param>
        private void CalcRow(bool discPercent_Changed, bool discValue_Changed)
        {
            // Nothing is computed until both an item and a unit are chosen. The editor resets in
            // txtDiscountValue_KeyDown rely on this, because they clear the combos first so that
            // the text changes that follow do not recalculate.
            if (cmbItems.SelectedValue == null || cmbUnits.SelectedValue == null)
            {
                return;
            }
            // Line figures: qty × price is the gross amount; the discount is either derived from
            // the percent or kept as typed, and the line total is gross minus discount.
            float qty = clsMain.GetFloat(txtUnitQty.Text);
            float price = clsMain.GetFloat(txtUnitPrice.Text);
            float discPercent = clsMain.GetFloat(txtDiscountPercent.Text);
            // Value-driven case: the percent is derived from the typed value. For example, qty 4
            // and price 25 give a gross of 100, and a value of 20 gives 20 × 100 / 100 = 20
            // percent. The percent box is written while txtDiscountValue_TextChanged has unhooked
            // the percent handler, so no loop starts.
            if (discValue_Changed)
            {
                discPercent = (clsMain.GetFloat(txtDiscountValue.Text) * 100) / (qty * price);
                txtDiscountPercent.Text = discPercent.ToString();
            }
            float discVal = clsMain.GetFloat(txtDiscountValue.Text);
            // Percent-driven case: with qty 4, price 25 and 10 percent, the value becomes 100 × 10
            // / 100 = 10. This write to the value box happens while txtDiscountPercent_TextChanged
            // has unhooked the value handler.
            if (discPercent_Changed)
            {
                discVal = (qty * price * clsMain.GetFloat(txtDiscountPercent.Text)) / 100;
                txtDiscountValue.Text = discVal.ToString();
            }
            // Continuing the example, 100 − 10 = 90 goes into txtTotal. A discount larger than the
            // gross shows 0 rather than a negative total.
            float totalVal = (qty * price) - discVal;
            if (totalVal >= 0)
            {
                txtTotal.Text = totalVal.ToString();
            }
            else
            {
                txtTotal.Text = "0";
            }
        }

        /// <summary>
        /// This metod calculate list cost values
        /// </summary>
        /// <param name="discPercent_Changed"></param>
        /// <param name="discValue_Changed"></param>
        private void CalcTotal(bool discPercent_Changed, bool discValue_Changed)
        {
            // Order figures: the total comes from txtTransTotal, the discount is derived in
            // whichever direction is flagged, and net = total − discount + misc.
            float total = clsMain.GetFloat(txtTransTotal.Text);
            float discPercent = clsMain.GetFloat(txtDiscountPercent.Text);
            if (discValue_Changed)
            {
                // Order percent from value. For example, a total of 200 with a value of 20 gives
                // 20 * 100 / 200 = 10 percent; an empty order gives 0.
                discPercent = total == 0 ? 0 : (clsMain.GetFloat(txtTransDiscountValue.Text) * 100) / total;
                txtTransDiscountPercent.Text = discPercent.ToString();
            }
            // When neither flag is set (a total or misc change), the discount value typed earlier
            // is kept as it is, and only the net is recomputed from it.
            float discValue = clsMain.GetFloat(txtTransDiscountValue.Text);
            if (discPercent_Changed)
            {
                // Percent-driven case: a total of 200 at 10 percent gives a value of 200 × 10 /
                // 100 = 20.
                discValue = (total * clsMain.GetFloat(txtTransDiscountPercent.Text)) / 100;
                txtTransDiscountValue.Text = discValue.ToString();
            }
            float miscValue = clsMain.GetFloat(txtTransMiscValue.Text);
            // Continuing the example, with a misc value of 5 the net is (200 − 20) + 5 = 185; a
            // negative net is shown as 0.
            float netValue = (total - discValue) + miscValue;
            if (netValue >= 0)
            {
                txtTransNet.Text = netValue.ToString();
            }
            else
            {
                txtTransNet.Text = "0";
            }
        }

        #endregion

        #region Database Methods

        #endregion
        #endregion

        #region Event Handlers

        #region Form Events

        /// <summary>
        /// Occurs before the form is loaded. This event is usually used for data binding and
        /// initializations that requires the form to be loaded without making it visible.
        /// </summary>
        private void frmAddition_Load(object sender, EventArgs e)
        {
            // The window title and title label take the language-specific caption. The tip
            // tooltips are titled as shortcut keys and the sTip tooltips as information; their
            // texts come from the designer resources.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "أذونات الإضافة";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "معلومة";
            }
            else
            {
                this.Text = "Addition Order";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "Info";
            }
            // The form opens in head state: only the store and serial can be edited until Okay
            // loads or starts an order.
            pnlHead.Enabled = true;
            pnlGrid.Enabled = false;

            // The store list shows the Arabic or English name, keyed by StoreID. The first store
            // is preselected, because serial generation and the F1 search both read
            // cmbStore.SelectedValue.
            clsFunctions.FillComboBox(ref cmbStore, "Inventory.Stores", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "StoreArabicName" : "StoreEnglishName", "StoreID");
            cmbStore.SelectedIndex = 0;

            // The item list is bound with no selection, so CalcRow stays idle until the user picks
            // an item.
            cmbItems.DataSource = clsMainLogic.FillItemsCombo();
            cmbItems.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName";
            cmbItems.ValueMember = "ItemID";
            cmbItems.SelectedIndex = -1;

            // BuildGrid has to run before CustomizeGrid; on an empty column set CustomizeGrid does
            // nothing and the headers would stay blank.
            BuildGrid();
            CustomizeGrid();
            clsFunctions.SetControlFocus(txtSerial);
            // txtFormMode shows the current mode as text: Find here and after a clear, Edit for a
            // loaded order, AddNew for a new serial.
            txtFormMode.Text = "Find";
        }

        /// <summary>
        /// Occurs when a key is pressed while the form has focus.
        /// </summary>
        private void frmAddition_KeyDown(object sender, KeyEventArgs e)
        {
            // These keys reach the form first because KeyPreview is set in the designer. Each
            // shortcut acts only while its button is enabled, so the keys follow the head and edit
            // states.
            switch (e.KeyCode)
            {
                case Keys.Escape:

                    // In edit state Escape clears back to head state; in head state, where Clear
                    // is disabled, it closes the form.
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

                case Keys.F3:

                    break;

                // F4 reapplies headers and widths, for example after the grid size changes; F3 is
                // caught but does nothing.
                case Keys.F4:

                    CustomizeGrid();
                    break;

                case Keys.F6:

                    if (btnDelete.Enabled)
                        btnDelete.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// Occurs before the form closes, check if there's unsaved data.
        /// </summary>
        private void frmAddition_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An enabled Save button means the form is in edit state, so closing asks for
            // confirmation in Arabic whatever the program language is. Answering No cancels the
            // close.
            if (btnSave.Enabled)
            {
                DialogResult Dr = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                if (Dr == DialogResult.Yes)
                {
                    // Called with the form's name, as in btnClear_Click and on a failed ViewData,
                    // pairing with the ProtectRecord check made in btnOkay_Click.
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.Addition = null;

                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                // In head state the form closes without a prompt and only the static
                // MDI_MainForm.Addition reference is cleared.
                MDI_MainForm.Addition = null;
            }
        }

        #endregion

        #region Toolbar Buttons

        /// <summary>
        /// Save Button click event, saves the addition order data into the database.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Checks run in order (serial, at least one line, supplier), and the first one that
            // fails shows its message and stops the save before any transaction opens.
            ArrayList myList = new ArrayList();

            // Null Values tests secion
            #region
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الاذن.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Order ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // Only the grid rows are counted here; the editor's unsaved line is not part of the
            // order until Enter in the discount-value box adds it.
            if (dgv.Rows.Count == 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكنك الحفظ لأن الاذن  الحالي لا يحتوي على أية حركات.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, the current Order  has no transactions. So, you can not save it.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            if (txtSupplierId.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود المورد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write supplier ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }


            #endregion

            //this transaction//////////////////////////////////////////////////////////////////////
            SqlTransaction MyTransaction = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
            // Everything from the head write to the last detail row goes through one
            // RepeatableRead transaction on the shared connection, so either the whole order and
            // its cost changes are committed or all of it is rolled back.
            try
            {
                #region
                
                // New objects are built from the screen fields only; nothing loaded by ViewData is
                // reused apart from the grid's hidden original-value columns.
                oTransHead = new Cls_TransHead();
                oTransDetail = new Cls_TransDetail();

                // The serial text becomes the numeric TransID; together with TransType and the
                // selected store it is the key used for the head and for DeleteAll.
                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                oTransHead.TransType = TransType;
                oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);

                oTransHead.Notes = txtNotes.Text;
                // The date is stored as the picker's displayed text, and the second date as the
                // masked box's text.
                oTransHead.TransDate = dtpDate.Text;
                oTransHead.TransHijriDate = txtDate.Text;


                oTransHead.SupplierID = clsMain.GetInteger(txtSupplierId.Text);

                oTransHead.DiscountPercent = clsMain.GetFloat(txtTransDiscountPercent.Text);
                oTransHead.DiscountValue = clsMain.GetFloat(txtTransDiscountValue.Text);
                oTransHead.MiscValue = clsMain.GetFloat(txtTransMiscValue.Text);
                oTransHead.TransTotal = clsMain.GetFloat(txtTransTotal.Text);
                oTransHead.TransNet = clsMain.GetFloat(txtTransNet.Text);
                // The head is written first, so the detail writes below follow it inside the same
                // transaction.
                oTransHead.Save(MyTransaction);


                //Save details data members
                oTransDetail.TransType = TransType;
                // Details take their keys from the saved head, so DeleteAll and each row Save
                // apply to this order in this store.
                oTransDetail.TransID = oTransHead.TransID;
                oTransDetail.StoreID = oTransHead.StoreID;

                // Step one of three: take back the cost effect of the lines as they were loaded,
                // using the hidden OriginalQty and OriginalPrice cells. This runs before
                // DeleteAll, so its balance and cost reads see the stored lines still in place.
                ItemPricing(false, MyTransaction);

                // Step two: remove every stored line of this order, so a line deleted or moved in
                // the grid leaves nothing behind.
                oTransDetail.DeleteAll(MyTransaction);

                // Step three: apply the current lines from cells 5 and 6 to the item costs, after
                // the old lines are gone.
                ItemPricing(true, MyTransaction);

                // Each grid row is saved in grid order under its own serial from cell 0. The same
                // oTransDetail object is reused, with its fields overwritten for every row.
                for (int i = 0; i <= dgv.Rows.Count - 1; i++)
                {
                    oTransDetail.Serial = clsMain.GetInteger(dgv.Rows[i].Cells[0].Value);
                    oTransDetail.ItemID = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
                    oTransDetail.UnitID = clsMain.GetInteger(dgv.Rows[i].Cells[3].Value);
                    oTransDetail.UnitQty = clsMain.GetFloat(dgv.Rows[i].Cells[5].Value);

                    // Along with the unit quantity, the quantity converted to retail units is
                    // stored, computed through the same transaction.
                    oTransDetail.Qty = clsMainLogic.GetRetailQty(oTransDetail.ItemID, oTransDetail.UnitID, oTransDetail.UnitQty, MyTransaction);


                    oTransDetail.UnitPrice = clsMain.GetFloat(dgv.Rows[i].Cells[6].Value);
                    oTransDetail.DiscountPercent = clsMain.GetFloat(dgv.Rows[i].Cells[7].Value);
                    oTransDetail.DiscountValue = clsMain.GetFloat(dgv.Rows[i].Cells[8].Value);
                    oTransDetail.TotalVal = clsMain.GetFloat(dgv.Rows[i].Cells[9].Value);
                    oTransDetail.Save(MyTransaction);
                }
                // After the commit, the Clear button resets the form to head state; Save is only
                // enabled in edit state, where Clear is enabled too, so the click takes effect.
                MyTransaction.Commit();
                btnClear.PerformClick();
                #endregion
            }

            catch (SqlException ex)
            {

                // Any SQL error undoes the head, the detail and the cost writes together, and the
                // form stays in edit state with the user's data in place.
                if (MyTransaction != null)
                    MyTransaction.Rollback();

                // SQL Server error 2627 is a primary-key or unique-constraint violation: the order
                // key or another unique field already exists.
                if (ex.Number == 2627)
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
                else if (ex.Number == 2601)
                {
                    // This message belongs to error 2601, SQL Server's duplicate key in a unique
                    // index. Focus goes back to the date so the user can correct the details.
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود قيد آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس القيد الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same accountancy account's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    clsFunctions.SetControlFocus(dtpDate);
                    return;
                }

                // Any other SQL error is shown with its number, source and message.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Non-SQL failures, for example from a conversion, also roll back before the error
                // is shown.
                if (MyTransaction != null)
                    MyTransaction.Rollback();

                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Delete Button click event, deletes the current addition order from the database.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {

            // Without a serial there is nothing to identify the order, so focus goes back to the
            // serial box.
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            // The transaction opens before the confirmation, and the commit below runs whatever
            // the answer. When the answer is not Yes nothing was written in it.
            SqlTransaction MyTransaction = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
            try
            {

                // Starting from Cancel means no deletion happens unless one of the language
                // branches gets a Yes.
                DialogResult Dr = DialogResult.Cancel;

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    Dr = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    Dr = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                if (Dr == DialogResult.Yes)
                {
                    oTransHead = new Cls_TransHead();
                    oTransDetail = new Cls_TransDetail();

                    // Chained assignments give the head and detail objects the same key: serial,
                    // TransType and selected store.
                    oTransHead.TransID = oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                    oTransHead.TransType = oTransDetail.TransType = TransType;
                    oTransHead.StoreID = oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);

                    // The cost effect of the loaded lines is taken back, using the hidden original
                    // columns, while their stored rows still exist. After that the lines are
                    // deleted, then the head.
                    ItemPricing(false, MyTransaction);

                    oTransDetail.DeleteAll(MyTransaction);
                    oTransHead.DeleteRecord(MyTransaction);
                   
                }
                MyTransaction.Commit();
                btnClear.PerformClick();
            }

            catch (SqlException ex)
            {
                if (MyTransaction != null)
                    MyTransaction.Rollback();

                // SQL Server error 547 is a constraint conflict, here reported as other records
                // still depending on this order; everything was rolled back.
                if (ex.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    return;
                }

                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                if (MyTransaction != null)
                    MyTransaction.Rollback();

                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clear Button Click Event, Clears all texboxes and reset the form.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Text, selections and lines are cleared before the state toggle. dgv.Rows.Clear does
            // not raise RowsAdded, so the order total is not touched by the clear.
            ClearTextes();
            cmbItems.SelectedIndex = -1;
            cmbUnits.SelectedIndex = -1;
            dgv.Rows.Clear();
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            // Clear is only enabled in edit state, so this toggle always lands in head state.
            SwitchingObjects();
            lblRowStatus.Text = "";
            clsFunctions.SetControlFocus(txtSerial);
            // Head state is marked as Find again, and the focus goes back to the serial box.
            txtFormMode.Text = "Find";
        }

        /// <summary>
        /// Okay button Click Event, Searches for the sepecific serial and show its data
        /// if found, otherwise it adds new record with this serial.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // If ProtectRecord refuses this form and serial, the order is not opened and the
            // serial box gets focus again.
            if (!clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true))
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            // When ViewData fails, it has already put the form back in head state, so the focus
            // moves below are skipped.
            if (!ViewData()) return;
            // A Shift+Tab is queued before the date picker gets focus.
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(dtpDate);
        }

        /// <summary>
        /// Delete All Lines Button Click event, deletes all the lines of the current order.
        /// </summary>
        private void btnDeleteAllLines_Click(object sender, EventArgs e)
        {
            string AskMsg = "";
            DialogResult Dr;
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                AskMsg = "هل تريد بالفعل حذف كافة مكونات القيد الحالي ؟؟";
                Dr = MessageBox.Show(AskMsg, "تأكيد حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                AskMsg = "Do you want to delete current entry's contents ??";
                Dr = MessageBox.Show(AskMsg, "Deletion Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            // Unlike Save, these deletes run with no transaction and take effect at once, whatever
            // happens to the rest of the order.
            if (Dr == DialogResult.Yes)
            {
                oTransDetail = new Cls_TransDetail();
                oTransDetail.TransType = TransType;
                oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                // A null transaction takes back the loaded lines' cost and removes the stored lines
                // at once, independently of Save, and the grid and its total are emptied to match.
                ItemPricing(false, null);
                oTransDetail.DeleteAll(null);
                dgv.Rows.Clear();
                txtTransTotal.Text = "";
            }
        }

        /// <summary>
        /// Up Button Click event, moves the selected grid row above the previous one.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Nothing happens with no current row or when it is already first. The rows swap
            // contents, not positions, so the current row index stays the same.
            if (dgv.CurrentRow == null || dgv.CurrentRow.Index == 0)
            {
                return;
            }

            ArrayList List1 = new ArrayList();
            ArrayList List2 = new ArrayList();
            // Every cell but the serial in cell 0 is exchanged with the neighbouring row, including
            // the hidden original quantity and price (empty on lines entered on this screen).
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                List1.Add(dgv.CurrentRow.Cells[i + 1].Value);
                dgv.CurrentRow.Cells[i + 1].Value = "";

                List2.Add(dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i + 1].Value);
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i + 1].Value = "";
            }
            // Second pass: write the saved values back in crossed order. For example, with serials
            // 1, 2 and 3 and row 3 current, rows 2 and 3 trade contents while keeping serials 2
            // and 3.
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                dgv.CurrentRow.Cells[i + 1].Value = List2[i];
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i + 1].Value = List1[i];
            }
        }

        /// <summary>
        /// Down Button Click event, moves the selected grid row below the next one.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Mirror of btnUp_Click; nothing happens when the current row is the last one.
            if (dgv.CurrentRow == null || dgv.CurrentRow.Index == dgv.Rows.Count - 1)
            {
                return;
            }
            ArrayList List1 = new ArrayList();
            ArrayList List2 = new ArrayList();
            // Cells 1 to 11 are saved and blanked in both rows, then crossed over in the loop
            // below, and the serials stay with their positions.
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                List1.Add(dgv.CurrentRow.Cells[i + 1].Value);
                dgv.CurrentRow.Cells[i + 1].Value = "";

                List2.Add(dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value);
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value = "";
            }
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                dgv.CurrentRow.Cells[i + 1].Value = List2[i];
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value = List1[i];
            }
        }

        /// <summary>
        /// Add Above Button Click event, adds a new record above the current one.
        /// </summary>
        private void btnAddAbove_Click(object sender, EventArgs e)
        {
            // A row is only inserted relative to an existing row, so the button does nothing on an
            // empty grid.
            if (dgv.Rows.Count > 0)
            {
                dgv.InsertRowAbove();
            }
        }

        /// <summary>
        /// Exit Button Click event, closes the form.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Controls Events

        /// <summary>
        /// This Event Occur when User Select any Grid Row - Reflect Record Values from
        /// Grid table to Controls on right Panel 
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            // Copies the selected line into the editor and sets txtHiden to its serial, which
            // switches txtDiscountValue_KeyDown from appending a line to updating this one.
            if (dgv.CurrentRow != null && dgv.CurrentRow.Selected)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                // The unit list is reloaded for the line's item, and the line's unit selected,
                // before the numbers are copied. Both unit changes fire
                // cmbUnits_SelectedIndexChanged, which resets the price to 0, so the price has to
                // be written after them.
                cmbUnits.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                cmbUnits.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                cmbUnits.ValueMember = "UnitID";
                cmbUnits.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);

                // Each write fires its TextChanged and CalcRow. The percent write recomputes the
                // value and the value write recomputes the percent, and the stored total is
                // written last, so it is the one left on screen.
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtUnitPrice.Text = dgv.CurrentRow.Cells[6].Value.ToString();
                txtDiscountPercent.Text = dgv.CurrentRow.Cells[7].Value.ToString();
                txtDiscountValue.Text = dgv.CurrentRow.Cells[8].Value.ToString();
                txtTotal.Text = dgv.CurrentRow.Cells[9].Value.ToString();
            }
        }

        /// <summary>
        /// This Event Occur when User Select any Grid cell - Reflect Record Values from
        /// Grid table to Controls on right Panel 
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same copy as dgv_SelectionChanged, guarded on the current cell instead, so clicking
            // a row that is already selected refreshes the editor too.
            if (dgv.CurrentCell != null && dgv.CurrentCell.Selected)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                cmbUnits.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                cmbUnits.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                cmbUnits.ValueMember = "UnitID";
                cmbUnits.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);

                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtUnitPrice.Text = dgv.CurrentRow.Cells[6].Value.ToString();
                txtDiscountPercent.Text = dgv.CurrentRow.Cells[7].Value.ToString();
                txtDiscountValue.Text = dgv.CurrentRow.Cells[8].Value.ToString();
                txtTotal.Text = dgv.CurrentRow.Cells[9].Value.ToString();
            }
        }

        /// <summary>
        /// This Event Occur when User Cell Enter - Reflect Record Values from
        /// Grid table to Controls on right Panel 
        /// </summary>
        private void dgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Same copy again when a cell is entered, skipped while the current cell holds an
            // uncommitted edit.
            if (dgv.CurrentCell.Selected && !dgv.IsCurrentCellDirty)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                cmbUnits.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                cmbUnits.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                cmbUnits.ValueMember = "UnitID";
                cmbUnits.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);

                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtUnitPrice.Text = dgv.CurrentRow.Cells[6].Value.ToString();
                txtDiscountPercent.Text = dgv.CurrentRow.Cells[7].Value.ToString();
                txtDiscountValue.Text = dgv.CurrentRow.Cells[8].Value.ToString();
                txtTotal.Text = dgv.CurrentRow.Cells[9].Value.ToString();
            }
        }

        /// <summary>
        /// This event occurs when new row added to the form main list
        /// </summary>
        void dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Adds the editor's line total to the order total each time a row is added. For
            // example, an order total of 150 and a new line of 90 give 240; with an empty order
            // total the line total is copied as it is. The line-update path in
            // txtDiscountValue_KeyDown adds no row, so it sums the column instead.
            if (txtTransTotal.Text != "")
            {
                txtTransTotal.Text = ((clsMain.GetFloat(txtTotal.Text) + clsMain.GetFloat(txtTransTotal.Text)).ToString());
            }
            else
            {
                txtTransTotal.Text = txtTotal.Text;
            }
        }

        /// <summary>
        /// This event occurs when grid panel resized - Customize grid's width depending on the
        /// new panle width.
        /// </summary>
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            // Column widths are percentages, so they are recalculated whenever the panel changes
            // size.
            CustomizeGrid();
        }


        #region Head Controls Events

        private void cmbStore_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control, as in the other head and detail handlers.
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void txtSerial_Enter(object sender, EventArgs e)
        {
            // Each time the serial box gets focus, its text is replaced by a new serial for this
            // type and the selected store, read without a transaction. Any serial typed before is
            // overwritten.
            oTransHead = new Cls_TransHead();
            //set the report type == addition type
            oTransHead.TransType = TransType;
            oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
            // The new serial is trimmed so that the empty-text checks in Okay, Save and Delete see
            // the real value.
            txtSerial.Text = oTransHead.NewSerial(null).Trim();
        }

        private void txtSerial_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the order through btnOkay_Click; suppressing the key stops it from
            // reaching the text box.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                // F1 opens a modal search over this type and the selected store, given the serial
                // box as sender. The store value is read with ToString, so this path needs a store
                // to be selected.
                frmSearch Src = new frmSearch(sender);
                Src.TableName = TableName;
                Src.SearchField = "TransID";
                Src.ReturnField = "TransID";
                Src.FilterField1 = "TransType";
                Src.FilterValue1 = "1";
                Src.FilterField2 = "StoreID";
                Src.FilterValue2 = cmbStore.SelectedValue.ToString();
                Src.Text = "بحث أذونات الإضافة";
                Src.ShowDialog();
                return;
            }
        }

        #endregion

        #region Details Controls Events

        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves on to the next control. The KeyPress and KeyUp handlers below also
            // swallow the same key, so the masked date box does not treat it as input.
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return that Enter produces.
            if (e.KeyChar == 13)
                e.Handled = true;
        }

        private void txtDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }

        private void txtSupplierId_Leave(object sender, EventArgs e)
        {
            // The back colour is reset to the window colour on every leave, whatever the result of
            // the lookup.
            txtSupplierId.BackColor = Color.FromKnownColor(KnownColor.Window);
            if (txtSupplierId.Text.Trim() != string.Empty)
            {
                string Name = clsMainLogic.GetSupplierName(clsMain.GetInteger(txtSupplierId.Text.Trim()));

                // An empty name from the lookup means the supplier code is unknown, so the code
                // and the name are cleared and focus stays in the box. An empty box skips the
                // lookup and leaves the name label as it was.
                if (Name != "")
                {

                    lblSupplierName.Text = Name;
                }
                else
                {
                    MessageBox.Show("... كود المورد غير موجود", "DiamondERP", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtSupplierId.Text = string.Empty;
                    lblSupplierName.Text = string.Empty;
                    txtSupplierId.Focus();
                }
            }
        }

        private void txtSupplierId_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData carries modifiers, so only a plain F1 or Enter matches here; Shift+F1, for
            // example, falls through to default.
            switch (e.KeyData)
            {
                case Keys.F1:

                    frmSearch Src = new frmSearch(sender);
                    Src.TableName = "Inventory.Suppliers";
                    Src.SearchField = "SupplierID";
                    Src.ReturnField = "SupplierID";
                    Src.Text = "بحث الموردين";
                    Src.ShowDialog();

                    break;

                case Keys.Return:

                    clsFunctions.MoveNext();

                    break;

                default:
                    break;
            }
        }

        private void cmbItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void cmbItems_SelectionChangeCommitted(object sender, EventArgs e)
        {

            // This fires only on a user's choice, not when code sets SelectedValue, so the editor
            // sync in the grid handlers does not come through here.
            if (cmbItems.SelectedValue != null)
            {
                DataTable dt = new DataTable();

                dt = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());

                // An item with units gets them bound with the first unit selected. Display and
                // value members are set before the DataSource, so the first bound row already
                // shows the right name and key. An item without units leaves the unit list empty.
                if (dt.Rows.Count > 0)
                {
                    cmbUnits.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                    cmbUnits.ValueMember = "UnitID";
                    cmbUnits.DataSource = dt;
                    cmbUnits.SelectedIndex = 0;
                }
                else cmbUnits.DataSource = null;
            }
        }

        private void cmbUnits_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void cmbUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is null for index −1 or no data source, and then nothing is reset.
            DataRowView drv = cmbUnits.SelectedItem as DataRowView;
            if (drv != null)
            {
                // Any unit change sets the price to 0 and fills an empty quantity with 1 and empty
                // discounts with their defaults, so a fresh line starts at qty 1, price 0, and 0
                // percent.
                txtUnitPrice.Text = "0";
                if (txtUnitQty.Text == "")
                {
                    txtUnitQty.Text = "1";
                }
                if (txtDiscountPercent.Text == "")
                {
                    txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
                }
                if (txtDiscountValue.Text == "")
                {
                    txtDiscountValue.Text = txtDiscountValue.DefaultText;
                }
                // Totals only; neither discount field is rederived here.
                CalcRow(false, false);

            }
        }

        #endregion

        #region GridRowDetailsControls Events

        private void txtUnitQty_TextChanged(object sender, EventArgs e)
        {
            // A quantity or price change keeps both typed discount fields and recomputes only the
            // line total.
            CalcRow(false, false);
        }

        private void txtUnitPrice_TextChanged(object sender, EventArgs e)
        {
            CalcRow(false, false);
        }

        private void txtDiscountPercent_TextChanged(object sender, EventArgs e)
        {
            // A percent of 100 or more is replaced by the default. That write fires this handler
            // again with the default, which recomputes the value before the message appears.
            if (clsMain.GetFloat(txtDiscountPercent.Text.Trim()) >= 100)
            {
                txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
                MessageBox.Show("... لابد ان تكون نسبه الخصم اقل من 100 ", "DiamondERP", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The value handler is unhooked while CalcRow writes the value box, otherwise that
            // write would rederive the percent and start a loop. A new delegate for the same
            // method and instance removes the existing subscription.
            this.txtDiscountValue.TextChanged -= new System.EventHandler(this.txtDiscountValue_TextChanged);
            CalcRow(true, false);
            this.txtDiscountValue.TextChanged += new System.EventHandler(this.txtDiscountValue_TextChanged);
        }

        private void txtDiscountValue_TextChanged(object sender, EventArgs e)
        {
            // Mirror of the percent handler: while the percent is derived from the value, the
            // percent handler is unhooked, so the percent write does not feed back into the value.
            // No range check is made here.
            this.txtDiscountPercent.TextChanged -= new System.EventHandler(this.txtDiscountPercent_TextChanged);
            CalcRow(false, true);
            this.txtDiscountPercent.TextChanged += new System.EventHandler(this.txtDiscountPercent_TextChanged);
        }


        private void txtDiscountPercent_Leave(object sender, EventArgs e)
        {
            // A percent or value box left empty gets its default back, so CalcRow and the grid
            // never receive an empty discount.
            if (txtDiscountPercent.Text == "")
            {
                txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
            }
        }

        private void txtDiscountValue_Leave(object sender, EventArgs e)
        {
            if (txtDiscountValue.Text == "")
            {
                txtDiscountValue.Text = txtDiscountValue.DefaultText;
            }
        }

        private void txtDiscountValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Plain Enter in the discount-value box commits the editor line. Item, unit, a
            // non-zero quantity and a non-zero price are checked in that order, and the first
            // failure moves focus to its control.
            if (e.KeyData == Keys.Return)
            {

                if (cmbItems.SelectedValue == null)
                {
                    MessageBox.Show("يجب اختيار الصنف أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmbItems.Focus();
                    return;
                }
                if (cmbUnits.SelectedValue == null)
                {
                    MessageBox.Show("يجب اختيار وحدة الصنف أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmbUnits.Focus();
                    return;
                }
                if (clsMain.GetFloat(txtUnitQty.Text) == 0)
                {
                    MessageBox.Show("يجب ادخال كمية الوحدة أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtUnitQty.Focus();
                    return;
                }
                if (clsMain.GetFloat(txtUnitPrice.Text) == 0)
                {
                    MessageBox.Show("يجب ادخال السعر أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtUnitPrice.Focus();
                    return;
                }

                // A non-empty txtHiden means a grid line was selected, so the current row is
                // overwritten. Otherwise a new row is added at the end.
                if (dgv.Rows.Count >= 1)
                {
                    if (txtHiden.Text != "")
                    {
                        int index = dgv.CurrentCell.RowIndex;
                        dgv.Rows[index].Cells[1].Value = cmbItems.SelectedValue.ToString();
                        dgv.Rows[index].Cells[2].Value = cmbItems.Text;
                        dgv.Rows[index].Cells[3].Value = cmbUnits.SelectedValue.ToString();
                        dgv.Rows[index].Cells[4].Value = cmbUnits.Text;
                        dgv.Rows[index].Cells[5].Value = txtUnitQty.Text;
                        dgv.Rows[index].Cells[6].Value = txtUnitPrice.Text;
                        dgv.Rows[index].Cells[7].Value = txtDiscountPercent.Text;
                        dgv.Rows[index].Cells[8].Value = txtDiscountValue.Text;
                        dgv.Rows[index].Cells[9].Value = txtTotal.Text;

                        // Overwriting a row raises no RowsAdded, so the order total is rebuilt by
                        // summing column 9 over all rows, which fires txtTransTotal_TextChanged.
                        float SumTotal = 0;
                        for (int counter = 0; counter < dgv.Rows.Count; counter++)
                        {
                            SumTotal += clsMain.GetFloat(dgv.Rows[counter].Cells[9].Value);
                        }
                        txtTransTotal.Text = SumTotal.ToString();

                    }
                    else
                    {
                        // A new line takes the last row's serial plus one: after serials 1 to 7
                        // the new row gets 8. Rows.Add raises dgv_RowsAdded, which adds the new
                        // line's total to the order total, and the hidden original columns stay
                        // empty.
                        int Cnt = clsMain.GetInteger(dgv.Rows[dgv.Rows.Count - 1].Cells[0].Value);
                        dgv.Rows.Add(Cnt + 1, cmbItems.SelectedValue.ToString(), cmbItems.Text,
                        cmbUnits.SelectedValue.ToString(), cmbUnits.Text, txtUnitQty.Text, txtUnitPrice.Text, txtDiscountPercent.Text,
                        txtDiscountValue.Text, txtTotal.Text);
                    }
                }
                else
                {
                    // The first line of an empty grid starts at serial 1.
                    dgv.Rows.Add(1, cmbItems.SelectedValue.ToString(), cmbItems.Text,
                                 cmbUnits.SelectedValue.ToString(), cmbUnits.Text, txtUnitQty.Text, txtUnitPrice.Text,
                                 txtDiscountPercent.Text, txtDiscountValue.Text, txtTotal.Text);
                }

                // The item list is rebound and the selection cleared before the text boxes are
                // reset, so the TextChanged events those resets fire reach CalcRow with no item
                // and return at once. Clearing txtHiden puts the editor back into append mode.
                cmbItems.DataSource = null;
                cmbItems.DataSource = clsMainLogic.FillItemsCombo();
                cmbItems.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName";
                cmbItems.ValueMember = "ItemID";
                cmbItems.SelectedIndex = -1;
                cmbUnits.SelectedIndex = -1;
                txtDiscountValue.Text = txtDiscountValue.DefaultText;
                txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
                txtTotal.Text = string.Empty;
                txtUnitQty.Text = string.Empty;
                txtUnitPrice.Text = string.Empty;
                txtHiden.Text = string.Empty;
                cmbItems.Focus();
            }
        }

        #endregion

        #region Transaction Totals Controls Events

        private void txtTransTotal_TextChanged(object sender, EventArgs e)
        {
            // Each time the order total changes, empty discount and misc boxes get their defaults
            // back before the net is recomputed.
            if (txtTransDiscountPercent.Text == "")
            {
                txtTransDiscountPercent.Text = txtTransDiscountPercent.DefaultText;
            }
            if (txtTransDiscountValue.Text == "")
            {
                txtTransDiscountValue.Text = txtTransDiscountValue.DefaultText;
            }
            if (txtTransMiscValue.Text == "")
            {
                txtTransMiscValue.Text = txtTransMiscValue.DefaultText;
            }
            // With neither flag set, the discount value is kept and the net is recomputed against
            // the new total; the percent text is not rederived.
            CalcTotal(false, false);
        }

        private void txtTransDiscountPercent_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the line percent: 100 or more falls back to the default, and focus
            // returns to the box.
            if (clsMain.GetFloat(txtTransDiscountPercent.Text.Trim()) >= 100)
            {
                txtTransDiscountPercent.Text = txtTransDiscountPercent.DefaultText;
                MessageBox.Show("... لابد ان تكون نسبه الخصم اقل من 100 ", "DiamondERP", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtTransDiscountPercent.Focus();
                return;
            }
            // The value handler is unhooked while CalcTotal writes the order discount value, so
            // that write does not rederive the percent.
            this.txtTransDiscountValue.TextChanged -= new System.EventHandler(this.txtTransDiscountValue_TextChanged);
            CalcTotal(true, false);
            this.txtTransDiscountValue.TextChanged += new System.EventHandler(this.txtTransDiscountValue_TextChanged);
        }

        private void txtTransDiscountValue_TextChanged(object sender, EventArgs e)
        {
            // The percent handler is unhooked while the percent is derived from the value.
            this.txtTransDiscountPercent.TextChanged -= new System.EventHandler(this.txtTransDiscountPercent_TextChanged);
            CalcTotal(false, true);
            this.txtTransDiscountPercent.TextChanged += new System.EventHandler(this.txtTransDiscountPercent_TextChanged);
        }

        private void txtTransMiscValue_TextChanged(object sender, EventArgs e)
        {
            // A misc change only shifts the net: total − discount + misc.
            CalcTotal(false, false);
        }

        #endregion

        #endregion
        #endregion

        #region programming Methods

        /// <summary>
        /// Returns true when the order was loaded or a new one started, and false after an error.
        /// The grid is cleared first, and Rows.Clear raises no RowsAdded.
        /// </summary>
        private bool ViewData()
        {
            try
            {
                dgv.Rows.Clear();
                oTransHead = new Cls_TransHead();
                oTransDetail = new Cls_TransDetail();

                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                oTransHead.TransType = TransType;
                oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);

                // A head found under this serial, type and store is loaded into edit state;
                // otherwise the serial starts a new order (AddNew).
                if (oTransHead.Find())
                {
                    txtFormMode.Text = "Edit";

                    dtpDate.Text = oTransHead.TransDate;
                    txtDate.Text = oTransHead.TransHijriDate;
                    txtSupplierId.Text = oTransHead.SupplierID.ToString();
                    // The supplier name is looked up as in txtSupplierId_Leave; an unknown code
                    // clears the code and the name but does not stop the load.
                    if (txtSupplierId.Text.Trim() != string.Empty)
                    {
                        string Name = clsMainLogic.GetSupplierName(clsMain.GetInteger(txtSupplierId.Text.Trim()));

                        if (Name != "")
                        {
                            lblSupplierName.Text = Name;
                        }
                        else
                        {
                            MessageBox.Show("... كود المورد غير موجود", "DiamondERP", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtSupplierId.Text = string.Empty;
                            lblSupplierName.Text = string.Empty;
                        }
                    }

                    txtNotes.Text = oTransHead.Notes;

                    // Order figures are shown as stored on the head. Each write fires the matching
                    // TextChanged handler, which recomputes the dependent boxes in turn.
                    txtTransTotal.Text = oTransHead.TransTotal.ToString();
                    txtTransDiscountPercent.Text = oTransHead.DiscountPercent.ToString();
                    txtTransDiscountValue.Text = oTransHead.DiscountValue.ToString();
                    txtTransMiscValue.Text = oTransHead.MiscValue.ToString();
                    txtTransNet.Text = oTransHead.TransNet.ToString();

                    oTransDetail.TransType = oTransHead.TransType;
                    oTransDetail.TransID = oTransHead.TransID;
                    oTransDetail.StoreID = oTransHead.StoreID;

                    // Detail lines are read one by one through Retrieve, and each one fills a new
                    // grid row.
                    if (oTransDetail.Find())
                    {
                        while (oTransDetail.Retrieve())
                        {
                            // An empty row is added first, so its cells can be filled by index;
                            // each add raises dgv_RowsAdded.
                            dgv.Rows.Add();
                            string itemName = clsMainLogic.GetItemName(oTransDetail.ItemID);
                            string unitName = clsMainLogic.GetUnitName(oTransDetail.UnitID);
                            dgv.SetCellText(dgv.Rows.Count - 1, 0, oTransDetail.Serial.ToString().Trim());
                            dgv.Rows[dgv.Rows.Count - 1].Cells[1].Value = oTransDetail.ItemID;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[2].Value = itemName;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[3].Value = oTransDetail.UnitID;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[4].Value = unitName;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[5].Value = oTransDetail.UnitQty;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[6].Value = oTransDetail.UnitPrice;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[7].Value = oTransDetail.DiscountPercent;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[8].Value = oTransDetail.DiscountValue;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[9].Value = oTransDetail.TotalVal;
                            // The stored quantity and price are copied into the hidden columns
                            // too. Edits later change only cells 5 and 6, so ItemPricing(false)
                            // can still take back exactly what was stored.
                            dgv.Rows[dgv.Rows.Count - 1].Cells[10].Value = oTransDetail.UnitQty;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[11].Value = oTransDetail.UnitPrice;
                        }
                    }

                    SwitchingObjects();
                }
                else
                {
                    
                    // The typed serial was not found, so a new order starts, dated now, in edit
                    // state.
                    txtFormMode.Text = "AddNew";
                    dtpDate.Value = DateTime.Now;

                    SwitchingObjects();

                    // The detail object is prepared with the new order's keys before the focus
                    // moves to the date.
                    oTransDetail = new Cls_TransDetail();
                    oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text);
                    oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                    oTransDetail.TransType = TransType;
                    clsFunctions.SetControlFocus(dtpDate);
                }
                return true;
            }
            catch (SqlException ex)
            {
                // On failure the record hold for this form is released and the head state is set
                // directly rather than toggled, because the error may come before or after
                // SwitchingObjects ran.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Updates each grid item's average cost from the lines. isAddition true applies the
        /// current quantity and price (cells 5 and 6); false takes back the loaded ones (cells 10
        /// and 11). Balance and cost are read per row through the given transaction, which may be
        /// null, so every row sees the costs written for earlier rows.
        /// </summary>
        private void ItemPricing(Boolean isAddition, SqlTransaction trans)
        {
            int itemId = 0, unitId = 0;
            float price = 0, qty = 0;
            float unitQty = 0, unitPrice = 0, balance = 0, cost = 0;

            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                itemId = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
                unitId = clsMain.GetInteger(dgv.Rows[i].Cells[3].Value);

                // get old item balance
                balance = clsMainLogic.GetItemBalance(itemId, clsMain.GetInteger(cmbStore.SelectedValue), trans);
                // The balance is read for the selected store, while the cost is read and written
                // per item only.
                cost = clsMainLogic.GetItemCost(itemId, trans);

                // The unit quantity is also converted to retail units; that retail quantity is
                // what the balance grows or shrinks by.
                if (isAddition)
                {
                    unitQty = clsMain.GetFloat(dgv.Rows[i].Cells[5].Value);
                    // get unit retail qty
                    qty = clsMainLogic.GetRetailQty(itemId, unitId, unitQty, trans);
                    unitPrice = clsMain.GetFloat(dgv.Rows[i].Cells[6].Value);
                }
                else
                {
                    // Taking back a line uses the values saved when the order was loaded, not
                    // whatever the editor has changed since.
                    unitQty = clsMain.GetFloat(dgv.Rows[i].Cells[10].Value);
                    // get unit retail qty
                    qty = clsMainLogic.GetRetailQty(itemId, unitId, unitQty, trans);
                    unitPrice = clsMain.GetFloat(dgv.Rows[i].Cells[11].Value);
                }

                // When the line price equals the current cost, the average cannot move, because
                // (b*c + q*c) / (b + q) = c. The cost write is therefore skipped, as it is for a
                // line with no balance left to average over.
                if (unitPrice == cost || balance + (isAddition ? qty : -qty) == 0)
                    continue;

                // Addition example: balance 10 at cost 5, adding 10 units at 8 (retail qty also
                // 10) gives (50 + 80) / 20 = 6.5. Removal of the same line from balance 20 at cost
                // 6.5 gives (130 − 80) / 10 = 5 again, so a save that takes back and reapplies an
                // unchanged line returns to the same cost.
                if (isAddition)
                {
                    // calc item new cost
                    price = ((balance * cost + unitQty * unitPrice)) / (balance + qty);
                }
                else
                {
                    // calc item new cost
                    price = ((balance * cost - unitQty * unitPrice)) / (balance - qty);
                }

                // set item new cost
                clsMainLogic.SetItemCost(itemId, price, trans);
            }
        }
        
        #endregion
    }// End of Class
}// End of Namespace
