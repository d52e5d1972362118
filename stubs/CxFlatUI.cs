// Stand-in for the CxFlatUI library's round button and slider bar (not served by any package registry): only the members Client.GIS uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CxFlatUI
{
    /// <summary>Button style.</summary>
    public enum ButtonType
    {
        排序
    }

    /// <summary>A flat button that draws its text in TextColor.</summary>
    public class CxFlatRoundButton : Button
    {
        /// <summary>Button style.</summary>
        public ButtonType ButtonType { get; set; }

        /// <summary>Colour of the text.</summary>
        public Color TextColor { get; set; } = Color.White;

        /// <summary>Fills the button in the theme blue and draws the text centred.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(Color.FromArgb(64, 158, 255)))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, TextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A slider bar that shows a value between MinValue and MaxValue.</summary>
    public class CxFlatSliderBar : Control
    {
        private int value;

        /// <summary>Lowest value.</summary>
        public int MinValue { get; set; }

        /// <summary>Highest value.</summary>
        public int MaxValue { get; set; } = 100;

        /// <summary>Current value; setting it redraws the bar.</summary>
        public int Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        /// <summary>Whether the value text is drawn.</summary>
        public bool ShowValue { get; set; }

        /// <summary>Colour of the filled part.</summary>
        public Color ThemeColor { get; set; } = Color.FromArgb(64, 158, 255);

        /// <summary>Creates the slider bar.</summary>
        public CxFlatSliderBar()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>Draws the track, the filled part and the value text.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int range = MaxValue - MinValue;
            double part = range == 0 ? 0 : Math.Max(0, Math.Min(1, (double)(Value - MinValue) / range));
            int y = Height / 2 - 2;
            e.Graphics.FillRectangle(Brushes.LightGray, 0, y, Width, 4);
            using (var brush = new SolidBrush(ThemeColor))
            {
                e.Graphics.FillRectangle(brush, 0, y, (int)(Width * part), 4);
            }
            if (ShowValue)
            {
                TextRenderer.DrawText(e.Graphics, Value.ToString(), Font, ClientRectangle, ForeColor,
                    TextFormatFlags.Right | TextFormatFlags.Top);
            }
        }
    }
}
