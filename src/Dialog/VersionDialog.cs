/*
 * Fills the version dialog when it is shown, using the application name, version and link from the
 * shared DataManager. The link opens when the label is clicked.
 */
using Common.Dialog;
using Common.Manager;
using Common.Util;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace App.Dialog
{
    public partial class VersionDialog : MessageDialog
    {
        public VersionDialog()
        {
            InitializeComponent();
        }

        private void VersionDialog_Shown(object sender, EventArgs e)
        {
            MessageTxb.Text = DataManager.GetInstance().AppName;
            VersionTxb.Text = DataManager.GetInstance().AppVersion.ToString();
            CreditTxb.Text = "© Welvozo 2018";
            // The link spans the whole label text and stores the address as LinkData, which the
            // click handler passes to Process.Start.
            LinkLbl.Links.Add(0, LinkLbl.Text.Length, DataManager.GetInstance().AppLink);
            LinkTip.SetToolTip(LinkLbl, DataManager.GetInstance().AppLink);
        }

        private void LinkLbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(e.Link.LinkData.ToString());
        }
    }
}
