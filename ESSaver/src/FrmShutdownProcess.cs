/*
 * Shows a top-most dialog for one process that lets the user mark it as shut down or re-activate
 * it, and stores that choice. The three-argument constructor reads the saved kWh, carbon and euro
 * figures from essaver.sqlite and fills the labels. The caller then sets ProcessName and
 * ShutdownDatum, and Load uses them to pick which option buttons are enabled. Clicking an option
 * enables the liability checkbox, and ticking it enables OK. Confirming OK then writes
 * shutdowndatum to tblProcessUsages, adds an occurrence log entry and closes the form. SQLite
 * errors and other exceptions are written to ErrorLogger and not rethrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using ErrorLogger;
using ESSaverBase;
using System.Threading;
using System.Globalization;

namespace ESSaver
{
    public class FrmShutdownProcess : Form
    {
        #region fields
        /// <summary>
        /// Only the three-argument constructor sets this; Load needs it whenever ShutdownDatum is
        /// non-empty.
        /// </summary>
        private readonly ESSaverSingleton ess;
        /// <summary>
        /// Shown in the heading label and used as the row key for the update; no constructor sets
        /// it.
        /// </summary>
        public string ProcessName;
        /// <summary>
        /// Holds the stored shutdowndatum text. An empty string means active, and a null value also
        /// counts as non-empty because Load compares only against "".
        /// </summary>
        public string ShutdownDatum;
        #endregion fields

        #region designer fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblProcesName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gbxShutdownOptions;
        private System.Windows.Forms.RadioButton rbAlreadyShutDown;
        private System.Windows.Forms.RadioButton rbShutDown;
        private System.Windows.Forms.GroupBox gbxShutdownInformation;
        private System.Windows.Forms.Label lblShutDownSince;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSavedEuro;
        private System.Windows.Forms.Label lblCarbon;
        private System.Windows.Forms.Label lblKWH;
        private System.Windows.Forms.Label lblShutDown;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv cbxLiability;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rbReActivate;
        #endregion designer fields

        #region constructors
        /// <summary>
        /// Builds the controls only, so ess stays null and every figure label keeps its "---" text.
        /// </summary>
        public FrmShutdownProcess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// processName is used only for the saved-figures query. The ProcessName field still has to
        /// be assigned separately.
        /// </summary>
        public FrmShutdownProcess(string processName, string ShutdownSince, bool AlreadyShutdown)
        {
            InitializeComponent();
            ess = ESSaverSingleton.Instance;
            // Load replaces this text with a date whenever ShutdownDatum is non-empty, because
            // Load runs after the constructor.
            lblShutDown.Text = ShutdownSince + " sec";
            // Runs on the calling thread before the form is shown. A failure leaves the
            // placeholders in place and is only logged.
            SetSavedData(processName);
        }
        #endregion constructors
        /// <summary>
        /// Reads one process's saved totals through a parameterised SELECT into a DataTable and
        /// formats them into the labels.
        /// </summary>
        private void SetSavedData(string processName)
        {
            var sqlconn = new System.Data.SQLite.SQLiteConnection();
            try
            {
                // Sets the invariant culture on the UI thread itself, so it stays in effect after
                // this form closes; the "0.00" formats below always use a period, e.g. 3.14159
                // becomes "3.14".
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;

                // The database is always essaver.sqlite in the same folder as
                // ess.DatabaseLocation, e.g. C:\Data\x.db gives C:\Data\essaver.sqlite.
                string newDBLocation = Path.Combine(Path.GetDirectoryName(ess.DatabaseLocation), "essaver.sqlite");
                sqlconn.ConnectionString = "Data Source=" + newDBLocation + ";New=True;Compress=True;Synchronous=Off";

                sqlconn.Open();

                string sql = "SELECT KWHSaved, CarbonSaved, EuroSaved "
                           + "from tblProcessUsages "
                           + "where processname = @processname ";

                System.Data.SQLite.SQLiteDataAdapter da = new SQLiteDataAdapter(sql, sqlconn);
                // Binding the name as a parameter keeps quotes or other SQL characters in a
                // process name from changing the query.
                da.SelectCommand.Parameters.AddWithValue("@processname", processName);
                DataTable dt = new DataTable();
                da.Fill(dt);

                // With no matching row the labels keep their "---" placeholders. Only the first
                // row is shown.
                if (dt.Rows.Count > 0)
                {
                    // "0.00" rounds to two decimals, so 12.3456 shows as "12.35". A NULL column
                    // arrives as DBNull, which formats as an empty string and leaves the label
                    // blank.
                    lblKWH.Text = String.Format("{0:0.00}", dt.Rows[0]["KWHSaved"]);
                    lblCarbon.Text = String.Format("{0:0.00}", dt.Rows[0]["CarbonSaved"]);
                    lblSavedEuro.Text = String.Format("{0:0.00}", dt.Rows[0]["EuroSaved"]) + " €";
                }
                da.Dispose();
            }
            catch (System.Data.SQLite.SQLiteException exs)
            {
                var log = new ErrorLogger.ErrorLogger();
                // When InnerException is null, the concatenation gives only the tag text.
                log.WriteToErrorLog(exs.Message, exs.StackTrace, exs.InnerException + "sqlite find saved data");
            }
            catch (Exception ex)
            {
                var log = new ErrorLogger.ErrorLogger();
                log.WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "sqlite find saved data");
            }
            finally
            {
                // Runs even when Open failed.
                sqlconn.Close();
            }
        }

        /// <summary>
        /// ProcessName and ShutdownDatum are read here, so the caller must set them before the form
        /// is shown.
        /// </summary>
        private void FrmShutdownProcess_Load(object sender, EventArgs e)
        {
            lblProcesName.Text = ProcessName;

            // A non-empty ShutdownDatum marks the process as already shut down. An empty one marks
            // it as active.
            if (ShutdownDatum != "")
            {
                // ToShortDateString follows the current culture, which SetSavedData has already
                // set to invariant. The date therefore shows as month/day/year with a two-digit
                // month and day.
                lblShutDown.Text = ess.GetESSaverDateTime(this.ShutdownDatum, true).ToShortDateString();
            }

            // When already shut down, only re-activate can be chosen. Otherwise, only shut down
            // can be chosen.
            if (ShutdownDatum != "")
            {
                // Setting Checked in code does not raise the Click handler, so the liability
                // checkbox stays disabled until the user clicks an option.
                this.rbAlreadyShutDown.Checked = true;
                this.rbShutDown.Enabled = false;
                this.gbxShutdownInformation.Enabled = true;
            }
            else
            {
                this.rbAlreadyShutDown.Enabled = false;
                this.rbReActivate.Enabled = false;
                this.gbxShutdownInformation.Enabled = false;
            }
            // The checkbox stays disabled until one of the option buttons is clicked, and OK until
            // the checkbox is ticked.
            this.cbxLiability.Enabled = false;
            // btnClose is the button labelled OK.
            this.btnClose.Enabled = false;
        }



        /// <summary>
        /// Two gates must be passed before anything is written: the liability tick enables this
        /// button, and the Yes answer in the message box confirms the change.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Choosing No leaves the dialog open, and nothing is written.
            if (MessageBox.Show("Are you really sure? This change can be potentially dangerous for your system!", "ESSaver change warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // ShutdownProcess logs and swallows its own errors, so the form closes even when
                // the update failed.
                ShutdownProcess(this.ProcessName, true);
                Close();
            }
        }


        /// <summary>
        /// Writes the chosen state to tblProcessUsages and to the occurrence log.
        /// </summary>
        private void ShutdownProcess(string processName, bool kill)
        {
            var sqlconn = new System.Data.SQLite.SQLiteConnection();
            // Kept as it is unless shut down or re-activate is chosen.
            string datum = ShutdownDatum;
            try
            {

                // This local shadows the field, but both refer to the same singleton instance.
                ESSaverSingleton ess = ESSaverSingleton.Instance;
                OccuranceLog log = OccuranceLog.Instance;

                string newDBLocation = Path.Combine(Path.GetDirectoryName(ess.DatabaseLocation), "essaver.sqlite");
                sqlconn.ConnectionString = "Data Source=" + newDBLocation + ";New=True;Compress=True;Synchronous=Off";
                sqlconn.Open();

                // If the already-shut-down option is the one checked, neither branch runs. The
                // update then writes the unchanged ShutdownDatum back, and no occurrence entry is
                // added.
                if (rbShutDown.Checked)
                {
                    // This text must stay readable by GetESSaverDateTime in Load.
                    datum = ess.FormatESSaverDatetime(DateTime.Now, false);
                    log.FindAddUpdateOccuranceSQlite("Proces: " + processName + "will be killed.", 0, 0, 0, 0, false);
                }
                else if (rbReActivate.Checked)
                {
                    // An empty date is the not-shut-down marker that Load checks for.
                    datum = "";
                    log.FindAddUpdateOccuranceSQlite("Proces: " + processName + "will be reactivated.", 0, 0, 0, 0, false);
                }

                // If no row matches processname, nothing changes and no error is raised.
                string sql = "update tblprocessusages set shutdowndatum = @shutdowndatum where processname = @processname";

                var cmd = sqlconn.CreateCommand();
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@shutdowndatum", datum);
                cmd.Parameters.AddWithValue("@processname", processName);
                // The affected-row count is ignored, so the caller cannot tell whether a row was
                // updated.
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (System.Data.SQLite.SQLiteException exs)
            {
                ErrorLogger.ErrorLogger log = new ErrorLogger.ErrorLogger();
                log.WriteToErrorLog(exs.Message, exs.StackTrace, exs.InnerException + "Update shutdown process");
            }
            catch (Exception ex)
            {
                ErrorLogger.ErrorLogger log = new ErrorLogger.ErrorLogger();
                log.WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "Update shutdown process");
            }
            finally
            {
                // Runs on every path, including when Open throws.
                sqlconn.Close();
            }
        }
        /// <summary>
        /// Shared by all three option buttons. OK is disabled so the choice must be confirmed
        /// through the liability checkbox.
        /// </summary>
        private void rbShutdownOptions_Click(object sender, EventArgs e)
        {
            // If the checkbox is already ticked, OK stays disabled until it is unticked and ticked
            // again. Only CheckStateChanged turns OK back on.
            this.cbxLiability.Enabled = true;
            this.btnClose.Enabled = false;
            // This also enables the information group for an active process, where Load had
            // disabled it.
            this.gbxShutdownInformation.Enabled = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without asking for confirmation and without writing to the database or the
            // log.
            Close();
        }

        private void cbxLiability_CheckStateChanged(object sender, EventArgs e)
        {
            // OK is enabled only while the liability checkbox is ticked.
            this.btnClose.Enabled = this.cbxLiability.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out the fixed, centred, top-most dialog and wires its handlers. All three option
        /// buttons share one Click handler, the checkbox uses CheckStateChanged, and the form uses
        /// Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProcesName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbxShutdownOptions = new System.Windows.Forms.GroupBox();
            this.rbReActivate = new System.Windows.Forms.RadioButton();
            this.rbShutDown = new System.Windows.Forms.RadioButton();
            this.rbAlreadyShutDown = new System.Windows.Forms.RadioButton();
            this.gbxShutdownInformation = new System.Windows.Forms.GroupBox();
            this.lblSavedEuro = new System.Windows.Forms.Label();
            this.lblCarbon = new System.Windows.Forms.Label();
            this.lblKWH = new System.Windows.Forms.Label();
            this.lblShutDown = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblShutDownSince = new System.Windows.Forms.Label();
            this.cbxLiability = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.panel1.SuspendLayout();
            this.gbxShutdownOptions.SuspendLayout();
            this.gbxShutdownInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLiability)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProcesName
            // 
            this.lblProcesName.AutoSize = true;
            this.lblProcesName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcesName.Location = new System.Drawing.Point(27, 23);
            this.lblProcesName.Name = "lblProcesName";
            this.lblProcesName.Size = new System.Drawing.Size(27, 20);
            this.lblProcesName.TabIndex = 0;
            this.lblProcesName.Text = "---";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 386);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(490, 46);
            this.panel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(322, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(403, 11);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "OK";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbxShutdownOptions
            // 
            this.gbxShutdownOptions.Controls.Add(this.rbReActivate);
            this.gbxShutdownOptions.Controls.Add(this.rbShutDown);
            this.gbxShutdownOptions.Controls.Add(this.rbAlreadyShutDown);
            this.gbxShutdownOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxShutdownOptions.Location = new System.Drawing.Point(16, 62);
            this.gbxShutdownOptions.Name = "gbxShutdownOptions";
            this.gbxShutdownOptions.Size = new System.Drawing.Size(462, 125);
            this.gbxShutdownOptions.TabIndex = 2;
            this.gbxShutdownOptions.TabStop = false;
            this.gbxShutdownOptions.Text = "Shutdown options";
            // 
            // rbReActivate
            // 
            this.rbReActivate.AutoSize = true;
            this.rbReActivate.Location = new System.Drawing.Point(15, 85);
            this.rbReActivate.Name = "rbReActivate";
            this.rbReActivate.Size = new System.Drawing.Size(178, 21);
            this.rbReActivate.TabIndex = 3;
            this.rbReActivate.Text = "Re-activate this process";
            this.rbReActivate.UseVisualStyleBackColor = true;
            this.rbReActivate.Click += new System.EventHandler(this.rbShutdownOptions_Click);
            // 
            // rbShutDown
            // 
            this.rbShutDown.AutoSize = true;
            this.rbShutDown.Location = new System.Drawing.Point(15, 58);
            this.rbShutDown.Name = "rbShutDown";
            this.rbShutDown.Size = new System.Drawing.Size(175, 21);
            this.rbShutDown.TabIndex = 1;
            this.rbShutDown.Text = "Shut down this program";
            this.rbShutDown.UseVisualStyleBackColor = true;
            this.rbShutDown.Click += new System.EventHandler(this.rbShutdownOptions_Click);
            // 
            // rbAlreadyShutDown
            // 
            this.rbAlreadyShutDown.AutoSize = true;
            this.rbAlreadyShutDown.Location = new System.Drawing.Point(15, 31);
            this.rbAlreadyShutDown.Name = "rbAlreadyShutDown";
            this.rbAlreadyShutDown.Size = new System.Drawing.Size(292, 21);
            this.rbAlreadyShutDown.TabIndex = 0;
            this.rbAlreadyShutDown.Text = "This program/service is already shut down";
            this.rbAlreadyShutDown.UseVisualStyleBackColor = true;
            this.rbAlreadyShutDown.Click += new System.EventHandler(this.rbShutdownOptions_Click);
            // 
            // gbxShutdownInformation
            // 
            this.gbxShutdownInformation.Controls.Add(this.lblSavedEuro);
            this.gbxShutdownInformation.Controls.Add(this.lblCarbon);
            this.gbxShutdownInformation.Controls.Add(this.lblKWH);
            this.gbxShutdownInformation.Controls.Add(this.lblShutDown);
            this.gbxShutdownInformation.Controls.Add(this.label3);
            this.gbxShutdownInformation.Controls.Add(this.label2);
            this.gbxShutdownInformation.Controls.Add(this.label1);
            this.gbxShutdownInformation.Controls.Add(this.lblShutDownSince);
            this.gbxShutdownInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxShutdownInformation.Location = new System.Drawing.Point(16, 202);
            this.gbxShutdownInformation.Name = "gbxShutdownInformation";
            this.gbxShutdownInformation.Size = new System.Drawing.Size(462, 113);
            this.gbxShutdownInformation.TabIndex = 3;
            this.gbxShutdownInformation.TabStop = false;
            this.gbxShutdownInformation.Text = "Shut down information";
            // 
            // lblSavedEuro
            // 
            this.lblSavedEuro.AutoSize = true;
            this.lblSavedEuro.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSavedEuro.Location = new System.Drawing.Point(133, 83);
            this.lblSavedEuro.Name = "lblSavedEuro";
            this.lblSavedEuro.Size = new System.Drawing.Size(23, 17);
            this.lblSavedEuro.TabIndex = 8;
            this.lblSavedEuro.Text = "---";
            // 
            // lblCarbon
            // 
            this.lblCarbon.AutoSize = true;
            this.lblCarbon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarbon.Location = new System.Drawing.Point(133, 66);
            this.lblCarbon.Name = "lblCarbon";
            this.lblCarbon.Size = new System.Drawing.Size(23, 17);
            this.lblCarbon.TabIndex = 7;
            this.lblCarbon.Text = "---";
            // 
            // lblKWH
            // 
            this.lblKWH.AutoSize = true;
            this.lblKWH.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKWH.Location = new System.Drawing.Point(133, 49);
            this.lblKWH.Name = "lblKWH";
            this.lblKWH.Size = new System.Drawing.Size(23, 17);
            this.lblKWH.TabIndex = 6;
            this.lblKWH.Text = "---";
            // 
            // lblShutDown
            // 
            this.lblShutDown.AutoSize = true;
            this.lblShutDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShutDown.Location = new System.Drawing.Point(133, 32);
            this.lblShutDown.Name = "lblShutDown";
            this.lblShutDown.Size = new System.Drawing.Size(23, 17);
            this.lblShutDown.TabIndex = 5;
            this.lblShutDown.Text = "---";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(12, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Saved kiloWatt:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Saved Carbon:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Saved Euro:";
            // 
            // lblShutDownSince
            // 
            this.lblShutDownSince.AutoSize = true;
            this.lblShutDownSince.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShutDownSince.Location = new System.Drawing.Point(12, 32);
            this.lblShutDownSince.Name = "lblShutDownSince";
            this.lblShutDownSince.Size = new System.Drawing.Size(115, 17);
            this.lblShutDownSince.TabIndex = 1;
            this.lblShutDownSince.Text = "Shut down since:";
            // 
            // cbxLiability
            // 
            this.cbxLiability.Location = new System.Drawing.Point(16, 332);
            this.cbxLiability.Name = "cbxLiability";
            this.cbxLiability.Size = new System.Drawing.Size(462, 42);
            this.cbxLiability.TabIndex = 5;
            this.cbxLiability.Text = "I understand that shutting down processes is potentially dangerous and i accept the possible implications for my system.";
            this.cbxLiability.ThemesEnabled = false;
            this.cbxLiability.CheckStateChanged += new System.EventHandler(this.cbxLiability_CheckStateChanged);
            // 
            // FrmShutdownProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 432);
            this.Controls.Add(this.cbxLiability);
            this.Controls.Add(this.gbxShutdownInformation);
            this.Controls.Add(this.gbxShutdownOptions);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblProcesName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmShutdownProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ESSaver: Shutdown process";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmShutdownProcess_Load);
            this.panel1.ResumeLayout(false);
            this.gbxShutdownOptions.ResumeLayout(false);
            this.gbxShutdownOptions.PerformLayout();
            this.gbxShutdownInformation.ResumeLayout(false);
            this.gbxShutdownInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLiability)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
