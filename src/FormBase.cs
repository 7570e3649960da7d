/*
 * Base form that other dialogs derive from. The constructor builds the designer controls, then at
 * runtime takes the shared database connection and nests the shadow label inside the title label.
 * Load sets the window caption, can lock the size, raises the OK and Exit buttons above other
 * controls, and finally sets Loaded. Enter and Escape reach subclasses through RunCmdDefault and
 * RunCmdExit. ShowForm runs another form modally and disposes it afterwards.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Microsoft.Win32;
using PmtSoft.Windows.Forms;


namespace MelteVan
{
	public partial class FormBase : PmtForm
    {

        private bool allowSizing = true;
        public bool Loaded = false;
        public bool AllowSizing
        {
            get { return allowSizing; }
            set { allowSizing = value; }
        }

        protected bool FullFunction
        {
            get { return Common.CommForVersion.FullVersion; }
        }

        protected bool WebVersion
        {
            get { return Common.CommForVersion.WebVersion; }
        }
        #region Windows Form Designer generated code
        private System.Windows.Forms.GroupBox gLine1;
        public System.Windows.Forms.GroupBox LineLabel;
        protected PmtLabel shadow;
        protected System.Data.OleDb.OleDbConnection oleDbConnection;
        public System.Windows.Forms.ImageList images;
        protected PmtMenuButton bnOK1;
        protected PmtMenuButton bnExit1;

		public FormBase()
		{
			InitializeComponent();

            // The runtime setup is skipped in the designer. Any exception while reading
            // DbConnect.Connection is swallowed, leaving the designer-created connection in place.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
                try
                {
                    if (DbConnect.Connection != null)
                        oleDbConnection = DbConnect.Connection;
                }
                catch { }

                shadow.Font = lblTitle.Font;
                shadow.Size = lblTitle.Size;
				this.lblTitle.Controls.Add(shadow);
                // The location is set after the Add, so (-1, 0) is relative to lblTitle, not to
                // the form.
                shadow.Location = new Point(-1, 0);
			}

            shadow.Paint += new PaintEventHandler(shadow_Paint);
        }

        void shadow_Paint(object sender, PaintEventArgs e)
        {
        }
		#endregion

		#region Control event button OK, Exit

		protected void bnExitClick(object sender, System.EventArgs e)
		{
            base.Close();
		}

		protected void bnOKClick(object sender, System.EventArgs e)
		{
           
		}
		#endregion

		private void FormBase_Load(object sender, System.EventArgs e)
		{
            this.Text = MelteVan.PubFuncs.FormatText(PublicVars.ProductNameFull);
                        
            shadow.Text = lblTitle.Text;
            shadow.ForeColor = Color.Blue;
            this.shadow.Visible = false;
                                    
            // Making MaximumSize and MinimumSize both equal to the current Size pins the form's
            // outer size so it cannot be resized.
            if (!allowSizing && !DesignMode)
            {
                this.MaximumSize = this.Size;
                this.MinimumSize = this.Size;
            }

            bnOK1.BringToFront();
            bnExit1.BringToFront();                        
            Loaded = true;
		}

        #region Virtual function

        protected virtual void RunCmdDefault(){}
        protected virtual void RunCmdExit() { }

        #endregion

        private void FormBase_Resize(object sender, System.EventArgs e)
        {
            gLine1.Width = this.Width;
            // The title is kept 16 pixels narrower than the form, so a 531-wide form gives a
            // 515-wide title, and the shadow copies that size.
            lblTitle.Width = this.Width - 16;
            
            shadow.Size = lblTitle.Size;
        }

        private void lblTitle_TextChanged(object sender, System.EventArgs e)
        {
            shadow.Text = lblTitle.Text;
        }

        #region Control event button OK, Exit

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyData includes modifiers, so Shift+Enter matches neither branch. The base handler
            // still receives every key.
            if (e.KeyData == Keys.Enter)
                RunCmdDefault();
            else if (e.KeyData == Keys.Escape)
                RunCmdExit();
            base.OnKeyDown(e);
        }

        private void lblTitle_Paint(object sender, PaintEventArgs e)
        {
            // lblTitle_TextChanged copies text the other way, so together these two handlers keep
            // both labels' text equal.
            lblTitle.Text = shadow.Text;
        }

        /// <summary>
        /// If ShowDialog throws, the message is shown and No is returned. In every case f is
        /// disposed, so callers must not reuse it.
        /// </summary>
        public DialogResult ShowForm(Form f)
        {
            f.ShowInTaskbar = true;
            this.TopLevel = false;
            
            DialogResult d = DialogResult.No;
            try
            {
                d = f.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message, PublicVars.msgTitle);
            }

            this.TopLevel = true;
            f.Dispose();

            return d;
        }
        #endregion

        private void FormBase_Activated(object sender, EventArgs e)
        {
            ActivateChild(this);
        }

        /// <summary>
        /// Only the first owned form at each level is followed, bringing that chain of forms to the
        /// front in order.
        /// </summary>
        private void ActivateChild(Form form)
        {            
            form.BringToFront();

            if (form.OwnedForms.Length > 0)
                ActivateChild(form.OwnedForms[0]);
        }

        public void SetTitle(string title)
        {
            // Through lblTitle_TextChanged this also updates the shadow label's text.
            lblTitle.Text = title;
        }

        private void bnOK1_Click(object sender, EventArgs e)
        {

        }

        private void bnExit1_Click(object sender, EventArgs e)
        {

        }
    }
}
