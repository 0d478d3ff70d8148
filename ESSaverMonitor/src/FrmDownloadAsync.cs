/*
 * Downloads an installer update for a machine code on a background worker and then starts it. A
 * progress form stays responsive while it waits. DownloadTheDarnThing starts the worker, then
 * loops on the calling thread, pumping messages and advancing the progress bar until the worker
 * finishes. The worker asks the web service for a link, saves the file as essaver.msi next to the
 * database named in the shared settings instance, and launches it. The completion handler reports
 * success or failure and closes the form. The downloadfile field is the only signal passed from
 * Download back to the worker.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ErrorLogger;
using ESSaverBase;

namespace ESSaverMonitor
{
    public class FrmDownloadAsync : Form
    {
        private readonly BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Stays empty until a download succeeds; the worker reads it to decide whether to fail.
        /// </summary>
        private string downloadfile = string.Empty;
        private readonly string MachineCode = string.Empty;
        private ProgressBar progressBar1;
        private IContainer components;
        private Label lblDownloadLink;

        public FrmDownloadAsync(string machineCode)
        {
            InitializeComponent();
            MachineCode = machineCode;
            backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {}

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            var ss = new WebServiceCaller();

            string link = ss.GetESSaverDownloadLink(MachineCode);
            var ini = ESSaverSingleton.Instance;
            // Example: a DatabaseLocation of C:\Data\ess.db gives C:\Data\essaver.msi.
            string saveto = Path.GetDirectoryName(ini.DatabaseLocation) + @"\essaver.msi";
            Download(link, saveto, true);
            // Download logs its errors and goes on; downloadfile is set only once the file is saved.
            if (downloadfile == string.Empty)
                throw new WebException("Download update failed: " + link);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // all done!
            progressBar1.Value = 100;
            // A non-null Error means DoWork threw, which here includes the WebException raised
            // when no file was saved.
            if (e.Error == null)
            {
                MessageBox.Show("Download of new version is complete.", "Download Complete",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
            else
            {
                MessageBox.Show("Failed to download file", "Download failed", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                Close();
            }
            progressBar1.Value = 0;
        }

        /// <summary>
        /// Returns true only after the file is written and, if execute is set, started. Any
        /// exception, from the download or from Process.Start, is logged and yields false; a
        /// Process.Start failure still leaves downloadfile set.
        /// </summary>
        private bool Download(string location, string savepath, bool execute)
        {
            try
            {
                using (var myWebClient = new WebClient())
                    myWebClient.DownloadFile(location, savepath);
                downloadfile = location;
                if (execute)
                {
                    // Process.Start opens the saved path through the shell, so the handler
                    // registered for the file type runs it.
                    Process.Start(savepath);
                }
                return true;
            }
            catch (Exception ex)
            {
                var errorLogger = new ErrorLogger.ErrorLogger();
                errorLogger.WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "Download update");
                return false;
            }
        }

        private void FrmDownloadAsync_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
        }

        public void DownloadTheDarnThing()
        {
            Application.DoEvents();
            // Start the background worker
            backgroundWorker1.RunWorkerAsync();

            // The completion handler is raised through this thread's message queue, so it runs
            // during one of these DoEvents calls; Increment stops at the bar's Maximum.
            while (backgroundWorker1.IsBusy)
            {
                progressBar1.Increment(1);
                Application.DoEvents();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDownloadAsync));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblDownloadLink = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 50);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(451, 26);
            this.progressBar1.TabIndex = 1;
            // 
            // lblDownloadLink
            // 
            this.lblDownloadLink.AutoSize = true;
            this.lblDownloadLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloadLink.Location = new System.Drawing.Point(12, 25);
            this.lblDownloadLink.Name = "lblDownloadLink";
            this.lblDownloadLink.Size = new System.Drawing.Size(414, 13);
            this.lblDownloadLink.TabIndex = 2;
            this.lblDownloadLink.Text = "Downloading installfile: \'www.updates.example/downloads/essaversetup.msi\'";
            // 
            // FrmDownloadAsync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 104);
            this.Controls.Add(this.lblDownloadLink);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(481, 132);
            this.Name = "FrmDownloadAsync";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Downloading ESSaver update";
            this.Load += new System.EventHandler(this.FrmDownloadAsync_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
