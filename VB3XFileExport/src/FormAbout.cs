/*
 * Shows the program's name, assembly version and a list of third-party credits. The constructor
 * builds one LinkLabel per entry in the static credit list, and each label links only its first
 * line, the name, to the entry's Uri. Clicking a name asks the system to open that address, and a
 * Win32Exception from that attempt is shown in a warning box instead of escaping the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace VB3XFileExport
{
    public partial class FormAbout : Form
    {
        /// <summary>
        /// The third-party parts the program uses or ships.
        /// </summary>
        private static readonly List<Credit> _credits = new List<Credit>
        {
            new Credit
            {
                Name = "ffmpeg",
                License = "LGPL 2.1+ / GPL 2+, as built by the distribution",
                Source = "ffmpeg.org",
                Uri = new Uri("https://ffmpeg.org/")
            },
            new Credit
            {
                Name = "System.Resources.Extensions",
                License = "MIT",
                Source = "Microsoft, NuGet package",
                Uri = new Uri("https://github.com/dotnet/runtime")
            }
        };

        public FormAbout()
        {
            InitializeComponent();
            Text = "About " + Application.ProductName;
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = "Version " + typeof(FormAbout).Assembly.GetName().Version;
            // Labels appear in list order because the flow panel lays out controls in the order
            // they are added.
            foreach (Credit credit in _credits)
            {
                flowLayoutPanelCredits.Controls.Add(NewCreditLabel(credit));
            }
        }

        private LinkLabel NewCreditLabel(Credit credit)
        {
            LinkLabel linkLabel = new LinkLabel();
            linkLabel.AutoSize = true;
            linkLabel.Margin = new Padding(3, 3, 3, 9);
            linkLabel.Text = string.Format("{0}\nLicense: {1}\nSource: {2}", credit.Name, credit.License, credit.Source);
            // Removes the link LinkLabel keeps over its whole text by default, so that only the
            // range added below is clickable.
            linkLabel.Links.Clear();
            if (credit.Uri != null)
            {
                // The link covers characters 0 to Name.Length, so for "ffmpeg" that is 0 to 6, the
                // first line only. LinkData carries the Uri that the click handler reads back.
                linkLabel.Links.Add(0, credit.Name.Length, credit.Uri);
                // The handler is attached only when there is a Uri, so a label without one never
                // reaches the cast in the handler.
                linkLabel.LinkClicked += linkLabelCredit_LinkClicked;
            }
            return linkLabel;
        }

        private void linkLabelCredit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The cast holds because NewCreditLabel only ever stores a Uri as LinkData.
            Uri uri = (Uri)e.Link.LinkData;
            try
            {
                Process.Start(uri.AbsoluteUri);
            }
            catch (Win32Exception ex)
            {
                // No browser, e.g. on a bare X server.
                MessageBox.Show(this, string.Format("Could not open {0}:{1}{2}", uri.AbsoluteUri, Environment.NewLine, ex.Message),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
