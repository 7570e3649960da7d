/*
 * Shows a tree of header, footer or print-template records and exposes the id and description of
 * the selected one. The caller sets IsHeader before the form loads. The Load handler then runs
 * InitList once, which picks the table from that flag and adds one HfftNode per row to tvMain.
 * HFFTID and Descr read the Tag of the selected tree node and return empty strings when nothing is
 * selected.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree;
using MelteVan;
using MelteVan.TreeHelper;
using System.Data.OleDb;
using PmtSoft.Windows.Forms;

namespace MelteVan
{
    public class HFFTSelect : FormBase
    {
        /// <summary>
        /// InitList reads this when the form loads, so it has to be set before then.
        /// </summary>
        private int isHeader = (int)ISHEADER.HEADER; //0: Footer: 1: Header, 2: PrintTemplate

        public HFFTSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Flag cho chon Header & Footer
        /// </summary>
        public int IsHeader
        {
            get { return isHeader; }
            set
            {
                // Any value other than the three ISHEADER members is ignored, and the previous
                // choice stays.
                if (value == (int)ISHEADER.HEADER ||
                    value == (int)ISHEADER.FOOTER ||
                    value == (int)ISHEADER.PRINTTEMPLATE)
                    isHeader = value;
            }
        }

        /// <summary>
        /// Id chon tren Header & Footer
        /// </summary>
        public string HFFTID
        {
            get
            {
                if (this.tvMain.SelectedNode == null)
                    return "";
                else return ((HfftNode)this.tvMain.SelectedNode.Tag).Id;
            }
        }

        /// <summary>
        /// Id mo ta tren Header & Footer
        /// </summary>
        public string Descr
        {
            get
            {
                if (this.tvMain.SelectedNode == null)
                    return "";
                else return ((HfftNode)this.tvMain.SelectedNode.Tag).Descr;
            }
        }

        private void InitList()
        {
            string idField = "HFFTID";
            DataTable tb;

            if (this.IsHeader != (int)ISHEADER.PRINTTEMPLATE)
            {
                // The bool is turned into text, so the filter reads HeaderYN=True for headers and
                // HeaderYN=False for footers.
                tb = DbConnect.Select("Select * From HFFT Where HeaderYN=" + (isHeader == (int)ISHEADER.HEADER).ToString(), DbConnect.CnMain);
            }
            else
            {
                tb = DbConnect.Select("Select * From PrintTemplate", DbConnect.CnMain);
                // Print templates keep their key in TemplateID, so the node id is read from that
                // column instead.
                idField = "TemplateID";
            }


            foreach (DataRow dr in tb.Rows)
            {
                HfftNode node = new HfftNode();
                node.Id = dr[idField].ToString();

                node.Descr = dr["Descr"].ToString();

                tvMain.DataNodes.Add(node);
            }

            
        }

        private void HFFTSelect_Load(object sender, EventArgs e)
        {
            InitList();


        }

        #region DesignerCode
        private Aga.Controls.Tree.PmtTree tvMain;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HFFTSelect));
            Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
            this.tvMain = new Aga.Controls.Tree.PmtTree();
            this.SuspendLayout();
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0, "document_add_win7_hot.png");
            // 
            // tvMain
            // 
            this.tvMain.BackColor = System.Drawing.SystemColors.Window;
            this.tvMain.BgHeaderColor = System.Drawing.SystemColors.Control;
            this.tvMain.ColumnHeaderHeight = 0;
            this.tvMain.ColumnTextColor = System.Drawing.SystemColors.WindowText;
            this.tvMain.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvMain.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvMain.GridLineColor = System.Drawing.Color.LightGray;
            this.tvMain.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvMain.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvMain.Location = new System.Drawing.Point(0, 20);
            this.tvMain.Model = treeModel1;
            this.tvMain.Name = "tvMain";
            this.tvMain.SelectedNode = null;
            this.tvMain.ShowColumnHeader = true;
            this.tvMain.ShowGrid = false;
            this.tvMain.Size = new System.Drawing.Size(725, 314);
            this.tvMain.TabIndex = 3;
            this.tvMain.Text = "pmtTree1";
            this.tvMain.UnselectWhenNullRow = true;
            // 
            // HFFTSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 357);
            this.Controls.Add(this.tvMain);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "HFFTSelect";
            this.Text = "HFFTSelect";
            this.Load += new System.EventHandler(this.HFFTSelect_Load);
            this.Controls.SetChildIndex(this.tvMain, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }

    
}
