/*
 * Shows the about dialog. Each link label hands a fixed mail or web address to the Windows shell,
 * which opens the default mail client or browser. The Close button closes the form.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace AlviVex
{
    public partial class AboutForm : System.Windows.Forms.Form
    {

        public AboutForm()
        {
            InitializeComponent();
        }

        private void mEmailLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string sEmail = "mailto:info@plugins.example";
            // UseShellExecute is set to true so the shell resolves the URI scheme. Without it,
            // Process.Start would try to run the string as an executable file.
            var sInfo = new ProcessStartInfo()
            {
                UseShellExecute = true,
                FileName = sEmail
            };
            Process.Start(sInfo);
        }

        private void mLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string sWebSite = "https://www.plugins.example";
            var sInfo = new ProcessStartInfo()
            {
                UseShellExecute = true,
                FileName = sWebSite
            };
            Process.Start(sInfo);
        }

        private void mCloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
