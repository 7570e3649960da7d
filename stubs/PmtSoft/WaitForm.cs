// Stand-in for PmtSoft.Windows.Forms.WaitForm: StartWait shows a small "please wait" window over its owner
// (with the wait cursor) while the owner's thread works; StopWait closes it.
using System.Drawing;
using System.Windows.Forms;

namespace PmtSoft.Windows.Forms
{
    public class WaitForm : Form
    {
        private static WaitForm current;
        private bool painted;

        private WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(240, 60);
            Text = MsgBox.csTitle;
            Label l = new Label();
            l.Dock = DockStyle.Fill;
            l.TextAlign = ContentAlignment.MiddleCenter;
            l.Text = "Đang xử lý, xin chờ...";
            l.Paint += delegate { painted = true; };
            Controls.Add(l);
        }

        public static void StartWait(Form owner)
        {
            StopWait();
            WaitForm f = new WaitForm();
            if (owner != null)
            {
                f.Location = new Point(owner.Left + (owner.Width - f.Width) / 2, owner.Top + (owner.Height - f.Height) / 2);
                f.Show(owner);
            }
            else
            {
                f.StartPosition = FormStartPosition.CenterScreen;
                f.Show();
            }
            // The owner's thread works right after this call: let the window map and paint first.
            for (int i = 0; i < 50 && !f.painted; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            current = f;
            Cursor.Current = Cursors.WaitCursor;
        }

        public static void StopWait()
        {
            if (current != null)
            {
                current.Close();
                current.Dispose();
                current = null;
            }
            Cursor.Current = Cursors.Default;
        }
    }
}
