using System;
using System.Globalization;
using System.Windows.Forms;

namespace IxnoLio
{
    /// <summary>
    /// The Miladi half of a date pair (see CustomMaskedTextBox). Every change of its date writes
    /// the same day, as Hijri dd/MM/yyyy, into the linked box, so a form that only sets Value (a
    /// new record gets DateTime.Now) also gets its Hijri date.
    /// </summary>
    public class CustomDateTimePicker : DateTimePicker
    {
        /// <summary>
        /// The Hijri box that follows this picker. It is filled with the current date as soon as
        /// it is linked.
        /// </summary>
        private CustomMaskedTextBox oSubDate;
        public CustomMaskedTextBox SubDate
        {
            get { return this.oSubDate; }
            set { this.oSubDate = value; this.WriteSubDate(); }
        }

        public CustomDateTimePicker()
        {
            this.CustomFormat = "dd/MM/yyyy";

            // The Hijri box can only show days that the Um Al-Qura calendar of ConvertToHijri
            // covers, so the picker offers no others.
            UmAlQuraCalendar HijriCal = new UmAlQuraCalendar();
            this.MinDate = HijriCal.MinSupportedDateTime;
            this.MaxDate = HijriCal.MaxSupportedDateTime;
        }

        /// <summary>
        /// The forms set this with the date text read from the database, written by the current
        /// culture (for example "05/03/2024 12:00:00 ص"), so the text is read as a date of that
        /// culture and not against CustomFormat. Empty text means today.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (value == null || value.Trim() == "") { this.Value = DateTime.Now; }
                else { this.Value = DateTime.Parse(value, CultureInfo.CurrentCulture); }
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            this.WriteSubDate();
        }

        /// <summary>
        /// Writes the picker's day into the Hijri box, unless the box itself is moving the picker.
        /// </summary>
        private void WriteSubDate()
        {
            if (this.oSubDate == null || this.oSubDate.bSyncing) { return; }

            this.oSubDate.bSyncing = true;
            try
            {
                this.oSubDate.Text = clsMain.ConvertToHijri(this.Value);
            }
            finally
            {
                this.oSubDate.bSyncing = false;
            }
        }
    }
}
