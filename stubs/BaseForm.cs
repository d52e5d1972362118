// Stand-in for the platform's WinForm.UI BaseForm (not served by any package registry): only the members Client.GIS uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinForm.UI.Forms
{
    /// <summary>A form with a coloured title band 35 px high at the top of its client area.</summary>
    public class BaseForm : Form
    {
        private const int BandHeight = 35;
        private Color titleBackColor = Color.FromArgb(64, 158, 255);

        /// <summary>Colour of the title band.</summary>
        public Color TitleBackColor
        {
            get { return titleBackColor; }
            set { titleBackColor = value; Invalidate(); }
        }

        /// <summary>Whether the form's icon is drawn in the band.</summary>
        public bool LogoVisible { get; set; }

        /// <summary>Creates the form.</summary>
        public BaseForm()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>Draws the title band with the icon and text.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var band = new Rectangle(0, 0, ClientSize.Width, BandHeight);
            using (var brush = new SolidBrush(TitleBackColor))
            {
                e.Graphics.FillRectangle(brush, band);
            }
            int left = 10;
            if (LogoVisible && Icon != null)
            {
                e.Graphics.DrawIcon(Icon, new Rectangle(left, (BandHeight - 24) / 2, 24, 24));
                left += 24 + 6;
            }
            var textArea = new Rectangle(left, 0, Math.Max(0, band.Width - left), BandHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, textArea, Color.White,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        /// <summary>Redraws the band when the text changes.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }
    }
}
