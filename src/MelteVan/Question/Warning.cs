/*
 * A warning dialog whose OK button runs the form's default command, which this override leaves
 * empty, while the exit button closes the form.
 */
using System;
using System.Windows.Forms;

namespace MelteVan.Question
{
    public partial class WarningForm : FormBase
    {
       
        public WarningForm()
        {
            InitializeComponent();
        }

        private void WarningForm_Load(object sender, EventArgs e)
        {

        }
        protected override void RunCmdDefault()
        {
            
        }
        private void bnOK_Click(object sender, EventArgs e)
        {
            // OK goes through the default-command hook, so editing RunCmdDefault changes what OK
            // does.
            RunCmdDefault();
        }
        private void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
