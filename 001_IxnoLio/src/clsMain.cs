/*
 * Holds the application's shared static state (one SQL connection, language, active accounting
 * period, company details and report connection settings) and the helpers that fill and use it. At
 * startup, LoadConnectionFile finds the connection file through the registry and calls
 * OpenDatabaseConnection to open CN. ReadAndLoadSettings and LoadCompanyData then read from CN,
 * and LoadCompanyData should run after ReadAndLoadSettings so the company name follows the loaded
 * language. The date helpers turn Gregorian dates into Um Al-Qura or Hijri strings and back:
 * ConvertToMilady runs Mirror, CheckFormat, CheckRange and FormatDate in turn, and CheckRange logs
 * failures to ErrorList. The Get* helpers turn loosely typed database values into numbers or
 * booleans, with defaults when parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace IxnoLio
{
    public static class clsMain
    {
        /// <summary>
        /// The machine name is read once, when the class is first used.
        /// </summary>
        public static string StationName = System.Environment.MachineName.ToString();
        /// <summary>
        /// The one connection the whole application shares. OpenDatabaseConnection opens it, and
        /// ReadAndLoadSettings and LoadCompanyData run their commands on it, so they need it open
        /// first.
        /// </summary>
        public static SqlConnection CN = new SqlConnection();
        /// <summary>
        /// Filled by AddErrorMsg; CheckRange adds an entry each time a date fails calendar
        /// validation.
        /// </summary>
        public static List<MsgItem> ErrorList = new List<MsgItem>();

        /// <summary>
        /// The lower bound of SQL Server's datetime type, written as dd/MM/yyyy. ConvertToMilady
        /// returns it when its input cannot be read as a valid Hijri date.
        /// </summary>
        public static string MinDate = "01/01/1753";
        public static string MaxDate = "31/12/9999";

        public static string SystemName = "IxnoLio";
        public static string SystemUserName = "Salem";
        public static int SystemUserID = 1;
        public static Langs SystemLanguage = Langs.Arabic;
        /// <summary>
        /// Set to "AR" or "EN" by ReadAndLoadSettings; empty until that runs.
        /// </summary>
        public static string ShortSystemLanguage = "";
        public static bool PostingAfterSaving = false;
        /// <summary>
        /// The PeriodID of the active accounting period, as read from Accounts.Settings by
        /// ReadAndLoadSettings.
        /// </summary>
        public static int AccountingPeriod = 0;
        /// <summary>
        /// IsActivePeriod and IsClosedPeriod are taken from the IsActive and IsClosed columns of
        /// the active period's row.
        /// </summary>
        public static bool IsActivePeriod = false;
        public static bool IsClosedPeriod = false;
        // Specific calendar type, Hijri or Miladi.
        public static string CalendarType;

        // Period Settings
        public static DateTime PeriodStartDate;
        public static DateTime PeriodEndDate;


        #region Loaded Data from Database

        /// <summary>
        /// Report Properties.
        /// </summary>
        public struct ReportSettings
        {
            /// <summary>
            /// Static copies of the connection details, filled in by OpenDatabaseConnection after
            /// the connection opens.
            /// </summary>
            public static string strServerName = "";
            public static string strDatabaseName = "";
            public static string strUserID = "";
            public static string strPassword = "";
            /// <summary>
            /// True whenever the config gave no user ID, whatever the config's own
            /// Windows-authentication flag says.
            /// </summary>
            public static bool WindowsAuthentication = false;
            public static string LogoPath = "";
        }

        //  Company Information
        public struct CompanyData
        {
            /// <summary>
            /// Filled from the first row of Accounts.CompanyData by LoadCompanyData.
            /// </summary>
            public static int CompanyID = 0;
            public static string CompanyName = "";
            public static string CompanyAddess = "";
            public static string CompanyMobile = "";
            public static string CompanyPhone = "";
            /// <summary>
            /// When the database holds a logo, this is that logo scaled to fit 72x62.
            /// </summary>
            public static Image CompanyLogo = null;
            public static string CompanyLogoPath = "";
        }

        public enum Langs { Arabic, English }
        public struct MsgData
        {
            public int MsgID;
            public string MsgArabic;
            public string MsgEnglish;
        }

        /// <summary>
        /// One entry in ErrorList: a numeric id, the trimmed message and the trimmed name of the
        /// method that reported it.
        /// </summary>
        public struct MsgItem
        {
            public int MsgId;
            public string MsgDetail;
            public string MsgSource;
        }

        #endregion



        #region Methods

        /// <summary>
        /// Must run before any database work: every later query uses CN, which this opens. Each
        /// failure path ends the process with exit code -1 and does not return.
        /// </summary>
        public static void LoadConnectionFile()
        {
            string strConfig = null;
            //-- Reading Configuration from registry
            strConfig = (String)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\PELNEREX\\Configuration", "ConnectionFile", null);
            // A missing registry value means no connection file was ever chosen, so the user gets
            // an Arabic right-to-left error and the application stops.
            if (strConfig == null)
            {
                MessageBox.Show("لم يتمكن النظام من جمع بيانات من ملف الإتصال.", "ملف الإتصال",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                Environment.Exit(-1);
            }
            // The registry may still point to a file that has since been deleted or moved, so its
            // existence is checked separately.
            if (!File.Exists(strConfig))
            {
                MessageBox.Show("عفواً ... عليك تحديد بيانات الإتصال بالخادم وقاعدة البيانات أولاً.", "خطأ في تجميع بيانات الإتصال",
                  MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                  MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                Environment.Exit(-1);
            }

            if (!OpenDatabaseConnection(strConfig)) { Environment.Exit(-1); }
        }

        /// <summary>
        /// Reads the server, database, credentials and authentication flag from the XML file,
        /// builds a connection string and opens CN. It returns false, after showing a message box
        /// for exceptions, instead of throwing.
        /// </summary>
        public static bool OpenDatabaseConnection(string strConfig)
        {
            CryptorEngine cpe = new CryptorEngine();
            try
            {
                string strDBServer = "";
                string strDBName = "";
                string strUserId = "";
                string strPassword = "";

                bool useWindowsAuthentication = false;

                SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();

                // If the XML reader reports failure, false is returned at once with no message box
                // here.
                if (!clsXML.Read_XML_File(strConfig, out strDBServer, out strDBName, out strUserId, out strPassword, out useWindowsAuthentication))
                { return false; }

                sb.DataSource = strDBServer;
                sb.InitialCatalog = strDBName;
                // UserID and Password are set only when they are not blank, so an empty config
                // leaves them out of the connection string.
                if (strUserId.Trim() != "") { sb.UserID = strUserId; }
                if (strPassword.Trim() != "") { sb.Password = strPassword; }

                // With IntegratedSecurity true, SQL Server uses the Windows account and ignores
                // any user ID and password that were set.
                sb.IntegratedSecurity = useWindowsAuthentication;
                // Leaves the password readable in CN.ConnectionString after the connection opens,
                // instead of it being removed.
                sb.PersistSecurityInfo = true;

                // Connecting to SQL Server
                CN.ConnectionString = sb.ConnectionString;
                CN.Open();
                //  -- Setup report properties.
                ReportSettings.strServerName = sb.DataSource;
                ReportSettings.strDatabaseName = sb.InitialCatalog;
                // Report authentication is decided by whether a user ID was given: blank means
                // Windows authentication, and strUserID and strPassword keep their earlier values.
                if (strUserId.Trim() != "")
                {
                    ReportSettings.strUserID = sb.UserID;
                    ReportSettings.strPassword = sb.Password;
                    ReportSettings.WindowsAuthentication = false;
                }
                else { ReportSettings.WindowsAuthentication = true; }
                return true;
            }
            catch (System.Data.SqlClient.SqlException SqlErr)
            {
                // SQL errors show the error code and message, using the exception's source as the
                // caption.
                System.Windows.Forms.MessageBox.Show("{Diamond Connection Builder} has been detected the following error:- \n\n" + "Error Number: " + SqlErr.ErrorCode.ToString()
                    + "\n" + "Error Description: " + SqlErr.Message.ToString(), SqlErr.Source.ToString(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception Err)
            {
                System.Windows.Forms.MessageBox.Show("{Diamond Connection Builder} has been detected the following error:- \n\n" + Err.Message.ToString(), Err.Source.ToString(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Reads the language and the active accounting period from the first row of
        /// Accounts.Settings, then loads that period's dates and flags. If the table is empty, it
        /// shows an error and leaves all of these fields as they were.
        /// </summary>
        public static void ReadAndLoadSettings()
        {
            string strActivePeriod = "";
            string strSQL = "SELECT * FROM Accounts.Settings";
            using (SqlCommand cmd = new SqlCommand(strSQL, CN))
            {
                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    if (!sdr.HasRows)
                    {
                        MessageBox.Show("عفواً ... لم يستطع النظام الحصول على ملف إعدادات النظام.\r\nيمكنك الإتصال بالدعم الفني للمنتج للحصول على معلومات حول هذا الموضوع.", "الحسابات العامة",
                           MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                        return;
                    }

                    sdr.Read();

                    // Only the exact value "Ar" selects Arabic; any other value, including null or
                    // a different case, selects English.
                    if (sdr["SystemLanguage"].ToString() == "Ar")
                    {
                        SystemLanguage = Langs.Arabic;
                        ShortSystemLanguage = "AR";
                    }
                    else
                    {
                        SystemLanguage = Langs.English;
                        ShortSystemLanguage = "EN";
                    }

                    strActivePeriod = sdr["ActivePeriod"].ToString();

                    // The reader is closed before the next query because CN is shared, and a
                    // connection without multiple active result sets can have only one open
                    // reader.
                    sdr.Close();
                    sdr.Dispose();

                    // Read Accounting Period Data.    
                    string GetPeriod = clsFunctions.GetSQLValue("SELECT (CONVERT(VARCHAR(12), StartsIn, 103) + '@' + CONVERT(VARCHAR(12), EndsIn, 103) + '@' + CASE IsActive WHEN 1 THEN 'True' ELSE 'False' END + '@' + CASE IsClosed WHEN 1 THEN 'True' ELSE 'False' END) AS AllValues FROM Accounts.AccountingPeriods WHERE [PeriodID] = " + GetInteger(strActivePeriod));
                    string[] Period = GetPeriod.Split('@');

                    // int.Parse throws if ActivePeriod is not a plain integer, even though the
                    // query above fell back to 0 through GetInteger.
                    AccountingPeriod = int.Parse(strActivePeriod);
                    // Convert.ToDateTime parses with the current thread culture, so that culture
                    // must read these strings day first.
                    PeriodStartDate = Convert.ToDateTime(Period[0].ToString());
                    PeriodEndDate = Convert.ToDateTime(Period[1].ToString());
                    IsActivePeriod = (Period[2].ToString() == "True" ? true : false);
                    IsClosedPeriod = (Period[3].ToString() == "True" ? true : false);
                }
            }
        }

        /// <summary>
        /// Perform specific settings in database based on the setting call in the database.
        /// </summary>
        public static void SetupSettigs()
        {
            //ارجع التقويم الميلادي 
            CultureInfo MyCultureInfo = new CultureInfo("ar-EG");
            // The culture applies only to the current thread. It affects FormatDate,
            // Convert.ToDateTime and the Get* parsers that run on this thread afterwards.
            System.Threading.Thread.CurrentThread.CurrentCulture = MyCultureInfo;
        }

        /// <summary>
        /// Convert miladi to Hijri
        /// </summary>
        /// <param name="Milady">The date that must be converted</param>
        /// <returns>Hijri string.</returns>
        public static string ConvertToHijri(DateTime Milady)
        {

            // Day and month are padded to two digits and the year is left as it is. For example,
            // Um Al-Qura year 1445, month 9, day 5 gives "05/09/1445". Dates outside the range
            // UmAlQuraCalendar supports throw ArgumentOutOfRangeException.
            int nYear, nMonth, nDay;
            string sDay, sMonth, sYear, sHijriDate;

            UmAlQuraCalendar ArebicCalender = new UmAlQuraCalendar();
            nYear = ArebicCalender.GetYear(Milady);
            nMonth = ArebicCalender.GetMonth(Milady);
            nDay = ArebicCalender.GetDayOfMonth(Milady);

            sYear = nYear.ToString();

            if (nMonth < 10)
                sMonth = "0" + nMonth.ToString();
            else
                sMonth = nMonth.ToString();

            if (nDay < 10)
                sDay = "0" + nDay.ToString();
            else
                sDay = nDay.ToString();

            sHijriDate = sDay + "/" + sMonth + "/" + sYear;
            return sHijriDate;
        }

        /// <summary>
        /// Convert miladi to Hijri but as en-US
        /// </summary>
        /// <param name="Milady">The date that must be converted</param>
        /// <returns>Hijri string.</returns>
        public static string ConvertToHijri2(DateTime Milady)
        {

            int nYear, nMonth, nDay;
            string sDay, sMonth, sYear, sHijriDate;

            // HijriCalendar is the arithmetic Hijri calendar, so for the same date it can give a
            // different day than the Um Al-Qura version above. The padding and the output layout
            // are the same.
            HijriCalendar ArebicCalender = new HijriCalendar();

            nYear = ArebicCalender.GetYear(Milady);
            nMonth = ArebicCalender.GetMonth(Milady);
            nDay = ArebicCalender.GetDayOfMonth(Milady);

            sYear = nYear.ToString();

            if (nMonth < 10)
                sMonth = "0" + nMonth.ToString();
            else
                sMonth = nMonth.ToString();

            if (nDay < 10)
                sDay = "0" + nDay.ToString();
            else
                sDay = nDay.ToString();

            sHijriDate = sDay + "/" + sMonth + "/" + sYear;
            return sHijriDate;
        }

        /// <summary>
        /// Format date to be dd/MM/yyyy and return string value
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public static string FormatDate(DateTime date)
        {
            string s = string.Empty;

            // The "/" in the pattern is replaced by the current culture's date separator, and the
            // current culture's calendar is used, so the output depends on what SetupSettigs or
            // the system has set.
            s = string.Format("{0:dd/MM/yyyy}", date);

            return s;
        }

        /// <summary>
        /// Convert a date or Hijri string value to a Date value.
        /// </summary>
        /// <param name="hijri">string value</param>
        /// <returns>Date value.</returns>
        public static string ConvertToMilady(string hijri)
        {
            // The Arabic evening and morning markers are swapped for PM and AM. Only the first ten
            // characters are kept, which removes any time part, so the input must be at least ten
            // characters long or Substring throws.
            hijri = hijri.Replace("م", "PM");
            hijri = hijri.Replace("ص", "AM");
            hijri = hijri.Substring(0, 10);

            DateTime m;
            string Mirrored;
            int nD = 0, nM = 0, nY = 0;
            // Mirror turns year-first input into d/m/yyyy, so the checks below see day-first input
            // in both cases. For example, "1445/09/05" becomes "5/9/1445".
            Mirrored = Mirror(hijri);

            // If either the format or the range check fails, MinDate is returned instead of a
            // converted date, so callers cannot tell this apart from a real 1753 date.
            if (!CheckFormat(Mirrored, out nD, out nM, out nY) || !CheckRange(nD, nM, nY))
            { return MinDate; }

            UmAlQuraCalendar HijriCal = new UmAlQuraCalendar();

            // Turns the checked Um Al-Qura day, month and year into a Gregorian DateTime at
            // midnight, which FormatDate then writes out as text.
            m = HijriCal.ToDateTime(nY, nM, nD, 0, 0, 0, 0);

            return FormatDate(m);

        }

        /// <summary>
        /// Checking if the format if valid formate for date in Hijri and contain International '/' seprator.
        /// </summary>
        /// <param name="HijriDate">String Hijri date value.</param>
        /// <param name="HDay">Hijri Day</param>
        /// <param name="HMonth">Hijri Month</param>
        /// <param name="HYear">Hijri Year</param>
        /// <returns>True if string is matching the criteria and False if the string not matching the criteria.</returns>
        public static bool CheckFormat(string HijriDate, out int HDay, out int HMonth, out int HYear)
        {
            // The four patterns accept one- or two-digit day and month with a four-digit year. The
            // first match decides where the parts are read from, for example "5/9/1445" gives day
            // 5 at 0, month 9 at 2 and year 1445 from 4.
            string regex = @"^\d{2}/\d{2}/\d{4}$";
            string regex2 = @"^\d{1}/\d{2}/\d{4}$";
            string regex3 = @"^\d{2}/\d{1}/\d{4}$";
            string regex4 = @"^\d{1}/\d{1}/\d{4}$";

            // Check dd/mm/yyyy.
            if (Regex.IsMatch(HijriDate, regex))
            {
                HDay = int.Parse(HijriDate.Trim().Substring(0, 2));
                HMonth = int.Parse(HijriDate.Trim().Substring(3, 2));
                HYear = int.Parse(HijriDate.Trim().Substring(6));

                return true;
            }
            // Check d/mm/yyyy.
            else if (Regex.IsMatch(HijriDate, regex2))
            {
                HDay = int.Parse(HijriDate.Trim().Substring(0, 1));
                HMonth = int.Parse(HijriDate.Trim().Substring(2, 2));
                HYear = int.Parse(HijriDate.Trim().Substring(5));

                return true;
            }
            // Check dd/m/yyyy.
            else if (Regex.IsMatch(HijriDate, regex3))
            {
                HDay = int.Parse(HijriDate.Trim().Substring(0, 2));
                HMonth = int.Parse(HijriDate.Trim().Substring(3, 1));
                HYear = int.Parse(HijriDate.Trim().Substring(5));

                return true;
            }
            // Check d/m/yyyy.
            if (Regex.IsMatch(HijriDate, regex4))
            {
                HDay = int.Parse(HijriDate.Trim().Substring(0, 1));
                HMonth = int.Parse(HijriDate.Trim().Substring(2, 1));
                HYear = int.Parse(HijriDate.Trim().Substring(4));

                return true;
            }
            // Default
            else
            {
                // On no match, the outputs are still set, because out parameters must be assigned.
                // 1318 is the first year CheckRange accepts.
                HDay = 1;
                HMonth = 1;
                HYear = 1318;

                return false;
            }
        }

        /// <summary>
        /// 1º checking the range of the date. 2º to return an empty value if the date has not eny day,month or year.  
        /// </summary>
        /// <param name="HDay">Hijri Day.</param>
        /// <param name="HMonth">Hijri Month.</param>
        /// <param name="HYear">Hijri Year.</param>
        /// <returns></returns>
        public static bool CheckRange(int HDay, int HMonth, int HYear)
        {
            // The bounds allow day 1–31, month 1–12 and year 1318–1450. Anything outside them is
            // rejected without building a calendar.
            if (HDay <= 0 || HDay > 31)
            {
                return false;
            }
            if (HMonth <= 0 || HMonth > 12)
            {
                return false;
            }
            if (HYear <= 1317 || HYear > 1450)
            {
                return false;
            }

            if (HDay != 0 && HMonth != 0 && HYear != 0)
            {
                // ToDateTime checks the real month length, so day 30 in a 29-day Um Al-Qura month
                // throws. That exception is logged to ErrorList with id 1 and turned into false.
                UmAlQuraCalendar HijriCal = new UmAlQuraCalendar();

                try
                {
                    HijriCal.ToDateTime(HYear, HMonth, HDay, 0, 0, 0, 0);
                    return true;
                }
                catch (Exception ex)
                {
                    AddErrorMsg(1, ex.Message, "clsMain.CheckRange");
                    return false;
                }
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Shuffling the string format, and removing the language attr, 
        /// </summary>
        /// <param name="HijriDate">The string form of date</param>
        /// <returns>Mirrored string have format dd/mm/yyyy.</returns>
        public static string Mirror(string HijriDate)
        {
            // If none of the year-first patterns match, these stay 0, and the formatted fallback
            // below becomes "0/0/0" unless a day-first pattern matches.
            int HDay = 0, HMonth = 0, HYear = 0;

            string regex = @"^\d{4}/\d{2}/\d{2}$";
            string regex2 = @"^\d{4}/\d{2}/\d{1}$";
            string regex3 = @"^\d{4}/\d{1}/\d{2}$";
            string regex4 = @"^\d{4}/\d{1}/\d{1}$";

            string regex5 = @"^\d{2}/\d{2}/\d{4}$";
            string regex6 = @"^\d{1}/\d{2}/\d{4}$";
            string regex7 = @"^\d{2}/\d{1}/\d{4}$";
            string regex8 = @"^\d{1}/\d{1}/\d{4}$";

            // Check yyyy/mm/dd.
            if (Regex.IsMatch(HijriDate, regex))
            {
                // The two-digit-day patterns read the day from index 8 or 7 to the end. For
                // example, "1445/09/05" gives day "05", month "09" and year "1445".
                HDay = int.Parse(HijriDate.Trim().Substring(8));
                HMonth = int.Parse(HijriDate.Trim().Substring(5, 2));
                HYear = int.Parse(HijriDate.Trim().Substring(0, 4));
            }
            // Check yyyy/mm/d.
            else if (Regex.IsMatch(HijriDate, regex2))
            {
                HDay = int.Parse(HijriDate.Trim().Substring(8));
                HMonth = int.Parse(HijriDate.Trim().Substring(5, 2));
                HYear = int.Parse(HijriDate.Trim().Substring(0, 4));
            }
            // check yyyy/m/dd.
            else if (Regex.IsMatch(HijriDate, regex3))
            {
                HDay = int.Parse(HijriDate.Trim().Substring(7));
                HMonth = int.Parse(HijriDate.Trim().Substring(5, 1));
                HYear = int.Parse(HijriDate.Trim().Substring(0, 4));
            }
            // check yyyy/m/d.
            else if (Regex.IsMatch(HijriDate, regex4))
            {
                HDay = int.Parse(HijriDate.Trim().Substring(7, 1));
                HMonth = int.Parse(HijriDate.Trim().Substring(5, 1));
                HYear = int.Parse(HijriDate.Trim().Substring(0, 4));
            }
            // Shuffle the date format.
            string IncomeDate = string.Format("{0}/{1}/{2}", HDay, HMonth, HYear);
            // check dd/mm/yyyy.
            if (Regex.IsMatch(HijriDate, regex5))
            {
                IncomeDate = HijriDate;
            }
            // check d/mm/yyyy.
            else if (Regex.IsMatch(HijriDate, regex6))
            {
                IncomeDate = HijriDate;
            }
            // check dd/m/yyyy.
            else if (Regex.IsMatch(HijriDate, regex7))
            {
                IncomeDate = HijriDate;
            }
            // check d/m/yyyy.
            else if (Regex.IsMatch(HijriDate, regex8))
            {
                IncomeDate = HijriDate;
            }
            return IncomeDate;
        }

        /// <summary>
        /// Capture any error and save it in system error list.
        /// </summary>
        /// <param name="MsgId">Error ID</param>
        /// <param name="MsgDetail">Detail message about the error</param>
        public static void AddErrorMsg(int MsgId, string MsgDetail, string MsgSource)
        {
            // Recreates the list if it has been replaced, then adds a trimmed entry. MsgDetail and
            // MsgSource must not be null, because Trim is called on them.
            if (ErrorList.Equals(null))
                ErrorList = new List<MsgItem>();

            MsgItem ListItem = new MsgItem();

            ListItem.MsgId = MsgId;
            ListItem.MsgDetail = MsgDetail.Trim();
            ListItem.MsgSource = MsgSource.Trim();

            ErrorList.Add(ListItem);
        }

        /// <summary>
        /// Return None zero result.
        /// </summary>
        /// <param name="fieldValue">The object values.</param>
        /// <returns></returns>
        public static double GetDouble(object fieldValue)
        {
            // Null gives 0. Text that does not parse, including the empty string from
            // DBNull.Value, also gives 0, because TryParse sets its output to zero on failure.
            // Parsing follows the current culture's number format.
            if (fieldValue == null) { return 0.0; }
            double result;
            double.TryParse(fieldValue.ToString(), out result);
            return result;
        }
        public static int GetInteger(object fieldValue)
        {
            // Same rules as GetDouble: null or unparsable text such as "12.5" or "abc" gives 0.
            if (fieldValue == null) { return 0; }

            int result;
            int.TryParse(fieldValue.ToString(), out result);

            return result;
        }
        public static bool GetBoolean(object fieldValue)
        {
            // Only text that bool.TryParse accepts, such as "True" or "false", is read; "1", "0",
            // null and anything else give false.
            if (fieldValue == null) { return false; }

            bool result;
            bool.TryParse(fieldValue.ToString(), out result);

            return result;
        }
        public static float GetFloat(object fieldValue)
        {
            // Same rules as GetDouble, using float precision and the current culture.
            if (fieldValue == null) { return 0; }

            float result;
            float.TryParse(fieldValue.ToString(), out result);

            return result;
        }

        /// <summary>
        /// Resize Image.
        /// </summary>
        /// <param name="imgToResize"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static System.Drawing.Image resizeImage(System.Drawing.Image imgToResize, System.Drawing.Size size)
        {

            // Scales by the smaller of the width and height ratios so the whole image fits inside
            // size with its aspect ratio kept. For example, 144x100 into 72x62 gives ratios 0.5
            // and 0.62, so it uses 0.5 and returns 72x50. Sizes are truncated to whole pixels, and
            // the unused area is not padded.
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;


            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;


            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = System.Drawing.Graphics.FromImage((System.Drawing.Image)b);
            // Bicubic interpolation gives smoother results when scaling a logo down a lot.
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return (System.Drawing.Image)b;
        }

        public static void LoadCompanyData()
        {
            // The query text is passed as a parameter to the ExecuteSQL stored procedure instead
            // of being run directly, and only the first row of the result is read.
            using (SqlCommand cmd = new SqlCommand("ExecuteSQL", CN))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@strSQL", "SELECT * FROM [Accounts].[CompanyData]");

                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                    if (sdr.Read())
                    {
                        clsMain.CompanyData.CompanyID = GetInteger(sdr["CompanyID"].ToString());

                        // The company name column is chosen by SystemLanguage, so
                        // ReadAndLoadSettings must already have run for the loaded language to
                        // apply.
                        if (SystemLanguage == Langs.Arabic)
                            clsMain.CompanyData.CompanyName = sdr["CompanyAName"].ToString();
                        else
                            clsMain.CompanyData.CompanyName = sdr["CompanyEName"].ToString();

                        clsMain.CompanyData.CompanyAddess = sdr["CompanyAddress"].ToString();
                        clsMain.CompanyData.CompanyMobile = sdr["Mobile1"].ToString();
                        clsMain.CompanyData.CompanyPhone = sdr["Tel1"].ToString();

                        //Get And Save Company Logo
                        if (!sdr.IsDBNull(13))
                        {
                            System.Data.SqlTypes.SqlBytes buffer = sdr.GetSqlBytes(13);

                            System.IO.Stream strm = buffer.Stream;

                            Image img = Image.FromStream(strm);

                            // The logo is brought to fit 72x62; resizeImage keeps the aspect
                            // ratio, so one side may come out smaller.
                            Size sz = new System.Drawing.Size(72, 62);

                            if (img.Size != sz)
                            {
                                clsMain.CompanyData.CompanyLogo = resizeImage(img, sz);
                            }
                            else
                            {
                                clsMain.CompanyData.CompanyLogo = img;
                            }

                            // The logo is written to the application's startup folder, probably so
                            // other code can load it by file path.
                            clsMain.CompanyData.CompanyLogo.Save(Path.Combine(System.Windows.Forms.Application.StartupPath, "CompanyLogo.jpg"));

                        }

                        // The path is set even when the row has no logo, in which case it may
                        // point to a file from an earlier run or to no file at all.
                        clsMain.CompanyData.CompanyLogoPath = System.Windows.Forms.Application.StartupPath + "\\CompanyLogo.jpg";
                    }
                    sdr.Close();
                    sdr.Dispose();
                }
            }

        }

        #endregion

    }
}
