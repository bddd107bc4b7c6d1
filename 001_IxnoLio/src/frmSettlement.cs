/*
 * Edits one settlement transaction: a header (store, settlement type, serial, Gregorian and Hijri
 * dates, notes) plus a grid of item lines, persisted through Cls_TransHead and Cls_TransDetail. On
 * load the store, item and type combos are filled and the grid columns are built; entering
 * txtSerial proposes the next serial, and Enter or F5 runs btnOkay, which takes a record lock
 * through ProtectRecord and calls ViewData to load an existing transaction or start a new one.
 * SwitchingObjects then flips the form between header mode and edit mode. Lines are typed into the
 * item, unit and quantity controls, and txtHiden decides whether Enter updates the selected row or
 * appends one. Save rewrites the header and all detail lines inside one transaction on clsMain.CN,
 * and the static TransType is shared by loading, saving, deleting, serial generation and search.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;

namespace IxnoLio
{
    public partial class frmSettlement : Form
    {
        /// <summary>
        /// Table and key column handed to frmSearch when F1 is pressed in txtSerial.
        /// </summary>
        const string TableName = "Inventory.TransHead";
        const string PKName = "TransID";
        /// <summary>
        /// Reassigned with fresh instances by ViewData, Save, Delete and txtSerial_Enter, so no
        /// state carries over between operations.
        /// </summary>
        Cls_TransHead oTransHead;
        Cls_TransDetail oTransDetail;

        /// <summary>
        /// Loads the transaction named by serial, TransType and the selected store into the form
        /// and returns true, or returns false after an error so btnOkay stops before moving focus.
        /// Found or not, it calls SwitchingObjects so the form enters edit mode.
        /// </summary>
        private bool ViewData()
        {
            string itemName, unitName;
            try
            {
                // Empties the grid first so rows from a previously shown transaction do not stay
                // under the newly loaded ones.
                dgv.Rows.Clear();
                oTransHead = new Cls_TransHead();               
                oTransDetail = new Cls_TransDetail();   
                // The header is looked up by the three-part key serial + type + store; the same
                // serial under another store or type is a different record.
                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());              
                oTransHead.TransType = TransType;
                oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                if (oTransHead.Find())
                {
                    dtpDate.Text = oTransHead.TransDate;
                    txtDate.Text = oTransHead.TransHijriDate;                  
                    txtNotes.Text = oTransHead.Notes;
                    oTransDetail.TransType = oTransHead.TransType;
                    oTransDetail.TransID = oTransHead.TransID;
                    oTransDetail.StoreID = oTransHead.StoreID;
                    // Details are keyed by the same three values as the header, so only lines of
                    // this transaction are read.
                    if (oTransDetail.Find())
                    {
                        // Each Retrieve call moves to the next detail row; a new grid row is added
                        // first, so Rows.Count - 1 is the index of that row when the cells are
                        // filled.
                        while (oTransDetail.Retrieve())
                        {
                            dgv.Rows.Add();
                            itemName = clsMainLogic.GetItemName(oTransDetail.ItemID);
                            unitName = clsMainLogic.GetUnitName(oTransDetail.UnitID);
                            // Cell positions follow BuildGrid: 0 Serial, 1 ItemID, 2 ItemName, 3
                            // UnitID, 4 UnitName, 5 UnitQty, 6 TotalQty. Names are looked up from
                            // the IDs because only the IDs are stored.
                            dgv.SetCellText(dgv.Rows.Count - 1, 0, oTransDetail.Serial.ToString().Trim());
                            dgv.Rows[dgv.Rows.Count - 1].Cells[1].Value = oTransDetail.ItemID.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[2].Value = itemName;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[3].Value = oTransDetail.UnitID.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[4].Value = unitName;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[5].Value = oTransDetail.UnitQty.ToString();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[6].Value = oTransDetail.Qty.ToString();                           
                        }
                    }
                    // Called while the form is in header mode, this toggle turns it into edit mode
                    // with the loaded data visible.
                    SwitchingObjects();
                }
                else
                {
                    // No stored header matched: this is a new transaction, so the date defaults to
                    // now and the grid stays empty.
                    dtpDate.Value = DateTime.Now;
                    SwitchingObjects();
                    // Prepares a detail object keyed to the new header values; Save builds its own
                    // objects again before writing.
                    oTransDetail = new Cls_TransDetail();
                    oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text);
                    oTransDetail.StoreID  =  clsMain.GetInteger(cmbStore.SelectedValue);
                    oTransDetail.TransType=TransType;
                    clsFunctions.SetControlFocus(dtpDate);
                }                
                return true;        
            } 
            catch (SqlException se) 
            {
                // Any load failure releases the section lock taken in btnOkay and sets header mode
                // directly rather than through the toggle, so the result does not depend on the
                // current mode.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + se.Number + "\n\rError source:  " + se.Source + "\n\rError description:  " + se.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK,MessageBoxIcon.Error);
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
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK,MessageBoxIcon.Error);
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
        /// Header texts are indexed by column index, so both arrays must keep the seven-column
        /// order that BuildGrid creates.
        /// </summary>
        string[] ArabicGridHeaders = { "السريال", "كود الصنف", "اسم الصنف", "كود الوحده ","الوحده"  ,"الكميه", "الكمية الكلية"};
        string[] EnglishGridHeaders = { "Serial", "Item Code", "Item Name", "Unit Code", "UnitName", "Quantity", "TotalQty" }; 
        /// <summary>
        /// Column widths as percentages of the grid width, also indexed by column; hidden columns
        /// keep an entry so the indexes line up.
        /// </summary>
        double[] GridSizes = { 10, 10, 30, 15, 20, 15, 10 };
        /// <summary>
        /// Static, so every instance of the form shares it; starts at 8 and is set to 8 or 9 by the
        /// settlement type combo.
        /// </summary>
        static int TransType = 8;
        /// <summary>
        /// The thread culture is set before InitializeComponent so the controls created afterwards
        /// format dates and numbers in the chosen language's culture.
        /// </summary>
        public frmSettlement()
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo ar = new CultureInfo("ar-EG");
                System.Threading.Thread.CurrentThread.CurrentCulture = ar;
            }
            else
            {
                CultureInfo en = new CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = en;
            }
            InitializeComponent();
        }

        /// <summary>
        /// Builds the seven columns in the order all index-based code relies on. Serial, names and
        /// unit quantity are read-only text columns; the two ID columns and TotalQty are added by
        /// name and then hidden, yet still hold the values Save writes.
        /// </summary>
        private void BuildGrid()
        {
            DataGridViewTextBoxColumn tx = new DataGridViewTextBoxColumn();
            tx.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            tx.Name = "Serial";
            tx.HeaderText = "";
            tx.ReadOnly = true;
            dgv.Columns.Add(tx);
            tx.Dispose();

            dgv.Columns.Add("ItemID", "");

            tx = new DataGridViewTextBoxColumn();
            tx.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            tx.Name = "ItemName";
            tx.HeaderText = "";
            tx.ReadOnly = true; 
            dgv.Columns.Add(tx);
            tx.Dispose();

            dgv.Columns.Add("UnitID", "");

            tx = new DataGridViewTextBoxColumn();
            tx.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            tx.Name = "UnitName";
            tx.HeaderText = "";
            tx.ReadOnly = true; 
            dgv.Columns.Add(tx);
            tx.Dispose();

            tx = new DataGridViewTextBoxColumn();
            tx.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            tx.Name = "UnitQty";
            tx.HeaderText = "";
            tx.ReadOnly = true;
            dgv.Columns.Add(tx);
            tx.Dispose();

            dgv.Columns.Add("TotalQty", "");

            dgv.Columns["ItemID"].Visible = false;
            dgv.Columns["UnitID"].Visible = false;
            dgv.Columns["TotalQty"].Visible = false;

        }
          
        /// <summary>
        /// Blanks TextBox and SmartTextBox controls in the details, grid and notes panels.
        /// txtSerial sits in pnlHead and is not touched; txtHiden is in pnlDetails and is cleared
        /// with the rest.
        /// </summary>
        private void ClearTextes()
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
            foreach (Control c in pnlGrid.Controls)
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
        /// Toggles between two modes keyed on pnlDetails.Enabled: header mode (only the header and
        /// Okay usable) and edit mode (details, grid, Save, Clear, Delete usable). Because it flips
        /// rather than sets, each caller must call it exactly once from the expected mode; calling
        /// it twice leaves the form where it started.
        /// </summary>
        private void SwitchingObjects()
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
        /// Sets headers in the current language and sizes each column from GridSizes; for example a
        /// grid 600 pixels wide gives Item Name 600 × 30 / 100 = 180 pixels. Does nothing when no
        /// columns exist yet. F4 reruns it after the grid is resized.
        /// </summary>
        private  void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        column.HeaderText = ArabicGridHeaders[column.Index];
                        column.Width = Convert.ToInt32(dgv.Width * (Double.Parse(GridSizes[column.Index].ToString()) / 100));
                    }
                }
                else
                {
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        column.HeaderText = EnglishGridHeaders[column.Index];
                        column.Width = Convert.ToInt32(dgv.Width * (Double.Parse(GridSizes[column.Index].ToString()) / 100));
                    }
                }
            }
        }

        /// <summary>
        /// Sets titles and tooltips, fills the combos and only then builds and sizes the grid. The
        /// type combo is set to index 0, which through its SelectedIndexChanged handler sets
        /// TransType to 8.
        /// </summary>
        private void frmSettlement_Load(object sender, EventArgs e)
        {
            #region set headers
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                Text = "حركات التسوية";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
                sTip.ToolTipIcon = ToolTipIcon.Info;              
                sTip.ToolTipTitle = "معلومة";
            }
            else
            {
                Text = "Settlement";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                sTip.ToolTipIcon = ToolTipIcon.Info;               
                sTip.ToolTipTitle = "Info";
            }
            #endregion

            pnlHead.Enabled = true;
            pnlGrid.Enabled = false;
            cmb_SettlementType.SelectedIndex = 0;
            clsFunctions.FillComboBox(ref cmbStore, "Inventory.Stores", (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "StoreArabicName" : "StoreEnglishName"), "StoreID");
            cmbStore.SelectedIndex = 0;
            cmbItems.DataSource = clsMainLogic.FillItemsCombo();
            cmbItems.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName";
            cmbItems.ValueMember = "ItemID";
            // No item is preselected, so SelectedValue is null until the user picks one, which
            // txtUnitQty_KeyDown checks.
            cmbItems.SelectedIndex = -1;  
            BuildGrid();
            CustomizeGrid();
            // Focusing txtSerial fires txtSerial_Enter, which fills in the next free serial.
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// An enabled Save button marks edit mode; closing then needs confirmation. On Yes the
        /// section lock is released and the main form's Settlement reference is cleared; on No the
        /// close is cancelled. Outside edit mode only the reference is cleared.
        /// </summary>
        private void frmSettlement_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btnSave.Enabled)
            {
                DialogResult result = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                if (result == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.Settlement=null;
                    return;
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                MDI_MainForm.Settlement=null;
                return;
            }
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form before the focused control. Each one
        /// works only when its button is enabled, which ties it to the current mode; Escape clears
        /// in edit mode and closes the form otherwise.
        /// </summary>
        private void frmSettlement_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    if (btnClear.Enabled)
                    {
                        btnClear.PerformClick();
                        break;
                    }
                    else
                    {
                        btnExit.PerformClick();
                        break;
                    }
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
        /// Validates that a serial and at least one grid line exist, then writes the header and all
        /// lines in one transaction. Details are replaced wholesale: all stored lines of this
        /// transaction are deleted and every grid row is inserted again, so a row removed from the
        /// grid disappears from the database.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) 
        {          
            #region Validation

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
            #endregion
        
            // The transaction is opened on the shared connection clsMain.CN before the try block,
            // so the catch blocks can roll it back.
            SqlTransaction sTran = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead); 

            try
            {
                #region Save to Database
               
                oTransHead = new Cls_TransHead();                    
                oTransDetail = new Cls_TransDetail();
                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());                
                oTransHead.TransType = TransType;
                oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                oTransHead.Notes = txtNotes.Text;
                oTransHead.TransDate = dtpDate.Text;
                oTransHead.TransHijriDate = txtDate.Text;
                // The header is saved before the details, inside the same transaction, so a
                // failure in any line rolls back the header too.
                oTransHead.Save(sTran);
                oTransDetail.TransType = TransType;
                oTransDetail.TransID = oTransHead.TransID;
                oTransDetail.StoreID = oTransHead.StoreID;
                oTransDetail.DeleteAll(sTran);
                // Rows are written in grid order; the serial stored for each line is the value in
                // column 0, not the row position.
                for (int i = 0; i <= dgv.Rows.Count - 1; i++)
                {
                    // Only the ID and quantity columns (0, 1, 3, 5, 6) are persisted; the name
                    // columns 2 and 4 are rebuilt from the IDs on the next load.
                    oTransDetail.Serial = clsMain.GetInteger(dgv.Rows[i].Cells[0].Value);
                    oTransDetail.ItemID = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
                    oTransDetail.UnitID = clsMain.GetInteger(dgv.Rows[i].Cells[3].Value);
                    oTransDetail.UnitQty = clsMain.GetFloat(dgv.Rows[i].Cells[5].Value);
                    oTransDetail.Qty = clsMain.GetFloat(dgv.Rows[i].Cells[6].Value);
                    oTransDetail.Save(sTran);
                }
                sTran.Commit();
                // After a commit, Clear empties the form, releases the lock and toggles back to
                // header mode.
                btnClear.PerformClick();

                #endregion
            } 
            catch (SqlException sex) 
            {
                // After a rollback the form stays in edit mode with the user's data, so the entry
                // can be corrected and saved again.
                if (sTran != null)
                {
                    sTran.Rollback(); 
                }

                switch (sex.Number) 
                {
                    // For 2627 the message tells the user that another record has the same serial
                    // or similar values.
                    case 2627:
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        {
                            MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        break;
                    // For 2601 the message reports a duplicate code or level, and focus goes back
                    // to the date field.
                    case 2601:
                        if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                        {
                            MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود قيد آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس القيد الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        }
                        else if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show("Sorry, there is a record has the same accountancy account's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        clsFunctions.SetControlFocus(dtpDate);
                        break;
                    default:
                        MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + sex.Number + "\n\rError source:  " + sex.Source + "\n\rError description:  " + sex.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK,MessageBoxIcon.Error);  // اثناء الحفظ : رسالة خطا
                        break;
                }
            } 
            catch (Exception ex) 
            {
                if (sTran != null)
                {
                    sTran.Rollback(); 
                }
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK,MessageBoxIcon.Error);  // اثناء الحفظ : رسالة خطا
            }
        }

        /// <summary>
        /// Needs a serial, then asks for confirmation and deletes the header and its detail lines
        /// in one transaction keyed by serial, TransType and store. On success the form is cleared
        /// back to header mode.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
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

            SqlTransaction sTran = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
            try
            {
                DialogResult result = DialogResult.Cancel;

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    result = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    result = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                if(result== DialogResult.Yes)
                {
                    oTransHead = new Cls_TransHead();                   
                    oTransDetail = new Cls_TransDetail();
                    oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());                    
                    oTransHead.TransType = TransType;
                    oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                    // The header is deleted before its lines; both run in the same transaction, so
                    // a failure in either rolls back both.
                    oTransHead.DeleteRecord(sTran);
                    oTransDetail.TransType = oTransHead.TransType;
                    oTransDetail.TransID = oTransHead.TransID;
                    oTransDetail.StoreID = oTransHead.StoreID;
                    oTransDetail.DeleteAll(sTran);
                }
                sTran.Commit();
                btnClear.PerformClick();
                
            }
            catch (SqlException se)
            {
                if (sTran != null)
                {
                    sTran.Rollback();
                }

                // For 547 the message says related records in other sections prevent the deletion;
                // it returns before the generic error box is shown.
                if (se.Number == 547)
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

                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + se.Number + "\n\rError source:  " + se.Source + "\n\rError description:  " + se.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                if (sTran != null)
                {
                    sTran.Rollback();
                }
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the editors and the grid, releases the section lock and toggles the mode. Save,
        /// Delete and Escape reach it only while in edit mode, so the toggle returns the form to
        /// header mode.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            cmbItems.SelectedIndex = -1;
            CmbUnit.SelectedIndex = -1;
            dgv.Rows.Clear();
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            SwitchingObjects();
            lblRowStatus.Text = "";
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// Opens the transaction named in txtSerial: checks that a serial is given, takes the
        /// section lock through ProtectRecord, then loads data with ViewData. If the lock is
        /// refused, focus returns to txtSerial and nothing is loaded.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            #region Validations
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
            if (!clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true))
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }
            #endregion

            if (ViewData() == false)
                return;

            // Sends Shift+Tab to move focus back one control, then sets focus on the date picker
            // explicitly.
            System.Windows.Forms.SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(dtpDate);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
      
        /// <summary>
        /// After confirmation, deletes all stored lines of the current transaction straight away,
        /// passing null rather than a transaction object, and empties the grid; this does not wait
        /// for Save.
        /// </summary>
        private void btnDeleteAllLines_Click(object sender, EventArgs e)
        {
            string s = "";
            DialogResult result;
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                s = "هل تريد بالفعل حذف كافة مكونات القيد الحالي ؟؟"; ;
                result = MessageBox.Show(s, "تأكيد حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                s = "Do you want to delete current entry's contents ??";
                result = MessageBox.Show(s, "Deletion Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            if (result == DialogResult.Yes)
            {
                oTransDetail = new Cls_TransDetail();
                oTransDetail.TransType = TransType;
                oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text.Trim());         
                oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                oTransDetail.DeleteAll(null);
                dgv.Rows.Clear();
            }
        }

        /// <summary>
        /// Moves the current line up by swapping cells 1 to 6 with the row above, while column 0
        /// stays, so serials keep their top-to-bottom order. Example: serial 1 item A and serial 2
        /// item B; Up on the second row gives serial 1 item B and serial 2 item A. Does nothing on
        /// the first row or with no current row.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (dgv.CurrentRow == null || dgv.CurrentRow.Index == 0)
            {
                return;
            }

            ArrayList CurrentValues = new ArrayList();
            ArrayList UpValues = new ArrayList();

            // Both rows are first copied as strings and blanked, then written crosswise in the
            // second loop; the swapped values end up as strings.
            for (int I = 0; I < 6; I++)
            {
                CurrentValues.Add(dgv.CurrentRow.Cells[I + 1].Value.ToString());
                dgv.CurrentRow.Cells[I + 1].Value = "";

                UpValues.Add(dgv.Rows[dgv.CurrentRow.Index - 1].Cells[I + 1].Value.ToString());
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[I + 1].Value = "";

            }

            for (int I = 0; I < 6; I++)
            {
                dgv.CurrentRow.Cells[I + 1].Value = UpValues[I];
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[I + 1].Value = CurrentValues[I];
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click: swaps cells 1 to 6 with the row below and leaves column 0 in
        /// place. Does nothing on the last row or with no current row.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (dgv.CurrentRow == null || dgv.CurrentRow.Index == dgv.Rows.Count - 1)
            {
                return;
            }

            ArrayList CurrentValues = new ArrayList();
            ArrayList DownValues = new ArrayList();

            for (int I = 0; I < 6; I++)
            {
                CurrentValues.Add(dgv.CurrentRow.Cells[I + 1].Value.ToString());
                dgv.CurrentRow.Cells[I + 1].Value = "";

                DownValues.Add(dgv.Rows[dgv.CurrentRow.Index + 1].Cells[I + 1].Value.ToString());
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[I + 1].Value = "";

            }

            for (int I = 0; I < 6; I++)
            {
                dgv.CurrentRow.Cells[I + 1].Value = DownValues[I];
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[I + 1].Value = CurrentValues[I];
            }
        }

        /// <summary>
        /// Inserts a row above the current one through the grid's own InsertRowAbove, and only when
        /// the grid already has rows.
        /// </summary>
        private void btnAddAbove_Click(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                dgv.InsertRowAbove();
            }
        }

        /// <summary>
        /// Maps combo index 0 to TransType 8 and index 1 to 9. Because TransType keys loading,
        /// saving, deleting, new serials and the F1 search filter, the type must be chosen before
        /// the serial is entered.
        /// </summary>
        private void cmb_SettlementType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_SettlementType.SelectedIndex == 0)
            {
                TransType = 8;
            }
            else if (cmb_SettlementType.SelectedIndex == 1)
            {
                TransType = 9;
            }
        }

        private void cmb_SettlementType_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode== Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void cmbStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        /// <summary>
        /// Each time focus enters txtSerial, the text is replaced by NewSerial for the current
        /// TransType and store, so the store and type must already be set. A serial typed before
        /// leaving and re-entering the box is overwritten.
        /// </summary>
        private void txtSerial_Enter(object sender, EventArgs e)
        {
            oTransHead = new Cls_TransHead();
            oTransHead.TransType = TransType;
            oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
            txtSerial.Text = oTransHead.NewSerial(null).Trim();
        }

        /// <summary>
        /// Enter suppresses the keystroke so the text box does not act on it, then opens the record
        /// through btnOkay. F1 opens a modal search on the header table filtered to the selected
        /// store and current TransType; cmbStore must have a selection because its value is read
        /// with ToString.
        /// </summary>
        private void txtSerial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                frmSearch frmSearch = new frmSearch(sender);

                frmSearch.TableName = TableName;
                frmSearch.SearchField = PKName;
                frmSearch.ReturnField = "";
                frmSearch.FilterField1 = "StoreID";
                frmSearch.FilterValue1 = cmbStore.SelectedValue.ToString().Trim();
                frmSearch.FilterField2 = "TransType";
                frmSearch.FilterValue2 = TransType.ToString();

                frmSearch.Text = "بحث حركات التسوية";
                frmSearch.ShowDialog();
            }
        }

        /// <summary>
        /// Together with the KeyPress and KeyUp handlers below, Enter moves focus to the next
        /// control while the key itself is kept from the date box.
        /// </summary>
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void cmbToStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;//Handles means handle the return key and prevents the sound

                return;

            }
        }

        private void txtDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void cmbItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void CmbUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        /// <summary>
        /// Sets a default unit quantity of 1 when a real unit row is selected and no quantity was
        /// typed; an existing quantity is kept.
        /// </summary>
        private void CmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView drv = CmbUnit.SelectedItem as DataRowView;

            if (drv != null && txtUnitQty.Text == "")
            {
                txtUnitQty.Text = "1";
            }
        }

        /// <summary>
        /// Loads the units of the chosen item. When the item has none, the unit combo is unbound,
        /// so its SelectedValue is null and txtUnitQty_KeyDown refuses to add the line.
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
                    CmbUnit.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                    CmbUnit.ValueMember = "UnitID";
                }
                else
                {
                    CmbUnit.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Enter commits the line being typed: it requires an item, a unit and a non-zero quantity,
        /// then either updates the selected row or appends a new one, and resets the editors for
        /// the next line.
        /// </summary>
        private void txtUnitQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (cmbItems.SelectedValue == null)
                {
                    MessageBox.Show("يجب اختيار الصنف أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cmbItems.Focus();
                    return;
                }

                if (CmbUnit.SelectedValue == null)
                {
                    MessageBox.Show("يجب اختيار وحدة الصنف أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    CmbUnit.Focus();
                    return;
                }

                if (clsMain.GetFloat(txtUnitQty.Text) == 0)
                {
                    MessageBox.Show("يجب ادخال كمية الوحدة أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtUnitQty.Focus();
                    return;
                }

                DataRowView drv = CmbUnit.SelectedItem as DataRowView;

                // Total quantity is the typed unit quantity times the second column of the
                // selected unit row from FillUnitsCombo; for example 3 units with 12 in that
                // column give 36.
                float totalQty = clsMain.GetFloat(txtUnitQty.Text) * clsMain.GetFloat(drv.Row[1]);

                if (dgv.Rows.Count >= 1)
                {
                    // A non-empty txtHiden means a grid row was picked through selection or a
                    // click, so that row is updated in place instead of a new one being added.
                    if (txtHiden.Text != "")
                    {
                        int rowIndex = dgv.CurrentCell.RowIndex;
                        dgv.Rows[rowIndex].Cells[1].Value = cmbItems.SelectedValue.ToString();
                        dgv.Rows[rowIndex].Cells[2].Value = cmbItems.Text;
                        dgv.Rows[rowIndex].Cells[3].Value = CmbUnit.SelectedValue.ToString();
                        dgv.Rows[rowIndex].Cells[4].Value = CmbUnit.Text;
                        dgv.Rows[rowIndex].Cells[5].Value = (txtUnitQty.Text);
                        dgv.Rows[rowIndex].Cells[6].Value = (totalQty);
                    }
                    else
                    {
                        // A new line gets the last row's serial plus one, for example 5 → 6; an
                        // empty grid starts at 1.
                        int NewSerial = clsMain.GetInteger(dgv.Rows[dgv.Rows.Count - 1].Cells[0].Value);
                        dgv.Rows.Add(NewSerial + 1, cmbItems.SelectedValue.ToString(), cmbItems.Text, CmbUnit.SelectedValue.ToString(), CmbUnit.Text, txtUnitQty.Text, totalQty.ToString());
                    }
                }
                else
                {
                    dgv.Rows.Add(1, cmbItems.SelectedValue.ToString(), cmbItems.Text, CmbUnit.SelectedValue.ToString(), CmbUnit.Text, txtUnitQty.Text, totalQty.ToString());
                }                                            

                // The item combo is rebound and set to index -1 so no item is selected; txtHiden
                // is emptied so the next Enter appends rather than updates.
                cmbItems.DataSource = null;
                cmbItems.DataSource = clsMainLogic.FillItemsCombo();
                cmbItems.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName";
                cmbItems.ValueMember = "ItemID";
                cmbItems.SelectedIndex = -1;
                CmbUnit.SelectedIndex = -1;
                txtUnitQty.Text = "";
                txtHiden.Text = string.Empty;
                cmbItems.Focus();
            }
        }

        /// <summary>
        /// When a row becomes selected, its values are copied back into the editors and its serial
        /// goes into txtHiden, so the next Enter in txtUnitQty updates that row. Units are reloaded
        /// for the row's item before the row's unit is selected, because the unit list depends on
        /// the item.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null && dgv.CurrentRow.Selected == true)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                CmbUnit.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
            }
        }

        /// <summary>
        /// Same loading as dgv_SelectionChanged, triggered by a click on a selected cell so
        /// clicking the current row again reloads it.
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.CurrentCell != null && dgv.CurrentCell.Selected == true)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                CmbUnit.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
            }
        }

        /// <summary>
        /// Same loading again when a cell is entered, but skipped while the current cell has
        /// uncommitted edits.
        /// </summary>
        private void dgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.CurrentCell.Selected == true && dgv.IsCurrentCellDirty == false)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                CmbUnit.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
            }
        }

        /// <summary>
        /// Enter in the notes box moves focus to the next control.
        /// </summary>
        private void txtNotes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }
    }
}
