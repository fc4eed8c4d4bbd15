/*
 * Paints the panel with a horizontal two-colour gradient whose peak sits at GradientPosition.
 */
namespace TorviNor.Bars
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class GradientTitleBar : Panel
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, base.Width, base.Height);
            // LinearGradientBrush throws on an empty rectangle, so a zero-width or zero-height
            // panel paints nothing.
            if ((base.Width > 0) && (base.Height > 0))
            {
                // FromArgb(0xff, …) drops any transparency in colorOne and colorTwo, so the fill
                // is always opaque.
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(0xff, this.colorOne), Color.FromArgb(0xff, this.colorTwo), LinearGradientMode.Horizontal))
                {
                    // colorTwo peaks at this fraction of the width and fades to colorOne at both
                    // edges.
                    brush.SetBlendTriangularShape(this.GradientPosition);
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
        }
    }
}
