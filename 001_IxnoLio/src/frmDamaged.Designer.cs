namespace IxnoLio
{
    partial class frmDamaged
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDamaged));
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
            this.txtResponsible = new SmartTextBox.SmartTextBox();
            this.txtHiden = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDate = new CustomMaskedTextBox();
            this.dtpDate = new CustomDateTimePicker();
            this.lblTransDate = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTotalTransValue = new SmartTextBox.SmartTextBox();
            this.label13 = new System.Windows.Forms.Label();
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
            this.pnlDetails.Controls.Add(this.txtResponsible);
            this.pnlDetails.Controls.Add(this.txtHiden);
            this.pnlDetails.Controls.Add(this.label8);
            this.pnlDetails.Controls.Add(this.txtDate);
            this.pnlDetails.Controls.Add(this.dtpDate);
            this.pnlDetails.Controls.Add(this.lblTransDate);
            this.pnlDetails.Name = "pnlDetails";
            // 
            // txtResponsible
            // 
            resources.ApplyResources(this.txtResponsible, "txtResponsible");
            this.txtResponsible.DefaultText = null;
            this.txtResponsible.Name = "txtResponsible";
            this.txtResponsible.NextNavigate = false;
            this.txtResponsible.NumericBox = false;
            this.txtResponsible.UsedForCoding = false;
            this.txtResponsible.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtResponsible_KeyDown);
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
            this.panel1.Controls.Add(this.txtTotalTransValue);
            this.panel1.Controls.Add(this.label13);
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
            // frmDamaged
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
            this.Name = "frmDamaged";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDamaged_FormClosing);
            this.Load += new System.EventHandler(this.frmDamaged_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDamaged_KeyDown);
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
        private SmartTextBox.SmartTextBox txtTotalTransValue;
        private System.Windows.Forms.Label label13;
        private SmartTextBox.SmartTextBox txtTotalDiscountValue;
        private System.Windows.Forms.Label label11;
        private SmartTextBox.SmartTextBox txtTotalDiscOuntPercent;
        private System.Windows.Forms.Label label10;
        private SmartTextBox.SmartTextBox txtTotalPrice;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtHiden;
        private SmartTextBox.SmartTextBox txtResponsible;
    }
}
