/*
 * Maintains the item colors table through one form: the user enters or generates a color ID in the
 * head panel and loads it with Okay, F5, Enter in the ID box or a double-click on a grid row. The
 * record is read through the sp_ItemsColors stored procedure, the two names are edited in the
 * details panel, and the same procedure saves or deletes them. The form's mode lives only in the
 * Enabled flags of the panels and buttons: SwitchingObjects flips between lookup and editing mode,
 * and later code reads btnSave.Enabled or btnClear.Enabled to tell which mode it is in. Every save
 * or delete that gets past validation ends by refilling the grid. ExecuteReader and
 * ExecuteNonQuery need the shared clsMain.CN to be open already, while SqlDataAdapter.Fill opens
 * and closes it itself when it is closed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace IxnoLio
{
	public partial class frmItemsColors : Form
	{
		//Delcare default table name and primary key name for designing forms.
		private const string TableName = "Inventory.ItemsColors";
		/// <summary>
		/// Both constants feed only GenerateNewID and the F1 search form; FillGrid's SQL and the
		/// stored procedure name the table and key themselves, so renaming the table or key means
		/// changing each of those places.
		/// </summary>
		private const string PKName = "ColorID";
		//To control datagridview columns widths and depending on form's width changing.
		double[] GridSizes = new double[] { 15, 40, 40 };
		
		/// <summary>
		/// The thread's CurrentCulture is set before InitializeComponent so that number and date
		/// formatting on this form follows the system language; CurrentUICulture, which
		/// ApplyResources uses to pick resources, is not touched here.
		/// </summary>
		public frmItemsColors()
		{
			#region Threads Localizing

			if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
			{
				System.Globalization.CultureInfo arCulture = new System.Globalization.CultureInfo("ar-EG");
				System.Threading.Thread.CurrentThread.CurrentCulture = arCulture;
			}
			else
			{
				System.Globalization.CultureInfo enCulture = new System.Globalization.CultureInfo("en-US");
				System.Threading.Thread.CurrentThread.CurrentCulture = enCulture;
			}

			#endregion

			//To activate components of the program.
			InitializeComponent();
		}
		/// <summary>
		/// Sets the captions and tooltip title in the current language, then puts the form in
		/// lookup mode, loads the grid and focuses the ID box.
		/// </summary>
		private void frmItemsColors_Load(object sender, System.EventArgs e)
		{
			#region Language initialize

			if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
			{
				this.Text = "بيانات ألوان الأصناف";
				lblTitle.Text = this.Text;
				tip.ToolTipIcon = ToolTipIcon.Info;
				tip.ToolTipTitle = "مفتاح الإختصار";
			}
			else
			{
				this.Text = "Items Colors Details";
				tip.ToolTipIcon = ToolTipIcon.Info;
				tip.ToolTipTitle = "Shortcut Key";
				lblTitle.Text = this.Text;
			}

			#endregion

			//To make screen OK mode at first of loading the form.

			pnlHead.Enabled = true;
			// SwitchingObjects reads this flag to decide which way to flip, so starting with the
			// details locked makes the first flip lead into editing mode.
			pnlDetails.Enabled = false;
			pnlGrid.Enabled = true;

			//To fill Grid with all records in the table.
			FillGrid();

			//Set focus to ID control.
			clsFunctions.SetControlFocus(txtSerial);
		}
		/// <summary>
		/// Ends an edit: empties the name boxes, calls ClearMySectionNetworkProtector with the
		/// form's Name, the same key btnOkay_Click passed to ProtectRecord, and flips the mode.
		/// Save and Delete reach this through PerformClick, which raises Click only while the
		/// button is enabled, which here means editing mode, so reaching it that way always flips
		/// back to lookup mode.
		/// </summary>
		private void btnClear_Click(System.Object sender, System.EventArgs e)
		{
			//To clear object's textes.
			ClearTextes();
			clsFunctions.ClearMySectionNetworkProtector(this.Name);

			//Making objects unable.
			SwitchingObjects();

			//Set focus to ID control.
			clsFunctions.SetControlFocus(txtSerial);
		}
		/// <summary>
		/// Only direct children of pnlDetails are visited, so txtSerial in pnlHead keeps its value;
		/// the SmartTextBox branch catches the name boxes whether or not that type derives from
		/// TextBox.
		/// </summary>
		private void ClearTextes()
		{
			//To clear objets textes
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
		}
		/// <summary>
		/// Each call toggles on pnlDetails.Enabled rather than setting a given mode, so a caller
		/// must know the current mode. Lookup mode enables the head, the grid and Okay and disables
		/// Save, Clear and Delete; editing mode is the exact reverse.
		/// </summary>
		private void SwitchingObjects()
		{
			//Make form in ok mode to show grid in standard place 
			//and can open another form if user wants.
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
		/// <summary>
		/// Reads one record with process type 4 and the ID text, and fills the name boxes from
		/// ordinals 1 and 2 when those are not null, so the procedure must return the two name
		/// columns at those positions. The boxes are not emptied first, so a null column leaves the
		/// previous text. Whether or not a row comes back, the form flips into editing mode; an ID
		/// with no row still opens the details, and Save later sends it with process type 1.
		/// </summary>
		private void ViewData()
		{
			try
			{
				//Command object to access database.
				using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_ItemsColors]", clsMain.CN))
				{
					//Change type of Command property because it's procedure.
					cmd.CommandType = CommandType.StoredProcedure;
					//Assigning values to Command parameters.
					cmd.Parameters.AddWithValue("@ProsessType", 4);
					cmd.Parameters.AddWithValue("@ColorID", txtSerial.Text);

					// To get values from database to details controls ...
					using (SqlDataReader rd = cmd.ExecuteReader())
					{
						// Only the first row is read; any further rows the procedure returns are
						// ignored.
						if (rd.HasRows == true)
						{
							rd.Read();
							//To show the values wrote in database for the specified ID in previous methode.
							if (rd.IsDBNull(1) == false)
							{
								txtArabicName.Text = rd["ColorArabicName"].ToString();
							}
							if (rd.IsDBNull(2) == false)
							{
								txtEnglishName.Text = rd["ColorEnglishName"].ToString();
							}

							//Trying to close access channels.
							rd.Close();
							rd.Dispose();

							//Switch objects to editing mode.
							SwitchingObjects();

							//Set focus to name control.
							clsFunctions.SetControlFocus(txtArabicName);
						}
						else
						{
							//Trying to close access channels.
							rd.Close();
							rd.Dispose();

							//Switch objects to editing mode.
							SwitchingObjects();

							//Set focus to name control.
							clsFunctions.SetControlFocus(txtArabicName);
						}
					}
					//Free resources.
					cmd.Dispose();
				}
			}
			catch (SqlException err)
			{
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + err.Number + "\n\rError source:  " + err.Source + "\n\rError description:  " +err.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Both handlers set lookup mode explicitly instead of calling SwitchingObjects, so
				// the result does not depend on the mode at the moment of failure, and they call
				// ClearMySectionNetworkProtector to match the ProtectRecord call made just before
				// ViewData.
				clsFunctions.ClearMySectionNetworkProtector(this.Name);
				// Lock controls after getting a SQL exception.
				pnlDetails.Enabled = false;
				pnlGrid.Enabled = true;
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
			}
			catch (Exception err)
			{
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + err.Source + "\n\rError description:  " + err.Message.ToString(), "View Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				clsFunctions.ClearMySectionNetworkProtector(this.Name);
				// Lock controls after getting an exception.
				pnlDetails.Enabled = false;
				pnlGrid.Enabled = true;
				pnlHead.Enabled = true;
				btnOkay.Enabled = true;
				btnSave.Enabled = false;
				btnClear.Enabled = false;
				btnDelete.Enabled = false;
			}
		}
		/// <summary>
		/// Here btnSave.Enabled stands for editing mode. In that mode the user must confirm: Yes
		/// calls ClearMySectionNetworkProtector and nulls MDI_MainForm.colors, and No cancels the
		/// close. Outside editing mode the close goes ahead and MDI_MainForm.colors is nulled as
		/// well.
		/// </summary>
		private void frmItemsColors_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			/* To check if one of netwok protection records which are still in use ...
		    if yes, it'll ask user for permission to close network protection records left.*/

			if (btnSave.Enabled == true)
			{
				DialogResult res;

				#region Language initialize

				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
					res = MessageBox.Show("القسم الآن في وضع تعديل للبيانات ، هل تريد إغلاق القسم ؟؟", "تأكيد إغلاق قسم: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
				}
				else
				{
					res = MessageBox.Show("This section is opend in opening mode. Do you want to close it ??", "Confirmation for closing: " + this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				}

				#endregion

				if (res == DialogResult.Yes)
				{
					clsFunctions.ClearMySectionNetworkProtector(this.Name);
					MDI_MainForm.colors = null;
				}
				else
				{
					e.Cancel = true;
				}
			}
			else
			{
				MDI_MainForm.colors = null;
			}

		}
		/// <summary>
		/// These form-level shortcuts work because the designer sets KeyPreview, so the keys reach
		/// this handler before the focused control's own KeyDown. Each button shortcut fires only
		/// while its button is enabled, so the current mode decides which keys act: Escape clears
		/// in editing mode and exits otherwise, F4 resizes the grid columns in either mode, and F3
		/// does nothing.
		/// </summary>
		private void frmItemsColors_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					if (btnClear.Enabled == true)
					{
						btnClear.PerformClick();
					}
					else
					{
						btnExit.PerformClick();
					}
					break;
				case Keys.F2:
					if (btnSave.Enabled == true)
					{
						btnSave.PerformClick();
					}
					break;
				case Keys.F5:
					if (btnOkay.Enabled == true)
					{
						btnOkay.PerformClick();
					}
					break;
				case Keys.F4:
					CustomizeGrid();
					break;
				case Keys.F6:
					if (btnDelete.Enabled == true)
					{
						btnDelete.PerformClick();
					}
					break;
				case Keys.F3:
					break;
					
			}
		}
		/// <summary>
		/// The grid is left alone while it has no columns, for example before FillGrid has bound
		/// any data. Both language branches apply the same percentages.
		/// </summary>
		private void CustomizeGrid()
		{
			if (dgv.ColumnCount > 0)
			{
				//Fill column widths collection
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
					foreach (DataGridViewColumn item in dgv.Columns)
					{
						// Each width is a percentage of the grid width, looked up in GridSizes by
						// column index: with a 600-pixel grid, column 1 gets 600 * 40 / 100 = 240,
						// and the three entries add up to 95 percent of the width. GridSizes has
						// exactly three entries to match the three columns FillGrid selects.
						// ToString and double.Parse both use the current culture, so whole values
						// such as 15 and 40 come back unchanged.
						item.Width = (int)(dgv.Width * (double.Parse(GridSizes[item.Index].ToString()) / 100));
					}
				}
				else
				{
					foreach (DataGridViewColumn item in dgv.Columns)
					{
						item.Width = (int)(dgv.Width * (double.Parse(GridSizes[item.Index].ToString()) / 100));
					}
				}
			}
		}
		/// <summary>
		/// Loads every color with column captions in the current language and sorts by the name in
		/// that language. Column 0 is ColorID in both queries, and dgv_DoubleClick relies on that.
		/// The grid is bound to the filled table and redrawn.
		/// </summary>
		private void FillGrid()
		{
			string Fillstr = "";

			//Fill string by values depending on current system language.
			if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
			{
				Fillstr = "SELECT [ColorID] AS [كود اللون], [ColorArabicName] AS [اسم اللون بالعربية], [ColorEnglishName] AS [اسم اللون بالانجليزية] FROM Inventory.ItemsColors ORDER BY [ColorArabicName]";
			}
			else
			{
				Fillstr = "SELECT [ColorID] AS [Color ID], [ColorEnglishName] AS [Color English Name], [ColorArabicName] AS [Color Arabic Name] FROM Inventory.ItemsColors ORDER BY [ColorEnglishName]";
			}

			//DataSet object to fill it.
			using (DataSet ds = new DataSet())
			{
				//Fill DataSet object from SQL server database throw SqlDataAdapter object
				using (SqlDataAdapter da = new SqlDataAdapter(Fillstr, clsMain.CN))
				{
					//Pass DataTable from DataSet object as a DataSource of DataGridView component ...
					//to display values of database in DataGridView component.
					da.Fill(ds);
					dgv.DataSource = ds.Tables[0];
					dgv.Refresh();
					da.Dispose();
				}
				//Free resources.
				ds.Dispose();
			}
		}
		/// <summary>
		/// Validates the ID, then only the name in the current language, so the other name may stay
		/// empty. Both names are then sent with process type 1. The finally block refills the grid
		/// on every path that gets past validation.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			#region Validation

			if (txtSerial.Text.Trim() == "")
			{
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
					MessageBox.Show("عفواً ... يُرجى كتابة كود اللون.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
					return;
				}
				else if (clsMain.SystemLanguage == clsMain.Langs.English)
				{
					MessageBox.Show("Sorry, you have to write Color's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
			{
				if (txtArabicName.Text.Trim() == "")
				{
					MessageBox.Show("عفواً ... يُرجى كتابة اسم اللون.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
					clsFunctions.SetControlFocus(txtArabicName);
					return;
				}
			}
			else
			{
				if (txtEnglishName.Text.Trim() == "")
				{
					MessageBox.Show("Sorry, you have to write Color's name.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					clsFunctions.SetControlFocus(txtEnglishName);
					return;
				}
			}

			#endregion
			
			
			try
			{
				using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_ItemsColors]", clsMain.CN))
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.AddWithValue("@ProsessType", 1);
					cmd.Parameters.AddWithValue("@ColorID", txtSerial.Text);
					cmd.Parameters.AddWithValue("@ColorArabicName", txtArabicName.Text);
					cmd.Parameters.AddWithValue("@ColorEnglishName", txtEnglishName.Text);
					cmd.ExecuteNonQuery();
					cmd.Dispose();
				}
				// Reached only when ExecuteNonQuery did not throw, so a failed save keeps the
				// details open for correction.
				btnClear.PerformClick();
			}
			catch (SqlException err)
			{
				// Each duplicate case gets its own message in both languages; any other SQL error
				// number falls through to the generic message with its number, source and text.
				if (err.Number == 2627) //Dublicate Primary key error.
				{
					if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
					{
						MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود سجل آخر بنفس الرقم الكودي المسلسل للسجل المُراد حفظه أو ربما يكون التشابه في أحد الحقول الأخرى الخاصة لنفس السجل داخل نفس القسم. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
					}
					else if (clsMain.SystemLanguage == clsMain.Langs.English)
					{
						MessageBox.Show("Sorry, there is a record has the same ID number or some entries are similar to other in other record.", "There is another record has the same values", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else if (err.Number == 2601) // Dublicate Index error.
				{
					if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
					{
						MessageBox.Show("عفواً ... قد تبين أثناء الحفظ وجود لون آخر بنفس الرقم الكودي المحاسبي للسجل المُراد حفظه أو أن السجل الحالي له نفس المستوى داخل نفس اللون الأب. تأكد من البيانات أولاً ثم أعد المحاولة", "السجل موجود مُسبقاً", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
					}
					else if (clsMain.SystemLanguage == clsMain.Langs.English)
					{
						MessageBox.Show("Sorry, there is a record has the same Colorancy Color's ID number or the same level in the same parent node. Please, change you entry and try again", "There is another record has the same index", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else
				{
					MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + err.Number + "\n\rError source:  " + err.Source + "\n\rError description:  " + err.Message.ToString(), "Save Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception err)
			{
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + err.Source + "\n\rError description:  " + err.Message.ToString(), "Save Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				//To refresh datagridview immediately.
				FillGrid();
			}
		}
		/// <summary>
		/// Requires an ID, asks for confirmation, and sends process type 2 only on Yes. The Clear
		/// click after the dialog runs for a No answer too, so refusing the delete still ends the
		/// edit and returns to lookup mode.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			#region Validation

			if (txtSerial.Text.Trim() == "")
			{
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
					MessageBox.Show("عفواً ... يُرجى كتابة كود اللون.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
				}
				else if (clsMain.SystemLanguage == clsMain.Langs.English)
				{
					MessageBox.Show("Sorry, you have to write Color's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				clsFunctions.SetControlFocus(txtSerial);
				return;
			}

			#endregion

			try
			{
				// Starting at Cancel means no delete runs when the language is neither of the two
				// checked.
				DialogResult x = DialogResult.Cancel;

				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
					x = MessageBox.Show("حذفك لهذا السجل قد ينتج عنه حذف سجلات أخرى مرتبطة به داخل النظام ... هل تريد بالفعل إتمام هذا الإجراء ؟؟", "تأكيد الحذف", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
				}
				else if (clsMain.SystemLanguage == clsMain.Langs.English)
				{
					x = MessageBox.Show("If you delete this record, the deletion process will cause a deletion for related records in the system. Do you want to continue this procedure ??", "Deletion confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				}
				if (x == DialogResult.Yes)
				{
					using (SqlCommand cmd = new SqlCommand("[Inventory].[sp_ItemsColors]", clsMain.CN))
					{
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.Parameters.AddWithValue("@ProsessType", 2);
						cmd.Parameters.AddWithValue("@ColorID", txtSerial.Text);
						cmd.ExecuteNonQuery();
					}
				}
				btnClear.PerformClick();
			}
			catch (SqlException err)
			{
				// 547 is SQL Server's error for a statement that conflicts with a constraint, and
				// the message here presents it as related records. Because the exception skips the
				// Clear click, the form stays in editing mode.
				if (err.Number == 547)
				{
					if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
					{
						MessageBox.Show("عفواً ... لا يمكنك حذف ذلك السجل ، نظراً لإرتباط بعض السجلات بأقسام أخرى بذلك السجل المُراد حذفه.", "خطأ أثناء الحذف - سجلات مرتبطة", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
					}
					else if (clsMain.SystemLanguage == clsMain.Langs.English)
					{
						MessageBox.Show("Sorry, you can not delete this record because it has some related records.", "Error while deleting - Related records", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else
				{
					MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError number:  " + err.Number + "\n\rError source:  " + err.Source + "\n\rError description:  " + err.Message.ToString(), "Delete Data - SQL Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception err)
			{
				MessageBox.Show("(IxnoLio) detected the following error: \n\r\n\rError source:  " + err.Source + "\n\rError description:  " + err.Message.ToString(), "Delete Data - General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				//To refresh datagridview immediately.
				FillGrid();
			}
		}
		/// <summary>
		/// Enter loads the typed ID the same way Okay does. F1 opens frmSearch modally over
		/// txtSerial, searching the name column for the current language and returning ColorID.
		/// Nothing after ShowDialog loads a record, so Enter or Okay is still needed afterwards.
		/// </summary>
		private void txtID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				btnOkay.PerformClick();
			}
			else if (e.KeyCode == Keys.F1)
			{
				frmSearch frm = new frmSearch(txtSerial);

				frm.TableName = TableName;
				frm.SearchField = (clsMain.SystemLanguage == clsMain.Langs.Arabic)? "ColorArabicName":"ColorEnglishName";
				frm.ReturnField = PKName;
				frm.Text = "بحث الألوان";
				frm.ShowDialog();
			}
		}
		/// <summary>
		/// Keeps the column widths proportional to the grid whenever the panel changes size.
		/// </summary>
		private void pnlGrid_Resize(object sender, System.EventArgs e)
		{
			CustomizeGrid();
		}
		/// <summary>
		/// The order of steps matters: ID check, then ProtectRecord with the form's Name and the
		/// ID, then ViewData. When ProtectRecord returns false the method stops before any read, so
		/// the mode stays as it was. ViewData flips the mode itself, so Okay must run only in
		/// lookup mode; its Enabled flag, the F5 check and the locked pnlHead in editing mode keep
		/// it that way.
		/// </summary>
		private void btnOkay_Click(object sender, System.EventArgs e)
		{
			#region Validation

			if (txtSerial.Text.Trim() == "")
			{
				if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
				{
					MessageBox.Show("عفواً ... يُرجى كتابة كود اللون.", "قيمة فارغة", MessageBoxButtons.OK, MessageBoxIcon.Warning ,MessageBoxDefaultButton.Button1 ,MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
					return;
				}
				else if (clsMain.SystemLanguage == clsMain.Langs.English)
				{
					MessageBox.Show("Sorry, you have to write Color's ID.", "Null value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			#endregion
			
			if (clsFunctions.ProtectRecord(this.Name, txtSerial.Text, true) == false)
			{
				//Set focus to ID control.
				clsFunctions.SetControlFocus(txtSerial);
				return;
			}

			//To display data got from database depends on the specified ID.
			ViewData();

			//To move focus to the previous available control in TAB order.
			SendKeys.Send("+{TAB}");

			//Set focus to name control.
			clsFunctions.SetControlFocus(txtArabicName);
		}
		/// <summary>
		/// Close raises frmItemsColors_FormClosing, which may cancel the close while the form is in
		/// editing mode.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Copies column 0, the ColorID, of the current row into txtSerial and runs the Okay path.
		/// txtID_Enter replaces txtSerial's text whenever that box gains focus, so the second copy
		/// after the click puts the row's ID back.
		/// </summary>
		private void dgv_DoubleClick(System.Object sender, System.EventArgs e)
		{
			if (dgv.Rows.Count > 0)
			{
				txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
				//To make okay button same action whem double click any row in datagridview.
				btnOkay.PerformClick();

				txtSerial.Text = dgv.CurrentRow.Cells[0].Value.ToString();
				//Set focus to name control.
				clsFunctions.SetControlFocus(txtArabicName);
			}
		}
		/// <summary>
		/// Each time the ID box gains focus, its text is replaced with the result of GenerateNewID
		/// for TableName and PKName, so a typed or copied ID does not survive re-entering the box.
		/// </summary>
		private void txtID_Enter(System.Object sender, System.EventArgs e)
		{
			txtSerial.Text = clsFunctions.GenerateNewID(TableName, PKName).ToString();
		}
	}
}
