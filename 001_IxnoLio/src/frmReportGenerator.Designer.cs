using System;
using System.Collections.Generic;

namespace IxnoLio
{
	public partial class frmReportGenerator : System.Windows.Forms.Form
	{
		
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlReportName;
		private System.Windows.Forms.ComboBox cmbReports;
		private System.Windows.Forms.Button btnOkay;
		private System.Windows.Forms.Panel pnlFieldsDetails;
		private System.Windows.Forms.ComboBox cmbRowType;
		private SmartTextBox.SmartTextBox txtFormula;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private SmartTextBox.SmartTextBox txtEnglishName;
		private System.Windows.Forms.Label label4;
		private SmartTextBox.SmartTextBox txtArabicName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnDeleteAllLines;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		private UltraGridView dgv;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cmbRowValue;
		private System.Windows.Forms.Button btnAddRow;
		private System.Windows.Forms.Button btnEquationBuilder;
		private System.Windows.Forms.ToolTip tip;
		private System.Windows.Forms.ComboBox cmbSpaces;
		private System.Windows.Forms.CheckBox chkSpace;
		private System.Windows.Forms.CheckBox chkBold;
		private System.Windows.Forms.Button btnReview;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportGenerator));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnSave = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnDeleteAllLines = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.dgv = new UltraGridView();
			this.pnlFieldsDetails = new System.Windows.Forms.Panel();
			this.cmbSpaces = new System.Windows.Forms.ComboBox();
			this.chkSpace = new System.Windows.Forms.CheckBox();
			this.chkBold = new System.Windows.Forms.CheckBox();
			this.btnEquationBuilder = new System.Windows.Forms.Button();
			this.btnAddRow = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cmbRowValue = new System.Windows.Forms.ComboBox();
			this.cmbRowType = new System.Windows.Forms.ComboBox();
			this.txtFormula = new SmartTextBox.SmartTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtEnglishName = new SmartTextBox.SmartTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtArabicName = new SmartTextBox.SmartTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlReportName = new System.Windows.Forms.Panel();
			this.btnOkay = new System.Windows.Forms.Button();
			this.cmbReports = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tip = new System.Windows.Forms.ToolTip(this.components);
			this.btnReview = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlFieldsDetails.SuspendLayout();
            this.pnlReportName.SuspendLayout();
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
			//lblTitle
			//
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.lblTitle.Name = "lblTitle";
			//
			//panel1
			//
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnDeleteAllLines);
            this.panel1.Controls.Add(this.btnDown);
            this.panel1.Controls.Add(this.btnUp);
            this.panel1.Controls.Add(this.dgv);
            this.panel1.Controls.Add(this.pnlFieldsDetails);
            this.panel1.Controls.Add(this.pnlReportName);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			//
			//btnDeleteAllLines
			//
			resources.ApplyResources(this.btnDeleteAllLines, "btnDeleteAllLines");
			this.btnDeleteAllLines.Name = "btnDeleteAllLines";
			this.tip.SetToolTip(this.btnDeleteAllLines, resources.GetString("btnDeleteAllLines.ToolTip"));
			this.btnDeleteAllLines.UseVisualStyleBackColor = true;
			this.btnDeleteAllLines.Click += new System.EventHandler(this.btnDeleteAllLines_Click);
			//
			//btnDown
			//
			resources.ApplyResources(this.btnDown, "btnDown");
			this.btnDown.Name = "btnDown";
			this.tip.SetToolTip(this.btnDown, resources.GetString("btnDown.ToolTip"));
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			//
			//btnUp
			//
			resources.ApplyResources(this.btnUp, "btnUp");
			this.btnUp.Name = "btnUp";
			this.tip.SetToolTip(this.btnUp, resources.GetString("btnUp.ToolTip"));
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			//
			//dgv
			//
			this.dgv.AllowUserToAddRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(206, 255, 255);
			this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.dgv, "dgv");
			this.dgv.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Bold);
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
			this.dgv.ReadOnly = true;
			this.dgv.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv_RowsAdded);
			this.dgv.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgv_RowsRemoved);
			//
			//pnlFieldsDetails
			//
            this.pnlFieldsDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFieldsDetails.Controls.Add(this.cmbSpaces);
            this.pnlFieldsDetails.Controls.Add(this.chkSpace);
            this.pnlFieldsDetails.Controls.Add(this.chkBold);
            this.pnlFieldsDetails.Controls.Add(this.btnEquationBuilder);
            this.pnlFieldsDetails.Controls.Add(this.btnAddRow);
            this.pnlFieldsDetails.Controls.Add(this.btnCancel);
            this.pnlFieldsDetails.Controls.Add(this.cmbRowValue);
            this.pnlFieldsDetails.Controls.Add(this.cmbRowType);
            this.pnlFieldsDetails.Controls.Add(this.txtFormula);
            this.pnlFieldsDetails.Controls.Add(this.label6);
            this.pnlFieldsDetails.Controls.Add(this.label5);
            this.pnlFieldsDetails.Controls.Add(this.txtEnglishName);
            this.pnlFieldsDetails.Controls.Add(this.label4);
            this.pnlFieldsDetails.Controls.Add(this.txtArabicName);
            this.pnlFieldsDetails.Controls.Add(this.label3);
            this.pnlFieldsDetails.Controls.Add(this.label2);
			resources.ApplyResources(this.pnlFieldsDetails, "pnlFieldsDetails");
			this.pnlFieldsDetails.Name = "pnlFieldsDetails";
			//
			//cmbSpaces
			//
			this.cmbSpaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbSpaces, "cmbSpaces");
			this.cmbSpaces.FormattingEnabled = true;
			this.cmbSpaces.Items.AddRange(new object[] {
			resources.GetString("cmbSpaces.Items"),
			resources.GetString("cmbSpaces.Items1"),
			resources.GetString("cmbSpaces.Items2"),
			resources.GetString("cmbSpaces.Items3"),
			resources.GetString("cmbSpaces.Items4"),
			resources.GetString("cmbSpaces.Items5")});
			this.cmbSpaces.Name = "cmbSpaces";
			this.cmbSpaces.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSpaces_KeyDown);
			//
			//chkSpace
			//
			resources.ApplyResources(this.chkSpace, "chkSpace");
			this.chkSpace.Name = "chkSpace";
			this.chkSpace.UseVisualStyleBackColor = true;
			this.chkSpace.CheckedChanged += new System.EventHandler(this.chkSpace_CheckedChanged);
			this.chkSpace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkSpace_KeyDown);
			//
			//chkBold
			//
			resources.ApplyResources(this.chkBold, "chkBold");
			this.chkBold.Name = "chkBold";
			this.chkBold.UseVisualStyleBackColor = true;
			this.chkBold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkBold_KeyDown);
			//
			//btnEquationBuilder
			//
			resources.ApplyResources(this.btnEquationBuilder, "btnEquationBuilder");
			this.btnEquationBuilder.Name = "btnEquationBuilder";
			this.tip.SetToolTip(this.btnEquationBuilder, resources.GetString("btnEquationBuilder.ToolTip"));
			this.btnEquationBuilder.UseVisualStyleBackColor = true;
			this.btnEquationBuilder.Click += new System.EventHandler(this.btnEquationBuilder_Click);
			//
			//btnAddRow
			//
			resources.ApplyResources(this.btnAddRow, "btnAddRow");
			this.btnAddRow.Name = "btnAddRow";
			this.btnAddRow.UseVisualStyleBackColor = true;
			this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
			//
			//btnCancel
			//
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			//cmbRowValue
			//
			this.cmbRowValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRowValue.FormattingEnabled = true;
			resources.ApplyResources(this.cmbRowValue, "cmbRowValue");
			this.cmbRowValue.Name = "cmbRowValue";
			this.cmbRowValue.SelectionChangeCommitted += new System.EventHandler(this.cmbRowValue_SelectionChangeCommitted);
			this.cmbRowValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbRowValue_KeyDown);
			//
			//cmbRowType
			//
			this.cmbRowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRowType.FormattingEnabled = true;
			resources.ApplyResources(this.cmbRowType, "cmbRowType");
			this.cmbRowType.Name = "cmbRowType";
			this.cmbRowType.SelectionChangeCommitted += new System.EventHandler(this.cmbRowType_SelectionChangeCommitted);
			this.cmbRowType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbRowType_KeyDown);
			//
			//txtFormula
			//
			this.txtFormula.BackColor = System.Drawing.Color.White;
            this.txtFormula.DefaultText = null;
			resources.ApplyResources(this.txtFormula, "txtFormula");
			this.txtFormula.Name = "txtFormula";
			this.txtFormula.NumericBox = false;
			this.txtFormula.ReadOnly = true;
			this.txtFormula.UsedForCoding = false;
			//
			//label6
			//
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			//
			//label5
			//
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			//
			//txtEnglishName
			//
			this.txtEnglishName.BackColor = System.Drawing.Color.White;
            this.txtEnglishName.DefaultText = null;
			resources.ApplyResources(this.txtEnglishName, "txtEnglishName");
			this.txtEnglishName.Name = "txtEnglishName";
			this.txtEnglishName.NumericBox = false;
			this.txtEnglishName.ReadOnly = true;
			this.txtEnglishName.UsedForCoding = false;
			//
			//label4
			//
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			//
			//txtArabicName
			//
			this.txtArabicName.BackColor = System.Drawing.Color.White;
            this.txtArabicName.DefaultText = null;
			resources.ApplyResources(this.txtArabicName, "txtArabicName");
			this.txtArabicName.Name = "txtArabicName";
			this.txtArabicName.NumericBox = false;
			this.txtArabicName.ReadOnly = true;
			this.txtArabicName.UsedForCoding = false;
			//
			//label3
			//
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			//
			//label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//
			//pnlReportName
			//
            this.pnlReportName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReportName.Controls.Add(this.btnOkay);
            this.pnlReportName.Controls.Add(this.cmbReports);
            this.pnlReportName.Controls.Add(this.label1);
			resources.ApplyResources(this.pnlReportName, "pnlReportName");
			this.pnlReportName.Name = "pnlReportName";
			//
			//btnOkay
			//
			resources.ApplyResources(this.btnOkay, "btnOkay");
			this.btnOkay.Name = "btnOkay";
			this.btnOkay.UseVisualStyleBackColor = true;
			this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
			//
			//cmbReports
			//
			this.cmbReports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReports.FormattingEnabled = true;
			resources.ApplyResources(this.cmbReports, "cmbReports");
			this.cmbReports.Name = "cmbReports";
			//
			//label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			//tip
			//
			this.tip.IsBalloon = true;
			this.tip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			//
			//btnReview
			//
			resources.ApplyResources(this.btnReview, "btnReview");
			this.btnReview.ForeColor = System.Drawing.Color.Blue;
			this.btnReview.Name = "btnReview";
			this.btnReview.UseVisualStyleBackColor = true;
			//
			//frmReportGenerator
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnReview);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReportGenerator";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmReportGenerator_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReportGenerator_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pnlFieldsDetails.ResumeLayout(false);
            this.pnlFieldsDetails.PerformLayout();
            this.pnlReportName.ResumeLayout(false);
            this.pnlReportName.PerformLayout();
            this.ResumeLayout(false);

		}
	}
	
}
