/*
 * A TextBox subclass for data entry whose constructor hooks four events to its own handlers. On
 * focus it turns yellow and selects all text, Return moves focus on with a simulated Tab, and an
 * optional numeric mode drops typed characters that are not digits, period, minus or backspace. An
 * optional coding mode left-pads the text with zeros when focus leaves. The handlers read the
 * UsedForCoding and NumericBox flags at each event, so changing a flag affects the next keystroke
 * or focus change. DefaultText reaches Text only when SetDefault is called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartTextBox
{
    public class SmartTextBox: System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Read in the Leave handler: when true, non-blank text is zero-padded as focus leaves.
        /// </summary>
        private bool isCode = false;
        /// <summary>
        /// Read in the KeyPress handler: when true, typed characters are filtered.
        /// </summary>
        private bool IsNumberText = false;
        private string strDefaultText;
        public void SmartTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Return moves focus; every other key is left to the base TextBox.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                MoveNext();
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run here, since it attaches the Enter, Leave, KeyPress and
        /// KeyDown handlers.
        /// </summary>
        public SmartTextBox(): base()
        {

            //
            // This call is required by the Windows.Forms Designer.
            //
            InitializeComponent();
        }
        public bool UsedForCoding
        {
            get
            {
                return isCode;
            }
            set
            {
                isCode = value;
                // Invalidate only requests a repaint; the new value takes effect at the next
                // handled event.
                Invalidate();
            }
        }
        public bool NumericBox
        {
            get
            {
                return IsNumberText;
            }
            set
            {
                IsNumberText = value;
                Invalidate();
            }
        }
        public string DefaultText
        {
            get
            {
                return strDefaultText;
            }
            set
            {
                strDefaultText = value;
                Invalidate();
            }
        }





        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit Dispose call with a container
            // present, then always lets the base class release the control.
            if (!(disposing == false || components == null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows.Forms Designer
        //It can be modified using the Windows.Forms Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SmartTextBox_KeyDown);
            this.Leave += new System.EventHandler(this.SmartTextBox_Leave);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SmartTextBox_KeyPress);
            this.Enter += new System.EventHandler(this.SmartTextBox_Enter);
            this.ResumeLayout(false);
        }
        public void SmartTextBox_Enter(object sender, System.EventArgs e)
        {
            if (!this.ReadOnly)
            {
                this.BackColor = System.Drawing.Color.Yellow;
            }
            // Selecting the whole text means the first keystroke replaces it. Empty text is
            // skipped.
            if (this.Text.Length > 0)
            {
                this.SelectionStart = 0;
                this.SelectionLength = this.Text.Length;
            }
        }
        public void MoveNext()
        {
            // SendKeys sends the Tab to the active application, so focus moves to the next control
            // in tab order.
            SendKeys.Send("{TAB}");
        }
        public void SetDefault()
        {
            // Null, empty or whitespace-only DefaultText leaves the current Text unchanged.
            if (this.DefaultText != null && (this.DefaultText.Trim() != ""))
            {
                this.Text = this.DefaultText;
            }
        }
        private string strLeft(string strValue, int strLength)
        {
            if ((strValue.Length >= strLength))
            {
                return strValue.Substring(0, strLength);
            }
            else
            {
                return strValue;
            }
        }
        private string strRight(string strValue, int strLength)
        {
            // Text shorter than strLength comes back whole, with no padding.
            if (strValue.Length >= strLength)
            {
                return strValue.Substring(strValue.Length - strLength, strLength);
            }
            else
            {
                return strValue;
            }
        }

        public void BuildMyCode()
        {
            if ((this.UsedForCoding))
            {
            }
        }
        private string BuildID(string strVal, int strLen)
        {
            // Twenty spaces are turned into twenty '0' characters on the next line.
            string iStr = new string(System.Char.Parse(" "), 20);
            // Example: strVal "42", strLen 5 gives 20 zeros plus "42", and the rightmost five
            // characters are "00042". Text longer than strLen is cut from the left.
            return strRight((iStr.Replace(" ", "0") + strVal), strLen);
        }
        public void SmartTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char KeyAscii = e.KeyChar;
            if ((this.NumericBox))
            {
                // Asc gives the character code. 8 is backspace, 46 period, 48 to 57 the digits and
                // 45 minus.
                switch (Microsoft.VisualBasic.Strings.Asc(KeyAscii))
                {
                    case 8:
                    case 46:
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                    case 45:
                        break;
                    default:
                        // Handled set to true drops the character before it reaches the text.
                        e.Handled = true;
                        break;
                }
            }
        }

        public void SmartTextBox_Leave(object sender, System.EventArgs e)
        {
            if (this.UsedForCoding && (this.Text.Trim() != ""))
            {
                // MaxLength is the pad width, capped at the 20-zero pad or the text length, so
                // repeated leaves keep the same value. Blank or whitespace-only text is not
                // padded.
                this.Text = BuildID(this.Text, Math.Min(this.MaxLength, Math.Max(20, this.Text.Length)));
            }
            // Undoes the yellow highlight set on Enter, again skipping read-only boxes.
            if (!this.ReadOnly)
            {
                this.BackColor = System.Drawing.Color.White;
            }
        }
        public void About()
        {
            var strAbout = "" +
            "Developed By:" + "\n" +
            "" + "\n" +
            "          Eng. Calletro Ixdarix" + "\n" +
            "" + "\n" +
            "                 * developer@mail.example" + "\n" +
            "                 * +0 000 000 00 00" + "";
            System.Windows.Forms.MessageBox.Show(strAbout, "About", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

    }
}
