/*
 * A Windows Forms screen for entering, loading, saving and deleting one inventory transaction of a
 * fixed type for a chosen store, made of a header, a supplier, a grid of item lines and invoice
 * totals. The user picks a store and a serial, and Okay (Enter or F5) calls ProtectRecord and then
 * ViewData, which either loads the stored header and lines or prepares a new order.
 * SwitchingObjects then flips the form from head mode into edit mode. Each line is typed into the
 * detail boxes, CalcRow prices it, and Enter in the discount value box writes it into the grid,
 * whose running total drives CalcTotal and the net. Save replaces the whole order inside one SQL
 * transaction, while Clear empties the form, calls ClearMySectionNetworkProtector and returns to
 * head mode. The header and line objects are shared fields, and every handler relies on the same
 * eleven-column grid layout.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;

namespace IxnoLio
{
    public class frmReturnedAddition : Form
    {
        #region Variables
        /// <summary>
        /// Table the F1 search on the serial box looks in; the search is further filtered by this
        /// form's type and the selected store.
        /// </summary>
        private const string TableName = "Inventory.TransHead";
        private const string PKName = "TransID";
        /// <summary>
        /// Header and line data objects shared by the handlers. Load, save, delete and the serial
        /// proposal each assign fresh instances before use, so values set by one operation are
        /// never read by the next.
        /// </summary>
        Cls_TransHead oTransHead;
        Cls_TransDetail oTransDetail;
        #endregion

        #region Defines
        /// <summary>
        /// Transaction type this form works with. It is set on every header and line object and
        /// passed as the search filter, so each find, save, delete and new-serial call is scoped to
        /// the serial, the store and this type together.
        /// </summary>
        private static int TransType = 3;

        /// <summary>
        /// Both header arrays and GridSizes are indexed by column index in CustomizeGrid. They must
        /// keep one entry per column, in BuildGrid order: 11 entries.
        /// </summary>
        string[] ArabicGridHeaders = { "السريال", "كود الصنف", "اسم الصنف", "كود الوحده ", "الوحده", "الكميه", "السعر", "نسبه الخصم", " قيمه الخصم", " الاجمالى", "الكميه الكليه" };
        string[] EnglishGridHeaders = { "Serial", "Item Code", "Item Name", "Unit Code", "UnitName", "Quantity", "Price", "Discount percent", "Discount Value", "Tota Value", "TotalQty" };
        /// <summary>
        /// The sizes are percentages of the grid width and add up to 100. The hidden ItemID,
        /// UnitID and TotalQty columns still take their share. For a grid 800 wide, the item name
        /// column gets 800 * 15 / 100 = 120.
        /// </summary>
        double[] GridSizes = { 5, 5, 15, 5, 15, 5, 10, 10, 10, 10, 10 };

        #endregion

        #region Constructor
        /// <summary>
        /// Sets the thread culture to Arabic (Egypt) or US English before InitializeComponent runs,
        /// so the controls are created under it. Every float-to-text conversion in CalcRow,
        /// CalcTotal and the grid also follows this culture afterward.
        /// </summary>
        public frmReturnedAddition()
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                System.Globalization.CultureInfo CA =
                new System.Globalization.CultureInfo("ar-EG");
                System.Threading.Thread.CurrentThread.CurrentCulture = CA;
            }
            else
            {
                System.Globalization.CultureInfo CA = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = CA;
            }
            InitializeComponent();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Loads the order keyed by serial, store and type. When the header is found, the head
        /// boxes, supplier name and stored totals are filled and each stored line becomes a grid
        /// row, and then the form switches to edit mode. When it is not found, the form switches to
        /// edit mode for a new order dated now. Any exception shows the error, forces head mode and
        /// returns false, and btnOkay stops on that result.
        /// </summary>
        private bool ViewData()
        {
            string _CodingName, _ItemName, _UnitName;
            try
            {
                // Emptied first so a second load does not append to the rows of the order shown
                // before.
                dgv.Rows.Clear();

                //Instantion
                oTransHead = new Cls_TransHead();
                oTransDetail = new Cls_TransDetail();

                //Exicuting
                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                oTransHead.TransType = TransType;
                oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);

                // A true result is taken to mean the header exists; the head fields are then read
                // back from the object.
                if (oTransHead.Find())
                {
                    //view Head
                    dtpDate.Text = oTransHead.TransDate;
                    txtDate.Text = oTransHead.TransHijriDate;
                    txtSupplierId.Text = oTransHead.SupplierID.ToString();
                    // When no name is found for the supplier id, a warning is shown and both the
                    // id box and the name label are emptied, so the order is shown without a
                    // supplier.
                    if (txtSupplierId.Text.Trim() != string.Empty)
                    {
                        _CodingName = clsMainLogic.GetSupplierName(clsMain.GetInteger(txtSupplierId.Text.Trim()));
                        if (_CodingName != "")
                            lblSupplierName.Text = _CodingName;
                        else
                        {
                            MessageBox.Show("... كود المورد غير موجود", "NorvoNor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtSupplierId.Text = string.Empty;
                            lblSupplierName.Text = string.Empty;
                        }
                    }
                    txtNotes.Text = oTransHead.Notes;

                    // Each of these assignments raises the TextChanged handlers that run CalcTotal
                    // and rewrite the discount and net boxes. The stored net is written last, so
                    // the form ends up showing the saved figures.
                    txtTransTotal.Text = oTransHead.TransTotal.ToString();
                    txtTransDiscountPercent.Text = oTransHead.DiscountPercent.ToString();
                    txtTransDiscountValue.Text = oTransHead.DiscountValue.ToString();
                    txtTransMiscValue.Text = oTransHead.MiscValue.ToString();
                    txtTransNet.Text = oTransHead.TransNet.ToString();

                    //view Details

                    oTransDetail.TransType = oTransHead.TransType;
                    oTransDetail.TransID = oTransHead.TransID;
                    oTransDetail.StoreID = oTransHead.StoreID;
                    // Find is called first, and then the loop reads the detail object's fields
                    // after each true Retrieve, so every pass of the loop gives one stored line.
                    if (oTransDetail.Find())
                    {
                        while (oTransDetail.Retrieve())
                        {
                            // Each Add also raises RowsAdded, and its handler adds the current
                            // text of txtTotal into txtTransTotal.
                            dgv.Rows.Add();

                            _ItemName = clsMainLogic.GetItemName(oTransDetail.ItemID, null);
                            _UnitName = clsMainLogic.GetUnitName(oTransDetail.UnitID);

                            // The cell indexes follow BuildGrid: 0 serial, 1 item id, 2 item name,
                            // 3 unit id, 4 unit name, 5 quantity, 6 price, 7 discount percent, 8
                            // discount value, 9 total, 10 quantity in base units. Save and the grid
                            // handlers use the same indexes.
                            dgv.SetCellText(dgv.Rows.Count - 1, 0, oTransDetail.Serial.ToString().Trim());
                            dgv.Rows[dgv.Rows.Count - 1].Cells[1].Value = oTransDetail.ItemID.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[2].Value = _ItemName;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[3].Value = oTransDetail.UnitID.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[4].Value = _UnitName;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[5].Value = oTransDetail.UnitQty.ToString().Trim();
                            // These cells receive numbers, while cells 1, 3 and 5 receive trimmed
                            // strings. Every reader goes through clsMain.GetFloat, GetInteger or
                            // ToString, so both forms are accepted.
                            dgv.Rows[dgv.Rows.Count - 1].Cells[6].Value = oTransDetail.UnitPrice;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[7].Value = oTransDetail.DiscountPercent;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[8].Value = oTransDetail.DiscountValue;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[9].Value = oTransDetail.TotalVal;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[10].Value = oTransDetail.Qty;
                        }
                    }

                    // SwitchingObjects is a toggle. This call expects head mode, which holds
                    // because Okay is enabled only in head mode.
                    SwitchingObjects();
                }

                else
                {
                    // The serial was not found, so a new order starts with today's date, the form
                    // in edit mode and focus on the date.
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
            catch (SqlException ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Receives this form's name, which is the same key btnOkay passed to ProtectRecord
                // before loading.
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                // The mode is set directly instead of calling the toggle. The toggle may already
                // have run before the throw, so setting the state gives head mode whatever state
                // the form was left in.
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
                // Same recovery as for SQL errors, with no error number shown: the form is back in
                // head mode and the caller gets false.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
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
        /// Builds the grid.
        /// </summary>
        private void BuildGrid()
        {
            DataGridViewTextBoxColumn TxtBx;

            TxtBx = new DataGridViewTextBoxColumn();
            TxtBx.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TxtBx.Name = "Serial";
            TxtBx.HeaderText = "";
            TxtBx.ReadOnly = true;
            dgv.Columns.Add(TxtBx);
            TxtBx.Dispose();

            // Added by name with an empty header, which CustomizeGrid fills in later; unlike the
            // display columns, it is not marked read-only here.
            dgv.Columns.Add("ItemID", "");

            TxtBx = new DataGridViewTextBoxColumn();
            TxtBx.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TxtBx.Name = "ItemName";
            TxtBx.HeaderText = "";
            TxtBx.ReadOnly = true;
            dgv.Columns.Add(TxtBx);
            TxtBx.Dispose();

            dgv.Columns.Add("UnitID", "");

            TxtBx = new DataGridViewTextBoxColumn();
            TxtBx.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TxtBx.Name = "UnitName";
            TxtBx.HeaderText = "";
            TxtBx.ReadOnly = true;
            dgv.Columns.Add(TxtBx);
            TxtBx.Dispose();

            TxtBx = new DataGridViewTextBoxColumn();
            TxtBx.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TxtBx.Name = "UnitQty";
            TxtBx.HeaderText = "";
            TxtBx.ReadOnly = true;
            dgv.Columns.Add(TxtBx);
            TxtBx.Dispose();

            TxtBx = new DataGridViewTextBoxColumn();
            TxtBx.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TxtBx.Name = "unitPrice";
            TxtBx.HeaderText = "";
            TxtBx.ReadOnly = true;
            dgv.Columns.Add(TxtBx);
            TxtBx.Dispose();

            TxtBx = new DataGridViewTextBoxColumn();
            TxtBx.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TxtBx.Name = "DiscountPercent";
            TxtBx.HeaderText = "";
            TxtBx.ReadOnly = true;
            dgv.Columns.Add(TxtBx);
            TxtBx.Dispose();

            TxtBx = new DataGridViewTextBoxColumn();
            TxtBx.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TxtBx.Name = "DiscountValue";
            TxtBx.HeaderText = "";
            TxtBx.ReadOnly = true;
            dgv.Columns.Add(TxtBx);
            TxtBx.Dispose();

            TxtBx = new DataGridViewTextBoxColumn();
            TxtBx.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            TxtBx.Name = "TotalValue";
            TxtBx.HeaderText = "";
            TxtBx.ReadOnly = true;
            dgv.Columns.Add(TxtBx);
            TxtBx.Dispose();
            // TotalQty sits at index 10, the base-unit quantity that the stock check in Save
            // reads.
            dgv.Columns.Add("TotalQty", "");

            // The id and total quantity columns are hidden but keep their index slots, so the
            // header and size arrays still count them.
            dgv.Columns["ItemID"].Visible = false;
            dgv.Columns["UnitID"].Visible = false;
            dgv.Columns["TotalQty"].Visible = false;
        }

        /// <summary>
        /// Empties every TextBox and SmartTextBox placed directly on the details, grid and totals
        /// panels; combo boxes, the date picker and labels keep their values. Clearing the total
        /// boxes raises their TextChanged handlers. txtTransTotal is cleared after the discount and
        /// misc boxes, so its handler can put their default "0" back.
        /// </summary>
        private void ClearTextes()
        {
            foreach (Control _Ctrl in pnlDetails.Controls)
            {
                if (_Ctrl is TextBox)
                    _Ctrl.Text = "";
                else if (_Ctrl is SmartTextBox.SmartTextBox)
                    _Ctrl.Text = "";
            }
            foreach (Control _Ctrl in pnlGrid.Controls)
            {
                if (_Ctrl is TextBox)
                    _Ctrl.Text = "";
                else if (_Ctrl is SmartTextBox.SmartTextBox)
                    _Ctrl.Text = "";
            }
            foreach (Control _Ctrl in panel1.Controls)
            {
                if (_Ctrl is TextBox)
                    _Ctrl.Text = "";
                else if (_Ctrl is SmartTextBox.SmartTextBox)
                    _Ctrl.Text = "";
            }
        }

        /// <summary>
        /// Toggles between the two modes, deciding by pnlDetails.Enabled. Head mode leaves only the
        /// store, the serial and Okay usable. Edit mode enables the details, the grid, Save, Clear
        /// and Delete and locks the head. Callers must know the current mode, because two calls in
        /// a row return the form to where it started. The totals panel is not toggled.
        /// </summary>
        private void SwitchingObjects()
        {
            if (pnlDetails.Enabled)
            {
                //Switching objects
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
                //Switching objects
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
        /// Sets each column's header from the language's array and its width as a share of the grid
        /// width, cut down to an int. For example, a grid 850 wide gives the serial column 850 * 5
        /// / 100 = 42.5, stored as 42. It runs on Load, on F4 and on every pnlGrid resize. The
        /// column-count guard skips any call made before BuildGrid has added the columns.
        /// </summary>
        private void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    foreach (DataGridViewColumn _Col in dgv.Columns)
                    {
                        _Col.HeaderText = ArabicGridHeaders[_Col.Index];
                        _Col.Width = (int)(dgv.Width * (double.Parse(GridSizes[_Col.Index].ToString()) / 100));
                    }
                else
                    foreach (DataGridViewColumn _Col in dgv.Columns)
                    {
                        _Col.HeaderText = EnglishGridHeaders[_Col.Index];
                        _Col.Width = (int)(dgv.Width * (double.Parse(GridSizes[_Col.Index].ToString()) / 100));
                    }
            }
        }

        /// <summary>
        /// Calculate each row
        /// </summary>
        private void CalcRow(bool discPercent_Changed, bool discValue_Changed)
        {
            if (cmbItems.SelectedValue == null || cmbUnits.SelectedValue == null)
                return;

            float UnitQty = clsMain.GetFloat(txtUnitQty.Text);
            float UnitPrice = clsMain.GetFloat(txtUnitPrice.Text);
            float DiscPercent = clsMain.GetFloat(txtDiscountPercent.Text);
            float DiscValue = clsMain.GetFloat(txtDiscountValue.Text);
            float RowTotal = 0;

            if (discValue_Changed == true)
            {
                // Writing the percent box here runs no calculation of its own, because
                // txtDiscountValue_TextChanged detaches the percent handler around this call.
                DiscPercent = (DiscValue * 100) / (UnitQty * UnitPrice);
                txtDiscountPercent.Text = DiscPercent.ToString();
            }

            // Read again so the subtraction below uses what the value box holds, unless the
            // percent branch replaces it next.
            DiscValue = clsMain.GetFloat(txtDiscountValue.Text);
            if (discPercent_Changed == true)
            {
                // Takes the percent from the box, which holds the value the user just typed when
                // this branch runs.
                DiscValue = UnitQty * UnitPrice * clsMain.GetFloat(txtDiscountPercent.Text) / 100;
                txtDiscountValue.Text = DiscValue.ToString();
            }

            RowTotal = (UnitQty * UnitPrice) - DiscValue;
            // A discount larger than the gross amount is shown as a total of 0. For example,
            // quantity 1, price 10 and discount 15 would give -5, and the box shows 0.
            if (RowTotal >= 0)
                txtTotal.Text = RowTotal.ToString();
            else
                txtTotal.Text = "0";
        }

        /// <summary>
        /// Calculate the total of invoice
        /// </summary>
        private void CalcTotal(bool discPercent_Changed, bool discValue_Changed)
        {

            float Total = clsMain.GetFloat(txtTransTotal.Text);
            float DiscPercent = clsMain.GetFloat(txtDiscountPercent.Text);
            float DiscValue = clsMain.GetFloat(txtTransDiscountValue.Text);
            float MiscValue = clsMain.GetFloat(txtTransMiscValue.Text);
            float Net = 0;

            if (discValue_Changed == true)
            {
                // A zero total gives 0 percent instead of dividing by zero.
                DiscPercent = Total == 0 ? 0 : (DiscValue * 100) / Total;
                txtTransDiscountPercent.Text = DiscPercent.ToString();
            }

            DiscValue = clsMain.GetFloat(txtTransDiscountValue.Text);
            if (discPercent_Changed == true)
            {
                // Percent path: the discount value is recomputed from the total, so 5 percent of
                // 300 writes 15 into the value box.
                DiscValue = Total * clsMain.GetFloat(txtTransDiscountPercent.Text) / 100;
                txtTransDiscountValue.Text = DiscValue.ToString();
            }

            // Example: total 300, discount 15 and misc 0 give a net of 285.
            Net = Total - DiscValue + MiscValue;
            if (Net >= 0)
                txtTransNet.Text = Net.ToString();
            else
                txtTransNet.Text = "0";
        }
        #endregion

        #region Events
        /// <summary>
        /// Sets the title and tooltip headings for the language, enables the head panel, disables
        /// the grid panel, and binds the store and item lists. It then builds and sizes the grid
        /// and puts focus on the serial box.
        /// </summary>
        private void frmReturnedAddition_Load(object sender, EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "مرتجع الإضافة";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "معلومة";
            }
            else
            {
                this.Text = "Returned Addition";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "Info";
            }

            pnlHead.Enabled = true;
            pnlGrid.Enabled = false;

            clsFunctions.FillComboBox(ref cmbStore, "Inventory.Stores", (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "StoreArabicName" : "StoreEnglishName", "StoreID");
            // A store must be selected before the serial box gets focus, because txtSerial_Enter
            // reads cmbStore.SelectedValue to propose the next serial.
            cmbStore.SelectedIndex = 0;
            cmbItems.DataSource = clsMainLogic.FillItemsCombo();
            cmbItems.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "ItemArabicName" : "ItemEnglishName";
            cmbItems.ValueMember = "ItemID";
            // No item is selected at start, so CalcRow stays idle and the Enter handler refuses to
            // add a line until the user picks one.
            cmbItems.SelectedIndex = -1;

            // The grid is built before CustomizeGrid because CustomizeGrid does nothing while the
            // grid has no columns.
            BuildGrid();
            CustomizeGrid();
            // Focusing the serial box raises its Enter handler, which writes the next proposed
            // serial into the box.
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// The form sees keys before its controls because KeyPreview is set. Escape clears in edit
        /// mode and closes in head mode. F2, F5 and F6 press Save, Okay and Delete only while those
        /// buttons are enabled, so the shortcuts follow the same mode rules as the buttons. F4
        /// sizes the columns again.
        /// </summary>
        private void frmReturnedAddition_KeyDown(object sender, KeyEventArgs e)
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

                default:
                    break;
            }
        }

        /// <summary>
        /// In edit mode the user must confirm closing. Yes calls ClearMySectionNetworkProtector and
        /// lets the form close, while No cancels the close. Both paths that close set
        /// MDI_MainForm.ReturnedAddition to null.
        /// </summary>
        private void frmReturnedAddition_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btnSave.Enabled == true)
            {
                DialogResult _Result;
                _Result = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟",
                    "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                if (_Result == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.ReturnedAddition = null;
                }
                else
                    e.Cancel = true;
            }
            else
                MDI_MainForm.ReturnedAddition = null;
        }

        /// <summary>
        /// Requires a serial, at least one grid line and a supplier id. It then rewrites the whole
        /// order in one RepeatableRead transaction on clsMain.CN: the header is saved, every stored
        /// line for the key is deleted, stock is checked, and each grid row is saved again. After a
        /// commit the form is cleared, and any failure rolls the transaction back and shows why.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //Checking Commands
            ArrayList _SaveCommndlist = new ArrayList();

            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الاذن.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Order ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (dgv.Rows.Count == 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكنك الحفظ لأن الاذن  الحالي لا يحتوي على أية حركات.",
                        "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, the current Order  has no transactions. So, you can not save it.",
                        "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (txtSupplierId.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود المورد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write supplier ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            SqlTransaction _THE_TRAN;
            // Every header and line call below receives this transaction, so a single commit or
            // rollback covers all of them.
            _THE_TRAN = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);

            try
            {
                oTransHead = new Cls_TransHead();
                oTransDetail = new Cls_TransDetail();

                //General info
                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                oTransHead.TransType = TransType;
                oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                oTransHead.Notes = txtNotes.Text;
                oTransHead.TransDate = dtpDate.Text;
                oTransHead.TransHijriDate = txtDate.Text;;
                oTransHead.SupplierID = clsMain.GetInteger(txtSupplierId.Text);

                oTransHead.DiscountPercent = clsMain.GetFloat(txtTransDiscountPercent.Text);
                oTransHead.DiscountValue = clsMain.GetFloat(txtTransDiscountValue.Text);
                oTransHead.MiscValue = clsMain.GetFloat(txtTransMiscValue.Text);
                oTransHead.TransTotal = clsMain.GetFloat(txtTransTotal.Text);
                oTransHead.TransNet = clsMain.GetFloat(txtTransNet.Text);

                // The header is written before any line, and its key is copied from here onto the
                // line object below.
                oTransHead.Save(_THE_TRAN);

                //Details
                oTransDetail.TransType = TransType;
                oTransDetail.TransID = oTransHead.TransID;
                oTransDetail.StoreID = oTransHead.StoreID;
                // The lines are replaced as a set, so rows that were removed, reordered or edited
                // in the grid all match the grid once every row has been saved again.
                oTransDetail.DeleteAll(_THE_TRAN);

                // The stock check gets the same transaction and runs after this order's old lines
                // are deleted, on the quantity in base units (10). If it fails, the rollback undoes
                // the header save and the line delete together.
                if (!clsMainLogic.ItemQuantityAvailability(this.dgv, this.cmbStore, _THE_TRAN, 1, 10))
                {
                    _THE_TRAN.Rollback();
                    // Returning after the rollback keeps the form in edit mode with the grid
                    // intact, so the quantities can be changed and saved again.
                    return;
                }

                int i;
                // The same line object is filled again for each row and saved. Its serial comes
                // from column 0, so the order shown in the grid is the serial order that gets
                // stored.
                for (i = 0; i <= dgv.Rows.Count - 1; i++)
                {
                    oTransDetail.Serial = clsMain.GetInteger(dgv.Rows[i].Cells[0].Value);
                    oTransDetail.ItemID = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
                    oTransDetail.UnitID = clsMain.GetInteger(dgv.Rows[i].Cells[3].Value);
                    oTransDetail.UnitQty = clsMain.GetFloat(dgv.Rows[i].Cells[5].Value);
                    // The base-unit quantity is computed again inside the transaction through
                    // GetRetailQty; column 10 is read in this method only by the stock check.
                    oTransDetail.Qty = clsMainLogic.GetRetailQty(oTransDetail.ItemID, oTransDetail.UnitID, oTransDetail.UnitQty, _THE_TRAN);
                    oTransDetail.UnitPrice = clsMain.GetFloat(dgv.Rows[i].Cells[6].Value);
                    oTransDetail.DiscountPercent = clsMain.GetFloat(dgv.Rows[i].Cells[7].Value);
                    oTransDetail.DiscountValue = clsMain.GetFloat(dgv.Rows[i].Cells[8].Value);
                    oTransDetail.TotalVal = clsMain.GetFloat(dgv.Rows[i].Cells[9].Value);
                    oTransDetail.Save(_THE_TRAN);
                }

                _THE_TRAN.Commit();

                // After the commit, Clear resets the boxes, calls ClearMySectionNetworkProtector
                // and returns the form to head mode.
                btnClear.PerformClick();

            }
            catch (SqlException ex)
            {
                if (_THE_TRAN != null)
                {
                    _THE_TRAN.Rollback();
                }

                //Primary Key Constraints
                if (ex.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }

                //Unique Constraints
                if (ex.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود قيد آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس القيد الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same accountancy account's ID number or the same level in the same parent node. Please, change you entry and try again",
                            "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    clsFunctions.SetControlFocus(dtpDate);
                    return;
                }

                // Any other SQL error is shown with its number, source and message after the
                // rollback.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                if (_THE_TRAN != null)
                {
                    _THE_TRAN.Rollback();
                }
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Needs a serial, then asks for confirmation. On Yes it deletes the header and then all of
        /// its lines for the serial, store and type inside one RepeatableRead transaction, commits,
        /// and clears the form.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            //Checking Commands
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة رقم الإذن.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Order ID", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                clsFunctions.SetControlFocus(txtSerial);
                return;
            }


            //Transactions
            SqlTransaction _THE_TRAN;
            _THE_TRAN = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);

            try
            {
                //Confirmation
                DialogResult _Result = DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    _Result = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟",
                        "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    _Result = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??",
                        "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                if (_Result == DialogResult.Yes)
                {
                    oTransHead = new Cls_TransHead();
                    oTransDetail = new Cls_TransDetail();

                    oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                    oTransHead.TransType = TransType;
                    oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                    // The header is deleted before its lines, and both share the transaction, so a
                    // failure in either leaves both in place after the rollback.
                    oTransHead.DeleteRecord(_THE_TRAN);

                    oTransDetail.TransType = oTransHead.TransType;
                    oTransDetail.TransID = oTransHead.TransID;
                    oTransDetail.StoreID = oTransHead.StoreID;
                    oTransDetail.DeleteAll(_THE_TRAN);
                }

                _THE_TRAN.Commit();

                btnClear.PerformClick();

            }
            catch (SqlException ex)
            {
                if (_THE_TRAN != null)
                {
                    _THE_TRAN.Rollback();
                }
                //Relation constraint
                if (ex.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.",
                            "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.",
                            "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Stop,
                            MessageBoxDefaultButton.Button1);
                    }
                    return;
                }

                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                if (_THE_TRAN != null)
                {
                    _THE_TRAN.Rollback();
                }
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Resets the screen for the next order: text boxes are emptied, the combos are deselected
        /// and the grid is cleared. It then calls ClearMySectionNetworkProtector with this form's
        /// name, returns to head mode and focuses the serial box, which proposes a new serial.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            cmbItems.SelectedIndex = -1;
            cmbUnits.SelectedIndex = -1;
            // Clearing rows raises no RowsAdded, and the grid total box was already emptied by
            // ClearTextes.
            dgv.Rows.Clear();
            //Clear the network protector stack
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            // Clear is reachable only while its button is enabled, which SwitchingObjects ties to
            // edit mode, so this toggle goes back to head mode.
            SwitchingObjects();
            lblRowStatus.Text = "";
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Entry to edit mode for the typed serial. It requires a serial, then ProtectRecord for
        /// this form and serial must return true, and then ViewData must succeed; each failure
        /// stops here. It ends by sending Shift+Tab and setting focus on the date box.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            //Checking Commands
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //Network Protector
            if (!clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true))
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            // A false result means ViewData has already shown the error and set head mode.
            if (!ViewData())
            {
                return;
            }

            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(dtpDate);
        }

        /// <summary>
        /// Asks for confirmation in the current language. On Yes it removes the stored lines and
        /// empties the grid. Clearing txtTransTotal raises its TextChanged handler, so the net is
        /// recalculated from the empty total.
        /// </summary>
        private void btnDeleteAllLines_Click(object sender, EventArgs e)
        {
            string Txt = "";
            DialogResult Result;

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                Txt = "هل تريد بالفعل حذف كافة مكونات القيد الحالي ؟؟";
                Result = MessageBox.Show(Txt, "تأكيد حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                Txt = "Do you want to delete current entry's contents ??";
                Result = MessageBox.Show(Txt, "Deletion Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            if (Result == DialogResult.Yes)
            {
                oTransDetail = new Cls_TransDetail();
                oTransDetail.TransType = TransType;
                oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                // This acts at once, outside any Save, and is called with no transaction. The
                // stored lines for this serial, store and type are removed, and then the grid and
                // its total are emptied.
                oTransDetail.DeleteAll(null);

                dgv.Rows.Clear();
                txtTransTotal.Text = "";
            }
        }

        /// <summary>
        /// Moves the current line up one place by swapping cells 1 to 10 with the row above, while
        /// the serial in cell 0 stays put. For example, rows (1, item A) and (2, item B) become (1,
        /// item B) and (2, item A) after Up on the second row. Every value comes back as a string
        /// through ToString. The selection stays on the lower row, so pressing again moves the
        /// other content.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            //Cannot moveup if the current index is 0
            if (dgv.CurrentRow == null || dgv.CurrentRow.Index == 0)
                return;

            ArrayList _Temp1 = new ArrayList();
            ArrayList _Temp2 = new ArrayList();

            // The loop runs to ColumnCount - 1 and addresses cells i + 1, so it touches every
            // column except the serial.
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                _Temp1.Add(dgv.CurrentRow.Cells[i + 1].Value.ToString());
                dgv.CurrentRow.Cells[i + 1].Value = "";

                _Temp2.Add(dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i + 1].Value.ToString());
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i + 1].Value = "";
            }

            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                dgv.CurrentRow.Cells[i + 1].Value = _Temp2[i];
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i + 1].Value = _Temp1[i];
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click that swaps cells 1 to 10 with the row below. It returns at once on
        /// the last row or when no row is current.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            //Cannot movedown if the current index equal totalrows-1 =count-1
            if (dgv.CurrentRow == null || dgv.CurrentRow.Index == dgv.Rows.Count - 1)
                return;

            ArrayList _Temp1 = new ArrayList();
            ArrayList _Temp2 = new ArrayList();

            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                _Temp1.Add(dgv.CurrentRow.Cells[i + 1].Value.ToString());
                dgv.CurrentRow.Cells[i + 1].Value = "";

                _Temp2.Add(dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value.ToString());
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value = "";
            }

            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                dgv.CurrentRow.Cells[i + 1].Value = _Temp2[i];
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value = _Temp1[i];
            }

        }

        /// <summary>
        /// Acts only when the grid already has at least one row.
        /// </summary>
        private void btnAddAbove_Click(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
                dgv.InsertRowAbove();
        }

        /// <summary>
        /// Close raises FormClosing, which can still cancel the close in edit mode.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the selected row into the detail boxes and puts its serial in txtHiden, so the
        /// next Enter in the discount value box updates this row instead of adding one. The units
        /// list is bound to the row's item before the unit is selected. The unit selection resets
        /// the price to "0", and the row's own price, quantity and discounts are then written over
        /// it.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null && dgv.CurrentRow.Selected)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                // Rebinding the units list raises cmbUnits_SelectedIndexChanged, which is why the
                // quantity and price boxes are written only after this point.
                cmbUnits.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                cmbUnits.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "UnitArabicName" : "UnitEnglishName";
                cmbUnits.ValueMember = "UnitID";
                cmbUnits.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtUnitPrice.Text = dgv.CurrentRow.Cells[6].Value.ToString();
                // Writing the percent recomputes the discount value from it, and the cell's stored
                // value then replaces that result through the value handler.
                txtDiscountPercent.Text = dgv.CurrentRow.Cells[7].Value.ToString();
                txtDiscountValue.Text = dgv.CurrentRow.Cells[8].Value.ToString();
                txtTotal.Text = dgv.CurrentRow.Cells[9].Value.ToString();
            }
        }

        /// <summary>
        /// Same copy into the detail boxes as dgv_SelectionChanged, run when a click leaves the
        /// current cell selected.
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.CurrentCell != null && dgv.CurrentCell.Selected == true)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                cmbUnits.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                cmbUnits.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "UnitArabicName" : "UnitEnglishName";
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
        /// Same copy again, run when a cell is entered while it is selected and holds no
        /// uncommitted edit.
        /// </summary>
        private void dgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.CurrentCell.Selected == true && dgv.IsCurrentCellDirty == false)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                cmbUnits.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                cmbUnits.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "UnitArabicName" : "UnitEnglishName";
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
        /// Adds the text of txtTotal to the running grid total each time a row is appended. For
        /// example, a total of 90 plus a new line of 40 gives 130, and an empty total box simply
        /// takes the line total. In-place edits do not pass through here; the Enter handler sums
        /// column 9 again for those. Rows come only from code, because the grid does not allow the
        /// user to add rows.
        /// </summary>
        private void dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (txtTransTotal.Text != "")
                txtTransTotal.Text = (clsMain.GetFloat(txtTotal.Text) + clsMain.GetFloat(txtTransTotal.Text)).ToString();
            else
                txtTransTotal.Text = txtTotal.Text;
        }

        /// <summary>
        /// Recomputes the column widths whenever the grid panel is resized.
        /// </summary>
        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            this.CustomizeGrid();
        }

        /// <summary>
        /// Enter moves focus to the next control through clsFunctions.MoveNext.
        /// </summary>
        private void cmbStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }

        /// <summary>
        /// Each time the serial box gets focus, its text is replaced with NewSerial for the
        /// selected store and type, called with no transaction. An existing serial therefore has to
        /// be typed, or picked with F1, after focus arrives.
        /// </summary>
        private void txtSerial_Enter(object sender, EventArgs e)
        {
            oTransHead = new Cls_TransHead();
            oTransHead.TransType = TransType;
            oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
            txtSerial.Text = oTransHead.NewSerial(null).Trim();
        }

        /// <summary>
        /// Enter suppresses the key press and presses Okay. F1 opens a modal search over the header
        /// table filtered by this type and the selected store, constructed with the serial box as
        /// its sender and returning the transaction id.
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
                frmSearch SrhFrm = new frmSearch(sender);
                SrhFrm.TableName = TableName;
                SrhFrm.SearchField = "TransID";
                SrhFrm.ReturnField = "TransID";
                SrhFrm.FilterField1 = "TransType";
                SrhFrm.FilterValue1 = TransType.ToString();
                SrhFrm.FilterField2 = "StoreID";
                SrhFrm.FilterValue2 = cmbStore.SelectedValue.ToString();
                SrhFrm.Text = "بحث أذونات الإضافة";
                SrhFrm.ShowDialog();
            }
        }

        /// <summary>
        /// The date box's key handlers make Enter move to the next control; the KeyPress and KeyUp
        /// handlers below mark the same key as handled.
        /// </summary>
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }

        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The carriage return is marked handled so it is not processed as typed input in the
            // masked box.
            if (e.KeyChar == '\r')
                e.Handled = true;
        }

        private void txtDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// On leaving the box, its back color is reset to the window color and the supplier name is
        /// looked up. An id with no name found gives a warning, empties the id and the label, and
        /// sends focus back to the box.
        /// </summary>
        private void txtSupplierId_Leave(object sender, EventArgs e)
        {
            txtSupplierId.BackColor = Color.FromKnownColor(KnownColor.Window);
            if (txtSupplierId.Text.Trim() != string.Empty)
            {
                string _CodingName = clsMainLogic.GetSupplierName(clsMain.GetInteger(txtSupplierId.Text.Trim()));
                if (_CodingName != "")
                    lblSupplierName.Text = _CodingName;
                else
                {
                    MessageBox.Show("... كود المورد غير موجود", "NorvoNor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtSupplierId.Text = string.Empty;
                    lblSupplierName.Text = string.Empty;
                    txtSupplierId.Focus();
                }
            }
        }

        /// <summary>
        /// Switches on KeyData, so only plain F1 and Enter with no modifier keys match. F1 opens a
        /// modal search over the suppliers table that returns the supplier id.
        /// </summary>
        private void txtSupplierId_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.F1:
                    frmSearch SrhFrm = new frmSearch(sender);
                    SrhFrm.TableName = "Inventory.Suppliers";
                    SrhFrm.SearchField = "SupplierID";
                    SrhFrm.ReturnField = "SupplierID";
                    SrhFrm.Text = "بحث الموردين";
                    SrhFrm.ShowDialog();
                    break;
                case Keys.Enter:
                    clsFunctions.MoveNext();
                    break;
            }
        }

        /// <summary>
        /// Enter moves to the unit list through MoveNext.
        /// </summary>
        private void cmbItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only when the user picks an item, not when code sets
        /// SelectedValue, so the grid handlers' own binding of units is not repeated here. When the
        /// item has units, the first one is selected, which sets the line's defaults; when it has
        /// none, the unit list is unbound.
        /// </summary>
        private void cmbItems_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbItems.SelectedValue != null)
            {
                DataTable _Dtb = new DataTable();
                _Dtb = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                if (_Dtb.Rows.Count > 0)
                {
                    // The display and value members are set before the data source here. The grid
                    // handlers set them after their own binding.
                    cmbUnits.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "UnitArabicName" : "UnitEnglishName";
                    cmbUnits.ValueMember = "UnitID";
                    cmbUnits.DataSource = _Dtb;
                    cmbUnits.SelectedIndex = 0;
                }
                else
                {
                    cmbUnits.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Enter moves on from the unit list through MoveNext.
        /// </summary>
        private void cmbUnits_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                clsFunctions.MoveNext();
            }
        }

        /// <summary>
        /// Runs whenever a unit row becomes selected, whether by the user or by code. The price is
        /// always set back to "0", and the quantity and discount boxes get their defaults only if
        /// they are empty, before CalcRow runs. The Enter handler refuses a price of 0, so a price
        /// has to be typed after each unit change.
        /// </summary>
        private void cmbUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView drv = cmbUnits.SelectedItem as DataRowView;
            if (drv != null)
            {
                txtUnitPrice.Text = "0";
                if (txtUnitQty.Text == "")
                    txtUnitQty.Text = "1";
                if (txtDiscountPercent.Text == "")
                    txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
                if (txtDiscountValue.Text == "")
                    txtDiscountValue.Text = txtDiscountValue.DefaultText;
                CalcRow(false, false);
            }
        }

        /// <summary>
        /// Neither flag is set, so the existing discount value stays fixed. For example, quantity
        /// 4, price 25 and value 10 give a total of 90; changing the quantity to 5 gives 115, while
        /// the percent box still reads 10.
        /// </summary>
        private void txtUnitQty_TextChanged(object sender, EventArgs e)
        {
            CalcRow(false, false);
        }

        /// <summary>
        /// Price changes recalculate the line the same way, keeping the current discount value.
        /// </summary>
        private void txtUnitPrice_TextChanged(object sender, EventArgs e)
        {
            CalcRow(false, false);
        }

        /// <summary>
        /// A percent of 100 or more is refused: the box goes back to its default, which runs this
        /// handler again with 0, and a warning is shown. Otherwise the value box's handler is
        /// detached while CalcRow writes that box, so the value is not turned back into a percent
        /// over the number being typed.
        /// </summary>
        private void txtDiscountPercent_TextChanged(object sender, EventArgs e)
        {
            if (clsMain.GetFloat(txtDiscountPercent.Text.Trim()) >= 100)
            {
                txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
                MessageBox.Show("... لابد ان تكون نسبه الخصم اقل من 100 ", "NorvoNor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            txtDiscountValue.TextChanged -= new EventHandler(txtDiscountValue_TextChanged);
            CalcRow(true, false);
            txtDiscountValue.TextChanged += new EventHandler(txtDiscountValue_TextChanged);
        }

        /// <summary>
        /// Mirror of the percent handler: the percent handler is detached while CalcRow writes the
        /// percent, so the value being typed is not recomputed from it. No upper limit is checked
        /// here, and a value above quantity times price leaves the line total at 0.
        /// </summary>
        private void txtDiscountValue_TextChanged(object sender, EventArgs e)
        {
            txtDiscountPercent.TextChanged -= new EventHandler(txtDiscountPercent_TextChanged);
            CalcRow(false, true);
            txtDiscountPercent.TextChanged += new EventHandler(txtDiscountPercent_TextChanged);
        }

        /// <summary>
        /// An empty box gets its default back when focus leaves it.
        /// </summary>
        private void txtDiscountPercent_Leave(object sender, EventArgs e)
        {
            if (txtDiscountPercent.Text == "")
                txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
        }

        /// <summary>
        /// Same default restore for the discount value box.
        /// </summary>
        private void txtDiscountValue_Leave(object sender, EventArgs e)
        {
            if (txtDiscountValue.Text == "")
                txtDiscountValue.Text = txtDiscountValue.DefaultText;
        }

        /// <summary>
        /// Enter commits the line being edited. The item, the unit, a nonzero quantity and a
        /// nonzero price are checked in that order, and each failure focuses the control at fault.
        /// If txtHiden holds a serial, the current row is overwritten and the grid total is summed
        /// again. Otherwise a row is appended whose serial is one past the last row's, or 1 in an
        /// empty grid. The editors are then reset for the next line.
        /// </summary>
        private void txtDiscountValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (cmbItems.SelectedValue == null)
                {
                    MessageBox.Show("يجب اختيار الصنف أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbItems.Focus();
                    return;
                }

                if (cmbUnits.SelectedValue == null)
                {
                    MessageBox.Show("يجب اختيار وحدة الصنف أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbUnits.Focus();
                    return;
                }

                if (clsMain.GetFloat(txtUnitQty.Text) == 0)
                {
                    MessageBox.Show("يجب ادخال كمية الوحدة أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUnitQty.Focus();
                    return;
                }

                if (clsMain.GetFloat(txtUnitPrice.Text) == 0)
                {
                    MessageBox.Show("يجب ادخال السعر أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUnitPrice.Focus();
                    return;
                }

                // Column 1 of the selected unit row, its equivalent quantity, scales the entered
                // quantity into the hidden TotalQty column.
                float TotalQtyVal = clsMain.GetFloat(txtUnitQty.Text) * clsMain.GetFloat(((DataRowView)cmbUnits.SelectedItem).Row[1]);

                // An empty grid always appends serial 1, even when txtHiden is set.
                if (dgv.Rows.Count >= 1)
                {
                    if (txtHiden.Text != "")
                    {
                        // The row to overwrite is the grid's current row, which the selection
                        // handlers loaded into the editors.
                        int RowIndex = dgv.CurrentCell.RowIndex;

                        dgv.Rows[RowIndex].Cells[1].Value = cmbItems.SelectedValue.ToString();
                        dgv.Rows[RowIndex].Cells[2].Value = cmbItems.Text;
                        dgv.Rows[RowIndex].Cells[3].Value = cmbUnits.SelectedValue.ToString();
                        dgv.Rows[RowIndex].Cells[4].Value = cmbUnits.Text;
                        dgv.Rows[RowIndex].Cells[5].Value = txtUnitQty.Text;
                        dgv.Rows[RowIndex].Cells[6].Value = txtUnitPrice.Text;
                        dgv.Rows[RowIndex].Cells[7].Value = txtDiscountPercent.Text;
                        dgv.Rows[RowIndex].Cells[8].Value = txtDiscountValue.Text;
                        dgv.Rows[RowIndex].Cells[9].Value = txtTotal.Text;
                        dgv.Rows[RowIndex].Cells[10].Value = TotalQtyVal;

                        float Total = 0;
                        // The total is summed again from column 9 so an edited line replaces its
                        // old amount. For example, lines of 90 and 40 edited to 90 and 60 give
                        // 150.
                        for (int i = 0; i < dgv.Rows.Count; i++)
                        {
                            Total += clsMain.GetFloat(dgv.Rows[i].Cells[9].Value);
                        }
                        txtTransTotal.Text = Total.ToString();
                    }
                    else
                    {
                        // Serials follow the last row, not the row count. For example, rows with
                        // serials 1, 2 and 3 give 4 to the new line.
                        int LastIndex = clsMain.GetInteger(dgv.Rows[dgv.Rows.Count - 1].Cells[0].Value);
                        // This Add raises RowsAdded while txtTotal still holds the new line's
                        // total, so the running total grows by that amount before the boxes are
                        // reset.
                        dgv.Rows.Add(LastIndex + 1, cmbItems.SelectedValue.ToString(), cmbItems.Text, cmbUnits.SelectedValue.ToString(), cmbUnits.Text, txtUnitQty.Text, txtUnitPrice.Text, txtDiscountPercent.Text, txtDiscountValue.Text, txtTotal.Text, TotalQtyVal.ToString());
                    }
                }
                else
                {
                    dgv.Rows.Add(1, cmbItems.SelectedValue.ToString(), cmbItems.Text, cmbUnits.SelectedValue.ToString(), cmbUnits.Text, txtUnitQty.Text, txtUnitPrice.Text, txtDiscountPercent.Text, txtDiscountValue.Text, txtTotal.Text, TotalQtyVal.ToString());
                }

                // Both combos lose their selection before the boxes below are reset, so every
                // CalcRow triggered by those resets returns at once without rewriting txtTotal.
                cmbItems.DataSource = null;
                cmbItems.DataSource = clsMainLogic.FillItemsCombo();
                cmbItems.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "ItemArabicName" : "ItemEnglishName";
                cmbItems.ValueMember = "ItemID";
                cmbItems.SelectedIndex = -1;
                cmbUnits.SelectedIndex = -1;

                txtDiscountValue.Text = txtDiscountValue.DefaultText;
                txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
                txtTotal.Text = string.Empty;
                txtUnitQty.Text = string.Empty;
                txtUnitPrice.Text = string.Empty;
                // Emptied so the next Enter appends a new line unless a row is selected again.
                txtHiden.Text = string.Empty;
                cmbItems.Focus();
            }
        }

        /// <summary>
        /// Whenever the grid total changes, empty discount and misc boxes get their default "0",
        /// and the net is recomputed while the current discount value stays fixed. For example, a
        /// total of 300 with a value of 10 and a misc value of 0 gives a net of 290.
        /// </summary>
        private void txtTransTotal_TextChanged(object sender, EventArgs e)
        {
            if (txtTransDiscountPercent.Text == "")
                txtTransDiscountPercent.Text = txtTransDiscountPercent.DefaultText;

            if (txtTransDiscountValue.Text == "")
                txtTransDiscountValue.Text = txtTransDiscountValue.DefaultText;

            if (txtTransMiscValue.Text == "")
                txtTransMiscValue.Text = txtTransMiscValue.DefaultText;

            CalcTotal(false, false);
        }

        /// <summary>
        /// Invoice-level copy of the line percent rule: a percent of 100 or more is reset with a
        /// warning and focus stays in the box. Otherwise the value handler is detached while
        /// CalcTotal writes the value box.
        /// </summary>
        private void txtTransDiscountPercent_TextChanged(object sender, EventArgs e)
        {
            if (clsMain.GetFloat(txtTransDiscountPercent.Text.Trim()) >= 100)
            {
                txtTransDiscountPercent.Text = txtTransDiscountPercent.DefaultText;
                MessageBox.Show("... لابد ان تكون نسبه الخصم اقل من 100 ", "NorvoNor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtTransDiscountPercent.Focus();
                return;
            }
            txtTransDiscountValue.TextChanged -= new EventHandler(txtTransDiscountValue_TextChanged);
            CalcTotal(true, false);
            txtTransDiscountValue.TextChanged += new EventHandler(txtTransDiscountValue_TextChanged);
        }

        /// <summary>
        /// The percent handler is detached while CalcTotal derives the percent from the typed
        /// value, so the value is not rewritten under the cursor.
        /// </summary>
        private void txtTransDiscountValue_TextChanged(object sender, EventArgs e)
        {
            txtTransDiscountPercent.TextChanged -= new EventHandler(txtTransDiscountPercent_TextChanged);
            CalcTotal(false, true);
            txtTransDiscountPercent.TextChanged += new EventHandler(txtTransDiscountPercent_TextChanged);
        }

        /// <summary>
        /// The misc value is added to the net with no flags. For example, a total of 200, a
        /// discount of 10 and misc 5 give 195.
        /// </summary>
        private void txtTransMiscValue_TextChanged(object sender, EventArgs e)
        {
            CalcTotal(false, false);
        }
        #endregion

        #region Windows designer generated code
        /// <summary>
        /// Container that owns both tooltips; Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlGrid;
        /// <summary>
        /// Line grid. Its eleven columns are created at run time by BuildGrid, and every cell index
        /// in the handlers follows that order.
        /// </summary>
        private UltraGridView dgv;
        private System.Windows.Forms.Panel pnlHead;
        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnOkay;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel pnlDetails;
        private System.Windows.Forms.Label lblTransDate;
        /// <summary>
        /// Text saved as the header's Hijri date; it is linked to dtpDate through MainDate.
        /// </summary>
        private CustomMaskedTextBox txtDate;
        /// <summary>
        /// Its text is saved as the transaction date; it is linked back to txtDate through SubDate.
        /// </summary>
        private CustomDateTimePicker dtpDate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDeleteAllLines;
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.ToolTip sTip;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblRowStatus;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnAddAbove;
        /// <summary>
        /// Store part of the order key. It is read when proposing a serial, loading, saving,
        /// deleting and filtering the F1 search.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbStore;
        private System.Windows.Forms.Label lblStore;
        /// <summary>
        /// Serial part of the order key. Its Enter handler replaces its text with the next proposed
        /// serial.
        /// </summary>
        private SmartTextBox.SmartTextBox txtSerial;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblSupplier;
        private SmartTextBox.SmartTextBox txtSupplierId;
        private System.Windows.Forms.Label lblSupplierName;
        /// <summary>
        /// Serial of the grid row loaded into the detail boxes, or empty when the next line should
        /// be appended. It sits on the details panel, so ClearTextes empties it.
        /// </summary>
        private System.Windows.Forms.TextBox txtHiden;
        /// <summary>
        /// Read-only line total written by CalcRow; RowsAdded adds its value to the grid total.
        /// </summary>
        private SmartTextBox.SmartTextBox txtTotal;
        private System.Windows.Forms.Label lblTotal;
        private SmartTextBox.SmartTextBox txtDiscountValue;
        private System.Windows.Forms.Label lblDiscountValue;
        private SmartTextBox.SmartTextBox txtDiscountPercent;
        private System.Windows.Forms.Label lblDiscountPercent;
        private SmartTextBox.SmartTextBox txtUnitPrice;
        private System.Windows.Forms.Label lblUnitPrice;
        private SmartTextBox.SmartTextBox txtUnitQty;
        private System.Windows.Forms.Label lblUnitQty;
        private System.Windows.Forms.ComboBox cmbUnits;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.ComboBox cmbItems;
        private System.Windows.Forms.Label lblItems;
        private SmartTextBox.SmartTextBox txtTransDiscountPercent;
        private System.Windows.Forms.Label lblTransDiscountPercent;
        /// <summary>
        /// Read-only net written by CalcTotal and saved as the header's net.
        /// </summary>
        private SmartTextBox.SmartTextBox txtTransNet;
        private System.Windows.Forms.Label lblTransNet;
        private SmartTextBox.SmartTextBox txtTransMiscValue;
        private System.Windows.Forms.Label lblTransMiscValue;
        private SmartTextBox.SmartTextBox txtTransDiscountValue;
        private System.Windows.Forms.Label lblTransDiscountValue;
        /// <summary>
        /// Read-only sum of the line totals. Every change to it recomputes the net through its
        /// TextChanged handler.
        /// </summary>
        private SmartTextBox.SmartTextBox txtTransTotal;
        private System.Windows.Forms.Label lblTransTotal;
        private SmartTextBox.SmartTextBox txtNotes;
        private System.Windows.Forms.Label lblNotes;

        /// <summary>
        /// Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">true to dispose managed resources, otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; the child controls are disposed through
            // base.Dispose as part of the form's control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for designer support - do not modify the
        /// contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReturnedAddition));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.txtTotal = new SmartTextBox.SmartTextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtDiscountValue = new SmartTextBox.SmartTextBox();
            this.lblDiscountValue = new System.Windows.Forms.Label();
            this.txtDiscountPercent = new SmartTextBox.SmartTextBox();
            this.lblDiscountPercent = new System.Windows.Forms.Label();
            this.txtUnitPrice = new SmartTextBox.SmartTextBox();
            this.lblUnitPrice = new System.Windows.Forms.Label();
            this.txtUnitQty = new SmartTextBox.SmartTextBox();
            this.lblUnitQty = new System.Windows.Forms.Label();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.cmbItems = new System.Windows.Forms.ComboBox();
            this.lblItems = new System.Windows.Forms.Label();
            this.btnDeleteAllLines = new System.Windows.Forms.Button();
            this.btnAddAbove = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.dgv = new UltraGridView();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.txtSerial = new SmartTextBox.SmartTextBox();
            this.lblID = new System.Windows.Forms.Label();
            this.cmbStore = new System.Windows.Forms.ComboBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOkay = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.txtHiden = new System.Windows.Forms.TextBox();
            this.lblSupplierName = new System.Windows.Forms.Label();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.txtSupplierId = new SmartTextBox.SmartTextBox();
            this.txtDate = new CustomMaskedTextBox();
            this.dtpDate = new CustomDateTimePicker();
            this.lblTransDate = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTransDiscountPercent = new SmartTextBox.SmartTextBox();
            this.lblTransDiscountPercent = new System.Windows.Forms.Label();
            this.txtTransNet = new SmartTextBox.SmartTextBox();
            this.lblTransNet = new System.Windows.Forms.Label();
            this.txtTransMiscValue = new SmartTextBox.SmartTextBox();
            this.lblTransMiscValue = new System.Windows.Forms.Label();
            this.txtTransDiscountValue = new SmartTextBox.SmartTextBox();
            this.lblTransDiscountValue = new System.Windows.Forms.Label();
            this.txtTransTotal = new SmartTextBox.SmartTextBox();
            this.lblTransTotal = new System.Windows.Forms.Label();
            this.txtNotes = new SmartTextBox.SmartTextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblRowStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.sTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlHead.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlGrid
            // 
            resources.ApplyResources(this.pnlGrid, "pnlGrid");
            this.pnlGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGrid.Controls.Add(this.txtTotal);
            this.pnlGrid.Controls.Add(this.lblTotal);
            this.pnlGrid.Controls.Add(this.txtDiscountValue);
            this.pnlGrid.Controls.Add(this.lblDiscountValue);
            this.pnlGrid.Controls.Add(this.txtDiscountPercent);
            this.pnlGrid.Controls.Add(this.lblDiscountPercent);
            this.pnlGrid.Controls.Add(this.txtUnitPrice);
            this.pnlGrid.Controls.Add(this.lblUnitPrice);
            this.pnlGrid.Controls.Add(this.txtUnitQty);
            this.pnlGrid.Controls.Add(this.lblUnitQty);
            this.pnlGrid.Controls.Add(this.cmbUnits);
            this.pnlGrid.Controls.Add(this.lblUnits);
            this.pnlGrid.Controls.Add(this.cmbItems);
            this.pnlGrid.Controls.Add(this.lblItems);
            this.pnlGrid.Controls.Add(this.btnDeleteAllLines);
            this.pnlGrid.Controls.Add(this.btnAddAbove);
            this.pnlGrid.Controls.Add(this.btnDown);
            this.pnlGrid.Controls.Add(this.btnUp);
            this.pnlGrid.Controls.Add(this.dgv);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Resize += new System.EventHandler(this.pnlGrid_Resize);
            // 
            // txtTotal
            // 
            resources.ApplyResources(this.txtTotal, "txtTotal");
            this.txtTotal.DefaultText = null;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.NextNavigate = false;
            this.txtTotal.NumericBox = true;
            this.txtTotal.ReadOnly = true;
            this.txtTotal.TabStop = false;
            this.txtTotal.UsedForCoding = false;
            // 
            // lblTotal
            // 
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            // 
            // txtDiscountValue
            // 
            resources.ApplyResources(this.txtDiscountValue, "txtDiscountValue");
            this.txtDiscountValue.DefaultText = "0";
            this.txtDiscountValue.Name = "txtDiscountValue";
            this.txtDiscountValue.NextNavigate = false;
            this.txtDiscountValue.NumericBox = true;
            this.txtDiscountValue.UsedForCoding = false;
            this.txtDiscountValue.TextChanged += new System.EventHandler(this.txtDiscountValue_TextChanged);
            this.txtDiscountValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiscountValue_KeyDown);
            this.txtDiscountValue.Leave += new System.EventHandler(this.txtDiscountValue_Leave);
            // 
            // lblDiscountValue
            // 
            resources.ApplyResources(this.lblDiscountValue, "lblDiscountValue");
            this.lblDiscountValue.Name = "lblDiscountValue";
            // 
            // txtDiscountPercent
            // 
            resources.ApplyResources(this.txtDiscountPercent, "txtDiscountPercent");
            this.txtDiscountPercent.DefaultText = "0";
            this.txtDiscountPercent.Name = "txtDiscountPercent";
            this.txtDiscountPercent.NextNavigate = true;
            this.txtDiscountPercent.NumericBox = true;
            this.txtDiscountPercent.UsedForCoding = false;
            this.txtDiscountPercent.TextChanged += new System.EventHandler(this.txtDiscountPercent_TextChanged);
            this.txtDiscountPercent.Leave += new System.EventHandler(this.txtDiscountPercent_Leave);
            // 
            // lblDiscountPercent
            // 
            resources.ApplyResources(this.lblDiscountPercent, "lblDiscountPercent");
            this.lblDiscountPercent.Name = "lblDiscountPercent";
            // 
            // txtUnitPrice
            // 
            resources.ApplyResources(this.txtUnitPrice, "txtUnitPrice");
            this.txtUnitPrice.DefaultText = null;
            this.txtUnitPrice.Name = "txtUnitPrice";
            this.txtUnitPrice.NextNavigate = true;
            this.txtUnitPrice.NumericBox = true;
            this.txtUnitPrice.UsedForCoding = false;
            this.txtUnitPrice.TextChanged += new System.EventHandler(this.txtUnitPrice_TextChanged);
            // 
            // lblUnitPrice
            // 
            resources.ApplyResources(this.lblUnitPrice, "lblUnitPrice");
            this.lblUnitPrice.Name = "lblUnitPrice";
            // 
            // txtUnitQty
            // 
            resources.ApplyResources(this.txtUnitQty, "txtUnitQty");
            this.txtUnitQty.DefaultText = null;
            this.txtUnitQty.Name = "txtUnitQty";
            this.txtUnitQty.NextNavigate = true;
            this.txtUnitQty.NumericBox = true;
            this.txtUnitQty.UsedForCoding = false;
            this.txtUnitQty.TextChanged += new System.EventHandler(this.txtUnitQty_TextChanged);
            // 
            // lblUnitQty
            // 
            resources.ApplyResources(this.lblUnitQty, "lblUnitQty");
            this.lblUnitQty.Name = "lblUnitQty";
            // 
            // cmbUnits
            // 
            resources.ApplyResources(this.cmbUnits, "cmbUnits");
            this.cmbUnits.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbUnits.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits.FormattingEnabled = true;
            this.cmbUnits.Name = "cmbUnits";
            this.cmbUnits.SelectedIndexChanged += new System.EventHandler(this.cmbUnits_SelectedIndexChanged);
            this.cmbUnits.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbUnits_KeyDown);
            // 
            // lblUnits
            // 
            resources.ApplyResources(this.lblUnits, "lblUnits");
            this.lblUnits.Name = "lblUnits";
            // 
            // cmbItems
            // 
            resources.ApplyResources(this.cmbItems, "cmbItems");
            this.cmbItems.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbItems.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbItems.DisplayMember = "SupplierID";
            this.cmbItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItems.FormattingEnabled = true;
            this.cmbItems.Name = "cmbItems";
            this.cmbItems.SelectionChangeCommitted += new System.EventHandler(this.cmbItems_SelectionChangeCommitted);
            this.cmbItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbItems_KeyDown);
            // 
            // lblItems
            // 
            resources.ApplyResources(this.lblItems, "lblItems");
            this.lblItems.Name = "lblItems";
            // 
            // btnDeleteAllLines
            // 
            resources.ApplyResources(this.btnDeleteAllLines, "btnDeleteAllLines");
            this.btnDeleteAllLines.Name = "btnDeleteAllLines";
            this.tip.SetToolTip(this.btnDeleteAllLines, resources.GetString("btnDeleteAllLines.ToolTip"));
            this.sTip.SetToolTip(this.btnDeleteAllLines, resources.GetString("btnDeleteAllLines.ToolTip1"));
            this.btnDeleteAllLines.UseVisualStyleBackColor = true;
            this.btnDeleteAllLines.Click += new System.EventHandler(this.btnDeleteAllLines_Click);
            // 
            // btnAddAbove
            // 
            resources.ApplyResources(this.btnAddAbove, "btnAddAbove");
            this.btnAddAbove.Name = "btnAddAbove";
            this.tip.SetToolTip(this.btnAddAbove, resources.GetString("btnAddAbove.ToolTip"));
            this.sTip.SetToolTip(this.btnAddAbove, resources.GetString("btnAddAbove.ToolTip1"));
            this.btnAddAbove.UseVisualStyleBackColor = true;
            this.btnAddAbove.Click += new System.EventHandler(this.btnAddAbove_Click);
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.tip.SetToolTip(this.btnDown, resources.GetString("btnDown.ToolTip"));
            this.sTip.SetToolTip(this.btnDown, resources.GetString("btnDown.ToolTip1"));
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.tip.SetToolTip(this.btnUp, resources.GetString("btnUp.ToolTip"));
            this.sTip.SetToolTip(this.btnUp, resources.GetString("btnUp.ToolTip1"));
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.HandleEnterKey = false;
            this.dgv.HandleEnterKeyForJournalForm = false;
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.NumberOfColumnsToMove = 0;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgv.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellEnter);
            this.dgv.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv_RowsAdded);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
            // 
            // pnlHead
            // 
            resources.ApplyResources(this.pnlHead, "pnlHead");
            this.pnlHead.BackColor = System.Drawing.Color.Transparent;
            this.pnlHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead.Controls.Add(this.txtSerial);
            this.pnlHead.Controls.Add(this.lblID);
            this.pnlHead.Controls.Add(this.cmbStore);
            this.pnlHead.Controls.Add(this.lblStore);
            this.pnlHead.Name = "pnlHead";
            // 
            // txtSerial
            // 
            resources.ApplyResources(this.txtSerial, "txtSerial");
            this.txtSerial.DefaultText = null;
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.NextNavigate = true;
            this.txtSerial.NumericBox = true;
            this.txtSerial.UsedForCoding = false;
            this.txtSerial.Enter += new System.EventHandler(this.txtSerial_Enter);
            this.txtSerial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSerial_KeyDown);
            // 
            // lblID
            // 
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.Name = "lblID";
            // 
            // cmbStore
            // 
            resources.ApplyResources(this.cmbStore, "cmbStore");
            this.cmbStore.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStore.FormattingEnabled = true;
            this.cmbStore.Name = "cmbStore";
            this.cmbStore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStore_KeyDown);
            // 
            // lblStore
            // 
            resources.ApplyResources(this.lblStore, "lblStore");
            this.lblStore.Name = "lblStore";
            // 
            // pnlControls
            // 
            resources.ApplyResources(this.pnlControls, "pnlControls");
            this.pnlControls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlControls.Controls.Add(this.btnSave);
            this.pnlControls.Controls.Add(this.btnExit);
            this.pnlControls.Controls.Add(this.btnOkay);
            this.pnlControls.Controls.Add(this.btnDelete);
            this.pnlControls.Controls.Add(this.btnClear);
            this.pnlControls.Name = "pnlControls";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOkay
            // 
            resources.ApplyResources(this.btnOkay, "btnOkay");
            this.btnOkay.Name = "btnOkay";
            this.btnOkay.UseVisualStyleBackColor = true;
            this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // pnlDetails
            // 
            resources.ApplyResources(this.pnlDetails, "pnlDetails");
            this.pnlDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetails.Controls.Add(this.txtHiden);
            this.pnlDetails.Controls.Add(this.lblSupplierName);
            this.pnlDetails.Controls.Add(this.lblSupplier);
            this.pnlDetails.Controls.Add(this.txtSupplierId);
            this.pnlDetails.Controls.Add(this.txtDate);
            this.pnlDetails.Controls.Add(this.dtpDate);
            this.pnlDetails.Controls.Add(this.lblTransDate);
            this.pnlDetails.Name = "pnlDetails";
            // 
            // txtHiden
            // 
            resources.ApplyResources(this.txtHiden, "txtHiden");
            this.txtHiden.Name = "txtHiden";
            // 
            // lblSupplierName
            // 
            resources.ApplyResources(this.lblSupplierName, "lblSupplierName");
            this.lblSupplierName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSupplierName.Name = "lblSupplierName";
            // 
            // lblSupplier
            // 
            resources.ApplyResources(this.lblSupplier, "lblSupplier");
            this.lblSupplier.Name = "lblSupplier";
            // 
            // txtSupplierId
            // 
            resources.ApplyResources(this.txtSupplierId, "txtSupplierId");
            this.txtSupplierId.DefaultText = null;
            this.txtSupplierId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSupplierId.Name = "txtSupplierId";
            this.txtSupplierId.NextNavigate = false;
            this.txtSupplierId.NumericBox = true;
            this.txtSupplierId.UsedForCoding = false;
            this.txtSupplierId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSupplierId_KeyDown);
            this.txtSupplierId.Leave += new System.EventHandler(this.txtSupplierId_Leave);
            // 
            // txtDate
            // 
            resources.ApplyResources(this.txtDate, "txtDate");
            this.txtDate.MainDate = this.dtpDate;
            this.txtDate.Name = "txtDate";
            this.txtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyDown);
            this.txtDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDate_KeyPress);
            this.txtDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyUp);
            // 
            // dtpDate
            // 
            resources.ApplyResources(this.dtpDate, "dtpDate");
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.SubDate = this.txtDate;
            // 
            // lblTransDate
            // 
            resources.ApplyResources(this.lblTransDate, "lblTransDate");
            this.lblTransDate.Name = "lblTransDate";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtTransDiscountPercent);
            this.panel1.Controls.Add(this.lblTransDiscountPercent);
            this.panel1.Controls.Add(this.txtTransNet);
            this.panel1.Controls.Add(this.lblTransNet);
            this.panel1.Controls.Add(this.txtTransMiscValue);
            this.panel1.Controls.Add(this.lblTransMiscValue);
            this.panel1.Controls.Add(this.txtTransDiscountValue);
            this.panel1.Controls.Add(this.lblTransDiscountValue);
            this.panel1.Controls.Add(this.txtTransTotal);
            this.panel1.Controls.Add(this.lblTransTotal);
            this.panel1.Controls.Add(this.txtNotes);
            this.panel1.Controls.Add(this.lblNotes);
            this.panel1.Name = "panel1";
            // 
            // txtTransDiscountPercent
            // 
            resources.ApplyResources(this.txtTransDiscountPercent, "txtTransDiscountPercent");
            this.txtTransDiscountPercent.DefaultText = "0";
            this.txtTransDiscountPercent.Name = "txtTransDiscountPercent";
            this.txtTransDiscountPercent.NextNavigate = true;
            this.txtTransDiscountPercent.NumericBox = true;
            this.txtTransDiscountPercent.UsedForCoding = false;
            this.txtTransDiscountPercent.TextChanged += new System.EventHandler(this.txtTransDiscountPercent_TextChanged);
            // 
            // lblTransDiscountPercent
            // 
            resources.ApplyResources(this.lblTransDiscountPercent, "lblTransDiscountPercent");
            this.lblTransDiscountPercent.Name = "lblTransDiscountPercent";
            // 
            // txtTransNet
            // 
            resources.ApplyResources(this.txtTransNet, "txtTransNet");
            this.txtTransNet.DefaultText = null;
            this.txtTransNet.Name = "txtTransNet";
            this.txtTransNet.NextNavigate = false;
            this.txtTransNet.NumericBox = true;
            this.txtTransNet.ReadOnly = true;
            this.txtTransNet.TabStop = false;
            this.txtTransNet.UsedForCoding = false;
            // 
            // lblTransNet
            // 
            resources.ApplyResources(this.lblTransNet, "lblTransNet");
            this.lblTransNet.Name = "lblTransNet";
            // 
            // txtTransMiscValue
            // 
            resources.ApplyResources(this.txtTransMiscValue, "txtTransMiscValue");
            this.txtTransMiscValue.DefaultText = "0";
            this.txtTransMiscValue.Name = "txtTransMiscValue";
            this.txtTransMiscValue.NextNavigate = true;
            this.txtTransMiscValue.NumericBox = true;
            this.txtTransMiscValue.UsedForCoding = false;
            this.txtTransMiscValue.TextChanged += new System.EventHandler(this.txtTransMiscValue_TextChanged);
            // 
            // lblTransMiscValue
            // 
            resources.ApplyResources(this.lblTransMiscValue, "lblTransMiscValue");
            this.lblTransMiscValue.Name = "lblTransMiscValue";
            // 
            // txtTransDiscountValue
            // 
            resources.ApplyResources(this.txtTransDiscountValue, "txtTransDiscountValue");
            this.txtTransDiscountValue.DefaultText = "0";
            this.txtTransDiscountValue.Name = "txtTransDiscountValue";
            this.txtTransDiscountValue.NextNavigate = true;
            this.txtTransDiscountValue.NumericBox = true;
            this.txtTransDiscountValue.UsedForCoding = false;
            this.txtTransDiscountValue.TextChanged += new System.EventHandler(this.txtTransDiscountValue_TextChanged);
            // 
            // lblTransDiscountValue
            // 
            resources.ApplyResources(this.lblTransDiscountValue, "lblTransDiscountValue");
            this.lblTransDiscountValue.Name = "lblTransDiscountValue";
            // 
            // txtTransTotal
            // 
            resources.ApplyResources(this.txtTransTotal, "txtTransTotal");
            this.txtTransTotal.DefaultText = null;
            this.txtTransTotal.Name = "txtTransTotal";
            this.txtTransTotal.NextNavigate = false;
            this.txtTransTotal.NumericBox = true;
            this.txtTransTotal.ReadOnly = true;
            this.txtTransTotal.TabStop = false;
            this.txtTransTotal.UsedForCoding = false;
            this.txtTransTotal.TextChanged += new System.EventHandler(this.txtTransTotal_TextChanged);
            // 
            // lblTransTotal
            // 
            resources.ApplyResources(this.lblTransTotal, "lblTransTotal");
            this.lblTransTotal.Name = "lblTransTotal";
            // 
            // txtNotes
            // 
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.txtNotes.DefaultText = null;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.NextNavigate = true;
            this.txtNotes.NumericBox = false;
            this.txtNotes.UsedForCoding = false;
            // 
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.Name = "lblNotes";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblRowStatus});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // lblRowStatus
            // 
            resources.ApplyResources(this.lblRowStatus, "lblRowStatus");
            this.lblRowStatus.ForeColor = System.Drawing.Color.Red;
            this.lblRowStatus.Name = "lblRowStatus";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTitle.Name = "lblTitle";
            // 
            // frmReturnedAddition
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlDetails);
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlHead);
            this.KeyPreview = true;
            this.Name = "frmReturnedAddition";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReturnedAddition_FormClosing);
            this.Load += new System.EventHandler(this.frmReturnedAddition_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReturnedAddition_KeyDown);
            this.pnlGrid.ResumeLayout(false);
            this.pnlGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
