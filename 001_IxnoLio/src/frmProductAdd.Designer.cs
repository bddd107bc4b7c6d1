namespace IxnoLio
{
	partial class frmProductAdd
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductAdd));
			System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnlGrid = new System.Windows.Forms.Panel();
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
			this.pnlOrderDetails = new System.Windows.Forms.Panel();
			this.txtEndDate = new SmartTextBox.SmartTextBox();
			this.txtDelegateMan = new SmartTextBox.SmartTextBox();
			this.txtCustomer = new SmartTextBox.SmartTextBox();
			this.txtOrderNumber = new SmartTextBox.SmartTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtHiden = new System.Windows.Forms.TextBox();
			this.lblSupplier = new System.Windows.Forms.Label();
			this.txtOrderID = new SmartTextBox.SmartTextBox();
			this.txtDate = new CustomMaskedTextBox();
			this.dtpDate = new CustomDateTimePicker();
			this.lblTransDate = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtTransNet = new SmartTextBox.SmartTextBox();
			this.lblTransNet = new System.Windows.Forms.Label();
			this.txtTransMiscValue = new SmartTextBox.SmartTextBox();
			this.lblTransMiscValue = new System.Windows.Forms.Label();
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
			this.pnlOrderDetails.SuspendLayout();
			this.panel1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			//
			// pnlGrid
			//
			resources.ApplyResources(this.pnlGrid, "pnlGrid");
			this.pnlGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlGrid.Controls.Add(this.btnDeleteAllLines);
			this.pnlGrid.Controls.Add(this.btnAddAbove);
			this.pnlGrid.Controls.Add(this.btnDown);
			this.pnlGrid.Controls.Add(this.btnUp);
			this.pnlGrid.Controls.Add(this.dgv);
			this.pnlGrid.Name = "pnlGrid";
			this.pnlGrid.Resize += new System.EventHandler(this.pnlGrid_Resize);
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
			alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb(206, 255, 255);
			this.dgv.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
			resources.ApplyResources(this.dgv, "dgv");
			this.dgv.BackgroundColor = System.Drawing.SystemColors.Control;
			headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			headerStyle.BackColor = System.Drawing.SystemColors.Control;
			headerStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgv.ColumnHeadersDefaultCellStyle = headerStyle;
			this.dgv.HandleEnterKey = false;
			this.dgv.HandleEnterKeyForJournalForm = false;
			this.dgv.MultiSelect = false;
			this.dgv.Name = "dgv";
			this.dgv.NumberOfColumnsToMove = 0;
			this.dgv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellEndEdit);
			this.dgv.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv_CellValidating);
			this.dgv.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv_RowsAdded);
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
			this.pnlDetails.Controls.Add(this.pnlOrderDetails);
			this.pnlDetails.Controls.Add(this.txtHiden);
			this.pnlDetails.Controls.Add(this.lblSupplier);
			this.pnlDetails.Controls.Add(this.txtOrderID);
			this.pnlDetails.Controls.Add(this.txtDate);
			this.pnlDetails.Controls.Add(this.dtpDate);
			this.pnlDetails.Controls.Add(this.lblTransDate);
			this.pnlDetails.Name = "pnlDetails";
			this.pnlDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDetails_Paint);
			//
			// pnlOrderDetails
			//
			this.pnlOrderDetails.Controls.Add(this.txtEndDate);
			this.pnlOrderDetails.Controls.Add(this.txtDelegateMan);
			this.pnlOrderDetails.Controls.Add(this.txtCustomer);
			this.pnlOrderDetails.Controls.Add(this.txtOrderNumber);
			this.pnlOrderDetails.Controls.Add(this.label4);
			this.pnlOrderDetails.Controls.Add(this.label3);
			this.pnlOrderDetails.Controls.Add(this.label2);
			this.pnlOrderDetails.Controls.Add(this.label1);
			resources.ApplyResources(this.pnlOrderDetails, "pnlOrderDetails");
			this.pnlOrderDetails.Name = "pnlOrderDetails";
			//
			// txtEndDate
			//
			resources.ApplyResources(this.txtEndDate, "txtEndDate");
			this.txtEndDate.DefaultText = null;
			this.txtEndDate.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtEndDate.Name = "txtEndDate";
			this.txtEndDate.NextNavigate = false;
			this.txtEndDate.NumericBox = true;
			this.txtEndDate.ReadOnly = true;
			this.txtEndDate.UsedForCoding = false;
			//
			// txtDelegateMan
			//
			resources.ApplyResources(this.txtDelegateMan, "txtDelegateMan");
			this.txtDelegateMan.DefaultText = null;
			this.txtDelegateMan.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtDelegateMan.Name = "txtDelegateMan";
			this.txtDelegateMan.NextNavigate = false;
			this.txtDelegateMan.NumericBox = true;
			this.txtDelegateMan.ReadOnly = true;
			this.txtDelegateMan.UsedForCoding = false;
			//
			// txtCustomer
			//
			resources.ApplyResources(this.txtCustomer, "txtCustomer");
			this.txtCustomer.DefaultText = null;
			this.txtCustomer.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtCustomer.Name = "txtCustomer";
			this.txtCustomer.NextNavigate = false;
			this.txtCustomer.NumericBox = true;
			this.txtCustomer.ReadOnly = true;
			this.txtCustomer.UsedForCoding = false;
			//
			// txtOrderNumber
			//
			resources.ApplyResources(this.txtOrderNumber, "txtOrderNumber");
			this.txtOrderNumber.DefaultText = null;
			this.txtOrderNumber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtOrderNumber.Name = "txtOrderNumber";
			this.txtOrderNumber.NextNavigate = false;
			this.txtOrderNumber.NumericBox = true;
			this.txtOrderNumber.ReadOnly = true;
			this.txtOrderNumber.UsedForCoding = false;
			//
			// label4
			//
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			//
			// label3
			//
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			//
			// label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//
			// label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// txtHiden
			//
			resources.ApplyResources(this.txtHiden, "txtHiden");
			this.txtHiden.Name = "txtHiden";
			//
			// lblSupplier
			//
			resources.ApplyResources(this.lblSupplier, "lblSupplier");
			this.lblSupplier.Name = "lblSupplier";
			//
			// txtOrderID
			//
			resources.ApplyResources(this.txtOrderID, "txtOrderID");
			this.txtOrderID.DefaultText = null;
			this.txtOrderID.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtOrderID.Name = "txtOrderID";
			this.txtOrderID.NextNavigate = false;
			this.txtOrderID.NumericBox = true;
			this.txtOrderID.UsedForCoding = false;
			this.txtOrderID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOrderID_KeyDown);
			this.txtOrderID.Leave += new System.EventHandler(this.txtOrderID_Leave);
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
			this.panel1.Controls.Add(this.txtTransNet);
			this.panel1.Controls.Add(this.lblTransNet);
			this.panel1.Controls.Add(this.txtTransMiscValue);
			this.panel1.Controls.Add(this.lblTransMiscValue);
			this.panel1.Controls.Add(this.txtTransTotal);
			this.panel1.Controls.Add(this.lblTransTotal);
			this.panel1.Controls.Add(this.txtNotes);
			this.panel1.Controls.Add(this.lblNotes);
			this.panel1.Name = "panel1";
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
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.lblTitle.Name = "lblTitle";
			//
			// frmProductAdd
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
			this.Name = "frmProductAdd";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProductAdd_FormClosing);
			this.Load += new System.EventHandler(this.frmProductAdd_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductAdd_KeyDown);
			this.pnlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
			this.pnlHead.ResumeLayout(false);
			this.pnlHead.PerformLayout();
			this.pnlControls.ResumeLayout(false);
			this.pnlDetails.ResumeLayout(false);
			this.pnlDetails.PerformLayout();
			this.pnlOrderDetails.ResumeLayout(false);
			this.pnlOrderDetails.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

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
		private System.Windows.Forms.ComboBox cmbStore;
		private System.Windows.Forms.Label lblStore;
		private SmartTextBox.SmartTextBox txtSerial;
		private System.Windows.Forms.Label lblID;
		private System.Windows.Forms.Label lblSupplier;
		private SmartTextBox.SmartTextBox txtOrderID;
		private System.Windows.Forms.TextBox txtHiden;
		private SmartTextBox.SmartTextBox txtTransNet;
		private System.Windows.Forms.Label lblTransNet;
		private SmartTextBox.SmartTextBox txtTransMiscValue;
		private System.Windows.Forms.Label lblTransMiscValue;
		private SmartTextBox.SmartTextBox txtTransTotal;
		private System.Windows.Forms.Label lblTransTotal;
		private SmartTextBox.SmartTextBox txtNotes;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.Panel pnlOrderDetails;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private SmartTextBox.SmartTextBox txtEndDate;
		private SmartTextBox.SmartTextBox txtDelegateMan;
		private SmartTextBox.SmartTextBox txtCustomer;
		private SmartTextBox.SmartTextBox txtOrderNumber;
	}
}
