namespace IxnoLio
{
    partial class frmCloseOrder
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.ComboBox cmbOrders;
        private System.Windows.Forms.Label lblOrderID;
        private System.Windows.Forms.TextBox txtOrderID;
        private System.Windows.Forms.Label lblBeginingDate;
        private System.Windows.Forms.TextBox txtBeginingDate;
        private System.Windows.Forms.Label lblDeliveringDays;
        private System.Windows.Forms.TextBox txtDeliveringDays;
        private System.Windows.Forms.Label lblEndedIn;
        private System.Windows.Forms.DateTimePicker dtpEndedIn;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCloseOrder));
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblOrder = new System.Windows.Forms.Label();
            this.cmbOrders = new System.Windows.Forms.ComboBox();
            this.lblOrderID = new System.Windows.Forms.Label();
            this.txtOrderID = new System.Windows.Forms.TextBox();
            this.lblBeginingDate = new System.Windows.Forms.Label();
            this.txtBeginingDate = new System.Windows.Forms.TextBox();
            this.lblDeliveringDays = new System.Windows.Forms.Label();
            this.txtDeliveringDays = new System.Windows.Forms.TextBox();
            this.lblEndedIn = new System.Windows.Forms.Label();
            this.dtpEndedIn = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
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
            // lblOrder
            // 
            resources.ApplyResources(this.lblOrder, "lblOrder");
            this.lblOrder.Name = "lblOrder";
            // 
            // cmbOrders
            // 
            resources.ApplyResources(this.cmbOrders, "cmbOrders");
            this.cmbOrders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrders.FormattingEnabled = true;
            this.cmbOrders.Name = "cmbOrders";
            this.cmbOrders.SelectionChangeCommitted += new System.EventHandler(this.cmbOrders_SelectionChangeCommitted);
            // 
            // lblOrderID
            // 
            resources.ApplyResources(this.lblOrderID, "lblOrderID");
            this.lblOrderID.Name = "lblOrderID";
            // 
            // txtOrderID
            // 
            resources.ApplyResources(this.txtOrderID, "txtOrderID");
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.ReadOnly = true;
            // 
            // lblBeginingDate
            // 
            resources.ApplyResources(this.lblBeginingDate, "lblBeginingDate");
            this.lblBeginingDate.Name = "lblBeginingDate";
            // 
            // txtBeginingDate
            // 
            resources.ApplyResources(this.txtBeginingDate, "txtBeginingDate");
            this.txtBeginingDate.Name = "txtBeginingDate";
            this.txtBeginingDate.ReadOnly = true;
            // 
            // lblDeliveringDays
            // 
            resources.ApplyResources(this.lblDeliveringDays, "lblDeliveringDays");
            this.lblDeliveringDays.Name = "lblDeliveringDays";
            // 
            // txtDeliveringDays
            // 
            resources.ApplyResources(this.txtDeliveringDays, "txtDeliveringDays");
            this.txtDeliveringDays.Name = "txtDeliveringDays";
            this.txtDeliveringDays.ReadOnly = true;
            // 
            // lblEndedIn
            // 
            resources.ApplyResources(this.lblEndedIn, "lblEndedIn");
            this.lblEndedIn.Name = "lblEndedIn";
            // 
            // dtpEndedIn
            // 
            resources.ApplyResources(this.dtpEndedIn, "dtpEndedIn");
            this.dtpEndedIn.CustomFormat = "dd/MM/yyyy";
            this.dtpEndedIn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndedIn.Name = "dtpEndedIn";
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
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // frmCloseOrder
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnExit;
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dtpEndedIn);
            this.Controls.Add(this.lblEndedIn);
            this.Controls.Add(this.txtDeliveringDays);
            this.Controls.Add(this.lblDeliveringDays);
            this.Controls.Add(this.txtBeginingDate);
            this.Controls.Add(this.lblBeginingDate);
            this.Controls.Add(this.txtOrderID);
            this.Controls.Add(this.lblOrderID);
            this.Controls.Add(this.cmbOrders);
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCloseOrder";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmCloseOrder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
