/*
 * Sets the shared look of the realtime charts in one call: a peach background, a diagonal
 * peach-to-white plot area, a 3D frame border, anti-aliasing, the given title, and a centred
 * circle legend below the chart.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Chart;

namespace ESSaver
{
    /// <summary>
    /// The look shared by the realtime charts: the same kind of styles as FrmCharacteristics.ApplyChartStyles,
    /// with the given title.
    /// </summary>
    public static class ChartAppearance
    {
        public static void ApplyChartStyles(ChartControl chart, string title)
        {
            chart.BackInterior = new Syncfusion.Drawing.BrushInfo(Color.FromArgb(255, 224, 192));
            // The gradient starts at the same peach colour as BackInterior, so the plot area
            // blends into the background before fading to white.
            chart.ChartInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Diagonal, Color.FromArgb(255, 224, 192), Color.White);
            chart.BorderAppearance.SkinStyle = ChartBorderSkinStyle.ThreeDFrame;
            chart.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            chart.ChartArea.PrimaryXAxis.HidePartialLabels = true;
            chart.ElementsSpacing = 0;
            chart.Text = title;
            chart.Legend.RepresentationType = ChartLegendRepresentationType.Circle;
            chart.LegendPosition = ChartDock.Bottom;
            chart.LegendsPlacement = ChartPlacement.Outside;
            chart.LegendAlignment = ChartAlignment.Center;
        }
    }
}
