namespace TorviNor.Bars
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Panel filled with a horizontal two-colour gradient.
    /// </summary>
    public class GradientTitleBar : Panel
    {
        private Color colorOne = Color.Blue;
        private Color colorTwo = Color.LightBlue;

        public GradientTitleBar()
        {
            this.GradientPosition = 0.8f;
        }

        public Color ColorDark
        {
            get
            {
                return this.colorOne;
            }
            set
            {
                this.colorOne = value;
                // Setting a colour repaints immediately; GradientPosition does not, it applies on
                // the next paint.
                base.Refresh();
            }
        }

        public Color ColorLight
        {
            get
            {
                return this.colorTwo;
            }
            set
            {
                this.colorTwo = value;
                base.Refresh();
            }
        }

        /// <summary>
        /// Peak position of the triangular blend, 0 to 1; 0.8 puts ColorLight at 80% of the width.
        /// </summary>
        public float GradientPosition { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, base.Width, base.Height);
            // A zero-size rectangle cannot build a LinearGradientBrush, so painting is skipped.
            if ((base.Width > 0) && (base.Height > 0))
            {
                // Alpha is forced to 255, so transparent colours paint opaque.
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(0xff, this.colorOne), Color.FromArgb(0xff, this.colorTwo), LinearGradientMode.Horizontal))
                {
                    brush.SetBlendTriangularShape(this.GradientPosition);
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
        }
    }
}
