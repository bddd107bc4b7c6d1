namespace IxnoLio
{
    partial class frmAccountsPeriods
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlHead;
        private System.Windows.Forms.Label lblID;
        private SmartTextBox.SmartTextBox txtSerial;
        private System.Windows.Forms.Button btnOkay;
        private System.Windows.Forms.Panel pnlDetails;
        private System.Windows.Forms.Label lblStartsIn;
        private System.Windows.Forms.DateTimePicker dtpStartsIn;
        private System.Windows.Forms.Label lblEndsIn;
        private System.Windows.Forms.DateTimePicker dtpEndsIn;
        private System.Windows.Forms.CheckBox chkIsActive;
        private System.Windows.Forms.CheckBox chkIsClosed;
        private UltraGridView dgv;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSetActive;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ToolTip tip;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountsPeriods));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlHead = new System.Windows.Forms.Panel();
            this.lblID = new System.Windows.Forms.Label();
            this.txtSerial = new SmartTextBox.SmartTextBox();
            this.btnOkay = new System.Windows.Forms.Button();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.lblStartsIn = new System.Windows.Forms.Label();
            this.dtpStartsIn = new System.Windows.Forms.DateTimePicker();
            this.lblEndsIn = new System.Windows.Forms.Label();
            this.dtpEndsIn = new System.Windows.Forms.DateTimePicker();
            this.chkIsActive = new System.Windows.Forms.CheckBox();
            this.chkIsClosed = new System.Windows.Forms.CheckBox();
            this.dgv = new UltraGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSetActive = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.pnlHead.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlHead
            // 
            resources.ApplyResources(this.pnlHead, "pnlHead");
            this.pnlHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHead.Controls.Add(this.btnOkay);
            this.pnlHead.Controls.Add(this.txtSerial);
            this.pnlHead.Controls.Add(this.lblID);
            this.pnlHead.Name = "pnlHead";
            // 
            // lblID
            // 
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.Name = "lblID";
            // 
            // txtSerial
            // 
            resources.ApplyResources(this.txtSerial, "txtSerial");
            this.txtSerial.DefaultText = null;
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.NextNavigate = false;
            this.txtSerial.NumericBox = true;
            this.txtSerial.UsedForCoding = false;
            this.txtSerial.Enter += new System.EventHandler(this.txtID_Enter);
            this.txtSerial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtID_KeyDown);
            // 
            // btnOkay
            // 
            resources.ApplyResources(this.btnOkay, "btnOkay");
            this.btnOkay.Name = "btnOkay";
            this.tip.SetToolTip(this.btnOkay, resources.GetString("btnOkay.ToolTip"));
            this.btnOkay.UseVisualStyleBackColor = true;
            this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
            // 
            // pnlDetails
            // 
            resources.ApplyResources(this.pnlDetails, "pnlDetails");
            this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetails.Controls.Add(this.chkIsClosed);
            this.pnlDetails.Controls.Add(this.chkIsActive);
            this.pnlDetails.Controls.Add(this.dtpEndsIn);
            this.pnlDetails.Controls.Add(this.lblEndsIn);
            this.pnlDetails.Controls.Add(this.dtpStartsIn);
            this.pnlDetails.Controls.Add(this.lblStartsIn);
            this.pnlDetails.Name = "pnlDetails";
            // 
            // lblStartsIn
            // 
            resources.ApplyResources(this.lblStartsIn, "lblStartsIn");
            this.lblStartsIn.Name = "lblStartsIn";
            // 
            // dtpStartsIn
            // 
            resources.ApplyResources(this.dtpStartsIn, "dtpStartsIn");
            this.dtpStartsIn.CustomFormat = "dd/MM/yyyy";
            this.dtpStartsIn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartsIn.Name = "dtpStartsIn";
            // 
            // lblEndsIn
            // 
            resources.ApplyResources(this.lblEndsIn, "lblEndsIn");
            this.lblEndsIn.Name = "lblEndsIn";
            // 
            // dtpEndsIn
            // 
            resources.ApplyResources(this.dtpEndsIn, "dtpEndsIn");
            this.dtpEndsIn.CustomFormat = "dd/MM/yyyy";
            this.dtpEndsIn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndsIn.Name = "dtpEndsIn";
            // 
            // chkIsActive
            // 
            resources.ApplyResources(this.chkIsActive, "chkIsActive");
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.UseVisualStyleBackColor = true;
            // 
            // chkIsClosed
            // 
            resources.ApplyResources(this.chkIsClosed, "chkIsClosed");
            this.chkIsClosed.Name = "chkIsClosed";
            this.chkIsClosed.UseVisualStyleBackColor = true;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(206, 255, 255);
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgv.HandleEnterKey = false;
            this.dgv.HandleEnterKeyForJournalForm = false;
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.NumberOfColumnsToMove = 0;
            this.dgv.ReadOnly = true;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.tip.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            // btnSetActive
            // 
            resources.ApplyResources(this.btnSetActive, "btnSetActive");
            this.btnSetActive.Name = "btnSetActive";
            this.btnSetActive.UseVisualStyleBackColor = true;
            this.btnSetActive.Click += new System.EventHandler(this.btnSetActive_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tip
            // 
            this.tip.IsBalloon = true;
            this.tip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // frmAccountsPeriods
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSetActive);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pnlDetails);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAccountsPeriods";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAccountsPeriods_FormClosing);
            this.Load += new System.EventHandler(this.frmAccountsPeriods_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAccountsPeriods_KeyDown);
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
