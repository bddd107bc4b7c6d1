/*
 * Extends the WinForms TextBox with data-entry behaviour wired up in InitializeComponent. Entering
 * the box turns it yellow and selects its text, and Enter moves focus to the next control.
 * NumericBox limits typed characters to digits, minus, dot and Backspace. Leaving the box
 * zero-pads coded values, fills in DefaultText when the box is empty and turns the back color
 * white. The handlers read UsedForCoding, NumericBox and NextNavigate at the moment each event
 * fires.
 */
namespace SmartTextBox
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Microsoft.VisualBasic;

	public class SmartTextBox : TextBox
	{
		//Required designer variable.
        private IContainer components = null;

        private bool isCode;

		public bool UsedForCoding
		{
			get
			{
				return this.isCode;
			}
			set
			{
				this.isCode = value;
                // Invalidate only requests a repaint; the flag itself takes effect at the next key
                // or focus event.
                this.Invalidate();
			}
		}

        private bool IsNumberText;

        public bool NumericBox
		{
			get
			{
				return this.IsNumberText;
			}
			set
			{
				this.IsNumberText = value;
                this.Invalidate();
			}
		}

        private string strDefaultText;

		public string DefaultText
		{
			get
			{
				return this.strDefaultText;
			}
			set
			{
				this.strDefaultText = value;
                this.Invalidate();
			}
		}

        private bool isNextNavigate;

        public bool NextNavigate
        {
            get
            {
                return this.isNextNavigate;
            }
            set
            {
                this.isNextNavigate = value;
                this.Invalidate();
            }
        }
		
		public SmartTextBox() :
			base()
		{
            this.InitializeComponent();
            // Enter-to-next navigation is on by default; callers turn it off by setting
            // NextNavigate to false.
            this.NextNavigate = true;
        }

        // Clean up any resources being used.
        protected override void Dispose( bool disposing )
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Enter += new System.EventHandler(this.SmartTextBox_Enter);
            this.KeyDown += new KeyEventHandler(this.SmartTextBox_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.SmartTextBox_KeyPress);
            this.KeyUp += new KeyEventHandler(this.SmartTextBox_KeyUp);
            this.Leave += new System.EventHandler(this.SmartTextBox_Leave);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Read-only boxes keep their color, and any existing text is selected as a whole so that
        /// typing replaces it.
        /// </summary>
        public void SmartTextBox_Enter(object sender, EventArgs e)
        {
            if (this.ReadOnly == false)
            {
                this.BackColor = System.Drawing.Color.Yellow;
            }
            if (this.Text.Length > 0)
            {
                this.SelectionStart = 0;
                this.SelectionLength = this.Text.Length;
            }
        }

        public void MoveNext()
        {
            // SendKeys sends a Tab keystroke to the active window, so focus moves to the next
            // control in tab order as if the user had pressed Tab.
            SendKeys.Send("{TAB}");
        }

        public void SetDefault()
        {
            // A null or all-blank DefaultText leaves the current text untouched.
            if (DefaultText != null && DefaultText.Trim() != "")
            {
                this.Text = DefaultText;
            }
        }

        private string strLeft(string strValue, int strLength)
        {
            if (strValue.Length >= strLength)
            {
                return strValue.Substring(0, strLength);
            }
            else
            {
                return strValue;
            }
        }

        /// <summary>
        /// Returns the last strLength characters, or the whole string when it is shorter; for
        /// example, strRight("abc", 5) gives "abc".
        /// </summary>
        private string strRight(string strValue, int strLength)
        {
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
        }

        /// <summary>
        /// Prepends twenty zeros and keeps the rightmost strLen characters; for example,
        /// BuildID("42", 6) gives "000042". At most twenty zeros can be added, and a value longer
        /// than strLen keeps only its last strLen characters.
        /// </summary>
        private string BuildID(string strVal, int strLen)
        {
            string strSpace = new string(char.Parse(" "), 20);
            return strRight(strSpace.Replace(" ", "0") + strVal, strLen);
        }

        public void SmartTextBox_KeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 13 is Enter; marking it handled stops the TextBox acting on it, while
            // KeyDown still handles the navigation.
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
            }
			
            if (NumericBox == true)
            {
                // Each key is judged alone, by its character code.
                switch (Strings.Asc(e.KeyChar))
                {
                    case 8: //Backspace
                    case 45: //-
                    case 46: //.
                    // 48 to 57 are the codes of the digits 0 to 9.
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
                        break;
                    default: 
                        e.Handled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// With UsedForCoding on and MaxLength 6, leaving a box that holds "12" turns it into
        /// "000012"; with the default MaxLength, a 25-character code stays as it is.
        /// </summary>
        public void SmartTextBox_Leave(object sender, System.EventArgs e)
        {
            if (UsedForCoding == true)
            {
                if (this.Text.Trim() != "")
                {
                    // Padding to MaxLength, capped at the 20-zero pad or the text's length so that
                    // leaving again keeps the code, runs only when the box holds text, so an empty
                    // coded box stays empty and can still pick up DefaultText below.
                    this.Text = BuildID(this.Text, Math.Min(this.MaxLength, Math.Max(20, this.Text.Length)));
                }
            }
            // Runs after the padding step, so a DefaultText placed here is not padded until the
            // box is left again.
            if ((DefaultText != null) & this.Text.Trim() == "")
            {
                this.Text = DefaultText;
            }
            if (this.ReadOnly == false)
            {
                this.BackColor = Color.White;
            }
        }

        public void AboutMe()
        {
            string strInfo;
            strInfo = "Developed By:\n\n" +
                     "          Eng. Sample Developer\n\n" +
                     "                 * developer@contact.example\n" +
                     "                 * +0 0000 000 00 00\n" +
                     "                 * MCP - MCTS - MCPD - MCITP - MCT";
            MessageBox.Show(strInfo, "About", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public void SmartTextBox_KeyDown(Object sender, KeyEventArgs e)
        {
            // Uses the non-short-circuit &, so both tests run on every key; focus moves only when
            // the key is Enter and NextNavigate is true.
            if (e.KeyCode == Keys.Enter & NextNavigate == true)
            {
                this.MoveNext();
            }
        }

        private void SmartTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Setting SuppressKeyPress also marks the event as handled.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }
        }
	}
}
