/*
 * Panel subclass that stores a dark and a light gradient colour and a gradient position; changing
 * either colour calls Refresh to repaint.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace TorviNor.Bars
{
    public partial class GradientTitleBar : Panel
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

        float gradientPosition;

        public float GradientPosition
        {
            get { return gradientPosition; }
            // Unlike the colour setters, this setter does not call Refresh.
            set { gradientPosition = value; }
        }



        public GradientTitleBar()
        {
            GradientPosition = 0.8f;
        }
    }
}
