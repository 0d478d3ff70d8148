// Stand-in for Syncfusion.Drawing.BrushInfo and GradientStyle (Syncfusion is paid and not used here):
// a solid colour or a two-colour gradient that the other stand-ins paint with.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Drawing
{
    public enum GradientStyle
    {
        None,
        Horizontal,
        Vertical,
        ForwardDiagonal,
        BackwardDiagonal,
        Diagonal
    }

    public class BrushInfo
    {
        public BrushInfo(Color color)
            : this(GradientStyle.None, color, color)
        {
        }

        public BrushInfo(GradientStyle style, Color foreColor, Color backColor)
        {
            GradientStyle = style;
            ForeColor = foreColor;
            BackColor = backColor;
        }

        public GradientStyle GradientStyle { get; }
        public Color ForeColor { get; }
        public Color BackColor { get; }

        /// <summary>A brush that fills the rectangle; the caller disposes it.</summary>
        public Brush CreateBrush(Rectangle r)
        {
            if (GradientStyle == GradientStyle.None || r.Width <= 0 || r.Height <= 0)
            {
                return new SolidBrush(ForeColor);
            }
            LinearGradientMode mode;
            switch (GradientStyle)
            {
                case GradientStyle.Horizontal: mode = LinearGradientMode.Horizontal; break;
                case GradientStyle.Vertical: mode = LinearGradientMode.Vertical; break;
                case GradientStyle.BackwardDiagonal: mode = LinearGradientMode.BackwardDiagonal; break;
                default: mode = LinearGradientMode.ForwardDiagonal; break;
            }
            return new LinearGradientBrush(r, ForeColor, BackColor, mode);
        }
    }
}
