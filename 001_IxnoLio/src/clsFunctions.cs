/*
 * Static helpers for a Windows Forms client that runs all database work on one shared SQL Server
 * connection, clsMain.CN. ConnectToDatabase reads a config file path from the current user's
 * registry, and OpenDatabaseConnection uses that XML file to build a connection string and open
 * the connection. Every other database helper here assumes the connection is already open.
 * ProtectRecord and ClearMySectionNetworkProtector keep per-station lock rows in the
 * NetworkProtector table so two stations do not hold the same record at once. The remaining
 * helpers mirror layouts for right-to-left, re-apply localized resources, fill combo boxes, derive
 * next IDs and search tree nodes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.ComponentModel;
using Microsoft.Win32;

namespace IxnoLio
{
    class clsFunctions
    {
        /// <summary>
        /// Shared decryptor, used only by OpenDatabaseConnection to read the server, login and
        /// password fields of the config file.
        /// </summary>
        public static CryptorEngine txt = new CryptorEngine();

        /// <summary>
        /// Mirrors controls horizontally inside their container. Each control's new X is
        /// containerWidth - X - Width: in an 800-wide form, a control at X=50 with Width 100 moves
        /// to 650. Positions flip on every call whatever rtl is, so a second call moves them back
        /// to where they began. The rtl value only sets the RightToLeft property of group boxes and
        /// panels.
        /// </summary>
        public static void ChangeLayout(object container, RightToLeft rtl)
        {
            if (container is Form)
            {
                Form form = (Form)container;

                foreach (Control ctrl in form.Controls)
                {
                    // Group boxes and panels are handled by recursion, so their children are
                    // mirrored against the box's own width. Any other control, including other
                    // kinds of containers, is moved as a whole and its children keep their
                    // positions.
                    if (ctrl is GroupBox || ctrl is Panel)
                    {
                        ChangeLayout(ctrl, rtl);
                    }
                    else
                    {
                        // The form's RightToLeft property is not changed here; only child
                        // positions move.
                        ctrl.Location = new Point(form.Width - ctrl.Location.X - ctrl.Width, ctrl.Location.Y);
                    }
                }
            }
            else if (container is GroupBox)
            {
                GroupBox gbx = (GroupBox)container;

                if (rtl == RightToLeft.Yes)
                {
                    gbx.RightToLeft = RightToLeft.Yes;
                }
                else
                {
                    gbx.RightToLeft = RightToLeft.No;
                }

                // The box mirrors itself against its parent's width before its children are
                // mirrored against the box, so a nested box lands in the right place at each
                // level.
                gbx.Location = new Point(gbx.Parent.Width - gbx.Location.X - gbx.Width, gbx.Location.Y);

                foreach (Control ctrl in gbx.Controls)
                {
                    if (ctrl is GroupBox || ctrl is Panel)
                    {
                        ChangeLayout(ctrl, rtl);
                    }
                    else
                    {
                        ctrl.Location = new Point(gbx.Width - ctrl.Location.X - ctrl.Width, ctrl.Location.Y);
                    }
                }
            }
            else if (container is Panel)
            {
                Panel pnl = (Panel)container;

                if (rtl == RightToLeft.Yes)
                {
                    pnl.RightToLeft = RightToLeft.Yes;
                }
                else
                {
                    pnl.RightToLeft = RightToLeft.No;
                }

                // Same two-level mirroring as for a group box: the panel first moves inside its
                // parent, then its children move inside it.
                pnl.Location = new Point(pnl.Parent.Width - pnl.Location.X - pnl.Width, pnl.Location.Y);

                foreach (Control ctrl in pnl.Controls)
                {
                    if (ctrl is GroupBox || ctrl is Panel)
                    {
                        ChangeLayout(ctrl, rtl);
                    }
                    else
                    {
                        ctrl.Location = new Point(pnl.Width - ctrl.Location.X - ctrl.Width, ctrl.Location.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Re-applies the localized resources of the given type (normally the form's class) for the
        /// culture named by lang. It walks the same container tree as ChangeLayout and builds a new
        /// culture and resource manager for each recursive call.
        /// </summary>
        public static void ChangeLanguage(object container, Type type, string lang)
        {
            CultureInfo ci = CultureInfo.CreateSpecificCulture(lang);
            ComponentResourceManager rm = new ComponentResourceManager(type);

            if (container is Form)
            {
                Form form = (Form)container;

                // "$this" is the resource key for the form's own properties, such as its caption.
                // Child controls are looked up by their Name, so a renamed control loses its
                // localized values.
                rm.ApplyResources(form, "$this", ci);

                foreach (Control ctrl in form.Controls)
                {
                    if (ctrl is GroupBox || ctrl is Panel)
                    {
                        ChangeLanguage(ctrl, type, lang);
                    }
                    else
                    {
                        rm.ApplyResources(ctrl, ctrl.Name, ci);
                    }
                }
            }
            else if (container is GroupBox)
            {
                GroupBox gbx = (GroupBox)container;

                rm.ApplyResources(gbx, gbx.Name, ci);

                foreach (Control ctrl in gbx.Controls)
                {
                    if (ctrl is GroupBox || ctrl is Panel)
                    {
                        ChangeLanguage(ctrl, type, lang);
                    }
                    else
                    {
                        rm.ApplyResources(ctrl, ctrl.Name, ci);
                    }
                }
            }
            else if (container is Panel)
            {
                // The panel's own properties are not re-applied; only its children are.
                Panel pnl = (Panel)container;

                foreach (Control ctrl in pnl.Controls)
                {
                    if (ctrl is GroupBox || ctrl is Panel)
                    {
                        ChangeLanguage(ctrl, type, lang);
                    }
                    else
                    {
                        rm.ApplyResources(ctrl, ctrl.Name, ci);
                    }
                }
            }
        }

        /// <summary>
        /// Tries to lock the record (strSection, strValue) for this station under
        /// clsMain.SystemName. It returns true when a lock row was inserted, and false when another
        /// station holds the same record or when any error occurs. The station first clears its own
        /// lock for the section, so moving to another record in the same section releases the
        /// previous one.
        /// </summary>
        public static bool ProtectRecord(string strSection, string strValue, bool DisplayMessage)
        {
            string strUser = "";

            try
            {
                // This overload's clear swallows its own errors, so a failed clear still lets the
                // check and insert go on.
                ClearMySectionNetworkProtector(strSection);

                // Only rows from other stations count as a conflict, so a station can lock again a
                // record it already holds.
                using (SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.[NetworkProtector] WHERE StationName <> @StationName AND FormName = @Section AND FormValue = @Value AND SystemName = @SystemName", clsMain.CN))
                {
                    cmd.Parameters.AddWithValue("@StationName", clsMain.StationName);
                    cmd.Parameters.AddWithValue("@Section", strSection);
                    cmd.Parameters.AddWithValue("@Value", strValue);
                    cmd.Parameters.AddWithValue("@SystemName", clsMain.SystemName);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            dr.Read();
                            // Column index 3 is the fourth column, which the INSERT below fills
                            // with the station name; that value is what the message shows as the
                            // current user.
                            strUser = dr[3].ToString();

                            dr.Close();
                            dr.Dispose();

                            if (DisplayMessage)
                            {
                                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                                {
                                    MessageBox.Show("هذا السجل مستخدم من قِبَل أحد مستخدمي النظام على الشبكة.\r\n\nاسم المستخدم الحالي:  " + strUser, "نظام حماية تضارب البيانات", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                }
                                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                                {
                                    MessageBox.Show("This record is already used by another user in your network.\r\n\nCurrent user's name:  " + strUser, "Concurrency protection manager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }

                            // False is returned whether or not a message was shown. With
                            // DisplayMessage false the caller gets a silent refusal.
                            return false;
                        }
                        else
                        {
                            dr.Close();
                            dr.Dispose();
                        }
                    }

                    // The same command and its four parameters are reused for the insert. The
                    // reader has been closed already, because the connection cannot run another
                    // command while a reader is open on it. The VALUES list has no column names,
                    // so it depends on the table's column order.
                    cmd.CommandText = "INSERT INTO dbo.[NetworkProtector] VALUES(@Section, @Value, @SystemName, @StationName)";

                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    return true;
                }
            }
            catch (SqlException sqlEx)
            {
                // Error 2627 gets the same conflict message as a found row. The message is shown
                // even when DisplayMessage is false, and strUser is still empty at this point,
                // since a found row returns before the insert.
                if (sqlEx.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("هذا السجل مستخدم من قِبَل أحد مستخدمي النظام على الشبكة.\r\n\nاسم المستخدم الحالي:  " + strUser, "نظام حماية تضارب البيانات", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("This record is already used by another user in your network.\r\n\nCurrent user's name:  " + strUser, "Concurrency protection manager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }

                    return false;
                }
                else
                {
                    // Any other SQL error is shown with its raw message, and the lock is treated
                    // as not taken.
                    MessageBox.Show("(Diamond Network Manager) detected the following error: \n\r" + sqlEx.Message.ToString(), (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "نظام حماية تضارب البيانات" : "Concurrency protection manager"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("(Diamond Network Manager) detected the following error: \n\r" + ex.Message.ToString(), (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "نظام حماية تضارب البيانات" : "Concurrency protection manager"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Same lock logic as the overload above, but under the caller's system name instead of
        /// clsMain.SystemName. Its clear call is not guarded, so a failing clear is caught below
        /// and shown as an error, and false is returned.
        /// </summary>
        public static bool ProtectRecord(string strSection, string strValue, bool DisplayMessage, string strSystemName)
        {
            string strUser = "";

            try
            {
                ClearMySectionNetworkProtector(strSection, strSystemName);

                using (SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.[NetworkProtector] WHERE StationName <> @StationName AND FormName = @Section AND FormValue = @Value AND SystemName = @SystemName", clsMain.CN))
                {
                    cmd.Parameters.AddWithValue("@StationName", clsMain.StationName);
                    cmd.Parameters.AddWithValue("@Section", strSection);
                    cmd.Parameters.AddWithValue("@Value", strValue);
                    cmd.Parameters.AddWithValue("@SystemName", strSystemName);

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            dr.Read();
                            strUser = dr[3].ToString();

                            dr.Close();
                            dr.Dispose();

                            if (DisplayMessage)
                            {
                                if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                                {
                                    MessageBox.Show("هذا السجل مستخدم من قِبَل أحد مستخدمي النظام على الشبكة.\r\n\nاسم المستخدم الحالي:  " + strUser, "نظام حماية تضارب البيانات", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                                }
                                else if (clsMain.SystemLanguage == clsMain.Langs.English)
                                {
                                    MessageBox.Show("This record is already used by another user in your network.\r\n\nCurrent user's name:  " + strUser, "Concurrency protection manager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }

                            return false;
                        }
                        else
                        {
                            dr.Close();
                            dr.Dispose();
                        }
                    }

                    cmd.CommandText = "INSERT INTO dbo.[NetworkProtector] VALUES(@Section, @Value, @SystemName, @StationName)";

                    cmd.ExecuteNonQuery();

                    return true;
                }
            }
            catch (SqlException sqlEx)
            {
                if (sqlEx.Number == 2627)
                {
                    if (clsMain.SystemLanguage == clsMain.Langs.Arabic)
                    {
                        MessageBox.Show("هذا السجل مستخدم من قِبَل أحد مستخدمي النظام على الشبكة.\r\n\nاسم المستخدم الحالي:  " + strUser, "نظام حماية تضارب البيانات", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    }
                    else if (clsMain.SystemLanguage == clsMain.Langs.English)
                    {
                        MessageBox.Show("This record is already used by another user in your network.\r\n\nCurrent user's name:  " + strUser, "Concurrency protection manager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }

                    return false;
                }
                else
                {
                    MessageBox.Show("(Diamond Network Manager) detected the following error: \n\r" + sqlEx.Message.ToString(), (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "نظام حماية تضارب البيانات" : "Concurrency protection manager"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("(Diamond Network Manager) detected the following error: \n\r" + ex.Message.ToString(), (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "نظام حماية تضارب البيانات" : "Concurrency protection manager"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Runs the stored procedure spClearPrivateNetworkProtector for this station, the given
        /// section and clsMain.SystemName. All exceptions are swallowed, so callers cannot tell
        /// whether the clear succeeded.
        /// </summary>
        public static void ClearMySectionNetworkProtector(string strSection)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = clsMain.CN;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "spClearPrivateNetworkProtector";

                    // Each parameter is declared as NVarChar(200); longer values are sent cut to
                    // that length.
                    cmd.Parameters.Add("@Section", SqlDbType.NVarChar, 200).Value = strSection.ToString();
                    cmd.Parameters.Add("@StationName", SqlDbType.NVarChar, 200).Value = clsMain.StationName;
                    cmd.Parameters.Add("@SystemName", SqlDbType.NVarChar, 200).Value = clsMain.SystemName;

                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same clear for an explicit system name. Exceptions reach the caller, and ProtectRecord's
        /// second overload relies on its own catch for them.
        /// </summary>
        public static void ClearMySectionNetworkProtector(string strSection, string strSystemName)
        {
            using (SqlCommand cmd = new SqlCommand())
            {
                cmd.Connection = clsMain.CN;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "spClearPrivateNetworkProtector";

                cmd.Parameters.Add("@Section", SqlDbType.NVarChar, 200).Value = strSection.ToString();
                cmd.Parameters.Add("@StationName", SqlDbType.NVarChar, 200).Value = clsMain.StationName;
                cmd.Parameters.Add("@SystemName", SqlDbType.NVarChar, 200).Value = strSystemName;

                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Startup entry for the database. It exits the process with code -1 if the registry key is
        /// missing, if the file it names does not exist, or if the connection cannot be opened. On
        /// success clsMain.CN is left open.
        /// </summary>
        public static void ConnectToDatabase()
        {
            try
            {
                RegistryKey RKey = Registry.CurrentUser.OpenSubKey("NORRORIX\\Diamond");

                if (RKey == null)
                {
                    MessageBox.Show("عفواً ... عليك تحديد بيانات الإتصال بالخادم وقاعدة البيانات أولاً.", "خطأ في تجميع بيانات الإتصال", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                    Environment.Exit(-1);
                }
                else
                {
                    // If the key exists but has no ConfigFilePath value, GetValue returns null and
                    // ToString throws. The catch below then reports the error and exits.
                    if (File.Exists(RKey.GetValue("ConfigFilePath").ToString()) == false)
                    {
                        MessageBox.Show("عفواً ... عليك تحديد بيانات الإتصال بالخادم وقاعدة البيانات أولاً.", "خطأ في تجميع بيانات الإتصال", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                        Environment.Exit(-1);
                    }
                    else
                    {
                        if (OpenDatabaseConnection(RKey.GetValue("ConfigFilePath").ToString()) == false)
                        {
                            MessageBox.Show("عفواً ... عليك تحديد بيانات الإتصال بالخادم وقاعدة البيانات أولاً.", "خطأ في تجميع بيانات الإتصال", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                            Environment.Exit(-1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("(Diamond Connection Builder) detected the following error: \n\r" + ex.Message.ToString(), "Contact Technical Support: 002-0100 000 00 00", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// Reads the XML config at strConfig into a DataSet and takes the first row of table
        /// ConnectionDetails whose RowPath is 3691. If the table or row is missing, the lookup
        /// throws and the method returns false after showing the error.
        /// </summary>
        public static bool OpenDatabaseConnection(string strConfig)
        {
            try
            {
                string strEngine;
                string strSVRName;
                string strUser;
                string strPassword;

                using (var ds = new DataSet())
                {
                    ds.ReadXml(strConfig);

                    DataRow[] cRow3 = ds.Tables["ConnectionDetails"].Select("RowPath = 3691");

                    // DBEng selects how the fields are stored: "7" means they are decrypted with
                    // the shared CryptorEngine, and "3" means they are used as they are. Any other
                    // value shows an error and ends the process.
                    if (cRow3[0]["DBEng"].ToString() == "7")
                    {
                        strSVRName = txt.Decrypt(cRow3[0]["ServerName"].ToString(), "CONFIG_DECRYPTION_KEY_PLACEHOLDER", 128);
                        strUser = txt.Decrypt(cRow3[0]["Login"].ToString(), "CONFIG_DECRYPTION_KEY_PLACEHOLDER", 128);
                        strPassword = txt.Decrypt(cRow3[0]["PWD"].ToString(), "CONFIG_DECRYPTION_KEY_PLACEHOLDER", 128);
                    }
                    else if (cRow3[0]["DBEng"].ToString() == "3")
                    {
                        strSVRName = cRow3[0]["ServerName"].ToString();
                        strUser = cRow3[0]["Login"].ToString();
                        strPassword = cRow3[0]["PWD"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("عفواً ... هناك خطأ في ملف الإتصال ، قم بعمل ملف اتصال جديد وأعد المحاولة مرة أخرى", "خطأ في البيانات", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);

                        Environment.Exit(-1);

                        // This line is not reached, because Environment.Exit does not return. It
                        // only keeps every path returning a value.
                        return false;
                    }
                }

                // The database name is fixed and only server, login and password come from the
                // file.
                strEngine = "Server=" + strSVRName + ";Database=IxnoLio;UID=" + strUser + ";PWD=" + strPassword + "";
                // The shared connection is reconfigured and opened in place. If it is already
                // open, setting the string or calling Open throws and the method returns false, so
                // this should run once per process.
                clsMain.CN.ConnectionString = strEngine;
                clsMain.CN.Open();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("(Diamond Connection Builder) detected the following error: \n\r" + ex.Message.ToString(), "Contact Technical Support: 002-0100 000 00 00", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Focus is only requested for controls that are both enabled and visible.
        /// </summary>
        public static void SetControlFocus(Control ctrl)
        {
            if (ctrl.Enabled == true && ctrl.Visible == true)
            {
                ctrl.Focus();
            }
        }

        /// <summary>
        /// Sends a Tab keystroke to the active control, moving focus to the next control in tab
        /// order.
        /// </summary>
        public static void MoveNext()
        {
            SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Empties TextBox and SmartTextBox controls placed directly on the form. Controls inside
        /// group boxes or panels are not reached, because this method does not recurse.
        /// </summary>
        public static void ClearControlsContents(ref Form frm)
        {
            foreach (Control ctrl in frm.Controls)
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
        /// Runs the stored procedure GetMaxID for the given table and field and returns the first
        /// column of its first row as text. It returns "0" when no row comes back. Null arguments
        /// are passed as empty strings, and SQL errors reach the caller.
        /// </summary>
        public static string GenerateNewID(string strTable, string strField)
        {
            string strSQL;
            string strReturn;

            strSQL = "DECLARE @OutValue varchar(10); EXEC [dbo].[GetMaxID] @TableName = @Table, @FieldName = @Field";

            strReturn = "0";

            using (SqlCommand cmd = new SqlCommand(strSQL, clsMain.CN))
            {
                cmd.Parameters.AddWithValue("@Table", strTable ?? "");
                cmd.Parameters.AddWithValue("@Field", strField ?? "");

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.HasRows)
                    {
                        dr.Read();
                        strReturn = dr[0].ToString();
                    }

                    dr.Close();
                    dr.Dispose();
                }

                cmd.Dispose();
            }

            return strReturn;
        }

        /// <summary>
        /// Returns MAX(strField) + 1 over the rows of strTable selected by strCondition, which is
        /// pasted in as it is and must be empty or a full clause such as a WHERE clause. With no
        /// matching rows ISNULL gives 0, so the result is 1; if the max is 41, the result is 42. A
        /// non-integer maximum makes int.Parse throw.
        /// </summary>
        public static int GenerateNewID(string strTable, string strField, string strCondition)
        {
            string strSQL;
            int intReturn;

            strSQL = "SELECT ISNULL(MAX(" + strField + "),0) FROM " + strTable + " " + strCondition + "";

            using (SqlCommand cmd = new SqlCommand(strSQL, clsMain.CN))
            {
                intReturn = (int.Parse(cmd.ExecuteScalar().ToString()) + 1);
            }

            return intReturn;
        }

        /// <summary>
        /// Runs strSQL through the stored procedure ExecuteSQL and returns the first column of the
        /// first row as text. A null result makes ToString throw, so no rows, like any error,
        /// yields the localized "not known" text rather than an exception.
        /// </summary>
        public static string GetSQLValue(string strSQL)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("ExecuteSQL", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@strSQL", strSQL);

                    string strReturn = cmd.ExecuteScalar().ToString();

                    cmd.Dispose();

                    return strReturn;
                }
            }
            catch (Exception)
            {
                return (clsMain.SystemLanguage == clsMain.Langs.Arabic ? "غير معروف" : "N/A");
            }
        }

        /// <summary>
        /// Runs strSQL through dbo.ExecuteSQL and returns what ExecuteNonQuery reports as rows
        /// affected. It returns -7 on any exception, so callers check for that value to detect
        /// failure.
        /// </summary>
        public static int ExecuteSQLCommand(string strSQL)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("dbo.ExecuteSQL", clsMain.CN))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // With Size 2000, statements longer than 2000 characters are sent cut to that
                    // length.
                    cmd.Parameters.Add("@strSQL", SqlDbType.NVarChar, 2000).Value = strSQL;

                    int intReturn = int.Parse(cmd.ExecuteNonQuery().ToString());

                    cmd.Dispose();

                    return intReturn;
                }
            }
            catch (Exception)
            {
                return -7;
            }
        }

        /// <summary>
        /// Binds cmb to the rows of strTable, sorted by the display column, and leaves nothing
        /// selected. When display and value name the same column, only that column is queried.
        /// </summary>
        public static void FillComboBox(ref ComboBox cmb, string strTable, string strDisplay, string strValue)
        {
            // DataSource is cleared before Items.Clear, because the Items collection cannot be
            // modified while a data source is bound.
            cmb.DataSource = null;
            cmb.Items.Clear();

            string strSQL = "";

            if (strDisplay != strValue)
            {
                // Column names are bracketed, but strTable goes in as it is, so it may carry its
                // own schema or brackets.
                strSQL = "SELECT [" + strDisplay + "], [" + strValue + "] FROM " + strTable + " ORDER BY [" + strDisplay + "]";
            }
            else
            {
                strSQL = "SELECT [" + strDisplay + "] FROM " + strTable + " ORDER BY [" + strDisplay + "]";
            }

            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter da = new SqlDataAdapter(strSQL, clsMain.CN))
                {
                    da.Fill(ds);

                    cmb.DataSource = ds.Tables[0];
                    cmb.DisplayMember = strDisplay;
                    cmb.ValueMember = (strDisplay == strValue ? strDisplay : strValue);
                    // SelectedIndex -1 leaves the box empty after binding, so no row is selected
                    // until the user picks one.
                    cmb.SelectedIndex = -1;

                    da.Dispose();
                }

                ds.Dispose();
            }
        }

        /// <summary>
        /// Same as the overload above, with strCondition inserted between the table and ORDER BY.
        /// It must be empty or a clause that fits there, such as a WHERE clause.
        /// </summary>
        public static void FillComboBox(ref ComboBox cmb, string strTable, string strDisplay, string strValue, string strCondition)
        {
            cmb.DataSource = null;
            cmb.Items.Clear();

            string strSQL = "";

            if (strDisplay != strValue)
            {
                strSQL = "SELECT [" + strDisplay + "], [" + strValue + "] FROM " + strTable + " " + strCondition + " ORDER BY [" + strDisplay + "]";
            }
            else
            {
                strSQL = "SELECT [" + strDisplay + "] FROM " + strTable + " " + strCondition + " ORDER BY [" + strDisplay + "]";
            }

            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter da = new SqlDataAdapter(strSQL, clsMain.CN))
                {
                    da.Fill(ds);

                    cmb.DataSource = ds.Tables[0];
                    cmb.DisplayMember = strDisplay;
                    cmb.ValueMember = (strDisplay == strValue ? strDisplay : strValue);
                    cmb.SelectedIndex = -1;

                    da.Dispose();
                }

                ds.Dispose();
            }
        }

        public static string CapitalizeFirstLetter(string s)
        {
            string strReturn = "";

            if (char.IsLower(s[0]))
            {
                strReturn = strReturn + char.ToUpper(s[0]);
                strReturn += s.Substring(1);
            }
            else
            {
                strReturn = s;
            }

            if (strReturn.StartsWith("@"))
            {
                strReturn = strReturn.Remove(0, 1);
            }

            return strReturn;
        }

        /// <summary>
        /// Returns the whole file as bytes, or null when the path is blank or only whitespace. A
        /// missing file throws. A file longer than int.MaxValue bytes makes int.Parse throw an
        /// overflow.
        /// </summary>
        public static byte[] GetImageInBytes(string strImagePath)
        {
            byte[] imageBytesArr = null;

            if (strImagePath.Trim() != "")
            {
                using (FileStream fs = new FileStream(strImagePath, FileMode.Open, FileAccess.Read))
                using (BinaryReader br = new BinaryReader(fs))
                {
                    imageBytesArr = br.ReadBytes(int.Parse(fs.Length.ToString()));
                }
            }

            return imageBytesArr;
        }

        /// <summary>
        /// Shows a fixed information box with the developer's contact details.
        /// </summary>
        public static void AboutMe()
        {
            string strProduct = "Developed By:\n\n          Eng. John Sample\n\n                 * jsample@mail.example\n                 * +2 0100 000 00 00\n                 * MCP - MCTS - MCPD - MCITP - MCT";

            MessageBox.Show(strProduct, "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows frm as an MDI child of parent, kept off the taskbar. It is shown in the normal
        /// state and maximized only after Show, so it opens filling the parent's client area.
        /// </summary>
        public static void ShowChildForm(Form frm, Form parent)
        {
            frm.MdiParent = parent;
            frm.WindowState = FormWindowState.Normal;
            frm.ShowInTaskbar = false;
            frm.Show();
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Depth-first search for the first node, in pre-order, whose Text matches strValue
        /// ignoring case. It returns that node's Level as text, with "0" for a top-level node, or
        /// null when nothing matches. Searching "b" in a tree where "A" has child "B" returns "1".
        /// </summary>
        public static string GetSpecificNodeLevel(TreeNodeCollection nodes, string strValue)
        {
            string strReturn = null;

            foreach (TreeNode node in nodes)
            {
                if (node.Text.ToLower() == strValue.ToLower())
                {
                    strReturn = (node.Level).ToString();

                    return strReturn;
                }

                // A child subtree is searched before the next sibling, and the first non-null
                // result ends the whole search.
                strReturn = GetSpecificNodeLevel(node.Nodes, strValue);

                if (strReturn != null)
                {
                    return strReturn;
                }
            }

            return strReturn;
        }

        /// <summary>
        /// Has no logic and returns false on every call.
        /// </summary>
        public static bool GenerateAccountID()
        {
            return false;
        }

        /// <summary>
        /// Binds cmb to the result of an arbitrary query. strDisplay and strValue must name columns
        /// in that result, and nothing is selected after binding.
        /// </summary>
        public static void FillComboBox(string strSQL, string strDisplay, string strValue, ref ComboBox cmb)
        {
            cmb.DataSource = null;
            cmb.Items.Clear();

            using (DataSet ds = new DataSet())
            {
                using (SqlDataAdapter da = new SqlDataAdapter(strSQL, clsMain.CN))
                {
                    da.Fill(ds);

                    cmb.DataSource = ds.Tables[0];
                    cmb.DisplayMember = strDisplay;
                    cmb.ValueMember = (strDisplay == strValue ? strDisplay : strValue);
                    cmb.SelectedIndex = -1;

                    da.Dispose();
                }

                ds.Dispose();
            }
        }
    }
}
