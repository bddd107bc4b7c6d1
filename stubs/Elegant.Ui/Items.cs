// Stand-in for the ribbon items of the commercial Elegant.Ui library (not to be had): Button,
// DropDown, PopupMenu, Separator and their images and screen tips, as MDI_MainForm's designer
// code uses them, written from that code on plain WinForms controls. A Button shows its text and
// its image when it has one (there is no art, so images are mostly null) and raises Click. A
// DropDown opens its PopupMenu below itself as a WinForms menu listing the popup's items; a
// nested DropDown's item there opens that DropDown's popup in the same place (not as a submenu:
// Mono's menus can stay open for good after a submenu was shown). Screen tips are kept, unshown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    public enum SeparatorOrientation { Vertical, Horizontal }

    public enum PopupPlacementMode { BelowControl, BelowRibbonRegion }

    public class Button : System.Windows.Forms.Button
    {
        private const int RowHeight = 22;
        private bool? large;

        public Button()
        {
            LargeImages = new ControlImages();
            SmallImages = new ControlImages();
            ScreenTip = new ScreenTip();
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 226, 150);
            UseVisualStyleBackColor = false;
        }

        public string Id { get; set; }
        public ControlImages LargeImages { get; private set; }
        public ControlImages SmallImages { get; private set; }
        public ScreenTip ScreenTip { get; private set; }

        /// <summary>
        /// The size of the button in a ribbon group whose items have the given height to share. A
        /// button that the designer made tall is a large one: as high as that room, its image
        /// above its text, which wraps onto two lines. Any other is one row high.
        /// </summary>
        internal virtual Size Measure(int room)
        {
            if (large == null)
                large = Height >= 40;
            Size text = TextRenderer.MeasureText(Text, Font);
            Image = large.Value ? LargeImages.FirstImage : SmallImages.FirstImage;
            if (large.Value)
            {
                int longestWord = 0;
                foreach (string word in Text.Split(' '))
                    longestWord = Math.Max(longestWord, TextRenderer.MeasureText(word, Font).Width);
                TextImageRelation = TextImageRelation.ImageAboveText;
                int width = Math.Max(longestWord, text.Width / 2) + 12;
                return new Size(Math.Max(40, Image == null ? width : Math.Max(width, Image.Width + 8)), room);
            }
            TextImageRelation = TextImageRelation.ImageBeforeText;
            return new Size(text.Width + 12 + (Image == null ? 0 : Image.Width + 4), RowHeight);
        }

        internal void RaiseClick()
        {
            OnClick(EventArgs.Empty);
        }
    }

    public class DropDown : Button
    {
        private const int ArrowWidth = 10;

        public PopupMenu Popup { get; set; }
        public bool TogglePopupByClickWhenOpen { get; set; }

        /// <summary>Where the popup opens when this DropDown is an item of another's popup.</summary>
        internal Control PopupAnchor;

        internal override Size Measure(int room)
        {
            Size size = base.Measure(room);
            size.Width += ArrowWidth;
            return size;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Popup != null)
                Popup.Show(Parent == null && PopupAnchor != null ? PopupAnchor : this);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = RightToLeft == RightToLeft.Yes ? 3 : Width - ArrowWidth + 1, y = Height / 2 - 2;
            pevent.Graphics.FillPolygon(SystemBrushes.ControlText, new Point[] {
                new Point(x, y), new Point(x + 6, y), new Point(x + 3, y + 4) });
        }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu;

        public PopupMenu()
        {
            Items = new List<Control>();
        }

        public List<Control> Items { get; private set; }
        public PopupPlacementMode PlacementMode { get; set; }
        public Size Size { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }

        /// <summary>
        /// Opens the menu below the control, listing the items as they are now. A nested
        /// DropDown's item opens that DropDown's popup below the same control in its turn.
        /// </summary>
        internal void Show(Control control)
        {
            if (menu == null)
                menu = new ContextMenuStrip();
            menu.Items.Clear();
            menu.RightToLeft = control.RightToLeft;
            menu.Font = control.Font;
            foreach (Control item in Items)
            {
                if (item is Separator)
                {
                    menu.Items.Add(new ToolStripSeparator());
                    continue;
                }
                Button button = (Button)item;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(button.Text, button.SmallImages.FirstImage);
                menuItem.Enabled = button.Enabled;
                DropDown dropDown = button as DropDown;
                if (dropDown != null && dropDown.Popup != null)
                {
                    menuItem.ShortcutKeyDisplayString = "\u25BE";
                    dropDown.PopupAnchor = control;
                }
                // Raised once this menu has closed.
                menuItem.Click += delegate { control.BeginInvoke(new MethodInvoker(button.RaiseClick)); };
                menu.Items.Add(menuItem);
            }
            if (control.RightToLeft == RightToLeft.Yes)
                menu.Show(control, new Point(control.Width, control.Height), ToolStripDropDownDirection.BelowLeft);
            else
                menu.Show(control, new Point(0, control.Height), ToolStripDropDownDirection.BelowRight);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && menu != null)
                menu.Dispose();
            base.Dispose(disposing);
        }
    }

    public class Separator : Control
    {
        public string Id { get; set; }
        public SeparatorOrientation Orientation { get; set; }

        /// <summary>Only a group's separators are drawn (a popup's become menu separators): a vertical line.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, Width / 2, 2, Width / 2, Height - 3);
        }
    }

    public class ControlImages
    {
        public ControlImages()
        {
            Images = new List<ControlImage>();
        }

        public List<ControlImage> Images { get; private set; }

        internal Image FirstImage
        {
            get
            {
                foreach (ControlImage image in Images)
                {
                    if (image.Image != null)
                        return image.Image;
                }
                return null;
            }
        }
    }

    public class ControlImage
    {
        public ControlImage(string name, Image image)
        {
            Name = name;
            Image = image;
        }

        public string Name { get; private set; }
        public Image Image { get; private set; }
    }

    public class ScreenTip
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
    }
}
