namespace ESSaver
{
    partial class FrmRealTimeUsagesHardware
    {
        private System.ComponentModel.IContainer components;
        private Syncfusion.Windows.Forms.Tools.TabControlAdv tabControl;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvUSB;
        private Syncfusion.Windows.Forms.Grid.GridControl grdHardwareUsage;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdvAllUSB;
        private Syncfusion.Windows.Forms.Grid.GridControl grdAllHardware;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.tabControl = new Syncfusion.Windows.Forms.Tools.TabControlAdv();
            this.tabPageAdvUSB = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.grdHardwareUsage = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tabPageAdvAllUSB = new Syncfusion.Windows.Forms.Tools.TabPageAdv();
            this.grdAllHardware = new Syncfusion.Windows.Forms.Grid.GridControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageAdvUSB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdHardwareUsage)).BeginInit();
            this.tabPageAdvAllUSB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAllHardware)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.ActiveTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.Controls.Add(this.tabPageAdvUSB);
            this.tabControl.Controls.Add(this.tabPageAdvAllUSB);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.InactiveTabColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.MultilineText = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(845, 554);
            this.tabControl.TabIndex = 7;
            this.tabControl.TabPanelBackColor = System.Drawing.SystemColors.Control;
            this.tabControl.TabStyle = typeof(Syncfusion.Windows.Forms.Tools.TabRendererIE7);
            this.tabControl.ThemesEnabled = true;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageAdvUSB
            // 
            this.tabPageAdvUSB.Controls.Add(this.grdHardwareUsage);
            this.tabPageAdvUSB.Image = null;
            this.tabPageAdvUSB.ImageIndex = 2;
            this.tabPageAdvUSB.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvUSB.Location = new System.Drawing.Point(3, 4);
            this.tabPageAdvUSB.Name = "tabPageAdvUSB";
            this.tabPageAdvUSB.Size = new System.Drawing.Size(838, 515);
            this.tabPageAdvUSB.TabIndex = 3;
            this.tabPageAdvUSB.Text = "USB realtime";
            this.tabPageAdvUSB.ThemesEnabled = true;
            // 
            // grdHardwareUsage
            // 
            this.grdHardwareUsage.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)(((((((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row
                | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Column)
                | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Cell)
                | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Multiple)
                | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift)
                | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Keyboard)
                | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.grdHardwareUsage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdHardwareUsage.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdHardwareUsage.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdHardwareUsage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdHardwareUsage.Font = new System.Drawing.Font("Verdana", 7F);
            this.grdHardwareUsage.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grdHardwareUsage.GridLineColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.grdHardwareUsage.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
            this.grdHardwareUsage.Location = new System.Drawing.Point(0, 0);
            this.grdHardwareUsage.Name = "grdHardwareUsage";
            this.grdHardwareUsage.Properties.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grdHardwareUsage.Properties.GridLineColor = System.Drawing.Color.FromArgb(227, 239, 255);
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle1.StyleInfo.Font.Bold = false;
            gridRangeStyle1.StyleInfo.Font.Facename = "Verdana";
            gridRangeStyle1.StyleInfo.Font.Italic = false;
            gridRangeStyle1.StyleInfo.Font.Size = 7F;
            gridRangeStyle1.StyleInfo.Font.Strikeout = false;
            gridRangeStyle1.StyleInfo.Font.Underline = false;
            gridRangeStyle1.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle2.StyleInfo.Font.Bold = false;
            gridRangeStyle2.StyleInfo.Font.Facename = "Verdana";
            gridRangeStyle2.StyleInfo.Font.Italic = false;
            gridRangeStyle2.StyleInfo.Font.Size = 7F;
            gridRangeStyle2.StyleInfo.Font.Strikeout = false;
            gridRangeStyle2.StyleInfo.Font.Underline = false;
            gridRangeStyle2.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this.grdHardwareUsage.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2});
            this.grdHardwareUsage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdHardwareUsage.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdHardwareUsage.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grdHardwareUsage.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            this.grdHardwareUsage.Size = new System.Drawing.Size(838, 515);
            this.grdHardwareUsage.SmartSizeBox = false;
            this.grdHardwareUsage.TabIndex = 5;
            this.grdHardwareUsage.ThemesEnabled = true;
            // 
            // tabPageAdvAllUSB
            // 
            this.tabPageAdvAllUSB.Controls.Add(this.grdAllHardware);
            this.tabPageAdvAllUSB.Image = null;
            this.tabPageAdvAllUSB.ImageIndex = 3;
            this.tabPageAdvAllUSB.ImageSize = new System.Drawing.Size(16, 16);
            this.tabPageAdvAllUSB.Location = new System.Drawing.Point(3, 4);
            this.tabPageAdvAllUSB.Name = "tabPageAdvAllUSB";
            this.tabPageAdvAllUSB.Size = new System.Drawing.Size(838, 515);
            this.tabPageAdvAllUSB.TabIndex = 4;
            this.tabPageAdvAllUSB.Text = "All USB";
            this.tabPageAdvAllUSB.ThemesEnabled = true;
            // 
            // grdAllHardware
            // 
            this.grdAllHardware.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)(((((((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row
                | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Column)
                | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Cell)
                | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Multiple)
                | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Shift)
                | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Keyboard)
                | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.grdAllHardware.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdAllHardware.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdAllHardware.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid;
            this.grdAllHardware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAllHardware.Font = new System.Drawing.Font("Verdana", 7F);
            this.grdAllHardware.ForeColor = System.Drawing.Color.MidnightBlue;
            this.grdAllHardware.GridLineColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.grdAllHardware.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
            this.grdAllHardware.Location = new System.Drawing.Point(0, 0);
            this.grdAllHardware.Name = "grdAllHardware";
            this.grdAllHardware.Properties.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grdAllHardware.Properties.GridLineColor = System.Drawing.Color.FromArgb(227, 239, 255);
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle3.StyleInfo.Font.Bold = false;
            gridRangeStyle3.StyleInfo.Font.Facename = "Verdana";
            gridRangeStyle3.StyleInfo.Font.Italic = false;
            gridRangeStyle3.StyleInfo.Font.Size = 7F;
            gridRangeStyle3.StyleInfo.Font.Strikeout = false;
            gridRangeStyle3.StyleInfo.Font.Underline = false;
            gridRangeStyle3.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            gridRangeStyle4.StyleInfo.Font.Bold = false;
            gridRangeStyle4.StyleInfo.Font.Facename = "Verdana";
            gridRangeStyle4.StyleInfo.Font.Italic = false;
            gridRangeStyle4.StyleInfo.Font.Size = 7F;
            gridRangeStyle4.StyleInfo.Font.Strikeout = false;
            gridRangeStyle4.StyleInfo.Font.Underline = false;
            gridRangeStyle4.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            this.grdAllHardware.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle3,
            gridRangeStyle4});
            this.grdAllHardware.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grdAllHardware.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdAllHardware.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grdAllHardware.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            this.grdAllHardware.Size = new System.Drawing.Size(838, 515);
            this.grdAllHardware.SmartSizeBox = false;
            this.grdAllHardware.TabIndex = 6;
            this.grdAllHardware.ThemesEnabled = true;
            // 
            // FrmRealTimeUsagesHardware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "FrmRealTimeUsagesHardware";
            this.Size = new System.Drawing.Size(845, 554);
            this.Load += new System.EventHandler(this.FrmRealTimeUsagesHardware_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageAdvUSB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdHardwareUsage)).EndInit();
            this.tabPageAdvAllUSB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAllHardware)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
