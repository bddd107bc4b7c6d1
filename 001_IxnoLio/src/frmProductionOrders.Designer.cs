namespace IxnoLio
{
    partial class frmProductionOrders
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductionOrders));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnClearItem = new System.Windows.Forms.Button();
            this.btnAddItem = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbUnits = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnDeleteAllLines = new System.Windows.Forms.Button();
            this.cmbItems = new System.Windows.Forms.ComboBox();
            this.btnAddAbove = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCustomer = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblEnglishName = new System.Windows.Forms.Label();
            this.lblArabicName = new System.Windows.Forms.Label();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.lblID = new System.Windows.Forms.Label();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOkay = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.SpecialTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbStore = new System.Windows.Forms.ComboBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.txtTransID = new SmartTextBox.SmartTextBox();
            this.txtEndDate = new CustomMaskedTextBox();
            this.dtpEndDate = new CustomDateTimePicker();
            this.txtDelivery = new SmartTextBox.SmartTextBox();
            this.txtGallery = new SmartTextBox.SmartTextBox();
            this.txtDealer = new SmartTextBox.SmartTextBox();
            this.txtQuantity = new SmartTextBox.SmartTextBox();
            this.txtEndItem = new CustomMaskedTextBox();
            this.dtpEndItem = new CustomDateTimePicker();
            this.txtStartItem = new CustomMaskedTextBox();
            this.dtpStartItem = new CustomDateTimePicker();
            this.dgv = new UltraGridView();
            this.txtStartDate = new CustomMaskedTextBox();
            this.dtpStartDate = new CustomDateTimePicker();
            this.txtConfirmationDate = new CustomMaskedTextBox();
            this.dtpConfirmationDate = new CustomDateTimePicker();
            this.txtOrderDescription = new SmartTextBox.SmartTextBox();
            this.txtSerial = new SmartTextBox.SmartTextBox();
            this.panel1.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlHead.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlDetails);
            this.panel1.Controls.Add(this.pnlHead);
            this.panel1.Controls.Add(this.pnlControls);
            this.panel1.Name = "panel1";
            // 
            // pnlDetails
            // 
            resources.ApplyResources(this.pnlDetails, "pnlDetails");
            this.pnlDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetails.Controls.Add(this.cmbStore);
            this.pnlDetails.Controls.Add(this.lblStore);
            this.pnlDetails.Controls.Add(this.txtTransID);
            this.pnlDetails.Controls.Add(this.label12);
            this.pnlDetails.Controls.Add(this.label11);
            this.pnlDetails.Controls.Add(this.txtEndDate);
            this.pnlDetails.Controls.Add(this.dtpEndDate);
            this.pnlDetails.Controls.Add(this.txtDelivery);
            this.pnlDetails.Controls.Add(this.label10);
            this.pnlDetails.Controls.Add(this.txtGallery);
            this.pnlDetails.Controls.Add(this.txtDealer);
            this.pnlDetails.Controls.Add(this.panel2);
            this.pnlDetails.Controls.Add(this.txtStartDate);
            this.pnlDetails.Controls.Add(this.dtpStartDate);
            this.pnlDetails.Controls.Add(this.label4);
            this.pnlDetails.Controls.Add(this.txtConfirmationDate);
            this.pnlDetails.Controls.Add(this.dtpConfirmationDate);
            this.pnlDetails.Controls.Add(this.label1);
            this.pnlDetails.Controls.Add(this.cmbCustomer);
            this.pnlDetails.Controls.Add(this.label3);
            this.pnlDetails.Controls.Add(this.label2);
            this.pnlDetails.Controls.Add(this.lblEnglishName);
            this.pnlDetails.Controls.Add(this.txtOrderDescription);
            this.pnlDetails.Controls.Add(this.lblArabicName);
            this.pnlDetails.Name = "pnlDetails";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtQuantity);
            this.panel2.Controls.Add(this.txtEndItem);
            this.panel2.Controls.Add(this.dtpEndItem);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.txtStartItem);
            this.panel2.Controls.Add(this.dtpStartItem);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.btnClearItem);
            this.panel2.Controls.Add(this.btnAddItem);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.cmbUnits);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.dgv);
            this.panel2.Controls.Add(this.btnDeleteAllLines);
            this.panel2.Controls.Add(this.cmbItems);
            this.panel2.Controls.Add(this.btnAddAbove);
            this.panel2.Controls.Add(this.btnUp);
            this.panel2.Controls.Add(this.btnDown);
            this.panel2.Name = "panel2";
            this.panel2.Resize += new System.EventHandler(this.panel2_Resize);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // btnClearItem
            // 
            resources.ApplyResources(this.btnClearItem, "btnClearItem");
            this.btnClearItem.Name = "btnClearItem";
            this.tip.SetToolTip(this.btnClearItem, resources.GetString("btnClearItem.ToolTip"));
            this.btnClearItem.UseVisualStyleBackColor = true;
            this.btnClearItem.Click += new System.EventHandler(this.btnClearItem_Click);
            // 
            // btnAddItem
            // 
            resources.ApplyResources(this.btnAddItem, "btnAddItem");
            this.btnAddItem.Name = "btnAddItem";
            this.tip.SetToolTip(this.btnAddItem, resources.GetString("btnAddItem.ToolTip"));
            this.SpecialTip.SetToolTip(this.btnAddItem, resources.GetString("btnAddItem.ToolTip1"));
            this.btnAddItem.UseVisualStyleBackColor = true;
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmbUnits
            // 
            resources.ApplyResources(this.cmbUnits, "cmbUnits");
            this.cmbUnits.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbUnits.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnits.FormattingEnabled = true;
            this.cmbUnits.Name = "cmbUnits";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btnDeleteAllLines
            // 
            resources.ApplyResources(this.btnDeleteAllLines, "btnDeleteAllLines");
            this.btnDeleteAllLines.Name = "btnDeleteAllLines";
            this.tip.SetToolTip(this.btnDeleteAllLines, resources.GetString("btnDeleteAllLines.ToolTip"));
            this.SpecialTip.SetToolTip(this.btnDeleteAllLines, resources.GetString("btnDeleteAllLines.ToolTip1"));
            this.btnDeleteAllLines.UseVisualStyleBackColor = true;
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
            // 
            // btnAddAbove
            // 
            resources.ApplyResources(this.btnAddAbove, "btnAddAbove");
            this.btnAddAbove.Name = "btnAddAbove";
            this.tip.SetToolTip(this.btnAddAbove, resources.GetString("btnAddAbove.ToolTip"));
            this.SpecialTip.SetToolTip(this.btnAddAbove, resources.GetString("btnAddAbove.ToolTip1"));
            this.btnAddAbove.UseVisualStyleBackColor = true;
            this.btnAddAbove.Click += new System.EventHandler(this.btnAddAbove_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.tip.SetToolTip(this.btnUp, resources.GetString("btnUp.ToolTip"));
            this.SpecialTip.SetToolTip(this.btnUp, resources.GetString("btnUp.ToolTip1"));
            this.btnUp.UseVisualStyleBackColor = true;
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.tip.SetToolTip(this.btnDown, resources.GetString("btnDown.ToolTip"));
            this.SpecialTip.SetToolTip(this.btnDown, resources.GetString("btnDown.ToolTip1"));
            this.btnDown.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbCustomer
            // 
            this.cmbCustomer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCustomer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomer.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCustomer, "cmbCustomer");
            this.cmbCustomer.Name = "cmbCustomer";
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
            // lblEnglishName
            // 
            resources.ApplyResources(this.lblEnglishName, "lblEnglishName");
            this.lblEnglishName.Name = "lblEnglishName";
            // 
            // lblArabicName
            // 
            resources.ApplyResources(this.lblArabicName, "lblArabicName");
            this.lblArabicName.Name = "lblArabicName";
            // 
            // pnlHead
            // 
            resources.ApplyResources(this.pnlHead, "pnlHead");
            this.pnlHead.BackColor = System.Drawing.Color.Transparent;
            this.pnlHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead.Controls.Add(this.txtSerial);
            this.pnlHead.Controls.Add(this.lblID);
            this.pnlHead.Name = "pnlHead";
            // 
            // lblID
            // 
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.Name = "lblID";
            // 
            // pnlControls
            // 
            this.pnlControls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlControls.Controls.Add(this.btnSave);
            this.pnlControls.Controls.Add(this.btnExit);
            this.pnlControls.Controls.Add(this.btnOkay);
            this.pnlControls.Controls.Add(this.btnDelete);
            this.pnlControls.Controls.Add(this.btnClear);
            resources.ApplyResources(this.pnlControls, "pnlControls");
            this.pnlControls.Name = "pnlControls";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.tip.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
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
            this.tip.SetToolTip(this.btnOkay, resources.GetString("btnOkay.ToolTip"));
            this.btnOkay.UseVisualStyleBackColor = true;
            this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.tip.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.tip.SetToolTip(this.btnClear, resources.GetString("btnClear.ToolTip"));
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tip
            // 
            this.tip.IsBalloon = true;
            this.tip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblTitle.Name = "lblTitle";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cmbStore
            // 
            resources.ApplyResources(this.cmbStore, "cmbStore");
            this.cmbStore.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbStore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStore.FormattingEnabled = true;
            this.cmbStore.Name = "cmbStore";
            // 
            // lblStore
            // 
            resources.ApplyResources(this.lblStore, "lblStore");
            this.lblStore.Name = "lblStore";
            // 
            // txtTransID
            // 
            resources.ApplyResources(this.txtTransID, "txtTransID");
            this.txtTransID.DefaultText = null;
            this.txtTransID.Name = "txtTransID";
            this.txtTransID.NextNavigate = true;
            this.txtTransID.NumericBox = true;
            this.txtTransID.ReadOnly = true;
            this.txtTransID.UsedForCoding = false;
            // 
            // txtEndDate
            // 
            resources.ApplyResources(this.txtEndDate, "txtEndDate");
            this.txtEndDate.MainDate = this.dtpEndDate;
            this.txtEndDate.Name = "txtEndDate";
            // 
            // dtpEndDate
            // 
            resources.ApplyResources(this.dtpEndDate, "dtpEndDate");
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.SubDate = this.txtEndDate;
            // 
            // txtDelivery
            // 
            resources.ApplyResources(this.txtDelivery, "txtDelivery");
            this.txtDelivery.DefaultText = null;
            this.txtDelivery.Name = "txtDelivery";
            this.txtDelivery.NextNavigate = true;
            this.txtDelivery.NumericBox = true;
            this.txtDelivery.UsedForCoding = false;
            this.txtDelivery.Leave += new System.EventHandler(this.txtDelivery_Leave);
            // 
            // txtGallery
            // 
            this.txtGallery.DefaultText = null;
            resources.ApplyResources(this.txtGallery, "txtGallery");
            this.txtGallery.Name = "txtGallery";
            this.txtGallery.NextNavigate = true;
            this.txtGallery.NumericBox = false;
            this.txtGallery.UsedForCoding = false;
            // 
            // txtDealer
            // 
            resources.ApplyResources(this.txtDealer, "txtDealer");
            this.txtDealer.DefaultText = null;
            this.txtDealer.Name = "txtDealer";
            this.txtDealer.NextNavigate = true;
            this.txtDealer.NumericBox = false;
            this.txtDealer.UsedForCoding = false;
            // 
            // txtQuantity
            // 
            resources.ApplyResources(this.txtQuantity, "txtQuantity");
            this.txtQuantity.DefaultText = null;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.NextNavigate = true;
            this.txtQuantity.NumericBox = true;
            this.txtQuantity.UsedForCoding = false;
            // 
            // txtEndItem
            // 
            resources.ApplyResources(this.txtEndItem, "txtEndItem");
            this.txtEndItem.MainDate = this.dtpEndItem;
            this.txtEndItem.Name = "txtEndItem";
            // 
            // dtpEndItem
            // 
            resources.ApplyResources(this.dtpEndItem, "dtpEndItem");
            this.dtpEndItem.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndItem.Name = "dtpEndItem";
            this.dtpEndItem.SubDate = this.txtEndItem;
            // 
            // txtStartItem
            // 
            resources.ApplyResources(this.txtStartItem, "txtStartItem");
            this.txtStartItem.MainDate = this.dtpStartItem;
            this.txtStartItem.Name = "txtStartItem";
            // 
            // dtpStartItem
            // 
            resources.ApplyResources(this.dtpStartItem, "dtpStartItem");
            this.dtpStartItem.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartItem.Name = "dtpStartItem";
            this.dtpStartItem.SubDate = this.txtStartItem;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToOrderColumns = true;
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
            this.dgv.HandleEnterKey = true;
            this.dgv.HandleEnterKeyForJournalForm = false;
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.NumberOfColumnsToMove = 0;
            this.dgv.ReadOnly = true;
            // 
            // txtStartDate
            // 
            resources.ApplyResources(this.txtStartDate, "txtStartDate");
            this.txtStartDate.MainDate = this.dtpStartDate;
            this.txtStartDate.Name = "txtStartDate";
            // 
            // dtpStartDate
            // 
            resources.ApplyResources(this.dtpStartDate, "dtpStartDate");
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.SubDate = this.txtStartDate;
            // 
            // txtConfirmationDate
            // 
            resources.ApplyResources(this.txtConfirmationDate, "txtConfirmationDate");
            this.txtConfirmationDate.MainDate = this.dtpConfirmationDate;
            this.txtConfirmationDate.Name = "txtConfirmationDate";
            // 
            // dtpConfirmationDate
            // 
            resources.ApplyResources(this.dtpConfirmationDate, "dtpConfirmationDate");
            this.dtpConfirmationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpConfirmationDate.Name = "dtpConfirmationDate";
            this.dtpConfirmationDate.SubDate = this.txtConfirmationDate;
            // 
            // txtOrderDescription
            // 
            resources.ApplyResources(this.txtOrderDescription, "txtOrderDescription");
            this.txtOrderDescription.DefaultText = null;
            this.txtOrderDescription.Name = "txtOrderDescription";
            this.txtOrderDescription.NextNavigate = true;
            this.txtOrderDescription.NumericBox = false;
            this.txtOrderDescription.UsedForCoding = false;
            // 
            // txtSerial
            // 
            resources.ApplyResources(this.txtSerial, "txtSerial");
            this.txtSerial.DefaultText = null;
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.NextNavigate = true;
            this.txtSerial.NumericBox = true;
            this.txtSerial.UsedForCoding = false;
            this.txtSerial.Enter += new System.EventHandler(this.txtID_Enter);
            this.txtSerial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_KeyDown);
            // 
            // frmProductionOrders
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "frmProductionOrders";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProductionOrders_FormClosing);
            this.Load += new System.EventHandler(this.frmProductionOrders_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductionOrders_KeyDown);
            this.panel1.ResumeLayout(false);
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnOkay;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel pnlHead;
        private SmartTextBox.SmartTextBox txtSerial;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Panel pnlDetails;
        private System.Windows.Forms.Label lblEnglishName;
        private SmartTextBox.SmartTextBox txtOrderDescription;
        private System.Windows.Forms.Label lblArabicName;
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.ToolTip SpecialTip;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbCustomer;
        private CustomMaskedTextBox txtStartDate;
        private CustomDateTimePicker dtpStartDate;
        private System.Windows.Forms.Label label4;
        private CustomMaskedTextBox txtConfirmationDate;
        private CustomDateTimePicker dtpConfirmationDate;
        private System.Windows.Forms.Label label1;
        private UltraGridView dgv;
        private System.Windows.Forms.Button btnDeleteAllLines;
        private System.Windows.Forms.Button btnAddAbove;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbItems;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbUnits;
        private System.Windows.Forms.Button btnAddItem;
        private System.Windows.Forms.Button btnClearItem;
        private SmartTextBox.SmartTextBox txtGallery;
        private SmartTextBox.SmartTextBox txtDealer;
        private CustomMaskedTextBox txtEndItem;
        private CustomDateTimePicker dtpEndItem;
        private System.Windows.Forms.Label label9;
        private CustomMaskedTextBox txtStartItem;
        private CustomDateTimePicker dtpStartItem;
        private System.Windows.Forms.Label label8;
        private SmartTextBox.SmartTextBox txtDelivery;
        private System.Windows.Forms.Label label10;
        private SmartTextBox.SmartTextBox txtQuantity;
        private System.Windows.Forms.Label label11;
        private CustomMaskedTextBox txtEndDate;
        private CustomDateTimePicker dtpEndDate;
        private SmartTextBox.SmartTextBox txtTransID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbStore;
        private System.Windows.Forms.Label lblStore;
    }
}
