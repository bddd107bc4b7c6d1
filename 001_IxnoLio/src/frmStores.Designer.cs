using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic.CompilerServices;

namespace IxnoLio
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmStores : System.Windows.Forms.Form
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStores));
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.cmbBranch = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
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
            this.dgv = new UltraGridView();
            this.txtPhone = new SmartTextBox.SmartTextBox();
            this.txtAdmin = new SmartTextBox.SmartTextBox();
            this.txtAddress = new SmartTextBox.SmartTextBox();
            this.txtEnglishName = new SmartTextBox.SmartTextBox();
            this.txtArabicName = new SmartTextBox.SmartTextBox();
            this.txtSerial = new SmartTextBox.SmartTextBox();
            this.panel1.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.pnlHead.SuspendLayout();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgv).BeginInit();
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
            // pnlDetails
            // 
            resources.ApplyResources(this.pnlDetails, "pnlDetails");
            this.pnlDetails.BackColor = System.Drawing.Color.Transparent;
            this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDetails.Controls.Add(this.cmbBranch);
            this.pnlDetails.Controls.Add(this.label4);
            this.pnlDetails.Controls.Add(this.txtPhone);
            this.pnlDetails.Controls.Add(this.label1);
            this.pnlDetails.Controls.Add(this.txtAdmin);
            this.pnlDetails.Controls.Add(this.txtAddress);
            this.pnlDetails.Controls.Add(this.label5);
            this.pnlDetails.Controls.Add(this.label3);
            this.pnlDetails.Controls.Add(this.txtEnglishName);
            this.pnlDetails.Controls.Add(this.lblEnglishName);
            this.pnlDetails.Controls.Add(this.txtArabicName);
            this.pnlDetails.Controls.Add(this.lblArabicName);
            this.pnlDetails.Name = "pnlDetails";
            // 
            // cmbBranch
            // 
            resources.ApplyResources(this.cmbBranch, "cmbBranch");
            this.cmbBranch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBranch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbBranch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBranch.FormattingEnabled = true;
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBranch_KeyDown);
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
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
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
            this.dgv.ReadOnly = true;
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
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
            // txtAdmin
            // 
            resources.ApplyResources(this.txtAdmin, "txtAdmin");
            this.txtAdmin.BackColor = System.Drawing.Color.White;
            this.txtAdmin.DefaultText = null;
            this.txtAdmin.Name = "txtAdmin";
            this.txtAdmin.NumericBox = false;
            this.txtAdmin.UsedForCoding = false;
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.DefaultText = null;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.NumericBox = false;
            this.txtAddress.UsedForCoding = false;
            // 
            // txtEnglishName
            // 
            resources.ApplyResources(this.txtEnglishName, "txtEnglishName");
            this.txtEnglishName.DefaultText = null;
            this.txtEnglishName.Name = "txtEnglishName";
            this.txtEnglishName.NumericBox = false;
            this.txtEnglishName.UsedForCoding = false;
            // 
            // txtArabicName
            // 
            resources.ApplyResources(this.txtArabicName, "txtArabicName");
            this.txtArabicName.DefaultText = null;
            this.txtArabicName.Name = "txtArabicName";
            this.txtArabicName.NumericBox = false;
            this.txtArabicName.UsedForCoding = false;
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
            // frmStores
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "frmStores";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStores_FormClosing);
            this.Load += new System.EventHandler(this.frmStores_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmStores_KeyDown);
            this.panel1.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dgv).EndInit();
            this.ResumeLayout(false);
        }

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
        private SmartTextBox.SmartTextBox txtEnglishName;
        private Label lblEnglishName;
        private SmartTextBox.SmartTextBox txtArabicName;
        private Label lblArabicName;
        private Label label3;
        private ToolTip tip;
        private Panel pnlGrid;
        private UltraGridView dgv;
        private SmartTextBox.SmartTextBox txtAddress;
        private Label label5;
        private ToolTip SpecialTip;
        private Label lblTitle;
        private Label label1;
        private SmartTextBox.SmartTextBox txtAdmin;
        private SmartTextBox.SmartTextBox txtPhone;
        private ComboBox cmbBranch;
        private Label label4;
        private double[] GridSizes = new double[] { 10, 25, 25, 15, 20 };
        private const string TableName = "Inventory.Stores";
        private const string PKName = "StoreID";

        public frmStores()
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                System.Globalization.CultureInfo newCulture = new System.Globalization.CultureInfo("ar-EG");
                System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
            }
            else
            {
                System.Globalization.CultureInfo newCulture = new System.Globalization.CultureInfo("en-US");
                System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
            }
            InitializeComponent();
        }

        private void frmStores_Load(object sender, System.EventArgs e)
        {
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                Text = "بيانات مخازن المؤسسة";
                lblTitle.Text = Text;
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "مفتاح الإختصار";
            }
            else
            {
                Text = "Stores Details";
                tip.ToolTipIcon = ToolTipIcon.Info;
                tip.ToolTipTitle = "Shortcut Key";
                lblTitle.Text = Text;
            }
            pnlHead.Enabled = true;
            pnlDetails.Enabled = false;
            pnlGrid.Enabled = true;
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                clsFunctions.FillComboBox(ref cmbBranch, "Branches.Branches", "BranchArabicName", "BranchID");
            }
            else
            {
                clsFunctions.FillComboBox(ref cmbBranch, "Branches.Branches", "BranchEnglishName", "BranchID");
            }
            FillGrid();
            clsFunctions.SetControlFocus(txtSerial);
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            ClearTextes();
            clsFunctions.ClearMySectionNetworkProtector(Name);
            SwitchingObjects();
            clsFunctions.SetControlFocus(txtSerial);
        }

        private void ClearTextes()
        {
            foreach (Control ctrl in pnlDetails.Controls)
            {
                if (ctrl is TextBox)
                {
                    ctrl.Text = "";
                }
                else if (ctrl is SmartTextBox.SmartTextBox)
                {
                    ctrl.Text = "";
                }

            }
            cmbBranch.SelectedIndex = -1;
        }

        private void SwitchingObjects()
        {
            if (pnlDetails.Enabled == true)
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

        private void ViewData()
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_Stores]",clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProsessType", 4);
                    cmd.Parameters.AddWithValue("@StoreID", txtSerial.Text);
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows == true)
                        {
                            dr.Read();
                            if (!dr.IsDBNull(1))
                            {
                                txtArabicName.Text = dr["StoreArabicName"].ToString();
                            }
                            if (!dr.IsDBNull(2))
                            {
                                txtEnglishName.Text = dr["StoreEnglishName"].ToString();
                            }
                            if (!dr.IsDBNull(3))
                            {
                                txtAddress.Text = dr["StoreAddress"].ToString();
                            }
                            if (!dr.IsDBNull(4))
                            {
                                txtPhone.Text = dr["StorePhone"].ToString();
                            }
                            if (!dr.IsDBNull(5))
                            {
                                txtAdmin.Text = dr["StoreAdmin"].ToString();
                            }
                            if (!dr.IsDBNull(6))
                            {
                                cmbBranch.SelectedValue = dr["BranchID"];
                            }
                            dr.Close();
                            dr.Dispose();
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
            catch (SqlException ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                clsFunctions.ClearMySectionNetworkProtector(Name);
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                clsFunctions.ClearMySectionNetworkProtector(Name);
                pnlDetails.Enabled = false;
                pnlGrid.Enabled = true;
                pnlHead.Enabled = true;
                btnOkay.Enabled = true;
                btnSave.Enabled = false;
                btnClear.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        private void frmStores_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (btnSave.Enabled == true)
            {
                System.Windows.Forms.DialogResult result;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    result = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    result = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                if ((result == System.Windows.Forms.DialogResult.Yes))
                {
                    clsFunctions.ClearMySectionNetworkProtector(Name);
                    MDI_MainForm.stores = null;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                MDI_MainForm.stores = null;
            }
        }

        private void frmStores_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Escape:
                    if (btnClear.Enabled == true)
                    {
                        btnClear.PerformClick();
                    }
                    else
                    {
                        btnExit.PerformClick();
                    }
                    break;
                case System.Windows.Forms.Keys.F2:
                    if (btnSave.Enabled == true)
                        btnSave.PerformClick();
                    break;
                case System.Windows.Forms.Keys.F5:
                    if (btnOkay.Enabled == true)
                        btnOkay.PerformClick();
                    break;
                case System.Windows.Forms.Keys.F6:
                    if (btnDelete.Enabled == true)
                        btnDelete.PerformClick();
                    break;
                case System.Windows.Forms.Keys.F4:
                    CustomizeGrid();
                    break;
            }
        }

        private void CustomizeGrid()
        {
            if (dgv.ColumnCount > 0)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        col.Width = (int)((dgv.Width) * (double.Parse(GridSizes[col.Index].ToString()) / 100));
                    }
                }
                else
                {
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        col.Width = (int)((dgv.Width) * (double.Parse(GridSizes[col.Index].ToString()) / 100));
                    }
                }
            }
        }

        private void FillGrid()
        {
            string SQLStr = "";
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                SQLStr = "SELECT S.[StoreID] AS [كود المخزن], S.[StoreArabicName] AS [اسم المخزن], S.[StoreAddress] AS [عنوان المخزن], S.[StoreAdmin] AS [مدير المخزن], B.[BranchArabicName] AS [اسم الفرع] FROM Inventory.Stores AS S INNER JOIN Branches.Branches AS B ON S.BranchID = B.BranchID ORDER BY S.[StoreArabicName]";
            }
            else
            {
                SQLStr = "SELECT S.[StoreID] AS [Store ID], S.[StoreEnglishName] AS [Store Name], S.[StoreAddress] AS [Store Address], S.[StoreAdmin] AS [Store Admin], B.[BranchEnglishName] AS [Branch Name] FROM Inventory.Stores AS S INNER JOIN Branches.Branches AS B ON S.BranchID = B.BranchID ORDER BY S.[StoreArabicName]";
            }
            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter ad = new SqlDataAdapter(SQLStr,clsMain.CN))
                {
                    ad.Fill(ds);
                    dgv.DataSource = ds.Tables[0];
                    dgv.Refresh();
                    ad.Dispose();
                }
                ds.Dispose();
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            //Code Text null Validation
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود المخزن.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you have to write Store's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }

            //Arabic Name Text null Validation 
            if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
            {
                if (txtArabicName.Text.Trim() == "")
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة اسم المخزن.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    clsFunctions.SetControlFocus(txtArabicName);
                    return;
                }
            }
            //English Name Text null Validation
            else
            {
                if (txtEnglishName.Text.Trim() == "")
                {
                    MessageBox.Show("Sorry, you have to write Store's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    clsFunctions.SetControlFocus(txtEnglishName);
                    return;
                }
            }

            //Branch Name Text null Validation
            if (cmbBranch.SelectedIndex == -1)
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى تحديد الفرع التابع له هذا المخزن.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you have to select the branch of this store.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }

            try
            {
                using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_Stores]", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ProsessType", 1);
                    cmd.Parameters.AddWithValue("@StoreID", txtSerial.Text);
                    cmd.Parameters.AddWithValue("@StoreArabicName", txtArabicName.Text);
                    cmd.Parameters.AddWithValue("@StoreEnglishName", txtEnglishName.Text);
                    cmd.Parameters.AddWithValue("@StoreAddress", txtAddress.Text);
                    cmd.Parameters.AddWithValue("@StorePhone", txtPhone.Text);
                    cmd.Parameters.AddWithValue("@StoreAdmin", txtAdmin.Text);
                    cmd.Parameters.AddWithValue("@BranchID", cmbBranch.SelectedValue);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                btnClear.PerformClick();
            }
            catch (SqlException ex)
            {
                if (ex.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    return;
                }
                else if (ex.Number == 2601)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود مخزن آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس المخزن الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show("Sorry, there is a record has the same Storeancy Store's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    clsFunctions.SetControlFocus(txtAddress);
                    return;
                }
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                FillGrid();
            }
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            //Code Text null Validation
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود المخزن.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you have to write Store's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }

            try
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Cancel;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    result = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                }
                else
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        result = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_Stores]",clsMain.CN))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@ProsessType", 2);
                        cmd.Parameters.AddWithValue("@StoreID", txtSerial.Text);
                        cmd.ExecuteNonQuery();
                    }
                }
                btnClear.PerformClick();
            }
            catch (SqlException ex)
            {
                if (ex.Number == 547)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else
                    {
                        if (clsMain.SystemLanguage == clsMain.Langs.English)
                        {
                            MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
                    return;
                }
                else
                {
                    MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + ex.Number + "\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + ex.Source + "\n\rError description:  " + ex.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                FillGrid();
            }
        }

        private void txtID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                btnOkay.PerformClick();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F1)
            {
                frmSearch f = new frmSearch(txtSerial);
                f.TableName = TableName;
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    f.SearchField = "StoreArabicName";
                }
                else
                {
                    f.SearchField = "StoreEnglishName";
                }
                f.ReturnField = PKName;
                f.Text = "بحث المخازن";
                f.ShowDialog();
            }
        }
        private void pnlGrid_Resize(object sender, System.EventArgs e)
        {
            CustomizeGrid();
        }

        private void btnOkay_Click(object sender, System.EventArgs e)
        {
            //Code Text null Validation
            if (txtSerial.Text.Trim() == "")
            {
                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                {
                    MessageBox.Show("عفواً ... يُرجى كتابة كود المخزن.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    return;
                }
                else
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("Sorry, you have to write Store's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
            if (!clsFunctions.ProtectRecord(Name, txtSerial.Text, true))
            {
                clsFunctions.SetControlFocus(txtSerial);
                return;
            }
            ViewData();
            SendKeys.Send("+{TAB}");
            clsFunctions.SetControlFocus(txtArabicName);

        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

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

        private void txtID_Enter(object sender, System.EventArgs e)
        {
            txtSerial.Text = clsFunctions.GenerateNewID("Inventory.Stores", "StoreID").ToString();
        }

        private void cmbBranch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                clsFunctions.MoveNext();
            }
        }

    }
}
