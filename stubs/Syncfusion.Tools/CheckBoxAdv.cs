// Stand-in for Syncfusion.Windows.Forms.Tools.CheckBoxAdv and TrackBarEx (Syncfusion is paid and not used here):
// the WinForms check box and track bar with the extra settings the forms give them.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class CheckBoxAdv : CheckBox, ISupportInitialize
    {
        public bool ThemesEnabled { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TrackBarEx : TrackBar
    {
        public TrackBarEx(int minimum, int maximum)
        {
            AutoSize = false;
            TickStyle = TickStyle.None;
            SetRange(minimum, maximum);
        }

        /// <summary>The repeat interval of the arrow buttons of the original; kept, not used.</summary>
        public int TimerInterval { get; set; } = 100;

        /// <summary>The colours of the original's gradient track; kept, as the WinForms bar draws its own.</summary>
        public Color TrackBarGradientStart { get; set; }

        public Color TrackBarGradientEnd { get; set; }
    }
}
