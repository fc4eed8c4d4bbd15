using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace TorviNor.Bars
{
    public class GradientTitleBar : Panel
    {
        Color colorOne = Color.Blue;

        public Color ColorDark
        {
            get { return colorOne; }
            set { colorOne = value; Refresh(); }
        }

        Color colorTwo = Color.LightBlue;

        public Color ColorLight
        {
            get { return colorTwo; }
            set { colorTwo = value; Refresh(); }
        }

        /// <summary>
        /// Unlike the two colors, setting this does not call Refresh, so a new value shows only at
        /// the next repaint.
        /// </summary>
        float ff;

        public float GradientPosition
        {
            get { return ff; }
            set { ff = value; }
        }



        public GradientTitleBar()
        {
            GradientPosition = 0.8f;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle brushRect = new Rectangle(0, 0, Width, Height);
            // A zero-sized rectangle would make the gradient brush constructor throw, so painting
            // is skipped until the panel has area.
            if (Width>0 && Height>0)
            {
                LinearGradientBrush fillBrush = new LinearGradientBrush(brushRect, Color.FromArgb(255, colorOne), Color.FromArgb(255, colorTwo), LinearGradientMode.Horizontal);
                // Peaks at colorTwo at this fraction of the width and fades back to colorOne at
                // both edges; 0.8 puts the light band at 80% of the width.
                fillBrush.SetBlendTriangularShape(GradientPosition);
                e.Graphics.FillRectangle(fillBrush, brushRect);
            }
        }

    }
}
