/*
 * Runs an entry screen for moving item quantities from one store to another, saved as a header
 * plus detail lines that all share one fixed transaction type. In header mode the user picks the
 * source store and an order serial. Okay locks the serial, loads any stored order through ViewData
 * and switches to edit mode, where lines are built in a small editor and pushed into the grid.
 * Save writes the header, replaces the detail lines and checks stock inside one repeatable-read
 * transaction on the shared connection, then Clear returns to header mode. SwitchingObjects flips
 * between the two modes, so a path that calls it twice ends back where it started. oTransHead and
 * oTransDetail are rebuilt by each operation rather than carried from one to the next.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using SmartTextBox;

namespace IxnoLio
{
	/// <summary>
	/// The lines of a transfer live only in the grid until Save; column positions 0 to 6 are fixed
	/// by BuildGrid and read by index everywhere else.
	/// </summary>
	public class frmStoreTransfer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Table that the F1 search dialog queries for stored orders.
		/// </summary>
		private const string TableName = "Inventory.TransHead";
		private const string PKName = "OrderID";
        /// <summary>
        /// Transaction type stamped on every header and detail key, on the new-serial request and
        /// on the search filter, so every record this form reads or writes shares it.
        /// </summary>
        private static int TransType = 6;
        
        /// <summary>
        /// Header texts indexed by column position: entry i labels the i-th column BuildGrid adds,
        /// so the seven entries must stay in step with BuildGrid.
        /// </summary>
        private string[] ArabicGridHeaders = { "السريال", "كود الصنف", "اسم الصنف", "كود الوحده ", "الوحده", "الكميه", "الكميه الكليه" };
        private string[] EnglishGridHeaders = { "Serial", "Item Code", "Item Name", "Unit Code", "UnitName", "Quantity", "Total Quantity" };
        /// <summary>
        /// Column widths as percentages of the grid width, also indexed by column position; they
        /// add up to 100, so together the seven columns fill the grid.
        /// </summary>
        private double[] GridSizes = { 15, 15, 20, 15, 15, 10, 10 };

		/// <summary>
		/// Header record object, replaced with a fresh instance by each load, save, delete and
		/// new-serial request.
		/// </summary>
		private Cls_TransHead oTransHead;
		/// <summary>
		/// Detail record object; during a save one instance serves all lines, with its key fields
		/// set once and its line fields overwritten for each row.
		/// </summary>
		private Cls_TransDetail oTransDetail;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlGrid;
		private UltraGridView dgv;
		private System.Windows.Forms.Panel pnlHead;
		private System.Windows.Forms.Panel pnlControls;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnOkay;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Panel pnlDetails;
		private SmartTextBox.SmartTextBox txtNotes;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.Label lblTransDate;
		private CustomMaskedTextBox txtDate;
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
		private ComboBox cmbFromStore;
		private Label lblStore;
		private SmartTextBox.SmartTextBox txtSerial;
		private Label lblID;
        private SmartTextBox.SmartTextBox txtUnitQty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CmbUnit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbItems;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Holds the serial of the grid row picked for editing; when empty, the next Enter in the
        /// quantity box appends a new line instead of overwriting the current one.
        /// </summary>
        private TextBox txtHiden;
        /// <summary>
        /// Destination store; Save requires a selection and rejects it when its value equals the
        /// source store's.
        /// </summary>
        private ComboBox cmbToStore;

        #region View Data / Build Grid / View Transaction Details / Create New Serial
        /// <summary>
        /// Loads the order keyed by serial, transaction type and source store. When the header is
        /// found, its fields and all its detail lines are copied in; otherwise the date defaults to
        /// now and an empty order is started. Either way SwitchingObjects is called once, so the
        /// method expects header mode on entry and leaves the form in edit mode. After any
        /// exception it shows the error, forces header mode and returns false so the caller stops.
        /// </summary>
        private bool ViewData()
        {
            try
            {
                // Cleared first so that lines from an order viewed earlier never mix with the
                // lines being loaded.
                dgv.Rows.Clear();

                oTransHead = new Cls_TransHead();
                oTransDetail = new Cls_TransDetail();

                oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
                oTransHead.TransType = TransType;
                // StoreID is the source store; with TransID and TransType it forms the key used by
                // every lookup here.
                oTransHead.StoreID = clsMain.GetInteger(cmbFromStore.SelectedValue);
                if (oTransHead.Find())
                {
                    dtpDate.Text = oTransHead.TransDate;
                    txtDate.Text = oTransHead.TransHijriDate;
                    // The destination store is stored in IssueStoreID, which Save writes from the
                    // same combo.
                    cmbToStore.SelectedValue = oTransHead.IssueStoreID;
                    txtNotes.Text = oTransHead.Notes;

                    

                    oTransDetail.TransType = oTransHead.TransType;
                    oTransDetail.TransID = oTransHead.TransID;
                    oTransDetail.StoreID = oTransHead.StoreID;
                    
                    if (oTransDetail.Find())
                    {
                        // Each Retrieve advances to the next stored line, and each line becomes
                        // one appended grid row.
                        while (oTransDetail.Retrieve())
                        {
                            dgv.Rows.Add();
                            // Item and unit names are not stored on the line; they are looked up
                            // from the IDs for every row.
                            string s = clsMainLogic.GetItemName(oTransDetail.ItemID, null);
                            string ss = clsMainLogic.GetUnitName(oTransDetail.UnitID);

                            // Cells follow BuildGrid's order: 0 serial, 1 item ID, 2 item name, 3
                            // unit ID, 4 unit name, 5 unit quantity, 6 total quantity.
                            dgv.SetCellText(dgv.Rows.Count - 1, 0, oTransDetail.Serial.ToString().Trim());
                            dgv.Rows[dgv.Rows.Count - 1].Cells[1].Value = oTransDetail.ItemID.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[2].Value = s;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[3].Value = oTransDetail.UnitID.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[4].Value = ss;
                            dgv.Rows[dgv.Rows.Count - 1].Cells[5].Value = oTransDetail.UnitQty.ToString().Trim();
                            dgv.Rows[dgv.Rows.Count - 1].Cells[6].Value = oTransDetail.Qty.ToString();
                        }
                    }
                    SwitchingObjects();
                }
                else
                {                 
                    dtpDate.Value = System.DateTime.Now;
                    SwitchingObjects();

                    oTransDetail = new Cls_TransDetail();
                    oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text);
                    oTransDetail.StoreID =  clsMain.GetInteger(cmbFromStore.SelectedValue);
                    oTransDetail.TransType = TransType;

                    // A new order starts with focus on the date, the first field in edit mode.
                    clsFunctions.SetControlFocus(dtpDate);
                }
                return true;
            }
            catch (SqlException SQLEx)
            {
                System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: \n\r" + "\n\r" +
                                                   "Error number:  " + SQLEx.Number + "\n\r" + "Error source:  " + SQLEx.Source +
                                                   "\n\r" + "Error description:  " + SQLEx.Message.ToString(),
                                                   "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The panels and buttons below are set directly rather than through
                // SwitchingObjects, so the form lands in header mode whatever state the failure
                // left it in.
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
                // Non-SQL errors get the same recovery as SQL ones but show only the source and
                // the message.
                System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: \n\r" + "\n\r" +
                                                   "Error source:  " + Ex.Source +
                                                   "\n\r" + "Error description:  " + Ex.Message.ToString(),
                                                   "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

		/// <summary>
		/// The thread's CurrentCulture is set to Egyptian Arabic or US English from the system
		/// language before any control is built, so date and number formatting on this thread
		/// follows that language.
		/// </summary>
		public frmStoreTransfer()
		{
			if(clsMain.SystemLanguage == clsMain.Langs.Arabic)
			{
				CultureInfo Culture = new CultureInfo("ar-EG");
				System.Threading.Thread.CurrentThread.CurrentCulture = Culture;
			}
			else
			{
				CultureInfo Culture = new CultureInfo("en-US");
				System.Threading.Thread.CurrentThread.CurrentCulture = Culture;
			}
			InitializeComponent();
		}

		/// <summary>
		/// Adds the seven columns in the fixed order the rest of the form indexes by. Header texts
		/// are left blank because CustomizeGrid fills them from the language arrays. The visible
		/// columns are read-only, so lines change only through the editor above the grid.
		/// </summary>
		private void BuildGrid()
        {
            #region Adding Columns
            DataGridViewTextBoxColumn c0 = new DataGridViewTextBoxColumn();
            c0.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c0.Name = "Serial";
            c0.HeaderText = "";
            c0.ReadOnly = true;
            dgv.Columns.Add(c0);
            c0.Dispose();

            dgv.Columns.Add("ItemID", "");

            DataGridViewTextBoxColumn c2 = new DataGridViewTextBoxColumn();
            c2.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c2.Name = "ItemName";
            c2.HeaderText = "";
            c2.ReadOnly = true;
            dgv.Columns.Add(c2);
            c2.Dispose();

            dgv.Columns.Add("UnitID", "");

            DataGridViewTextBoxColumn c4 = new DataGridViewTextBoxColumn();
            c4.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c4.Name = "UnitName";
            c4.HeaderText = "";
            c4.ReadOnly = true;
            dgv.Columns.Add(c4);
            c4.Dispose();

            DataGridViewTextBoxColumn c5 = new DataGridViewTextBoxColumn();
            c5.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c5.Name = "UnitQty";
            c5.HeaderText = "";
            c5.ReadOnly = true;
            dgv.Columns.Add(c5);
            c5.Dispose();

            dgv.Columns.Add("TotalQty", "");
            #endregion

            // Hidden rather than removed, so indexes 1, 3 and 6 stay where Save and the row
            // editors expect them.
            dgv.Columns["TotalQty"].Visible = false;
            dgv.Columns["ItemID"].Visible = false;
            dgv.Columns["UnitID"].Visible = false;
        }

		/// <summary>
		/// Blanks every TextBox and SmartTextBox placed directly in the details, grid and notes
		/// panels. Combo boxes and the serial box in pnlHead are left alone, so callers reset the
		/// combos themselves. Emptying txtHiden here also ends any row edit.
		/// </summary>
		private void ClearTextes()
		{
			foreach(Control C in pnlDetails.Controls)
			{
                if (C is TextBox)
                {
                    C.Text = "";
                }
                else if (C is SmartTextBox.SmartTextBox)
				{
					C.Text = "";
				}
			}

			foreach(Control C in pnlGrid.Controls)
			{
                if (C is TextBox)
                {
                    C.Text = "";
                }
                else if (C is SmartTextBox.SmartTextBox)
				{
					C.Text = "";
				}
			}
			foreach(Control C in panel1.Controls)
			{
                if (C is TextBox)
                {
                    C.Text = "";
                }
                else if (C is SmartTextBox.SmartTextBox)
                {
                    C.Text = "";
                }
            }
		}

		/// <summary>
		/// Flips, based on pnlDetails.Enabled, between header mode (header panel usable, only Okay
		/// enabled) and edit mode (details and grid usable, Save, Clear and Delete enabled). It
		/// flips rather than sets a mode, so callers rely on the current mode: ViewData calls it
		/// from header mode and btnClear from edit mode.
		/// </summary>
		private void SwitchingObjects()
		{
			if(pnlDetails.Enabled)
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
        /// Sets each column's header from the current language's array and its width to its
        /// GridSizes share of the grid width, truncated to an integer. For a grid 640 pixels wide,
        /// the item name's 20 gives 640 × 20 / 100 = 128 pixels and each 15 gives 96. It runs at
        /// load and again on F4, recomputing widths from the grid's current width.
        /// </summary>
        private void CustomizeGrid()
        {
             //Arrange Columns Header Cells Widths
             if (dgv.ColumnCount > 0)
             {
                 if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                 {
                     foreach (DataGridViewColumn Col in dgv.Columns)
                     {
                         Col.HeaderText = ArabicGridHeaders[Col.Index];
                         Col.Width = (int)(dgv.Width * (double.Parse(GridSizes[Col.Index].ToString()) / 100.0));
                     }
                 }
                 else
                 {
                     foreach (DataGridViewColumn Col in dgv.Columns)
                     {
                         Col.HeaderText = EnglishGridHeaders[Col.Index];
                         Col.Width = (int)(dgv.Width * (double.Parse(GridSizes[Col.Index].ToString()) / 100.0));
                     }
                 }
             }
        }

        #region Form Load
        /// <summary>
        /// Sets the title and tooltip captions by language, fills both store lists from
        /// Inventory.Stores, binds the item list with nothing selected, builds and sizes the grid,
        /// then focuses the serial box.
        /// </summary>
        private void frmStoreTransfer_Load(object sender, System.EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                this.Text = "التحويل بين المخازن";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "معلومة";
            }
            else
            {
                this.Text = "Store Transfer";
                lblTitle.Text = this.Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                sTip.ToolTipIcon = ToolTipIcon.Info;
                sTip.ToolTipTitle = "Info";
            }

            pnlHead.Enabled = true;
            pnlGrid.Enabled = false;

            clsFunctions.FillComboBox(ref cmbFromStore, "Inventory.Stores",
                                     (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "StoreArabicName" : "StoreEnglishName"), "StoreID");
            // The source store is part of every key and of the new-serial request, so index 0
            // gives it a value before any serial is generated or loaded.
            cmbFromStore.SelectedIndex = 0;

            clsFunctions.FillComboBox(ref cmbToStore, "Inventory.Stores",
                                    (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "StoreArabicName" : "StoreEnglishName"), "StoreID");
            cmbToStore.SelectedIndex = 0;

            cmbItems.DataSource = clsMainLogic.FillItemsCombo();
            cmbItems.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName");
            cmbItems.ValueMember = "ItemID";
            cmbItems.SelectedIndex = -1;

            // BuildGrid must run first, because CustomizeGrid does nothing while the grid has no
            // columns.
            BuildGrid();
            CustomizeGrid();

            clsFunctions.SetControlFocus(txtSerial);
        }
        #endregion

        #region Form Closing
        /// <summary>
        /// An enabled Save means an order is open in edit mode, so the user is asked to confirm, in
        /// Arabic whatever the language; No cancels the close. Any close sets the main window's
        /// StoreTransfer reference to null. The edit-mode path also calls
        /// ClearMySectionNetworkProtector with this form's name, as Clear does.
        /// </summary>
        private void frmStoreTransfer_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (btnSave.Enabled)
            {
                DialogResult DRes = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "",
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                     MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                if (DRes == DialogResult.Yes)
                {
                    clsFunctions.ClearMySectionNetworkProtector(this.Name);
                    MDI_MainForm.StoreTransfer = null;
                    return;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                MDI_MainForm.StoreTransfer = null; 
            }
        }
        #endregion

        #region Form Key Down
        /// <summary>
        /// KeyPreview is on, so these shortcuts reach the form before the focused control. Escape
        /// clears in edit mode and exits otherwise. F2 saves, F5 runs Okay and F6 deletes, each
        /// only while its button is enabled. F4 re-sizes the grid columns.
        /// </summary>
        private void frmStoreTransfer_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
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
                case Keys.F6:
                    if (btnDelete.Enabled)
                        btnDelete.PerformClick();
                    break;
                case Keys.F4:
                    CustomizeGrid();
                    break;
            }
        }
        #endregion

		/// <summary>
		/// Saves the open order. The checks run first and return without touching the database: a
		/// serial, at least one line, a destination store, and a destination different from the
		/// source. The header is then saved, the existing detail lines for the key are deleted,
		/// stock is checked and each grid row is written back as a line, all in one transaction. A
		/// failed stock check rolls back; success commits and clicks Clear.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			ArrayList ItemsMatrix = new ArrayList();

            #region Validity

            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود الاذن.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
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
                    MessageBox.Show("عفواً ... لا يمكنك الحفظ لأن الاذن " + " الحالي لا يحتوي على أية حركات.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, the current Order " + " has no transactions. So, you can not save it.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (cmbToStore.SelectedIndex == -1)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى ادخال المخزن المحول اليه.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to Choose The store you will transfer to it ."
                        , "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Both store values are compared as numbers through GetFloat; for example, source 3
            // and destination 3 are rejected.
            if (clsMain.GetFloat(cmbFromStore.SelectedValue) == clsMain.GetFloat(cmbToStore.SelectedValue))
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... لا يمكن التحويل الى نفس المخزن المحول منه."
                        , "قيمة غير منطقيه", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, You Cannot transfer to the same Store You Transfer From It ."
                        , "Illogical value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            #endregion

            // Under RepeatableRead, rows read during the save stay locked until commit or
            // rollback.
            SqlTransaction FinTran = clsMain.CN.
                BeginTransaction(System.Data.IsolationLevel.RepeatableRead);
			try
			{
                oTransHead = new Cls_TransHead();
				oTransDetail = new Cls_TransDetail();

				oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
				oTransHead.TransType = TransType;
				oTransHead.StoreID = clsMain.GetInteger(cmbFromStore.SelectedValue);
                oTransHead.Notes = txtNotes.Text;
				oTransHead.TransDate = dtpDate.Text;
				oTransHead.TransHijriDate = txtDate.Text;

				// The destination store goes into IssueStoreID, where ViewData reads it back.
				oTransHead.IssueStoreID = clsMain.GetInteger(cmbToStore.SelectedValue);
				oTransHead.Save(FinTran);

				oTransDetail.TransType = TransType;
				oTransDetail.TransID = oTransHead.TransID;
				oTransDetail.StoreID = oTransHead.StoreID;

				// Old lines are removed before the stock check and the rewrite, so the stored
				// order ends with exactly the grid's lines, including removals and reordering.
				oTransDetail.DeleteAll(FinTran);

                // The stock check runs inside the same transaction, after the old lines are gone.
                // A false result undoes the header save and the deletion and leaves the form in
                // edit mode.
                if (!clsMainLogic.ItemQuantityAvailability(dgv, cmbFromStore, FinTran, 1, 6))
                {
                    FinTran.Rollback();
                    return;
                }

                // The serial comes from column 0, the IDs from hidden columns 1 and 3, and the
                // quantities from columns 5 and 6; only these fields change between rows.
                for (int i = 0; i <= dgv.Rows.Count - 1; ++i)
                {
                    oTransDetail.Serial = clsMain.GetInteger(dgv.Rows[i].Cells[0].Value);
                    oTransDetail.ItemID = clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
                    oTransDetail.UnitID = clsMain.GetInteger(dgv.Rows[i].Cells[3].Value);
                    oTransDetail.UnitQty = clsMain.GetFloat(dgv.Rows[i].Cells[5].Value);
                    oTransDetail.Qty = clsMain.GetFloat(dgv.Rows[i].Cells[6].Value);
                    oTransDetail.Save(FinTran);
                }

				// Clear runs only after a commit; it resets the editors and grid and toggles back
				// to header mode.
				FinTran.Commit();
                btnClear.PerformClick();
			}
			catch(SqlException SQLex)
			{
				// The rollback happens before any message is shown, so nothing stays locked while
				// the user reads it.
				if(FinTran != null)
				{
					FinTran.Rollback();
				}
				
				// SQL Server error 2627 is a primary key or unique constraint violation, meaning a
				// record with the same key exists. The form stays in edit mode so the data can be
				// changed.
				if(SQLex.Number == 2627)
				{
					if(clsMain.SystemLanguage == clsMain.Langs.Arabic)
					{
							MessageBox.Show("عفواً ... قد تبين أثناء الحفظ" 
							+ " وجود سجل آخر بنفس الرقم الكودي المسلسل" 
							+ " للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم." 
							+ " تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, 
							MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 
							MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else if(clsMain.SystemLanguage == clsMain.Langs.English)
					{
						MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", 
							"There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					return;
				}
				else if(SQLex.Number == 2601)
				{
					if(clsMain.SystemLanguage == clsMain.Langs.Arabic)
					{
						MessageBox.Show("عفواً ... قد تبين أثناء الحفظ" 
							+ " وجود قيد آخر بنفس الرقم الكودي المحاسبي" 
							+ " للسجل المُراد حفظه أو أن السجل الحالي له" 
							+ " نفس المستوى داخل نفس القيد الأب. تأكد من البيانات أولاً ثم" 
							+ " أعد المحاولة" 
							, "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, 
							MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else if(clsMain.SystemLanguage == clsMain.Langs.English)
					{
						MessageBox.Show("Sorry, there is a record has the same accountancy account's ID number or the same level in the same parent node. Please, change you entry and try again"
							, "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					clsFunctions.SetControlFocus(dtpDate);
					return;
				}
				else
				{
					// Any other SQL error shows its number, source and message and leaves the form
					// in edit mode.
					System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: \n\r" + "\n\r" + 
						"Error number:  " + SQLex.Number + "\n\r" + "Error source:  " + SQLex.Source + 
						"\n\r" + "Error description:  " + SQLex.Message.ToString(), 
						"Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch(Exception Ex)
			{
				if(FinTran != null)
				{
					FinTran.Rollback();
				}
				System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: \n\r" + "\n\r" + 
					"Error source:  " + Ex.Source + "\n\r" + "Error description:  " + Ex.Message.ToString(), 
					"Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Deletes the order's header and then all its detail lines in one RepeatableRead
		/// transaction, after a confirmation. The commit and the Clear click run whatever the
		/// answer. After No the transaction carries no changes, but the form still returns to
		/// header mode.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                {
                    MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            SqlTransaction FinTran = clsMain.CN.
                BeginTransaction(System.Data.IsolationLevel.RepeatableRead);

			try
			{
				// Starts as Cancel, so a language matching neither branch leaves the delete
				// skipped.
				DialogResult DRes = DialogResult.Cancel;

				if(clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
                    DRes = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة" 
						+ " به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟"
						, "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, 
						MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				}
				else if(clsMain.SystemLanguage == clsMain.Langs.English)
				{
					DRes = MessageBox.Show("If you delete this record, the deletion process" 
						+ " will cause a deletion for related records in the system."
						+ " Do you want to continue this procedure ??"
						, "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}

				if(DRes == DialogResult.Yes)
				{
                    oTransHead = new Cls_TransHead();
                    oTransDetail = new Cls_TransDetail();

					oTransHead.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
					oTransHead.TransType = TransType;
					oTransHead.StoreID = clsMain.GetInteger(cmbFromStore.SelectedValue);
					oTransHead.DeleteRecord(FinTran);

					oTransDetail.TransType = oTransHead.TransType;
					oTransDetail.TransID = oTransHead.TransID;
					oTransDetail.StoreID = oTransHead.StoreID;
					oTransDetail.DeleteAll(FinTran);
				}

				FinTran.Commit();
                btnClear.PerformClick();
			}
			catch(SqlException SQLex)
			{
				if(FinTran != null)
				{
					FinTran.Rollback();
				}
				
				// SQL Server error 547 is a constraint conflict, reported here as other records
				// still referring to this order; the rollback has already undone the header
				// delete.
				if(SQLex.Number == 547)
				{
					if(clsMain.SystemLanguage == clsMain.Langs.Arabic)
					{
						MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات" 
							+ " بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, 
							MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 
							MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else if(clsMain.SystemLanguage == clsMain.Langs.English)
					{
						MessageBox.Show("Sorry, you can not delete this record because it has some related records."
							, "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
					return;
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: \n\r" + "\n\r" + 
						"Error number:  " + SQLex.Number + "\n\r" + "Error source:  " + SQLex.Source + 
						"\n\r" + "Error description:  " + SQLex.Message.ToString(), 
						"Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch(Exception Ex)
			{
				if(FinTran != null)
				{
					FinTran.Rollback();
				}
				System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: \n\r" + "\n\r" + 
					"Error source:  " + Ex.Source + "\n\r" + "Error description:  " + Ex.Message.ToString(), 
					"Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns the form to header mode: clears the text boxes and combos, empties the grid,
		/// calls ClearMySectionNetworkProtector for this form's name and toggles the mode. Because
		/// SwitchingObjects flips, this must run from edit mode; the button is enabled only there,
		/// and Escape clicks it only when enabled.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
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
		/// Opens the typed serial. The serial must be non-empty, ProtectRecord must succeed for
		/// this form's name and serial, and ViewData must load without error before focus moves on.
		/// If ProtectRecord returns false, focus goes back to the serial and the form stays in
		/// header mode.
		/// </summary>
		private void btnOkay_Click(object sender, System.EventArgs e)
		{
			if(txtSerial.Text.Trim() == "")
			{
				if(clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
					MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, 
						MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					return;
				}
				else if(clsMain.SystemLanguage == clsMain.Langs.English)
				{
					MessageBox.Show("Sorry, you have to write account's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			if(!clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true))
			{
				clsFunctions.SetControlFocus(txtSerial);
				return;
			}

			if(!ViewData())
			{
				return;
			}

			// Shift+Tab is queued through SendKeys, and then focus is set to the date directly.
			SendKeys.Send("+{TAB}");
			clsFunctions.SetControlFocus(dtpDate);
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// After a confirmation, deletes every stored detail line of the current key at once and
		/// empties the grid. DeleteAll is passed null instead of a transaction and is called
		/// immediately, not at Save.
		/// </summary>
		private void btnDeleteAllLines_Click(object sender, System.EventArgs e)
		{
			string DeleteMessage = "";
			DialogResult DRes;

			if(clsMain.SystemLanguage == clsMain.Langs.Arabic)
			{
				DeleteMessage = "هل تريد بالفعل حذف كافة مكونات القيد الحالي ؟؟";
				DRes = MessageBox.Show(DeleteMessage, "تأكيد حذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, 
					MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else
			{
				DeleteMessage = "Do you want to delete current entry's contents ??";
				DRes = MessageBox.Show(DeleteMessage, "Deletion Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}

			if(DRes == DialogResult.Yes)
			{
                oTransDetail = new Cls_TransDetail();
				oTransDetail.TransType = TransType;
				oTransDetail.TransID = clsMain.GetInteger(txtSerial.Text.Trim());
				oTransDetail.StoreID = clsMain.GetInteger(cmbFromStore.SelectedValue);
				oTransDetail.DeleteAll(null);
				dgv.Rows.Clear();
			}
		}

		/// <summary>
		/// Moves the current line up one place by swapping columns 1 to 6 with the row above.
		/// Column 0 stays put, so serials keep their top-to-bottom order. With row 1 holding item A
		/// and row 2 holding item B, Up on row 2 leaves serial 1 with B and serial 2 with A. Both
		/// rows are read as strings and blanked before being refilled. Does nothing on the first
		/// row or when there is no current row.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			if(dgv.CurrentRow == null || dgv.CurrentRow.Index == 0)
			{
				return;
			}

			ArrayList Temp = new ArrayList();
			ArrayList Temp2 = new ArrayList();

            for (int i = 0; i < 6; i++)
            {
                Temp.Add(dgv.CurrentRow.Cells[i+1].Value.ToString());
                dgv.CurrentRow.Cells[i+1].Value = "";

                Temp2.Add(dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i+1].Value.ToString());
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i+1].Value = "";
            }

            for (int i = 0; i < 6; i++)
			{
                dgv.CurrentRow.Cells[i+1].Value = Temp2[i];
                dgv.Rows[dgv.CurrentRow.Index - 1].Cells[i+1].Value = Temp[i];
			}
		}

		/// <summary>
		/// Same swap as btnUp_Click but with the row below; does nothing on the last row or when
		/// there is no current row.
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			if(dgv.CurrentRow == null || dgv.CurrentRow.Index == dgv.Rows.Count - 1)
			{
				return;
			}

			ArrayList Temp = new ArrayList();
			ArrayList Temp2 = new ArrayList();

            for (int i = 0; i < 6; i++)
            {
                Temp.Add(dgv.CurrentRow.Cells[i+1].Value.ToString());
                dgv.CurrentRow.Cells[i+1].Value = "";

                Temp2.Add(dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i+1].Value.ToString());
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i+1].Value = "";
            }

            for (int i = 0; i < 6; i++)
			{
                dgv.CurrentRow.Cells[i+1].Value = Temp2[i];
                dgv.Rows[dgv.CurrentRow.Index + 1].Cells[i+1].Value = Temp[i];
			}
		}

		/// <summary>
		/// InsertRowAbove is called only when the grid already has rows.
		/// </summary>
		private void btnAddAbove_Click(object sender, System.EventArgs e)
		{
			if(dgv.Rows.Count > 0)
			{
				dgv.InsertRowAbove();
			}
		}

		/// <summary>
		/// Enter in the source store list moves focus on through MoveNext.
		/// </summary>
		private void cmbStore_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				clsFunctions.MoveNext();
			}
		}

		/// <summary>
		/// Each time the serial box gains focus, its text is replaced by a fresh serial from
		/// NewSerial for this transaction type and the current source store, so a typed serial is
		/// overwritten on re-entry.
		/// </summary>
		private void txtSerial_Enter(object sender, System.EventArgs e)
		{
                oTransHead = new Cls_TransHead();
                oTransHead.TransType = TransType;
                oTransHead.StoreID = clsMain.GetInteger(cmbFromStore.SelectedValue);
                txtSerial.Text = oTransHead.NewSerial(null).Trim();
		}
		
		/// <summary>
		/// Enter opens the typed serial through Okay, with the key suppressed so the box does not
		/// also receive it. F1 opens a search on the header table over TransID, filtered to the
		/// current source store and this transaction type.
		/// </summary>
		private void txtSerial_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				e.SuppressKeyPress = true;
				btnOkay.PerformClick();
			}
			else if(e.KeyCode == Keys.F1)
			{
				frmSearch Search = new frmSearch(sender);
				Search.TableName = TableName;
				Search.SearchField = "TransID";
				Search.ReturnField = "";
                Search.FilterField1 = "StoreID";
                Search.FilterValue1 = cmbFromStore.SelectedValue.ToString().Trim();
				Search.FilterField2 = "TransType";
				Search.FilterValue2 = TransType.ToString().Trim();
				Search.Text = "بحث الاذونات";
				Search.ShowDialog();
			}
		}

		/// <summary>
		/// The three date-box handlers work together: KeyDown moves on with Enter, KeyPress marks
		/// the carriage return handled, and KeyUp suppresses it, so Enter only moves focus.
		/// </summary>
		private void txtDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
				clsFunctions.MoveNext();
		}

		/// <summary>
		/// Enter in the destination store list moves focus on.
		/// </summary>
		private void cmbToStore_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
				clsFunctions.MoveNext();
		}
		/// <summary>
		/// Keeps the carriage return from reaching the masked date text.
		/// </summary>
		private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r')
				e.Handled = true;
		}
		/// <summary>
		/// Suppresses Enter on key release as well.
		/// </summary>
		private void txtDate_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
				e.SuppressKeyPress = true;
		}

        /// <summary>
        /// Enter in the item list moves on to the unit list's position in the tab order.
        /// </summary>
        private void cmbItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }


        /// <summary>
        /// Enter in the unit list moves focus on.
        /// </summary>
        private void CmbUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

        /// <summary>
        /// When a unit row is selected and the quantity box is empty, the quantity is preset to 1;
        /// a quantity already typed is kept.
        /// </summary>
        private void CmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView DRV = this.CmbUnit.SelectedItem as DataRowView;

            if ((DRV != null) && (txtUnitQty.Text == ""))
            {
                txtUnitQty.Text = "1";
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires on a user's choice, not when code sets SelectedValue. It
        /// reloads the unit list for the chosen item and selects the first unit, or clears the list
        /// when the item has no units.
        /// </summary>
        private void cmbItems_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.cmbItems.SelectedValue != null)
            {
                DataTable DT = new DataTable();
                DT = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                if (DT.Rows.Count > 0)
                {
                    CmbUnit.DataSource = DT;
                    CmbUnit.SelectedIndex = 0;
                    CmbUnit.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName");
                    CmbUnit.ValueMember = "UnitID";
                }
                else
                {
                    CmbUnit.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Enter, compared through KeyData so that modified Enter is ignored, commits the editor
        /// into the grid after checking for an item, a unit and a non-zero quantity. With txtHiden
        /// set, the current cell's row is overwritten; otherwise a line is appended.
        /// </summary>
        private void txtUnitQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (this.cmbItems.SelectedValue == null)
                {
                    MessageBox.Show("يجب اختيار الصنف أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbItems.Focus();
                    return;
                }

                if (this.CmbUnit.SelectedValue == null)
                {
                    MessageBox.Show("يجب اختيار وحدة الصنف أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    CmbUnit.Focus();
                    return;
                }

                if (clsMain.GetFloat(txtUnitQty.Text) == 0)
                {
                    MessageBox.Show("يجب ادخال كمية الوحدة أولاً", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUnitQty.Focus();
                    return;
                }

                DataRowView DRV = this.CmbUnit.SelectedItem as DataRowView;
                
                // The total is the unit quantity times column 1 of the selected unit row: 3 units
                // with 12 in that column give 36.
                float TotalQty = clsMain.GetFloat(txtUnitQty.Text) * clsMain.GetFloat((DRV.Row)[1]);

                    if (dgv.Rows.Count >= 1)
                    {
                        if (txtHiden.Text != "")
                        {
                            int currentRow = dgv.CurrentCell.RowIndex;
                            dgv.Rows[currentRow].Cells[1].Value = this.cmbItems.SelectedValue.ToString();
                            dgv.Rows[currentRow].Cells[2].Value = this.cmbItems.Text;
                            dgv.Rows[currentRow].Cells[3].Value = this.CmbUnit.SelectedValue.ToString();
                            dgv.Rows[currentRow].Cells[4].Value = this.CmbUnit.Text;
                            dgv.Rows[currentRow].Cells[5].Value = txtUnitQty.Text;
                            dgv.Rows[currentRow].Cells[6].Value = TotalQty;
                        }
                        else
                        {
                            // An appended line takes a serial one higher than the last row's, so a
                            // last serial of 4 gives 5; an empty grid starts at 1.
                            int LastRecord = clsMain.GetInteger(dgv.Rows[dgv.Rows.Count - 1].Cells[0].Value);

                            dgv.Rows.Add(LastRecord + 1, this.cmbItems.SelectedValue.ToString(),
                                                         this.cmbItems.Text, this.CmbUnit.SelectedValue.ToString(),
                                                         this.CmbUnit.Text, txtUnitQty.Text, TotalQty.ToString());
                        }
                    }
                    else
                    {
                        dgv.Rows.Add(1, this.cmbItems.SelectedValue.ToString(),
                                        this.cmbItems.Text, this.CmbUnit.SelectedValue.ToString(),
                                        this.CmbUnit.Text, txtUnitQty.Text, TotalQty.ToString());
                    }

                // The item list is rebound, the editors are reset and txtHiden is emptied, so the
                // next Enter appends unless a row is picked again.
                cmbItems.DataSource = null;
                cmbItems.DataSource = clsMainLogic.FillItemsCombo();
                cmbItems.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName");
                cmbItems.ValueMember = "ItemID";
                cmbItems.SelectedIndex = -1;
                CmbUnit.SelectedIndex = -1;
                txtUnitQty.Text = "";
                txtHiden.Text = string.Empty;
                cmbItems.Focus();
            }
        }

        /// <summary>
        /// Copies the current row back into the editor: the serial into txtHiden, the item, that
        /// item's units and the chosen unit, and the unit quantity. Picking a row switches the next
        /// Enter in the quantity box from appending to overwriting. Runs on a selection change,
        /// only for a selected current row.
        /// </summary>
        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null && dgv.CurrentRow.Selected)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                this.cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                this.CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                this.CmbUnit.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName");
                this.CmbUnit.ValueMember = "UnitID";
                this.CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                this.txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
            }
        }

        /// <summary>
        /// Same loading on a cell click, guarded by the current cell being selected.
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.CurrentCell != null && dgv.CurrentCell.Selected)
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                this.cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                this.CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                this.CmbUnit.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName");
                this.CmbUnit.ValueMember = "UnitID";
                this.CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                this.txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
            }
        }

        /// <summary>
        /// Same loading on cell entry, skipped while the current cell holds uncommitted edits.
        /// </summary>
        private void dgv_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv.CurrentCell.Selected && (!dgv.IsCurrentCellDirty))
            {
                txtHiden.Text = dgv.CurrentRow.Cells[0].Value.ToString();
                this.cmbItems.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[1].Value);
                this.CmbUnit.DataSource = clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
                this.CmbUnit.DisplayMember = (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName");
                this.CmbUnit.ValueMember = "UnitID";
                this.CmbUnit.SelectedValue = clsMain.GetInteger(dgv.CurrentRow.Cells[3].Value);
                this.txtUnitQty.Text = dgv.CurrentRow.Cells[5].Value.ToString();
            }
        }
        /// <summary>
        /// Enter in the notes box moves focus on.
        /// </summary>
        private void txtNotes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

		/// <summary>
		/// Releases the designer container's components when disposing, then defers to the base
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and places them in panels: pnlHead holds the serial and source
		/// store; pnlDetails holds the destination store, the dates and txtHiden; panel1 holds the
		/// notes; pnlGrid holds the item editor, the row buttons and the grid. The grid disallows
		/// user-added rows and multi-select. txtDate and dtpDate are linked both ways through
		/// MainDate and SubDate. KeyPreview is set for the form shortcuts, and the handlers above
		/// are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStoreTransfer));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnlGrid = new System.Windows.Forms.Panel();
			this.txtUnitQty = new SmartTextBox.SmartTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.CmbUnit = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbItems = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnDeleteAllLines = new System.Windows.Forms.Button();
			this.btnAddAbove = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.dgv = new UltraGridView();
			this.pnlHead = new System.Windows.Forms.Panel();
			this.txtSerial = new SmartTextBox.SmartTextBox();
			this.lblID = new System.Windows.Forms.Label();
			this.cmbFromStore = new System.Windows.Forms.ComboBox();
			this.lblStore = new System.Windows.Forms.Label();
			this.pnlControls = new System.Windows.Forms.Panel();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnOkay = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.cmbToStore = new System.Windows.Forms.ComboBox();
			this.txtHiden = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtDate = new CustomMaskedTextBox();
			this.dtpDate = new CustomDateTimePicker();
			this.lblTransDate = new System.Windows.Forms.Label();
			this.lblNotes = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtNotes = new SmartTextBox.SmartTextBox();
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
			this.pnlGrid.Controls.Add(this.txtUnitQty);
			this.pnlGrid.Controls.Add(this.label3);
			this.pnlGrid.Controls.Add(this.CmbUnit);
			this.pnlGrid.Controls.Add(this.label2);
			this.pnlGrid.Controls.Add(this.cmbItems);
			this.pnlGrid.Controls.Add(this.label1);
			this.pnlGrid.Controls.Add(this.btnDeleteAllLines);
			this.pnlGrid.Controls.Add(this.btnAddAbove);
			this.pnlGrid.Controls.Add(this.btnDown);
			this.pnlGrid.Controls.Add(this.btnUp);
			this.pnlGrid.Controls.Add(this.dgv);
			this.pnlGrid.Name = "pnlGrid";
			// 
			// txtUnitQty
			// 
			resources.ApplyResources(this.txtUnitQty, "txtUnitQty");
			this.txtUnitQty.DefaultText = null;
			this.txtUnitQty.Name = "txtUnitQty";
			this.txtUnitQty.NextNavigate = false;
			this.txtUnitQty.NumericBox = true;
			this.txtUnitQty.UsedForCoding = false;
			this.txtUnitQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUnitQty_KeyDown);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// CmbUnit
			// 
			resources.ApplyResources(this.CmbUnit, "CmbUnit");
			this.CmbUnit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.CmbUnit.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.CmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CmbUnit.FormattingEnabled = true;
			this.CmbUnit.Name = "CmbUnit";
			this.CmbUnit.SelectedIndexChanged += new System.EventHandler(this.CmbUnit_SelectedIndexChanged);
			this.CmbUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbUnit_KeyDown);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cmbItems
			// 
			resources.ApplyResources(this.cmbItems, "cmbItems");
			this.cmbItems.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbItems.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbItems.FormattingEnabled = true;
			this.cmbItems.Name = "cmbItems";
			this.cmbItems.SelectionChangeCommitted += new System.EventHandler(this.cmbItems_SelectionChangeCommitted);
			this.cmbItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbItems_KeyDown);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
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
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(206, 255, 255);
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
			this.dgv.SelectionChanged += new System.EventHandler(this.dgv_SelectionChanged);
			// 
			// pnlHead
			// 
			resources.ApplyResources(this.pnlHead, "pnlHead");
			this.pnlHead.BackColor = System.Drawing.Color.Transparent;
			this.pnlHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlHead.Controls.Add(this.txtSerial);
			this.pnlHead.Controls.Add(this.lblID);
			this.pnlHead.Controls.Add(this.cmbFromStore);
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
			// cmbFromStore
			// 
			resources.ApplyResources(this.cmbFromStore, "cmbFromStore");
			this.cmbFromStore.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbFromStore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbFromStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFromStore.FormattingEnabled = true;
			this.cmbFromStore.Name = "cmbFromStore";
			this.cmbFromStore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStore_KeyDown);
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
			this.pnlDetails.Controls.Add(this.cmbToStore);
			this.pnlDetails.Controls.Add(this.txtHiden);
			this.pnlDetails.Controls.Add(this.label8);
			this.pnlDetails.Controls.Add(this.txtDate);
			this.pnlDetails.Controls.Add(this.dtpDate);
			this.pnlDetails.Controls.Add(this.lblTransDate);
			this.pnlDetails.Name = "pnlDetails";
			// 
			// cmbToStore
			// 
			resources.ApplyResources(this.cmbToStore, "cmbToStore");
			this.cmbToStore.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cmbToStore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cmbToStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbToStore.FormattingEnabled = true;
			this.cmbToStore.Name = "cmbToStore";
			this.cmbToStore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbToStore_KeyDown);
			// 
			// txtHiden
			// 
			resources.ApplyResources(this.txtHiden, "txtHiden");
			this.txtHiden.Name = "txtHiden";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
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
			// lblNotes
			// 
			resources.ApplyResources(this.lblNotes, "lblNotes");
			this.lblNotes.Name = "lblNotes";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.txtNotes);
			this.panel1.Controls.Add(this.lblNotes);
			this.panel1.Name = "panel1";
			// 
			// txtNotes
			// 
			resources.ApplyResources(this.txtNotes, "txtNotes");
			this.txtNotes.DefaultText = null;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.NextNavigate = false;
			this.txtNotes.NumericBox = false;
			this.txtNotes.UsedForCoding = false;
			this.txtNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNotes_KeyDown);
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
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.lblTitle.Name = "lblTitle";
			// 
			// frmStoreTransfer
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
			this.Name = "frmStoreTransfer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStoreTransfer_FormClosing);
			this.Load += new System.EventHandler(this.frmStoreTransfer_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmStoreTransfer_KeyDown);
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
	}
}
