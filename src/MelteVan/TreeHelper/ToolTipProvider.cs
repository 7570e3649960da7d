using System;
using System.Data.OleDb;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace MelteVan.TreeHelper
{
    /// <summary>
    /// Chú thích cho cột câu hỏi của cây câu hỏi: nội dung câu hỏi.
    /// </summary>
    public class ToolTipProvider : IToolTipProvider
    {
        // Kết nối đến dữ liệu câu hỏi: dữ liệu của môn học đang chọn
        public static OleDbConnection conn
        {
            get { return DbConnect.Connection; }
        }

        public string GetToolTip(TreeNodeAdv node, NodeControl nodeControl)
        {
            BaseNode n = node.Tag as BaseNode;
            return n == null ? "" : n.Descr;
        }
    }

    /// <summary>
    /// Chú thích cho cột mã danh mục: tên danh mục.
    /// </summary>
    public class PaperToolTipProvider : ToolTipProvider
    {
    }
}
