/*
 * Handles entry of one kind of stock transaction: a header made of store, serial, dates,
 * responsible person, notes and totals, plus item lines held in the grid. The user takes or types
 * a serial and presses Okay, which passes it to clsFunctions.ProtectRecord and loads it through
 * ViewData; that switches the form into editing. Lines are built in the editor boxes above the
 * grid and committed with Enter in the discount-value box. TextChanged handlers recompute each
 * line total and the document total, and the percent and value boxes drive each other. Save writes
 * the header, deletes and rewrites every line in one SQL transaction, then clears the form.
 */
#region Using Directives
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using SmartTextBox;
#endregion
//
//
//
namespace IxnoLio
{
    //
    public partial class frmDamaged : Form
    {
        //
        #region Constants
        private const string TableName = "Inventory.Issue";
        private const string PKName = "OrderID";
        #endregion
        //
        #region Data Members
        private Cls_TransHead oTransHead;
        /// <summary>
        /// Head and detail objects are created anew in ViewData, btnSave_Click and btnDelete_Click,
        /// and the detail object also in btnDeleteAllLines_Click. Each use sets TransType, TransID
        /// and StoreID before any Find, Save or Delete, so no keys carry over from an earlier
        /// operation.
        /// </summary>
        private Cls_TransDetail oTransDetail;
        #endregion
        //
        #region Static Data Members
        private static int TransType = 7;
        #endregion
        //
        #region Private Functions
        //
        //
        private bool ViewData()
        {
            //
            try
            {
                //
                dgv.Rows.Clear();
                //
                oTransHead = new Cls_TransHead();
                oTransDetail = new Cls_TransDetail();
                //
                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                // The serial box, the fixed TransType and the selected store together form the key
                // given to Find.
                oTransHead.TransType = TransType;
                // Because StoreID is part of the key, the same serial under another store reads a
                // different header.
                oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                              
                // If the header is found, the header boxes and then the grid are filled. If not,
                // the serial is kept as a new record dated today, and the form switches to editing
                // with an empty grid.
                if (oTransHead.Find())
                {
                    //
                    dtpDate.Text = oTransHead.TransDate;
                    // Both the picker text and the masked txtDate text are restored; the designer
                    // links these two controls through MainDate and SubDate.
                    txtDate.Text = oTransHead.TransHijriDate;
                    // EmployeeName fills the responsible box, which btnSave_Click requires to be
                    // non-empty.
                    txtResponsible.Text  = oTransHead.EmployeeName.ToString();
                     txtNotes.Text = oTransHead.Notes;
                    //
                    txtTotalPrice.Text = oTransHead.TransTotal.ToString();
                    // Each of these assignments raises the matching TextChanged handler, so
                    // CalcTotal reruns as the total boxes fill in.
                    txtTotalDiscOuntPercent.Text = oTransHead.DiscountPercent.ToString();
                    txtTotalDiscountValue.Text = oTransHead.DiscountValue.ToString();
                    txtTotalTransValue.Text = oTransHead.TransNet.ToString();
                    //                    
                    oTransDetail.TransType = oTransHead.TransType;
                    // The detail keys are copied from the header, so the lines read belong to the
                    // header just found.
                    oTransDetail.TransID = oTransHead.TransID;
                    oTransDetail.StoreID = oTransHead.StoreID;
                    //
                    if (oTransDetail.Find())
                    {
                        //
                        while (oTransDetail.Retrieve())
                        {
                            //
                            dgv.Rows.Add();
                            //
                            string ItemName = clsMainLogic.GetItemName(oTransDetail.ItemID, null);
                            // The grid's name cells are filled by lookup from the stored IDs each
                            // time a record loads; the save loop writes no names back.
                            string UnitName = clsMainLogic.GetUnitName(oTransDetail.UnitID);

                            // The Rows.Add just above raises dgv_RowsAdded, which adds the current
                            // txtTotalVal text to txtTotalPrice. Cells 0 to 10 follow BuildGrid's
                            // order: serial, item ID, item name, unit ID, unit name, unit
                            // quantity, price, discount percent, discount value, line total, total
                            // quantity.
                            dgv.SetCellText(dgv.Rows.Count - 1, 0, oTransDetail.Serial.ToString().Trim());
                            dgv.Rows[dgv.Rows.Count - 1].Cells[1].Value = oTransDetail.ItemID.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[2].Value = ItemName;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[3].Value = oTransDetail.UnitID.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[4].Value = UnitName;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[5].Value = oTransDetail.UnitQty.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[6].Value = oTransDetail.UnitPrice;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[7].Value = oTransDetail.DiscountPercent;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[8].Value =oTransDetail.DiscountValue;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[9].Value =oTransDetail.TotalVal;
                            // Qty goes to the hidden TotalQty column, and btnSave_Click reads it
                            // back from cell 10.
                            dgv.Rows[dgv.Rows.Count - 1].Cells[10].Value = oTransDetail.Qty;
                            //
                        }
                        //
                    }
                    //To switch between controls
                    SwitchingObjects();
                }
                else
                {
                    //
                    dtpDate.Value = DateTime.Now;
                    // SwitchingObjects runs in this branch too, so a new serial also opens editing
                    // mode.
                    SwitchingObjects();
                    // The new detail object gets the record's keys now, but btnSave_Click still
                    // builds its own before writing.
                    oTransDetail = new Cls_TransDetail();
                    oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text);
                    oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                    oTransDetail.TransType = TransType;
                    ////
                    clsFunctions.SetControlFocus(dtpDate);
                    //
                }
                //
                return true;
                //
            }
            catch (SqlException SQLExc)
            {
                //
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                                      "Error number:  " + SQLExc.Number + "\n\r" +
                                      "Error source:  " + SQLExc.Source + "\n\r" +
                                      "Error description:  " + SQLExc.Message.ToString(),
                                      "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Releases what is held under this form's Name, the same key btnOkay_Click passed
                // to ProtectRecord before calling ViewData.
                clsFunctions.ClearMySectionNetworkProtector(this.Name);
                //
                pnlDetails.Enabled = false;
                // Sets the browse state directly instead of toggling through SwitchingObjects, so
                // the form ends ready for another serial whatever state it was in before.
                pnlGrid.Enabled = false;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
                //
                return false;
                //
            }
            catch (Exception Exc)
            {
                //
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                                      "Error source:  " + Exc.Source + "\n\r" +
                                      "Error description:  " + Exc.Message.ToString(),
                                      "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // This does the same release and browse reset as the SQL branch, and the false
                // return makes btnOkay_Click stop before it moves focus.
                clsFunctions.ClearMySectionNetworkProtector(this.Name);
                //
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = false;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
                //
                return false;
                //
            }
            //
        }


        /// <summary>
        /// There is one header per grid column, picked by column.Index in CustomizeGrid. Both
        /// header arrays and GridSizes must keep the eleven entries in BuildGrid's column order.
        /// </summary>
        private string[] ArabicGridHeaders = { "السريال", "كود الصنف", "اسم الصنف", "كود الوحده ", "الوحده", "الكميه", "السعر", "نسبه الخصم"," قيمه الخصم"," الاجمالى","الكميه الكليه" };
        /// <summary>
        /// English headers, at the same positions as the Arabic ones.
        /// </summary>
        private string[] EnglishGridHeaders = { "Serial", "Item Code", "Item Name", "Unit Code", "UnitName", "Quantity", "Price", "Discount percent", "Discount Value", "Tota Value","TotalQty" };
        /// <summary>
        /// Column widths are percentages of the grid width. They sum to 90, and 15 of that goes to
        /// the three hidden columns, so visible columns fill 75 percent. Example: a 1000-pixel grid
        /// gives ItemName 130 pixels.
        /// </summary>
        private double[] GridSizes = { 5, 5, 13, 5, 12, 5, 10, 10, 10, 10,5 };
        //
        //
        private void AddReadOnlyColumn(string columnName)
        {
            //
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            // Centers the header text; the text itself starts blank and CustomizeGrid fills it for
            // the current language.
            column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.Name = columnName;
            column.HeaderText = "";
            // Read-only cells change only through code here, such as the line editor, the Up and
            // Down buttons and ViewData.
            column.ReadOnly = true;
            dgv.Columns.Add(column);
            column.Dispose();
            //
        }
        //
        //
        private void BuildGrid()
        {
            //
            AddReadOnlyColumn("Serial");
            // ItemID, UnitID and TotalQty are added as plain editable columns and hidden below.
            // Their positions 1, 3 and 10 are the cell indexes every other method uses.
            dgv.Columns.Add("ItemID", "");
            AddReadOnlyColumn("ItemName");
            dgv.Columns.Add("UnitID", "");
            AddReadOnlyColumn("UnitName");
            AddReadOnlyColumn("UnitQty");
            AddReadOnlyColumn("unitPrice");
            AddReadOnlyColumn("DiscountPercent");
            AddReadOnlyColumn("DiscountValue");
            AddReadOnlyColumn("TotalValue");
            dgv.Columns.Add("TotalQty", "");
            //
            dgv.Columns["ItemID"].Visible = false;
            dgv.Columns["UnitID"].Visible = false;
            dgv.Columns["TotalQty"].Visible = false;
            //
        }
        //
        //
        private void ClearTextes()
        {
            //
            foreach (Panel pnl in new Panel[] { pnlDetails, pnlGrid, panel1 })
            {
                //
                foreach (Control ctrl in pnl.Controls)
                {
                    //
                    if (ctrl is TextBox || ctrl is SmartTextBox.SmartTextBox)
                    {
                        // Only direct children of the three panels are cleared, so txtSerial in
                        // pnlHead keeps its text. Clearing txtHiden here also drops the marker of
                        // the grid row being edited, and each cleared box raises its own
                        // TextChanged handler.
                        ctrl.Text = "";
                    }
                    //
                }
                //
            }
            //
        }
        //
        //
        private void SwitchingObjects()
        {
            //
            bool editing = !pnlDetails.Enabled;
            //
            pnlDetails.Enabled = editing;
            // Toggles by the current state of pnlDetails: enabled details mean editing, so the
            // call switches to browse, and the reverse. Callers must call it once per change of
            // state, because two calls in a row restore the earlier state.
            pnlGrid.Enabled = editing;
            pnlHead.Enabled = !editing;
            // The header and Okay are on only outside editing, which is what F5 in
            // frmDamaged_KeyDown checks before it clicks Okay.
            btnOkay.Enabled = !editing;
            // btnSave.Enabled also serves as the editing flag: frmDamaged_FormClosing asks before
            // closing when it is true, and F2 tests it before saving.
            btnSave.Enabled = editing;
            btnClear.Enabled = editing;
            btnDelete.Enabled = editing;
            //
        }
        //
        private void CustomizeGrid()
        {
            //
            if (dgv.ColumnCount > 0)
            {
                //
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    //
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        //
                        column.HeaderText = ArabicGridHeaders[column.Index];
                        // Each width is a share of the current grid width; for example, 800 pixels
                        // times 13/100 gives 104 for ItemName. F4 reruns this. HeaderText comes
                        // from the array entry at the same index, so every column needs an entry
                        // in each array.
                        column.Width = (int)(dgv.Width * (double.Parse(GridSizes[column.Index].ToString()) / 100));
                        //
                    }
                    //
                }
                else
                {
                    //
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        //
                        column.HeaderText = EnglishGridHeaders[column.Index];
                        // Same sizing as the Arabic branch; only the header array differs.
                        column.Width = (int)(dgv.Width * (double.Parse(GridSizes[column.Index].ToString()) / 100));
                        //
                    }
                    //
                }
                //
            }
            //
        }
        //
        //
        private void CalcRow(bool discPercent_Changed, bool discVal_Changed)
        {
            //
            if (cmbItems.SelectedValue == null || CmbUnit.SelectedValue == null)
            {
                // Without both an item and a unit there is no line to price, so the editor boxes
                // stay as they are.
                return;
            }
            //
            float unitQty = clsMain.GetFloat(txtUnitQty.Text);
            float unitPrice = clsMain.GetFloat(txtPrice.Text);
            // The percent is read first and is replaced only when the value box is the one that
            // changed.
            float discountPercent = clsMain.GetFloat(txtDiscountPercent.Text);
            //
            if (discVal_Changed)
            {
                // Value to percent is the discount value times 100 over quantity times price.
                // Example: quantity 2, price 50 and value 10 give 10 percent.
                discountPercent = clsMain.GetFloat(txtDiscountVal.Text) * (100) / (unitQty * unitPrice);
                // Writing the percent raises txtDiscountPercent_TextChanged unless the caller
                // detached it, and txtDiscountVal_TextChanged does detach it around this call.
                txtDiscountPercent.Text = discountPercent.ToString();
            }
            //
            float discountVal = clsMain.GetFloat(txtDiscountVal.Text);
            //
            if (discPercent_Changed)
            {
                //
                discountVal = (unitQty * unitPrice * clsMain.GetFloat(txtDiscountPercent.Text) / 100);
                // Percent to value is quantity times price times percent over 100; for example, 2
                // times 50 times 10 over 100 gives 10. txtDiscountPercent_TextChanged detaches the
                // value handler around this call, so this write does not feed back.
                txtDiscountVal.Text = discountVal.ToString();
                //
            }
            //
            float result = unitQty * unitPrice - discountVal;
            //
            if (result >= 0)
            {
                // The line total is gross minus the discount value, e.g. 2 times 50 minus 10 gives
                // 90. A negative result is shown as 0.
                txtTotalVal.Text = result.ToString();
            }
            else
            {
                txtTotalVal.Text = "0";
            }
            //
        }
        //
        //
        private void CalcTotal(bool discPercent_Changed, bool discVal_Changed)
        {
            //
            float totalPrice = clsMain.GetFloat(txtTotalPrice.Text);
            float discountPercent = clsMain.GetFloat(txtDiscountPercent.Text);
            //
            if (discVal_Changed)
            {
                // Same conversion as CalcRow at document level: a discount value of 30 on a total
                // of 200 gives 15 percent.
                discountPercent = clsMain.GetFloat(txtTotalDiscountValue.Text) * (100) / totalPrice;
                // txtTotalDiscountValue_TextChanged detaches the percent handler around this call,
                // so writing the percent starts no second calculation.
                txtTotalDiscOuntPercent.Text = discountPercent.ToString();
            }
            //
            float discountVal = clsMain.GetFloat(txtTotalDiscountValue.Text);
            //
            if (discPercent_Changed)
            {
                //
                discountVal = (totalPrice * clsMain.GetFloat(txtTotalDiscOuntPercent.Text) / 100);
                // A percent of 10 on a total of 200 gives a discount value of 20.
                txtTotalDiscountValue.Text = discountVal.ToString();
                //
            }
            //
            float result = totalPrice - discountVal;
            //
            if (result >= 0)
            {
                // The net is the total minus the discount value, so 200 minus 20 gives 180. A
                // negative net is shown as 0.
                txtTotalTransValue.Text = (result).ToString();
            }
            else
            {
                txtTotalTransValue.Text = "0";
            }
            //
        }
        //
        #endregion
        //
        #region Events Handlers
        //
        //
        private void frmDamaged_Load(object sender, EventArgs e)
        {
            // The form title, heading label and both tooltip titles follow clsMain.SystemLanguage.
            // Arabic takes the first branch, and every other language gets English text.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                //
                this.Text = "سندات" + " " +"التالف";
                //
                lblTitle.Text = this.Text;
                //
                tip.ToolTipIcon = ToolTipIcon.Info;
                // tip and sTip are the two tooltips the designer attaches to the grid buttons;
                // only their icon and title are set here.
                tip.ToolTipTitle = "مفتاح الإختصار";
                //
                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "معلومة";
                //
            }
            else
            {
                //
                this.Text = "Damaged Bill";
                //
                lblTitle.Text = this.Text;

                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                //
                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "Info";
                //
            }
            //
            txtDiscountVal.TextChanged += new EventHandler(txtDiscountVal_TextChanged);
            // The discount-box TextChanged handlers are attached here, not in the designer. During
            // a calculation each handler detaches and reattaches the other one.
            txtDiscountPercent.TextChanged += new EventHandler(txtDiscountPercent_TextChanged);
            //
            pnlHead.Enabled = true;
            // The grid starts disabled, and SwitchingObjects enables it once a record is opened.
            pnlGrid.Enabled = false;
            // The store list comes from Inventory.Stores, shows the name column for the current
            // language and uses StoreID as its value.
            clsFunctions.FillComboBox(ref cmbStore, "Inventory.Stores", 
                (clsMain.SystemLanguage == clsMain.Langs.Arabic) ? "StoreArabicName" : "StoreEnglishName", "StoreID");
            // The first store is preselected, so txtSerial_Enter has a store to read when the
            // serial box first gets focus.
            cmbStore.SelectedIndex = 0;
            //
            cmbItems.DataSource = clsMainLogic.FillItemsCombo();
            // The item list is bound with nothing selected. Choosing an item fills the unit list
            // through cmbItems_SelectionChangeCommitted.
            cmbItems.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ?
                    "ItemArabicName" : "ItemEnglishName";
            cmbItems.ValueMember = "ItemID";
            cmbItems.SelectedIndex = -1;
            //
            BuildGrid();
            //
            CustomizeGrid();
            //
            clsFunctions.SetControlFocus(txtSerial);
            //
        }
        //
        //
        private void frmDamaged_FormClosing(object sender, FormClosingEventArgs e)
        {
            //
            if (btnSave.Enabled)
            {
                //
                DialogResult Result = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟"
                    , "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                //
                if (Result == DialogResult.Yes)
                {
                    //
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    // Clears the static reference MDI_MainForm holds to this form; the other
                    // closing path does the same. When the form was editing, this form's
                    // protection entry is released first.
                    MDI_MainForm.Damaged = null;
                    //
                }
                else
                {
                    //
                    e.Cancel = true;
                    //
                }
                //
            }
            else
            {
                //
                MDI_MainForm.Damaged = null;
                //
            }
            //
        }
        //
        //
        private void frmDamaged_KeyDown(object sender, KeyEventArgs e)
        {
            //
            switch (e.KeyCode)
            {

                //To clear the current record or close the form
                case Keys.Escape:
                //
                    if (btnClear.Enabled)
                    {
                        // Escape clears the record while editing and closes the form otherwise;
                        // the Enabled tests follow SwitchingObjects. KeyPreview, set in the
                        // designer, lets the form see these keys before the focused control does.
                        btnClear.PerformClick();
                    }
                    else
                    {
                        btnExit.PerformClick();
                    }
                    break;

                //To save the current record
                case Keys.F2:
                    if (btnSave.Enabled)
                    {
                        // F2 saves only while editing.
                        btnSave.PerformClick();
                    }
                    break;

                //To retrieve the current record
                case Keys.F5:
                    //
                    if (btnOkay.Enabled)btnOkay.PerformClick();
                    //
                    break;

                //To customize the current grid
                case Keys.F4:
                // F4 recomputes headers and widths against the grid's current width.
                CustomizeGrid();
                break;

                //To delete the current record
                case Keys.F6:
                    //
                    if (btnDelete.Enabled)
                    {
                        //
                        btnDelete.PerformClick();
                        //
                    }
                    break;

                // F3 is caught and does nothing.
                case Keys.F3:

                    break;
                
            }
            //
        }
        //
        //
        private void btnSave_Click(object sender, EventArgs e)
        {
            //
            if (txtSerial.Text.Trim() == "")
            {
                //
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    //
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الاذن."
                    , "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    // Each check here ends the save before any transaction is opened.
                    return;
                    //
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    //
                    MessageBox.Show("Sorry, you have to write Order ID."
                    , "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                    //
                }
                //
            }
            //
            if (txtResponsible.Text.Trim() == "")
            {
                //
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    //
                    MessageBox.Show("عفواً ... يُرجى كتابةاسم المسئول."
                    , "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    //
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    //
                    MessageBox.Show("Sorry, you have to write responsible name."
                    , "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //
                }
                //
                txtResponsible.Focus();
                // Focus returns to the responsible box so the user can fill it before saving
                // again.
                return;
                //
            }
            //
            if (dgv.Rows.Count == 0)
            {
                //
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    //
                    MessageBox.Show("عفواً ... لا يمكنك الحفظ لأن السند "
                        + " الحالي لا يحتوي على أصنــاف." , "قيمة فارغة",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    // A record must carry at least one line, so an empty grid is refused.
                    return;
                    //
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    //
                    MessageBox.Show( "Sorry, the current Order "
                        + " has no transactions. So, you can not save it.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                    //
                }                
                //
            }
            //
            //
            SqlTransaction Trans;
            //
            Trans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
            //
            try
            {
                //
                oTransHead = new Cls_TransHead();
                // Everything from here to Commit shares the one transaction begun on clsMain.CN at
                // RepeatableRead. A failure anywhere rolls back the header and every line
                // together.
                oTransDetail = new Cls_TransDetail();
                //
                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                // The header key and values come straight from the form. The totals are taken from
                // the boxes that CalcTotal maintains rather than summed from the grid.
                oTransHead.TransType = TransType;
                oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                oTransHead.Notes = txtNotes.Text;
                oTransHead.TransDate = dtpDate.Text;
                oTransHead.TransHijriDate = txtDate.Text;
                oTransHead.EmployeeName = txtResponsible.Text.Trim();
                oTransHead.DiscountPercent = clsMain.GetFloat(txtTotalDiscOuntPercent.Text);
                oTransHead.DiscountValue  = clsMain.GetFloat(txtTotalDiscountValue.Text);
                //
                oTransHead.TransTotal = clsMain.GetFloat(txtTotalPrice.Text);
                // TransNet is the read-only net box as CalcTotal last set it.
                oTransHead.TransNet = clsMain.GetFloat(txtTotalTransValue.Text);
                //
                oTransHead.Save(Trans);
                //
                
                
                oTransDetail.TransType = TransType;
                // The detail keys copy the header's. DeleteAll then removes every stored line of
                // this record, so the loop below writes the grid as the complete new set of lines.
                oTransDetail.TransID = oTransHead.TransID;
                oTransDetail.StoreID = oTransHead.StoreID;
                //
                oTransDetail.DeleteAll(Trans);
                //
                if (!clsMainLogic.ItemQuantityAvailability(dgv, cmbStore, Trans,1,10))
                {
                    //
                    Trans.Rollback();
                    // If ItemQuantityAvailability returns false, the header save and the line
                    // deletion are rolled back. The form stays in editing with its data.
                    return;
                    //
                }
                //
                for (int i = 0; i <= dgv.Rows.Count - 1; i++)
                {
                    //
                    oTransDetail.Serial = clsMain.GetInteger(dgv.Rows[i].Cells[0].Value);
                    // One detail object is reused: only the per-line fields change between Save
                    // calls, and the keys set above stay.
                    oTransDetail.ItemID      = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
                    // UnitID comes from hidden cell 3; the name cells 2 and 4 are not written.
                    oTransDetail.UnitID      = clsMain.GetInteger(dgv.Rows[i].Cells[3].Value);
                    //
                    //
                    oTransDetail.UnitQty = clsMain.GetFloat(dgv.Rows[i].Cells[5].Value);
                    // The numeric cells hold strings when they come from the line editor or
                    // Up/Down, and loaded values when they come from ViewData; GetFloat is applied
                    // in either case.
                    oTransDetail.UnitPrice   = clsMain.GetFloat(dgv.Rows[i].Cells[6].Value);
                    oTransDetail.DiscountPercent   = clsMain.GetFloat(dgv.Rows[i].Cells[7].Value);
                    oTransDetail.DiscountValue  = clsMain.GetFloat(dgv.Rows[i].Cells[8].Value);
                    oTransDetail.TotalVal = clsMain.GetFloat(dgv.Rows[i].Cells[9].Value);
                    // Cell 10 is the hidden TotalQty column, which txtDiscountVal_KeyDown fills
                    // for each committed line.
                    oTransDetail.Qty = clsMain.GetFloat(dgv.Rows[i].Cells[10].Value);

                    oTransDetail.Save(Trans);
                    //
                }
                //
                Trans.Commit();

                //
                btnClear.PerformClick();
                //
                //
            }
            //
            catch (SqlException SQLExc)
            {
                //
                if (Trans != null)
                {
                    //
                    Trans.Rollback();

                    //
                }
                //
                if (SQLExc.Number == 2627)
                {
                    //
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        //
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل "
                            + "المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. "
                            + "تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        //
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        //
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record."
                        , "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        //
                    }
                    //
                    return;
                    //
                }
                else if (SQLExc.Number == 2601)
                {
                    //
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        //
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود قيد آخر بنفس الرقم الكودي المحاسبي للسجل "
                            + "المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس القيد الأب. "
                            + "تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        //
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        //
                        MessageBox.Show("Sorry, there is a record has the same accountancy account's ID number or the same level"
                            + " in the same parent node. Please, change you entry and try again", "There is another record has the same index",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        //
                    }
                    //
                    clsFunctions.SetControlFocus(dtpDate);
                    //
                    return;
                    //
                }
                //
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                                      "Error number:  " + SQLExc.Number + "\n\r" +
                                      "Error source:  " + SQLExc.Source + "\n\r" +
                                      "Error description:  " + SQLExc.Message.ToString(),
                                      "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //
            }
            catch (Exception Exc)
            {
                //
                if (Trans != null)
                {
                    //
                    Trans.Rollback();

                    //
                }
                //
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                                      "Error source:  " + Exc.Source + "\n\r" +
                                      "Error description:  " + Exc.Message.ToString(),
                                      "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //
            }
            //
        }
        //
        //
        private void btnDelete_Click(object sender, EventArgs e)
        {
            //
            if (txtSerial.Text.Trim() == "")
            {
                //
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    //
                    MessageBox.Show("عفواً ... يُرجى كتابة كود القيد."
                        , "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    //
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    //
                    MessageBox.Show("Sorry, you have to write account's ID."
                        , "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //
                }
                //
                clsFunctions.SetControlFocus(txtSerial);
                //
                return;
                //
            }
            //
            SqlTransaction Trans;
            //
            Trans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
            //
            try
            {
                //
                DialogResult Result = DialogResult.Cancel;
                //
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    //
                    Result = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟"
                        , "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    //
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    //
                    Result = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for"
                        + " related records in the system. "
                        + "Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                    //
                }
                //
                if (Result == DialogResult.Yes)
                {
                    //
                    oTransHead = new Cls_TransHead();
                    // The objects are built only on Yes. On any other answer nothing is deleted,
                    // but the empty transaction below is still committed and the form is cleared.
                    oTransDetail = new Cls_TransDetail();
                    //
                    //
                    oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                    // Same three-part key as ViewData and btnSave_Click.
                    oTransHead.TransType = TransType;
                    oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                    //
                    oTransHead.DeleteRecord(Trans);
                    //
                    oTransDetail.TransType = oTransHead.TransType;
                    // The header is deleted before its lines inside the same transaction, so an
                    // SQL error such as 547 rolls both back.
                    oTransDetail.TransID = oTransHead.TransID;
                    oTransDetail.StoreID = oTransHead.StoreID;
                    //
                    oTransDetail.DeleteAll(Trans);
                    //
                }
                //
                Trans.Commit();

                //
                btnClear.PerformClick();
                //
            }
            //
            catch (SqlException SQLExc)
            {
                //
                if (Trans != null)
                {
                    //
                    Trans.Rollback();

                    //
                }
                //
                if (SQLExc.Number == 547)
                {
                    //
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        //
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام "
                            + "أخرى بذلك السجل المُراد حذفه."
                        , "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        //
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        //
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records."
                        , "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                        //
                    }
                    //
                    return;
                    //
                }
                //
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                                      "Error number:  " + SQLExc.Number + "\n\r" +
                                      "Error source:  " + SQLExc.Source + "\n\r" +
                                      "Error description:  " + SQLExc.Message.ToString(),
                                      "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //
            }
            catch (Exception Exc)
            {
                //
                if (Trans != null)
                    //
                    Trans.Rollback();
                //
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\r" +
                                      "Error source:  " + Exc.Source + "\n\r" +
                                      "Error description:  " + Exc.Message.ToString(),
                                      "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //
            }
            //
        }
        //
        //
        private void btnClear_Click(object sender, EventArgs e)
        {
            //
            ClearTextes();
            // The item and unit combos are not panel text boxes, so they are reset here on their
            // own.
            cmbItems.SelectedIndex = -1;
            CmbUnit.SelectedIndex = -1;
            dgv.Rows.Clear();
            // Releases this form's protection entry, the counterpart of ProtectRecord in
            // btnOkay_Click.
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            // Called from the editing state, this toggles back to browse: header and Okay on;
            // details, grid, Save, Clear and Delete off.
            SwitchingObjects();
            lblRowStatus.Text = "";
            // When txtSerial takes focus, txtSerial_Enter replaces its text with a newly generated
            // serial for the selected store.
            clsFunctions.SetControlFocus(txtSerial);
            //
        }
        //
        //
        private void btnOkay_Click(object sender, EventArgs e)
        {
            //
            if (txtSerial.Text.Trim() == "")
            {
                //
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    //
                    MessageBox.Show("عفواً ... يُرجى كتابة كود القيد."
                        , "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    //
                    return;
                    //
                }
                //
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    //
                    MessageBox.Show("Sorry, you have to write account's ID."
                        , "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //
                    return;
                    //
                }
                //
            }
            //
            if (!clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true))
            {
                //
                clsFunctions.SetControlFocus(txtSerial);
                //
                return;
                //
            }
            //
            if (!ViewData()) return;
            //
            SendKeys.Send("+{TAB}");
            // ViewData has already toggled to editing. Shift+Tab is sent and focus is then put on
            // the date picker, so entry starts at the date.
            clsFunctions.SetControlFocus(dtpDate); 
            //
        }
        //
        //
        private void btnExit_Click(object sender, EventArgs e)
        {
            //
            this.Close();
            //
        }
        //
        //        
        private void btnDeleteAllLines_Click(object sender, EventArgs e)
        {
            //
            string Msg = "";
            // After a Yes answer, clears the lines of the record keyed by the serial box and the
            // selected store.
            DialogResult Result;
            //
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                //
                Msg = "هل تريد بالفعل حذف كافة مكونات القيد الحالي ؟؟";
                //
                Result = MessageBox.Show(Msg, "تأكيد حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                //
            }
            else
            {
                //
                Msg = "Do you want to delete current entry's contents ??";
                //
                Result = MessageBox.Show(Msg, "Deletion Confirmation", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                //
            }
            //
            if (Result == DialogResult.Yes)
            {
                //
                oTransDetail = new Cls_TransDetail();
                // The keys come from the boxes at click time, not from the header that was loaded.
                oTransDetail.TransType = TransType;
                oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                // With null the delete runs outside any transaction, so the stored lines are gone
                // at once, before any Save. The total is emptied with the grid.
                oTransDetail.DeleteAll(null);
                //
                dgv.Rows.Clear();
                // Emptying the total raises txtTotalPrice_TextChanged, which refills blank
                // discount boxes and recomputes the net against a zero total.
                txtTotalPrice.Text = "";
                //
            }
            //
        }
        //
        //
        private void btnUp_Click(object sender, EventArgs e)
        {
            //
            if (dgv.CurrentRow == null || dgv.CurrentRow.Index == 0) return;
            //
            ArrayList CurrentRowList = new ArrayList();
            // Swaps cells 1 to 10 (item, unit, quantity, price, discounts, total, TotalQty) with the row above.
            // Column 0 stays put, so serials keep following row position. The first row returns
            // early.
            ArrayList BeforeRowList = new ArrayList();
            //
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                //
                CurrentRowList.Add(dgv.CurrentRow.Cells[i + 1].Value.ToString());
                // Each value is copied as a string before its cell is blanked, so numeric cells
                // come back as text after the swap.
                dgv.CurrentRow.Cells[i + 1].Value = "";
                //
                BeforeRowList.Add(dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i + 1].Value.ToString());
                // Index - 1 is the row above, and CurrentRow keeps pointing at the same position
                // throughout both loops.
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i + 1].Value = "";
                //
            }
            //
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                //
                dgv.CurrentRow.Cells[i + 1].Value = BeforeRowList[i];
                // After this loop the current row holds the upper row's former content; the
                // selection does not follow the moved line.
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i + 1].Value = CurrentRowList[i];
                //
            }
            //
        }
        //
        //
        private void btnDown_Click(object sender, EventArgs e)
        {
            //
            if (dgv.CurrentRow == null || dgv.CurrentRow.Index == dgv.Rows.Count - 1) return;
            //
            ArrayList CurrentRowList = new ArrayList();
            // Mirror of btnUp_Click using the row below. The last row returns early, and column 0
            // keeps each row's serial.
            ArrayList AfterRowList = new ArrayList();
            //
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                //
                CurrentRowList.Add(dgv.CurrentRow.Cells[i + 1].Value.ToString());
                dgv.CurrentRow.Cells[i + 1].Value = "";
                //
                AfterRowList.Add(dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value.ToString());
                // Index + 1 is the row below. Both rows are saved as strings and blanked before
                // the values are written back.
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value = "";
                //
            }
            //
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                //
                dgv.CurrentRow.Cells[i + 1].Value = AfterRowList[i];
                // The selection stays on the same position, which now shows the lower row's former
                // content.
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value = CurrentRowList[i];
                //
            }
            //
        }
        //
        //
        private void btnAddAbove_Click(object sender, EventArgs e)
        {
            //
            if (dgv.Rows.Count > 0)
            {
                //
                dgv.InsertRowAbove();
                //
            }
            //
        }
        //
        //
        private void cmbStore_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return){ clsFunctions.MoveNext(); }
            //
        }
        //
        //
        private void txtSerial_Enter(object sender, EventArgs e)
        {
            //
            oTransHead = new Cls_TransHead();
            // Runs each time txtSerial gains focus and overwrites whatever it holds with NewSerial
            // for this TransType and store. NewSerial is called with null, outside any
            // transaction.
            oTransHead.TransType = TransType;
            // The store is read at that moment, so changing the store and entering the box again
            // gives that store's next serial.
            oTransHead.StoreID =  clsMain.GetInteger(cmbStore.SelectedValue);
            //
            txtSerial.Text = oTransHead.NewSerial(null).Trim();
            //
        }
        //
        //
        private void txtSerial_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return)
            {
                //
                e.SuppressKeyPress = true;
                // Enter is suppressed in the box and acts as Okay, which checks the serial,
                // protects it and loads it.
                btnOkay.PerformClick();
                //
                return;
                //
            }
            //
            if (e.KeyCode == Keys.F1)
            {
                //
                frmSearch oSearchForm = new frmSearch(sender);
                //
                oSearchForm.TableName = "Inventory.TransHead";
                // F1 opens a search over Inventory.TransHead by TransID, filtered to the selected
                // store and this form's TransType. frmSearch receives the serial box as sender.
                oSearchForm.SearchField = "TransID";
                oSearchForm.ReturnField = "";
                oSearchForm.FilterField1 = "StoreID";
                oSearchForm.FilterValue1 = cmbStore.SelectedValue.ToString().Trim();
                oSearchForm.FilterField2 = "TransType";
                oSearchForm.FilterValue2 = TransType.ToString().Trim();                
                //
                oSearchForm.Text = "بحث الاذونات";
                //
                oSearchForm.ShowDialog();
                //
            }
            //
        }
        //
        //
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return) clsFunctions.MoveNext();
            //
        }
        //
        //
        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            //
            if (e.KeyChar == (char)13) e.Handled = true;
            //
        }
        //
        //
        private void txtDate_KeyUp(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return) e.SuppressKeyPress = true;
            //
        }
        //
        //
        private void txtResponsible_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return){ clsFunctions.MoveNext(); }
            //
        }
        //
        private void cmbItems_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return) clsFunctions.MoveNext();
            //
        }
        //
        //
        private void CmbUnit_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return) clsFunctions.MoveNext();
            //
        }
        //
        //
        private void cmbItems_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //
            if (cmbItems.SelectedValue != null)
            {
                //
                DataTable DT = new DataTable();
                //
                DT = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                //
                if (DT.Rows.Count > 0)
                {
                    //
                    CmbUnit.DataSource = DT;
                    // Selecting index 0 raises CmbUnit_SelectedIndexChanged, which resets the
                    // price and recalculates the line. SelectionChangeCommitted fires on user
                    // choices, so the grid handlers' programmatic item selection never reaches
                    // this method.
                    CmbUnit.SelectedIndex = 0;
                    CmbUnit.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ?
                        "UnitArabicName" : "UnitEnglishName";
                    CmbUnit.ValueMember = "UnitID";
                    //
                }
                else
                {
                    //
                    CmbUnit.DataSource = null;
                    //
                }
                //
            }
            //
        }
        //
        //
        private void CmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            //
            DataRowView DRV = CmbUnit.SelectedItem as DataRowView;
            //
            if (DRV != null)
            {
                //                
                txtPrice.Text = "0";
                //
                if (txtUnitQty.Text == "") txtUnitQty.Text = "1";
                // Empty boxes get defaults: quantity 1, and each discount box its DefaultText of
                // "0". The price was set to "0" just before, which already raised
                // txtPrice_TextChanged and one CalcRow.
                if (txtDiscountPercent.Text == "") txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
                if (txtDiscountVal.Text == "") txtDiscountVal.Text = txtDiscountVal.DefaultText;
                //
                CalcRow(false, false);
                //
            }
            //
        }
        //
        //
        private void txtUnitQty_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return) clsFunctions.MoveNext();
            //
        }
        //                    
        //
        //
        private void txtUnitQty_TextChanged(object sender, EventArgs e)
        {
            //
            CalcRow(false, false);
            //
        }
        //
        //
        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            //
            CalcRow(false, false);
            //
        }
        //
        //
        private void txtDiscountPercent_TextChanged(object sender, EventArgs e)
        {
            //
            if (clsMain.GetFloat(txtDiscountPercent.Text.Trim()) >= 100)
            {
                //
                txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
                // A percent of 100 or more is replaced by the default and the handler stops. The
                // reset raises this handler again with 0, which passes; typing 150, for example,
                // leaves 0.
                MessageBox.Show("... لابد ان تكون نسبه الخصم اقل من 100 "
                    , "DiamondERP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //
                return;
                //
            }
            //
            txtDiscountVal.TextChanged -= new EventHandler(txtDiscountVal_TextChanged);
            //
            CalcRow(true, false);

            // The value handler is detached during CalcRow so that writing txtDiscountVal does not
            // call CalcRow(false, true) back. Using -= with a new delegate for the same method on
            // this form removes the attached one.
            txtDiscountVal.TextChanged += new EventHandler(txtDiscountVal_TextChanged);
            //
        }
        //
        //
        private void txtDiscountVal_TextChanged(object sender, EventArgs e)
        {
            //
            txtDiscountPercent.TextChanged -= new EventHandler(txtDiscountPercent_TextChanged);
            //
            CalcRow(false, true);
            //
            txtDiscountPercent.TextChanged += new EventHandler(txtDiscountPercent_TextChanged);
            //
        }
        //
        //
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return) clsFunctions.MoveNext();
            //
        }
        //
        //
        private void txtTotalDiscOuntPercent_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return) clsFunctions.MoveNext();
            //
        }
        //
        //
        private void txtTotalDiscountValue_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return) clsFunctions.MoveNext();
            //
        }
        //
        //
        private void txtDiscountPercent_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return) clsFunctions.MoveNext();
            //
        }
        //
        //
        private void txtDiscountVal_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyData == Keys.Return)
            {
                //
                if (cmbItems.SelectedValue == null)
                {
                    //
                    MessageBox.Show("يجب اختيار الصنف أولاً", "قيمة فارغة",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //
                    cmbItems.Focus();
                    //
                    return;
                    //
                }
                //
                if (CmbUnit.SelectedValue == null)
                {
                    //
                    MessageBox.Show("يجب اختيار وحدة الصنف أولاً", "قيمة فارغة",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //
                    CmbUnit.Focus();
                    //
                    return;
                    //
                }
                //
                if (clsMain.GetFloat(txtUnitQty.Text) == 0)
                {
                    //
                    MessageBox.Show("يجب ادخال كمية الوحدة أولاً", "قيمة فارغة",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //
                    txtUnitQty.Focus();
                    //
                    return;
                    //
                }
                //
                if (clsMain.GetFloat(txtPrice.Text) == 0)
                {
                    //
                    MessageBox.Show("يجب ادخال السعر أولاً", "قيمة فارغة",
                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //
                    txtPrice.Focus();
                    //
                    return;
                    //
                }
                //
                if (txtDiscountVal.Text != "")
                {
                    //
                    float unitQty = clsMain.GetFloat(txtUnitQty.Text);
                    // Before the line is committed, the percent is recomputed from the value box,
                    // only when quantity and price are both positive; e.g. quantity 4, price 25
                    // and value 20 give 20 percent.
                    float unitPrice = clsMain.GetFloat(txtPrice.Text);
                    float discVal = clsMain.GetFloat(txtDiscountVal.Text);
                    //
                    if (unitQty > 0 && unitPrice > 0)
                    {
                        //
                        float discount = ((discVal * 100) / (unitQty * unitPrice));
                        // This write raises txtDiscountPercent_TextChanged, which recalculates the
                        // value from the new percent.
                        txtDiscountPercent.Text = discount.ToString();
                        //
                    }
                    //
                }
                //
                DataRowView oUnit = CmbUnit.SelectedItem as DataRowView;
                // TotalQty multiplies the unit quantity by column 1 of the selected unit's row,
                // e.g. 3 times 12 gives 36, and is stored in hidden cell 10.
                float TotalQty = clsMain.GetFloat(txtUnitQty.Text) * clsMain.GetFloat(oUnit.Row[1]);

                //
                if (clsMain.GetFloat(txtPrice.Text) < clsMain.GetFloat(oUnit.Row[2]))
                {
                    //
                    MessageBox.Show("لايمكن ادخال السعر اقل من سعر الوحده "
                        , "قيمة غير منطقيه ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    //
                    txtPrice.Focus();
                    // A price below column 2 of the selected unit's row is refused, and the line
                    // is not committed.
                    return;
                    //
                }
                //
                // Loading current row data to the grid
                //
                if (dgv.Rows.Count >= 1)
                {
                    //
                    if (txtHiden.Text != "")
                    {
                        //
                        Int32 i = dgv.CurrentCell.RowIndex;
                        //
                        dgv.Rows[i].Cells[1].Value = cmbItems.SelectedValue.ToString();
                        // txtHiden holds the serial of the row a grid selection handler loaded, so
                        // a non-empty value means overwrite rather than append. The row written is
                        // the current cell's row.
                        dgv.Rows[i].Cells[2].Value = cmbItems.Text;
                        dgv.Rows[i].Cells[3].Value = CmbUnit.SelectedValue.ToString();
                        // IDs come from SelectedValue and display texts from the combos, so cells
                        // 2 and 4 show names in the current language.
                        dgv.Rows[i].Cells[4].Value = CmbUnit.Text;
                        dgv.Rows[i].Cells[5].Value = txtUnitQty.Text;
                        dgv.Rows[i].Cells[6].Value = txtPrice.Text;                         
                        dgv.Rows[i].Cells[7].Value = txtDiscountPercent.Text;
                        dgv.Rows[i].Cells[8].Value = txtDiscountVal.Text;
                        dgv.Rows[i].Cells[9].Value = txtTotalVal.Text;
                        dgv.Rows[i].Cells[10].Value = TotalQty;
                        // Overwriting a row raises no RowsAdded, so the document total is summed
                        // again from every row's cell 9; lines of 90 and 40, for example, give
                        // 130.
                        float tempPrice = 0;
                        //
                        for (int k = 0; k < dgv.Rows.Count; k++)
                        {
                            tempPrice = tempPrice + clsMain.GetFloat(dgv.Rows[k].Cells[9].Value);
                        }
                        //
                        txtTotalPrice.Text = tempPrice.ToString();
                        //
                    }
                    else
                    {
                        //
                        Int32 Serial = clsMain.GetInteger(dgv.Rows[dgv.Rows.Count - 1].Cells[0].Value);
                        // Appending takes the last row's serial plus one, e.g. 3 becomes 4. The
                        // add raises dgv_RowsAdded, which adds txtTotalVal, still holding this
                        // line's total, to txtTotalPrice.
                        dgv.Rows.Add( 
                            (Serial + 1),
                            cmbItems.SelectedValue.ToString(),
                            cmbItems.Text,  
                            CmbUnit.SelectedValue.ToString(),
                            CmbUnit.Text,
                            txtUnitQty.Text,
                            txtPrice.Text,
                            txtDiscountPercent.Text,
                            txtDiscountVal.Text,
                            txtTotalVal.Text,                            
                            TotalQty.ToString()); ;

                    }
                    //
                }
                else
                {
                    //
                    dgv.Rows.Add(
                            1,
                            cmbItems.SelectedValue.ToString(),
                            cmbItems.Text,
                            CmbUnit.SelectedValue.ToString(),
                            CmbUnit.Text,
                            txtUnitQty.Text,
                            txtPrice.Text,
                            txtDiscountPercent.Text,
                            txtDiscountVal.Text,
                            txtTotalVal.Text,
                            TotalQty.ToString());
                    //
                }
                //                
                //
                cmbItems.DataSource = null;  //clear the cmbItems
                // Rebinding the item list clears its selection before the next line is entered.
                cmbItems.DataSource = clsMainLogic.FillItemsCombo();
                cmbItems.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ?
                        "ItemArabicName" : "ItemEnglishName";
                cmbItems.ValueMember = "ItemID";
                cmbItems.SelectedIndex = -1;
                //                
                CmbUnit.SelectedIndex = -1;
                //
                txtDiscountVal.Text = txtDiscountVal.DefaultText;
                // The editor boxes return to their defaults. These writes raise the discount
                // handlers, whose CalcRow returns at once because no item or unit is selected now.
                txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
                txtTotalVal.Text = string.Empty;
                txtUnitQty.Text = string.Empty;
                txtPrice.Text = string.Empty;
                // Clearing txtHiden makes the next Enter append a new line unless a grid row is
                // selected again; this also drops any marker set by selection events the add
                // raised.
                txtHiden.Text = string.Empty;
                //                
                cmbItems.Focus();
                //
            }
            //
        }
        //
        private void txtDiscountVal_Leave(object sender, EventArgs e)
        {
            //
            if (txtDiscountVal.Text == "")  txtDiscountVal.Text = txtDiscountVal.DefaultText;
            //
        }
        //
        //
        private void txtDiscountPercent_Leave(object sender, EventArgs e)
        {
            //
            if (txtDiscountPercent.Text == "")  txtDiscountPercent.Text = txtDiscountPercent.DefaultText;
            //
        }
        //
        //
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            //
            if (dgv.CurrentRow != null && dgv.CurrentRow.Selected){
                //
                txtHiden.Text =   dgv.CurrentRow.Cells[0].Value.ToString();
                //
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                //
                CmbUnit.DataSource  = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                // The unit list is bound again for the row's item because setting SelectedValue in
                // code does not raise cmbItems_SelectionChangeCommitted.
                CmbUnit.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ?
                        "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                // Selecting the unit raises CmbUnit_SelectedIndexChanged, which sets the price to
                // 0; the row's own values are written after it, so they win.
                CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                //
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtPrice.Text = dgv.CurrentRow.Cells[6].Value.ToString();
                txtDiscountPercent.Text = dgv.CurrentRow.Cells[7].Value.ToString();
                txtDiscountVal.Text = dgv.CurrentRow.Cells[8].Value.ToString();
                // The total is written last; the quantity, price and discount writes above each
                // run CalcRow through their handlers.
                txtTotalVal.Text = dgv.CurrentRow.Cells[9].Value.ToString();
                //
            //
            }//
        }
        //
        //
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //
            if (dgv.CurrentCell != null && dgv.CurrentCell.Selected)
            {
                //
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                //
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                //
                 CmbUnit.DataSource  = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                 // Same loading as dgv_SelectionChanged, run when a selected cell is clicked, so
                 // clicking the current row loads it into the editor again.
                 CmbUnit.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ?
                        "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                //
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtPrice.Text = dgv.CurrentRow.Cells[6].Value.ToString();                            
                txtDiscountPercent.Text =dgv.CurrentRow.Cells[7].Value.ToString();
                txtDiscountVal.Text =dgv.CurrentRow.Cells[8].Value.ToString();
                txtTotalVal.Text = dgv.CurrentRow.Cells[9].Value.ToString();
                //                
                            
                //
            }
            //
        }
        //
        //
        private void dgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            //
            if (dgv.CurrentCell.Selected && !dgv.IsCurrentCellDirty)
            {
                //
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                //
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                //
                CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                // Loads the row into the editor the same way, but only when the current cell has
                // no uncommitted edit.
                CmbUnit.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic) ?
                        "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                //
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtPrice.Text = dgv.CurrentRow.Cells[6].Value.ToString();            
                txtDiscountPercent.Text = dgv.CurrentRow.Cells[7].Value.ToString();
                txtDiscountVal.Text = dgv.CurrentRow.Cells[8].Value.ToString();
                txtTotalVal.Text = dgv.CurrentRow.Cells[9].Value.ToString();
                //
            }
            //
        }        
        //
        //
        private void dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            //
            if (txtTotalPrice.Text != "")
            {
                //
                txtTotalPrice.Text =
                    (clsMain.GetFloat(txtTotalVal.Text) + clsMain.GetFloat(txtTotalPrice.Text)).ToString();
                //
            }
            else
            {
                //
                txtTotalPrice.Text = txtTotalVal.Text;
                //
            }
            //
        }
        //
        //
        private void txtNotes_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return)
            {
                //
                clsFunctions.MoveNext();
                //
            }
            //
        }
        //
        //
        private void txtTotalPrice_KeyDown(object sender, KeyEventArgs e)
        {
            //
            if (e.KeyCode == Keys.Return) clsFunctions.MoveNext();
            //
        }
        //
        //
        private void txtTotalPrice_TextChanged(object sender, EventArgs e)
        {
            //
            if (txtTotalDiscOuntPercent.Text == "") txtTotalDiscOuntPercent.Text = txtTotalDiscOuntPercent.DefaultText;
            // New totals reach this handler from RowsAdded, from the re-sum on edit and from
            // ViewData. Blank discount boxes are defaulted first so CalcTotal reads numbers.
            if (txtTotalDiscountValue.Text == "") txtTotalDiscountValue.Text = txtTotalDiscountValue.DefaultText;
            //
            CalcTotal(false, false);
            //
        }
        //
        //
        private void txtTotalDiscOuntPercent_TextChanged(object sender, EventArgs e)
        {
            //
            if (clsMain.GetFloat(txtTotalDiscOuntPercent.Text.Trim()) >= 100)
            {
                //
                txtTotalDiscOuntPercent.Text = txtTotalDiscOuntPercent.DefaultText;
                // Same limit as the line editor: a document percent of 100 or more is reset to the
                // default.
                MessageBox.Show("... لابد ان تكون نسبه الخصم اقل من 100 ",
                    "DiamondERP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //
                return;
                //
            }
            //
            txtTotalDiscountValue.TextChanged -=
                new EventHandler(txtTotalDiscountValue_TextChanged);
            //
            CalcTotal(true, false);

            // Reattached after CalcTotal(true, false) has written the value box, so that write did
            // not recompute the percent.
            txtTotalDiscountValue.TextChanged +=
                new EventHandler(txtTotalDiscountValue_TextChanged);
            //
        }
        //
        //
        private void txtTotalDiscountValue_TextChanged(object sender, EventArgs e)
        {
            //
            txtTotalDiscOuntPercent.TextChanged -=
                new EventHandler(txtTotalDiscOuntPercent_TextChanged);
            //
            CalcTotal(false, true);
            //
            txtTotalDiscOuntPercent.TextChanged +=
                new EventHandler(txtTotalDiscOuntPercent_TextChanged);
            //
        }
        //
        //
        private void txtMiscValue_TextChanged(object sender, EventArgs e)
        {
            //
            CalcTotal(false, false);
            //
        }
        //
        #endregion
        //
        #region Standard Code
        //
        //
        public frmDamaged()
        {
            //
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                //
                CultureInfo ArCul = new CultureInfo("ar-EG");
                // Sets the thread's CurrentCulture before the controls are created. It governs how
                // numbers and dates are formatted and parsed, such as float.ToString results
                // written into the boxes. Resource lookup follows CurrentUICulture, which stays
                // unchanged.
                Thread.CurrentThread.CurrentCulture = ArCul;
                //
            }
            else
            {
                //
                CultureInfo EnCul = new CultureInfo("en-US");
                // Every language other than Arabic uses en-US formatting.
                Thread.CurrentThread.CurrentCulture = EnCul;
                //
            }
            //
            InitializeComponent();
            //
        }
        //
        #endregion
        //
        //
    }
    //
}
