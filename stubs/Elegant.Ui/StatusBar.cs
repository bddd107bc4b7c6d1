// Stand-in for the status bar and the form skinner of the commercial Elegant.Ui library (not to
// be had), as MDI_MainForm's designer code uses them, written from that code on plain WinForms
// controls. The StatusBar is a strip (docked at the bottom by the designer) that holds its
// notifications area and its controls area with their panes, each docked as the designer says.
// FormFrameSkinner keeps its form and changes nothing about it.
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    public class StatusBar : Control
    {
        public StatusBar()
        {
            BackColor = Color.FromArgb(191, 213, 238);
        }

        public string Id { get; set; }
        public StatusBarControlsArea ControlsArea { get; set; }
        public StatusBarNotificationsArea NotificationsArea { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
        }
    }

    public class StatusBarNotificationsArea : Control
    {
        public string Id { get; set; }
    }

    public class StatusBarControlsArea : Control
    {
        public string Id { get; set; }
    }

    public class StatusBarPane : Control
    {
        public string Id { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 3, 0, Height - 4);
        }
    }

    public class FormFrameSkinner
    {
        public Form Form { get; set; }
    }
}
