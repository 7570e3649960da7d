using System;
using Aga.Controls.Tree;

namespace MelteVan.TreeHelper
{
    /// <summary>
    /// Loại câu hỏi trên cây câu hỏi: câu đơn, câu nhóm (có câu con), câu con.
    /// </summary>
    public enum QuestionType
    {
        qtSingle,
        qtCombo,
        qtChild
    }

    /// <summary>
    /// Loại mẫu in: đầu trang, chân trang, mẫu in.
    /// </summary>
    public enum ISHEADER
    {
        FOOTER = 0,
        HEADER = 1,
        PRINTTEMPLATE = 2
    }

    /// <summary>
    /// Nút dữ liệu chung: mã và tên.
    /// </summary>
    public class BaseNode : Node
    {
        private string nbr = "";
        private string descr = "";

        public string Nbr
        {
            get { return nbr; }
            set { nbr = value ?? ""; }
        }

        public string Descr
        {
            get { return descr; }
            set { descr = value ?? ""; }
        }

        // Cột trống đầu tiên của cây
        public string NullString
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// Môn học (bảng Exam).
    /// </summary>
    public class ExamNode : BaseNode
    {
    }

    /// <summary>
    /// Danh mục câu hỏi (bảng Subject).
    /// </summary>
    public class SubjectNode : BaseNode
    {
        public string RealNumOfQuests { get; set; } = "";
        public string ParentID { get; set; } = "";
        public string ParentDescr { get; set; } = "";
    }

    /// <summary>
    /// Nhóm câu hỏi của danh mục (bảng SamplePaperGroup); Id là số nhóm.
    /// </summary>
    public class GroupNode : BaseNode
    {
    }

    /// <summary>
    /// Câu hỏi (bảng Question).
    /// </summary>
    public class QuestionNode : BaseNode
    {
        public QuestionType QuestionType { get; set; } = QuestionType.qtSingle;
        public int IntOrder { get; set; }
        public string OrderNo { get; set; } = "";
        public string TheAnswer { get; set; } = "";
        public bool A1Swap { get; set; }
        public bool A2Swap { get; set; }
        public bool A3Swap { get; set; }
        public bool A4Swap { get; set; }
        public bool A5Swap { get; set; }
        public bool SkipAnswers { get; set; }
        public int NoOfChildren { get; set; }

        public QuestionNode()
        {
        }

        public QuestionNode(string id)
        {
            Id = id;
        }
    }

    /// <summary>
    /// Đề thi có đầu trang, chân trang và mẫu in.
    /// </summary>
    public class EPaperNode : BaseNode
    {
        public string HeaderID { get; set; } = "";
        public string HeaderDescr { get; set; } = "";
        public string FooterID { get; set; } = "";
        public string FooterDescr { get; set; } = "";
        public string TemplateID { get; set; } = "";
        public string TemplateDescr { get; set; } = "";
    }

    /// <summary>
    /// Đề chuẩn (bảng StdPaper).
    /// </summary>
    public class StdPaperNode : EPaperNode
    {
    }

    /// <summary>
    /// Đề hoán vị (bảng SwapPaper).
    /// </summary>
    public class SwapPaperNode : EPaperNode
    {
    }

    /// <summary>
    /// Đầu trang, chân trang hoặc mẫu in (bảng HFFT, PrintTemplate).
    /// </summary>
    public class HfftNode : BaseNode
    {
    }
}
