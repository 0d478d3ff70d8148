/*
 * Shows power-consumption curves from XmlCharacterisations in a Syncfusion chart and lets the user
 * change how they are drawn. On Load, InitializeChartData builds one series each for CPU, memory
 * and graphics, ApplyChartStyles sets colours and legend, and the chart-type box is filled and its
 * first entry selected, which restyles all series. GlobalizeApp then sets the thread culture,
 * loads file-based resources from the Resources folder and localises the title and checkbox text.
 * Afterwards the radio buttons restyle one series by its index, while the combo box and checkboxes
 * act on all series.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ESSaverBase;
using ErrorLogger;
using Syncfusion.Windows.Forms.Chart;

namespace ESSaver {
	public class FrmCharacteristics : Form {
		private static ResourceManager rm;

        ///Syncfusion charts
        ChartSeries series1;
        /// <summary>
        /// series2 and series3, like series1, are set only in InitializeChartData; the handlers
        /// reach the series through chartControl1.Series by index, not through these fields.
        /// </summary>
        ChartSeries series2;
        ChartSeries series3;

		#region Constructor

	    /// <summary>
	    /// A readonly field initialiser, so the registry is read when the form is constructed; a
	    /// later change applies only to forms created afterwards.
	    /// </summary>
	    private readonly string strCulture = RegistryAccess.GetStringRegistryValue("CONFIGURATION", "Language", "en-US");
        /// <summary>
        /// CreateFileBasedResourceManager looks in this folder for .resources files with the base
        /// name "resource", plus culture-specific variants.
        /// </summary>
        private readonly string strResourcesPath = "" + Application.StartupPath + "/Resources";

		/// <summary>
		/// Only builds the controls; data loading, styling and localisation wait for the Load
		/// event.
		/// </summary>
		public FrmCharacteristics() {
			InitializeComponent();
		}

        #endregion Constructor

		#region Public members

        /// <summary>
        /// Resource database
        /// </summary>
        public static ResourceManager RM {
            get { return FrmCharacteristics.rm; }
        }

        #endregion Public members

        #region Private Members

        /// <summary>
        /// Sets the culture from a static Language Class based on chosen Language and Culture
        /// </summary>
        private void SetCulture()
        {
            // The registry value defaults to "en-US"; a name that CultureInfo does not recognise
            // throws here and is not caught.
            var cultureInfo = new CultureInfo(strCulture);
            // This changes the culture of the calling UI thread, so formatting elsewhere on that
            // thread follows it once the form has loaded.
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }

        /// <summary>
        /// Takes care of assigning internal resource manager
        /// </summary>
        private void SetResource()
        {
            // rm is static and shared by every instance, so each load replaces it; RM returns null
            // until the first load.
            rm = ResourceManager.CreateFileBasedResourceManager("resource", strResourcesPath, null);
        }

        /// <summary>
        /// Globalize application
        /// </summary>
        private void GlobalizeApp()
        {
            // SetCulture must come before SetUIChanges, because GetString without a culture
            // argument reads CurrentUICulture.
            SetCulture();
            SetResource();
            // SetUIChanges reads rm, so SetResource must run first; otherwise the first load would
            // call GetString on a null rm.
            SetUIChanges();
        }

        /// <summary>
        /// UI changes for GUI
        /// </summary>
        private void SetUIChanges()
        {
            // The singleton supplies only CPUType here, for the window title.
            var data = ESSaverBase.ESSaverSingleton.Instance;
            // Replaces the whole title, including the description InitializeChartData appended,
            // with string 0060 plus CPUType; a missing key gives null, which concatenates as
            // empty.
            Text = rm.GetString("0060") + " " + data.CPUType;
            cbx3dView.Text = rm.GetString("0061");
            cbxDisplayText.Text = rm.GetString("0062");
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Wired to the Close button in the bottom panel.
        /// </summary>
        void button2_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Order matters: the series must exist before SelectedIndex is set, and GlobalizeApp runs
		/// last, so its title text replaces the one InitializeChartData built.
		/// </summary>
		void FrmCharacteristics_Load(object sender, EventArgs e)
		{
			InitializeChartData();
            ApplyChartStyles(chartControl1);
            // Items are enum values, not strings; the handlers turn them back with ToString and
            // Enum.Parse, and compare Text with "StepArea".
            comboBoxChartType.Items.Add(ChartSeriesType.StepArea);
            comboBoxChartType.Items.Add(ChartSeriesType.StepLine);
            comboBoxChartType.Items.Add(ChartSeriesType.Line);
            comboBoxChartType.Items.Add(ChartSeriesType.Area);

            // This fires comboBoxChartType_SelectedIndexChanged, which applies StepArea to every
            // series, resets the Y range to 0–100 and replaces the "Area Chart" text set by
            // ApplyChartStyles.
            comboBoxChartType.SelectedIndex = 0;
		    // The handler has just made this box visible for StepArea, so hiding it here means it
		    // starts hidden.
		    cbxInvert.Visible = false;
            GlobalizeApp();
		}
		
		/// <summary>
		/// Can only be reached while StepArea is selected, since cbxInvert is shown just for that
		/// type.
		/// </summary>
		void cbxInvert_CheckedChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < chartControl1.Series.Count; i++)
			{
                // This applies to every series, including ones that the radio handlers inverted
                // one at a time.
                chartControl1.Series[i].ConfigItems.StepItem.Inverted = cbxInvert.Checked;
			}
			
		}
				
		void radioButton3_CheckedChanged(object sender, EventArgs e)
		{
            
                // This assumes three series were added in order CPU, Memory, Graphics, with index
                // 2 being Graphics. A radio button raises CheckedChanged both when it is checked
                // and when it is unchecked, so a switch reruns this for the series being left as
                // well.
                chartControl1.Series[2].Type = (ChartSeriesType)System.Enum.Parse(typeof(ChartSeriesType),
                    comboBoxChartType.SelectedItem.ToString(), true);
                // numericUpDown1 is limited to 1–3 and starts at 1.
                chartControl1.Series[2].Style.Border.Width = (float)numericUpDown1.Value;

                // The box shows the enum name, so this exact, case-sensitive match is true only
                // for the StepArea entry.
                if (comboBoxChartType.Text == "StepArea")
                {
                    cbxInvert.Visible = true;
                    // Choosing StepArea forces this series inverted, whatever cbxInvert shows.
                    chartControl1.Series[2].ConfigItems.StepItem.Inverted = true;
                    
                }
                else
                {
                    cbxInvert.Visible = false;
                }
                // Redraw(true) repaints so the new type and border width show at once.
                chartControl1.Redraw(true);
		    
		}
		
		void numericUpDown1_ValueChanged(object sender, EventArgs e)
		{
		}
				
		/// <summary>
		/// Same steps as radioButton3_CheckedChanged, applied to series index 1, the Memory series.
		/// </summary>
		void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
            
                chartControl1.Series[1].Type =(ChartSeriesType) System.Enum.Parse(typeof(ChartSeriesType),
                    comboBoxChartType.SelectedItem.ToString(), true);
                chartControl1.Series[1].Style.Border.Width = (float)numericUpDown1.Value;

                if (comboBoxChartType.Text == "StepArea")
                {
                    cbxInvert.Visible = true;
                    chartControl1.Series[1].ConfigItems.StepItem.Inverted = true;

                }
                else
                {
                    cbxInvert.Visible = false;
                }
                chartControl1.Redraw(true);

		   
		}
		
		/// <summary>
		/// Same steps for series index 0, the CPU series; radioButton1 is checked in
		/// InitializeComponent before this handler is attached, so it does not run during
		/// construction.
		/// </summary>
		void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
		    
                   chartControl1.Series[0].Type = (ChartSeriesType)System.Enum.Parse(typeof(ChartSeriesType),
                       comboBoxChartType.SelectedItem.ToString(), true);
                    // numericUpDown1 is hidden and nothing here shows it, so the width stays at
                    // its starting value of 1.
                    chartControl1.Series[0].Style.Border.Width = (float)numericUpDown1.Value;

                    if (comboBoxChartType.Text == "StepArea")
                    {
                        cbxInvert.Visible = true;
                        chartControl1.Series[0].ConfigItems.StepItem.Inverted = true;

                    }
                    else
                    {
                        cbxInvert.Visible = false;
                    }
                    chartControl1.Redraw(true);

            
		}
		
		/// <summary>
		/// Runs when Load sets SelectedIndex and on each user choice; it retypes every series, so
		/// types picked per series through the radio buttons are overwritten.
		/// </summary>
		void comboBoxChartType_SelectedIndexChanged(object sender, EventArgs e)
		{
            for (int i = 0; i < chartControl1.Series.Count; i++)
            {
                // Items are ChartSeriesType values, so ToString gives back an enum name that Parse
                // accepts.
                chartControl1.Series[i].Type = (ChartSeriesType)System.Enum.Parse(typeof(ChartSeriesType), comboBoxChartType.SelectedItem.ToString(), true);
            }
            // A fixed 0–100 range in steps of 10, whatever the data, replacing the 0–150 from
            // InitializeChartData and the -100 to 1500 from the designer.
            chartControl1.PrimaryYAxis.Range = new MinMaxInfo(0, 100, 10);
            // Unlike the radio handlers, this only shows or hides cbxInvert and does not set
            // Inverted on any series.
            if(comboBoxChartType.Text == "StepArea")
            {
                    cbxInvert.Visible = true;
                
            }
            else
            {
                cbxInvert.Visible = false;
            }
			// For example, this gives "Power consumption characteristics StepArea".
			this.chartControl1.Text = "Power consumption characteristics "+comboBoxChartType.Text;
			chartControl1.Redraw(true);
		    
		}
		
		/// <summary>
		/// The same property InitializeChartData set from this box's starting state.
		/// </summary>
		void cbx3dView_CheckedChanged(object sender, EventArgs e)
		{
			//Enable 3d view
			chartControl1.Series3D = cbx3dView.Checked;
		}

        void colorPickerButton2_Click(object sender, EventArgs e)
        {
        }

        void colorPickerButton1_Click(object sender, EventArgs e)
        {
			
        }

        /// <summary>
        /// Apply chart style on load
        /// </summary>
        public static void ApplyChartStyles(ChartControl chart)
        {
            // With Custom, series colours come from CustomPalette below rather than a built-in
            // palette.
            chart.Palette = ChartColorPalette.Custom;
            // The three colours are taken in series order (CPU, Memory, Graphics), each with alpha
            // 200 so overlapping areas stay visible.
            chart.CustomPalette = new Color[] {Color.FromArgb(200, 206, 215, 41),
													 Color.FromArgb(200, 41, 158, 214), 
													 Color.FromArgb(200, 247, 125, 16)};
                          
			// These override the backgrounds set in InitializeComponent.
			chart.BackInterior = new Syncfusion.Drawing.BrushInfo(Color.FromArgb(255, 224, 192));												 												 
			chart.ChartInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Diagonal, Color.FromArgb(255, 224, 192), Color.White);
			chart.BorderAppearance.SkinStyle = ChartBorderSkinStyle.ThreeDFrame;
			chart.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			chart.ChartArea.PrimaryXAxis.HidePartialLabels = true;
			chart.ElementsSpacing = 0;
			chart.Text = "Area Chart";			
			chart.Legend.RepresentationType = ChartLegendRepresentationType.Circle;
			// With the next two lines, this puts the legend below the chart area, outside it,
			// centred.
			chart.LegendPosition = ChartDock.Bottom;
			chart.LegendsPlacement = ChartPlacement.Outside;
			chart.LegendAlignment = ChartAlignment.Center;
            
        }
        void btnReloadCharacteristics_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Initializes chart data - Power consumption by single CPU employing various methods.
        /// </summary>
        protected void InitializeChartData()
        {
        	// Anything thrown while loading data or building series ends in the catch below.
        	try
        	{
        	    var data = ESSaverBase.XmlCharacterisations.Instance;
        		// Data is loaded before any series is built; if this throws, no series are added
        		// and the title stays as the designer set it.
        		data.LoadCharacterisation();
                // Appends to the designer title, but SetUIChanges later replaces Text entirely.
                Text = Text + " " + data.CPUDescription;
        		// Create some data
				series1 = new ChartSeries();
                series1.Name = "CPU " + data.CPUDescription;
        	    series1.Type = ChartSeriesType.StepArea;
                series1.Text = series1.Name;
        		// Each pair becomes one point, key as x and value as y, in the dictionary's
        		// enumeration order.
        		foreach (var pair in data.CpuDictionary)
        		{
        			series1.Points.Add(pair.Key, pair.Value);
        		}

				series2 = new ChartSeries();
                series2.Name = "Memory (* 100 megabytes) " + data.MemoryDescription;
        	    series2.Type = ChartSeriesType.StepArea;
                series2.Text = series2.Name;
        		foreach (var pair in data.MemoryDictionary)
        		{
        			// A memory key of 400 plots at x = 4, matching the "* 100 megabytes" in the
        			// name, and a value of 250 plots at y = 25.
        			series2.Points.Add(pair.Key/100, pair.Value/10);
        		}
				
				series3 = new ChartSeries();
                series3.Name = "Graphics " + data.GraphicDescription;
				series3.Type = ChartSeriesType.StepArea;
                series3.Text = series3.Name;
        		foreach (var pair in data.GraphicDictionary)
        		{
        			series3.Points.Add(pair.Key, pair.Value);
        		}

				//Add the series to the chart control
                chartControl1.PrimaryYAxis.Format = "00.00 Watt";
				// Starts in 3D only if the checkbox is checked; the designer leaves it unchecked.
				chartControl1.Series3D = cbx3dView.Checked;
                chartControl1.Depth = 100;
                // This range only lasts until Load selects the first chart type, which sets 0–100.
                chartControl1.PrimaryYAxis.Range = new MinMaxInfo(0, 150, 10);
				// This order fixes indices 0, 1 and 2, which the radio handlers and the three
				// palette colours rely on.
				chartControl1.Series.Add(series1);
				chartControl1.Series.Add(series2);
				chartControl1.Series.Add(series3);
			}
			catch (Exception e)
			{
                // If loading fails, the exception is logged and the chart keeps whichever series
                // had been added, possibly none.
                var error = new ErrorLogger.ErrorLogger();
                // The third argument joins the inner exception (empty when null) with the form
                // name.
                error.WriteToErrorLog(e.Message, e.StackTrace, e.InnerException + "FrmCharacteristics");
				
        	}
        }
        /// <summary>
        /// Method to set chart colors
        /// </summary>
        protected void SetColor()
        {
            
        }
        void cbxDisplayText_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < chartControl1.Series.Count; i++)
            {
                // Each toggle also resets the label font to 8 pt regular and turns on smart
                // labels.
                chartControl1.Series[i].Style.DisplayText = cbxDisplayText.Checked;
                chartControl1.Series[i].Style.Font.FontStyle = FontStyle.Regular;
                chartControl1.Series[i].Style.Font.Size = 8;
                chartControl1.Series[i].SmartLabels = true;
            }
        }

        #endregion

        #region Designer

		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned in InitializeComponent, so it stays null and
			// base.Dispose releases the child controls.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		

		//Required designer variable.
		private IContainer components = null;
		private Panel panel1;
		private Button button2;
		private RadioButton radioButton3;
		private Syncfusion.Windows.Forms.ColorPickerButton colorPickerButton1;
		private Label label6;
		private CheckBox cbxInvert;
		private Syncfusion.Windows.Forms.ColorPickerButton colorPickerButton2;
		private Label label7;
		private Label label2;
		private CheckBox cbx3dView;
		private CheckBox cbxDisplayText;
		private Label label8;
		private ComboBox comboBoxChartType;
		private Label label1;
		private Label label5;
		private Panel panel2;
		private Label label12;
		private NumericUpDown numericUpDown1;
		private Label label10;
		private Syncfusion.Windows.Forms.ColorPickerButton colorPickerButton3;
		private Label label4;
		private Label label3;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private Panel panel3;
		/// <summary>
		/// Docked to Fill, so it takes the space left by the right-hand panel and the two bottom
		/// panels; its designer axis ranges and backgrounds are overridden on load.
		/// </summary>
		private ChartControl chartControl1;

		/// <summary>
		/// Initializes the form.
		/// </summary>
		private void InitializeComponent() {
			panel1 = new Panel();
			button2 = new Button();
			radioButton3 = new RadioButton();
			colorPickerButton1 = new Syncfusion.Windows.Forms.ColorPickerButton();
			label6 = new Label();
			cbxInvert = new CheckBox();
			colorPickerButton2 = new Syncfusion.Windows.Forms.ColorPickerButton();
			label7 = new Label();
			label2 = new Label();
			cbx3dView = new CheckBox();
			cbxDisplayText = new CheckBox();
			label8 = new Label();
			comboBoxChartType = new ComboBox();
			label1 = new Label();
			label5 = new Label();
			panel2 = new Panel();
			label12 = new Label();
			numericUpDown1 = new NumericUpDown();
			label10 = new Label();
			colorPickerButton3 = new Syncfusion.Windows.Forms.ColorPickerButton();
			label4 = new Label();
			label3 = new Label();
			radioButton1 = new RadioButton();
			radioButton2 = new RadioButton();
			panel3 = new Panel();
			chartControl1 = new ChartControl();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(numericUpDown1)).BeginInit();
			panel3.SuspendLayout();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.BorderStyle = BorderStyle.FixedSingle;
			panel1.Controls.Add(button2);
			panel1.Dock = DockStyle.Bottom;
			panel1.Location = new Point(0, 530);
			panel1.Margin = new Padding(2);
			panel1.Name = "panel1";
			panel1.Size = new Size(846, 34);
			panel1.TabIndex = 23;
			// 
			// button2
			// 
			button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button2.Location = new Point(745, 3);
			button2.Margin = new Padding(2);
			button2.Name = "button2";
			button2.Size = new Size(91, 26);
			button2.TabIndex = 0;
			button2.Text = "&Close";
			button2.UseVisualStyleBackColor = true;
			button2.Click += new EventHandler(button2_Click);
			// 
			// radioButton3
			// 
			radioButton3.FlatStyle = FlatStyle.System;
			radioButton3.Location = new Point(23, 165);
			radioButton3.Name = "radioButton3";
			radioButton3.Size = new System.Drawing.Size(72, 16);
			radioButton3.TabIndex = 15;
			radioButton3.Text = "PCI";
			radioButton3.CheckedChanged += new EventHandler(radioButton3_CheckedChanged);
			// 
			// colorPickerButton1
			// 
			colorPickerButton1.ColorUISize = new System.Drawing.Size(208, 230);
			colorPickerButton1.FlatStyle = FlatStyle.Flat;
			colorPickerButton1.ForeColor = Color.MidnightBlue;
			colorPickerButton1.Location = new Point(21, 334);
			colorPickerButton1.Name = "colorPickerButton1";
			colorPickerButton1.SelectedAsBackcolor = true;
			colorPickerButton1.Size = new Size(88, 24);
			colorPickerButton1.TabIndex = 0;
			colorPickerButton1.Text = " ForeColor";
			colorPickerButton1.Visible = false;
			colorPickerButton1.Click += new EventHandler(colorPickerButton1_Click);
			// 
			// label6
			// 
			label6.BackColor = Color.FromArgb(143, 164, 190);
			label6.Location = new Point(19, 203);
			label6.Name = "label6";
			label6.Size = new Size(115, 1);
			label6.TabIndex = 14;
			label6.Visible = false;
			// 
			// cbxInvert
			// 
			cbxInvert.FlatStyle = FlatStyle.System;
			cbxInvert.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			cbxInvert.Location = new Point(241, 14);
			cbxInvert.Name = "cbxInvert";
			cbxInvert.Size = new Size(120, 16);
			cbxInvert.TabIndex = 8;
			cbxInvert.Text = "InvertStepArea";
			cbxInvert.CheckedChanged += new EventHandler(cbxInvert_CheckedChanged);
			// 
			// colorPickerButton2
			// 
			colorPickerButton2.ColorUISize = new System.Drawing.Size(208, 230);
			colorPickerButton2.FlatStyle = FlatStyle.Flat;
			colorPickerButton2.ForeColor = Color.MidnightBlue;
			colorPickerButton2.Location = new Point(21, 364);
			colorPickerButton2.Name = "colorPickerButton2";
			colorPickerButton2.SelectedAsBackcolor = true;
			colorPickerButton2.Size = new Size(88, 24);
			colorPickerButton2.TabIndex = 1;
			colorPickerButton2.Text = " BackColor";
			colorPickerButton2.Visible = false;
			colorPickerButton2.Click += new EventHandler(colorPickerButton2_Click);
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.BackColor = Color.Transparent;
			label7.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			label7.ForeColor = Color.MidnightBlue;
			label7.Location = new Point(20, 310);
			label7.Name = "label7";
			label7.Size = new Size(81, 14);
			label7.TabIndex = 12;
			label7.Text = "Interior Color";
			label7.Visible = false;
			// 
			// label2
			// 
			label2.Location = new Point(17, 215);
			label2.Name = "label2";
			label2.Size = new Size(72, 19);
			label2.TabIndex = 11;
			label2.Text = "BorderWidth";
			label2.Visible = false;
			// 
			// cbx3dView
			// 
			cbx3dView.FlatStyle = FlatStyle.System;
			cbx3dView.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			cbx3dView.Location = new Point(49, 10);
			cbx3dView.Name = "cbx3dView";
			cbx3dView.Size = new Size(84, 22);
			cbx3dView.TabIndex = 5;
			cbx3dView.Text = "3D View";
			cbx3dView.CheckedChanged += new EventHandler(cbx3dView_CheckedChanged);
			// 
			// cbxDisplayText
			// 
			cbxDisplayText.AutoSize = true;
			cbxDisplayText.Location = new Point(139, 14);
			cbxDisplayText.Name = "cbxDisplayText";
			cbxDisplayText.Size = new Size(84, 17);
			cbxDisplayText.TabIndex = 15;
			cbxDisplayText.Text = "Display Text";
			cbxDisplayText.UseVisualStyleBackColor = true;
			cbxDisplayText.CheckedChanged += new EventHandler(cbxDisplayText_CheckedChanged);
			// 
			// label8
			// 
			label8.BackColor = Color.FromArgb(143, 164, 190);
			label8.Location = new Point(20, 327);
			label8.Name = "label8";
			label8.Size = new Size(115, 1);
			label8.TabIndex = 13;
			label8.Visible = false;
			// 
			// comboBoxChartType
			// 
			comboBoxChartType.Cursor = Cursors.Hand;
			comboBoxChartType.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxChartType.Location = new Point(21, 55);
			comboBoxChartType.Name = "comboBoxChartType";
			comboBoxChartType.Size = new Size(96, 21);
			comboBoxChartType.TabIndex = 6;
			comboBoxChartType.SelectedIndexChanged += new EventHandler(comboBoxChartType_SelectedIndexChanged);
			// 
			// label1
			// 
			label1.BackColor = Color.White;
			label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			label1.Location = new Point(21, 37);
			label1.Name = "label1";
			label1.Size = new Size(64, 16);
			label1.TabIndex = 7;
			label1.Text = "ChartType";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.BackColor = Color.Transparent;
			label5.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			label5.ForeColor = Color.MidnightBlue;
			label5.Location = new Point(16, 187);
			label5.Name = "label5";
			label5.Size = new Size(75, 14);
			label5.TabIndex = 8;
			label5.Text = "Border Style";
			label5.Visible = false;
			// 
			// panel2
			// 
			panel2.BackColor = Color.White;
			panel2.Controls.Add(radioButton3);
			panel2.Controls.Add(label6);
			panel2.Controls.Add(colorPickerButton1);
			panel2.Controls.Add(colorPickerButton2);
			panel2.Controls.Add(label7);
			panel2.Controls.Add(label2);
			panel2.Controls.Add(label8);
			panel2.Controls.Add(comboBoxChartType);
			panel2.Controls.Add(label1);
			panel2.Controls.Add(label5);
			panel2.Controls.Add(label12);
			panel2.Controls.Add(numericUpDown1);
			panel2.Controls.Add(label10);
			panel2.Controls.Add(colorPickerButton3);
			panel2.Controls.Add(label4);
			panel2.Controls.Add(label3);
			panel2.Controls.Add(radioButton1);
			panel2.Controls.Add(radioButton2);
			panel2.Dock = DockStyle.Right;
			panel2.Location = new Point(696, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(150, 491);
			panel2.TabIndex = 24;
			// 
			// label12
			// 
			label12.BackColor = Color.FromArgb(143, 164, 190);
			label12.Location = new Point(18, 28);
			label12.Name = "label12";
			label12.Size = new Size(115, 1);
			label12.TabIndex = 3;
			// 
			// numericUpDown1
			// 
			numericUpDown1.Location = new Point(19, 238);
			numericUpDown1.Maximum = new decimal(new int[] {
			3,
			0,
			0,
			0});
			numericUpDown1.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			numericUpDown1.Name = "numericUpDown1";
			numericUpDown1.Size = new Size(88, 20);
			numericUpDown1.TabIndex = 10;
			numericUpDown1.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			numericUpDown1.Visible = false;
			numericUpDown1.ValueChanged += new EventHandler(numericUpDown1_ValueChanged);
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.BackColor = Color.Transparent;
			label10.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			label10.ForeColor = Color.MidnightBlue;
			label10.Location = new Point(18, 12);
			label10.Name = "label10";
			label10.Size = new Size(66, 14);
			label10.TabIndex = 2;
			label10.Text = "Chart Type";
			// 
			// colorPickerButton3
			// 
			colorPickerButton3.ColorUISize = new System.Drawing.Size(208, 230);
			colorPickerButton3.FlatStyle = FlatStyle.Flat;
			colorPickerButton3.ForeColor = Color.MidnightBlue;
			colorPickerButton3.Location = new Point(19, 266);
			colorPickerButton3.Name = "colorPickerButton3";
			colorPickerButton3.SelectedAsBackcolor = true;
			colorPickerButton3.Size = new Size(88, 23);
			colorPickerButton3.TabIndex = 9;
			colorPickerButton3.Text = "BorderColor";
			colorPickerButton3.Visible = false;
			// 
			// label4
			// 
			label4.BackColor = Color.FromArgb(143, 164, 190);
			label4.Location = new Point(18, 109);
			label4.Name = "label4";
			label4.Size = new Size(115, 1);
			label4.TabIndex = 5;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.BackColor = Color.Transparent;
			label3.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			label3.ForeColor = Color.MidnightBlue;
			label3.Location = new Point(18, 93);
			label3.Name = "label3";
			label3.Size = new Size(76, 14);
			label3.TabIndex = 4;
			label3.Text = "Chart Series";
			// 
			// radioButton1
			// 
			radioButton1.Checked = true;
			radioButton1.FlatStyle = FlatStyle.System;
			radioButton1.Location = new Point(22, 120);
			radioButton1.Name = "radioButton1";
			radioButton1.Size = new System.Drawing.Size(72, 16);
			radioButton1.TabIndex = 3;
			radioButton1.TabStop = true;
			radioButton1.Text = "CPU";
			radioButton1.CheckedChanged += new EventHandler(radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			radioButton2.FlatStyle = FlatStyle.System;
			radioButton2.Location = new Point(22, 143);
			radioButton2.Name = "radioButton2";
			radioButton2.Size = new System.Drawing.Size(72, 16);
			radioButton2.TabIndex = 4;
			radioButton2.Text = "Memory";
			radioButton2.CheckedChanged += new EventHandler(radioButton2_CheckedChanged);
			// 
			// panel3
			// 
			panel3.Controls.Add(cbx3dView);
			panel3.Controls.Add(cbxDisplayText);
			panel3.Controls.Add(cbxInvert);
			panel3.Dock = DockStyle.Bottom;
			panel3.Location = new Point(0, 491);
			panel3.Name = "panel3";
			panel3.Size = new Size(846, 39);
			panel3.TabIndex = 25;
			// 
			// chartControl1
			// 
			chartControl1.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Diagonal, Color.FromArgb(254, 247, 232), Color.White);
			chartControl1.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Diagonal, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent);
			chartControl1.ChartAreaMargins = new ChartMargins(5, 5, 5, 5);
			chartControl1.ChartInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Diagonal, Color.FromArgb(253, 253, 253), Color.FromArgb(216, 216, 216));
			chartControl1.Dock = DockStyle.Fill;
			chartControl1.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			chartControl1.Legend.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Diagonal, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent);
			chartControl1.Legend.Border.ForeColor = System.Drawing.Color.Transparent;
			chartControl1.Legend.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			chartControl1.Legend.ItemsSize = new Size(15, 15);
			chartControl1.Legend.Location = new Point(62, 70);
			chartControl1.Legend.Orientation = ChartOrientation.Horizontal;
			chartControl1.Legend.Position = ChartDock.Bottom;
			chartControl1.Legend.Spacing = 3;
			chartControl1.Location = new Point(0, 0);
			chartControl1.Name = "chartControl1";
			chartControl1.PrimaryXAxis.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			chartControl1.PrimaryXAxis.GridLineType.ForeColor = Color.DarkGray;
			chartControl1.PrimaryXAxis.LineType.ForeColor = Color.DarkGray;
			chartControl1.PrimaryXAxis.Range = new MinMaxInfo(0D, 100D, 10D);
			chartControl1.PrimaryXAxis.RangeType = ChartAxisRangeType.Set;
			chartControl1.PrimaryYAxis.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			chartControl1.PrimaryYAxis.GridLineType.ForeColor = Color.DarkGray;
			chartControl1.PrimaryYAxis.LineType.ForeColor = Color.DarkGray;
			chartControl1.PrimaryYAxis.Range = new MinMaxInfo(-100, 1500, 200);
			chartControl1.PrimaryYAxis.RangeType = ChartAxisRangeType.Set;
			chartControl1.Size = new Size(696, 491);
			chartControl1.TabIndex = 27;
			chartControl1.Text = "Power consumption characteristics";
			// 
			// chartControl1.Title
			// 
			chartControl1.Title.Name = "Def_title";
			chartControl1.Title.Text = "Power consumption characteristics";
			chartControl1.Titles.Add(chartControl1.Title);
			// 
			// FrmCharacteristics
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(846, 564);
			Controls.Add(chartControl1);
			Controls.Add(panel2);
			Controls.Add(panel3);
			Controls.Add(panel1);
			Margin = new Padding(2);
			Name = "FrmCharacteristics";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Characteristics for a MSI GX623 4GB ram Intel Centrino II";
			TopMost = true;
			Load += new EventHandler(FrmCharacteristics_Load);
			panel1.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(numericUpDown1)).EndInit();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			ResumeLayout(false);
		}
		
		#endregion
	}
}
