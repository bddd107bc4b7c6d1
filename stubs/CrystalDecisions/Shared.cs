// Stand-in for the CrystalDecisions.Shared part of the Crystal Reports runtime (not to be had):
// the log-on settings that clsReportViewer gives each report table, the way it opens a report,
// and the parameter field type of the typed report classes under _bin. Written from those callers.
namespace CrystalDecisions.Shared
{
    public enum OpenReportMethod { OpenReportByTempCopy }

    public interface IParameterField
    {
    }

    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public bool IntegratedSecurity { get; set; }
    }

    public class TableLogOnInfo
    {
        public TableLogOnInfo()
        {
            ConnectionInfo = new ConnectionInfo();
        }

        public ConnectionInfo ConnectionInfo { get; private set; }
    }
}
