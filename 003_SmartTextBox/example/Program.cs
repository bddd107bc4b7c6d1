/*
 * Shows a demo form with three labelled SmartTextBox rows and runs it: one box set to NumericBox,
 * one to UsedForCoding with MaxLength 6, and one with DefaultText "0".
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartTextBoxExample
{
    /// <summary>
    /// A form with the three kinds of box: type in each and press Enter to move on.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "SmartTextBox", ClientSize = new Size(320, 130) };
            AddRow(form, 0, "Quantity (digits only):", new SmartTextBox.SmartTextBox { NumericBox = true });
            AddRow(form, 1, "Code (padded to 6):", new SmartTextBox.SmartTextBox { UsedForCoding = true, MaxLength = 6 });
            AddRow(form, 2, "Discount (default 0):", new SmartTextBox.SmartTextBox { DefaultText = "0" });
            Application.Run(form);
        }

        static void AddRow(Form form, int row, string caption, SmartTextBox.SmartTextBox box)
        {
            form.Controls.Add(new Label { Text = caption, Location = new Point(10, 14 + row * 36), AutoSize = true });
            // Rows are 36 pixels apart, and each label sits 4 pixels below its box's top (row 1
            // puts the label at y 50 and the box at 46). TabIndex follows the row, so Tab moves
            // from top to bottom.
            box.Location = new Point(170, 10 + row * 36);
            box.TabIndex = row;
            form.Controls.Add(box);
        }
    }
}
