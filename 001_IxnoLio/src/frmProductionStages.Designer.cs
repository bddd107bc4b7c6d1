namespace IxnoLio
{
    partial class frmProductionStages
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductionStages));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnClearEmployment = new System.Windows.Forms.Button();
            this.btnAddEmployment = new System.Windows.Forms.Button();
            this.lblbl = new System.Windows.Forms.Label();
            this.txtEmploymentCount = new SmartTextBox.SmartTextBox();
            this.lblEmploymentHourCosts = new System.Windows.Forms.Label();
            this.txtEmploymentHourCost = new SmartTextBox.SmartTextBox();
            this.txttxtEmploymentWork = new System.Windows.Forms.Label();
            this.txtEmploymentWork = new SmartTextBox.SmartTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmploymentName = new SmartTextBox.SmartTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEmploymentID = new SmartTextBox.SmartTextBox();
            this.dgvEmployment = new IxnoLio.UltraGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnClearMachine = new System.Windows.Forms.Button();
            this.btnAddMachine = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMachineID = new SmartTextBox.SmartTextBox();
            this.txtMachineName = new SmartTextBox.SmartTextBox();
            this.txtMachineHourCost = new SmartTextBox.SmartTextBox();
            this.txtMachineWork = new SmartTextBox.SmartTextBox();
            this.txtMachineWorkHour = new SmartTextBox.SmartTextBox();
            this.dgvMachines = new IxnoLio.UltraGridView();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.txtStageCost = new SmartTextBox.SmartTextBox();
            this.txtEnglishName = new SmartTextBox.SmartTextBox();
            this.lblEnglishName = new System.Windows.Forms.Label();
            this.txtArabicName = new SmartTextBox.SmartTextBox();
            this.lblArabicName = new System.Windows.Forms.Label();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.txtSerial = new SmartTextBox.SmartTextBox();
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
            this.panel1.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployment)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMachines)).BeginInit();
            this.pnlDetails.SuspendLayout();
            this.pnlHead.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlGrid);
            this.panel1.Controls.Add(this.pnlDetails);
            this.panel1.Controls.Add(this.pnlHead);
            this.panel1.Controls.Add(this.pnlControls);
            this.panel1.Name = "panel1";
            // 
            // pnlGrid
            // 
            resources.ApplyResources(this.pnlGrid, "pnlGrid");
            this.pnlGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGrid.Controls.Add(this.tabControl1);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Resize += new System.EventHandler(this.pnlGrid_Resize);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.btnClearEmployment);
            this.tabPage1.Controls.Add(this.btnAddEmployment);
            this.tabPage1.Controls.Add(this.lblbl);
            this.tabPage1.Controls.Add(this.txtEmploymentCount);
            this.tabPage1.Controls.Add(this.lblEmploymentHourCosts);
            this.tabPage1.Controls.Add(this.txtEmploymentHourCost);
            this.tabPage1.Controls.Add(this.txttxtEmploymentWork);
            this.tabPage1.Controls.Add(this.txtEmploymentWork);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtEmploymentName);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtEmploymentID);
            this.tabPage1.Controls.Add(this.dgvEmployment);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // btnClearEmployment
            // 
            resources.ApplyResources(this.btnClearEmployment, "btnClearEmployment");
            this.btnClearEmployment.Name = "btnClearEmployment";
            this.SpecialTip.SetToolTip(this.btnClearEmployment, resources.GetString("btnClearEmployment.ToolTip"));
            this.btnClearEmployment.UseVisualStyleBackColor = true;
            this.btnClearEmployment.Click += new System.EventHandler(this.btnClearEmployment_Click);
            // 
            // btnAddEmployment
            // 
            resources.ApplyResources(this.btnAddEmployment, "btnAddEmployment");
            this.btnAddEmployment.Name = "btnAddEmployment";
            this.SpecialTip.SetToolTip(this.btnAddEmployment, resources.GetString("btnAddEmployment.ToolTip"));
            this.btnAddEmployment.UseVisualStyleBackColor = true;
            this.btnAddEmployment.Click += new System.EventHandler(this.btnAddEmployment_Click);
            // 
            // lblbl
            // 
            resources.ApplyResources(this.lblbl, "lblbl");
            this.lblbl.Name = "lblbl";
            // 
            // txtEmploymentCount
            // 
            resources.ApplyResources(this.txtEmploymentCount, "txtEmploymentCount");
            this.txtEmploymentCount.BackColor = System.Drawing.Color.White;
            this.txtEmploymentCount.DefaultText = "0";
            this.txtEmploymentCount.Name = "txtEmploymentCount";
            this.txtEmploymentCount.NumericBox = true;
            this.txtEmploymentCount.UsedForCoding = false;
            // 
            // lblEmploymentHourCosts
            // 
            resources.ApplyResources(this.lblEmploymentHourCosts, "lblEmploymentHourCosts");
            this.lblEmploymentHourCosts.Name = "lblEmploymentHourCosts";
            // 
            // txtEmploymentHourCost
            // 
            resources.ApplyResources(this.txtEmploymentHourCost, "txtEmploymentHourCost");
            this.txtEmploymentHourCost.BackColor = System.Drawing.Color.White;
            this.txtEmploymentHourCost.DefaultText = "0";
            this.txtEmploymentHourCost.Name = "txtEmploymentHourCost";
            this.txtEmploymentHourCost.NumericBox = true;
            this.txtEmploymentHourCost.ReadOnly = true;
            this.txtEmploymentHourCost.UsedForCoding = false;
            // 
            // txttxtEmploymentWork
            // 
            resources.ApplyResources(this.txttxtEmploymentWork, "txttxtEmploymentWork");
            this.txttxtEmploymentWork.Name = "txttxtEmploymentWork";
            // 
            // txtEmploymentWork
            // 
            resources.ApplyResources(this.txtEmploymentWork, "txtEmploymentWork");
            this.txtEmploymentWork.BackColor = System.Drawing.Color.White;
            this.txtEmploymentWork.DefaultText = "0";
            this.txtEmploymentWork.Name = "txtEmploymentWork";
            this.txtEmploymentWork.NumericBox = true;
            this.txtEmploymentWork.ReadOnly = true;
            this.txtEmploymentWork.UsedForCoding = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtEmploymentName
            // 
            resources.ApplyResources(this.txtEmploymentName, "txtEmploymentName");
            this.txtEmploymentName.BackColor = System.Drawing.Color.White;
            this.txtEmploymentName.DefaultText = "0";
            this.txtEmploymentName.Name = "txtEmploymentName";
            this.txtEmploymentName.NumericBox = true;
            this.txtEmploymentName.ReadOnly = true;
            this.txtEmploymentName.UsedForCoding = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtEmploymentID
            // 
            resources.ApplyResources(this.txtEmploymentID, "txtEmploymentID");
            this.txtEmploymentID.BackColor = System.Drawing.Color.Yellow;
            this.txtEmploymentID.DefaultText = "0";
            this.txtEmploymentID.Name = "txtEmploymentID";
            this.txtEmploymentID.NumericBox = true;
            this.txtEmploymentID.UsedForCoding = false;
            this.txtEmploymentID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmploymentID_KeyDown);
            // 
            // dgvEmployment
            // 
            this.dgvEmployment.AllowUserToAddRows = false;
            this.dgvEmployment.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvEmployment.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvEmployment, "dgvEmployment");
            this.dgvEmployment.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEmployment.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvEmployment.HandleEnterKey = true;
            this.dgvEmployment.HandleEnterKeyForJournalForm = false;
            this.dgvEmployment.MultiSelect = false;
            this.dgvEmployment.Name = "dgvEmployment";
            this.dgvEmployment.NumberOfColumnsToMove = 0;
            this.dgvEmployment.ReadOnly = true;
            this.dgvEmployment.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvEmployment_RowsRemoved);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.btnClearMachine);
            this.tabPage2.Controls.Add(this.btnAddMachine);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.txtMachineID);
            this.tabPage2.Controls.Add(this.txtMachineName);
            this.tabPage2.Controls.Add(this.txtMachineHourCost);
            this.tabPage2.Controls.Add(this.txtMachineWork);
            this.tabPage2.Controls.Add(this.txtMachineWorkHour);
            this.tabPage2.Controls.Add(this.dgvMachines);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // btnClearMachine
            // 
            resources.ApplyResources(this.btnClearMachine, "btnClearMachine");
            this.btnClearMachine.Name = "btnClearMachine";
            this.SpecialTip.SetToolTip(this.btnClearMachine, resources.GetString("btnClearMachine.ToolTip"));
            this.btnClearMachine.UseVisualStyleBackColor = true;
            this.btnClearMachine.Click += new System.EventHandler(this.btnClearMachine_Click);
            // 
            // btnAddMachine
            // 
            resources.ApplyResources(this.btnAddMachine, "btnAddMachine");
            this.btnAddMachine.Name = "btnAddMachine";
            this.SpecialTip.SetToolTip(this.btnAddMachine, resources.GetString("btnAddMachine.ToolTip"));
            this.btnAddMachine.UseVisualStyleBackColor = true;
            this.btnAddMachine.Click += new System.EventHandler(this.btnAddMachine_Click);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtMachineID
            // 
            resources.ApplyResources(this.txtMachineID, "txtMachineID");
            this.txtMachineID.BackColor = System.Drawing.Color.Yellow;
            this.txtMachineID.DefaultText = "0";
            this.txtMachineID.Name = "txtMachineID";
            this.txtMachineID.NumericBox = true;
            this.txtMachineID.UsedForCoding = false;
            this.txtMachineID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMachineID_KeyDown);
            // 
            // txtMachineName
            // 
            resources.ApplyResources(this.txtMachineName, "txtMachineName");
            this.txtMachineName.BackColor = System.Drawing.Color.White;
            this.txtMachineName.DefaultText = "0";
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.NumericBox = true;
            this.txtMachineName.ReadOnly = true;
            this.txtMachineName.UsedForCoding = false;
            // 
            // txtMachineHourCost
            // 
            resources.ApplyResources(this.txtMachineHourCost, "txtMachineHourCost");
            this.txtMachineHourCost.BackColor = System.Drawing.Color.White;
            this.txtMachineHourCost.DefaultText = "0";
            this.txtMachineHourCost.Name = "txtMachineHourCost";
            this.txtMachineHourCost.NumericBox = true;
            this.txtMachineHourCost.ReadOnly = true;
            this.txtMachineHourCost.UsedForCoding = false;
            // 
            // txtMachineWork
            // 
            resources.ApplyResources(this.txtMachineWork, "txtMachineWork");
            this.txtMachineWork.BackColor = System.Drawing.Color.White;
            this.txtMachineWork.DefaultText = "0";
            this.txtMachineWork.Name = "txtMachineWork";
            this.txtMachineWork.NumericBox = true;
            this.txtMachineWork.ReadOnly = true;
            this.txtMachineWork.UsedForCoding = false;
            // 
            // txtMachineWorkHour
            // 
            resources.ApplyResources(this.txtMachineWorkHour, "txtMachineWorkHour");
            this.txtMachineWorkHour.BackColor = System.Drawing.Color.White;
            this.txtMachineWorkHour.DefaultText = "0";
            this.txtMachineWorkHour.Name = "txtMachineWorkHour";
            this.txtMachineWorkHour.NumericBox = true;
            this.txtMachineWorkHour.UsedForCoding = false;
            // 
            // dgvMachines
            // 
            this.dgvMachines.AllowUserToAddRows = false;
            this.dgvMachines.AllowUserToOrderColumns = true;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvMachines.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dgvMachines, "dgvMachines");
            this.dgvMachines.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvMachines.HandleEnterKey = true;
            this.dgvMachines.HandleEnterKeyForJournalForm = false;
            this.dgvMachines.MultiSelect = false;
            this.dgvMachines.Name = "dgvMachines";
            this.dgvMachines.NumberOfColumnsToMove = 0;
            this.dgvMachines.ReadOnly = true;
            this.dgvMachines.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvMachines_RowsRemoved);
            // 
            // pnlDetails
            // 
            resources.ApplyResources(this.pnlDetails, "pnlDetails");
            this.pnlDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetails.Controls.Add(this.label8);
            this.pnlDetails.Controls.Add(this.txtStageCost);
            this.pnlDetails.Controls.Add(this.txtEnglishName);
            this.pnlDetails.Controls.Add(this.lblEnglishName);
            this.pnlDetails.Controls.Add(this.txtArabicName);
            this.pnlDetails.Controls.Add(this.lblArabicName);
            this.pnlDetails.Name = "pnlDetails";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtStageCost
            // 
            resources.ApplyResources(this.txtStageCost, "txtStageCost");
            this.txtStageCost.BackColor = System.Drawing.Color.White;
            this.txtStageCost.DefaultText = "0";
            this.txtStageCost.Name = "txtStageCost";
            this.txtStageCost.NumericBox = true;
            this.txtStageCost.UsedForCoding = false;
            // 
            // txtEnglishName
            // 
            resources.ApplyResources(this.txtEnglishName, "txtEnglishName");
            this.txtEnglishName.DefaultText = null;
            this.txtEnglishName.Name = "txtEnglishName";
            this.txtEnglishName.NumericBox = false;
            this.txtEnglishName.UsedForCoding = false;
            // 
            // lblEnglishName
            // 
            resources.ApplyResources(this.lblEnglishName, "lblEnglishName");
            this.lblEnglishName.Name = "lblEnglishName";
            // 
            // txtArabicName
            // 
            resources.ApplyResources(this.txtArabicName, "txtArabicName");
            this.txtArabicName.DefaultText = null;
            this.txtArabicName.Name = "txtArabicName";
            this.txtArabicName.NumericBox = false;
            this.txtArabicName.UsedForCoding = false;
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
            // txtSerial
            // 
            resources.ApplyResources(this.txtSerial, "txtSerial");
            this.txtSerial.BackColor = System.Drawing.Color.White;
            this.txtSerial.DefaultText = null;
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.NumericBox = true;
            this.txtSerial.UsedForCoding = false;
            this.txtSerial.Enter += new System.EventHandler(this.txtID_Enter);
            this.txtSerial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_KeyDown);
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
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTitle.Name = "lblTitle";
            // 
            // frmProductionStages
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "frmProductionStages";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProductionStages_FormClosing);
            this.Load += new System.EventHandler(this.frmProductionStages_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductionStages_KeyDown);
            this.panel1.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployment)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMachines)).EndInit();
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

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
        private SmartTextBox.SmartTextBox txtEnglishName;
        private System.Windows.Forms.Label lblEnglishName;
        private SmartTextBox.SmartTextBox txtArabicName;
        private System.Windows.Forms.Label lblArabicName;
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.ToolTip SpecialTip;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label8;
        private SmartTextBox.SmartTextBox txtStageCost;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnClearEmployment;
        private System.Windows.Forms.Button btnAddEmployment;
        private System.Windows.Forms.Label lblbl;
        private SmartTextBox.SmartTextBox txtEmploymentCount;
        private System.Windows.Forms.Label lblEmploymentHourCosts;
        private SmartTextBox.SmartTextBox txtEmploymentHourCost;
        private System.Windows.Forms.Label txttxtEmploymentWork;
        private SmartTextBox.SmartTextBox txtEmploymentWork;
        private System.Windows.Forms.Label label2;
        private SmartTextBox.SmartTextBox txtEmploymentName;
        private System.Windows.Forms.Label label1;
        private SmartTextBox.SmartTextBox txtEmploymentID;
        private UltraGridView dgvEmployment;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnClearMachine;
        private SmartTextBox.SmartTextBox txtMachineID;
        private System.Windows.Forms.Button btnAddMachine;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private SmartTextBox.SmartTextBox txtMachineName;
        private SmartTextBox.SmartTextBox txtMachineHourCost;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private SmartTextBox.SmartTextBox txtMachineWork;
        private SmartTextBox.SmartTextBox txtMachineWorkHour;
        private System.Windows.Forms.Label label9;
        private UltraGridView dgvMachines;
    }
}
