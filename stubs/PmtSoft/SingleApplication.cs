// Stand-in for PmtSoft.Windows.Forms.SingleApplication: runs the program's main window.
using System.Windows.Forms;

namespace PmtSoft.Windows.Forms
{
    public static class SingleApplication
    {
        public static void Run(Form mainForm)
        {
            Application.Run(mainForm);
        }
    }
}
