/*
 * Each test gets a main window and a new course. The tests check that a report whose template file
 * is absent shows exactly one message and returns. They also check that ToExcel.Run writes a
 * header row only when its flag is left at its default.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MelteVan.Exam;
using Xunit;

namespace MelteVan.Tests
{
    /// <summary>Report and ToExcel of the current course (no window of the program opens them).</summary>
    public class ReportTests : IDisposable
    {
        readonly MainForm main;

        public ReportTests()
        {
            App.Start();
            main = new MainForm();
            main.Show();
            Application.DoEvents();
            // The code is RPT plus six hex digits of a new GUID, so each test run very likely gets
            // a different course code.
            CourseTests.AddCourse(main, "RPT" + Guid.NewGuid().ToString("N").Substring(0, 6), "Báo cáo");
        }

        public void Dispose()
        {
            Ui.StopAll();
            main.Dispose();
        }

        [Fact]
        public void ReportWithAMissingTemplateSaysSoAndStops()
        {
            var said = Ui.AnswerMessages(DialogResult.OK);
            new Report().ShowTTDeHoanvi();
            Ui.StopAll();

            Assert.StartsWith("Không tìm thấy file mẫu báo cáo", Assert.Single(said));
        }

        [Fact]
        public void ExcelExportWritesTheHeaderRowOnlyWhenAsked()
        {
            DataTable t = new DataTable();
            t.Columns.Add("Ma");
            t.Rows.Add("A1");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            ToExcel.Run(t, file);
            Assert.Equal(new[] { "Ma", "A1" }, File.ReadAllLines(file));
            // Running again on the same path with false replaces the file's contents, leaving only
            // the data row.
            ToExcel.Run(t, file, false);
            Assert.Equal(new[] { "A1" }, File.ReadAllLines(file));
        }
    }
}
