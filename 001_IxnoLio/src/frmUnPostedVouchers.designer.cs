using Microsoft.VisualBasic.CompilerServices;

namespace IxnoLio
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]

    public partial class frmUnPostedVouchers : System.Windows.Forms.Form
    {

        [System.Diagnostics.DebuggerNonUserCode()]

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private double[] GridSizes = new double[] { 10, 10, 10, 10, 45, 10 };

        //مطلوب بواسطة مصمم نماذج Windows 
        private System.ComponentModel.IContainer components;
        private UltraGridView dgv;

        // ملاحظة: الإجراء التالي مطلوب بواسطة مصمم Windows Form
        // يمكن تعديله باستخدام مصمم Windows Form.  
        // لا تقم بتعديله باستخدام محرر التعليمات البرمجية.
        [System.Diagnostics.DebuggerStepThrough()]

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUnPostedVouchers));
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgv = new IxnoLio.UltraGridView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            //
            //btnSave
            //
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ForeColor = System.Drawing.Color.Blue;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            //dgv
            //
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToOrderColumns = true;
            DataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(206, 255, 255);
            this.dgv.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Bold);
            DataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle2;
            this.dgv.HandleEnterKey = true;
            this.dgv.HandleEnterKeyForJournalForm = false;
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.NumberOfColumnsToMove = 0;
            this.dgv.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgv_UserDeletingRow);
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            //
            //btnRefresh
            //
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.ForeColor = System.Drawing.Color.Blue;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            //
            //lblTitle
            //
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblTitle.Name = "lblTitle";
            //
            //frmUnPostedVouchers
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgv);
            this.KeyPreview = true;
            this.Name = "frmUnPostedVouchers";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUnPostedVouchers_FormClosing);
            this.Load += new System.EventHandler(this.frmUnPostedVouchers_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUnPostedVouchers_KeyDown);
            this.Resize += new System.EventHandler(this.frmUnPostedVouchers_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblTitle;
    }
}
