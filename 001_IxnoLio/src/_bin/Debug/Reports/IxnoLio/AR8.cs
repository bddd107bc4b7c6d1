/*
 * Typed Crystal Reports wrapper for the embedded report `AR8.rpt`. It exposes the report's five
 * sections and four parameter fields by fixed index, so callers can set account and date ranges by
 * name. It also fixes the resource names the engine uses to load the layout.
 */
namespace IxnoLio.bin.Debug.Reports.IxnoLio
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class AR8 : ReportClass
    {
        public AR8()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                // Sections are reached by position, so `Section1` to `Section5` must match the
                // order in the report layout.
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FAccountID
        {
            get
            {
                // Parameter indexes do not follow the order of the properties. The report stores
                // FAccountID at index 0, TAccountID at 1, FDate at 2 and TDate at 3.
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FDate
        {
            get
            {
                // Index 2, not 1. This property is declared second, but the report definition
                // lists the date after both account parameters.
                return base.DataDefinition.ParameterFields[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_TAccountID
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TDate
        {
            get
            {
                return base.DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// The getter always returns `true`, and the setter ignores any assigned value.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                // The full manifest name the engine uses to find the embedded `.rpt`. It must
                // match the resource's namespace path, or the report will not load. Assignments
                // are ignored.
                return "IxnoLio.bin.Debug.Reports.IxnoLio.AR8.rpt";
            }
            set
            {
            }
        }

        public override string ResourceName
        {
            get
            {
                // Short resource name, fixed the same way. Assignments are ignored.
                return "AR8.rpt";
            }
            set
            {
            }
        }
    }
}
