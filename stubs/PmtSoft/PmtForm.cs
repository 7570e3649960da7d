// Stand-in for PmtSoft.Windows.Forms.PmtForm: a Windows Forms Form with a header panel holding the title
// label and a status bar with two panels, made in the constructor so the designers of the project's forms
// (FormBase and its subclasses) can set their properties. The header is the form's title bar, so the form has
// no window frame: its Height is the height the forms' Resize handlers lay out (hSplit.Height = Height - 38).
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

            FormBorderStyle = FormBorderStyle.None;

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

        // The designers' font scaling sizes the form (raising Resize) before its children: once loaded, the
        // Resize handlers run again on the final sizes.
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            OnResize(System.EventArgs.Empty);
        }
    }
}
