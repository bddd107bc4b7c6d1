using System;
using System.Globalization;
using System.Windows.Forms;

namespace IxnoLio
{
    /// <summary>
    /// The Hijri half of a date pair. The forms lay it out beside a CustomDateTimePicker and link
    /// the two both ways (txtDate.MainDate = dtpDate; dtpDate.SubDate = txtDate;). The box takes a
    /// Hijri date as dd/MM/yyyy; the picker holds the same day as a Miladi date.
    /// </summary>
    public class CustomMaskedTextBox : MaskedTextBox
    {
        /// <summary>
        /// The Miladi picker that follows this box. Once a complete, valid Hijri date is typed,
        /// the picker moves to the same day.
        /// </summary>
        private CustomDateTimePicker oMainDate;
        public CustomDateTimePicker MainDate
        {
            get { return this.oMainDate; }
            set { this.oMainDate = value; }
        }

        /// <summary>
        /// True while one half of the pair is writing into the other, so the write does not come
        /// back. The Hijri text of a loaded record is kept as it was saved.
        /// </summary>
        internal bool bSyncing;

        public CustomMaskedTextBox()
        {
            this.Mask = "00/00/0000";
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // ConvertToMilady needs all ten characters. A date it cannot read, or one outside the
            // accepted Hijri years, comes back as MinDate and leaves the picker as it is.
            if (this.oMainDate == null || this.bSyncing || !this.MaskCompleted) { return; }

            string sMilady = clsMain.ConvertToMilady(this.Text);
            if (sMilady == clsMain.MinDate) { return; }

            this.bSyncing = true;
            try
            {
                // ConvertToMilady formats with the current culture, so it is read back the same way.
                this.oMainDate.Value = DateTime.ParseExact(sMilady, "dd/MM/yyyy", CultureInfo.CurrentCulture);
            }
            finally
            {
                this.bSyncing = false;
            }
        }
    }
}
