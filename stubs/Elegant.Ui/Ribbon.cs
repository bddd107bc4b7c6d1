// Stand-in for the ribbon of the commercial Elegant.Ui library (not to be had): Ribbon,
// RibbonTabPage and RibbonGroup as MDI_MainForm's designer code builds them, written from that
// code on plain WinForms controls. The Ribbon draws its pages' tabs and shows the current page;
// a page lays out its groups side by side; a group stacks its items in columns (FlowDirection
// TopDown) above its caption. All of it is mirrored when RightToLeft is Yes. Settings that only
// shape the real library's looks (application button, quick access toolbar) are kept, unused.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>
    /// RibbonTabPageCollection.AddRange is where pages come in: it adds them as child controls of
    /// the Ribbon and has the Ribbon show one page and hide the rest. The Ribbon works out each
    /// tab's place from the tab texts on every paint and mouse press, so a click on a tab sets
    /// CurrentTabPage, which repaints. When a page lays itself out, it asks each RibbonGroup to
    /// Arrange for the page height less six pixels and gives the group the width it returns.
    /// Arrange sizes each Button through the Button's Measure, gives a separator a fixed size, and
    /// takes any other control's size as it stands.
    /// </summary>
    public enum RibbonApplicationButtonStyle { Office2007 }

    public enum QuickAccessToolbarPlacementMode { BelowRibbonRegion }

    public class Ribbon : Control, ISupportInitialize
    {
        private const int TabHeight = 24;
        private RibbonTabPage currentTabPage;

        public Ribbon()
        {
            TabPages = new RibbonTabPageCollection(this);
            BackColor = Color.FromArgb(191, 213, 238);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string Id { get; set; }
        public string ApplicationButtonAccessibleDescription { get; set; }
        public string ApplicationButtonAccessibleName { get; set; }
        public string HelpButtonAccessibleDescription { get; set; }
        public string HelpButtonAccessibleName { get; set; }
        public string MinimizeButtonAccessibleDescription { get; set; }
        public string MinimizeButtonAccessibleName { get; set; }
        public bool ApplicationButtonAnimationEnabled { get; set; }
        public RibbonApplicationButtonStyle ApplicationButtonStyle { get; set; }
        public QuickAccessToolbarPlacementMode QuickAccessToolbarPlacementMode { get; set; }
        public RibbonTabPageCollection TabPages { get; private set; }

        /// <summary>The page shown under the tabs; the first page when none was chosen.</summary>
        public RibbonTabPage CurrentTabPage
        {
            get { return currentTabPage; }
            set
            {
                currentTabPage = value;
                ShowCurrentTabPage();
            }
        }

        internal void ShowCurrentTabPage()
        {
            if (currentTabPage == null && TabPages.Count > 0)
                currentTabPage = TabPages[0];
            foreach (RibbonTabPage page in TabPages)
                page.Visible = page == currentTabPage;
            Invalidate();
        }

        /// <summary>What is left under the tabs: the current page is docked to fill it.</summary>
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, TabHeight, Width, Math.Max(0, Height - TabHeight)); }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        private Rectangle TabBounds(int index)
        {
            int x = 4;
            for (int i = 0; ; i++)
            {
                int width = TextRenderer.MeasureText(TabPages[i].Text, Font).Width + 20;
                if (i == index)
                {
                    Rectangle tab = new Rectangle(x, 3, width, TabHeight - 3);
                    if (RightToLeft == RightToLeft.Yes)
                        tab.X = Width - tab.Right;
                    return tab;
                }
                x += width + 2;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            if (RightToLeft == RightToLeft.Yes)
                flags |= TextFormatFlags.RightToLeft;
            for (int i = 0; i < TabPages.Count; i++)
            {
                Rectangle tab = TabBounds(i);
                if (TabPages[i] == currentTabPage)
                {
                    using (SolidBrush brush = new SolidBrush(currentTabPage.BackColor))
                        e.Graphics.FillRectangle(brush, tab.X, tab.Y, tab.Width, tab.Height + 1);
                    e.Graphics.DrawLines(SystemPens.ControlDark, new Point[] {
                        new Point(tab.Left, tab.Bottom), new Point(tab.Left, tab.Top),
                        new Point(tab.Right, tab.Top), new Point(tab.Right, tab.Bottom) });
                }
                TextRenderer.DrawText(e.Graphics, TabPages[i].Text, Font, tab, ForeColor, flags);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (TabBounds(i).Contains(e.Location))
                    CurrentTabPage = TabPages[i];
            }
        }
    }

    public class RibbonTabPageCollection : IEnumerable<RibbonTabPage>
    {
        private readonly Ribbon ribbon;
        private readonly List<RibbonTabPage> pages = new List<RibbonTabPage>();

        internal RibbonTabPageCollection(Ribbon ribbon)
        {
            this.ribbon = ribbon;
        }

        public int Count { get { return pages.Count; } }

        public RibbonTabPage this[int index] { get { return pages[index]; } }

        public void AddRange(RibbonTabPage[] tabPages)
        {
            pages.AddRange(tabPages);
            ribbon.Controls.AddRange(tabPages);
            ribbon.ShowCurrentTabPage();
        }

        public IEnumerator<RibbonTabPage> GetEnumerator() { return pages.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return pages.GetEnumerator(); }
    }

    public class RibbonTabPage : Control, ISupportInitialize
    {
        public RibbonTabPage()
        {
            BackColor = Color.FromArgb(223, 234, 247);
        }

        public string Id { get; set; }
        public string KeyTip { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        /// <summary>Puts the groups side by side, in the order they were added, each as wide as it needs.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = 3;
            foreach (Control control in Controls)
            {
                RibbonGroup group = control as RibbonGroup;
                if (group == null)
                    continue;
                int width = group.Arrange(Height - 6);
                group.SetBounds(RightToLeft == RightToLeft.Yes ? Width - x - width : x, 3, width, Height - 6);
                x += width + 3;
            }
        }
    }

    public class RibbonGroup : Control, ISupportInitialize
    {
        private const int CaptionHeight = 18;

        public RibbonGroup()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string Id { get; set; }
        public FlowDirection FlowDirection { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        /// <summary>
        /// Places the items for a group of the given height and returns the width it needs: the
        /// items fill a column and go on in the next (every group is TopDown); a separator stands
        /// between two columns.
        /// </summary>
        internal int Arrange(int height)
        {
            int top = 3, room = height - CaptionHeight - 6;
            int x = 4, y = top, columnWidth = 0;
            List<Rectangle> places = new List<Rectangle>();
            foreach (Control item in Controls)
            {
                Button button = item as Button;
                Size size = item is Separator ? new Size(6, room) : button != null ? button.Measure(room) : item.Size;
                if (y > top && (item is Separator || y + size.Height > top + room))
                {
                    x += columnWidth + 2;
                    y = top;
                    columnWidth = 0;
                }
                places.Add(new Rectangle(x, y, size.Width, size.Height));
                y = item is Separator ? top + room + 1 : y + size.Height;
                columnWidth = Math.Max(columnWidth, size.Width);
            }
            int width = Math.Max(x + columnWidth + 4, TextRenderer.MeasureText(Text, Font).Width + 12);
            for (int i = 0; i < places.Count; i++)
            {
                Rectangle place = places[i];
                if (RightToLeft == RightToLeft.Yes)
                    place.X = width - place.Right;
                Controls[i].Bounds = place;
            }
            return width;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle caption = new Rectangle(1, Height - CaptionHeight - 1, Width - 2, CaptionHeight);
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(193, 217, 241)))
                e.Graphics.FillRectangle(brush, caption);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            if (RightToLeft == RightToLeft.Yes)
                flags |= TextFormatFlags.RightToLeft;
            TextRenderer.DrawText(e.Graphics, Text, Font, caption, ForeColor, flags);
        }
    }
}
