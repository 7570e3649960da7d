// Stand-in for PmtSoft.Windows.Forms.MsgBox: message boxes shown with the Windows Forms MessageBox.
// The program's callers compare the answer of an OK/Cancel box with DialogResult.Yes, so OK answers Yes.
using System.Windows.Forms;

namespace PmtSoft.Windows.Forms
{
    public enum MsgBoxButton
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel
    }

    public enum MsgBoxIcon
    {
        Information,
        Question,
        Warning
    }

    public static class MsgBox
    {
        public static string csTitle = "";

        public static DialogResult Show(string text)
        {
            return Show(null, text, csTitle, MsgBoxButton.OK, MsgBoxIcon.Information);
        }

        public static DialogResult Show(string text, string title)
        {
            return Show(null, text, title, MsgBoxButton.OK, MsgBoxIcon.Information);
        }

        public static DialogResult Show(string text, string title, IWin32Window owner)
        {
            return Show(owner, text, title, MsgBoxButton.OK, MsgBoxIcon.Information);
        }

        public static DialogResult Show(string text, MsgBoxButton button)
        {
            return Show(null, text, csTitle, button, MsgBoxIcon.Question);
        }

        public static DialogResult Show(string text, string title, MsgBoxButton button)
        {
            return Show(null, text, title, button, MsgBoxIcon.Question);
        }

        public static DialogResult Show(string text, string title, MsgBoxButton button, MsgBoxIcon icon)
        {
            return Show(null, text, title, button, icon);
        }

        private static DialogResult Show(IWin32Window owner, string text, string title, MsgBoxButton button, MsgBoxIcon icon)
        {
            MessageBoxButtons b;
            switch (button)
            {
                case MsgBoxButton.OKCancel:
                    b = MessageBoxButtons.OKCancel;
                    break;
                case MsgBoxButton.YesNo:
                    b = MessageBoxButtons.YesNo;
                    break;
                case MsgBoxButton.YesNoCancel:
                    b = MessageBoxButtons.YesNoCancel;
                    break;
                default:
                    b = MessageBoxButtons.OK;
                    break;
            }
            MessageBoxIcon i;
            switch (icon)
            {
                case MsgBoxIcon.Question:
                    i = MessageBoxIcon.Question;
                    break;
                case MsgBoxIcon.Warning:
                    i = MessageBoxIcon.Warning;
                    break;
                default:
                    i = MessageBoxIcon.Information;
                    break;
            }
            if (title == null || title == "")
                title = csTitle ?? "";

            DialogResult r = owner == null
                ? MessageBox.Show(text, title, b, i)
                : MessageBox.Show(owner, text, title, b, i);

            if (button == MsgBoxButton.OKCancel && r == DialogResult.OK)
                r = DialogResult.Yes;
            return r;
        }
    }
}
