// Stand-in for PerpetuumSoft.Reporting.View.PreviewForm (PerpetuumSoft report engine): a plain window
// listing the visible texts of the template and showing each data source in a grid, one tab each.
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.View
{
    public class PreviewForm : Form
    {
        public PreviewForm(ReportGenerator report)
        {
            Text = "Report";
            Width = 800;
            Height = 600;

            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;

            StringBuilder sb = new StringBuilder();
            if (report.Template != null)
            {
                foreach (Page p in report.Template.Pages)
                    AppendTexts(p, sb);
            }
            System.Windows.Forms.TextBox texts = new System.Windows.Forms.TextBox();
            texts.Multiline = true;
            texts.ReadOnly = true;
            texts.ScrollBars = ScrollBars.Both;
            texts.Dock = DockStyle.Fill;
            texts.Text = sb.ToString();
            TabPage first = new TabPage("Template");
            first.Controls.Add(texts);
            tabs.TabPages.Add(first);

            foreach (KeyValuePair<string, object> source in report.DataSources)
            {
                object data = source.Value;
                DataSet ds = data as DataSet;
                if (ds != null && ds.Tables.Count > 0)
                    data = ds.Tables[0];
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.DataSource = data;
                TabPage page = new TabPage(source.Key);
                page.Controls.Add(grid);
                tabs.TabPages.Add(page);
            }

            Controls.Add(tabs);
        }

        private static void AppendTexts(ReportControl control, StringBuilder sb)
        {
            foreach (ReportControl c in control.Controls)
            {
                if (!c.Visible)
                    continue;
                PerpetuumSoft.Reporting.DOM.TextBox t = c as PerpetuumSoft.Reporting.DOM.TextBox;
                if (t != null && t.Text != "")
                    sb.Append(t.Text).Append("\r\n");
                AppendTexts(c, sb);
            }
        }
    }
}
