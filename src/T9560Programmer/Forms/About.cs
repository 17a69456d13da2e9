/*
 * Backs the About dialog. The constructor fills the version label from the settings manager and
 * the rights label from a resource template. The OK button closes the form, and clicking the link
 * label starts a process for a resource URL.
 */
using System;
using JetBrains.Annotations;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zenmetix.Libs.CyvaVel;
using T9560Programmer.Bll;
using T9560Programmer.Forms.Resources;

namespace T9560Programmer.Forms
{
    public partial class About : XtraForm
    {
        public About(SettingsManager settingsManager)
        {
            InitializeComponent();
            versionLabel.Text = AboutResources.VersionPrefix + settingsManager.GetApplicationVersion();
            // The template's first placeholder receives the current year as four digits, read from
            // the clock when the dialog is constructed.
            rightsRerservedLabel.Text = string.Format(AboutResources.CopyrightTemplate, DateTime.Now.ToString("yyyy"));
        }

        private void OkButtonClick(object sender, EventArgs e)
        {
            Close();
        }

        private void TALMEVIOLinkLabel_Click(object sender, EventArgs e)
        {
            OpenTALMEVIOLink();
        }

        private void OpenTALMEVIOLink()
        {
            Process.Start(AboutResources.TALMEVIOLinkUrl);
        }
    }
}
