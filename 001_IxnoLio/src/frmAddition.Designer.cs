namespace IxnoLio
{
    partial class frmAddition
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddition));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.txtFormMode = new System.Windows.Forms.TextBox();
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
            this.pnlHead.Controls.Add(this.txtFormMode);
            this.pnlHead.Controls.Add(this.txtSerial);
            this.pnlHead.Controls.Add(this.lblID);
            this.pnlHead.Controls.Add(this.cmbStore);
            this.pnlHead.Controls.Add(this.lblStore);
            this.pnlHead.Name = "pnlHead";
            // 
            // txtFormMode
            // 
            resources.ApplyResources(this.txtFormMode, "txtFormMode");
            this.txtFormMode.Name = "txtFormMode";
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
            // frmAddition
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
            this.Name = "frmAddition";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddition_FormClosing);
            this.Load += new System.EventHandler(this.frmAddition_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAddition_KeyDown);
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
        private SmartTextBox.SmartTextBox txtSupplierId;
        private System.Windows.Forms.Label lblSupplierName;
        private System.Windows.Forms.TextBox txtHiden;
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
        private SmartTextBox.SmartTextBox txtTransNet;
        private System.Windows.Forms.Label lblTransNet;
        private SmartTextBox.SmartTextBox txtTransMiscValue;
        private System.Windows.Forms.Label lblTransMiscValue;
        private SmartTextBox.SmartTextBox txtTransDiscountValue;
        private System.Windows.Forms.Label lblTransDiscountValue;
        private SmartTextBox.SmartTextBox txtTransTotal;
        private System.Windows.Forms.Label lblTransTotal;
        private SmartTextBox.SmartTextBox txtNotes;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.TextBox txtFormMode;
    }
}
