using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using Microsoft.Office.Interop.Word;
using System.Runtime.InteropServices;
using PmtSoft.Data;
using MelteVan.TreeHelper;

namespace MelteVan.Print
{
    public class PrintBank : PrintForm
    {
        /// <summary>
        /// Set by the caller before LoadContent runs. The list must not be null, since the loop
        /// walks it and divides by its length.
        /// </summary>
        public bool printDetail = true;
        public bool printNewPage=true;
        public QuestionNode[] list=null;
        private System.ComponentModel.IContainer components = null;

        public PrintBank()
        {
            InitializeComponent();
        }

        private void PrintBank_Load(object sender, EventArgs e)
        {
            Program.StartWait(this);
            this.Text = PubFuncs.FormatText("In danh sách câu hỏi");             
            oWeb.Navigate("about:blank");
            Program.StopWait();
        }

        public override void LoadContent()
        {           
            try
            {
                // Bringing Word to the front is best effort, so a failure here must not stop the
                // listing.
                oWeb.oWordApp.Activate();
            }
            catch
            {
            }
            Range range = oWeb.oWordDoc.Content;
            // Assigning Text replaces the whole document, so each run starts from just this header
            // and the loop appends after it.
            range.Text = "Môn học: " + PublicVars.CurExamDescr.ToUpper() + "\n"
                      + "Danh mục câu hỏi: " + PublicVars.CurPaperDescr.ToUpper() + "\n\n\n";
            int i = 1;

            int printNbr = 0;
            string SQL = "Select * From Question Where QuestionID={0} ";
            // Only on the main connection is the lookup limited to the current paper's subject,
            // and numbering starts one higher there: group questions get 1 and single ones 2,
            // instead of 0 and 1.
            if (ToolTipProvider.conn.Equals(DbConnect.Connection))
            {
                SQL = SQL + "And SubjectID=" + PubFuncs.ToGuid(PublicVars.CurPaperID);
                printNbr = 1;
            }

            foreach (QuestionNode q in list)
            {
                if (printDetail)
                {
                    if (q.NoOfChildren > 0)
                    {
                        PrintCommon.M_PrintQuestionInfo(oWeb.oWordDoc, q.Id);
                    }
                    else
                    {
                        PrintCommon.S_PrintQuestionInfo(oWeb.oWordDoc, q.Id);
                    }
                    PrintCommon.NewLine(oWeb.oWordDoc);
                    Range r = oWeb.oWordDoc.Paragraphs.Last.Range;
                    r.Text = "Nội dung câu hỏi";
                    r.Font.Bold = 1;
                    PrintCommon.NewLine(oWeb.oWordDoc);
                }
                // The template keeps its {0}, so it is reused for every question. Rows[0] needs a
                // matching row; with the subject filter, a question from another subject yields
                // none and this throws.
                DataRow rr = DbConnect.Select(SQL.Replace("{0}", PubFuncs.ToGuid(q.Id)), ToolTipProvider.conn).Rows[0];
                if (q.NoOfChildren > 0)
                {
                    PrintCommon.M_PrintExamQuest(oWeb.oWordDoc, rr, 0, true, printNbr);
                }
                else
                {
                    PrintCommon.S_PrintExamQuest(oWeb.oWordDoc, rr, 0, true, printNbr + 1);
                }
                if (q.SkipAnswers)
                {
                    PrintCommon.NewLine(oWeb.oWordDoc);
                    PrintCommon.NewLine(oWeb.oWordDoc);
                }
                // A page break follows only detailed entries; short listings run on without
                // breaks.
                if (printDetail && printNewPage)
                {
                    PrintCommon.NewLine(oWeb.oWordDoc);
                    Object wdPageBreak = WdBreakType.wdPageBreak;
                    Range r1 = oWeb.oWordDoc.Paragraphs.Last.Range;
                    r1.InsertBreak(ref wdPageBreak);
                }
                try
                {
                    // The post-increment counts the current question, so the 3rd of 12 gives 25.
                    // Any failure setting the bar is ignored.
                    progressBar.Value = (int)Math.Round((i++) * 100f / list.Length);
                }
                catch
                {
                }
            }
            progressBar.Value = 0;
            bnStopPrint.Enabled = false;

            base.LoadContent();

            if (ToolTipProvider.conn.Equals(DbConnect.Connection))
            {                
                string sFile = PublicVars.ExamDir   + System.IO.Path.DirectorySeparatorChar
                            + PublicVars.CurExam    + "_" 
                            + PublicVars.CurPaper   + "_DanhSachCauHoi.doc";

                // Save first so the template file holds the listing. Copy then overwrites any
                // earlier file of the same name, such as ExamDir\Exam_Paper_DanhSachCauHoi.doc.
                oWeb.oWordDoc.Save();            
                System.IO.File.Copy(oWeb.TemplateFileName, sFile, true);
                MsgBox.Show("Đã lưu danh sách câu hỏi vào " + sFile);
                bnPrint.Enabled     = true;
                bnPageSetup.Enabled = true;
            }
        }
        

        private void oWeb_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // oWeb
            // 
            this.oWeb.Size = new System.Drawing.Size(634, 391);
            this.oWeb.Load += new System.EventHandler(this.oWeb_Load);
            // 
            // bnExit
            // 
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.Location = new System.Drawing.Point(562, 16);
            // 
            // bnPrint
            // 
            this.bnPrint.FlatAppearance.BorderSize = 0;
            this.bnPrint.Location = new System.Drawing.Point(486, 16);
            // 
            // bnPageSetup
            // 
            this.bnPageSetup.FlatAppearance.BorderSize = 0;
            this.bnPageSetup.Location = new System.Drawing.Point(362, 16);
            // 
            // bnStopPrint
            // 
            this.bnStopPrint.FlatAppearance.BorderSize = 0;
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Azure;
            // 
            // PrintBank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.Name = "PrintBank";
            this.ShowInTaskbar = true;
            this.Text = "WORD2MOODLEXML";
            this.Load += new System.EventHandler(this.PrintBank_Load);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
