/*
 * Starts the desktop application. It first fixes the process and UI-thread culture to en-US with
 * day-first date patterns, so any culture-sensitive parsing or formatting in the clsMain loading
 * calls uses it. It then loads connection, company and settings data through clsMain, and finally
 * runs the MDI main form on this STA thread until the form closes.
 */
using System;
using System.Windows.Forms;
using IxnoLio;
using System.Threading;
using System.Windows;

namespace IxnoLio
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            /* ----- Bind Setup Software Culture is EN-US ----- */
            SetupCulture();

            /* ----- Initialize and load connection settings ----- */
            clsMain.LoadConnectionFile();

            /* ----- Load company data ----- */
            clsMain.LoadCompanyData();

            /* ----- Load main settings ----- */
            clsMain.ReadAndLoadSettings();

            /* ----- Normal MDI FORM ----- */
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MDI_MainForm());
        }

        /// <summary>
        /// Setup Job culture settings
        /// </summary>
        private static void SetupCulture()
        {
            // fi is a fresh DateTimeFormatInfo that replaces ci's whole format object below, so
            // only the patterns set on fi apply; a time of 14:07 shows as "02:07 PM" with the
            // short time pattern.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
            System.Globalization.DateTimeFormatInfo fi = new System.Globalization.DateTimeFormatInfo();

            ci.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
            fi.DateSeparator = "/";
            fi.TimeSeparator = ":";
            fi.LongDatePattern = "dd/MMM/yyyy";
            fi.ShortDatePattern = "dd/MM/yyyy";
            fi.LongTimePattern = "hh:mm:ss tt";
            fi.ShortTimePattern = "hh:mm tt";
            fi.AMDesignator = "AM";
            fi.PMDesignator = "PM";

            // This is read before Application.CurrentCulture is replaced, so it records the
            // calendar of the culture the process started with.
            clsMain.CalendarType = Application.CurrentCulture.Calendar.ToString();

            ci.DateTimeFormat = fi;
            Application.CurrentCulture = ci;
            // The application culture and both thread cultures are set, so formatting, parsing and
            // UI resource lookup on this thread all use en-US.
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }
    }
}
