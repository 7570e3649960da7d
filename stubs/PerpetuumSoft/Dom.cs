// Stand-in for PerpetuumSoft.Reporting.DOM (PerpetuumSoft report engine): a report template is a
// Document of Pages; pages hold controls (group headers, text boxes) found by name at any depth.
using System.Collections.Generic;
using PerpetuumSoft.Framework.Drawing;

namespace PerpetuumSoft.Reporting.DOM
{
    public class Document
    {
        public List<Page> Pages { get; } = new List<Page>();
    }

    public abstract class ReportControl
    {
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
        public Vector Location { get; set; }
        public Vector Size { get; set; }
        public List<ReportControl> Controls { get; } = new List<ReportControl>();

        public ReportControl ControlByName(string name)
        {
            foreach (ReportControl c in Controls)
            {
                if (c.Name == name)
                    return c;
                ReportControl found = c.ControlByName(name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public class Page : ReportControl
    {
    }

    public class GroupHeader : ReportControl
    {
    }

    public class TextBox : ReportControl
    {
        public string Text { get; set; } = "";
    }
}
