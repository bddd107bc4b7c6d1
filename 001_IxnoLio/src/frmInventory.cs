/*
 * Runs a stock-count document form. The user picks a store and a document number, loads or starts
 * the document, fills a grid of counted items against their recorded balances, and then saves or
 * deletes it. ViewData loads a header and its detail rows into the grid. txtUnitQty_KeyDown adds
 * or updates grid rows from the line editor, and uses txtHiden as its add-or-update flag, which
 * the grid selection events set. btnSave_Click writes the header and replaces all detail rows in
 * one SQL transaction, and when settlement is ticked it first posts addition and issue
 * transactions through CreateSettlement. SwitchingObjects flips the form between its header-only
 * lookup state and its editing state, and txtFormMode holds Find, AddNew or Edit; grid cells 0 to
 * 8 are read by fixed index throughout.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace IxnoLio
{
    public partial class frmInventory : Form
    {
        //===============================================================
        #region // Variables Declaration

        const string TableName = "Inventory.InvHead";
        /// <summary>
        /// The F1 search dialog in txtSerial_KeyDown uses TableName as the table it searches and
        /// PKName as both its search field and its return field.
        /// </summary>
        const string PKName = "DocNo";

        /// <summary>
        /// Data objects shared by the handlers. ViewData, btnSave_Click, btnDelete_Click and
        /// txtSerial_Enter each build fresh instances before setting keys, so values from an
        /// earlier load don't leak into a later one.
        /// </summary>
        Cls_InvHead oInvHead;
        Cls_InvDetail oInvDetail;
        /// <summary>
        /// These two objects are set only inside CreateSettlement, which replaces them once for the
        /// addition transaction and again for the issue transaction.
        /// </summary>
        Cls_TransHead oTransHead;
        Cls_TransDetail oTransDetail;

        #endregion
        //===============================================================
        #region // ViewData Function
        private bool ViewData()
        {
            // Returns true when the lookup finishes, either by loading an existing document (Edit)
            // or by preparing a new one (AddNew). Returns false after any error, with the form put
            // back in its header-only state so another number can be tried.
            try
            {
                // Clear the grid first, so rows from a document viewed earlier don't mix with the
                // one being loaded.
                dgv.Rows.Clear();

                oInvHead = new Cls_InvHead();
                oInvDetail = new Cls_InvDetail();

                // The document key is the pair of store and document number. GetInteger turns the
                // combo value and the typed text into ints.
                oInvHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                oInvHead.DocNo = clsMain.GetInteger(txtDocNo.Text);

                // When Find reports a match, the lines below read the header's fields from
                // oInvHead.
                if (oInvHead.Find() == true)
                {
                    // Edit mode makes btnSave_Click and btnDelete_Click check the settlement IDs
                    // before they change anything.
                    txtFormMode.Text = "Edit";
                    dtpDate.Value = oInvHead.Date;

                    // The second date, kept as text in txtDate beside the date picker.
                    txtDate.Text = oInvHead.HijriDate;

                    opt_Settlement.Checked = oInvHead.Settlement;
                    // A transaction ID above 0 marks the document as settled. Once either ID is
                    // above 0, save and delete refuse to touch the document.
                    txtAdditionTransID.Text = oInvHead.AdditionTransID.ToString();
                    txtIssueTransID.Text = oInvHead.IssueTransID.ToString();
                    txtNotes.Text = oInvHead.Notes.Trim();

                    #region // Retrieve InvDetail Records

                    // Detail rows share the header's key, so one store/document pair selects every
                    // line of this document.
                    oInvDetail.StoreID = oInvHead.StoreID;
                    oInvDetail.DocNo = oInvHead.DocNo;

                    // After Find, each Retrieve call that returns true leaves one detail row's
                    // values in oInvDetail. The loop ends when Retrieve returns false.
                    if (oInvDetail.Find() == true)
                    {
                        while (oInvDetail.Retrieve() == true)
                        {
                            // Add an empty row, then fill it through the last index, Rows.Count -
                            // 1. Positions must match BuildGrid: 0 serial, 1 item id, 2 item name,
                            // 3 unit id, 4 unit name, 5 unit qty, 6 retail qty, 7 balance, 8
                            // difference.
                            dgv.Rows.Add();

                            // The detail record holds only IDs, so display names are looked up for
                            // each row.
                            string sItemName = clsMainLogic.GetItemName(oInvDetail.ItemID);
                            string sUnitName = clsMainLogic.GetUnitName(oInvDetail.UnitID);

                            dgv.SetCellText(dgv.Rows.Count - 1, 0, oInvDetail.Serial.ToString().Trim());
                            dgv.Rows[dgv.Rows.Count - 1].Cells[1].Value = oInvDetail.ItemID.ToString();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[2].Value = sItemName;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[3].Value = oInvDetail.UnitID.ToString();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[4].Value = sUnitName;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[5].Value = oInvDetail.UnitQty;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[6].Value = oInvDetail.Qty;
                            // Balance and difference are shown as they were saved with the
                            // document; they aren't recomputed from current stock.
                            dgv.Rows[dgv.Rows.Count - 1].Cells[7].Value = oInvDetail.BalanceQty;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[8].Value = oInvDetail.Difference;
                        }
                    }

                    #endregion

                    // ViewData is reached from btnOkay_Click, whose button the editing state
                    // disables, so this toggle moves the form into editing.
                    SwitchingObjects();
                }
                else
                {
                    // No header exists for this key, so a new document starts, dated now.
                    txtFormMode.Text = "AddNew";
                    dtpDate.Value = System.DateTime.Now;
                    SwitchingObjects();

                    oInvDetail = new Cls_InvDetail();

                    oInvDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                    oInvDetail.DocNo = clsMain.GetInteger(txtDocNo.Text);

                    // For a new document the cursor goes straight to its date.
                    clsFunctions.SetControlFocus(dtpDate);
                }

                return true;
            }
            catch (SqlException SQLErr)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " +
                                SQLErr.Number + "\n\rError source:  " + SQLErr.Source + "\n\rError description:  " +
                                SQLErr.Message.ToString(), "View Data - SQL Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Release the record lock that btnOkay_Click took through ProtectRecord before
                // calling ViewData, because the document won't be opened.
                clsFunctions.ClearMySectionNetworkProtector(this.Name);

                // Set the header-only state directly instead of calling SwitchingObjects, because
                // that method flips whatever the current state is.
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = false;
                pnlHead.Enabled = true;

                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;

                return false;
            }
            catch (Exception Err)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + Err.Source +
                                "\n\rError description:  " + Err.Message.ToString(), "View Data - SQL Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Same recovery as the SQL branch: free the lock and return to header-only lookup.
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
        #endregion
        //===============================================================
        #region // Building _ Customizing Grid Functions

        string[] ArabicGridHeaders = { "السيريال", "كود الصنف", "اسم الصنف", "كود الوحده ", "اسم الوحدة", "الرصيد الفعلي", "الرصيد الفعلي بوحدة التجزئة", "الرصيد الدفتري", "الفرق بالرصيد" };
        /// <summary>
        /// Three arrays run parallel with the header array above, one entry per column index:
        /// header text for each language, and each column's width as a percent of the grid width.
        /// The widths add up to 100, and the order must match the columns BuildGrid creates.
        /// </summary>
        string[] EnglishGridHeaders = { "Serial", "Item Code", "Item Name", "Unit Code", "Unit Name", "Unit Qty", "Qty", "Balance Qty", "Difference" };
        double[] GridSizes = { 10, 10, 25, 5, 15, 10, 5, 10, 10 };

        public frmInventory()
        {
            // The thread culture is set before InitializeComponent, so the controls, and every
            // later float.ToString in this form, format numbers and dates the Arabic (Egypt) or US
            // English way. The setting stays on the thread after this form closes.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                CultureInfo newCulture = new CultureInfo("ar-EG");
                System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
            }
            else
            {
                CultureInfo newCulture = new CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
            }

            InitializeComponent();
        }

        /// <summary>
        /// Creates the nine columns in the fixed order that every index-based cell access in this
        /// form relies on. Header texts stay blank here; CustomizeGrid fills them in.
        /// </summary>
        private void BuildGrid()
        {
            //=========   Serial
            DataGridViewTextBoxColumn dgvHColSerial = new DataGridViewTextBoxColumn();
            {
                dgvHColSerial.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHColSerial.Name = "Serial";
                dgvHColSerial.HeaderText = "";
                // Serial, ItemName, UnitName and UnitQty are built as read-only text columns. The
                // columns added by name below keep the grid's default editability.
                dgvHColSerial.ReadOnly = true;
            }
            dgv.Columns.Add(dgvHColSerial);
            dgvHColSerial.Dispose();

            //=========   ItemID
            dgv.Columns.Add("ItemID", "");

            //=========   ItemName
            DataGridViewTextBoxColumn dgvHColItemName = new DataGridViewTextBoxColumn();
            {
                dgvHColItemName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHColItemName.Name = "ItemName";
                dgvHColItemName.HeaderText = "";
                dgvHColItemName.ReadOnly = true;
            }
            dgv.Columns.Add(dgvHColItemName);
            dgvHColItemName.Dispose();

            //=========   UnitID
            dgv.Columns.Add("UnitID", "");

            //=========   UnitName
            DataGridViewTextBoxColumn dgvHColUnitName = new DataGridViewTextBoxColumn();
            {
                dgvHColUnitName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHColUnitName.Name = "UnitName";
                dgvHColUnitName.HeaderText = "";
                dgvHColUnitName.ReadOnly = true;
            }
            dgv.Columns.Add(dgvHColUnitName);
            dgvHColUnitName.Dispose();

            //=========   UnitQty
            DataGridViewTextBoxColumn dgvHColUnitQty = new DataGridViewTextBoxColumn();
            {
                dgvHColUnitQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvHColUnitQty.Name = "UnitQty";
                dgvHColUnitQty.HeaderText = "";
                dgvHColUnitQty.ReadOnly = true;
            }
            dgv.Columns.Add(dgvHColUnitQty);
            dgvHColUnitQty.Dispose();

            //=========   Qty
            dgv.Columns.Add("Qty", "");

            //==========   Balance Qty
            dgv.Columns.Add("BalanceQty", "");

            //==========   Difference
            dgv.Columns.Add("Difference", "");
            //=========================

            dgv.Columns["ItemID"].Visible = false;
            // Item ID, unit ID and retail quantity stay hidden but still hold the values that
            // btnSave_Click reads.
            dgv.Columns["UnitID"].Visible = false;
            dgv.Columns["Qty"].Visible = false;
        }

        /// <summary>
        /// Labels the columns and sizes them. It runs after BuildGrid at load, and again on F4.
        /// </summary>
        private void CustomizeGrid()
        {
            // With no columns yet there is nothing to label, so an early F4 does nothing.
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn oColumn in dgv.Columns)
                    {
                        // oColumn.Index picks the array entry, so every column index needs an
                        // entry in both the header array and GridSizes.
                        oColumn.HeaderText = ArabicGridHeaders[oColumn.Index];
                        // Width is a percent of the current grid width. In an 800-pixel grid, item
                        // name (25) gets 800 * 25 / 100 = 200 and unit code (5) gets 40. Hidden
                        // columns take 20 of the 100, so the visible ones fill about 80 percent.
                        oColumn.Width = (int)(dgv.Width * (GridSizes[oColumn.Index] / 100));
                    }
                }
                else
                {
                    foreach (DataGridViewColumn oColumn in dgv.Columns)
                    {
                        oColumn.HeaderText = EnglishGridHeaders[oColumn.Index];
                        oColumn.Width = (int)(dgv.Width * (GridSizes[oColumn.Index] / 100));
                    }
                }
            }
        }
        #endregion
        //===============================================================
        #region // Clear Functions

        private void ClearTextes()
        {
            // Empties each TextBox and SmartTextBox placed directly in the three panels. This
            // includes txtHiden, which puts the line editor back in add mode, and the settlement
            // ID boxes. pnlHead is left alone, so the document number and txtFormMode keep their
            // text.
            foreach (Control oControl in pnlDetails.Controls)
            {
                if (oControl is TextBox)
                {
                    oControl.Text = "";
                }
                else if (oControl is SmartTextBox.SmartTextBox)
                {
                    oControl.Text = "";
                }
            }
            // In the grid panel this clears the unit quantity, balance and difference boxes. The
            // combos aren't text boxes, so btnClear_Click resets them itself.
            foreach (Control oControl in pnlGrid.Controls)
            {
                if (oControl is TextBox)
                {
                    oControl.Text = "";
                }
                else if (oControl is SmartTextBox.SmartTextBox)
                {
                    oControl.Text = "";
                }
            }
            // This panel holds the notes and both settlement ID boxes.
            foreach (Control oControl in panel1.Controls)
            {
                if (oControl is TextBox)
                {
                    oControl.Text = "";
                }
                else if (oControl is SmartTextBox.SmartTextBox)
                {
                    oControl.Text = "";
                }
            }
        }

        /// <summary>
        /// Flips between two states, keyed on pnlDetails.Enabled. Header-only lookup turns on
        /// pnlHead and btnOkay; editing turns on the details, the grid, Save, Clear and Delete.
        /// Because it flips rather than sets, calls must alternate: ViewData enters editing and
        /// btnClear_Click leaves it.
        /// </summary>
        private void SwitchingObjects()
        {
            if (pnlDetails.Enabled == true)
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
        #endregion
        //===============================================================
        #region // Calculation Functions

        private void CalcDifference()
        {
            // Reads the line editor's item, unit and typed quantity and shows counted minus
            // recorded in retail units. Keystrokes, unit changes and item changes all call it.
            int iItemID = clsMain.GetInteger(cmbItems.SelectedValue);
            int iUnitID = clsMain.GetInteger(cmbUnit.SelectedValue);
            float fUnitQty = clsMain.GetFloat(txtUnitQty.Text);

            // GetRetailQty converts the typed quantity in the chosen unit into the item's retail
            // quantity, so it can be compared with the balance.
            float fQty = clsMainLogic.GetRetailQty(iItemID, iUnitID, fUnitQty, null);
            float fBalance = clsMain.GetFloat(txtBalanceQty.Text);

            // A positive result means more was counted than recorded, a negative one less. For
            // example, 24 counted against a balance of 20 gives 4, and against 30 gives -6.
            float fDifference = fQty - fBalance;
            txtDifference.Text = fDifference.ToString();
        }

        /// <summary>
        /// Posts stock corrections for a settled count, using the caller's transaction. One
        /// addition transaction (type 8) covers every row with a positive difference, and one issue
        /// transaction (type 9) covers every row with a negative one. Each transaction ID is
        /// written back to its box for the header to store.
        /// </summary>
        private void CreateSettlement(SqlTransaction trans)
        {
            bool bHasIncrease = false;
            bool bHasShortage = false;

            #region // Check the kinds of differences in grid

            // One pass finds whether any row is above zero and any is below. The breaks stop the
            // scan once both kinds have been seen. Rows with a difference of exactly 0 set neither
            // flag, and if every row is 0 nothing is posted.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                float fDifference = clsMain.GetFloat(dgv.Rows[i].Cells[8].Value);

                if (fDifference > 0)
                {
                    bHasIncrease = true;
                    if (bHasShortage) break;
                }

                if (fDifference < 0)
                {
                    bHasShortage = true;
                    if (bHasIncrease) break;
                }
            }

            #endregion
            //---------------
            #region // Addition settlement for increase

            if (bHasIncrease)
            {
                // Increase: one transaction header plus one detail line for each row with a
                // positive difference.
                oTransHead = new Cls_TransHead();
                oTransDetail = new Cls_TransDetail();

                oTransHead.TransType = oTransDetail.TransType = 8;
                oTransHead.StoreID = oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                // NewSerial runs inside the same transaction. The new ID goes into
                // txtAdditionTransID because btnSave_Click copies that box into the header's
                // AdditionTransID right after this method returns.
                oTransHead.TransID = oTransDetail.TransID = clsMain.GetInteger(oTransHead.NewSerial(trans));
                txtAdditionTransID.Text = oTransHead.TransID.ToString();

                // Both dates are copied as text from the form's date controls.
                oTransHead.TransDate = dtpDate.Text;
                oTransHead.TransHijriDate = txtDate.Text;
                oTransHead.Notes = "حركة تسوية بالزيادة لسند الجرد رقم : " + txtDocNo.Text;

                // Detail lines are written only when the header save reports success.
                if (oTransHead.Save(trans))
                {
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        float fDifference = clsMain.GetFloat(dgv.Rows[i].Cells[8].Value);

                        if (fDifference > 0)
                        {
                            // Serial is the grid position plus 1, not the grid's serial cell, so
                            // skipped rows leave gaps. Differences of 3, 0 and 2 produce serials 1
                            // and 3.
                            oTransDetail.Serial = i + 1;
                            oTransDetail.ItemID = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
                            // Lines are posted in the item's retail unit, the same unit the
                            // difference was computed in.
                            oTransDetail.UnitID = clsMainLogic.GetRetailUnitID(oTransDetail.ItemID, trans);
                            // One oTransDetail instance is reused; each row overwrites Serial,
                            // ItemID, UnitID and both quantities before Save.
                            oTransDetail.UnitQty = oTransDetail.Qty = fDifference;
                            oTransDetail.Save(trans);
                        }
                    }
                }
            }

            #endregion
            //---------------
            #region // Issue settlement for shortage

            if (bHasShortage)
            {
                // Shortage: the same steps with type 9, and the ID goes into txtIssueTransID.
                oTransHead = new Cls_TransHead();
                oTransDetail = new Cls_TransDetail();

                oTransHead.TransType = oTransDetail.TransType = 9;
                oTransHead.StoreID = oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                oTransHead.TransID = oTransDetail.TransID = clsMain.GetInteger(oTransHead.NewSerial(trans));
                txtIssueTransID.Text = oTransHead.TransID.ToString();

                oTransHead.TransDate = dtpDate.Text;
                oTransHead.TransHijriDate = txtDate.Text;
                oTransHead.Notes = "حركة تسوية بالعجز لسند الجرد رقم : " + txtDocNo.Text;

                if (oTransHead.Save(trans))
                {
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        float fDifference = clsMain.GetFloat(dgv.Rows[i].Cells[8].Value);

                        if (fDifference < 0)
                        {
                            oTransDetail.Serial = i + 1;
                            oTransDetail.ItemID = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
                            oTransDetail.UnitID = clsMainLogic.GetRetailUnitID(oTransDetail.ItemID, trans);
                            // Differences are negative here, so negating them posts a positive
                            // quantity: -6 becomes 6.
                            oTransDetail.UnitQty = oTransDetail.Qty = -fDifference;
                            oTransDetail.Save(trans);
                        }
                    }
                }
            }

            #endregion
        }
        #endregion
        //===============================================================
        #region Form Events
        private void frmInventory_Load(object sender, EventArgs e)
        {
            // Window title, banner and tooltip titles follow the system language.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "جرد المخازن";
                lblTitle.Text = this.Text;

                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";

                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "معلومة";
            }
            else
            {
                this.Text = "Inventory";
                lblTitle.Text = this.Text;

                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";

                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "Info";

            }

            // Start in lookup: only the header is usable until a document is opened.
            pnlHead.Enabled = true;
            pnlGrid.Enabled = false;

            #region // Fill Combo Boxes

            // Stores are listed by their name in the current language, with StoreID as the value.
            clsFunctions.FillComboBox(ref cmbStore, "Inventory.Stores",
                            ((clsMain.SystemLanguage == clsMain.Langs.Arabic)
                            ? "StoreArabicName" : "StoreEnglishName"),
                            "StoreID");
            // Selecting the first store makes cmbStore.SelectedValue available before txtDocNo
            // gets focus and txtSerial_Enter asks for a new number for that store. The store list
            // must not be empty for index 0 to exist.
            cmbStore.SelectedIndex = 0;

            cmbItems.DataSource = clsMainLogic.FillItemsCombo();
            cmbItems.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                                     ? "ItemArabicName" : "ItemEnglishName";
            cmbItems.ValueMember = "ItemID";
            // Index -1 leaves the item picker empty, so the line editor starts blank.
            cmbItems.SelectedIndex = -1;

            #endregion

            // BuildGrid must run before CustomizeGrid, because CustomizeGrid only labels and sizes
            // columns that already exist.
            BuildGrid();
            CustomizeGrid();

            // Focusing txtDocNo fires txtSerial_Enter, which fills in the next document number.
            clsFunctions.SetControlFocus(txtDocNo);

            // Find marks the form as waiting for a lookup; ViewData later changes it to Edit or
            // AddNew.
            txtFormMode.Text = "Find";
        }

        private void frmInventory_FormClosing(object sender, FormClosingEventArgs  e)
        {
            // btnSave is enabled only in the editing state, when a document is open and its lock
            // is held.
            if (btnSave.Enabled == true)
            {
                System.Windows.Forms.DialogResult iRes;
                iRes = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1,
                                                (MessageBoxOptions)(MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)
                                               );

                if (iRes == DialogResult.Yes)
                {
                    // Free the record lock before the form closes.
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);

                    // Drop the main form's reference to this instance.
                    MDI_MainForm.Inventory = null;
                }
                else
                {
                    // Cancelling the close keeps the form open and still editing.
                    e.Cancel = true;
                }
            }
            else
            {
                // No document is open, so the form closes without asking.
                MDI_MainForm.Inventory = null;
            }
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form before the focused control handles
        /// them.
        /// </summary>
        private void frmInventory_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:   // Esc
                    // Esc leaves the document when one is open; otherwise it closes the form.
                    if (btnClear.Enabled == true)
                    {
                        btnClear.PerformClick();
                    }
                    else
                    {
                        btnExit.PerformClick();
                    }
                    break;
                case Keys.F2:   // F2
                    if (btnSave.Enabled == true)
                        btnSave.PerformClick();
                    break;
                case Keys.F5:   // F5
                    if (btnOkay.Enabled == true)
                        btnOkay.PerformClick();
                    break;
                case Keys.F4:   // F4
                    // F4 recomputes column widths, for example after the grid has been resized.
                    CustomizeGrid();
                    break;
                case Keys.F6:   // F6
                    if (btnDelete.Enabled == true)
                        btnDelete.PerformClick();
                    break;
            }
        }

        #endregion
        //===============================================================
        #region Buttons Events

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A loaded document that already has addition or issue transactions can't be saved
            // again. This also keeps CreateSettlement from posting a second time.
            if (txtFormMode.Text == "Edit")
            {
                if (clsMain.GetInteger(txtAdditionTransID.Text) > 0 || clsMain.GetInteger(txtIssueTransID.Text) > 0)
                {
                    MessageBox.Show("عفواً ... سند الجرد الحالي تم إجراء عمليات تسوية عليه ولا يمكن تعديله أو حذفه", "Diamond ERP",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }
            }
            #region // Check Null Values

            // A document number is required; it becomes part of the header key.
            if (txtDocNo.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة رقم السند.", "قيمة فارغة",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            (MessageBoxOptions)(MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)
                            );
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Doc No.", "Null value",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // A document with no lines can't be saved.
            if (dgv.Rows.Count == 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكنك الحفظ لأن السند  الحالي لا يحتوي على أصناف.", "قيمة فارغة",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            (MessageBoxOptions)(MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)
                            );
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, the current Order  has no items. So, you can not save it.", "Null value",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            #endregion

            //---------------------------------------------------------------

            SqlTransaction trans = clsMain.CN.BeginTransaction(System.Data.IsolationLevel.RepeatableRead);

            // Everything below runs in one RepeatableRead transaction on clsMain.CN, so the
            // settlement transactions, the header and the detail rows commit or roll back
            // together.
            try
            {
                oInvHead = new Cls_InvHead();
                oInvDetail = new Cls_InvDetail();

                // Settlement runs first because it fills txtAdditionTransID and txtIssueTransID,
                // which the header reads a few lines below. In the other order, the header would
                // store empty IDs.
                if (opt_Settlement.Checked == true)
                {
                    CreateSettlement(trans);
                }

                oInvHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                oInvHead.DocNo = clsMain.GetInteger(txtDocNo.Text.Trim());
                // dtpDate supplies the typed date value; txtDate supplies the second date as text.
                oInvHead.Date = dtpDate.Value;
                oInvHead.HijriDate = txtDate.Text;
                oInvHead.Settlement = opt_Settlement.Checked;
                oInvHead.AdditionTransID = clsMain.GetInteger(txtAdditionTransID.Text);
                oInvHead.IssueTransID = clsMain.GetInteger(txtIssueTransID.Text);
                oInvHead.Notes = txtNotes.Text;
                // The header records the signed-in user.
                oInvHead.UserID = clsMain.SystemUserID;
                oInvHead.Save(trans);

                oInvDetail.StoreID = oInvHead.StoreID;
                oInvDetail.DocNo = oInvHead.DocNo;
                // Every stored detail row for this key is deleted, then each grid row is inserted
                // again. The saved lines therefore match the grid exactly, including removals and
                // any reordering done with Up and Down.
                oInvDetail.DeleteAll(trans);
                for (int i = 0; i <= dgv.Rows.Count - 1; i++)
                {
                    // Line serial comes from grid column 0, which stays fixed to its position when
                    // rows are swapped.
                    oInvDetail.Serial = clsMain.GetInteger(dgv.Rows[i].Cells[0].Value);
                    oInvDetail.ItemID = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
                    oInvDetail.UnitID = clsMain.GetInteger(dgv.Rows[i].Cells[3].Value);
                    oInvDetail.UnitQty = clsMain.GetFloat(dgv.Rows[i].Cells[5].Value);
                    oInvDetail.Qty = clsMain.GetFloat(dgv.Rows[i].Cells[6].Value);
                    oInvDetail.BalanceQty = clsMain.GetFloat(dgv.Rows[i].Cells[7].Value);
                    oInvDetail.Difference = clsMain.GetFloat(dgv.Rows[i].Cells[8].Value);
                    oInvDetail.Save(trans);
                }

                // After commit, btnClear returns the form to lookup and releases the record lock.
                trans.Commit();

                // Clears all data
                btnClear.PerformClick();
            }
            catch (SqlException SQLErr)
            {
                // Roll back, so no partial settlement, header or detail writes remain.
                if (trans != null)
                {
                    trans.Rollback();
                }

                // SQL Server error 2627 is a primary key or unique constraint violation, here most
                // likely the same store and document number saved twice.
                if (SQLErr.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            (MessageBoxOptions)(MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)
                            );
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    return;
                }

                // SQL Server error 2601 is a duplicate key in a unique index. Focus goes back to
                // the date.
                if (SQLErr.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود قيد آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس القيد الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            (MessageBoxOptions)(MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)
                            );
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, there is a record has the same accountancy account's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    clsFunctions.SetControlFocus(dtpDate);

                    return;
                }

                // Any other SQL error is shown with its number and text. The form stays in editing
                // so the user can retry.
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " +
                                SQLErr.Number + "\n\rError source:  " + SQLErr.Source + "\n\rError description:  " +
                                SQLErr.Message.ToString(), "Save Data - SQL Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception Err)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }

                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + Err.Source +
                                "\n\rError description:  " + Err.Message.ToString(), "Save Data - General Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
        }

        /// <summary>
        /// Deletes the open document's detail rows and then its header in one transaction, after a
        /// confirmation prompt.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            #region // Check Null Values

            // Settled documents can't be deleted, the same rule btnSave_Click applies.
            if (txtFormMode.Text == "Edit")
            {
                if (clsMain.GetInteger(txtAdditionTransID.Text) > 0 || clsMain.GetInteger(txtIssueTransID.Text) > 0)
                {
                    MessageBox.Show("عفواً ... سند الجرد الحالي تم إجراء عمليات تسوية عليه ولا يمكن تعديله أو حذفه", "Diamond ERP",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

                }
            }
            if (txtDocNo.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة رقم السند.", "قيمة فارغة",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)(MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)
                            );
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write Doc No", "Null value",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Return to the number box so a number can be typed.
                clsFunctions.SetControlFocus(txtDocNo);

                return;
            }

            #endregion

            //---------------------------------------------------------------

            SqlTransaction trans = clsMain.CN.BeginTransaction(System.Data.IsolationLevel.RepeatableRead);

            // The confirmation is asked after the transaction has started, so a No answer must
            // roll it back, as the else branch does.
            try
            {
                System.Windows.Forms.DialogResult iRes = System.Windows.Forms.DialogResult.Cancel;

                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    iRes = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            (MessageBoxOptions)(MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)
                            );
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    iRes = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??",
                                                                "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                                                MessageBoxDefaultButton.Button1);
                }

                if (iRes == DialogResult.Yes)
                {
                    oInvHead = new Cls_InvHead();
                    oInvDetail = new Cls_InvDetail();

                    // The chained assignments give header and details the same key.
                    oInvHead.StoreID = oInvDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                    oInvHead.DocNo = oInvDetail.DocNo = clsMain.GetInteger(txtDocNo.Text.Trim());

                    // Details are deleted first, and the header only if DeleteAll reports success.
                    // The transaction commits in either case.
                    if (oInvDetail.DeleteAll(trans))
                    {
                        oInvHead.DeleteRecord(trans);
                    }

                    trans.Commit();

                    // Clears all data
                    btnClear.PerformClick();
                }
                else
                {
                    // The user declined, so the unused transaction is rolled back and the document
                    // stays open.
                    trans.Rollback();
                }
            }
            catch (SqlException SQLErr)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }

                // SQL Server error 547 is a constraint conflict, such as another table's foreign
                // key still pointing at this record.
                if (SQLErr.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1,
                                        (MessageBoxOptions)(MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)
                                       );
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you can not delete this record because it has some related records.",
                                        "Error while deleting - Related records",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                    }
                    return;
                }

                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " +
                                SQLErr.Number + "\n\rError source:  " + SQLErr.Source + "\n\rError description:  " +
                                SQLErr.Message.ToString(), "Delete Data - SQL Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception Err)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }

                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + Err.Source +
                                "\n\rError description:  " + Err.Message.ToString(), "Delete Data - General Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
        }

        /// <summary>
        /// Ends editing: empties the editor and grid, releases the lock and returns to lookup.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            // The combos aren't covered by ClearTextes, so they are reset here.
            cmbItems.SelectedIndex = -1;
            cmbUnit.SelectedIndex = -1;
            txtAdditionTransID.Text = "";
            txtIssueTransID.Text = "";
            dgv.Rows.Clear();

            // Free the record lock that btnOkay_Click took.
            clsFunctions.ClearMySectionNetworkProtector(this.Name);

            // btnClear is enabled only in the editing state, so this toggle brings the form back
            // to header-only lookup.
            SwitchingObjects();
            lblRowStatus.Text = "";
            clsFunctions.SetControlFocus(txtDocNo);

            // Find ends the Edit or AddNew mode, so the settlement check in save and delete no
            // longer applies.
            txtFormMode.Text = "Find";
        }

        /// <summary>
        /// Opens the document whose number is typed: it checks the number, takes the record lock,
        /// then loads or starts the document.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            #region // Check Null Values

            if (txtDocNo.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            (MessageBoxOptions)(MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading)
                            );
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            #endregion

            // ... Check for record whether has another user is using or not
            if (!clsFunctions.ProtectRecord(this.Name, txtDocNo.Text, true))
            {
                // The lock was refused, so the form stays on the number box and no data is loaded.
                clsFunctions.SetControlFocus(txtDocNo);
                return;
            }

            //---------------------------------------------------------------

            if (ViewData() == false) return;

            // ViewData has already switched the form to editing; a Shift+Tab keystroke is queued,
            // then focus is set to the date.
            System.Windows.Forms.SendKeys.Send("+{TAB}");

            clsFunctions.SetControlFocus(dtpDate);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        //===============================================================
        #region // Buttons Functions

        private void btnDeleteAllLines_Click(object sender, EventArgs e)
        {
            // Removes every line of the current document after confirmation.
            string sMsg = "";
            System.Windows.Forms.DialogResult iRes;

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                sMsg = "هل تريد بالفعل حذف كافة مكونات القيد الحالي ؟؟";
                iRes = MessageBox.Show(sMsg, "تأكيد حذف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
            }
            else
            {
                sMsg = "Do you want to delete current entry's contents ??";
                iRes = MessageBox.Show(sMsg, "Deletion Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            if (iRes == DialogResult.Yes)
            {
                // The stored detail rows are deleted at once, outside any transaction (null),
                // without waiting for Save. The header stays, and the grid is emptied to match.
                oInvDetail = new Cls_InvDetail();
                oInvDetail.DocNo = clsMain.GetInteger(txtDocNo.Text.Trim());
                oInvDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                oInvDetail.DeleteAll(null);

                dgv.Rows.Clear();
            }
        }
        //-------------------------------------------
        private void btnUp_Click(object sender, EventArgs e)
        {
            //Temp1: To hold : the currently selected Row
            //Temp2: To hold : the previous Row

            if (dgv.CurrentRow == null || dgv.CurrentRow.Index == 0)
                return; // Can't move up any more

            // Each list holds one row's cells 1 to 8 while the two rows are overwritten.
            System.Collections.ArrayList tmp1 = new System.Collections.ArrayList();
            System.Collections.ArrayList tmp2 = new System.Collections.ArrayList();

            // Swaps cells 1 to 8 (item id through difference) between the current row and the one
            // above. Column 0 stays, so each position keeps its serial.
            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                // Cells are copied as strings, so numbers come back as text. btnSave_Click reads
                // them through GetInteger and GetFloat, so this doesn't change what is saved.
                tmp1.Add(dgv.CurrentRow.Cells[i + 1].Value.ToString());
                dgv.CurrentRow.Cells[i + 1].Value = "";
                tmp2.Add(dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i + 1].Value.ToString());
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i + 1].Value = "";
            }

            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                // The current row itself stays at the same index, so the selection doesn't follow
                // the moved data, and a second click swaps the same two rows back.
                dgv.CurrentRow.Cells[i + 1].Value = tmp2[i];
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i + 1].Value = tmp1[i];
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click: swaps cells 1 to 8 with the row below, and each position keeps
        /// its serial.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            //Temp1: To hold : the currently selected Row
            //Temp2: To hold : the next Row

            if (dgv.CurrentRow == null || dgv.CurrentRow.Index == dgv.Rows.Count - 1)
                return; // Can't move down any more

            System.Collections.ArrayList tmp1 = new System.Collections.ArrayList();
            System.Collections.ArrayList tmp2 = new System.Collections.ArrayList();

            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                // Index + 1 is the row below. The guard above ensures that row exists.
                tmp1.Add(dgv.CurrentRow.Cells[i + 1].Value.ToString());
                dgv.CurrentRow.Cells[i + 1].Value = "";
                tmp2.Add(dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value.ToString());
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value = "";
            }

            for (int i = 0; i < dgv.ColumnCount - 1; i++)
            {
                dgv.CurrentRow.Cells[i + 1].Value = tmp2[i];
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i + 1].Value = tmp1[i];
            }
        }

        /// <summary>
        /// Only inserts when the grid already has a row to insert above.
        /// </summary>
        private void btnAddAbove_Click(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                dgv.InsertRowAbove();
            }
        }
        #endregion
        //===============================================================
        #region // Controls Events
        private void cmbStore_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next field, like Tab.
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }
        //=============================================
        private void txtSerial_Enter(object sender, EventArgs e)
        {
            // Runs each time the number box gains focus and overwrites it with the next number for
            // the selected store. An existing document's number has to be typed or picked with F1
            // after focus arrives.
            oInvHead = new Cls_InvHead();

            oInvHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
            txtDocNo.Text = oInvHead.NewSerial().Trim();
        }

        private void txtSerial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter is swallowed by the box and triggers the lookup.
                e.SuppressKeyPress = true;
                btnOkay.PerformClick();
            }

            if (e.KeyCode == Keys.F1)
            {
                // F1 opens a search over the inventory headers, filtered to the selected store,
                // and is given the number box as sender.
                frmSearch frmShow = new frmSearch(sender);

                frmShow.TableName = TableName;
                frmShow.SearchField = PKName;
                frmShow.ReturnField = PKName;
                frmShow.FilterField1 = "StoreID";
                // A store must be selected, because its value is converted to text here.
                frmShow.FilterValue1 = cmbStore.SelectedValue.ToString().Trim();
                frmShow.Text = "بحث سندات الجرد";
                frmShow.ShowDialog();
            }
        }
        //=============================================
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves on from the date.
                clsFunctions.MoveNext();
            }
        }

        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. Marking it handled stops the masked box from also processing
            // the key that KeyDown used to move focus.
            if (e.KeyChar == Convert.ToChar(13))
            {
                e.Handled = true;
            }
        }

        private void txtDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Also suppress Enter on key-up, so the date box doesn't act on it again.
                e.SuppressKeyPress = true;
            }
        }
        //=============================================
        private void cmbItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in either combo moves on through the line editor.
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

        private void CmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is a DataRowView only while a row of the bound unit table is selected.
            // When the list is unbound or nothing is selected, it is null and nothing happens.
            DataRowView drv = cmbUnit.SelectedItem as DataRowView;
            if (drv != null)
            {
                // An empty quantity defaults to 1. Setting the text fires txtUnitQty_TextChanged,
                // which also runs CalcDifference.
                if (txtUnitQty.Text == "")
                {
                    txtUnitQty.Text = "1";
                }

                CalcDifference();
            }
        }

        private void cmbItems_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only when the user picks an item, not when code sets
            // SelectedValue, so the grid handlers below don't trigger it.
            if (cmbItems.SelectedValue != null)
            {
                DataTable dt = new DataTable();

                // FillUnitsCombo returns the item's units as a table; the empty DataTable created
                // just above is discarded.
                dt = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());

                if (dt.Rows.Count > 0)
                {
                    cmbUnit.DataSource = dt;
                    // Preselect the first unit so the line can be entered at once.
                    cmbUnit.SelectedIndex = 0;
                    cmbUnit.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                                            ? "UnitArabicName" : "UnitEnglishName";
                    cmbUnit.ValueMember = "UnitID";
                }
                else
                {
                    // An item with no units leaves the unit list unbound, so txtUnitQty_KeyDown
                    // will refuse the line until a unit exists.
                    cmbUnit.DataSource = null;
                }

                // The recorded stock of this item in the selected store, in the same retail units
                // CalcDifference uses.
                txtBalanceQty.Text = clsMainLogic.GetItemBalance(
                                        clsMain.GetInteger(cmbItems.SelectedValue),
                                        clsMain.GetInteger(cmbStore.SelectedValue)).ToString();

                CalcDifference();
            }
        }
        #endregion
        //===============================================================
        #region // grid functions

        private void txtUnitQty_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the line editor into the grid. An empty txtHiden adds a new row; a
            // non-empty one, set by the grid selection handlers, updates the current row.
            int iItemID;
            int iCheckID;

            if (e.KeyData == Keys.Return)
            {
                if (cmbItems.SelectedValue == null)
                {
                    MessageBox.Show("يجب اختيار الصنف أولاً", "قيمة فارغة",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbItems.Focus();
                    return;
                }

                // The duplicate check runs only when adding, so each item appears at most once
                // among added lines.
                if (txtHiden.Text == "")
                {
                    iItemID = clsMain.GetInteger(cmbItems.SelectedValue);

                    #region // To not repeat the Item in grid

                    // Scan column 1, the hidden item ID, of every row for the chosen item.
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        iCheckID = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);

                        if (iCheckID == iItemID)
                        {
                            MessageBox.Show("هذا الصنف مضاف بالجدول ، ولا يمكن إضافته مرة أخري", "صنف مكرر",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            cmbItems.Focus();
                            return;
                        }
                    }

                    #endregion
                }

                // A unit is required, because the retail quantity needs the unit row's factor.
                if (cmbUnit.SelectedValue == null)
                {
                    MessageBox.Show("يجب اختيار وحدة الصنف أولاً", "قيمة فارغة",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbUnit.Focus();
                    return;
                }

                #region // Get Retail Qty

                // Retail quantity is the typed quantity times column 1 of the selected unit row.
                // For example, 2 units with a factor of 12 give 24; against a balance of 20 the
                // difference is 4.
                DataRowView drv = cmbUnit.SelectedItem as DataRowView;
                float fQty = clsMain.GetFloat(txtUnitQty.Text) * clsMain.GetFloat(drv.Row[1]);

                #endregion
                //---------------
                #region // Get Item Balance

                float fBalance = clsMainLogic.GetItemBalance(clsMain.GetInteger(cmbItems.SelectedValue),
                                                            clsMain.GetInteger(cmbStore.SelectedValue));

                #endregion
                //---------------
                #region // Calc Difference

                float fDifference = fQty - fBalance;
                #endregion
                //---------------

                if (dgv.Rows.Count >= 1)
                {
                    // Update: write into the current cell's row, which the selection handlers
                    // loaded into the editor.
                    if (txtHiden.Text != "")   // updating
                    {
                        int iRow = dgv.CurrentCell.RowIndex;

                        dgv.Rows[iRow].Cells[1].Value = cmbItems.SelectedValue.ToString();
                        dgv.Rows[iRow].Cells[2].Value = cmbItems.Text;
                        dgv.Rows[iRow].Cells[3].Value = cmbUnit.SelectedValue.ToString();
                        dgv.Rows[iRow].Cells[4].Value = cmbUnit.Text;
                        dgv.Rows[iRow].Cells[5].Value = txtUnitQty.Text;
                        dgv.Rows[iRow].Cells[6].Value = fQty;
                        dgv.Rows[iRow].Cells[7].Value = fBalance;
                        dgv.Rows[iRow].Cells[8].Value = fDifference;
                    }
                    else    // adding new line
                    {
                        // The new serial is the last row's serial plus 1, so after 1, 2 and 5
                        // comes 6.
                        int iSerial = clsMain.GetInteger(dgv.Rows[dgv.Rows.Count - 1].Cells[0].Value);
                        dgv.Rows.Add(iSerial + 1,
                                    cmbItems.SelectedValue.ToString(),
                                    cmbItems.Text,
                                    cmbUnit.SelectedValue.ToString(),
                                    cmbUnit.Text,
                                    txtUnitQty.Text,
                                    fQty.ToString(),
                                    fBalance.ToString(),
                                    fDifference.ToString());
                    }
                }
                else    // adding new line
                {
                    // The first line of an empty grid gets serial 1.
                    dgv.Rows.Add(1,
                                cmbItems.SelectedValue.ToString(),
                                cmbItems.Text,
                                cmbUnit.SelectedValue.ToString(),
                                cmbUnit.Text,
                                txtUnitQty.Text,
                                fQty.ToString(),
                                fBalance.ToString(),
                                fDifference.ToString());
                }
                // The item list is rebound from scratch, with DataSource set to null first.
                // Resetting every editor box and txtHiden returns the editor to add mode for the
                // next line.
                cmbItems.DataSource = null;
                cmbItems.DataSource = clsMainLogic.FillItemsCombo();
                cmbItems.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                                         ? "ItemArabicName" : "ItemEnglishName";
                cmbItems.ValueMember = "ItemID";
                cmbItems.SelectedIndex = -1;
                cmbUnit.SelectedIndex = -1;
                txtBalanceQty.Text = "";
                txtUnitQty.Text = "";
                txtDifference.Text = "";
                txtHiden.Text = "";

                // Focus returns to the item picker, ready for the next line.
                cmbItems.Focus();
            }
        }

        /// <summary>
        /// When the user selects a row, its values are loaded into the line editor. txtHiden gets
        /// the row's serial, which switches txtUnitQty_KeyDown to update mode.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null && dgv.CurrentRow.Selected)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                // Setting cmbItems.SelectedValue in code doesn't raise SelectionChangeCommitted,
                // so the item's units are rebound here directly.
                cmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                cmbUnit.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                                        ? "UnitArabicName" : "UnitEnglishName";
                cmbUnit.ValueMember = "UnitID";
                // Select the unit saved on the row, once the list holds that item's units.
                cmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                // Setting the quantity fires CalcDifference while the balance box still shows the
                // old value. The last line then restores the row's saved difference, so the order
                // of these three lines decides what ends up displayed.
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtBalanceQty.Text = dgv.CurrentRow.Cells[7].Value.ToString();
                txtDifference.Text = dgv.CurrentRow.Cells[8].Value.ToString();
            }
        }

        /// <summary>
        /// Same loading as dgv_SelectionChanged, on a click, so clicking the row that is already
        /// current reloads it too.
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.CurrentCell != null && dgv.CurrentCell.Selected)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                cmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                cmbUnit.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                                        ? "UnitArabicName" : "UnitEnglishName";
                cmbUnit.ValueMember = "UnitID";
                cmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtBalanceQty.Text = dgv.CurrentRow.Cells[7].Value.ToString();
                txtDifference.Text = dgv.CurrentRow.Cells[8].Value.ToString();
            }
        }

        /// <summary>
        /// Same loading on cell entry, skipped while the current cell has uncommitted edits, so
        /// text being typed in an editable cell isn't overwritten.
        /// </summary>
        private void dgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.CurrentCell.Selected && !dgv.IsCurrentCellDirty)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                cmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                cmbUnit.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                                        ? "UnitArabicName" : "UnitEnglishName";
                cmbUnit.ValueMember = "UnitID";
                cmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
                txtBalanceQty.Text = dgv.CurrentRow.Cells[7].Value.ToString();
                txtDifference.Text = dgv.CurrentRow.Cells[8].Value.ToString();
            }
        }
        #endregion
        //====================================================
        #region // Change Events

        private void txtNotes_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter leaves the notes box for the next field.
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        private void txtUnitQty_TextChanged(object sender, EventArgs e)
        {
            // Every change to the quantity, including changes made in code, recomputes the
            // displayed difference.
            CalcDifference();
        }
        #endregion

    }
}
