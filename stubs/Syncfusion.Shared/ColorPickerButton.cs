// Stand-in for Syncfusion.Windows.Forms.ColorPickerButton (Syncfusion is paid and not used here):
// a button that lets the user pick a colour and, if asked, shows it as its back colour.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public class ColorPickerButton : Button
    {
        public Size ColorUISize { get; set; } = new Size(208, 230);

        public bool SelectedAsBackcolor { get; set; }

        public Color SelectedColor { get; set; } = Color.Black;

        protected override void OnClick(EventArgs e)
        {
            using (var dialog = new ColorDialog { Color = SelectedColor })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SelectedColor = dialog.Color;
                    if (SelectedAsBackcolor)
                    {
                        BackColor = SelectedColor;
                    }
                }
            }
            base.OnClick(e);
        }
    }
}
