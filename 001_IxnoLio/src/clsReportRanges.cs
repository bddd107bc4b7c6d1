/*
 * Loads a report's header from [Accounts].[ReportsDictionary] and its ordered list of parameter
 * ranges from [Accounts].[ReportRanges], then hands the ranges out one at a time. FindReport is
 * the entry point: it fills the three report fields from the first matching row and goes on to
 * FindRanges in both outcomes, which buffers every range row for that ReportId into oRangeTable
 * and sets the cursor RowIndex. Retrieve then walks that buffer, copying one row per call into the
 * range properties. Both queries use the connection clsMain.CN, and Retrieve needs FindReport to
 * have run first, since oRangeTable is only created on that path.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace IxnoLio
{
    class clsReportRanges
    {
        /// <summary>
        /// Report header, filled by FindReport from the dictionary row; ReportId is also the key
        /// FindRanges filters on.
        /// </summary>
        private string sReportId;
        private string sReportArabicName;
        private string sReportEnglishName;

        /// <summary>
        /// The range row most recently copied by Retrieve: a range name plus the parameter name and
        /// display names for its lower and upper bound.
        /// </summary>
        private string sRangeName;
        private string sFromParamName;
        private string sFromArabicName;
        private string sFromEnglishName;
        private string sToParamName;
        private string sToArabicName;
        private string sToEnglishName;

        private string sQuery;
        private DataTable oRangeObject;
        private SqlDataReader oRangeReader;
        /// <summary>
        /// Every range row of the current report in SortOrder, rebuilt on each FindReport call.
        /// </summary>
        private DataTable oRangeTable;
        /// <summary>
        /// Index of the row the next Retrieve call will hand out.
        /// </summary>
        private int RowIndex;


        public string ReportId
        {
            get { return sReportId; }
            set 
            {
                // Blank or whitespace-only input is stored as an empty string, and any other value
                // is kept as given, untrimmed; every property below follows the same rule.
                if (value.ToString().Trim() != "")
                {
                    sReportId = value;
                }
                else
                {
                    sReportId = "";
                }
            }
        }

        public string ReportArabicName
        {
            get { return sReportArabicName; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    sReportArabicName = value;
                }
                else
                {
                    sReportArabicName = "";
                }
            }
        }

        public string ReportEnglishName
        {
            get { return sReportEnglishName; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    sReportEnglishName = value;
                }
                else
                {
                    sReportEnglishName = "";
                }
            }
        }

        public string RangeName
        {
            get { return sRangeName; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    sRangeName = value;
                }
                else
                {
                    sRangeName = "";
                }
            }
        }

        public string FromParamName
        {
            get { return sFromParamName; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    sFromParamName = value;
                }
                else
                {
                    sFromParamName = "";
                }
            }
        }

        public string FromArabicName
        {
            get { return sFromArabicName; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    sFromArabicName = value;
                }
                else
                {
                    sFromArabicName = "";
                }
            }
        }

        public string FromEnglishName
        {
            get { return sFromEnglishName; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    sFromEnglishName = value;
                }
                else
                {
                    sFromEnglishName = "";
                }
            }
        }

        public string ToParamName
        {
            get { return sToParamName; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    sToParamName = value;
                }
                else
                {
                    sToParamName = "";
                }
            }
        }

        public string ToArabicName
        {
            get { return sToArabicName; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    sToArabicName = value;
                }
                else
                {
                    sToArabicName = "";
                }
            }
        }

        public string ToEnglishName
        {
            get { return sToEnglishName; }
            set
            {
                if (value.ToString().Trim() != "")
                {
                    sToEnglishName = value;
                }
                else
                {
                    sToEnglishName = "";
                }
            }
        }



        public bool FindReport()
        {
            oRangeObject = new DataTable();

            // Single quotes in the id are doubled so the value stays one string literal inside the
            // SQL text, e.g. A'1 becomes A''1.
            sQuery = string.Format("Select * from [Accounts].[ReportsDictionary] where [ReportId] = '{0}'",
                                                                                        ReportId.Trim().Replace("'", "''"));

            // The query text is not run directly here; it is passed as @strSQL to the stored
            // procedure ExecuteSQL on the shared connection.
            using (SqlCommand cmd = new SqlCommand("ExecuteSQL", clsMain.CN))
            {
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.AddWithValue("@strSQL", sQuery);

                using (SqlDataReader sdr = cmd.ExecuteReader())
                {
                // Only the first matching row is read; its values go through the setters, so blank
                // columns become empty strings.
                if (sdr.Read())
                {
                    ReportId = sdr["ReportId"].ToString().Trim();
                    ReportArabicName = sdr["ReportArabicName"].ToString().Trim();
                    ReportEnglishName = sdr["ReportEnglishName"].ToString().Trim();

                    // The reader is closed before FindRanges so the shared connection has no open
                    // reader when the adapter runs its own command on it.
                    sdr.Close();
                    sdr.Dispose();

                    FindRanges();
                    return true;

                }
                else
                {
                    sdr.Close();
                    sdr.Dispose();
                    
                    // Ranges are still loaded when no header row exists, using the ReportId the
                    // caller set, so Retrieve works on a freshly filled table either way.
                    FindRanges();
                    return false;
                }
            }
            }
            
        }

        private bool FindRanges()
        {
            oRangeTable = new System.Data.DataTable();
            oRangeObject = new System.Data.DataTable();

            // SortOrder fixes the order in which Retrieve returns the ranges.
            sQuery = "Select * from [Accounts].[ReportRanges] where [ReportId] = @ReportId Order by [SortOrder]";
            using (SqlDataAdapter da = new SqlDataAdapter(sQuery, clsMain.CN))
            {
                da.SelectCommand.Parameters.AddWithValue("@ReportId", ReportId.Trim());
                da.Fill(oRangeTable);
                da.Dispose();
            }

            // With no rows RowIndex is left as it was; Retrieve then takes its else branch on the
            // first call and resets it to 0.
            if (oRangeTable.Rows.Count == 0)
            {
                return false;
            }

            RowIndex = 0;

            return true;

        }

        public bool Retrieve()
        {

            // Cursor over oRangeTable: with three rows, successive calls return true, true, true,
            // then false. DBNull columns become empty strings through ToString and the setters.
            if (oRangeTable.Rows.Count > RowIndex)
            {
                RangeName = oRangeTable.Rows[RowIndex]["RangeName"].ToString();
                FromParamName = oRangeTable.Rows[RowIndex]["FromParamName"].ToString();
                FromArabicName = oRangeTable.Rows[RowIndex]["FromArabicName"].ToString();
                FromEnglishName = oRangeTable.Rows[RowIndex]["FromEnglishName"].ToString();

                ToParamName = oRangeTable.Rows[RowIndex]["ToParamName"].ToString();
                ToArabicName = oRangeTable.Rows[RowIndex]["ToArabicName"].ToString();
                ToEnglishName = oRangeTable.Rows[RowIndex]["ToEnglishName"].ToString();
                

                RowIndex++;
                return true;
            }
            else
            {
                RowIndex = 0;   //Reset for next report
                return false;
            }
        }

    }

}
