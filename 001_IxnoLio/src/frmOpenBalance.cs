/*
 * Edits opening-balance transactions of one fixed type for a chosen store: a header holding the
 * date, the text of a second date box and notes, plus detail lines of item, unit, unit quantity
 * and total quantity. The form has two modes, and SwitchingObjects moves between them. In header
 * mode the user picks a serial and a store, and Okay loads the record through ViewData; in edit
 * mode the details and grid are enabled and Save, Clear and Delete work. Lines are built in the
 * item, unit and quantity editors and added to the grid on Enter, and selecting a row copies it
 * back into those editors. Save writes the header, deletes all stored lines and re-inserts every
 * grid row in one transaction, then clears the form back to header mode.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace IxnoLio
{
    public partial class frmOpenBalance : Form
    {
        /// <summary>
        /// Table searched by the F1 lookup on the serial box; PKName is both the field searched and
        /// the field returned to the box.
        /// </summary>
        private const string TableName = "Inventory.TransHead";
        private const string PKName = "TransID";
        /// <summary>
        /// Every read, write, delete and new-serial request on this form is filtered by this
        /// transaction type, so records of other types with the same serial and store are never
        /// touched here.
        /// </summary>
        private static int TransType = 5;
        /// <summary>
        /// Header and detail objects are recreated by each load, save, delete or new-serial request
        /// instead of being reused, so no field from an earlier record carries into the next call.
        /// </summary>
        private Cls_TransHead oTransHead = null;
        private Cls_TransDetail oTransDetail = null;
        #region InitializingGridColumns
        /// <summary>
        /// Indexed by grid column index in CustomizeGrid, so the seven entries must follow the
        /// column order BuildGrid creates: serial, item code, item name, unit code, unit name,
        /// quantity, total quantity.
        /// </summary>
        private string[] ArabicGridHeaders = new string[7] {"السريال", 
                                                            "كود الصنف", 
                                                            "اسم الصنف", 
                                                            "كود الوحده ", 
                                                            "الوحده", 
                                                            "الكميه", 
                                                            "الكمية الكلية"};

        private string[] EnglishGridHeaders = new string[7] {"Serial",
                                                             "Item Code",
                                                             "Item Name",
                                                             "Unit Code",
                                                             "UnitName",
                                                             "Quantity",
                                                             "TotalQty"};

        /// <summary>
        /// Percentages of the grid width, one per column in the same order as the header arrays.
        /// For example, on an 800-pixel grid the item name column gets 800 × 25 / 100 = 200 pixels.
        /// The hidden columns are included, so the entries add up to 105.
        /// </summary>
        private double[] GridSizes = new double[7] {10, //"الرقم"
                                                    10, //"كود الصنف"
                                                    25, //"اسم الصنف"
                                                    10, //"كود الوحدة"
                                                    25, //"الوحدة"
                                                    15, //"الكمية"
                                                    10, // "الكمية الكلية"
                                                    };
        #endregion

        public frmOpenBalance()
        {
            // The thread culture is set before InitializeComponent, so it is already in place when
            // the form's controls and later handlers format and parse numbers and dates on this
            // thread.
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                System.Globalization.CultureInfo newCulture = new System.Globalization.CultureInfo("ar-EG");
                System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
            }
            else
            {
                System.Globalization.CultureInfo newCulture = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
            }

            InitializeComponent();
        }

        #region Methodes

        /// <summary>
        /// Creates the seven grid columns in a fixed order: 0 Serial, 1 ItemID, 2 ItemName, 3
        /// UnitID, 4 UnitName, 5 UnitQty, 6 TotalQty. ViewData, Save, the Up/Down swaps and the row
        /// handlers all address cells by these numeric indexes, so inserting or reordering a column
        /// shifts every one of them. Header text is left empty here and filled by CustomizeGrid.
        /// </summary>
        private void BuildGrid()
        {
            #region Creating_the_serial_number_column
            DataGridViewTextBoxColumn serial_no = new DataGridViewTextBoxColumn();
            serial_no.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            serial_no.Name = "Serial";
            serial_no.HeaderText = "";
            serial_no.ReadOnly = true;
            dgv.Columns.Add(serial_no);
            serial_no.Dispose();
            #endregion

            // ItemID, UnitID and TotalQty are plain columns that are hidden below. They carry the
            // values Save reads back, while the visible name columns hold only display text.
            dgv.Columns.Add("ItemID", "");

            #region Creating_the_ItemName_column
            DataGridViewTextBoxColumn itemName = new DataGridViewTextBoxColumn();
            itemName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            itemName.Name = "ItemName";
            itemName.HeaderText = "";
            itemName.ReadOnly = true;
            dgv.Columns.Add(itemName);
            itemName.Dispose();
            #endregion

            dgv.Columns.Add("UnitID", "");

            #region Creating_the_UnitName_column
            DataGridViewTextBoxColumn unitName = new DataGridViewTextBoxColumn();
            unitName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            unitName.Name = "UnitName";
            unitName.HeaderText = "";
            unitName.ReadOnly = true;
            dgv.Columns.Add(unitName);
            unitName.Dispose();
            #endregion

            #region Creating_the_UnitQty_column
            DataGridViewTextBoxColumn unitQty = new DataGridViewTextBoxColumn();
            unitQty.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            unitQty.Name = "UnitQty";
            unitQty.HeaderText = "";
            unitQty.ReadOnly = true;
            dgv.Columns.Add(unitQty);
            unitQty.Dispose();
            #endregion

            dgv.Columns.Add("TotalQty", "");

            // The code and total columns stay hidden but still hold data. Save reads ItemID from
            // cell 1, UnitID from cell 3 and the total from cell 6.
            dgv.Columns["ItemID"].Visible = false;
            dgv.Columns["UnitID"].Visible = false;
            dgv.Columns["TotalQty"].Visible = false;
        }

        /// <summary>
        /// Loads the header and lines for the serial, store and transaction type, or prepares a new
        /// record if none exists. It returns true on success, and btnOkay_Click stops on false. On
        /// either success path it calls SwitchingObjects once, which moves the form into edit mode
        /// when it was in header mode.
        /// </summary>
        private bool ViewData()
        {
            try
            {
                // The grid is emptied before the lookup so lines from a previous record never mix
                // with the ones loaded here.
                dgv.Rows.Clear();
                oTransHead = new Cls_TransHead();
                oTransDetail = new Cls_TransDetail();

                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                oTransHead.TransType = TransType;
                oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                // Find decides between loading an existing transaction and starting a new one with
                // the same key.
                if (oTransHead.Find() )
                {

                        dtpDate.Text = oTransHead.TransDate;
                        txtDate.Text = oTransHead.TransHijriDate;
                        txtNotes.Text = oTransHead.Notes;
                        // The detail lookup uses the header's type, ID and store, so only lines
                        // belonging to this header are read.
                        oTransDetail.TransType = oTransHead.TransType;
                        oTransDetail.TransID = oTransHead.TransID;
                        oTransDetail.StoreID = oTransHead.StoreID;


                        if (oTransDetail.Find())
                        {
                            // Retrieve is called until it returns false, and each call yields one
                            // stored line. The matching grid row is added first and then filled by
                            // index Rows.Count - 1, so the values always land in the row just
                            // appended.
                            while (oTransDetail.Retrieve())
                            {
                                dgv.Rows.Add();
                                string itemName, unitName;

                                // Item and unit names are looked up per line for display only;
                                // Save reads back just the codes in cells 1 and 3.
                                itemName = clsMainLogic.GetItemName(oTransDetail.ItemID, null);
                                unitName = clsMainLogic.GetUnitName(oTransDetail.UnitID);
                                dgv.SetCellText(dgv.Rows.Count - 1, 0, oTransDetail.Serial.ToString().Trim());
                                dgv.Rows[dgv.Rows.Count - 1].Cells[1].Value = oTransDetail.ItemID.ToString().Trim();
                                dgv.Rows[dgv.Rows.Count - 1].Cells[2].Value = itemName;
                                dgv.Rows[dgv.Rows.Count - 1].Cells[3].Value = oTransDetail.UnitID.ToString().Trim();
                                dgv.Rows[dgv.Rows.Count - 1].Cells[4].Value = unitName;
                                dgv.Rows[dgv.Rows.Count - 1].Cells[5].Value = oTransDetail.UnitQty.ToString();
                                dgv.Rows[dgv.Rows.Count - 1].Cells[6].Value = oTransDetail.Qty.ToString();
                            }
                        }
                        SwitchingObjects();
                    }
                    else
                    {
                        // New record: the date defaults to now, and a detail object is prepared
                        // with the same key the header would have.
                        dtpDate.Value = System.DateTime.Now;
                        SwitchingObjects();
                        oTransDetail = new Cls_TransDetail();
                        oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text);
                        oTransDetail.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                        oTransDetail.TransType = TransType;

                        clsFunctions.SetControlFocus(dtpDate);
                    }

                return true;
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + exc.Number + "\n\r" + "Error source:  " + exc.Source + "\n\r" + "Error description:  " + exc.Message.ToString(), "View Data - SQL Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // On failure the record reservation for this form is released and the form is put
                // back into header mode with only Okay enabled, so the user can try another
                // serial.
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
            catch (System.Exception exc)
            {
                // Same recovery as the SQL branch, but the message has no error number because a
                // general exception does not carry one.
                System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + exc.Source + "\n\r" + "Error description:  " + exc.Message.ToString(), "View Data - SQL Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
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
        /// Blanks TextBox and SmartTextBox controls that sit directly in the details and grid
        /// panels, which includes txtUnitQty. txtNotes sits in panel1 and txtSerial in pnlHead, so
        /// neither is among the controls visited here.
        /// </summary>
        private void ClearTextes()
        {
            foreach (Control ctrl in pnlDetails.Controls)
            {
                if (ctrl is TextBox)
                    ctrl.Text = "";
                else if (ctrl is SmartTextBox.SmartTextBox)
                    ctrl.Text = "";
            }

            foreach (Control ctrl in pnlGrid.Controls)
            {
                if (ctrl is TextBox)
                    ctrl.Text = "";
                else if (ctrl is SmartTextBox.SmartTextBox)
                    ctrl.Text = "";
            }
        }

        /// <summary>
        /// Flips between the two modes based on whether pnlDetails is currently enabled. Edit mode
        /// enables details, grid, Save, Clear and Delete and locks the header; header mode does the
        /// opposite and leaves only Okay enabled. Because it toggles rather than setting a mode,
        /// each caller must know the current mode. ViewData calls it once after a successful load,
        /// and btnClear_Click calls it to return.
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

        private void CustomizeGrid()
        {
                // The check skips work when the grid has no columns yet, which happens when
                // pnlGrid is resized before BuildGrid runs in Load.
                if (dgv.ColumnCount > 0)
            {
                //التأكد أن اللغة عربي أو أننا إنجليزي
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    //تخصيص لأحجام و عناوين الأعمدة العربية
                    foreach (DataGridViewColumn gCol in dgv.Columns)
                    {
                        gCol.HeaderText = ArabicGridHeaders[gCol.Index];
                        // Each width is a percentage of the current grid width, truncated to an
                        // integer. It is recomputed on every panel resize and on F4, so the
                        // columns follow the grid's size.
                        gCol.Width = (int)(dgv.Width *( double.Parse(GridSizes[gCol.Index].ToString())/ 100));
                    }
                }
                else
                {
                    //تخصيص لأحجام و عناوين الأعمدة الإنجليزي
                    foreach (DataGridViewColumn gCol in dgv.Columns)
                    {
                        gCol.HeaderText = EnglishGridHeaders[gCol.Index];
                        gCol.Width = (int)(dgv.Width * (double.Parse(GridSizes[gCol.Index].ToString()) / 100));
                    }
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// btnSave is enabled only in edit mode, and that is used here to tell whether a record is
        /// open. Answering Yes releases this form's record reservation and clears the main form's
        /// reference to it; answering No cancels the close. Outside edit mode only the reference is
        /// cleared.
        /// </summary>
        private void frmOpenBalance_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btnSave.Enabled == true)
            {
                System.Windows.Forms.DialogResult response = System.Windows.Forms.MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "", MessageBoxButtons.YesNo,
       MessageBoxIcon.Warning,
      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign |
      MessageBoxOptions.RtlReading);
                if (response == System.Windows.Forms.DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.OpenBalance = null;
                }
                else
                    e.Cancel = true;
            }
            else
            {
                // Clearing this static reference on every close that goes ahead lets the main form
                // know the form is no longer open.
                MDI_MainForm.OpenBalance = null;
            }
        }

        private void frmOpenBalance_Load(object sender, EventArgs e)
        {
            #region Setting_The_MDI_title
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "الأرصدة الافتتاحية";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "معلومة";
            }
            else
            {
                this.Text = "Open Balance";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "Info";
            }
            #endregion
            // The form starts in header mode with the grid disabled, so lines can only be added
            // after Okay loads or creates a record.
            pnlHead.Enabled = true;
            pnlGrid.Enabled = false;

            clsFunctions.FillComboBox(ref cmbStore, "Inventory.Stores", clsMain.SystemLanguage == clsMain.Langs.Arabic ? "StoreArabicName" : "StoreEnglishName", "StoreID");
            // The first store is preselected, so SelectedValue already has a value when the serial
            // box is focused and asks for a new serial.
            cmbStore.SelectedIndex = 0;
            cmbItems.DataSource = clsMainLogic.FillItemsCombo();
            cmbItems.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName";
            cmbItems.ValueMember = "ItemID";
            // Index -1 leaves the item unselected, so the quantity handler's null check forces an
            // explicit choice.
            cmbItems.SelectedIndex = -1;

            // BuildGrid must run before CustomizeGrid, because CustomizeGrid only sizes and titles
            // columns that already exist.
            BuildGrid();
            CustomizeGrid();

            // Focusing the serial box fires txtSerial_Enter, which fills it with a new serial for
            // the selected store.
            clsFunctions.SetControlFocus(txtSerial);
        }

        /// <summary>
        /// KeyPreview is on in the designer, so these shortcuts reach the form before the focused
        /// control. Each one acts only if its button is enabled, so the shortcuts follow the
        /// current mode.
        /// </summary>
        private void frmOpenBalance_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape leaves edit mode through Clear when a record is open and closes the
                    // form otherwise.
                    if (btnClear.Enabled == true)
                        btnClear.PerformClick();
                    else
                        btnExit.PerformClick();
                    break;

                case Keys.F2:
                    if (btnSave.Enabled == true)
                        btnSave.PerformClick();
                    break;

                case Keys.F5:
                    if (btnOkay.Enabled == true)
                        btnOkay.PerformClick();
                    break;
                case Keys.F6:
                    if (btnDelete.Enabled)
                        btnDelete.PerformClick();
                    break;
                // F4 reapplies the column widths and titles; F3 is caught and does nothing.
                case Keys.F4:
                    CustomizeGrid();
                    break;
                case Keys.F3:
                    break;
            }

        }

        /// <summary>
        /// Saves the open record after checking that a serial is entered and that the grid has at
        /// least one line. The header is saved, all stored lines for the same type, ID and store
        /// are deleted, and each grid row is inserted again, so the grid becomes the complete set
        /// of lines. All writes share one transaction, and any failure rolls every one of them
        /// back.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim().Length == 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    System.Windows.Forms.MessageBox.Show("عفواً ... يُرجى كتابة كود الاذن.", "قيمة فارغة", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1,
     System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);

                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English )
                {
                    System.Windows.Forms.MessageBox.Show("Sorry, you have to write Order ID.", "Null value", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
            }

            if (dgv.Rows.Count ==0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    System.Windows.Forms.MessageBox.Show("عفواً ... لا يمكنك الحفظ لأن الاذن  الحالي لا يحتوي على أية حركات.", "قيمة فارغة", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1,
     System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);

                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    System.Windows.Forms.MessageBox.Show("Sorry, the current Order  has no transactions. So, you can not save it.", "Null value", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
            }

            // RepeatableRead keeps the rows this transaction reads locked until commit or
            // rollback. The transaction is opened on the shared clsMain.CN connection before the
            // try block so both catch blocks can roll it back.
            System.Data.SqlClient.SqlTransaction objTrans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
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
                oTransHead.Save(objTrans);

                oTransDetail.TransType = TransType;
                oTransDetail.TransID = oTransHead.TransID;
                oTransDetail.StoreID = oTransHead.StoreID;
                // Deleting before inserting lets lines removed, reordered or edited in the grid
                // replace the stored set instead of adding to it.
                oTransDetail.DeleteAll(objTrans);
                for (int i = 0; i <= dgv.Rows.Count - 1; i++)
                {
                    // The serial stored for each line is the value in grid column 0. The Up/Down
                    // swaps keep that value fixed per position, so lines are stored with the order
                    // shown in the grid.
                    oTransDetail.Serial = clsMain.GetInteger(dgv.Rows[i].Cells[0].Value);
                    oTransDetail.ItemID = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
                    oTransDetail.UnitID = clsMain.GetInteger(dgv.Rows[i].Cells[3].Value);
                    oTransDetail.UnitQty = clsMain.GetFloat(dgv.Rows[i].Cells[5].Value);
                    oTransDetail.Qty = clsMain.GetFloat(dgv.Rows[i].Cells[6].Value);

                    //حفظ الحركة
                    oTransDetail.Save(objTrans);
                }

                objTrans.Commit();
                // After commit, Clear empties the form, releases the reservation and switches back
                // to header mode.
                btnClear.PerformClick();
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                if (objTrans != null)
                    objTrans.Rollback();

                // Duplicate-key failures get a specific bilingual message instead of the raw error
                // text; 2601 also moves focus back to the date.
                if (exc.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        System.Windows.Forms.MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1,
     System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        System.Windows.Forms.MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
                else if (exc.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        System.Windows.Forms.MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود قيد آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس القيد الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1,
     System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        System.Windows.Forms.MessageBox.Show("Sorry, there is a record has the same accountancy account's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    clsFunctions.SetControlFocus(dtpDate);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + exc.Number + "\n\r" + "Error source:  " + exc.Source + "\n\r" + "Error description:  " + exc.Message.ToString(), "Save Data - SQL Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch (System.Exception exc)
            {
                if (objTrans != null)
                    objTrans.Rollback();

                System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + exc.Source + "\n\r" + "Error description:  " + exc.Message.ToString(), "Save Data - General Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the header and all lines for the serial, store and type in one RepeatableRead
        /// transaction, after a Yes/No confirmation. Commit and the clear run for either answer;
        /// with No the transaction has done no work. A 547 error gets a specific related-records
        /// message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim().Length == 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    System.Windows.Forms.MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1,
     System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    System.Windows.Forms.MessageBox.Show("Sorry, you have to write account's ID.", "Null value", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }

                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            System.Data.SqlClient.SqlTransaction objTrans = clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
            try
            {
                System.Windows.Forms.DialogResult response = System.Windows.Forms.DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    response = System.Windows.Forms.MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning,
                      System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign |
                      System.Windows.Forms.MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    response = System.Windows.Forms.MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }

                if (response == System.Windows.Forms.DialogResult.Yes)
                {
                    oTransHead = new Cls_TransHead();
                    oTransDetail = new Cls_TransDetail();

                    oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                    oTransHead.TransType = TransType;
                    oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
                    // The header and its lines are deleted in the same transaction, so a failure
                    // on either one rolls both back.
                    oTransHead.DeleteRecord(objTrans);

                    oTransDetail.TransType = oTransHead.TransType;
                    oTransDetail.TransID = oTransHead.TransID;
                    oTransDetail.StoreID = oTransHead.StoreID;
                    oTransDetail.DeleteAll(objTrans);
                }

                objTrans.Commit();
                btnClear.PerformClick();
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                if (objTrans != null)
                    objTrans.Rollback();

                if (exc.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        System.Windows.Forms.MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1,
     System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        System.Windows.Forms.MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error number:  " + exc.Number + "\n\r" + "Error source:  " + exc.Source + "\n\r" + "Error description:  " + exc.Message.ToString(), "Delete Data - SQL Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            catch (System.Exception exc)
            {
                if (objTrans != null)
                    objTrans.Rollback();

                System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: " + "\n\r" + "\n\r" + "Error source:  " + exc.Source + "\n\r" + "Error description:  " + exc.Message.ToString(), "Delete Data - General Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Enter in the serial box acts as Okay. SuppressKeyPress stops the key from also reaching
        /// the box as input.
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
                // F1 opens frmSearch over this store's opening balances keyed on PKName, with the
                // serial box passed as sender.
                frmSearch frm = new frmSearch(sender);
                frm.TableName = TableName;
                frm.SearchField = PKName;
                frm.ReturnField = PKName;
                frm.FilterField1 = "TransType";
                frm.FilterValue1 = TransType.ToString();
                frm.FilterField2 = "StoreID";
                frm.FilterValue2 = cmbStore.SelectedValue.ToString();
                frm.Text = "بحث الاذونات";
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Runs only on a user-committed pick. It reloads the unit list for the chosen item and
        /// leaves no unit selected, so a unit from a previous item can't be kept by mistake.
        /// </summary>
        private void cmbItems_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbItems.SelectedValue != null)
            {
                CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                CmbUnit.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                CmbUnit.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Enter in the quantity box adds a grid line from the item, unit and quantity editors
        /// after checking that each has a value. The warnings here are in Arabic only, whatever the
        /// system language.
        /// </summary>
        private void txtUnitQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (cmbItems.SelectedValue == null)
                {
                    System.Windows.Forms.MessageBox.Show("يجب اختيار الصنف أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbItems.Focus();
                    return;
                }
                if (CmbUnit.SelectedValue == null)
                {
                    System.Windows.Forms.MessageBox.Show("يجب اختيار وحدة الصنف أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    CmbUnit.Focus();
                    return;
                }
                if (txtUnitQty.Text =="")
                {
                    System.Windows.Forms.MessageBox.Show("يجب ادخال كمية الوحدة أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUnitQty.Focus(); 
                    return;
                }
                // The selected unit is read as a DataRowView, and its second column is used as the
                // multiplier for the total.
                System.Data.DataRowView drv = CmbUnit.SelectedItem as System.Data.DataRowView;

                // Total quantity is the entered unit quantity times the unit row's multiplier. For
                // example, 3 units with a multiplier of 12 gives a total of 36, stored in hidden
                // column 6.
                float TotalQty = clsMain.GetFloat(txtUnitQty.Text) * clsMain.GetFloat(drv.Row[1]);

                // The new line's serial is one more than the last row's serial, or 1 for an empty
                // grid. If the last row shows 4, the new row gets 5.
                if (dgv.Rows.Count >= 1)
                {
                    int ItemNumber = clsMain.GetInteger(dgv.Rows[dgv.Rows.Count - 1].Cells[0].Value);
                    this.dgv.Rows.Add(ItemNumber + 1, cmbItems.SelectedValue.ToString(), cmbItems.Text, CmbUnit.SelectedValue.ToString(), CmbUnit.Text, txtUnitQty.Text, TotalQty.ToString());
                }

                else
                {
                    this.dgv.Rows.Add(1, cmbItems.SelectedValue.ToString(), cmbItems.Text, CmbUnit.SelectedValue.ToString(), CmbUnit.Text, txtUnitQty.Text, TotalQty.ToString());
                }
                // Setting DataSource to null first forces the item list to bind again to a freshly
                // loaded list, and the selection is cleared for the next line.
                cmbItems.DataSource = null;
                cmbItems.DataSource = clsMainLogic.FillItemsCombo();
                cmbItems.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName";
                cmbItems.ValueMember = "ItemID";
                cmbItems.SelectedIndex = -1;
                CmbUnit.SelectedIndex = -1;
                txtUnitQty.Text = string.Empty;
                cmbItems.Focus();
            }
        }

        /// <summary>
        /// Whenever a selected row becomes current, its values are copied back into the editors.
        /// The item comes from cell 1, the unit list is reloaded for that item, the unit comes from
        /// cell 3 and the quantity from cell 5. CellClick and CellEnter repeat the same steps.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null && dgv.CurrentRow.Selected)
            {
                // The item must be set before the unit list is loaded, because that list is
                // filtered by the selected item's value.
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                CmbUnit.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
            }
        }

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same copy into the editors as SelectionChanged, triggered by a click on a selected
            // cell.
            if (dgv.CurrentCell != null && dgv.CurrentCell.Selected)
            {
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                CmbUnit.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
            }
        }

        private void dgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Copies the row into the editors only when the current cell has no uncommitted edit.
            if (dgv.CurrentCell.Selected &&!dgv.IsCurrentCellDirty)
            {
                cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                CmbUnit.DisplayMember = clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName";
                CmbUnit.ValueMember = "UnitID";
                CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
            }
        }

        /// <summary>
        /// Returns the form to header mode: it empties the editors and grid and releases this
        /// form's record reservation. It relies on the form being in edit mode, since
        /// SwitchingObjects only toggles.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextes();
            cmbItems.SelectedIndex = -1;
            CmbUnit.SelectedIndex = -1; 
            dgv.Rows.Clear();
            clsFunctions.ClearMySectionNetworkProtector(this.Name);
            // The toggle runs after the grid and editors are emptied, so header mode always starts
            // with nothing left from the previous record.
            SwitchingObjects();

            lblRowStatus.Text = "";

            // Refocusing the serial box fires txtSerial_Enter, which puts a new serial in it.
            clsFunctions.SetControlFocus(txtSerial);
        }

        private void pnlGrid_Resize(object sender, EventArgs e)
        {
            CustomizeGrid();
        }

        /// <summary>
        /// Loads or starts the record named in the serial box. An empty serial is rejected, and the
        /// serial must then be reserved for this form through ProtectRecord before ViewData runs.
        /// If the reservation or the load fails, the form stays in header mode.
        /// </summary>
        private void btnOkay_Click(object sender, EventArgs e)
        {
            if (txtSerial.Text.Trim().Length == 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    System.Windows.Forms.MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1,
     System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    System.Windows.Forms.MessageBox.Show("Sorry, you have to write account's ID.", "Null value", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
            }

            // If the reservation is refused, focus returns to the serial box and no data is
            // loaded.
            if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false)
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            if (!ViewData())
                return;

            // A Shift+Tab is queued before focus is set on the date picker.
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(dtpDate);
        }

        /// <summary>
        /// After confirmation, deletes every stored line for the current type, serial and store at
        /// once, with null passed in place of a transaction, and empties the grid. The header
        /// record is not touched.
        /// </summary>
        private void btnDeleteAllLines_Click(object sender, EventArgs e)
        {
            string message = "";
            System.Windows.Forms.DialogResult response;

            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                message = "هل تريد بالفعل حذف كافة مكونات القيد الحالي ؟؟";
                response = System.Windows.Forms.MessageBox.Show(message, "تأكيد حذف", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning,
      System.Windows.Forms.MessageBoxDefaultButton.Button1,
      System.Windows.Forms.MessageBoxOptions.RightAlign |
      System.Windows.Forms.MessageBoxOptions.RtlReading);
            }
            else
            {
                message = "Do you want to delete current entry's contents ??";
                response = System.Windows.Forms.MessageBox.Show(message, "Deletion Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            if (response == System.Windows.Forms.DialogResult.Yes)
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
        /// Swaps the current row with the one above it. Cells 1 to 6 are swapped and cell 0, the
        /// serial, stays put, so serials keep their top-to-bottom order. If rows 2 and 3 are
        /// swapped, their contents change places while the serial column still reads 2, 3. The
        /// first row has nothing above it, so the method returns.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (this.dgv.CurrentRow == null || this.dgv.CurrentRow.Index == 0)
                return;

            System.Collections.ArrayList currentRow = new System.Collections.ArrayList();
            System.Collections.ArrayList previousRow = new System.Collections.ArrayList();

            #region Getting the rows' content
            // Both rows' values are saved as strings and their cells blanked first, then written
            // back crosswise in the second loop.
            for (int i = 0; i < 6; i++)
            {
                currentRow.Add(this.dgv.CurrentRow.Cells[i + 1].Value.ToString());
                this.dgv.CurrentRow.Cells[i + 1].Value = "";

                previousRow.Add(this.dgv.Rows[this.dgv.CurrentRow.Index - 1].Cells[i + 1].Value.ToString());
                this.dgv.Rows[this.dgv.CurrentRow.Index - 1].Cells[i + 1].Value = "";
            }
            #endregion

            #region Viewing them in other position in the grid
            for (int i = 0; i < 6; i++)
            {
                this.dgv.CurrentRow.Cells[i + 1].Value = previousRow[i];
                this.dgv.Rows[this.dgv.CurrentRow.Index - 1].Cells[i + 1].Value = currentRow[i];
            }
            #endregion

        }

        /// <summary>
        /// Mirror of btnUp_Click with the row below. The last row returns early, and the serial in
        /// cell 0 stays in place.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {

            if (this.dgv.CurrentRow == null || this.dgv.CurrentRow.Index == (this.dgv.Rows.Count - 1))
                return;

            System.Collections.ArrayList currentRow = new System.Collections.ArrayList();
            System.Collections.ArrayList nextRow = new System.Collections.ArrayList();

            #region Getting the rows' content
            for (int i = 0; i < 6; i++)
            {
                currentRow.Add(this.dgv.CurrentRow.Cells[i + 1].Value.ToString());
                this.dgv.CurrentRow.Cells[i + 1].Value = "";

                nextRow.Add(this.dgv.Rows[this.dgv.CurrentRow.Index + 1].Cells[i + 1].Value.ToString());
                this.dgv.Rows[this.dgv.CurrentRow.Index + 1].Cells[i + 1].Value = "";
            }
            #endregion

            #region Viewing them in other position in the grid
            for (int i = 0; i < 6; i++)
            {
                this.dgv.CurrentRow.Cells[i + 1].Value = nextRow[i];
                this.dgv.Rows[this.dgv.CurrentRow.Index + 1].Cells[i + 1].Value = currentRow[i];
            }
            #endregion

        }

        /// <summary>
        /// Inserts only when the grid already has rows, since inserting above needs an existing row
        /// to anchor to.
        /// </summary>
        private void btnAddAbove_Click(object sender, EventArgs e)
        {
            if (dgv.Rows.Count > 0)
            {
                dgv.InsertRowAbove();
            }
        }

        /// <summary>
        /// Every time the serial box gets focus, its text is replaced with a new serial for the
        /// current type and store. Going back into the box therefore overwrites whatever was typed
        /// before.
        /// </summary>
        private void txtSerial_Enter(object sender, EventArgs e)
        {
            oTransHead = new Cls_TransHead();
            oTransHead.TransType = TransType;
            oTransHead.StoreID = clsMain.GetInteger(cmbStore.SelectedValue);
            txtSerial.Text = oTransHead.NewSerial(null).Trim();
        }

        #region IgnoringEnter
        /// <summary>
        /// Enter in the date box moves focus to the next control; KeyPress and KeyUp below also
        /// swallow the same key.
        /// </summary>
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }

        }
        #endregion

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the Enter character handled keeps it out of the masked date box's text.
            if (e.KeyChar == (char)Keys.Return)
                e.Handled = true;
        }

        private void txtDate_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }

        #region IgnoringEnter
        /// <summary>
        /// Enter moves to the next control, giving keyboard flow from item to unit to quantity.
        /// </summary>
        private void cmbItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();

            }
        }
        #endregion

        #region IgnoringEnter
        private void CmbUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }

        }
        #endregion

        /// <summary>
        /// Enter in the store list moves to the next header control.
        /// </summary>
        private void cmbStore_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }
        #endregion
    }
}
