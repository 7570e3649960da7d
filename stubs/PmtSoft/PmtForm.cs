// Stand-in for PmtSoft.Windows.Forms.PmtForm: a Windows Forms Form with a header panel holding the title
// label and a status bar with two panels, made in the constructor so the designers of the project's forms
// (FormBase and its subclasses) can set their properties.
using System.Drawing;
using System.Windows.Forms;

namespace PmtSoft.Windows.Forms
{
    public class PmtForm : Form
    {
        protected Panel panelHeader;
        protected PmtLabel lblTitle;
        protected StatusBar stInfo;
        protected StatusBarPanel statusBarPanel1;
        protected StatusBarPanel statusBarPanel2;

        public PmtForm()
        {
            panelHeader = new Panel();
            lblTitle = new PmtLabel();
            stInfo = new StatusBar();
            statusBarPanel1 = new StatusBarPanel();
            statusBarPanel2 = new StatusBarPanel();

            SuspendLayout();
            panelHeader.SuspendLayout();

            lblTitle.Name = "lblTitle";
            lblTitle.Location = new Point(15, 0);
            lblTitle.Size = new Size(300, 20);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.BackColor = Color.Transparent;

            panelHeader.Name = "panelHeader";
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Height = 20;
            panelHeader.Controls.Add(lblTitle);

            statusBarPanel1.Name = "statusBarPanel1";
            statusBarPanel1.Width = 120;
            statusBarPanel2.Name = "statusBarPanel2";
            statusBarPanel2.AutoSize = StatusBarPanelAutoSize.Spring;

            stInfo.Name = "stInfo";
            stInfo.Dock = DockStyle.Bottom;
            stInfo.ShowPanels = true;
            stInfo.Panels.AddRange(new StatusBarPanel[] { statusBarPanel1, statusBarPanel2 });

            Controls.Add(stInfo);
            Controls.Add(panelHeader);

            panelHeader.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
