using System;
using System.Data;

namespace MelteVan.Exam
{
	/// <summary>
	/// Static helpers that shuffle answer order within a question and OrderNo values among a
	/// paper's questions, then renumber and save OrderNo to SwapPaperQuestion.
	/// </summary>
	class SwapTools
	{
		/// <summary>
		/// One shared generator for every call, so shuffles run in quick succession do not repeat
		/// the sequence of a time-based seed.
		/// </summary>
		private static Random rnd=new Random();

		/// <summary>
		/// Trộn phương án trả lời cho từng câu hỏi có SwapYN=True
		/// + câu hỏi nhóm không trộn câu trả lời
		/// </summary>
		/// <param name="q">Câu hỏi</param>
		   
		private static void SwapAnswers(ref DataRow q)
		{
			/*
			 * Không trộn câu trả lời của các câu hỏi nhóm
			 */
			if (q["GroupYN"].ToString()=="True") return;
			
			/*
			 * Lưu trạng thái trộn thứ tự của các câu trả lời
			 */
			bool[] swaps=
				{
					q["Answer1SwapYN"].ToString()=="True",
					q["Answer2SwapYN"].ToString()=="True",
					q["Answer3SwapYN"].ToString()=="True",
					q["Answer4SwapYN"].ToString()=="True",
					q["Answer5SwapYN"].ToString()=="True"
				};

			/*
			 * Lưu câu trả lời
			 */
			string[] anss=
				{
					q["Answer1"].ToString(),
					q["Answer2"].ToString(),
					q["Answer3"].ToString(),
					q["Answer4"].ToString(),
					q["Answer5"].ToString()
				};

			/*
			 * Số lượng câu trả lời
			 */
			int nos=(int)q["NoOfAnswers"];
			
			/*
			 * Trộn các câu trả lời
			 */
			Random r=rnd; // Đảm bảo tính ngẫu nhiên
			// NoOfAnswers must be 0 to 5, or the five slots are overrun. Slot i swaps with a
			// random t only when both answers are swappable, so a fixed answer keeps its slot.
			for (int i=0;i<nos;i++)
			{
				int t=r.Next(nos);
				if (i!=t)
				{
					if (swaps[i] && swaps[t])
					{
						string s=anss[i];
						anss[i]=anss[t];
						anss[t]=s;
					}
				}
			}

			/*
			 * Gán lại các giá trị sau khi trộn vào đề 
			 */
			q["Answer1"]=anss[0];
			// All five columns are written back; slots at or past NoOfAnswers come back unchanged.
			q["Answer2"]=anss[1];
			q["Answer3"]=anss[2];
			q["Answer4"]=anss[3];
			q["Answer5"]=anss[4];
		}
		
		/// <summary>
		/// Only OrderNo values are exchanged, so the array order and the set of OrderNo values stay
		/// the same.
		/// </summary>
		private static void SwapQuestions(DataRow[] drs)
		{
			/*
			 * Đảm bảo tính ngẫu nhiên 
			 */
			Random r=rnd; 

			
			for (int i=0;i<drs.Length;i++)
			{
				/*
				 * Trộn câu trả lời của các câu hỏi
				 */
				SwapAnswers(ref drs[i]);

				/*
				 * Tìm chỉ số của câu hỏi tương ứng
				 */
				int y=r.Next(drs.Length);
				
				/*
				 * Bỏ qua câu hỏi con không cho trộn các câu nhỏ bên trong hoặc hai câu trỏ đến cùng một chỉ số
				 */
				if (drs[i]["ChildYN"].ToString()=="True" && 
					drs[i]["ChildSwapYN"].ToString()=="False")
					continue;
				if (i==y)
					continue;
				// Any ChildYN other than exactly "False", DBNull included, counts as a child here.
				if (drs[y]["ChildYN"].ToString()!="False" &&
					drs[y]["ChildSwapYN"].ToString()!="True")
					continue;

				/*
				 * Trộn thứ tự của các câu hỏi trong mảng
				 */
				int tmp=(int)drs[i]["OrderNo"];
				drs[i]["OrderNo"]=drs[y]["OrderNo"];
				drs[y]["OrderNo"]=tmp;
				
			}
		} 
	
		/// <summary>
		/// Trộn thứ tự các câu hỏi trong một đề thi
		/// </summary>
		/// <param name="paper"></param>
		public static void SwapQuestions(string paper)
		{
			int nogrs=0;
			// No row, a null or any other failure leaves 0; fewer than two groups is handled as
			// ungrouped.
			try
			{
				nogrs=(int)DbConnect.Select("Select GroupCount From Subject Where SubjectID="+PublicVars.CurPaperID).Rows[0][0];
			}
			catch{}
			if (nogrs<2) nogrs=0;

			DataTable tbQS=DbConnect.Select("Select swpq.*, GroupNo From "+PublicVars.ESwapPaperQuestionAll+", Question q"+
				" Where q.QuestionID=swpq.QuestionID And PaperID="+PubFuncs.ToGuid(paper)+
				"And q.SubjectID="+PublicVars.CurPaperID+" Order By swpq.OrderNo");

			if (nogrs==0)
			{
				DataRow[] drs=tbQS.Select("ChildYN=False");
				SwapQuestions(drs);
				drs=tbQS.Select("GroupYN=True");
				foreach(DataRow dr in drs)
				{
					DataRow[] up=tbQS.Select("Convert(ParentID,'System.Guid')=Convert('"+dr["QuestionID"].ToString()+"','System.Guid')");
					SwapQuestions(up);
				}
			}
			else
			{
				// Questions move only within their own GroupNo, numbered 1 to nogrs.
				for(int i=1;i<=nogrs;i++)
				{
					DataRow[] drs=tbQS.Select("GroupNo="+i.ToString()+" And "+ "ChildYN=False");
					SwapQuestions(drs);
					drs=tbQS.Select("GroupYN=True And GroupNo="+i.ToString());
					foreach(DataRow dr in drs)
					{
						DataRow[] up=tbQS.Select("Convert(ParentID,'System.Guid')=Convert('"+dr["QuestionID"].ToString()+"','System.Guid')");
						SwapQuestions(up);
					}
				}
			}
			/*
			 * Ghi lại kết quả trộn
			 */
			DataRow[] qsup;
			tbQS.DefaultView.Sort="GroupNo,OrderNo";

			// Top-level rows get s, a group's children s+1, s+2..., then s grows by 100. Example:
			// a group with two children gets 100, 101, 102; the next question gets 202.
			int s=100;
			DataRow[] drp=tbQS.Select("ChildYN=False",tbQS.DefaultView.Sort);
			foreach(DataRow dr in drp)
			{
				if (dr["ChildYN"].ToString()=="False")
				{
					dr["OrderNo"]=s;
					DbConnect.ExecSql("Update SwapPaperQuestion Set OrderNo="+
						dr["OrderNo"].ToString()+" Where QuestionID="+PubFuncs.ToGuid(dr["QuestionID"])+
						" And PaperID="+PubFuncs.ToGuid(paper));
				}
				if (dr["GroupYN"].ToString()=="True")
				{
					qsup=tbQS.Select("Convert(ParentID,'System.Guid')=Convert('"+dr["QuestionID"].ToString()+"','System.Guid')",tbQS.DefaultView.Sort);
					foreach(DataRow qup in qsup)
					{
						qup["OrderNo"]=++s;
						DbConnect.ExecSql("Update SwapPaperQuestion Set OrderNo="+
							qup["OrderNo"].ToString()+" Where QuestionID="+PubFuncs.ToGuid(qup["QuestionID"])+
							" And PaperID="+PubFuncs.ToGuid(paper));
					}
				}
				s+=100;
			}
		}
	}
}
