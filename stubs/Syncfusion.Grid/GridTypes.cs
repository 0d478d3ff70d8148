// Stand-in for Syncfusion.Windows.Forms.Grid's style and range types (Syncfusion is paid and not used here):
// cell styles, fonts, ranges, and the enums the designer code sets.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
    public enum GridVisualStyles { SystemTheme, Office2007Blue }
}

namespace Syncfusion.Windows.Forms.Grid
{
    [Flags]
    public enum GridSelectionFlags
    {
        None = 0,
        Row = 1,
        Column = 2,
        Table = 4,
        Cell = 8,
        Multiple = 16,
        Shift = 32,
        Keyboard = 64,
        AlphaBlend = 128
    }

    public enum GridBorderStyle { None, Solid }
    public enum GridSerializeCellsBehavior { SerializeIntoCode, SerializeAsRangeStylesIntoCode }
    public enum GridShowCurrentCellBorder { AlwaysVisible, GrayWhenLostFocus }

    /// <summary>Font settings; unset ones (null) are taken from the wider style.</summary>
    public class GridFontInfo
    {
        public bool? Bold { get; set; }
        public bool? Italic { get; set; }
        public bool? Strikeout { get; set; }
        public bool? Underline { get; set; }
        public string Facename { get; set; }
        public float? Size { get; set; }
        public GraphicsUnit? Unit { get; set; }
    }

    public class GridStyleInfo
    {
        public string Text { get; set; } = "";
        public string CellTipText { get; set; }
        public GridFontInfo Font { get; } = new GridFontInfo();
        public Color TextColor { get; set; } = Color.Empty;
    }

    /// <summary>A block of cells: Table() is all of them.</summary>
    public class GridRangeInfo
    {
        private GridRangeInfo(int top, int left, int bottom, int right)
        {
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        public int Top { get; }
        public int Left { get; }
        public int Bottom { get; }
        public int Right { get; }

        public static GridRangeInfo Table() => new GridRangeInfo(0, 0, int.MaxValue, int.MaxValue);

        public static GridRangeInfo Cells(int top, int left, int bottom, int right) => new GridRangeInfo(top, left, bottom, right);

        public bool Contains(int row, int col) => row >= Top && row <= Bottom && col >= Left && col <= Right;
    }

    public class GridRangeStyle
    {
        public GridRangeInfo Range { get; set; } = GridRangeInfo.Table();
        public GridStyleInfo StyleInfo { get; } = new GridStyleInfo();
    }

    public class GridColWidth
    {
        public GridColWidth(int index, int width)
        {
            Index = index;
            Width = width;
        }

        public int Index { get; }
        public int Width { get; }
    }

    public class GridRowHeight
    {
        public GridRowHeight(int index, int height)
        {
            Index = index;
            Height = height;
        }

        public int Index { get; }
        public int Height { get; }
    }

    public class GridProperties
    {
        public Color BackgroundColor { get; set; } = SystemColors.Window;
        public Color GridLineColor { get; set; } = Color.LightGray;
    }

    public class GridModelRows
    {
        public int HeaderCount { get; set; }
        public int FrozenCount { get; set; }
    }

    public class GridModel
    {
        public GridModelRows Rows { get; } = new GridModelRows();
        public List<GridRangeInfo> CoveredRanges { get; } = new List<GridRangeInfo>();
    }

    public class GridBaseStyle
    {
        public GridStyleInfo StyleInfo { get; } = new GridStyleInfo();
    }

    public class GridBaseStylesMap
    {
        private readonly Dictionary<string, GridBaseStyle> styles = new Dictionary<string, GridBaseStyle>();

        public GridBaseStyle this[string name]
        {
            get
            {
                if (!styles.TryGetValue(name, out var style))
                {
                    styles[name] = style = new GridBaseStyle();
                }
                return style;
            }
        }
    }

    /// <summary>Sizes of rows or columns by index; those never set have the default.</summary>
    public class GridSizes
    {
        private readonly Dictionary<int, int> sizes = new Dictionary<int, int>();
        private readonly Func<int, int> defaultSize;
        internal Action Changed;

        internal GridSizes(Func<int, int> defaultSize)
        {
            this.defaultSize = defaultSize;
        }

        public int this[int index]
        {
            get => sizes.TryGetValue(index, out var size) ? size : defaultSize(index);
            set
            {
                sizes[index] = value;
                Changed?.Invoke();
            }
        }
    }

    public class GridCurrentCell
    {
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }
        internal GridControl Grid;

        public bool MoveTo(int row, int col)
        {
            if (row < 0 || col < 0 || row > Grid.RowCount || col > Grid.ColCount)
            {
                return false;
            }
            RowIndex = row;
            ColIndex = col;
            Grid.Invalidate();
            return true;
        }
    }
}
