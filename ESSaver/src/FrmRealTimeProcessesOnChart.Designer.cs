namespace ESSaver
{
    partial class FrmRealTimeProcessesOnChart
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRealTimeProcessesOnChart));
            Syncfusion.Windows.Forms.Chart.ChartSeries chartSeries1 = new Syncfusion.Windows.Forms.Chart.ChartSeries();
            Syncfusion.Windows.Forms.Chart.ChartSeries chartSeries2 = new Syncfusion.Windows.Forms.Chart.ChartSeries();
            Syncfusion.Windows.Forms.Chart.ChartSeries chartSeries3 = new Syncfusion.Windows.Forms.Chart.ChartSeries();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDeactivateProcesses = new System.Windows.Forms.Button();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblReview = new System.Windows.Forms.Label();
            this.cbxHardware = new System.Windows.Forms.CheckBox();
            this.lblUsages = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkedListBox = new System.Windows.Forms.CheckedListBox();
            this.groupBoxSortOrder = new System.Windows.Forms.GroupBox();
            this.rbProcessName = new System.Windows.Forms.RadioButton();
            this.rbCPU = new System.Windows.Forms.RadioButton();
            this.chartControlRealtimeUsages = new Syncfusion.Windows.Forms.Chart.ChartControl();
            this.timerRefreshProgress = new System.Windows.Forms.Timer(this.components);
            this.timerProcesses = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxSortOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnDeactivateProcesses);
            this.panel2.Controls.Add(this.lblRefresh);
            this.panel2.Controls.Add(this.progressBar);
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Controls.Add(this.lblReview);
            this.panel2.Controls.Add(this.cbxHardware);
            this.panel2.Controls.Add(this.lblUsages);
            this.panel2.Controls.Add(this.pictureBox4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(833, 69);
            this.panel2.TabIndex = 4;
            // 
            // btnDeactivateProcesses
            // 
            this.btnDeactivateProcesses.Image = global::ESSaver.Properties.Resources.register_icon;
            this.btnDeactivateProcesses.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeactivateProcesses.Location = new System.Drawing.Point(526, 19);
            this.btnDeactivateProcesses.Name = "btnDeactivateProcesses";
            this.btnDeactivateProcesses.Size = new System.Drawing.Size(110, 39);
            this.btnDeactivateProcesses.TabIndex = 18;
            this.btnDeactivateProcesses.Text = "Deactivate processes";
            this.btnDeactivateProcesses.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeactivateProcesses.UseVisualStyleBackColor = true;
            this.btnDeactivateProcesses.Click += new System.EventHandler(this.btnDeactivateProcesses_Click);
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoSize = true;
            this.lblRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefresh.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblRefresh.Location = new System.Drawing.Point(695, 34);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(44, 13);
            this.lblRefresh.TabIndex = 17;
            this.lblRefresh.Text = "Refresh";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(680, 50);
            this.progressBar.Maximum = 10;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(77, 10);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 16;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(-15, -15);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(100, 23);
            this.progressBar1.TabIndex = 15;
            // 
            // lblReview
            // 
            this.lblReview.AutoSize = true;
            this.lblReview.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReview.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblReview.Location = new System.Drawing.Point(94, 40);
            this.lblReview.Name = "lblReview";
            this.lblReview.Size = new System.Drawing.Size(409, 17);
            this.lblReview.TabIndex = 13;
            this.lblReview.Text = "Review here what the total power usage per software process is";
            // 
            // cbxHardware
            // 
            this.cbxHardware.AutoSize = true;
            this.cbxHardware.Checked = true;
            this.cbxHardware.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxHardware.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.cbxHardware.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbxHardware.Location = new System.Drawing.Point(664, 19);
            this.cbxHardware.Name = "cbxHardware";
            this.cbxHardware.Size = new System.Drawing.Size(109, 17);
            this.cbxHardware.TabIndex = 11;
            this.cbxHardware.Text = "Review hardware";
            this.cbxHardware.UseVisualStyleBackColor = true;
            this.cbxHardware.CheckedChanged += new System.EventHandler(this.cbxHardware_CheckedChanged);
            // 
            // lblUsages
            // 
            this.lblUsages.AutoSize = true;
            this.lblUsages.Font = new System.Drawing.Font("Arial", 12F);
            this.lblUsages.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblUsages.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUsages.Location = new System.Drawing.Point(82, 19);
            this.lblUsages.Name = "lblUsages";
            this.lblUsages.Size = new System.Drawing.Size(149, 18);
            this.lblUsages.TabIndex = 8;
            this.lblUsages.Text = "Usages per process";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox4.Location = new System.Drawing.Point(21, 19);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(47, 47);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 7;
            this.pictureBox4.TabStop = false;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 69);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            this.splitContainer.Panel1.Controls.Add(this.groupBoxSortOrder);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.chartControlRealtimeUsages);
            this.splitContainer.Size = new System.Drawing.Size(833, 577);
            this.splitContainer.SplitterDistance = 223;
            this.splitContainer.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkedListBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(223, 533);
            this.panel1.TabIndex = 2;
            // 
            // checkedListBox
            // 
            this.checkedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox.FormattingEnabled = true;
            this.checkedListBox.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox.Name = "checkedListBox";
            this.checkedListBox.ScrollAlwaysVisible = true;
            this.checkedListBox.Size = new System.Drawing.Size(223, 533);
            this.checkedListBox.Sorted = true;
            this.checkedListBox.TabIndex = 1;
            // 
            // groupBoxSortOrder
            // 
            this.groupBoxSortOrder.Controls.Add(this.rbProcessName);
            this.groupBoxSortOrder.Controls.Add(this.rbCPU);
            this.groupBoxSortOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxSortOrder.Location = new System.Drawing.Point(0, 0);
            this.groupBoxSortOrder.Name = "groupBoxSortOrder";
            this.groupBoxSortOrder.Size = new System.Drawing.Size(223, 44);
            this.groupBoxSortOrder.TabIndex = 1;
            this.groupBoxSortOrder.TabStop = false;
            this.groupBoxSortOrder.Text = "Sort order (of checkbox)";
            // 
            // rbProcessName
            // 
            this.rbProcessName.AutoSize = true;
            this.rbProcessName.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbProcessName.Checked = true;
            this.rbProcessName.Location = new System.Drawing.Point(6, 19);
            this.rbProcessName.Name = "rbProcessName";
            this.rbProcessName.Size = new System.Drawing.Size(92, 17);
            this.rbProcessName.TabIndex = 1;
            this.rbProcessName.TabStop = true;
            this.rbProcessName.Text = "Process name";
            this.rbProcessName.UseVisualStyleBackColor = true;
            // 
            // rbCPU
            // 
            this.rbCPU.AutoSize = true;
            this.rbCPU.Location = new System.Drawing.Point(104, 19);
            this.rbCPU.Name = "rbCPU";
            this.rbCPU.Size = new System.Drawing.Size(55, 17);
            this.rbCPU.TabIndex = 0;
            this.rbCPU.TabStop = true;
            this.rbCPU.Text = "CPU%";
            this.rbCPU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbCPU.UseVisualStyleBackColor = true;
            // 
            // chartControlRealtimeUsages
            // 
            this.chartControlRealtimeUsages.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.chartControlRealtimeUsages.ChartAreaMargins = new Syncfusion.Windows.Forms.Chart.ChartMargins(10, 5, 20, 10);
            this.chartControlRealtimeUsages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControlRealtimeUsages.EnableXZooming = true;
            this.chartControlRealtimeUsages.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartControlRealtimeUsages.ImprovePerformance = true;
            this.chartControlRealtimeUsages.IsWindowLess = false;
            this.chartControlRealtimeUsages.Legend.Location = new System.Drawing.Point(10, 539);
            this.chartControlRealtimeUsages.Legend.Orientation = Syncfusion.Windows.Forms.Chart.ChartOrientation.Horizontal;
            this.chartControlRealtimeUsages.Legend.Position = Syncfusion.Windows.Forms.Chart.ChartDock.Bottom;
            this.chartControlRealtimeUsages.LegendsPlacement = Syncfusion.Windows.Forms.Chart.ChartPlacement.Outside;
            this.chartControlRealtimeUsages.Localize = null;
            this.chartControlRealtimeUsages.Location = new System.Drawing.Point(0, 0);
            this.chartControlRealtimeUsages.Name = "chartControlRealtimeUsages";
            this.chartControlRealtimeUsages.PrimaryXAxis.Crossing = double.NaN;
            this.chartControlRealtimeUsages.PrimaryXAxis.IsVisible = false;
            this.chartControlRealtimeUsages.PrimaryXAxis.Margin = true;
            this.chartControlRealtimeUsages.PrimaryXAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            this.chartControlRealtimeUsages.PrimaryYAxis.Crossing = double.NaN;
            this.chartControlRealtimeUsages.PrimaryYAxis.ForceZero = true;
            this.chartControlRealtimeUsages.PrimaryYAxis.Margin = true;
            this.chartControlRealtimeUsages.PrimaryYAxis.TitleColor = System.Drawing.SystemColors.ControlText;
            chartSeries1.Name = "Default0";
            chartSeries1.StackingGroup = "Default Group";
            chartSeries1.Style.Border.Width = 2F;
            chartSeries1.Style.DisplayShadow = true;
            chartSeries1.Text = "Default0";
            chartSeries1.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            chartSeries2.Name = "Default1";
            chartSeries2.StackingGroup = "Default Group";
            chartSeries2.Style.Border.Width = 2F;
            chartSeries2.Style.DisplayShadow = true;
            chartSeries2.Text = "Default1";
            chartSeries2.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            chartSeries3.Name = "Default2";
            chartSeries3.StackingGroup = "Default Group";
            chartSeries3.Style.Border.Width = 2F;
            chartSeries3.Style.DisplayShadow = true;
            chartSeries3.Text = "Default2";
            chartSeries3.Type = Syncfusion.Windows.Forms.Chart.ChartSeriesType.Line;
            this.chartControlRealtimeUsages.Series.Add(chartSeries1);
            this.chartControlRealtimeUsages.Series.Add(chartSeries2);
            this.chartControlRealtimeUsages.Series.Add(chartSeries3);
            this.chartControlRealtimeUsages.Size = new System.Drawing.Size(606, 577);
            this.chartControlRealtimeUsages.TabIndex = 11;
            this.chartControlRealtimeUsages.Title.Name = "Def_title";
            this.chartControlRealtimeUsages.Title.Text = "";
            this.chartControlRealtimeUsages.ZoomOutIncrement = 1.5D;
            // 
            // timerRefreshProgress
            // 
            this.timerRefreshProgress.Enabled = true;
            this.timerRefreshProgress.Interval = 250;
            this.timerRefreshProgress.Tick += new System.EventHandler(this.timerRefreshProgress_Tick);
            // 
            // timerProcesses
            // 
            this.timerProcesses.Enabled = true;
            this.timerProcesses.Interval = 2500;
            this.timerProcesses.Tick += new System.EventHandler(this.timerProcesses_Tick);
            // 
            // FrmRealTimeProcessesOnChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panel2);
            this.Name = "FrmRealTimeProcessesOnChart";
            this.Size = new System.Drawing.Size(833, 646);
            this.Load += new System.EventHandler(this.FrmRealTimeProcessesOnChart_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBoxSortOrder.ResumeLayout(false);
            this.groupBoxSortOrder.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDeactivateProcesses;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblReview;
        private System.Windows.Forms.CheckBox cbxHardware;
        private System.Windows.Forms.Label lblUsages;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckedListBox checkedListBox;
        private System.Windows.Forms.GroupBox groupBoxSortOrder;
        private System.Windows.Forms.RadioButton rbProcessName;
        private System.Windows.Forms.RadioButton rbCPU;
        private Syncfusion.Windows.Forms.Chart.ChartControl chartControlRealtimeUsages;
        private System.Windows.Forms.Timer timerRefreshProgress;
        private System.Windows.Forms.Timer timerProcesses;
    }
}
