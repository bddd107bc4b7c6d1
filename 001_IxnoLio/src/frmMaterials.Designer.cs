using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace IxnoLio
{
	public partial class frmMaterials : Form
	{
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private Panel panel1;
		private Panel pnlControls;
		private Button btnSave;
		private Button btnExit;
		private Button btnOkay;
		private Button btnDelete;
		private Button btnClear;
		private Panel pnlHead;
		private SmartTextBox.SmartTextBox txtSerial;
		private Label lblID;
		private Panel pnlDetails;
		private ToolTip tip;
		private ToolTip SpecialTip;
		private Label lblTitle;
		private Label label19;
		private ComboBox cmbSubGroup;
		private SmartTextBox.SmartTextBox txtArabicName;
		private SmartTextBox.SmartTextBox txtWholesalePrice_2;
		private SmartTextBox.SmartTextBox txtWholesaleQuantity_2;
		private SmartTextBox.SmartTextBox txtWholesalePrice_1;
		private SmartTextBox.SmartTextBox txtWholesaleQuantity_1;
		private SmartTextBox.SmartTextBox txtRetailPrice;
		private SmartTextBox.SmartTextBox txtRetailQuantity;
		private SmartTextBox.SmartTextBox txtWidth;
		private SmartTextBox.SmartTextBox txtArea;
		private SmartTextBox.SmartTextBox txtHeight;
		private SmartTextBox.SmartTextBox txtMaxQuantity;
		private SmartTextBox.SmartTextBox txtReOrder;
		private SmartTextBox.SmartTextBox txtBarcode;
		private SmartTextBox.SmartTextBox txtEnglishName;
		private Label label13;
		private Label label15;
		private Label label17;
		private ComboBox cmbRetailUnit;
		private ComboBox cmbWholesaleUnit_2;
		private ComboBox cmbWholesaleUnit_1;
		private Label label16;
		private Label label18;
		private Label label11;
		private Label label12;
		private Label label10;
		private Label label14;
		private Label label9;
		private ComboBox cmbGroup;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label3;
		private Label label4;
		private Label label2;
		private Label lblEnglishName;
		private Label lblArabicName;
		private UltraGridView dgv;
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaterials));
			DataGridViewCellStyle DataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle DataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.tip = new ToolTip(this.components);
			this.panel1 = new Panel();
			this.pnlDetails = new Panel();
			this.label19 = new Label();
			this.cmbSubGroup = new ComboBox();
			this.txtArabicName = new SmartTextBox.SmartTextBox();
			this.txtWholesalePrice_2 = new SmartTextBox.SmartTextBox();
			this.txtWholesaleQuantity_2 = new SmartTextBox.SmartTextBox();
			this.txtWholesalePrice_1 = new SmartTextBox.SmartTextBox();
			this.txtWholesaleQuantity_1 = new SmartTextBox.SmartTextBox();
			this.txtRetailPrice = new SmartTextBox.SmartTextBox();
			this.txtRetailQuantity = new SmartTextBox.SmartTextBox();
			this.txtWidth = new SmartTextBox.SmartTextBox();
			this.txtArea = new SmartTextBox.SmartTextBox();
			this.txtHeight = new SmartTextBox.SmartTextBox();
			this.txtMaxQuantity = new SmartTextBox.SmartTextBox();
			this.txtReOrder = new SmartTextBox.SmartTextBox();
			this.txtBarcode = new SmartTextBox.SmartTextBox();
			this.txtEnglishName = new SmartTextBox.SmartTextBox();
			this.label13 = new Label();
			this.label15 = new Label();
			this.label17 = new Label();
			this.cmbRetailUnit = new ComboBox();
			this.cmbWholesaleUnit_2 = new ComboBox();
			this.cmbWholesaleUnit_1 = new ComboBox();
			this.label16 = new Label();
			this.label18 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label10 = new Label();
			this.label14 = new Label();
			this.label9 = new Label();
			this.cmbGroup = new ComboBox();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label2 = new Label();
			this.lblEnglishName = new Label();
			this.lblArabicName = new Label();
			this.pnlHead = new Panel();
			this.txtSerial = new SmartTextBox.SmartTextBox();
			this.txtSerial.Enter += new EventHandler(this.txtID_Enter);
			this.txtSerial.KeyDown += new KeyEventHandler(this.txtSerial_KeyDown);
			this.lblID = new Label();
			this.pnlControls = new Panel();
			this.btnSave = new Button();
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnExit = new Button();
			this.btnExit.Click += new EventHandler(this.btnExit_Click);
			this.btnOkay = new Button();
			this.btnOkay.Click += new EventHandler(this.btnOkay_Click);
			this.btnDelete = new Button();
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnClear = new Button();
			this.btnClear.Click += new EventHandler(this.btnClear_Click);
			this.SpecialTip = new ToolTip(this.components);
			this.lblTitle = new Label();
			this.dgv = new UltraGridView();
			this.dgv.Resize += new EventHandler(this.dgv_Resize);
			this.panel1.SuspendLayout();
			this.pnlDetails.SuspendLayout();
			this.pnlHead.SuspendLayout();
			this.pnlControls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
			this.SuspendLayout();
			//panel1
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.dgv);
			this.panel1.Controls.Add(this.pnlDetails);
			this.panel1.Controls.Add(this.pnlHead);
			this.panel1.Controls.Add(this.pnlControls);
			this.panel1.Name = "panel1";
			//pnlDetails
			resources.ApplyResources(this.pnlDetails, "pnlDetails");
			this.pnlDetails.BackColor = Color.Transparent;
			this.pnlDetails.BorderStyle = BorderStyle.FixedSingle;
			this.pnlDetails.Controls.Add(this.label19);
			this.pnlDetails.Controls.Add(this.cmbSubGroup);
			this.pnlDetails.Controls.Add(this.txtArabicName);
			this.pnlDetails.Controls.Add(this.txtWholesalePrice_2);
			this.pnlDetails.Controls.Add(this.txtWholesaleQuantity_2);
			this.pnlDetails.Controls.Add(this.txtWholesalePrice_1);
			this.pnlDetails.Controls.Add(this.txtWholesaleQuantity_1);
			this.pnlDetails.Controls.Add(this.txtRetailPrice);
			this.pnlDetails.Controls.Add(this.txtRetailQuantity);
			this.pnlDetails.Controls.Add(this.txtWidth);
			this.pnlDetails.Controls.Add(this.txtArea);
			this.pnlDetails.Controls.Add(this.txtHeight);
			this.pnlDetails.Controls.Add(this.txtMaxQuantity);
			this.pnlDetails.Controls.Add(this.txtReOrder);
			this.pnlDetails.Controls.Add(this.txtBarcode);
			this.pnlDetails.Controls.Add(this.txtEnglishName);
			this.pnlDetails.Controls.Add(this.label13);
			this.pnlDetails.Controls.Add(this.label15);
			this.pnlDetails.Controls.Add(this.label17);
			this.pnlDetails.Controls.Add(this.cmbRetailUnit);
			this.pnlDetails.Controls.Add(this.cmbWholesaleUnit_2);
			this.pnlDetails.Controls.Add(this.cmbWholesaleUnit_1);
			this.pnlDetails.Controls.Add(this.label16);
			this.pnlDetails.Controls.Add(this.label18);
			this.pnlDetails.Controls.Add(this.label11);
			this.pnlDetails.Controls.Add(this.label12);
			this.pnlDetails.Controls.Add(this.label10);
			this.pnlDetails.Controls.Add(this.label14);
			this.pnlDetails.Controls.Add(this.label9);
			this.pnlDetails.Controls.Add(this.cmbGroup);
			this.pnlDetails.Controls.Add(this.label6);
			this.pnlDetails.Controls.Add(this.label7);
			this.pnlDetails.Controls.Add(this.label8);
			this.pnlDetails.Controls.Add(this.label3);
			this.pnlDetails.Controls.Add(this.label4);
			this.pnlDetails.Controls.Add(this.label2);
			this.pnlDetails.Controls.Add(this.lblEnglishName);
			this.pnlDetails.Controls.Add(this.lblArabicName);
			this.pnlDetails.Name = "pnlDetails";
			//label19
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			//cmbSubGroup
			resources.ApplyResources(this.cmbSubGroup, "cmbSubGroup");
			this.cmbSubGroup.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cmbSubGroup.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cmbSubGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSubGroup.FormattingEnabled = true;
			this.cmbSubGroup.Name = "cmbSubGroup";
			//label13
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			//label15
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			//label17
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			//cmbRetailUnit
			resources.ApplyResources(this.cmbRetailUnit, "cmbRetailUnit");
			this.cmbRetailUnit.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cmbRetailUnit.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cmbRetailUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbRetailUnit.FormattingEnabled = true;
			this.cmbRetailUnit.Name = "cmbRetailUnit";
			//cmbWholesaleUnit_2
			resources.ApplyResources(this.cmbWholesaleUnit_2, "cmbWholesaleUnit_2");
			this.cmbWholesaleUnit_2.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cmbWholesaleUnit_2.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cmbWholesaleUnit_2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbWholesaleUnit_2.FormattingEnabled = true;
			this.cmbWholesaleUnit_2.Name = "cmbWholesaleUnit_2";
			//cmbWholesaleUnit_1
			resources.ApplyResources(this.cmbWholesaleUnit_1, "cmbWholesaleUnit_1");
			this.cmbWholesaleUnit_1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cmbWholesaleUnit_1.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cmbWholesaleUnit_1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbWholesaleUnit_1.FormattingEnabled = true;
			this.cmbWholesaleUnit_1.Name = "cmbWholesaleUnit_1";
			//label16
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			//label18
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			//label11
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			//label12
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			//label10
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			//label14
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			//label9
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			//cmbGroup
			resources.ApplyResources(this.cmbGroup, "cmbGroup");
			this.cmbGroup.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cmbGroup.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbGroup.FormattingEnabled = true;
			this.cmbGroup.Name = "cmbGroup";
			this.cmbGroup.SelectionChangeCommitted += new EventHandler(this.cmbGroup_SelectionChangeCommitted);
			//label6
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			//label7
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			//label8
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			//label3
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			//label4
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			//label2
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//lblEnglishName
			resources.ApplyResources(this.lblEnglishName, "lblEnglishName");
			this.lblEnglishName.Name = "lblEnglishName";
			//lblArabicName
			resources.ApplyResources(this.lblArabicName, "lblArabicName");
			this.lblArabicName.Name = "lblArabicName";
			//pnlHead
			resources.ApplyResources(this.pnlHead, "pnlHead");
			this.pnlHead.BackColor = Color.Transparent;
			this.pnlHead.BorderStyle = BorderStyle.FixedSingle;
			this.pnlHead.Controls.Add(this.txtSerial);
			this.pnlHead.Controls.Add(this.lblID);
			this.pnlHead.Name = "pnlHead";
			//lblID
			resources.ApplyResources(this.lblID, "lblID");
			this.lblID.Name = "lblID";
			//pnlControls
			this.pnlControls.BorderStyle = BorderStyle.FixedSingle;
			this.pnlControls.Controls.Add(this.btnSave);
			this.pnlControls.Controls.Add(this.btnExit);
			this.pnlControls.Controls.Add(this.btnOkay);
			this.pnlControls.Controls.Add(this.btnDelete);
			this.pnlControls.Controls.Add(this.btnClear);
			resources.ApplyResources(this.pnlControls, "pnlControls");
			this.pnlControls.Name = "pnlControls";
			//btnSave
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.tip.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
			this.btnSave.UseVisualStyleBackColor = true;
			//btnExit
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.Name = "btnExit";
			this.btnExit.UseVisualStyleBackColor = true;
			//btnOkay
			resources.ApplyResources(this.btnOkay, "btnOkay");
			this.btnOkay.Name = "btnOkay";
			this.tip.SetToolTip(this.btnOkay, resources.GetString("btnOkay.ToolTip"));
			this.btnOkay.UseVisualStyleBackColor = true;
			//btnDelete
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.tip.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
			this.btnDelete.UseVisualStyleBackColor = true;
			//btnClear
			resources.ApplyResources(this.btnClear, "btnClear");
			this.btnClear.Name = "btnClear";
			this.tip.SetToolTip(this.btnClear, resources.GetString("btnClear.ToolTip"));
			this.btnClear.UseVisualStyleBackColor = true;
			//tip
			this.tip.IsBalloon = true;
			this.tip.ToolTipIcon = ToolTipIcon.Info;
			//lblTitle
			resources.ApplyResources(this.lblTitle, "lblTitle");
			this.lblTitle.BackColor = Color.White;
			this.lblTitle.BorderStyle = BorderStyle.FixedSingle;
			this.lblTitle.ForeColor = Color.FromArgb(192, 0, 0);
			this.lblTitle.Name = "lblTitle";
			//dgv
			this.dgv.AllowUserToAddRows = false;
			this.dgv.AllowUserToDeleteRows = false;
			this.dgv.AllowUserToOrderColumns = true;
			DataGridViewCellStyle1.BackColor = Color.FromArgb(206, 255, 255);
			this.dgv.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
			resources.ApplyResources(this.dgv, "dgv");
			this.dgv.BackgroundColor = SystemColors.Control;
			DataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle2.BackColor = SystemColors.Control;
			DataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Bold);
			DataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			DataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.dgv.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle2;
			this.dgv.HandleEnterKey = true;
			this.dgv.HandleEnterKeyForJournalForm = false;
			this.dgv.MultiSelect = false;
			this.dgv.Name = "dgv";
			this.dgv.NumberOfColumnsToMove = 0;
			this.dgv.ReadOnly = true;
			//txtArabicName
			resources.ApplyResources(this.txtArabicName, "txtArabicName");
			this.txtArabicName.DefaultText = null;
			this.txtArabicName.Name = "txtArabicName";
			this.txtArabicName.NumericBox = false;
			this.txtArabicName.UsedForCoding = false;
			//txtWholesalePrice_2
			this.txtWholesalePrice_2.DefaultText = null;
			resources.ApplyResources(this.txtWholesalePrice_2, "txtWholesalePrice_2");
			this.txtWholesalePrice_2.Name = "txtWholesalePrice_2";
			this.txtWholesalePrice_2.NumericBox = true;
			this.txtWholesalePrice_2.UsedForCoding = false;
			//txtWholesaleQuantity_2
			this.txtWholesaleQuantity_2.DefaultText = null;
			resources.ApplyResources(this.txtWholesaleQuantity_2, "txtWholesaleQuantity_2");
			this.txtWholesaleQuantity_2.Name = "txtWholesaleQuantity_2";
			this.txtWholesaleQuantity_2.NumericBox = true;
			this.txtWholesaleQuantity_2.UsedForCoding = false;
			//txtWholesalePrice_1
			this.txtWholesalePrice_1.DefaultText = null;
			resources.ApplyResources(this.txtWholesalePrice_1, "txtWholesalePrice_1");
			this.txtWholesalePrice_1.Name = "txtWholesalePrice_1";
			this.txtWholesalePrice_1.NumericBox = true;
			this.txtWholesalePrice_1.UsedForCoding = false;
			//txtWholesaleQuantity_1
			this.txtWholesaleQuantity_1.DefaultText = null;
			resources.ApplyResources(this.txtWholesaleQuantity_1, "txtWholesaleQuantity_1");
			this.txtWholesaleQuantity_1.Name = "txtWholesaleQuantity_1";
			this.txtWholesaleQuantity_1.NumericBox = true;
			this.txtWholesaleQuantity_1.UsedForCoding = false;
			//txtRetailPrice
			this.txtRetailPrice.DefaultText = null;
			resources.ApplyResources(this.txtRetailPrice, "txtRetailPrice");
			this.txtRetailPrice.Name = "txtRetailPrice";
			this.txtRetailPrice.NumericBox = true;
			this.txtRetailPrice.UsedForCoding = false;
			//txtRetailQuantity
			this.txtRetailQuantity.DefaultText = null;
			resources.ApplyResources(this.txtRetailQuantity, "txtRetailQuantity");
			this.txtRetailQuantity.Name = "txtRetailQuantity";
			this.txtRetailQuantity.NumericBox = true;
			this.txtRetailQuantity.UsedForCoding = false;
			//txtWidth
			this.txtWidth.BackColor = SystemColors.Window;
			this.txtWidth.DefaultText = null;
			resources.ApplyResources(this.txtWidth, "txtWidth");
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.NumericBox = true;
			this.txtWidth.UsedForCoding = false;
			//txtArea
			resources.ApplyResources(this.txtArea, "txtArea");
			this.txtArea.DefaultText = null;
			this.txtArea.Name = "txtArea";
			this.txtArea.NumericBox = false;
			this.txtArea.UsedForCoding = false;
			//txtHeight
			this.txtHeight.BackColor = SystemColors.Window;
			this.txtHeight.DefaultText = null;
			resources.ApplyResources(this.txtHeight, "txtHeight");
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.NumericBox = true;
			this.txtHeight.UsedForCoding = false;
			//txtMaxQuantity
			this.txtMaxQuantity.DefaultText = null;
			resources.ApplyResources(this.txtMaxQuantity, "txtMaxQuantity");
			this.txtMaxQuantity.Name = "txtMaxQuantity";
			this.txtMaxQuantity.NumericBox = true;
			this.txtMaxQuantity.UsedForCoding = false;
			//txtReOrder
			this.txtReOrder.BackColor = SystemColors.Window;
			this.txtReOrder.DefaultText = null;
			resources.ApplyResources(this.txtReOrder, "txtReOrder");
			this.txtReOrder.Name = "txtReOrder";
			this.txtReOrder.NumericBox = true;
			this.txtReOrder.UsedForCoding = false;
			//txtBarcode
			this.txtBarcode.BackColor = SystemColors.Window;
			this.txtBarcode.DefaultText = null;
			resources.ApplyResources(this.txtBarcode, "txtBarcode");
			this.txtBarcode.Name = "txtBarcode";
			this.txtBarcode.NumericBox = false;
			this.txtBarcode.UsedForCoding = false;
			//txtEnglishName
			this.txtEnglishName.BackColor = Color.Yellow;
			this.txtEnglishName.DefaultText = null;
			resources.ApplyResources(this.txtEnglishName, "txtEnglishName");
			this.txtEnglishName.Name = "txtEnglishName";
			this.txtEnglishName.NumericBox = false;
			this.txtEnglishName.UsedForCoding = false;
			//txtSerial
			this.txtSerial.BackColor = Color.White;
			this.txtSerial.DefaultText = null;
			resources.ApplyResources(this.txtSerial, "txtSerial");
			this.txtSerial.Name = "txtSerial";
			this.txtSerial.NumericBox = true;
			this.txtSerial.UsedForCoding = false;
			//frmMaterials
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.panel1);
			this.KeyPreview = true;
			this.Name = "frmMaterials";
			this.ShowInTaskbar = false;
			this.FormClosing += new FormClosingEventHandler(this.frmMaterials_FormClosing);
			this.Load += new EventHandler(this.frmMaterials_Load);
			this.KeyDown += new KeyEventHandler(this.frmMaterials_KeyDown);
			this.panel1.ResumeLayout(false);
			this.pnlDetails.ResumeLayout(false);
			this.pnlDetails.PerformLayout();
			this.pnlHead.ResumeLayout(false);
			this.pnlHead.PerformLayout();
			this.pnlControls.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgv).EndInit();
			this.ResumeLayout(false);
		}
	}
}
