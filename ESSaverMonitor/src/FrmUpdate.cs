using System;
using System.Drawing;
using System.Windows.Forms;

namespace ESSaverMonitor
{
    /// <summary>
    /// Tells that the web server has a newer version and, when the user agrees, downloads it
    /// through FrmDownloadAsync.
    /// </summary>
    public class FrmUpdate : Form
    {
        private readonly string machineGUID;
        private readonly Label lblMessage;

        /// <summary>
        /// The version string that the web server answered.
        /// </summary>
        public string RetrievedVersionString;

        public FrmUpdate(string machineGUID)
        {
            this.machineGUID = machineGUID;
            Text = "ESSaver update";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // The caller places the form at the bottom right of the screen.
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(360, 110);

            lblMessage = new Label { Location = new Point(12, 12), Size = new Size(336, 50) };
            var btnYes = new Button { Text = "Download", Location = new Point(192, 72), Size = new Size(75, 25) };
            var btnNo = new Button { Text = "Not now", Location = new Point(273, 72), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnYes.Click += btnYes_Click;
            Controls.AddRange(new Control[] { lblMessage, btnYes, btnNo });
            AcceptButton = btnYes;
            CancelButton = btnNo;
            Load += FrmUpdate_Load;
        }

        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            lblMessage.Text = "A new version of ESSaver (" + RetrievedVersionString + ") is available." +
                              Environment.NewLine + "Do you want to download and install it now?";
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            Hide();
            var download = new FrmDownloadAsync(machineGUID);
            download.Show();
            download.DownloadTheDarnThing();
            DialogResult = DialogResult.OK;
        }
    }
}
