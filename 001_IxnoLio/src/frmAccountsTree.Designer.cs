namespace IxnoLio
{
    partial class frmAccountsTree    {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView tree;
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
        private SmartTextBox.SmartTextBox txtNotes;
        private System.Windows.Forms.Label lblNotes;
        private SmartTextBox.SmartTextBox txtSortingLevel;
        private SmartTextBox.SmartTextBox txtArabicName;
        private System.Windows.Forms.Label lblArabicName;
        private System.Windows.Forms.CheckBox chkLocked;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbParentAccount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbNature;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.Panel pnlGrid;
        private UltraGridView dgv;
        private System.Windows.Forms.ComboBox cmbFinalAccount;
        private System.Windows.Forms.Label label4;
        private SmartTextBox.SmartTextBox txtCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolTip SpecialTip;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Label label6;
        private SmartTextBox.SmartTextBox txtLevel;
        private System.Windows.Forms.Label lblTitle;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountsTree));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tree = new System.Windows.Forms.TreeView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.dgv = new IxnoLio.UltraGridView();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLevel = new SmartTextBox.SmartTextBox();
            this.txtCode = new SmartTextBox.SmartTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbFinalAccount = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkLocked = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbParentAccount = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbNature = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEnglishName = new SmartTextBox.SmartTextBox();
            this.lblEnglishName = new System.Windows.Forms.Label();
            this.txtNotes = new SmartTextBox.SmartTextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtSortingLevel = new SmartTextBox.SmartTextBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlDetails.SuspendLayout();
            this.pnlHead.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // tree
            // 
            this.tree.AllowDrop = true;
            resources.ApplyResources(this.tree, "tree");
            this.tree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tree.ImageList = this.imgList;
            this.tree.ItemHeight = 22;
            this.tree.Name = "tree";
            this.tree.ShowNodeToolTips = true;
            this.tree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tree_ItemDrag);
            this.tree.DragDrop += new System.Windows.Forms.DragEventHandler(this.tree_DragDrop);
            this.tree.DragEnter += new System.Windows.Forms.DragEventHandler(this.tree_DragEnter);
            this.tree.DoubleClick += new System.EventHandler(this.tree_DoubleClick);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "1340205795_folder.png");
            this.imgList.Images.SetKeyName(1, "1340205810_document.png");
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
            this.pnlGrid.Controls.Add(this.dgv);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Resize += new System.EventHandler(this.pnlGrid_Resize);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToOrderColumns = true;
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
            this.dgv.HandleEnterKey = true;
            this.dgv.HandleEnterKeyForJournalForm = false;
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.NumberOfColumnsToMove = 0;
            this.dgv.ReadOnly = true;
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            // 
            // pnlDetails
            // 
            resources.ApplyResources(this.pnlDetails, "pnlDetails");
            this.pnlDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetails.Controls.Add(this.label6);
            this.pnlDetails.Controls.Add(this.txtLevel);
            this.pnlDetails.Controls.Add(this.txtCode);
            this.pnlDetails.Controls.Add(this.label5);
            this.pnlDetails.Controls.Add(this.cmbFinalAccount);
            this.pnlDetails.Controls.Add(this.label4);
            this.pnlDetails.Controls.Add(this.chkLocked);
            this.pnlDetails.Controls.Add(this.label3);
            this.pnlDetails.Controls.Add(this.cmbParentAccount);
            this.pnlDetails.Controls.Add(this.label2);
            this.pnlDetails.Controls.Add(this.cmbNature);
            this.pnlDetails.Controls.Add(this.label1);
            this.pnlDetails.Controls.Add(this.txtEnglishName);
            this.pnlDetails.Controls.Add(this.lblEnglishName);
            this.pnlDetails.Controls.Add(this.txtNotes);
            this.pnlDetails.Controls.Add(this.lblNotes);
            this.pnlDetails.Controls.Add(this.txtSortingLevel);
            this.pnlDetails.Controls.Add(this.txtArabicName);
            this.pnlDetails.Controls.Add(this.lblArabicName);
            this.pnlDetails.Name = "pnlDetails";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtLevel
            // 
            this.txtLevel.BackColor = System.Drawing.Color.White;
            this.txtLevel.DefaultText = null;
            resources.ApplyResources(this.txtLevel, "txtLevel");
            this.txtLevel.Name = "txtLevel";
            this.txtLevel.NextNavigate = true;
            this.txtLevel.NumericBox = true;
            this.txtLevel.ReadOnly = true;
            this.txtLevel.UsedForCoding = false;
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.DefaultText = null;
            this.txtCode.Name = "txtCode";
            this.txtCode.NextNavigate = true;
            this.txtCode.NumericBox = false;
            this.txtCode.ReadOnly = true;
            this.txtCode.UsedForCoding = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmbFinalAccount
            // 
            resources.ApplyResources(this.cmbFinalAccount, "cmbFinalAccount");
            this.cmbFinalAccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbFinalAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFinalAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinalAccount.FormattingEnabled = true;
            this.cmbFinalAccount.Name = "cmbFinalAccount";
            this.cmbFinalAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAccountType_KeyDown);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // chkLocked
            // 
            resources.ApplyResources(this.chkLocked, "chkLocked");
            this.chkLocked.Name = "chkLocked";
            this.chkLocked.UseVisualStyleBackColor = true;
            this.chkLocked.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkLocked_KeyDown);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmbParentAccount
            // 
            resources.ApplyResources(this.cmbParentAccount, "cmbParentAccount");
            this.cmbParentAccount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbParentAccount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbParentAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParentAccount.FormattingEnabled = true;
            this.cmbParentAccount.Name = "cmbParentAccount";
            this.cmbParentAccount.SelectionChangeCommitted += new System.EventHandler(this.cmbParentAccount_SelectionChangeCommitted);
            this.cmbParentAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbParentAccount_KeyDown);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbNature
            // 
            resources.ApplyResources(this.cmbNature, "cmbNature");
            this.cmbNature.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbNature.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbNature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNature.FormattingEnabled = true;
            this.cmbNature.Name = "cmbNature";
            this.cmbNature.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNature_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtEnglishName
            // 
            resources.ApplyResources(this.txtEnglishName, "txtEnglishName");
            this.txtEnglishName.DefaultText = null;
            this.txtEnglishName.Name = "txtEnglishName";
            this.txtEnglishName.NextNavigate = true;
            this.txtEnglishName.NumericBox = false;
            this.txtEnglishName.UsedForCoding = false;
            // 
            // lblEnglishName
            // 
            resources.ApplyResources(this.lblEnglishName, "lblEnglishName");
            this.lblEnglishName.Name = "lblEnglishName";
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
            // txtSortingLevel
            // 
            resources.ApplyResources(this.txtSortingLevel, "txtSortingLevel");
            this.txtSortingLevel.BackColor = System.Drawing.Color.White;
            this.txtSortingLevel.DefaultText = null;
            this.txtSortingLevel.Name = "txtSortingLevel";
            this.txtSortingLevel.NextNavigate = true;
            this.txtSortingLevel.NumericBox = true;
            this.txtSortingLevel.ReadOnly = true;
            this.txtSortingLevel.UsedForCoding = false;
            // 
            // txtArabicName
            // 
            resources.ApplyResources(this.txtArabicName, "txtArabicName");
            this.txtArabicName.DefaultText = null;
            this.txtArabicName.Name = "txtArabicName";
            this.txtArabicName.NextNavigate = true;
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
            this.txtSerial.DefaultText = null;
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.NextNavigate = true;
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
            // frmAccountsTree
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tree);
            this.KeyPreview = true;
            this.Name = "frmAccountsTree";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAccountsTree_FormClosing);
            this.Load += new System.EventHandler(this.frmAccountsTree_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAccountsTree_KeyDown);
            this.panel1.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
