/*
 * Edits issue vouchers for an inventory store: the user picks a store and a serial in the header
 * panel, confirms it to load or start a voucher, builds its lines in the grid through the item
 * editors, and saves or deletes the whole voucher in one SQL transaction. The form has two modes,
 * switched by SwitchingObjects: a header mode where only the serial and store are live, and an
 * edit mode where the details, grid and the Save, Clear and Delete buttons are live. A line is
 * committed by pressing Enter in the discount value box, which appends a row or, when txtHiden
 * holds a selected row's serial, rewrites the current row. Line totals come from CalcRow and
 * voucher totals from CalcTotal, both run from TextChanged handlers on the editor boxes. Saving
 * writes the head through Cls_TransHead and then replaces the stored lines through
 * Cls_TransDetail, reading grid cells by the column positions BuildGrid creates.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;

namespace IxnoLio
{
	/// <summary>
	/// Summary description for frmIssue.
	/// </summary>
	public class frmIssue : System.Windows.Forms.Form
	{
		#region varibale declaration
		private const string TableName = "Inventory.Issue";
		private const string PKName = "OrderID";
		private System.ComponentModel.IContainer components;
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
		/// <summary>
		/// Type code stored with every head and detail record this form reads, writes or searches;
		/// with the serial and the store it identifies one voucher.
		/// </summary>
		private static int TransType=2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDeleteAllLines;
		private System.Windows.Forms.ToolTip tip;
		private System.Windows.Forms.ToolTip sTip;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel lblRowStatus;
		/// <summary>
		/// Both objects are created anew at the start of each load, save, delete and serial request
		/// rather than reused between operations.
		/// </summary>
		private Cls_TransHead oTransHead;
		private Cls_TransDetail oTransDetail;
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Set true when ViewData finds an existing voucher and false when it starts a new one.
		/// </summary>
		private bool UpdateMode=false;
		private System.Windows.Forms.Button btnAddAbove;
		private System.Windows.Forms.ComboBox cmbStore;
		private System.Windows.Forms.Label lblStore;
		private SmartTextBox.SmartTextBox txtSerial;
		private System.Windows.Forms.Label lblID;
		private SmartTextBox.SmartTextBox txtUnitQty;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox CmbUnit;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbItems;
		private System.Windows.Forms.Label label1;
		private SmartTextBox.SmartTextBox txtTotalVal;
		private System.Windows.Forms.Label label7;
		private SmartTextBox.SmartTextBox txtDiscountVal;
		private System.Windows.Forms.Label label6;
		private SmartTextBox.SmartTextBox txtDiscountPercent;
		private System.Windows.Forms.Label label5;
		private SmartTextBox.SmartTextBox txtPrice;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		private SmartTextBox.SmartTextBox txtCustId;
		private SmartTextBox.SmartTextBox txtTotalTransValue;
		private System.Windows.Forms.Label label13;
		private SmartTextBox.SmartTextBox txtMiscValue;
		private System.Windows.Forms.Label label12;
		private SmartTextBox.SmartTextBox txtTotalDiscountValue;
		private System.Windows.Forms.Label label11;
		private SmartTextBox.SmartTextBox txtTotalDiscOuntPercent;
		private System.Windows.Forms.Label label10;
		private SmartTextBox.SmartTextBox txtTotalPrice;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblCustomerName;
		/// <summary>
		/// Holds the serial of the grid row last copied into the editors; while it is non-empty,
		/// Enter in the discount value box overwrites the current row instead of appending, and
		/// each commit clears it again.
		/// </summary>
		private System.Windows.Forms.TextBox txtHiden;
		/// <summary>
		/// Header texts indexed by column position, one for each of the 11 columns BuildGrid adds;
		/// CustomizeGrid uses this array or the English one depending on the system language.
		/// </summary>
		private string[] ArabicGridHeaders={"السريال","كود الصنف","اسم الصنف","كود الوحده ","الوحده","الكميه","السعر","نسبه الخصم"," قيمه الخصم"," الاجمالى","الكميه الكليه"};
		private string[] EnglishGridHeaders={"Serial","Item Code","Item Name","Unit Code","UnitName","Quantity","Price","Discount percent","Discount Value","Tota Value","TotalQty"};
			
		/// <summary>
		/// Column widths as percentages of the grid width, by column index; with a grid 800 pixels
		/// wide, column 2 gets 800 * 13 / 100 = 104 pixels. The entries sum to 90, and the three
		/// hidden columns account for 20 of that.
		/// </summary>
		private double[] GridSizes=new double[]{5,5,13,5,12,5,10,10,10,5,10};
		#endregion

		#region constructor
		/// <summary>
		/// Sets the current thread's culture before any control is built, so date pickers and
		/// number-to-text conversions on this thread follow Arabic-Egypt or US conventions; the
		/// setting stays on the thread after this form closes.
		/// </summary>
		public frmIssue()
		{
			if(clsMain.SystemLanguage==clsMain.Langs.Arabic)
			{
				//for arabic dates
				CultureInfo Ar=new CultureInfo("ar-EG");
				Thread.CurrentThread.CurrentCulture=Ar;
			}
			else
			{
				// for english dates
				CultureInfo En=new CultureInfo("en-US");
				Thread.CurrentThread.CurrentCulture  = En;
			}

			InitializeComponent();			
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the designer's component container, which owns the two tooltips, then lets the
		/// base form dispose its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates every control, applies layout and text from the form's resources and wires the
		/// event handlers; the TextChanged handlers of the line discount pair are not wired here
		/// but in frmIssue_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIssue));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnlGrid = new System.Windows.Forms.Panel();
			this.txtTotalVal = new SmartTextBox.SmartTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtDiscountVal = new SmartTextBox.SmartTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtDiscountPercent = new SmartTextBox.SmartTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPrice = new SmartTextBox.SmartTextBox();
			this.label4 = new System.Windows.Forms.Label();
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
			this.lblCustomerName = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtCustId = new SmartTextBox.SmartTextBox();
			this.txtDate = new CustomMaskedTextBox();
			this.dtpDate = new CustomDateTimePicker();
			this.lblTransDate = new System.Windows.Forms.Label();
			this.lblNotes = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtTotalTransValue = new SmartTextBox.SmartTextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtMiscValue = new SmartTextBox.SmartTextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.txtTotalDiscountValue = new SmartTextBox.SmartTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtTotalDiscOuntPercent = new SmartTextBox.SmartTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtTotalPrice = new SmartTextBox.SmartTextBox();
			this.label9 = new System.Windows.Forms.Label();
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
			this.pnlGrid.Controls.Add(this.txtTotalVal);
			this.pnlGrid.Controls.Add(this.label7);
			this.pnlGrid.Controls.Add(this.txtDiscountVal);
			this.pnlGrid.Controls.Add(this.label6);
			this.pnlGrid.Controls.Add(this.txtDiscountPercent);
			this.pnlGrid.Controls.Add(this.label5);
			this.pnlGrid.Controls.Add(this.txtPrice);
			this.pnlGrid.Controls.Add(this.label4);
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
			// txtTotalVal
			// 
			resources.ApplyResources(this.txtTotalVal, "txtTotalVal");
			this.txtTotalVal.DefaultText = null;
			this.txtTotalVal.Name = "txtTotalVal";
			this.txtTotalVal.NextNavigate = false;
			this.txtTotalVal.NumericBox = true;
			this.txtTotalVal.ReadOnly = true;
			this.txtTotalVal.UsedForCoding = false;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// txtDiscountVal
			// 
			resources.ApplyResources(this.txtDiscountVal, "txtDiscountVal");
			this.txtDiscountVal.DefaultText = "0";
			this.txtDiscountVal.Name = "txtDiscountVal";
			this.txtDiscountVal.NextNavigate = false;
			this.txtDiscountVal.NumericBox = true;
			this.txtDiscountVal.UsedForCoding = false;
			this.txtDiscountVal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiscountVal_KeyDown);
			this.txtDiscountVal.Leave += new System.EventHandler(this.txtDiscountVal_Leave);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// txtDiscountPercent
			// 
			resources.ApplyResources(this.txtDiscountPercent, "txtDiscountPercent");
			this.txtDiscountPercent.DefaultText = "0";
			this.txtDiscountPercent.Name = "txtDiscountPercent";
			this.txtDiscountPercent.NextNavigate = false;
			this.txtDiscountPercent.NumericBox = true;
			this.txtDiscountPercent.UsedForCoding = false;
			this.txtDiscountPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiscountPercent_KeyDown);
			this.txtDiscountPercent.Leave += new System.EventHandler(this.txtDiscountPercent_Leave);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// txtPrice
			// 
			resources.ApplyResources(this.txtPrice, "txtPrice");
			this.txtPrice.DefaultText = null;
			this.txtPrice.Name = "txtPrice";
			this.txtPrice.NextNavigate = false;
			this.txtPrice.NumericBox = true;
			this.txtPrice.UsedForCoding = false;
			this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
			this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// txtUnitQty
			// 
			resources.ApplyResources(this.txtUnitQty, "txtUnitQty");
			this.txtUnitQty.DefaultText = null;
			this.txtUnitQty.Name = "txtUnitQty";
			this.txtUnitQty.NextNavigate = false;
			this.txtUnitQty.NumericBox = true;
			this.txtUnitQty.UsedForCoding = false;
			this.txtUnitQty.TextChanged += new System.EventHandler(this.txtUnitQty_TextChanged);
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
			this.txtSerial.DefaultText = null;
			resources.ApplyResources(this.txtSerial, "txtSerial");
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
			this.pnlDetails.Controls.Add(this.lblCustomerName);
			this.pnlDetails.Controls.Add(this.label8);
			this.pnlDetails.Controls.Add(this.txtCustId);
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
			// lblCustomerName
			// 
			resources.ApplyResources(this.lblCustomerName, "lblCustomerName");
			this.lblCustomerName.BackColor = System.Drawing.Color.Transparent;
			this.lblCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCustomerName.Name = "lblCustomerName";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// txtCustId
			// 
			resources.ApplyResources(this.txtCustId, "txtCustId");
			this.txtCustId.DefaultText = null;
			this.txtCustId.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCustId.Name = "txtCustId";
			this.txtCustId.NextNavigate = false;
			this.txtCustId.NumericBox = true;
			this.txtCustId.UsedForCoding = false;
			this.txtCustId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCustId_KeyDown);
			this.txtCustId.Leave += new System.EventHandler(this.txtCustId_Leave);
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
			this.panel1.Controls.Add(this.txtTotalTransValue);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.txtMiscValue);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.txtTotalDiscountValue);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.txtTotalDiscOuntPercent);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Controls.Add(this.txtTotalPrice);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.txtNotes);
			this.panel1.Controls.Add(this.lblNotes);
			this.panel1.Name = "panel1";
			// 
			// txtTotalTransValue
			// 
			resources.ApplyResources(this.txtTotalTransValue, "txtTotalTransValue");
			this.txtTotalTransValue.DefaultText = null;
			this.txtTotalTransValue.Name = "txtTotalTransValue";
			this.txtTotalTransValue.NextNavigate = false;
			this.txtTotalTransValue.NumericBox = true;
			this.txtTotalTransValue.ReadOnly = true;
			this.txtTotalTransValue.UsedForCoding = false;
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// txtMiscValue
			// 
			resources.ApplyResources(this.txtMiscValue, "txtMiscValue");
			this.txtMiscValue.DefaultText = "0";
			this.txtMiscValue.Name = "txtMiscValue";
			this.txtMiscValue.NextNavigate = false;
			this.txtMiscValue.NumericBox = true;
			this.txtMiscValue.UsedForCoding = false;
			this.txtMiscValue.TextChanged += new System.EventHandler(this.txtMiscValue_TextChanged);
			this.txtMiscValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMiscValue_KeyDown);
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// txtTotalDiscountValue
			// 
			resources.ApplyResources(this.txtTotalDiscountValue, "txtTotalDiscountValue");
			this.txtTotalDiscountValue.DefaultText = "0";
			this.txtTotalDiscountValue.Name = "txtTotalDiscountValue";
			this.txtTotalDiscountValue.NextNavigate = false;
			this.txtTotalDiscountValue.NumericBox = true;
			this.txtTotalDiscountValue.UsedForCoding = false;
			this.txtTotalDiscountValue.TextChanged += new System.EventHandler(this.txtTotalDiscountValue_TextChanged);
			this.txtTotalDiscountValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotalDiscountValue_KeyDown);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// txtTotalDiscOuntPercent
			// 
			resources.ApplyResources(this.txtTotalDiscOuntPercent, "txtTotalDiscOuntPercent");
			this.txtTotalDiscOuntPercent.DefaultText = "0";
			this.txtTotalDiscOuntPercent.Name = "txtTotalDiscOuntPercent";
			this.txtTotalDiscOuntPercent.NextNavigate = false;
			this.txtTotalDiscOuntPercent.NumericBox = true;
			this.txtTotalDiscOuntPercent.UsedForCoding = false;
			this.txtTotalDiscOuntPercent.TextChanged += new System.EventHandler(this.txtTotalDiscOuntPercent_TextChanged);
			this.txtTotalDiscOuntPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotalDiscOuntPercent_KeyDown);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// txtTotalPrice
			// 
			resources.ApplyResources(this.txtTotalPrice, "txtTotalPrice");
			this.txtTotalPrice.DefaultText = "";
			this.txtTotalPrice.Name = "txtTotalPrice";
			this.txtTotalPrice.NextNavigate = false;
			this.txtTotalPrice.NumericBox = true;
			this.txtTotalPrice.ReadOnly = true;
			this.txtTotalPrice.UsedForCoding = false;
			this.txtTotalPrice.TextChanged += new System.EventHandler(this.txtTotalPrice_TextChanged);
			this.txtTotalPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotalPrice_KeyDown);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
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
			// frmIssue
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
			this.Name = "frmIssue";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIssue_FormClosing);
			this.Load += new System.EventHandler(this.frmIssue_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmIssue_KeyDown);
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

		#region functions
		/// <summary>
		/// Column order here is relied on elsewhere: by positional indexes in btnSave_Click, by the
		/// __DataGridViewControlCols casts, and by the cells after the serial in btnUp_Click and btnDown_Click.
		/// </summary>
		private void BuildGrid()
		{
			// The serial, name and numeric columns are read-only, so the grid only displays lines
			// and all editing goes through the editors above it. ItemID, UnitID and TotalQty are
			// added with the short Add overload and hidden at the end.
			DataGridViewTextBoxColumn cbMonthDays=new DataGridViewTextBoxColumn();
			cbMonthDays.HeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
			cbMonthDays.Name="Serial";
			cbMonthDays.HeaderText="";
			cbMonthDays.ReadOnly=true;
			dgv.Columns.Add(cbMonthDays);
			cbMonthDays.Dispose();
			dgv.Columns.Add("ItemID","");
			DataGridViewTextBoxColumn txtItemName=new DataGridViewTextBoxColumn();
			txtItemName.HeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
			txtItemName.Name="ItemName";
			txtItemName.HeaderText="";
			txtItemName.ReadOnly=true;
			dgv.Columns.Add(txtItemName);
			txtItemName.Dispose();
			dgv.Columns.Add("UnitID","");
			DataGridViewTextBoxColumn cbName=new DataGridViewTextBoxColumn();
			cbName.HeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
			cbName.Name="UnitName";
			cbName.HeaderText="";
			cbName.ReadOnly=true;			
			dgv.Columns.Add(cbName);
			cbName.Dispose();
			DataGridViewTextBoxColumn txtUnitQty=new DataGridViewTextBoxColumn();
			txtUnitQty.HeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
			txtUnitQty.Name="UnitQty";
			txtUnitQty.HeaderText="";
			txtUnitQty.ReadOnly=true;
			dgv.Columns.Add(txtUnitQty);
			txtUnitQty.Dispose();
			DataGridViewTextBoxColumn unitPrice=new DataGridViewTextBoxColumn();
			unitPrice.HeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
			unitPrice.Name="unitPrice";
			unitPrice.HeaderText="";
			unitPrice.ReadOnly=true;
			dgv.Columns.Add(unitPrice);
			unitPrice.Dispose();
			DataGridViewTextBoxColumn txtDiscountPercent=new DataGridViewTextBoxColumn();
			txtDiscountPercent.HeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
			txtDiscountPercent.Name="DiscountPercent";
			txtDiscountPercent.HeaderText="";
			txtDiscountPercent.ReadOnly=true;
			dgv.Columns.Add(txtDiscountPercent);
			txtDiscountPercent.Dispose();
			DataGridViewTextBoxColumn txtDiscountValue=new DataGridViewTextBoxColumn();
			txtDiscountValue.HeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
			txtDiscountValue.Name="DiscountValue";
			txtDiscountValue.HeaderText="";
			txtDiscountValue.ReadOnly=true;
			dgv.Columns.Add(txtDiscountValue);
			txtDiscountValue.Dispose();
			DataGridViewTextBoxColumn txtTotalValue=new DataGridViewTextBoxColumn();
			txtTotalValue.HeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
			txtTotalValue.Name="TotalValue";
			txtTotalValue.HeaderText="";
			txtTotalValue.ReadOnly=true;
			dgv.Columns.Add(txtTotalValue);
			txtTotalValue.Dispose();
		    // TotalQty is the last column, index 10, which btnSave_Click passes to the stock
		    // availability check.
		    dgv.Columns.Add("TotalQty","");
			dgv.Columns["ItemID"].Visible=false;
			dgv.Columns["UnitID"].Visible=false;
			dgv.Columns["TotalQty"].Visible=false;
		}

		/// <summary>
		/// Blanks every TextBox and SmartTextBox in the details, grid and totals panels, leaving
		/// the header serial and all combo boxes alone. Each blanking raises that box's TextChanged
		/// handler, so recalculating handlers run during the clear and may refill boxes that were
		/// blanked earlier with their defaults.
		/// </summary>
		private void ClearTextes()
		{
			foreach(Control ctrl in this.pnlDetails.Controls)
			{
				if(ctrl is TextBox || ctrl is SmartTextBox.SmartTextBox)
					ctrl.Text="";
					
			}
			foreach(Control ctrl in this.pnlGrid.Controls)
			{
				if(ctrl is TextBox || ctrl is SmartTextBox.SmartTextBox)
					ctrl.Text="";
					
			}	
			foreach(Control ctrl in this.panel1.Controls)
			{
				if(ctrl is TextBox || ctrl is SmartTextBox.SmartTextBox)
					ctrl.Text="";
					
			}	
		}
		
		/// <summary>
		/// Toggles between the two modes and uses pnlDetails.Enabled as the current-mode flag: if
		/// it is enabled the form is in edit mode and switches to header mode, and the reverse.
		/// Calling it twice returns to the starting mode, so each caller must know which mode the
		/// form is in.
		/// </summary>
		private void SwitchingObjects()
		{
			if(this.pnlDetails.Enabled == true) 
			{
				this.pnlDetails.Enabled = false;
				this.pnlGrid.Enabled=false;
				this.pnlHead.Enabled = true;
				this.btnOkay.Enabled = true;
				this.btnSave.Enabled = false;
				this.btnClear.Enabled = false;
				this.btnDelete.Enabled = false;
			}
			else 
			{
				this.pnlDetails.Enabled = true;
				this.pnlGrid.Enabled=true;
				this.pnlHead.Enabled = false;
				this.btnOkay.Enabled = false;
				this.btnSave.Enabled = true;
				this.btnClear.Enabled = true;
				this.btnDelete.Enabled = true;
			}
		}

		/// <summary>
		/// Applies language-specific headers and percentage widths by column index. It does nothing
		/// until BuildGrid has added columns, and F4 runs it again, which rescales the widths to
		/// the current grid width.
		/// </summary>
		private void CustomizeGrid()
		{
			if(dgv.ColumnCount>0)
			{
				if(clsMain.SystemLanguage== clsMain.Langs.Arabic)
				{
					foreach(DataGridViewColumn c in dgv.Columns)
					{
						c.HeaderText=ArabicGridHeaders[c.Index];
						c.Width = (int)(dgv.Width * (double.Parse(GridSizes[c.Index].ToString())/100));
					}
				}
				else
				{
					foreach(DataGridViewColumn c in dgv.Columns)
					{
						c.HeaderText=EnglishGridHeaders[c.Index];
						c.Width = (int)(dgv.Width * (double.Parse(GridSizes[c.Index].ToString())/100));
					}
				}
			}
		}
		/// <summary>
		/// Recomputes the line total in txtTotalVal from quantity, price and discount, and returns
		/// without changes until both an item and a unit are chosen. A changed value rewrites the
		/// percent, and a changed percent rewrites the value. Example: quantity 4, price 25 and
		/// percent 10 give value 4 * 25 * 10 / 100 = 10 and total 100 - 10 = 90; typing value 20
		/// instead gives percent 20 * 100 / 100 = 20 and total 80. A negative total is shown as 0.
		/// </summary>
		private void CalcRow(bool discPercent_Changed,bool discValue_Changed)
		{
			if(cmbItems.SelectedValue==null || CmbUnit.SelectedValue==null)
				return;
			
			float UnitQty=clsMain.GetFloat(txtUnitQty.Text);
			float UnitPrice=clsMain.GetFloat(txtPrice.Text);
			float DiscPercent=clsMain.GetFloat(txtDiscountPercent.Text);
			
			if(discValue_Changed==true)
			{
				// Percent of the gross line amount; the calling handler has detached
				// txtDiscountPercent_TextChanged, so writing the box here does not recurse.
				DiscPercent=clsMain.GetFloat(txtDiscountVal.Text) * 100 / (UnitQty * UnitPrice);
				txtDiscountPercent.Text=DiscPercent.ToString();
			}
			
			float DiscValue=clsMain.GetFloat(txtDiscountVal.Text);

			if(discPercent_Changed==true)
			{
				DiscValue=UnitQty * UnitPrice * clsMain.GetFloat(txtDiscountPercent.Text) / 100;
				txtDiscountVal.Text=DiscValue.ToString();
			}
			
			float RowTotal=UnitQty * UnitPrice - DiscValue;

			if(RowTotal>=0)
				txtTotalVal.Text	=RowTotal.ToString();
			else
				txtTotalVal.Text	="0";
		}		
		/// <summary>
		/// Recomputes the voucher net in txtTotalTransValue from txtTotalPrice, the voucher
		/// discount pair and txtMiscValue, with the same value-or-percent rule as CalcRow. Example:
		/// total 200 with percent 5 gives discount value 10, and misc 15 then gives net 200 - 10 +
		/// 15 = 205. A negative net is shown as 0.
		/// </summary>
		private void CalcTotal(bool discPercent_Changed,bool discValue_Changed)
		{
			float TotalPrice = clsMain.GetFloat(txtTotalPrice.Text);
			float DiscPercent = clsMain.GetFloat(txtDiscountPercent.Text);
			
			if(discValue_Changed==true)
			{
				// A zero or blank total price gives a percent of 0.
				DiscPercent=TotalPrice==0 ? 0 : clsMain.GetFloat(txtTotalDiscountValue.Text) * 100 / TotalPrice;				
				txtTotalDiscOuntPercent.Text=DiscPercent.ToString();
			}

			float DiscValue=clsMain.GetFloat(txtTotalDiscountValue.Text);
			
			if(discPercent_Changed==true)
			{
				DiscValue=TotalPrice * clsMain.GetFloat(txtTotalDiscOuntPercent.Text) / 100;
				txtTotalDiscountValue.Text=DiscValue.ToString();
			}
			
			
			// The misc amount is added to the net after the discount is taken off.
			float MiscValue=clsMain.GetFloat(txtMiscValue.Text);			
			float RowTotal=TotalPrice  - DiscValue + MiscValue ;
			
			if(RowTotal>=0)	
				txtTotalTransValue.Text	=RowTotal.ToString();
			else
				txtTotalTransValue.Text	="0";
		}		
		#endregion


		#region events

		/// <summary>
		/// Sets the localized titles, wires the line discount pair, starts in header mode with the
		/// grid disabled, fills the store and item lists, then builds and sizes the grid. BuildGrid
		/// must run before CustomizeGrid, which skips a grid that has no columns.
		/// </summary>
		private void frmIssue_Load(object sender, System.EventArgs e)
		{
			if(clsMain.SystemLanguage==clsMain.Langs.Arabic)
			{
				this.Text="اذونات الصرف";
				lblTitle.Text=this.Text;

				tip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
				tip.ToolTipTitle = "مفتاح الإختصار";

				sTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
				sTip.ToolTipTitle = "معلومة";
			}
			else
			{
				this.Text="Issue";
				lblTitle.Text=this.Text;
				
				tip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
				tip.ToolTipTitle = "Shortcut Key";
				
				sTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
				sTip.ToolTipTitle = "Info";
			}
			// Each of these handlers detaches its partner before recalculating, so a percent and
			// value pair never recompute each other in a loop. The totals' pair is attached once,
			// in InitializeComponent.
			this.txtDiscountVal.TextChanged+=new EventHandler(txtDiscountVal_TextChanged);
			this.txtDiscountPercent.TextChanged+=new EventHandler(txtDiscountPercent_TextChanged);

			this.pnlHead.Enabled = true;
			this.pnlGrid.Enabled=false;
			// fill comboes
			clsFunctions.FillComboBox(ref cmbStore, "Inventory.Stores",(clsMain.SystemLanguage == clsMain.Langs.Arabic ? "StoreArabicName" : "StoreEnglishName"), "StoreID");					
			// The first store is selected by default, so new serials and searches start scoped to
			// it.
			this.cmbStore.SelectedIndex = 0;

			// fill items combobox
			cmbItems.DataSource=clsMainLogic.FillItemsCombo();
			// DisplayMember and ValueMember are set after the DataSource, and index -1 leaves no
			// item chosen, so CalcRow stays idle until the user picks one.
			cmbItems.DisplayMember =(clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName");
			cmbItems.ValueMember="ItemID";
			cmbItems.SelectedIndex=-1;
			// build grid
			BuildGrid();
			// customize grid
			CustomizeGrid();
			// Focus lands on the serial box, whose Enter handler fetches a fresh serial.
			clsFunctions.SetControlFocus(txtSerial);
		}


		/// <summary>
		/// An enabled Save button marks edit mode. Closing from edit mode needs a yes answer, which
		/// releases what ProtectRecord set for this form's name and drops the main window's
		/// reference; a no answer cancels the close. In header mode the reference is dropped
		/// without asking.
		/// </summary>
		private void frmIssue_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(btnSave.Enabled==true)
			{
				if(MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟","",MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) == DialogResult.Yes)
				{
					clsFunctions.ClearMySectionNetworkProtector(this.Name);
					MDI_MainForm.Issue=null;
				}
				else
					e.Cancel=true;
			}
			else
				MDI_MainForm.Issue=null;
		}

		/// <summary>
		/// KeyPreview lets the form see these keys before the focused control does. Each shortcut
		/// acts only if its button is enabled, so the keys follow the current mode: Escape clears
		/// in edit mode and closes in header mode, F4 resizes the grid and F3 does nothing.
		/// </summary>
		private void frmIssue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode)
			{
				case Keys.Escape:
				{
					if(btnClear.Enabled==true)
						btnClear.PerformClick();
					else
						btnExit.PerformClick();
					break;
				}
				case Keys.F2:
				{
					if(btnSave.Enabled==true)
						btnSave.PerformClick();
					break;
				}
				case Keys.F5:
				{
					if(btnOkay.Enabled==true)
						btnOkay.PerformClick();
					break;
				}
				case Keys.F6:
				{
					if(btnDelete.Enabled==true)
						btnDelete.PerformClick();
					break;
				}
				case Keys.F4:
				{
					CustomizeGrid();
					break;
				}
				case Keys.F3:
				{
					break;
				}
			}
		}

		/// <summary>
		/// Checks the serial, at least one grid line and the customer code in that order, and stops
		/// with a message at the first one missing. The head, the removal of old lines, the stock
		/// check and the reinsertion of each line all run in one repeatable-read transaction on
		/// clsMain.CN, so a failure at any step rolls the whole voucher back. After a commit the
		/// form is cleared back to header mode.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			ArrayList oValidationArray=new ArrayList();
			
			if (this.txtSerial.Text.Trim()=="" ) 
			{
				if(clsMain.SystemLanguage== clsMain.Langs.Arabic)
					MessageBox.Show("عفواً ... يُرجى كتابة كود الاذن.","قيمة فارغة", MessageBoxButtons.OK , MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				else if (clsMain.SystemLanguage== clsMain.Langs.English)
					MessageBox.Show("Sorry, you have to write Order ID.", "Null value",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				
				return ;
			}
			else if (this.dgv.Rows.Count==0 ) 
			{
				if(clsMain.SystemLanguage== clsMain.Langs.Arabic)
					MessageBox.Show("عفواً ... لا يمكنك الحفظ لأن الاذن  الحالي لا يحتوي على أية حركات.","قيمة فارغة", MessageBoxButtons.OK , MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				else if (clsMain.SystemLanguage== clsMain.Langs.English)
					MessageBox.Show("Sorry, the current Order  has no transactions. So, you can not save it.", "Null value",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				
				return ;
			}
				else if (this.txtCustId.Text.Trim()=="" ) 
			{
				if(clsMain.SystemLanguage== clsMain.Langs.Arabic)
					MessageBox.Show("عفواً ... يُرجى كتابة كود العميل.","قيمة فارغة", MessageBoxButtons.OK , MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				else if (clsMain.SystemLanguage== clsMain.Langs.English)
					MessageBox.Show("Sorry, you have to write customer ID.", "Null value",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				
				return ;
			}
			// start transaction
			SqlTransaction SqlTrans=clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
			// The transaction is opened just above, outside the try, so both catch blocks can roll
			// it back; an exception thrown by BeginTransaction itself is not caught here.
			try
			{

				// Insert data into TransHead table
				oTransHead=new Cls_TransHead();
				oTransDetail=new Cls_TransDetail();
				oTransHead.TransID=clsMain.GetInteger(this.txtSerial.Text.Trim());
				oTransHead.TransType=TransType;
				oTransHead.StoreID=clsMain.GetInteger(cmbStore.SelectedValue);

				oTransHead.Notes=this.txtNotes.Text ;
				oTransHead.TransDate=dtpDate.Text;
				oTransHead.TransHijriDate=txtDate.Text;
				
				oTransHead.CustomerID=clsMain.GetInteger(txtCustId.Text);
				oTransHead.DiscountPercent=clsMain.GetFloat(txtTotalDiscOuntPercent.Text);
				oTransHead.DiscountValue=clsMain.GetFloat(txtTotalDiscountValue.Text);
				oTransHead.MiscValue=clsMain.GetFloat(txtMiscValue.Text);
				oTransHead.TransTotal=clsMain.GetFloat(txtTotalPrice.Text);
				oTransHead.TransNet=clsMain.GetFloat(txtTotalTransValue.Text);
				oTransHead.Save(SqlTrans);


				//then insert data into TransDetail table
				oTransDetail.TransType=TransType;
				oTransDetail.TransID=oTransHead.TransID;
				oTransDetail.StoreID=oTransHead.StoreID;
				// The voucher's stored lines are removed first, so saving an edited voucher
				// replaces its lines instead of merging with them.
				oTransDetail.DeleteAll(SqlTrans);

				// check if ItemQuatity is lass than zero
				
			  	if(clsMainLogic.ItemQuantityAvailability(dgv,cmbStore,SqlTrans,(int)__DataGridViewControlCols.ItemID,10)==false)
			  	{
			  		// The availability check receives the grid, the store and column 10
			  		// (TotalQty); when it returns false, the head write and the line deletion are
			  		// undone and nothing more is saved.
			  		SqlTrans.Rollback();
			  	  	return;
			  	}
				// loop for dgv rows

				for(int i=0;i<dgv.Rows.Count;i++)
				{
				
					// Cells are read by position: 0 serial, 1 item, 3 unit, 5 quantity, 6 price, 7
					// and 8 discount percent and value, 9 line total, 10 total quantity; the name
					// columns 2 and 4 are not stored. Reordering the columns in BuildGrid breaks
					// this mapping.
					oTransDetail.Serial=clsMain.GetInteger(dgv.Rows[i].Cells[0].Value);
					oTransDetail.ItemID=clsMain.GetInteger(dgv.Rows[i].Cells[1].Value);
					oTransDetail.UnitID=clsMain.GetInteger(dgv.Rows[i].Cells[3].Value);
					oTransDetail.UnitQty=clsMain.GetFloat(dgv.Rows[i].Cells[5].Value);
					oTransDetail.UnitPrice=clsMain.GetFloat(dgv.Rows[i].Cells[6].Value);
					oTransDetail.DiscountPercent=clsMain.GetFloat(dgv.Rows[i].Cells[7].Value);
					oTransDetail.DiscountValue=clsMain.GetFloat(dgv.Rows[i].Cells[8].Value);
					oTransDetail.TotalVal=clsMain.GetFloat(dgv.Rows[i].Cells[9].Value);
					oTransDetail.Qty=clsMain.GetFloat(dgv.Rows[i].Cells[10].Value); 
					
					// to insert data
					oTransDetail.Save(SqlTrans);					
				}
				SqlTrans.Commit();

				// Clearing after the commit toggles the form back to header mode and blanks the
				// editors.
				btnClear.PerformClick();
			}
			catch(SqlException ex)
			{
				if(SqlTrans!=null)
					SqlTrans.Rollback();
				// Error numbers 2627 and 2601 get their own messages; any other SQL error is shown
				// with its number, source and text.
				if (ex.Number == 2627) 
				{
					if(clsMain.SystemLanguage== clsMain.Langs.Arabic)
						MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					else if (clsMain.SystemLanguage== clsMain.Langs.English)
						MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
				else if (ex.Number == 2601) // validation while modify
				{
					if(clsMain.SystemLanguage== clsMain.Langs.Arabic)
						MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود قيد آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس القيد الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					else if (clsMain.SystemLanguage== clsMain.Langs.English)
						MessageBox.Show("Sorry, there is a record has the same accountancy account's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					clsFunctions.SetControlFocus(dtpDate);
				}
				else
					MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString() , "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				
			}
			catch(Exception ex2)
			{
				if(SqlTrans!=null)
					SqlTrans.Rollback();
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex2.Source + "\n\rError description:  " + ex2.Message.ToString() , "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				
			}			
		}

		/// <summary>
		/// Needs a serial, then asks for confirmation inside a repeatable-read transaction and, on
		/// yes, deletes the head and then all its lines for the same serial, type and store. Commit
		/// and clear run whatever the answer, so answering no still returns the form to header mode
		/// with nothing deleted.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (this.txtSerial.Text.Trim()=="" ) 
			{
				if(clsMain.SystemLanguage== clsMain.Langs.Arabic)
					MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.","قيمة فارغة", MessageBoxButtons.OK , MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				else if (clsMain.SystemLanguage== clsMain.Langs.English)
					MessageBox.Show("Sorry, you have to write account's ID.", "Null value",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				clsFunctions.SetControlFocus(txtSerial);
				return ;
			}
			
			// start transaction
			SqlTransaction SqlTrans=clsMain.CN.BeginTransaction(IsolationLevel.RepeatableRead);
			try
			{
				DialogResult res=System.Windows.Forms.DialogResult.Cancel;
				
				if(clsMain.SystemLanguage== clsMain.Langs.Arabic)
					res=MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo , MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				else if (clsMain.SystemLanguage== clsMain.Langs.English)
					res=MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??","Deletion confirmation" ,MessageBoxButtons.YesNo, MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
				

				if(res==DialogResult.Yes)
				{
					// Delete data from TransHead table
					oTransHead = new Cls_TransHead();
					oTransDetail=new Cls_TransDetail();
					oTransHead.TransID=clsMain.GetInteger(this.txtSerial.Text.Trim());
					oTransHead.TransType=TransType;
					oTransHead.StoreID=clsMain.GetInteger(this.cmbStore.SelectedValue);
					oTransHead.DeleteRecord(SqlTrans);
					// Delete data from TransDetail table
					oTransDetail.TransType=oTransHead.TransType;
					oTransDetail.TransID=oTransHead.TransID;
					oTransDetail.StoreID=oTransHead.StoreID;
					oTransDetail.DeleteAll(SqlTrans);
				}

				SqlTrans.Commit();

				btnClear.PerformClick();
			}
			catch(SqlException ex)
			{
				if(SqlTrans!=null)
					SqlTrans.Rollback();
				// Error 547 is reported with the related-records message; the transaction has
				// already been rolled back at this point.
				if(ex.Number==547)
				{
					if(clsMain.SystemLanguage== clsMain.Langs.Arabic)
						MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.","خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK , MessageBoxIcon.Error,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					else if (clsMain.SystemLanguage== clsMain.Langs.English)
						MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
					
				}
				else
					MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString() , "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);				
			}
			catch(Exception ex2)
			{
				if(SqlTrans!=null)
					SqlTrans.Rollback();
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex2.Source + "\n\rError description:  " + ex2.Message.ToString() , "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);				
			}
		}

		/// <summary>
		/// Resets the editors, both item combos and the grid, releases this form's protection entry
		/// and flips the mode with SwitchingObjects. Escape clicks it only while it is enabled, and
		/// save and delete click it after a commit, so on those paths the flip goes from edit mode
		/// to header mode.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			ClearTextes();
			this.cmbItems.SelectedIndex=-1;
			this.CmbUnit.SelectedIndex=-1;
			this.dgv.Rows.Clear();
			clsFunctions.ClearMySectionNetworkProtector(this.Name);
			SwitchingObjects();
			lblRowStatus.Text="";
			clsFunctions.SetControlFocus(txtSerial);
		}

		/// <summary>
		/// Requires a serial, then asks ProtectRecord to claim this form name and serial; a false
		/// answer sends the user back to the serial box. ViewData then loads or starts the voucher
		/// and switches to edit mode. The Shift+Tab sent through SendKeys is queued as keystrokes,
		/// and focus is then set on the date picker.
		/// </summary>
		private void btnOkay_Click(object sender, System.EventArgs e)
		{			
			if (this.txtSerial.Text.Trim()=="" ) 
			{
				if(clsMain.SystemLanguage== clsMain.Langs.Arabic)
					MessageBox.Show("عفواً ... يُرجى كتابة كود القيد.","قيمة فارغة", MessageBoxButtons.OK , MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				else if (clsMain.SystemLanguage== clsMain.Langs.English)
					MessageBox.Show("Sorry, you have to write account's ID.", "Null value",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				
				return ;
			}
			
			if(clsFunctions.ProtectRecord(this.Name,this.txtSerial.Text,true) == false) 
			{
				clsFunctions.SetControlFocus(this.txtSerial);
				return;
			}
						
			if(ViewData()==false)
				return ;
			
			System.Windows.Forms.SendKeys.Send("+{TAB}");						
									
			// focusing
			clsFunctions.SetControlFocus(dtpDate);
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Looks up the head by serial, type and store. If it is found, the details and totals are
		/// filled and each stored line is read into the grid in the order Retrieve returns it; if
		/// not, a new voucher dated now is started. Both paths call SwitchingObjects, so the form
		/// must be in header mode on entry. Any exception releases this form's protection entry,
		/// forces header mode and returns false, which stops btnOkay_Click.
		/// </summary>
		private bool ViewData()
		{
			try
			{
				// The grid is emptied first so that lines from a voucher viewed earlier never mix
				// in.
				dgv.Rows.Clear();
				// initialize objects
				this.oTransHead=new Cls_TransHead();
				this.oTransDetail=new Cls_TransDetail();
				this.oTransHead.TransID=clsMain.GetInteger(this.txtSerial.Text.Trim());
				this.oTransHead.TransType=TransType;
				this.oTransHead.StoreID=clsMain.GetInteger(this.cmbStore.SelectedValue);	
				if(oTransHead.Find()==true)
				{
					
					UpdateMode=true;
					
					dtpDate.Text=oTransHead.TransDate;
					txtDate.Text=oTransHead.TransHijriDate;					
					txtCustId.Text =oTransHead.CustomerID.ToString();
					// A stored customer code for which no name is found is cleared with a warning.
					if(txtCustId.Text.Trim() != string.Empty)
					{
						string name =clsMainLogic.GetCustomerName(clsMain.GetInteger(txtCustId.Text.Trim()));
						if(name !="")
						{
							lblCustomerName.Text=name;
						} 
						else
						{
							MessageBox.Show("... كود العميل غير موجود", "DiamondERP",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							txtCustId.Text	=string.Empty;
							lblCustomerName.Text	=string.Empty;
						}
				}
					
					
					
					txtNotes.Text =oTransHead.Notes;
					// Setting txtTotalPrice raises its handler and CalcTotal; setting the percent
					// then recomputes the discount value, and so on. The stored net is written
					// last, so it is what finally shows.
					txtTotalPrice.Text=oTransHead.TransTotal.ToString();
					txtTotalDiscOuntPercent.Text=oTransHead.DiscountPercent.ToString();
					txtTotalDiscountValue.Text=oTransHead.DiscountValue.ToString();
					txtMiscValue.Text=oTransHead.MiscValue.ToString();
					txtTotalTransValue.Text=oTransHead.TransNet.ToString();

					// retrieve all detail lines
					oTransDetail.TransType=oTransHead.TransType;
					oTransDetail.TransID=oTransHead.TransID;
					oTransDetail.StoreID=oTransHead.StoreID;
					if (oTransDetail.Find()==true)
					{
						while(oTransDetail.Retrieve()==true)
						{
							// Each Rows.Add here also raises dgv_RowsAdded, which adds the current
							// txtTotalVal text to txtTotalPrice.
							dgv.Rows.Add();
							string ItemName =clsMainLogic.GetItemName(oTransDetail.ItemID,null);
							string UnitName =clsMainLogic.GetUnitName(oTransDetail.UnitID);
						    // The serial cell is set through SetCellText, and the other cells by
						    // __DataGridViewControlCols positions, which follow BuildGrid's order.
						    dgv.SetCellText(dgv.Rows.Count-1,0,oTransDetail.Serial.ToString().Trim());
							dgv.Rows[dgv.Rows.Count-1].Cells[(int)__DataGridViewControlCols.ItemID].Value=oTransDetail.ItemID.ToString().Trim();
							dgv.Rows[dgv.Rows.Count-1].Cells[(int)__DataGridViewControlCols.ItemName].Value=ItemName;
							dgv.Rows[dgv.Rows.Count-1].Cells[(int)__DataGridViewControlCols.UnitID].Value=oTransDetail.UnitID.ToString().Trim();
							dgv.Rows[dgv.Rows.Count-1].Cells[(int)__DataGridViewControlCols.UnitName].Value=UnitName;
							dgv.Rows[dgv.Rows.Count-1].Cells[(int)__DataGridViewControlCols.UnitQty].Value =oTransDetail.UnitQty.ToString().Trim() ;
							dgv.Rows[dgv.Rows.Count-1].Cells[(int)__DataGridViewControlCols.UnitPrice].Value =oTransDetail.UnitPrice ;
							dgv.Rows[dgv.Rows.Count-1].Cells[(int)__DataGridViewControlCols.DiscountPercent].Value =oTransDetail.DiscountPercent ;
							dgv.Rows[dgv.Rows.Count-1].Cells[(int)__DataGridViewControlCols.DiscountValue].Value =oTransDetail.DiscountValue ;
							dgv.Rows[dgv.Rows.Count-1].Cells[(int)__DataGridViewControlCols.TotalValue].Value =oTransDetail.TotalVal ;
							dgv.Rows[dgv.Rows.Count-1].Cells[(int)__DataGridViewControlCols.TotalQty].Value =oTransDetail.Qty ;
							
							
						}					
					}
					SwitchingObjects();        
				}
				else
				{					
					// A serial that is not found starts a new voucher: the date defaults to now,
					// and a fresh detail object is prepared with this serial, store and type.
					UpdateMode=false;
					dtpDate.Value=DateTime.Now;
					SwitchingObjects();
						
					oTransDetail=new Cls_TransDetail();
					oTransDetail.TransID=clsMain.GetInteger(this.txtSerial.Text);
					oTransDetail.StoreID=clsMain.GetInteger(this.cmbStore.SelectedValue);
					oTransDetail.TransType=TransType;
					clsFunctions.SetControlFocus(this.dtpDate);
				}
			}
			catch(SqlException ex)
			{
				System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString() , "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);				
				// The protection entry claimed in btnOkay_Click is released, and header mode is
				// set directly rather than through SwitchingObjects, whose result would depend on
				// how far the load got.
				clsFunctions.ClearMySectionNetworkProtector(this.Name);
				this.pnlDetails.Enabled=false ;
				this.pnlGrid.Enabled=false ;
				this.pnlHead.Enabled=true ;
				this.btnOkay.Enabled=true ;
				this.btnSave.Enabled=false;
				this.btnClear.Enabled=false;
				this.btnDelete.Enabled=false;
				return false ;
			}
			catch(Exception ex2)
			{
				System.Windows.Forms.MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex2.Source + "\n\rError description:  " + ex2.Message.ToString() , "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);				
				clsFunctions.ClearMySectionNetworkProtector(this.Name);
				this.pnlDetails.Enabled=false ;
				this.pnlGrid.Enabled=false ;
				this.pnlHead.Enabled=true ;
				this.btnOkay.Enabled=true ;
				this.btnSave.Enabled=false;
				this.btnClear.Enabled=false;
				this.btnDelete.Enabled=false;
				return false ;
			}
			

			return true ;
		}

		private void btnDeleteAllLines_Click(object sender, System.EventArgs e)
		{
			// Deletes the rows on the grid. 
			string msg="";
			DialogResult res ;
			// Asks in the system language; only a yes answer touches the stored lines or the grid.
			if(clsMain.SystemLanguage== clsMain.Langs.Arabic)
			{
				msg="هل تريد بالفعل حذف كافة مكونات القيد الحالي ؟؟" ;
				res=MessageBox.Show(msg, "تأكيد حذف", MessageBoxButtons.YesNo , MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1,MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
			}
			else 
			{
				msg="Do you want to delete current entry's contents ??" ;
				res=MessageBox.Show(msg,"Deletion Confirmation", MessageBoxButtons.YesNo , MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1);
			}

			if(res == DialogResult.Yes)
			{
				oTransDetail=new Cls_TransDetail();
				oTransDetail.TransType=TransType;
				oTransDetail.TransID=clsMain.GetInteger(this.txtSerial.Text.Trim());
				oTransDetail.StoreID=clsMain.GetInteger(this.cmbStore.SelectedValue);

				// This deletes the stored lines for this voucher at once, with no transaction and
				// before any Save. The total is emptied with the grid.
				oTransDetail.DeleteAll(null);
				dgv.Rows.Clear();
				txtTotalPrice.Text="";
			}
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			// Moves a row to one upper position within the grid
			if(this.dgv.CurrentRow == null || this.dgv.CurrentRow.Index == 0) // check if it's already first row
				return;
			
			// aryTemp collects the current row's cells 1 to 10 and aryCurrent the previous row's,
			// both as text; each cell is blanked once read and refilled from the other list in the
			// second loop. Example: moving row index 2 up swaps cells 1 to 10 of rows 2 and 1,
			// their serials stay where they were, and the current row index stays 2, so the
			// selection stays on the position rather than on the moved line.
			ArrayList aryTemp=new ArrayList();
			ArrayList aryCurrent=new ArrayList();

			// Every cell but the serial in cell 0 is swapped. Serial stays with the row position.
			for(int intLoop=0; intLoop < dgv.ColumnCount - 1; intLoop++)
			{
				//get selected row
				aryTemp.Add(this.dgv.CurrentRow.Cells[intLoop+1].Value.ToString());
				this.dgv.CurrentRow.Cells[intLoop+1].Value= "";

				// get prev row
				aryCurrent.Add(this.dgv.Rows[this.dgv.CurrentRow.Index -1].Cells[intLoop+1].Value.ToString());
				this.dgv.Rows[this.dgv.CurrentRow.Index -1].Cells[intLoop+1].Value="";
			}

			for(int intLoop=0; intLoop < dgv.ColumnCount - 1; intLoop++)
			{
				this.dgv.CurrentRow.Cells[intLoop+1].Value= aryCurrent[intLoop];
				this.dgv.Rows[this.dgv.CurrentRow.Index -1].Cells[intLoop+1].Value=aryTemp[intLoop];
			}
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			// Moves a row to one lower position within the grid
			if(this.dgv.CurrentRow == null || this.dgv.CurrentRow.Index == this.dgv.Rows.Count - 1) // check if it's already last row
				return;
			
			// Mirrors the swap above with the row below; the guard stops at the last row, and the
			// current row index does not change.
			ArrayList aryTemp=new ArrayList();
			ArrayList aryCurrent=new ArrayList();

			// This is the same swap as btnUp_Click, with the next row.
			for(int intLoop=0; intLoop < dgv.ColumnCount - 1; intLoop++)
			{
				//get selected row
				aryTemp.Add(this.dgv.CurrentRow.Cells[intLoop+1].Value.ToString());
				this.dgv.CurrentRow.Cells[intLoop+1].Value= "";

				// get next row
				aryCurrent.Add(this.dgv.Rows[this.dgv.CurrentRow.Index +1].Cells[intLoop+1].Value.ToString());
				this.dgv.Rows[this.dgv.CurrentRow.Index +1].Cells[intLoop+1].Value="";
			}

			for(int intLoop=0; intLoop < dgv.ColumnCount - 1; intLoop++)
			{
				this.dgv.CurrentRow.Cells[intLoop+1].Value= aryCurrent[intLoop];
				this.dgv.Rows[this.dgv.CurrentRow.Index +1].Cells[intLoop+1].Value=aryTemp[intLoop];
			}
		}

		/// <summary>
		/// Runs only when the grid already has a row; the insertion itself is done by the grid's
		/// InsertRowAbove.
		/// </summary>
		private void btnAddAbove_Click(object sender, System.EventArgs e)
		{
			if(this.dgv.Rows.Count >0)
				dgv.InsertRowAbove();
		}		

		#endregion

		/// <summary>
		/// Enter moves focus to the next control through clsFunctions.MoveNext; the other KeyDown
		/// handlers that only check for Return follow the same pattern.
		/// </summary>
		private void cmbStore_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				clsFunctions.MoveNext();
		}

		/// <summary>
		/// Each time focus enters the box, it asks Cls_TransHead.NewSerial for the current store
		/// and type, passing null as the transaction argument, and overwrites the box. A serial
		/// typed earlier is therefore replaced on returning to the box, and the store must be
		/// chosen before the box is entered.
		/// </summary>
		private void txtSerial_Enter(object sender, System.EventArgs e)
		{
			this.oTransHead=new Cls_TransHead();
			this.oTransHead.TransType=TransType;
			this.oTransHead.StoreID=clsMain.GetInteger(this.cmbStore.SelectedValue);
			this.txtSerial.Text=oTransHead.NewSerial(null).Trim();
		}

		/// <summary>
		/// Enter is suppressed so it does not reach the box, and it then acts as the Okay button.
		/// F1 opens a search over voucher heads filtered to the current store and this form's type.
		/// </summary>
		private void txtSerial_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		
			if(e.KeyCode==Keys.Return)
			{
				e.SuppressKeyPress=true;
				this.btnOkay.PerformClick();
				return ;
			}
			else if(e.KeyCode==Keys.F1)
				{
					frmSearch frmSearch = new frmSearch(sender);
					frmSearch.TableName="Inventory.TransHead" ;
					frmSearch.SearchField="TransID" ;
					frmSearch.ReturnField="" ;	
					frmSearch.FilterField1="StoreID" ;	
					frmSearch.FilterValue1=cmbStore.SelectedValue.ToString().Trim();
					frmSearch.FilterField2="TransType" ;	
					frmSearch.FilterValue2=TransType.ToString().Trim() ;
					frmSearch.Text="بحث الاذونات";

					frmSearch.ShowDialog();
				}
			
				
		}

		private void txtDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				clsFunctions.MoveNext();
		}

		/// <summary>
		/// KeyDown moves Enter on to the next control; KeyPress and KeyUp swallow it so the masked
		/// box does not also act on it.
		/// </summary>
		private void txtDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar==13)
				e.Handled=true;
		}

		private void txtDate_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return )
				e.SuppressKeyPress=true;
		}

		/// <summary>
		/// Restores the normal background colour, then looks up the customer name. An unknown code
		/// is cleared with a warning and focus is pulled back to the box; a blank box is accepted
		/// here and caught later by btnSave_Click.
		/// </summary>
		private void txtCustId_Leave(object sender, System.EventArgs e)
		{
			this.txtCustId.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);

			if(txtCustId.Text.Trim() != string.Empty)
			{
				string name =clsMainLogic.GetCustomerName(clsMain.GetInteger(txtCustId.Text.Trim()));
				if(name !="")
				{
					lblCustomerName.Text=name;
				} 
				else
				{
					MessageBox.Show("... كود العميل غير موجود", "DiamondERP",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					txtCustId.Text	=string.Empty;
					lblCustomerName.Text	=string.Empty;
					txtCustId.Focus();
					
				}
			}
		
		}

		/// <summary>
		/// Switches on KeyData, so only an unmodified F1 or Enter acts; F1 opens a customer search.
		/// </summary>
		private void txtCustId_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyData)
			{
				case Keys.F1:
					{
						frmSearch frmSearch = new frmSearch(sender);
						frmSearch.TableName="Inventory.Customers";
						frmSearch.SearchField="CustomerID";
						frmSearch.ReturnField="CustomerID";
						frmSearch.Text="بحث العملاء";
						
						frmSearch.ShowDialog();
						break;
					}

				case Keys.Return:
					clsFunctions.MoveNext();
					break;
			}
		}

		private void cmbItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				clsFunctions.MoveNext();
		
		}

		private void CmbUnit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				clsFunctions.MoveNext();
		}


		/// <summary>
		/// Runs only on a user's choice in the list, not when code sets SelectedValue, which is why
		/// the grid-selection handlers reload the units themselves. It loads the units of the
		/// chosen item and selects the first one before setting DisplayMember and ValueMember; an
		/// item with no units leaves the unit list empty.
		/// </summary>
		private void cmbItems_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			
			if(cmbItems.SelectedValue!=null)
			{
				
				DataTable dt=new DataTable();
				dt=clsMainLogic.FillUnitsCombo(cmbItems.SelectedValue.ToString());
				if(dt.Rows.Count>0)
				{
					CmbUnit.DataSource=dt;
					CmbUnit.SelectedIndex=0;
					CmbUnit.DisplayMember =(clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName");
					CmbUnit.ValueMember="UnitID";
					
				}
				else
					CmbUnit.DataSource=null;
			}
			
			
		}

		/// <summary>
		/// Any unit selection resets the price to 0, fills a blank quantity with 1 and blank
		/// discounts with their defaults, then recomputes the line. It also fires when code changes
		/// the selection or the data source, which is why the grid-selection handlers set txtPrice
		/// only after choosing the unit.
		/// </summary>
		private void CmbUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
				DataRowView selectedRow = CmbUnit.SelectedItem as DataRowView;
				if (selectedRow != null)
				{
					txtPrice.Text="0";

					if(txtUnitQty.Text =="")
						txtUnitQty.Text="1";

					if(txtDiscountPercent.Text =="")
						txtDiscountPercent.Text =txtDiscountPercent.DefaultText;
					
					if(txtDiscountVal.Text =="")
						txtDiscountVal.Text =txtDiscountVal.DefaultText;

					CalcRow(false,false);				

				}
		}

		private void txtUnitQty_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				clsFunctions.MoveNext();
		}

		

		/// <summary>
		/// Quantity and price changes recompute the line from the discount value as it stands; the
		/// percent box is not updated.
		/// </summary>
		private void txtUnitQty_TextChanged(object sender, System.EventArgs e)
		{
			CalcRow(false,false);				
		}

		private void txtPrice_TextChanged(object sender, System.EventArgs e)
		{
			CalcRow(false,false);				
		}


		/// <summary>
		/// A percent of 100 or more is reset to the default with a warning; that reset raises this
		/// handler again with the default, which takes the else branch. Otherwise the value box is
		/// recomputed from the percent while its own handler is detached.
		/// </summary>
		private void txtDiscountPercent_TextChanged(object sender, System.EventArgs e)
		{
			if(clsMain.GetFloat(txtDiscountPercent.Text.Trim()) >= 100) 
			{
				txtDiscountPercent.Text	=txtDiscountPercent.DefaultText;
				MessageBox.Show("... لابد ان تكون نسبه الخصم اقل من 100 ", "DiamondERP",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				
			}
			else
			{
				this.txtDiscountVal.TextChanged-=new EventHandler(this.txtDiscountVal_TextChanged);
				CalcRow(true,false);
				this.txtDiscountVal.TextChanged+=new EventHandler(this.txtDiscountVal_TextChanged);
			}


		}
		/// <summary>
		/// Recomputes the percent from the typed value while the percent handler is detached. The
		/// percent is not range-checked on this path, so a value above the gross amount gives a
		/// percent over 100 and a total shown as 0.
		/// </summary>
		private void txtDiscountVal_TextChanged(object sender, System.EventArgs e)
		{
			this.txtDiscountPercent.TextChanged-=new EventHandler(this.txtDiscountPercent_TextChanged);
			CalcRow(false,true);
			this.txtDiscountPercent.TextChanged+=new EventHandler(this.txtDiscountPercent_TextChanged);

		}

		private void txtPrice_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				clsFunctions.MoveNext();
		}

		private void txtTotalDiscOuntPercent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				clsFunctions.MoveNext();
		}

		private void txtTotalDiscountValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				clsFunctions.MoveNext();
		}

		private void txtDiscountPercent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				clsFunctions.MoveNext();
		}

		/// <summary>
		/// On an unmodified Enter, commits the editors to the grid. It checks in order that an item
		/// and a unit are chosen and that quantity and price are non-zero, focusing the first one
		/// that fails. It then re-derives the percent from the value, computes TotalQty and
		/// enforces the unit's lowest price. With txtHiden set, the current row is rewritten and
		/// txtTotalPrice is summed again; otherwise a row is appended. Afterwards the item list is
		/// reloaded and the editors are reset for the next line.
		/// </summary>
		private void txtDiscountVal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyData==Keys.Return)
			{
			if(cmbItems.SelectedValue==null)
				{	MessageBox.Show("يجب اختيار الصنف أولاً","قيمة فارغة", MessageBoxButtons.OK ,MessageBoxIcon.Warning);
				
				this.cmbItems.Focus();
				return;}

			if(CmbUnit.SelectedValue==null )
			{			
					MessageBox.Show("يجب اختيار وحدة الصنف أولاً","قيمة فارغة", MessageBoxButtons.OK , MessageBoxIcon.Warning);		
					this.CmbUnit.Focus();
					return;
			}


			if(clsMain.GetFloat( this.txtUnitQty.Text)==0)
			{			
				MessageBox.Show("يجب ادخال كمية الوحدة أولاً","قيمة فارغة", MessageBoxButtons.OK , MessageBoxIcon.Warning);		
				this.txtUnitQty.Focus();
				return;
			}

			if(clsMain.GetFloat( this.txtPrice.Text)==0)
			{			
				MessageBox.Show("يجب ادخال السعر أولاً","قيمة فارغة", MessageBoxButtons.OK , MessageBoxIcon.Warning);		
				this.txtPrice.Focus();
				return;
			}


			float ddd,qqq,rrr,sss ;
			if(this.txtDiscountVal.Text !="")
			{
				ddd=clsMain.GetFloat(this.txtUnitQty.Text);
				qqq=clsMain.GetFloat(this.txtPrice.Text);
				rrr=clsMain.GetFloat(this.txtDiscountVal.Text);
				if(ddd>0 & qqq>0)
				{
					// Example: quantity 4, price 25 and value 20 give percent 20 * 100 / 100 = 20.
					// Writing the percent box raises its handler, which recomputes the value from
					// this percent.
					sss=rrr*100 /(ddd*qqq);
					this.txtDiscountPercent.Text =sss.ToString(); 
				}
			}
			DataRowView selectedRow = CmbUnit.SelectedItem as DataRowView;
			// Column 1 of the selected unit row multiplies the typed quantity; for example,
			// quantity 3 with 12 there stores a TotalQty of 36, the figure the save's availability
			// check reads from column 10.
			float TotalQtyVal=clsMain.GetFloat(this.txtUnitQty.Text)*clsMain.GetFloat(selectedRow.Row[1]);

				// Column 2 of the same unit row is the lowest price accepted; a lower price stops
				// the commit and returns focus to txtPrice.
				if (clsMain.GetFloat(txtPrice.Text)<clsMain.GetFloat(selectedRow.Row [2]) )
				{	MessageBox.Show("لايمكن ادخال السعر اقل من سعر الوحده " , "قيمة غير منطقيه ",MessageBoxButtons.OK , MessageBoxIcon.Warning );
				txtPrice.Focus();
				return;
				}
			
			
				
				if (this.dgv.Rows.Count >=1)
				{
					if(this.txtHiden.Text != "")// update Mode
					{
						// The row under the grid's current cell is the one rewritten, and its
						// serial cell is left unchanged.
						int rowPos=this.dgv.CurrentCell.RowIndex ;
						this.dgv.Rows[rowPos].Cells[(int) __DataGridViewControlCols.ItemID].Value=this.cmbItems.SelectedValue.ToString() ;
						this.dgv.Rows[rowPos].Cells[(int)__DataGridViewControlCols.ItemName].Value=this.cmbItems.Text ;
						this.dgv.Rows[rowPos].Cells[(int)__DataGridViewControlCols.UnitID].Value=this.CmbUnit.SelectedValue.ToString() ;
						this.dgv.Rows[rowPos].Cells[(int)__DataGridViewControlCols.UnitName].Value=CmbUnit.Text ;
						this.dgv.Rows[rowPos].Cells[(int)__DataGridViewControlCols.UnitQty].Value=this.txtUnitQty.Text  ;
						this.dgv.Rows[rowPos].Cells[(int)__DataGridViewControlCols.UnitPrice].Value=this.txtPrice.Text ;
						this.dgv.Rows[rowPos].Cells[(int)__DataGridViewControlCols.DiscountPercent].Value=this.txtDiscountPercent.Text ;
						this.dgv.Rows[rowPos].Cells[(int)__DataGridViewControlCols.DiscountValue].Value=this.txtDiscountVal.Text ;
						this.dgv.Rows[rowPos].Cells[(int)__DataGridViewControlCols.TotalValue].Value=this.txtTotalVal.Text ;
						this.dgv.Rows[rowPos].Cells[(int)__DataGridViewControlCols.TotalQty].Value=TotalQtyVal;


						// The voucher total is summed over each row's TotalValue cell, because
						// rewriting a row raises no RowsAdded event to adjust it. Example: rows of
						// 90 and 50, with the 50 row changed to 30, give 120.
						float TotalPrice=0;
						for(int iii=0 ;iii<dgv.Rows.Count;iii++)
						{
							
							TotalPrice+=clsMain.GetFloat(this.dgv.Rows[iii].Cells[(int)__DataGridViewControlCols.TotalValue].Value);

						}

						this.txtTotalPrice.Text=TotalPrice.ToString (); 
					

					}
					else
					{
					
						// An appended row takes the last row's serial plus one, so rows 1, 2, 3
						// are followed by 4; the append raises dgv_RowsAdded, which adds this
						// line's total to txtTotalPrice.
						int nextSerial=clsMain.GetInteger(dgv.Rows[dgv.Rows.Count-1].Cells[(int)__DataGridViewControlCols.Serial].Value)+1;
						dgv.Rows.Add(new Object [] {nextSerial,this.cmbItems.SelectedValue.ToString() ,this.cmbItems.Text,
													   this.CmbUnit.SelectedValue.ToString(), this.CmbUnit.Text ,
													   this.txtUnitQty.Text,this.txtPrice.Text ,this.txtDiscountPercent.Text ,
													   this.txtDiscountVal.Text,this.txtTotalVal.Text,TotalQtyVal.ToString()});
					
					}

				}
				else
				{
					// An empty grid starts at serial 1, whatever txtHiden holds.
					dgv.Rows.Add(new Object [] {1,this.cmbItems.SelectedValue.ToString() ,this.cmbItems.Text,
												   this.CmbUnit.SelectedValue.ToString(), this.CmbUnit.Text ,
												   this.txtUnitQty.Text,this.txtPrice.Text ,this.txtDiscountPercent.Text ,
												   this.txtDiscountVal.Text,this.txtTotalVal.Text,TotalQtyVal.ToString()});
					


				}
				// Detaching and reloading the item list drops the current selection so the next
				// line starts empty; index -1 is then set explicitly.
				cmbItems.DataSource=null;
				cmbItems.DataSource=clsMainLogic.FillItemsCombo();

				cmbItems.DisplayMember =(clsMain.SystemLanguage == clsMain.Langs.Arabic ? "ItemArabicName" : "ItemEnglishName");
				cmbItems.ValueMember="ItemID";
				cmbItems.SelectedIndex=-1;
				
				this.CmbUnit.SelectedIndex=-1;
				this.txtDiscountVal.Text=this.txtDiscountVal.DefaultText;
				this.txtDiscountPercent.Text=this.txtDiscountPercent.DefaultText ;
				this.txtTotalVal.Text=string.Empty;
				this.txtUnitQty.Text=string.Empty ;
				this.txtPrice.Text=string.Empty ;
				// Clearing txtHiden puts the next commit back into append mode.
				this.txtHiden.Text=string.Empty ;
				cmbItems.Focus();		
		
			}
			
		}

		/// <summary>
		/// A blank discount box is restored to its DefaultText when focus leaves it.
		/// </summary>
		private void txtDiscountVal_Leave(object sender, System.EventArgs e)
		{
			if(txtDiscountVal.Text =="")
				txtDiscountVal.Text =txtDiscountVal.DefaultText;
		}

		private void txtDiscountPercent_Leave(object sender, System.EventArgs e)
		{
			if(txtDiscountPercent.Text =="")
				txtDiscountPercent.Text =txtDiscountPercent.DefaultText;	
		}

		/// <summary>
		/// When a whole selected row becomes current, its serial goes into txtHiden, which puts the
		/// next commit into update mode, and its cells are copied into the editors. The unit list
		/// is reloaded here because setting cmbItems.SelectedValue in code does not raise
		/// SelectionChangeCommitted. The price is copied after the unit, so
		/// CmbUnit_SelectedIndexChanged's reset to 0 is overwritten.
		/// </summary>
		private void dgv_SelectionChanged(object sender, System.EventArgs e)
		{
		    if(this.dgv.CurrentRow != null && this.dgv.CurrentRow.Selected==true)
			{
				this.txtHiden.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.Serial].Value.ToString(); 
				this.cmbItems.SelectedValue=clsMain.GetInteger(this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.ItemID].Value);
				this.CmbUnit.DataSource=clsMainLogic.FillUnitsCombo(this.cmbItems.SelectedValue.ToString());
				this.CmbUnit.DisplayMember =(clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName");
				this.CmbUnit.ValueMember="UnitID";
				this.CmbUnit.SelectedValue=clsMain.GetInteger(this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.UnitID].Value);
				this.txtUnitQty.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.UnitQty].Value.ToString();
				this.txtPrice.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.UnitPrice].Value.ToString();
				this.txtDiscountPercent.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.DiscountPercent].Value.ToString();
				this.txtDiscountVal.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.DiscountValue].Value.ToString();
				this.txtTotalVal.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.TotalValue].Value.ToString();
			}
		
		}

		/// <summary>
		/// Performs the same copy as dgv_SelectionChanged, on a click where the current cell is
		/// selected.
		/// </summary>
		private void dgv_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if(this.dgv.CurrentCell != null && this.dgv.CurrentCell.Selected==true)
			{
				this.txtHiden.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.Serial].Value.ToString(); 
				this.cmbItems.SelectedValue=clsMain.GetInteger(this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.ItemID].Value);
				this.CmbUnit.DataSource=clsMainLogic.FillUnitsCombo(this.cmbItems.SelectedValue.ToString());
				this.CmbUnit.DisplayMember =(clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName");
				this.CmbUnit.ValueMember="UnitID";
				this.CmbUnit.SelectedValue=clsMain.GetInteger(this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.UnitID].Value);
				this.txtUnitQty.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.UnitQty].Value.ToString();
				this.txtPrice.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.UnitPrice].Value.ToString();
				this.txtDiscountPercent.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.DiscountPercent].Value.ToString();
				this.txtDiscountVal.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.DiscountValue].Value.ToString();
				this.txtTotalVal.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.TotalValue].Value.ToString();
			}
		}

		/// <summary>
		/// Performs the same copy again on entering a cell, and skips it while the current cell has
		/// uncommitted edits.
		/// </summary>
		private void dgv_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if(this.dgv.CurrentCell.Selected==true && this.dgv.IsCurrentCellDirty==false)
			{
				this.txtHiden.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.Serial].Value.ToString(); 
				this.cmbItems.SelectedValue=clsMain.GetInteger(this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.ItemID].Value);
				this.CmbUnit.DataSource=clsMainLogic.FillUnitsCombo(this.cmbItems.SelectedValue.ToString());
				this.CmbUnit.DisplayMember =(clsMain.SystemLanguage == clsMain.Langs.Arabic ? "UnitArabicName" : "UnitEnglishName");
				this.CmbUnit.ValueMember="UnitID";
				this.CmbUnit.SelectedValue=clsMain.GetInteger(this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.UnitID].Value);
				this.txtUnitQty.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.UnitQty].Value.ToString();
				this.txtPrice.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.UnitPrice].Value.ToString();
				this.txtDiscountPercent.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.DiscountPercent].Value.ToString();
				this.txtDiscountVal.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.DiscountValue].Value.ToString();
				this.txtTotalVal.Text=this.dgv.CurrentRow.Cells[(int)__DataGridViewControlCols.TotalValue].Value.ToString();
			}
		}

		/// <summary>
		/// Adds the editor's line total to the voucher total on each RowsAdded event, so appending
		/// a 50 line to a voucher totalling 90 shows 140, and a blank voucher total simply takes
		/// the line total. It reads txtTotalVal rather than the new row, so the result depends on
		/// what the editors hold when the row is added.
		/// </summary>
		private void dgv_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
		{
			if(txtTotalPrice.Text !="")
				this.txtTotalPrice.Text =(clsMain.GetFloat(this.txtTotalVal.Text)+clsMain.GetFloat(this.txtTotalPrice.Text)).ToString();
			else
				this.txtTotalPrice.Text =this.txtTotalVal.Text;
		}

		private void txtNotes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				clsFunctions.MoveNext();
		}

		private void txtTotalPrice_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				clsFunctions.MoveNext();
		}

		private void txtMiscValue_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				clsFunctions.MoveNext();
		}

		/// <summary>
		/// Blank voucher discount and misc boxes get their defaults before CalcTotal runs; filling
		/// them raises their own TextChanged handlers, which also run CalcTotal.
		/// </summary>
		private void txtTotalPrice_TextChanged(object sender, System.EventArgs e)
		{
			
			if(txtTotalDiscOuntPercent.Text =="")
				txtTotalDiscOuntPercent.Text =txtTotalDiscOuntPercent.DefaultText;
			
			if(txtTotalDiscountValue.Text =="")
				txtTotalDiscountValue.Text =txtTotalDiscountValue.DefaultText;

			if(txtMiscValue.Text =="")
				txtMiscValue.Text =txtMiscValue.DefaultText;

			CalcTotal(false,false);		
		}

		/// <summary>
		/// Follows the same rule as the line percent: a value of 100 or more resets with a warning;
		/// otherwise the value box is rewritten from the percent while its handler is detached.
		/// </summary>
		private void txtTotalDiscOuntPercent_TextChanged(object sender, System.EventArgs e)
		{
			if(clsMain.GetFloat(txtTotalDiscOuntPercent.Text.Trim()) >= 100) 
			{
				txtTotalDiscOuntPercent.Text	=txtTotalDiscOuntPercent.DefaultText;
				MessageBox.Show("... لابد ان تكون نسبه الخصم اقل من 100 ", "DiamondERP",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				
			}
			else
			{
				this.txtTotalDiscountValue.TextChanged-=new EventHandler(this.txtTotalDiscountValue_TextChanged);
				CalcTotal(true,false);
				this.txtTotalDiscountValue.TextChanged+=new EventHandler(this.txtTotalDiscountValue_TextChanged);
			}
		}
	
		/// <summary>
		/// Recomputes the voucher percent from the typed value, with the percent handler detached
		/// so the two boxes do not feed each other.
		/// </summary>
		private void txtTotalDiscountValue_TextChanged(object sender, System.EventArgs e)
		{
			this.txtTotalDiscOuntPercent.TextChanged-=new EventHandler(this.txtTotalDiscOuntPercent_TextChanged);
			CalcTotal(false,true);
			this.txtTotalDiscOuntPercent.TextChanged+=new EventHandler(this.txtTotalDiscOuntPercent_TextChanged);
		}

		/// <summary>
		/// A misc change only shifts the net; neither discount box is touched.
		/// </summary>
		private void txtMiscValue_TextChanged(object sender, System.EventArgs e)
		{
			CalcTotal(false,false);		
		}


	}
}
