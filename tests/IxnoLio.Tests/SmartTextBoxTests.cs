/*
 * Tests SmartTextBox on a bare form holding two boxes, with no database fixture, though each body
 * still runs on the shared GUI thread through Gui.Run. The tests cover the yellow highlight and
 * text selection on entry, Enter moving on only while NextNavigate is set, and the numeric key
 * filter. They also cover zero-padding a code on leave and filling an empty box with its
 * DefaultText.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace IxnoLio.Tests
{
    public class SmartTextBoxTests
    {
        static Form NewForm(out SmartTextBox.SmartTextBox first, out SmartTextBox.SmartTextBox second)
        {
            var form = new Form();
            // TabIndex 0 and 1 make the second box the next control after the first, which is
            // where Enter is expected to move focus.
            first = new SmartTextBox.SmartTextBox { Location = new Point(10, 10), TabIndex = 0 };
            second = new SmartTextBox.SmartTextBox { Location = new Point(10, 40), TabIndex = 1 };
            form.Controls.Add(first);
            form.Controls.Add(second);
            form.Show();
            // The form is activated and the loop pumped so that later Focus calls take effect and
            // focus events are delivered.
            form.Activate();
            Gui.Pump();
            return form;
        }

        [Fact]
        public void EnteringHighlightsTheBoxAndSelectsItsText()
        {
            Gui.Run(() =>
            {
                using (var form = NewForm(out var first, out var second))
                {
                    second.Text = "12345";
                    second.Focus();
                    // Focus events are queued, so the checks come only after a pump.
                    Gui.Pump();
                    Assert.Equal(Color.Yellow, second.BackColor);
                    Assert.Equal("12345", second.SelectedText);
                }
            });
        }

        [Fact]
        public void EnterMovesToTheNextControlOnlyWhileNextNavigateIsOn()
        {
            Gui.Run(() =>
            {
                using (var form = NewForm(out var first, out var second))
                {
                    first.Focus();
                    first.NextNavigate = false;
                    Gui.Raise(first, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                    Gui.Pump();
                    // With NextNavigate off, Enter must leave focus where it is.
                    Assert.True(first.Focused, "first lost focus");

                    first.NextNavigate = true;
                    Gui.Raise(first, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                    Gui.Pump();
                    Assert.True(second.Focused, "second not focused; first=" + first.Focused + " active=" + Form.ActiveForm);
                }
            });
        }

        [Fact]
        public void NumericBoxLetsOnlyDigitsSignDotAndBackspaceThrough()
        {
            Gui.Run(() =>
            {
                using (var form = NewForm(out var first, out var second))
                {
                    first.NumericBox = true;
                    foreach (char key in "0123456789-.\b")
                    {
                        var press = new KeyPressEventArgs(key);
                        Gui.Raise(first, "OnKeyPress", press);
                        // A key is let through when Handled stays false; the message gives the
                        // code, since backspace does not print.
                        Assert.False(press.Handled, "refused " + (int)key);
                    }
                    // A letter, a space, a capital letter, a comma and a plus sign must all be
                    // refused by setting Handled.
                    foreach (char key in "a Z,+")
                    {
                        var press = new KeyPressEventArgs(key);
                        Gui.Raise(first, "OnKeyPress", press);
                        Assert.True(press.Handled, "let through " + key);
                    }
                }
            });
        }

        [Fact]
        public void LeavingPadsACodeAndFillsAnEmptyBoxWithItsDefault()
        {
            Gui.Run(() =>
            {
                using (var form = NewForm(out var first, out var second))
                {
                    first.UsedForCoding = true;
                    first.MaxLength = 6;
                    first.Text = "42";
                    second.DefaultText = "0";
                    void LeaveFirst()
                    {
                        first.Focus();
                        Gui.Pump();
                        second.Focus();
                        Gui.Pump();
                    }
                    LeaveFirst();
                    // With UsedForCoding and MaxLength 6, leaving pads "42" with zeros to the full
                    // length, "000042", and the back colour returns to white.
                    Assert.Equal("000042", first.Text);
                    Assert.Equal(Color.White, first.BackColor);

                    // with the TextBox's own MaxLength, leaving again keeps the code
                    first.MaxLength = new TextBox().MaxLength;
                    LeaveFirst();
                    // The first leave may change the text, so only the second leave is compared
                    // against it.
                    string code = first.Text;
                    LeaveFirst();
                    Assert.Equal(code, first.Text);

                    // A box holding only spaces counts as empty. Focus was on the second box, so
                    // moving it to the first makes the second leave and take its default "0".
                    second.Text = "  ";
                    first.Focus();
                    Gui.Pump();
                    Assert.Equal("0", second.Text);
                }
            });
        }
    }
}
