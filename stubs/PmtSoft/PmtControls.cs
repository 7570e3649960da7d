// Stand-in for the PmtSoft.Windows.Forms input controls: PmtTextBox, PmtRichTextBox, PmtComboBox,
// PmtNumericUpDown and PmtCustomPicker are the Windows Forms controls they extend, unchanged.
using System.Windows.Forms;

namespace PmtSoft.Windows.Forms
{
    public class PmtTextBox : TextBox
    {
    }

    public class PmtRichTextBox : RichTextBox
    {
    }

    public class PmtComboBox : ComboBox
    {
    }

    public class PmtNumericUpDown : NumericUpDown
    {
    }

    public class PmtCustomPicker : DateTimePicker
    {
        // Set by the designer; no effect here.
        public string CustomText { get; set; } = "";
    }
}
