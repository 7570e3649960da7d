// Stand-in for PerpetuumSoft.Reporting.Components.ReportGenerator (PerpetuumSoft report engine): loads a
// template file (XML whose Page, GroupHeader and TextBox elements, at any depth, become the template's
// controls with their Name, Text and Visible attributes), keeps the named data sources, and shows them
// in a plain PreviewForm. There is no report designer and no layout.
using System;
using System.IO;
using System.Xml;
using PerpetuumSoft.Reporting.DataSource;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Components
{
    public class ReportGenerator
    {
        public Document Template { get; set; }

        public DataSourceCollection DataSources { get; } = new DataSourceCollection();

        public void LoadTemplate(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                throw new FileNotFoundException("Không tìm thấy file mẫu báo cáo: " + fileName, fileName);

            XmlDocument xml = new XmlDocument();
            xml.Load(fileName);
            Document doc = new Document();
            Read(xml.DocumentElement, doc, null);
            Template = doc;
        }

        private static void Read(XmlElement element, Document doc, ReportControl parent)
        {
            ReportControl control = null;
            switch (element.LocalName)
            {
                case "Page":
                    Page page = new Page();
                    doc.Pages.Add(page);
                    control = page;
                    break;
                case "GroupHeader":
                    control = new GroupHeader();
                    break;
                case "TextBox":
                    TextBox text = new TextBox();
                    text.Text = element.GetAttribute("Text");
                    control = text;
                    break;
            }
            if (control != null)
            {
                control.Name = element.GetAttribute("Name");
                control.Visible = element.GetAttribute("Visible").ToLowerInvariant() != "false";
                if (parent != null && !(control is Page))
                    parent.Controls.Add(control);
                parent = control;
            }
            foreach (XmlNode child in element.ChildNodes)
            {
                XmlElement e = child as XmlElement;
                if (e != null)
                    Read(e, doc, parent);
            }
        }

        public void Prepare()
        {
            if (Template == null)
                throw new InvalidOperationException("Chưa có mẫu báo cáo.");
        }

        public void DesignTemplate()
        {
            throw new NotSupportedException("Không có trình thiết kế báo cáo.");
        }
    }
}
