/*
 * Opens the About dialog from the main window, reads its product name, version line and credit
 * rows, and closes it with OK. It then checks them against the assembly's product attribute and
 * version and against the dialog's static credit list. Each credit row must show name, license and
 * source on three lines. It must carry one link whose data is the credit's Uri, or no link at all
 * when the Uri is null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VB3XFileExport;
using Xunit;

namespace VB3X.Tests
{
    public class AboutTests
    {
        [Fact]
        public void AboutShowsNameVersionAndEachCreditWithItsLink()
        {
            FormMain2 main = TestUtil.NewMainForm();
            string name = null, version = null;
            LinkLabel[] rows = null;
            // The handler is set before About is called, because the dialog is read and dismissed
            // from inside it.
            TestUtil.WhenShown<FormAbout>(f =>
            {
                name = TestUtil.Get<Label>(f, "labelProductName").Text;
                version = TestUtil.Get<Label>(f, "labelVersion").Text;
                rows = TestUtil.Get<FlowLayoutPanel>(f, "flowLayoutPanelCredits").Controls.Cast<LinkLabel>().ToArray();
                TestUtil.Get<Button>(f, "buttonOK").PerformClick();
            });

            TestUtil.Call(main, "About");
            main.Close();

            Assembly assembly = typeof(FormMain2).Assembly;
            Assert.Equal(assembly.GetCustomAttribute<AssemblyProductAttribute>().Product, name);
            Assert.Equal("Version " + assembly.GetName().Version, version);
            List<Credit> credits = TestUtil.Get<List<Credit>>(typeof(FormAbout), "_credits");
            Assert.Equal(new[] { "ffmpeg", "System.Resources.Extensions" }, credits.Select(c => c.Name));
            Assert.Equal(credits.Count, rows.Length);
            for (int i = 0; i < credits.Count; i++)
            {
                Assert.Equal(string.Format("{0}\nLicense: {1}\nSource: {2}", credits[i].Name, credits[i].License, credits[i].Source), rows[i].Text);
                // A null Uri means the row has no link at all, so the expected list is empty
                // rather than holding a null.
                object[] links = credits[i].Uri == null ? new object[0] : new object[] { credits[i].Uri };
                Assert.Equal(links, rows[i].Links.Cast<LinkLabel.Link>().Select(l => l.LinkData));
            }
        }
    }
}
