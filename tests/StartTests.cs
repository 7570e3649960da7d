/*
 * Checks that starting the program creates System.dat in the data folder and opens a main window
 * holding both trees, and that a query on a missing table throws instead of coming back as an
 * empty result.
 */
using System.IO;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Xunit;

namespace MelteVan.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartMakesSystemDataAndOpensTheMainWindow()
        {
            App.Start();
            using (MainForm f = new MainForm())
            {
                f.Show();
                // Show followed by DoEvents lets the form's load handling run before the checks.
                Application.DoEvents();
                Assert.True(File.Exists(Path.Combine(App.DataDir, "System.dat")));
                Assert.True(f.Visible);
                Assert.NotNull(Ui.Get<PmtTree>(f, "tvExam"));
                Assert.NotNull(Ui.Get<PmtTree>(f, "tvSubject"));
            }
        }

        [Fact]
        public void AFailedQueryIsReportedNotTakenForNoRows()
        {
            App.Start();
            Assert.ThrowsAny<System.Exception>(() => DbConnect.Select("Select * From NoSuchTable", DbConnect.CnMain));
        }
    }
}
