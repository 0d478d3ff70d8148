/*
 * Shows USB devices in two grids on a tabbed user control and fills the "All USB" grid from the
 * tblUSB table of an SQLite database. On Load it fetches the settings singleton, applies the
 * culture stored in the registry, builds the static file-based ResourceManager and then gives both
 * grids the same two-row header layout, whose captions come from that manager. Each tab change
 * calls LoadUSBDevicesDB, which rebuilds the grid only while the "All USB" page is visible.
 * Per-interval figures pass through CalculateUsages, which returns its results in shared fields
 * rather than a return value.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ESSaverBase;
using ESSaverProcess;
using ErrorLogger;

namespace ESSaver
{
    public partial class FrmRealTimeUsagesHardware : UserControl
    {
        /// <summary>
        /// Static, so every instance shares one manager; it stays null until some instance's Load
        /// runs SetResource, and InitHardwareUsageGrid and RM both read it.
        /// </summary>
        private static ResourceManager rm;
        private readonly ArrayList sortedColIndexes = new ArrayList();
        private readonly WMIProcessCounters wpc;

        private ArrayList ProcessList = new ArrayList();

        private string strCulture = RegistryAccess.GetStringRegistryValue("CONFIGURATION",
                                                "Language", "en-US");

        private string strResourcesPath = Application.StartupPath + "/Resources";

        /// <summary>
        /// Outputs of CalculateUsages; callers read CarbonUsage and EuroUsage right after each
        /// call, so a call must come before every read.
        /// </summary>
        private double CarbonUsage;
        private double EuroUsage;
        private double KiloWattUsage;
        private ESSaverSingleton essaversingleton;

        public FrmRealTimeUsagesHardware()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Example: watts 60 and numberofseconds 3600 give 0.06 * 1 = 0.06 kWh; with CarbonPerKwh
        /// 500 carbon is 0.06 * 0.5 = 0.03, and with EuroPerKwh 20 cost is 0.06 * 0.2 = 0.012.
        /// </summary>
        private void CalculateUsages(double numberofseconds, double watts)
        {
            KiloWattUsage = ((watts/1000)*(numberofseconds/3600));
            CarbonUsage = KiloWattUsage*(essaversingleton.CarbonPerKwh*0.001);
            EuroUsage = KiloWattUsage*(essaversingleton.EuroPerKwh*0.01);
        }

        private void LoadUSBDevicesDB()
        {
            // A tab change to any other page leaves the grid as it is; each pass rebuilds the rows
            // from scratch, and essaversingleton must already be set by Load.
            if (tabPageAdvAllUSB.Visible)
            {
                var conn = new SQLiteConnection();
                Cursor = Cursors.WaitCursor;
                try
                {
                    grdAllHardware.SuspendLayout();
                    grdAllHardware.ReadOnly = false;
                    Cursor = Cursors.WaitCursor;
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(strCulture);
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(strCulture);

                    string dbPath = Path.Combine(Path.GetDirectoryName(essaversingleton.DatabaseLocation), "essaver.sqlite");
                    conn.ConnectionString = "Data Source=" + dbPath + ";New=True;Compress=True;Synchronous=Off";
                    var da = new SQLiteDataAdapter("SELECT USBName, Watt, TotalKWHUsed FROM tblUSB order by USBName;",
                                                   conn);
                    var dataTable = new DataTable();
                    // The connection is never opened here; the data adapter opens and closes it
                    // itself when it finds it closed.
                    da.Fill(dataTable);

                    // Keeps only header rows 0 and 1; RowCount is raised before each write, so the
                    // first record lands in row 2, the second in row 3, and so on.
                    grdAllHardware.RowCount = 1;
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        grdAllHardware.RowCount += 1;
                        grdAllHardware[grdAllHardware.RowCount, 1].Text = dataTable.Rows[i]["USBName"].ToString();
                        
                        grdAllHardware[grdAllHardware.RowCount, 2].Text = string.Format(
                            "{0:0.00}", dataTable.Rows[i]["Watt"]);
                        
                        //Calculate usage here
                        CalculateUsages(essaversingleton.RefreshHardware*0.001,
                                        Convert.ToDouble(dataTable.Rows[i]["Watt"].ToString().Trim()));
                        
                        // Columns 3 and 4 hold usage over one refresh interval: RefreshHardware
                        // times 0.001 is passed as numberofseconds, with the row's Watt value as
                        // the load.
                        grdAllHardware[grdAllHardware.RowCount, 3].Text = string.Format(
                            "{0:0.000000}", CarbonUsage);
                        grdAllHardware[grdAllHardware.RowCount, 4].Text = string.Format(
                            "{0:0.000000}", EuroUsage);

                        grdAllHardware[grdAllHardware.RowCount, 5].Text = dataTable.Rows[i]["TotalKWHUsed"].ToString().Trim();
                        // Columns 6 and 7 apply the same carbon and cost factors straight to the
                        // stored total, rounded to two decimals instead of six.
                        grdAllHardware[grdAllHardware.RowCount, 6].Text = string.Format(
                            "{0:0.00}", (Convert.ToDouble(dataTable.Rows[i]["TotalKWHUsed"])*(essaversingleton.CarbonPerKwh*0.001)));
                        grdAllHardware[grdAllHardware.RowCount, 7].Text = string.Format(
                            "{0:0.00}", (Convert.ToDouble(dataTable.Rows[i]["TotalKWHUsed"])*essaversingleton.EuroPerKwh*0.01));

                        // Pumps the message loop after each row so the UI keeps redrawing during
                        // long loads.
                        Application.DoEvents();
                    }
                }
                catch (SQLiteException sqlEx)
                {
                    ErrorLogger.ErrorLogger logger = new ErrorLogger.ErrorLogger();
                    logger.WriteToErrorLog(sqlEx.Message, sqlEx.StackTrace,
                                           sqlEx.InnerException + "Load USB devices");
                }
                catch (Exception ex)
                {
                    // Also catches non-numeric Watt or TotalKWHUsed values; rows written before
                    // the failure stay in the grid.
                    ErrorLogger.ErrorLogger logger = new ErrorLogger.ErrorLogger();
                    logger.WriteToErrorLog(ex.Message, ex.StackTrace,
                                           ex.InnerException + "Load USB devices");
                }
                finally
                {
                    // Runs on success or failure, so the grid always returns to read-only and the
                    // cursor to default.
                    conn.Close();
                    Cursor = Cursors.Default;
                    grdAllHardware.ReadOnly = true;
                    grdAllHardware.ResumeLayout();
                }
            }
        }

        private void FrmRealTimeUsagesHardware_Load(object sender, EventArgs e)
        {
            // Skipped in the designer and while hidden; in that case essaversingleton and rm stay
            // unset.
            if (!DesignMode && Visible)
            {

                essaversingleton = ESSaverSingleton.Instance;

                strCulture = RegistryAccess.GetStringRegistryValue("CONFIGURATION", "Language", "en-US");
                // Must come before grid setup, since InitHardwareUsageGrid reads header captions
                // from rm.
                GlobalizeApp();
                Application.DoEvents();
                InitHardwareUsageGrid(grdHardwareUsage);
                InitHardwareUsageGrid(grdAllHardware);
                Application.DoEvents();

                // Drops any data rows so only the two header rows remain.
                grdAllHardware.RowCount = 2;

                grdHardwareUsage.RowCount = 2;
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadUSBDevicesDB();
        }

        /// <summary>
        /// Exposes the shared manager; it returns null until an instance has loaded.
        /// </summary>
        public static ResourceManager RM
        {
            get { return rm; }
        }

        private void SetCulture()
        {
            if (strCulture != string.Empty)
            {
                var ci = new CultureInfo(strCulture);
                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;
            }
        }

        private void SetResource()
        {
            // When the en-US resource file is missing from the startup Resources folder, the path
            // switches to a fixed directory.
            if (!File.Exists(strResourcesPath + "\\resource.en-US.resources"))
            {
                strResourcesPath = @"F:\Vendor\ESSaver\Release\Resources";
            }
            // Loads files named resource.<culture>.resources from that folder, with no custom
            // resource set type.
            rm = ResourceManager.CreateFileBasedResourceManager("resource", strResourcesPath, null);
        }

        private void GlobalizeApp()
        {
            SetCulture();
            SetResource();
        }

        private void InitHardwareUsageGrid(Syncfusion.Windows.Forms.Grid.GridControl grid)
        {
            // Replaces the selection flags set in the designer, allowing cell selection only.
            grid.AllowSelection = Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Cell;
            grid.ColCount = 7;
            grid.RowCount = 2;

            grid.BeginUpdate();
            // Row 0 holds group captions and row 1 column captions; both stay in view when
            // scrolling.
            grid.Model.Rows.HeaderCount = 1;
            grid.Model.Rows.FrozenCount = 1;
            // Groupings in header
            grid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(0, 1, 0, 1));
            // Row 0 is merged into three groups: column 1 alone, columns 2 to 4 for per-interval
            // values, and columns 5 to 7 for totals.
            grid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(0, 2, 0, 4));
            grid.Model.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(0, 5, 0, 7));

            grid[0, 1].Text = rm.GetString("0073");
            grid[0, 2].Text = rm.GetString("0074");
            grid[0, 5].Text = rm.GetString("0075");
            
            grid.EndUpdate();

            // Applies to rows without an explicit height; the designer's 21 for row 0 still
            // applies.
            grid.DefaultRowHeight = 17;

            grid[1, 1].Text = rm.GetString("0076");
            grid[1, 2].Text = "Watt";
            // Tooltips on the carbon columns carry localized text, while the visible captions stay
            // fixed.
            grid[1, 3].CellTipText = rm.GetString("0077");
            grid[1, 3].Text = "CO₂(gr)";
            grid[1, 4].Text = "€ (ct)";
            grid[1, 5].Text = "kWh";
            grid[1, 6].Text = "CO₂(kg)";
            grid[1, 6].CellTipText = rm.GetString("0078");
            grid[1, 7].Text = "(€)";

            grid.NumberedRowHeaders = false;
            grid.NumberedColHeaders = false;

            //Set column width
            grid.ColWidths[0] = 10;
            grid.ColWidths[1] = 300;
            grid.ColWidths[2] = 55;
            grid.ColWidths[3] = 60;
            grid.ColWidths[4] = 55;
            grid.ColWidths[5] = 55;
            grid.ColWidths[6] = 60;
            grid.ColWidths[7] = 55;
            // Set font size
            grid.ColStyles[1].Font.Size = 7.0f;
            grid.ColStyles[2].Font.Size = 7.0f;
            grid.ColStyles[3].Font.Size = 7.0f;
            grid.ColStyles[4].Font.Size = 7.0f;
            grid.ColStyles[5].Font.Size = 7.0f;
            grid.ColStyles[6].Font.Size = 7.0f;
            grid.ColStyles[7].Font.Size = 7.0f;
            // Puts the current cell on the caption row so no data cell starts out selected.
            grid.CurrentCell.MoveTo(1, 1);
            // Changes the shared Standard base style, which alters font and text colour for every
            // cell that inherits from it.
            Syncfusion.Windows.Forms.Grid.GridStyleInfo ts = grid.BaseStylesMap["Standard"].StyleInfo;
            ts.Font.Facename = "Verdana";

            ts.TextColor = Color.MidnightBlue;
        }

        #region Nested type: UpdateGrid

        public delegate void UpdateGrid();

        #endregion
    }
}
