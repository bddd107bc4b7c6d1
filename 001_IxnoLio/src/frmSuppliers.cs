/*
 * Maintains supplier records in Inventory.Suppliers: a read-only grid lists them, and a details
 * panel edits one record through the stored procedure [Inventory].[sp_Suppliers] on the shared
 * connection clsMain.CN. The form has a view mode, where the ID header, the grid and Okay are
 * active, and an edit mode, where the details panel, Save, Clear and Delete are active;
 * SwitchingObjects flips between the two. An ID can be typed, generated on entering the box,
 * picked with F1 search or taken from a double-clicked grid row. btnOkay then calls
 * clsFunctions.ProtectRecord, and ViewData loads the row and enters edit mode. Save and Delete run
 * the procedure, click Clear to return to view mode, and always refill the grid.
 * clsMain.SystemLanguage picks the culture, the messages, the grid query and which name field is
 * required.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using SmartTextBox;

namespace IxnoLio
{
	/// <summary>
	/// Summary description for frmSuppliers.
	/// </summary>
	public class frmSuppliers : System.Windows.Forms.Form
	{
		// Constants
		const string TableName = "Inventory.Suppliers";
		/// <summary>
		/// Primary-key column name; the F1 search returns it and txtID_Enter uses it to generate
		/// new IDs.
		/// </summary>
		const string PKName = "SupplierID";

		private string[] ArabicGridHeaders = new string[] {"كود المورد", "اسم المورد", "العنوان", "التليفون", "الجوال"};
		private string[] EnglishGridHeaders = new string[] {"Supplier ID", "Supplier Name", "Supplier Address", "Supplier Phone", "Supplier Mobile"};
		/// <summary>
		/// Column widths as percentages of the grid width, by column position. There are five
		/// entries for the five columns FillGrid selects, so a query with more columns would index
		/// past the end in CustomizeGrid. The values add up to 95, so about 5% of the width stays
		/// unused.
		/// </summary>
		private double[] GridSizes = new double[] {10, 25, 25, 15, 20};

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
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
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ToolTip tip;
		private System.Windows.Forms.Panel pnlGrid;
		private UltraGridView dgv;
		private SmartTextBox.SmartTextBox txtAddress;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ToolTip SpecialTip;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label label1;
		private SmartTextBox.SmartTextBox txtMobile;
		private SmartTextBox.SmartTextBox txtPhone;
		private SmartTextBox.SmartTextBox txtNotes;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private SmartTextBox.SmartTextBox txtPostalCode;

		#region Constructors and Destructors
		/// <summary>
		/// Sets the thread culture before InitializeComponent, so the controls are created under
		/// it.
		/// </summary>
		public frmSuppliers()
		{
			//
			// Required for Windows Form Designer support
			//
			if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
			{
				// This changes CurrentCulture of the whole UI thread, which affects number and
				// date formatting for every form on that thread, not only this one.
				// CurrentUICulture, which ApplyResources uses to pick localized layout, is left as
				// it is.
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("ar-EG");
				System.Threading.Thread.CurrentThread.CurrentCulture = ci;
			}
			else
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				System.Threading.Thread.CurrentThread.CurrentCulture = ci;
			}

			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSuppliers));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlGrid = new System.Windows.Forms.Panel();
			this.dgv = new UltraGridView();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.txtNotes = new SmartTextBox.SmartTextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPostalCode = new SmartTextBox.SmartTextBox();
			this.txtPhone = new SmartTextBox.SmartTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtMobile = new SmartTextBox.SmartTextBox();
			this.txtAddress = new SmartTextBox.SmartTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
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
			((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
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
			this.pnlDetails.Controls.Add(this.txtNotes);
			this.pnlDetails.Controls.Add(this.label4);
			this.pnlDetails.Controls.Add(this.label2);
			this.pnlDetails.Controls.Add(this.txtPostalCode);
			this.pnlDetails.Controls.Add(this.txtPhone);
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Controls.Add(this.txtMobile);
			this.pnlDetails.Controls.Add(this.txtAddress);
			this.pnlDetails.Controls.Add(this.label5);
			this.pnlDetails.Controls.Add(this.label3);
			this.pnlDetails.Controls.Add(this.txtEnglishName);
			this.pnlDetails.Controls.Add(this.lblEnglishName);
			this.pnlDetails.Controls.Add(this.txtArabicName);
			this.pnlDetails.Controls.Add(this.lblArabicName);
			this.pnlDetails.Name = "pnlDetails";
			// 
			// txtNotes
			// 
			resources.ApplyResources(this.txtNotes, "txtNotes");
			this.txtNotes.BackColor = System.Drawing.Color.White;
			this.txtNotes.DefaultText = null;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.NumericBox = false;
			this.txtNotes.UsedForCoding = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// txtPostalCode
			// 
			resources.ApplyResources(this.txtPostalCode, "txtPostalCode");
			this.txtPostalCode.BackColor = System.Drawing.Color.White;
			this.txtPostalCode.DefaultText = null;
			this.txtPostalCode.Name = "txtPostalCode";
			this.txtPostalCode.NumericBox = false;
			this.txtPostalCode.UsedForCoding = false;
			// 
			// txtPhone
			// 
			resources.ApplyResources(this.txtPhone, "txtPhone");
			this.txtPhone.BackColor = System.Drawing.Color.White;
			this.txtPhone.DefaultText = null;
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.NumericBox = false;
			this.txtPhone.UsedForCoding = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// txtMobile
			// 
			resources.ApplyResources(this.txtMobile, "txtMobile");
			this.txtMobile.BackColor = System.Drawing.Color.White;
			this.txtMobile.DefaultText = null;
			this.txtMobile.Name = "txtMobile";
			this.txtMobile.NumericBox = false;
			this.txtMobile.UsedForCoding = false;
			// 
			// txtAddress
			// 
			resources.ApplyResources(this.txtAddress, "txtAddress");
			this.txtAddress.DefaultText = null;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.NumericBox = false;
			this.txtAddress.UsedForCoding = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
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
			// frmSuppliers
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.panel1);
			this.KeyPreview = true;
			this.Name = "frmSuppliers";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSuppliers_FormClosing);
			this.Load += new System.EventHandler(this.frmSuppliers_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSuppliers_KeyDown);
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

		#region Loading and Closing
		/// <summary>
		/// Sets the localized caption and tooltip title, starts in view mode, loads the grid and
		/// puts the cursor in the ID box.
		/// </summary>
		private void frmSuppliers_Load(object sender, System.EventArgs e)
		{
			// Localization code
			if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
			{
				this.Text = "بيانات الموردين";
				lblTitle.Text = this.Text;
				tip.ToolTipIcon = ToolTipIcon.Info;
				tip.ToolTipTitle = "مفتاح الإختصار";
			}
			else
			{
				this.Text = "Suppliers Details";
				tip.ToolTipIcon = ToolTipIcon.Info;
				tip.ToolTipTitle = "Shortcut Key";
				lblTitle.Text = this.Text;
			}

			// Visiability
			pnlHead.Enabled = true;
			// The details start disabled, so nothing can be edited until a record is opened with
			// Okay.
			pnlDetails.Enabled = false;
			pnlGrid.Enabled = true;

			// Filling the Grid
			FillGrid();

			// If this gives txtSerial focus, its Enter handler replaces the box's text with a
			// generated ID.
			clsFunctions.SetControlFocus(txtSerial);
		}

		/// <summary>
		/// Returns the form from edit mode to view mode. This handler is reached from the button,
		/// from Escape while Clear is enabled, and at the end of a save or delete.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			ClearTextes();
			// Called with the form's name wherever the form leaves edit mode: here, on a failed
			// view and on a confirmed close. The record is taken in btnOkay_Click through
			// ProtectRecord.
			clsFunctions.ClearMySectionNetworkProtector(this.Name);
			// SwitchingObjects is a toggle, so this only returns to view mode because Clear is
			// enabled only in edit mode.
			SwitchingObjects();
			clsFunctions.SetControlFocus(txtSerial);
		}

		/// <summary>
		/// Blanks only the direct children of pnlDetails. txtSerial lives in pnlHead and keeps its
		/// value.
		/// </summary>
		private void ClearTextes()
		{
			foreach (Control ctrl in pnlDetails.Controls)
			{
				if (ctrl is TextBox) ctrl.Text = "";
				else if (ctrl is SmartTextBox.SmartTextBox) ctrl.Text = "";
			}
		}

		/// <summary>
		/// A switching function to switch between editing and data viewing mode
		/// </summary>
		private void SwitchingObjects()
		{
			// Chooses the new mode from pnlDetails.Enabled, so each call must match exactly one
			// mode change; calling it twice leaves the form where it started.
			if (pnlDetails.Enabled)
			{
				pnlDetails.Enabled = false;
				pnlGrid.Enabled = true;
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
			}
			else
			{
				pnlDetails.Enabled = true;
				pnlGrid.Enabled = false;
				pnlHead.Enabled = false;
				btnOkay.Enabled = false;
				btnSave.Enabled = true;
				btnClear.Enabled = true;
				btnDelete.Enabled = true;
			}
		}

		/// <summary>
		/// A procedure to view the data to SmartTextBoxs as a details
		/// </summary>
		private void ViewData()
		{
			// Loads one supplier by the ID in txtSerial and enters edit mode. That mode change
			// happens both when the row is found and when it is not, so an unknown ID opens empty
			// fields ready for a new supplier under that ID.
			try
			{
				// Generating a command and fill a reader
				using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_Suppliers]", clsMain.CN))
				{
					cmd.CommandType = CommandType.StoredProcedure;
					// Process type 4 is the value this form passes when reading one record; Save
					// passes 1 and Delete passes 2.
					cmd.Parameters.AddWithValue("@ProsessType", 4);
					cmd.Parameters.AddWithValue("@SupplierID", txtSerial.Text);
					
					using (SqlDataReader dr = cmd.ExecuteReader())
					{
						if (dr.HasRows)
						{
							dr.Read();

							// some conditions for data view
							if (!dr.IsDBNull(1)) txtArabicName.Text = dr["SupplierArabicName"].ToString();
							// The null checks use ordinals 1 to 7 while the values are read by
							// name, so the procedure must return the columns in this order, with
							// the ID at ordinal 0. A field whose value is null keeps whatever text
							// it already had.
							if (!dr.IsDBNull(2)) txtEnglishName.Text = dr["SupplierEnglishName"].ToString();
							if (!dr.IsDBNull(3)) txtAddress.Text = dr["Address"].ToString();
							if (!dr.IsDBNull(4)) txtPhone.Text = dr["Phone"].ToString();
							if (!dr.IsDBNull(5)) txtMobile.Text = dr["Mobile"].ToString();
							if (!dr.IsDBNull(6)) txtPostalCode.Text = dr["PostalCode"].ToString();
							if (!dr.IsDBNull(7)) txtNotes.Text = dr["Notes"].ToString();

							// close the reader and switch the mode
							dr.Close();
							dr.Dispose();
							// Called only after the reader is closed and disposed, so the
							// connection is free for any later command.
							SwitchingObjects();
							clsFunctions.SetControlFocus(txtArabicName);
						}
						else
						{
							dr.Close();
							dr.Dispose();
							SwitchingObjects();
							clsFunctions.SetControlFocus(txtArabicName);
						}
					}
					cmd.Dispose();
				}
			}
			catch (SqlException SQLEx)
			{
				MessageBox.Show("(IxnoLio) detected the following error: "
					+ "\n\r\n\rError number:  " + SQLEx.Number + "\n\rError source:  " + SQLEx.Source
					+ "\n\rError description:  " + SQLEx.Message.ToString(), "View Data - SQL Error",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				// The error paths set view mode explicitly instead of calling SwitchingObjects.
				// The failure may come before or after the toggle, so an explicit state always
				// lands in view mode.
				clsFunctions.ClearMySectionNetworkProtector(this.Name);
				pnlDetails.Enabled = false;
				pnlGrid.Enabled = true;
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
			}
			catch (Exception UnkEx)
			{
				MessageBox.Show("(IxnoLio) detected the following error: " +
					"\n\r\n\rError source:  " + UnkEx.Source + 
					"\n\rError description:  " + UnkEx.Message.ToString(), "View Data - SQL Error",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				clsFunctions.ClearMySectionNetworkProtector(this.Name);
				pnlDetails.Enabled = false;
				pnlGrid.Enabled = true;
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
			}
		}

		private void frmSuppliers_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// An enabled Save button is the sign that the form is in edit mode. In that mode,
			// closing needs confirmation; otherwise it just goes ahead.
			if (btnSave.Enabled == true)
			{
				DialogResult myResult;

				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
					myResult = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟",
						"تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, 
						MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
				else
					myResult = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??",
						"Confirmation for closing: " + this.Text, 
						MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
				if (myResult == DialogResult.Yes)
				{
					// On a confirmed close the record is released and the MDI_MainForm.Suppliers
					// reference is cleared. Answering No cancels the close and keeps the edit.
					clsFunctions.ClearMySectionNetworkProtector(this.Name);
					MDI_MainForm.Suppliers = null;
				}
				else
				{
					e.Cancel = true;
				}
			}
			else
				MDI_MainForm.Suppliers = null;
		}
		#endregion

		#region Private key and private functions
		/// <summary>
		/// Control some special keys to make some functions
		/// </summary>
		private void frmSuppliers_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set, so these keys reach the form even while a child control has
			// focus. Each shortcut acts only when its button is enabled, which ties it to the
			// current mode. Escape clears in edit mode and exits in view mode, F2 saves, F5 opens,
			// F6 deletes, F4 resizes the grid columns, and F3 does nothing.
			switch (e.KeyCode)
			{
				case Keys.Escape:
					if (btnClear.Enabled == true) btnClear.PerformClick();
					else btnExit.PerformClick();
					break;
				case Keys.F2:
					if (btnSave.Enabled == true) btnSave.PerformClick();
					break;
				case Keys.F5:
					if (btnOkay.Enabled == true) btnOkay.PerformClick();
					break;
				case Keys.F4:
					CustomizeGrid();
					break;
				case Keys.F6:
					if (btnDelete.Enabled == true) btnDelete.PerformClick();
					break;
				case Keys.F3:
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Sets each column's width to its GridSizes share of the grid width. For an 800-pixel
		/// grid, column 0 gets 800 × 10 / 100 = 80 and column 1 gets 200. Both language branches
		/// use the same sizes. An empty grid is skipped.
		/// </summary>
		private void CustomizeGrid()
		{
			// Size
			if (dgv.ColumnCount > 0)
			{
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
					foreach (DataGridViewColumn col in dgv.Columns)
						col.Width = (int)(dgv.Width * (double.Parse(GridSizes[col.Index].ToString()) / 100.00));
				}
				else
				{
					foreach (DataGridViewColumn col in dgv.Columns)
						col.Width = (int)(dgv.Width * (double.Parse(GridSizes[col.Index].ToString()) / 100.00));
				}
			}
		}

		/// <summary>
		/// Rebinds the grid to a new table on each call. Only the name column and the aliases
		/// depend on the language. Column 0 is always SupplierID, which dgv_DoubleClick reads, and
		/// the rows are ordered by that ID.
		/// </summary>
		private void FillGrid()
		{
			string strSql = "";
			if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
				strSql = "SELECT [SupplierID] AS [كود المورد], [SupplierArabicName] AS [اسم المورد], " +
					"[Address] AS [عنوان المورد], [Phone] AS [تليفون المورد], [Mobile] AS [جوال المورد] FROM Inventory.Suppliers ORDER BY [SupplierID]";
			else
				strSql = "SELECT [SupplierID] AS [Supplier ID], [SupplierEnglishName] AS [Supplier Name], " +
					"[Address] AS [Supplier Address], [Phone] AS [Supplier Phone], [Mobile] AS [Mobile] FROM Inventory.Suppliers ORDER BY [SupplierID]";

			using (DataSet ds = new DataSet())
			{
				using (SqlDataAdapter daFill = new SqlDataAdapter(strSql, clsMain.CN))
				{
					daFill.Fill(ds);
					dgv.DataSource = ds.Tables[0];
					dgv.Refresh();
					daFill.Dispose();
				}
				ds.Dispose();
			}
		}
		#endregion

		#region Toolbar Operations
		/// <summary>
		/// Requires an ID, plus the name in the current language (the Arabic name in Arabic,
		/// otherwise the English name), before saving. Focus moves to the missing name field.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (txtSerial.Text.Trim() == "")
			{
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
					MessageBox.Show("عفواً ... يُرجى كتابة كود المورد.", "قيمة فارغة",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					return;
				}
				else if (clsMain.SystemLanguage == clsMain.Langs.English)
				{
					MessageBox.Show("Sorry, you have to write Supplier's ID.", "Null value",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
			{
				if (txtArabicName.Text.Trim() == "")
				{
					MessageBox.Show("عفواً ... يُرجى كتابة اسم المورد.", "قيمة فارغة",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					clsFunctions.SetControlFocus(txtArabicName);
					return;
				}
			}
			else if (txtEnglishName.Text.Trim() == "")
			{
				MessageBox.Show("Sorry, you have to write Supplier's name.", "Null value",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				clsFunctions.SetControlFocus(txtEnglishName);
				return;
			}

			#region Save Code
			try
			{
				using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_Suppliers]", clsMain.CN))
				{
					cmd.CommandType = CommandType.StoredProcedure;
					// Process type 1 sends every detail field along with the ID. Empty boxes are
					// sent as empty strings, not as nulls.
					cmd.Parameters.AddWithValue("@ProsessType", 1);
					cmd.Parameters.AddWithValue("@SupplierID", txtSerial.Text);
					cmd.Parameters.AddWithValue("@SupplierArabicName", txtArabicName.Text);
					cmd.Parameters.AddWithValue("@SupplierEnglishName", txtEnglishName.Text);
					cmd.Parameters.AddWithValue("@Address", txtAddress.Text);
					cmd.Parameters.AddWithValue("@Phone", txtPhone.Text);
					cmd.Parameters.AddWithValue("@Mobile", txtMobile.Text);
					cmd.Parameters.AddWithValue("@PostalCode", txtPostalCode.Text);
					cmd.Parameters.AddWithValue("@Notes", txtNotes.Text);
					cmd.ExecuteNonQuery();
					cmd.Dispose();
				}
				// After a successful save this returns the form to view mode. On any error the
				// form stays in edit mode, so the user can correct the entry.
				btnClear.PerformClick();
			}
			catch (SqlException SQLEx)
			{
				// SQL Server error 2627 is a primary key or unique constraint violation, and 2601
				// is a duplicate key in a unique index. Both get a friendly message; any other SQL
				// error shows its number and text.
				if (SQLEx.Number == 2627)
				{
					if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
					{
						MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً",
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else if (clsMain.SystemLanguage == clsMain.Langs.English)
					{
						MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values",
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				else if (SQLEx.Number == 2601)
				{
					if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
					{
						MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود فرع آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس المورد الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً",
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else if (clsMain.SystemLanguage == clsMain.Langs.English)
					{
						MessageBox.Show("Sorry, there is a record has the same Supplierancy Supplier's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index",
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					clsFunctions.SetControlFocus(txtAddress);
				}
				else 
				{
					MessageBox.Show("(IxnoLio) detected the following error: "
						+ "\n\r\n\rError number:  " + SQLEx.Number + "\n\rError source:  " + SQLEx.Source
						+ "\n\rError description:  " + SQLEx.Message.ToString(), "Save Data - SQL Error",
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
			catch (Exception UnkEx)
			{
				MessageBox.Show("(IxnoLio) detected the following error: " +
					"\n\r\n\rError source:  " + UnkEx.Source + 
					"\n\rError description:  " + UnkEx.Message.ToString(), "Save Data - General Error",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			finally
			{
				// Runs whether the save succeeded or failed, so the grid always shows what is
				// currently stored.
				FillGrid();
			}
			#endregion
		}

		/// <summary>
		/// Asks for confirmation, then deletes by the ID with process type 2. Clear runs after both
		/// Yes and No, so either way the form ends in view mode.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (txtSerial.Text.Trim() == "")
			{
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
					MessageBox.Show("عفواً ... يُرجى كتابة كود المورد.", "قيمة فارغة",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				}
				else if (clsMain.SystemLanguage == clsMain.Langs.English)
				{
					MessageBox.Show("Sorry, you have to write Supplier's ID.", "Null value",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				clsFunctions.SetControlFocus(txtSerial);
				return;
			}

			#region Delete Code
			try
			{
				DialogResult myResult = DialogResult.Cancel;
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
					myResult = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف",
						MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
				}
				else if (clsMain.SystemLanguage == clsMain.Langs.English)
				{
					myResult = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation",
						MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1);
				}
				if (myResult == DialogResult.Yes)
				{
					using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_Suppliers]", clsMain.CN))
					{
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.Parameters.AddWithValue("@ProsessType", 2);
						cmd.Parameters.AddWithValue("@SupplierID", txtSerial.Text);
						cmd.ExecuteNonQuery();
					}
				}
				btnClear.PerformClick();
			}
			catch (SqlException SQLEx)
			{
				// SQL Server error 547 is a constraint conflict, here reported as related records
				// blocking the delete. The return skips the generic message and leaves the form in
				// edit mode, but the finally block still refills the grid.
				if (SQLEx.Number == 547)
				{
					if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
					{
						MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة",
							MessageBoxButtons.OK, MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					}
					else if (clsMain.SystemLanguage == clsMain.Langs.English)
					{
						MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records",
							MessageBoxButtons.OK, MessageBoxIcon.Error,
							MessageBoxDefaultButton.Button1);
					}
					return;
				}
				MessageBox.Show("(IxnoLio) detected the following error: "
					+ "\n\r\n\rError number:  " + SQLEx.Number + "\n\rError source:  " + SQLEx.Source
					+ "\n\rError description:  " + SQLEx.Message.ToString(), "Delete Data - SQL Error",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			catch (Exception UnkEx)
			{
				MessageBox.Show("(IxnoLio) detected the following error: " +
					"\n\r\n\rError source:  " + UnkEx.Source + 
					"\n\rError description:  " + UnkEx.Message.ToString(), "Delete Data - General Error",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			finally
			{
				FillGrid();
			}
			#endregion
		}

		/// <summary>
		/// Enter in the ID box acts like Okay. F1 opens a modal search that writes the chosen
		/// SupplierID back into txtSerial; it searches the name column of the current language.
		/// </summary>
		private void txtID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				btnOkay.PerformClick();
			}
			else if (e.KeyCode == Keys.F1)
			{
				frmSearch frmSrch = new frmSearch(txtSerial);
				frmSrch.TableName = TableName;
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
					frmSrch.SearchField = "SupplierArabicName";
				else
					frmSrch.SearchField = "SupplierEnglishName";
				frmSrch.ReturnField = PKName;
				frmSrch.Text = "بحث الفروع";
				frmSrch.ShowDialog();
			}
		}

		private void pnlGrid_Resize(object sender, System.EventArgs e)
		{
			CustomizeGrid();
		}

		/// <summary>
		/// Opens the record named in txtSerial. An empty ID is refused; otherwise the ID goes to
		/// ProtectRecord before anything is read.
		/// </summary>
		private void btnOkay_Click(object sender, System.EventArgs e)
		{
			if (txtSerial.Text.Trim() == "")
			{
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
					MessageBox.Show("عفواً ... يُرجى كتابة كود المورد.", "قيمة فارغة",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
					return;
				}
				else if (clsMain.SystemLanguage == clsMain.Langs.English)
				{
					MessageBox.Show("Sorry, you have to write Supplier's ID.", "Null value",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			// Network Protector
			if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false)
			{
				clsFunctions.SetControlFocus(txtSerial);
				return;
			}

			this.ViewData();
			// Queues a Shift+Tab for the active window. It is processed after this handler
			// returns, and then focus is set on the Arabic name.
			SendKeys.Send("+{TAB}");
			clsFunctions.SetControlFocus(txtArabicName);
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Loads the clicked row by copying its first cell, the supplier ID, into txtSerial and
		/// pressing Okay. The ID is written a second time afterward, so the box again shows the
		/// row's ID if txtID_Enter replaced it while focus moved.
		/// </summary>
		private void dgv_DoubleClick(object sender, System.EventArgs e)
		{
			if (dgv.Rows.Count > 0)
			{
				txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
				btnOkay.PerformClick();
				txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
				clsFunctions.SetControlFocus(txtArabicName);
			}
		}

		/// <summary>
		/// Each time the ID box gains focus, any text in it is replaced by a new ID from
		/// clsFunctions.GenerateNewID for this table and key. An existing supplier is therefore
		/// opened through F1 search or the grid, or by typing the ID after entering the box.
		/// </summary>
		private void txtID_Enter(object sender, EventArgs e)
		{
			txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
		}
		#endregion
	}
}
