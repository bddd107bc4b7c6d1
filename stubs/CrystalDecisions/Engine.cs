// Stand-in for the report engine of the Crystal Reports runtime (not to be had), written from
// clsReportViewer and the typed report classes under _bin. It is a plain holder, not a renderer:
// Load records the report file and reads nothing from it, so a loaded report has one table that
// stands for all of the file's tables, no sections and only the parameters it is given. It keeps
// the log-on info applied to that table, the parameter values and the formula texts, and
// PrintToPrinter prints those as plain text pages. It draws no report layout.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        public ReportDocument()
        {
            Database = new Database();
            DataDefinition = new DataDefinition();
            ReportDefinition = new ReportDefinition();
            PrintOptions = new PrintOptions();
        }

        /// <summary>The report file given to Load.</summary>
        public string FileName { get; private set; }
        public Database Database { get; private set; }
        public DataDefinition DataDefinition { get; private set; }
        public ReportDefinition ReportDefinition { get; private set; }
        public PrintOptions PrintOptions { get; private set; }

        public void Load(string filename, OpenReportMethod openMethod)
        {
            if (!File.Exists(filename))
                throw new LoadSaveReportException("Invalid report file path.");
            FileName = filename;
            Database.Tables.Add(new Table());
        }

        /// <summary>Nothing to check: the stand-in does not connect to the database.</summary>
        public void VerifyDatabase()
        {
        }

        /// <summary>Sets the parameter's value; a later value for the same name replaces it.</summary>
        public void SetParameterValue(string name, object val)
        {
            foreach (ParameterFieldDefinition field in DataDefinition.ParameterFields)
            {
                if (field.Name == name)
                {
                    field.Value = val;
                    return;
                }
            }
            DataDefinition.ParameterFields.Add(new ParameterFieldDefinition(name, val));
        }

        /// <summary>
        /// Prints the report's text (see ToText) on PrintOptions.PrinterName. Start and end pages
        /// of 0 print every page. Fails when that printer is not installed.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            using (PrintDocument document = CreatePrintDocument(nCopies, collated, startPageN, endPageN))
                document.Print();
        }

        internal PrintDocument CreatePrintDocument(int copies, bool collated, int startPage, int endPage)
        {
            PrintDocument document = new PrintDocument();
            // An empty name is the default printer. An unknown one is turned away before Mono's
            // PrinterSettings sees it, which fails on it with an error of its own.
            if (!string.IsNullOrEmpty(PrintOptions.PrinterName))
            {
                if (!IsInstalled(PrintOptions.PrinterName))
                    throw new PrintException("Invalid printer specified.");
                document.PrinterSettings.PrinterName = PrintOptions.PrinterName;
            }
            if (!document.PrinterSettings.IsValid)
                throw new PrintException("Invalid printer specified.");
            document.DocumentName = Path.GetFileName(FileName);
            document.PrinterSettings.Copies = (short)Math.Max(1, copies);
            document.PrinterSettings.Collate = collated;
            string[] lines = ToText().Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            int page = Math.Max(1, startPage), next = -1;
            Font font = new Font(FontFamily.GenericSansSerif, 10);
            document.PrintPage += delegate (object sender, PrintPageEventArgs e)
            {
                float lineHeight = font.GetHeight(e.Graphics);
                int linesPerPage = Math.Max(1, (int)(e.MarginBounds.Height / lineHeight));
                if (next < 0)
                    next = Math.Min(lines.Length, (page - 1) * linesPerPage);
                for (int i = 0; i < linesPerPage && next < lines.Length; i++, next++)
                    e.Graphics.DrawString(lines[next], font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + i * lineHeight);
                e.HasMorePages = next < lines.Length && (endPage == 0 || page < endPage);
                page++;
            };
            document.EndPrint += delegate { font.Dispose(); };
            return document;
        }

        private static bool IsInstalled(string printerName)
        {
            foreach (string installed in PrinterSettings.InstalledPrinters)
            {
                if (installed == printerName)
                    return true;
            }
            return false;
        }

        /// <summary>The report's file name, parameters and formulas, one to a line.</summary>
        internal string ToText()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("Report: " + Path.GetFileName(FileName));
            text.AppendLine("Parameters:");
            foreach (ParameterFieldDefinition field in DataDefinition.ParameterFields)
                text.AppendLine("    " + field.Name + " = " + field.Value);
            text.AppendLine("Formulas:");
            foreach (FormulaFieldDefinition formula in DataDefinition.FormulaFields)
                text.AppendLine("    " + formula.Name + " = " + formula.Text);
            return text.ToString().TrimEnd();
        }
    }

    /// <summary>Base of the typed report classes that the report designer generates.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
        public virtual string ResourceName { get; set; }
    }

    public class Database
    {
        public Database()
        {
            Tables = new List<Table>();
        }

        public List<Table> Tables { get; private set; }
    }

    public class Table
    {
        public Table()
        {
            LogOnInfo = new TableLogOnInfo();
        }

        /// <summary>The log-on info last applied.</summary>
        public TableLogOnInfo LogOnInfo { get; private set; }

        public void ApplyLogOnInfo(TableLogOnInfo logonInfo)
        {
            LogOnInfo = logonInfo;
        }
    }

    public class DataDefinition
    {
        public DataDefinition()
        {
            FormulaFields = new FormulaFieldDefinitions();
            ParameterFields = new List<ParameterFieldDefinition>();
        }

        public FormulaFieldDefinitions FormulaFields { get; private set; }
        public List<ParameterFieldDefinition> ParameterFields { get; private set; }
    }

    public class FormulaFieldDefinitions : IEnumerable<FormulaFieldDefinition>
    {
        private readonly List<FormulaFieldDefinition> formulas = new List<FormulaFieldDefinition>();

        /// <summary>The formula of that name, made empty on first use (the file is not read).</summary>
        public FormulaFieldDefinition this[string fieldName]
        {
            get
            {
                foreach (FormulaFieldDefinition formula in formulas)
                {
                    if (formula.Name == fieldName)
                        return formula;
                }
                FormulaFieldDefinition added = new FormulaFieldDefinition(fieldName);
                formulas.Add(added);
                return added;
            }
        }

        public IEnumerator<FormulaFieldDefinition> GetEnumerator() { return formulas.GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return formulas.GetEnumerator(); }
    }

    public class FormulaFieldDefinition
    {
        internal FormulaFieldDefinition(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public string Text { get; set; }
    }

    public class ParameterFieldDefinition : IParameterField
    {
        internal ParameterFieldDefinition(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; internal set; }
    }

    public class ReportDefinition
    {
        public ReportDefinition()
        {
            Sections = new List<Section>();
        }

        public List<Section> Sections { get; private set; }
    }

    public class Section
    {
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
    }

    public class LoadSaveReportException : Exception
    {
        public LoadSaveReportException(string message) : base(message) { }
    }

    public class PrintException : Exception
    {
        public PrintException(string message) : base(message) { }
    }
}
