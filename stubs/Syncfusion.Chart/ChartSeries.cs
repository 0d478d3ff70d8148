// Stand-in for Syncfusion.Windows.Forms.Chart's series types (Syncfusion is paid and not used here):
// a named list of (x, y) points with its chart type and style, plus the enums and small types the forms name.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartSeriesType { Line, Area, StepLine, StepArea }
    public enum ChartColorPalette { Default, Custom }
    public enum ChartBorderSkinStyle { None, ThreeDFrame }
    public enum ChartLegendRepresentationType { Rectangle, Circle }
    public enum ChartDock { Top, Bottom, Left, Right }
    public enum ChartPlacement { Inside, Outside }
    public enum ChartAlignment { Near, Center, Far }
    public enum ChartOrientation { Horizontal, Vertical }
    public enum ChartAxisRangeType { Auto, Set }

    public class MinMaxInfo
    {
        public MinMaxInfo(double min, double max, double interval)
        {
            Min = min;
            Max = max;
            Interval = interval;
        }

        public double Min { get; }
        public double Max { get; }
        public double Interval { get; }
    }

    public class ChartMargins
    {
        public ChartMargins(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }

    public class ChartPoint
    {
        public ChartPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }

    public class ChartPointIndexer : Collection<ChartPoint>
    {
        internal ChartSeries Owner;

        /// <summary>True when the x values were given as DateTime (kept as OLE automation dates).</summary>
        public bool XIsDate { get; private set; }

        public void Add(double x, params double[] yValues)
        {
            Add(new ChartPoint(x, yValues.Length > 0 ? yValues[0] : 0));
        }

        public void Add(DateTime x, double y)
        {
            XIsDate = true;
            Add(new ChartPoint(x.ToOADate(), y));
        }

        protected override void InsertItem(int index, ChartPoint item)
        {
            base.InsertItem(index, item);
            Owner?.Changed();
        }
    }

    public class ChartLineInfo
    {
        public float Width { get; set; } = 1f;
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class ChartFontInfo
    {
        public FontStyle FontStyle { get; set; } = FontStyle.Regular;
        public float Size { get; set; } = 8f;
    }

    public class ChartStyleInfo
    {
        private bool displayText;
        internal Action Changed;

        public ChartLineInfo Border { get; } = new ChartLineInfo();

        public bool DisplayText
        {
            get => displayText;
            set
            {
                displayText = value;
                Changed?.Invoke();
            }
        }

        public bool DisplayShadow { get; set; }
        public ChartFontInfo Font { get; } = new ChartFontInfo();
    }

    public class ChartStepItem
    {
        public bool Inverted { get; set; }
    }

    public class ChartConfigItems
    {
        public ChartStepItem StepItem { get; } = new ChartStepItem();
    }

    public class ChartSeries
    {
        internal ChartControl Owner;

        public ChartSeries()
        {
            Points = new ChartPointIndexer { Owner = this };
            Style.Changed = Changed;
        }

        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public ChartSeriesType Type { get; set; } = ChartSeriesType.Line;
        public ChartPointIndexer Points { get; }
        public ChartStyleInfo Style { get; } = new ChartStyleInfo();
        public ChartConfigItems ConfigItems { get; } = new ChartConfigItems();
        public bool SmartLabels { get; set; }
        public string StackingGroup { get; set; }
        public bool LegendItemUseSeriesStyle { get; set; }

        internal void Changed()
        {
            Owner?.Invalidate();
        }
    }

    public class ChartSeriesCollection : Collection<ChartSeries>
    {
        private readonly ChartControl owner;

        internal ChartSeriesCollection(ChartControl owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, ChartSeries item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.Invalidate();
        }
    }
}
