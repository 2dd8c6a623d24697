// Stand-in for the SplitProgressBar control library: a progress bar control with a top bar
// (and an optional bottom bar) and a text panel showing the top bar's percentage.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SplitProgressBar
{
    /// <summary>Range and value of one bar; raises Changed so the owning control repaints.</summary>
    public class BarClass
    {
        private int barMax = 100, barMin, barStep = 1, barValue;

        public event EventHandler Changed;

        public int BarMax { get { return barMax; } set { barMax = value; OnChanged(); } }
        public int BarMin { get { return barMin; } set { barMin = value; OnChanged(); } }
        public int BarStep { get { return barStep; } set { barStep = value; OnChanged(); } }
        public int BarValue { get { return barValue; } set { barValue = value; OnChanged(); } }

        /// <summary>Filled proportion 0..1; 0 when BarMax == BarMin.</summary>
        internal float Fraction
        {
            get
            {
                if (barMax == barMin) return 0f;
                float f = (barValue - barMin) / (float)(barMax - barMin);
                return Math.Max(0f, Math.Min(1f, f));
            }
        }

        private void OnChanged()
        {
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    /// <summary>Settings of the text panel shown at the right of the bars.</summary>
    public class TextClass
    {
        public string TextLabel { get; set; } = "";
        public bool TextPanelAutoSize { get; set; } = true;
        public int TextPanelWidth { get; set; } = 50;
    }

    public class SplitProgressBar : Control
    {
        private BarClass barTop, barBottom;
        private TextClass panelText = new TextClass();
        private Color barBackColor = SystemColors.Info, barTopColor = Color.Green,
            barBottomColor = Color.DarkGreen, borderColor = Color.Navy,
            textBackColor = SystemColors.Control, textColor = Color.Black;
        private bool gradientBars, syncTopAndBottom;

        public SplitProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BarTop = new BarClass();
            BarBottom = new BarClass { BarMax = 0 };
            Size = new Size(200, 20);
        }

        public BarClass BarTop
        {
            get { return barTop; }
            set { Attach(ref barTop, value); }
        }

        public BarClass BarBottom
        {
            get { return barBottom; }
            set { Attach(ref barBottom, value); }
        }

        public TextClass PanelText
        {
            get { return panelText; }
            set { panelText = value ?? new TextClass(); Invalidate(); }
        }

        public Color BarBackColor { get { return barBackColor; } set { barBackColor = value; Invalidate(); } }
        public Color BarTopColor { get { return barTopColor; } set { barTopColor = value; Invalidate(); } }
        public Color BarBottomColor { get { return barBottomColor; } set { barBottomColor = value; Invalidate(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
        public Color TextBackColor { get { return textBackColor; } set { textBackColor = value; Invalidate(); } }
        public Color TextColor { get { return textColor; } set { textColor = value; Invalidate(); } }
        public bool GradientBars { get { return gradientBars; } set { gradientBars = value; Invalidate(); } }

        /// <summary>When true the bottom bar is drawn with the top bar's proportion.</summary>
        public bool SyncTopAndBottom { get { return syncTopAndBottom; } set { syncTopAndBottom = value; Invalidate(); } }

        private void Attach(ref BarClass field, BarClass value)
        {
            if (field != null) field.Changed -= Bar_Changed;
            field = value ?? new BarClass();
            field.Changed += Bar_Changed;
            Invalidate();
        }

        private void Bar_Changed(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle all = new Rectangle(0, 0, Width - 1, Height - 1);
            if (all.Width <= 0 || all.Height <= 0) return;

            // Text panel (right side): label plus the top bar's percentage.
            string text = ((panelText.TextLabel ?? "") + " " +
                           (int)Math.Round(barTop.Fraction * 100) + "%").Trim();
            int textWidth = panelText.TextPanelAutoSize
                ? (int)g.MeasureString(text, Font).Width + 8
                : panelText.TextPanelWidth;
            textWidth = Math.Max(0, Math.Min(textWidth, all.Width / 2));

            Rectangle bars = new Rectangle(all.X, all.Y, all.Width - textWidth, all.Height);
            Rectangle textRect = new Rectangle(bars.Right, all.Y, textWidth, all.Height);

            using (Brush b = new SolidBrush(barBackColor)) g.FillRectangle(b, bars);

            // The bottom bar is only drawn when it has a range of its own.
            bool twoBars = barBottom.BarMax != barBottom.BarMin;
            if (twoBars)
            {
                int half = bars.Height / 2;
                FillBar(g, new Rectangle(bars.X, bars.Y, bars.Width, half), barTop.Fraction, barTopColor);
                float bottom = syncTopAndBottom ? barTop.Fraction : barBottom.Fraction;
                FillBar(g, new Rectangle(bars.X, bars.Y + half, bars.Width, bars.Height - half), bottom, barBottomColor);
            }
            else
            {
                FillBar(g, bars, barTop.Fraction, barTopColor);
            }

            if (textWidth > 0)
            {
                using (Brush b = new SolidBrush(textBackColor)) g.FillRectangle(b, textRect);
                TextRenderer.DrawText(g, text, Font, textRect, textColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }

            using (Pen p = new Pen(borderColor))
            {
                g.DrawRectangle(p, all);
                if (textWidth > 0) g.DrawLine(p, textRect.X, all.Top, textRect.X, all.Bottom);
            }
        }

        private void FillBar(Graphics g, Rectangle area, float fraction, Color color)
        {
            int w = (int)(area.Width * fraction);
            if (w <= 0 || area.Height <= 0) return;
            Rectangle r = new Rectangle(area.X, area.Y, w, area.Height);
            if (gradientBars)
            {
                using (Brush b = new LinearGradientBrush(new Rectangle(r.X, r.Y, r.Width, r.Height + 1),
                           ControlPaint.LightLight(color), color, LinearGradientMode.Vertical))
                    g.FillRectangle(b, r);
            }
            else
            {
                using (Brush b = new SolidBrush(color)) g.FillRectangle(b, r);
            }
        }
    }
}
