/*
 * Turns a Word document of multiple-choice questions into rows of a DataTable, mostly by moving
 * the Word selection and running Find. Save(Document, DataTable) first clears manual page breaks
 * and marks fields (CorrectRange). It then splits the text by group tags and break tags. Each
 * piece goes to mSave when it holds a "(<1>)" child tag, and to sSave otherwise; mSave runs sSave
 * once per child. The static AnswersPos array is shared state: GetAnswersPos must fill it for the
 * current range before CountAnswers, GetTheAnswer, SGetQuestion, GetAnswerNo or sValidate read it.
 * Each argument-less WordCommon.ReadFromWord call comes right after a helper that selects and
 * copies a range.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Microsoft.Office.Interop.Word;

using MelteVan.TreeHelper;
using MelteVan.WordApp;

namespace MelteVan.Question
{
	/// <summary>
	/// Summary description for QUtils.
	/// </summary>
	internal class QUtils
	{
		public static int miDefaultNoOfAnswers = 4;
		public static int miSubjNoOfAnswersMin = 4;
		public static int miSubjNoOfAnswersMax = 4;
		/// <summary>
		/// Added, together with a further 10, to every width that getAnswerNo returns.
		/// </summary>
		public const int ABCDELen = 14;
		/// <summary>
		/// GetTagPos keeps only tag numbers from 1 to this value.
		/// </summary>
		public const int MaxChildren = 99;
		private const bool IsLite = true;

		/// <summary>
		/// Break tags split a group's body into separate question pieces; group start and end tags
		/// enclose a group heading, which is stored once per group.
		/// </summary>
		public const string BreakTag = "[<br>]";
		public const string GroupStartTag = "[<g>]";
		public const string GroupEndTag = "[</g>]";

		/// <summary>
		/// GetOrderNumber matches these prefixes only at the very start of the lower-cased, trimmed
		/// text.
		/// </summary>
		public const string AbcOrder = "c©u ";
		public const string VniOrder = "caâu ";
		public const string UniOrder = "câu ";

		/// <summary>
		/// Option markers searched as literal text; index i stands for option number i+1.
		/// </summary>
		private static string[] Answers = new string[] {"A.","B.","C.","D.","E.","F."};
		/// <summary>
		/// Shared result of getAnswersPos: document positions of the markers A–E, where -1 means
		/// not found. Every reader depends on the last fill, so a new range needs a new
		/// GetAnswersPos call first.
		/// </summary>
		private static int[] AnswersPos = new int[5];
        
		#region // ============== public ==============

		/// <summary>
		/// Maps 1..6 to "A".."F"; any other value, including 0, gives "X".
		/// </summary>
		private static string ToAbc(int answer)
		{
			switch(answer)
			{
				case 1: return "A";
				case 2: return "B";
				case 3: return "C";
				case 4: return "D";
				case 5: return "E";
				case 6: return "F";
				default: return "X";
			}
		}

		public static string ChangeToABC(int answer)
		{
			return ToAbc(answer);
		}

		/// <summary>
		/// Inverse of ToAbc, case-sensitive; "a" or any unknown text gives 0.
		/// </summary>
		private static int ToInt(string answer)
		{
			switch (answer) 
			{
				case "A": return 1;
				case "B": return 2;
				case "C": return 3;
				case "D": return 4;
				case "E": return 5;
				case "F": return 6;
				default: return 0;
			}
		}

		public static int ChangeToInt(string answer)
		{
			return ToInt(answer);
		}
		
		
		/// <summary>
		/// Empty text is treated as 0 and so gives "X"; "3" gives "C". Non-numeric text makes
		/// Convert.ToInt16 throw.
		/// </summary>
		public static string ChangeToABC(object answerNum)
		{
			if (answerNum.ToString() =="") {answerNum = 0;}
			int answer = Convert.ToInt16(answerNum);
			return ChangeToABC(answer);
		}

		/// <summary>
		/// Deletes every manual page break (^m in Word find syntax) in the whole document, then
		/// marks the fields. If Execute throws, ExecuteOld is tried; if that fails too, the error
		/// is ignored and InsertTags still runs.
		/// </summary>
		public static void CorrectRange(Document doc)
		{
			object findText = "^m";
			object replaceWith = "";

			object findWrap = WdFindWrap.wdFindContinue;
			object replace = WdReplace.wdReplaceAll;

			object f = false, t = true;

			Range r = doc.Content;
			try
			{
				try
				{
					// Arguments in Find.Execute order: no case, whole-word, wildcard or
					// sounds-like matching, forward search, wrap continue, no formatting, replace
					// all.
					r.Find.Execute(ref findText, ref f, ref f, ref f, ref f, ref f, ref t, ref findWrap, ref f, ref replaceWith, ref replace, ref f, ref f, ref f, ref f);
				}
				catch
				{
					r.Find.ExecuteOld(ref findText, ref t, ref t, ref f, ref f, ref f, ref t, ref findWrap, ref f, ref replaceWith, ref replace);
				}
			}
			catch
			{
			}

			InsertTags(doc);
		}

		/// <summary>
		/// Accepts a match at any position.
		/// </summary>
		private static int FindTag(Range range, object text, int start)
		{
			return FindRange(range, text, start, true);
		}

		/// <summary>
		/// Accepts a match only at the start of the text or after whitespace or a paragraph mark,
		/// so an "A." that ends a longer word is skipped.
		/// </summary>
		private static int FindAnswer(Range range, object text, int start)
		{
			return FindRange(range, text, start, false);
		}

		/// <summary>
		/// Selects a collapsed point at start and runs Find on the Selection, so the user's
		/// selection moves as a side effect. Returns the match start, or -1 when nothing is found
		/// or the match lies outside the range's original bounds. The range is always reset to
		/// those bounds before returning. For example, with free false on "xA. yA." searching "A."
		/// from 0: the hit at 1 follows 'x', so the search retries from 2 and returns 5.
		/// </summary>
		private static int FindRange(Range range, object text, int start, bool free)
		{
			object replaceWith = "";

			object findType = WdFindWrap.wdFindStop;
			object replace = WdReplace.wdReplaceNone;

			object f = false, t = true;

			int mstart = range.Start, mend = range.End;

			int result = -1;
			bool found;
			while(true)
			{
				range.SetRange(start, start); range.Select();
				Microsoft.Office.Interop.Word.Find findObject = range.Application.Selection.Find;
				try
				{
					// wdFindStop means the search does not wrap, but it is not confined to the
					// range; the bounds check below handles that.
					findObject.Execute(ref text, ref f, ref f, ref f, ref f, ref f, ref t, ref findType, ref f, ref replaceWith, ref replace, ref f, ref f, ref f, ref f);
				}
				catch
				{
					range.Application.Selection.Find.ExecuteOld(ref text, ref t, ref t, ref f, ref f, ref f, ref t, ref findType, ref f , ref replaceWith, ref replace);
				}
				result = -1;
				found = range.Application.Selection.Find.Found;
				// Position 0 has no preceding character to inspect.
				if (found && !free && range.Application.Selection.Start > 0)
				{
					range.SetRange(range.Application.Selection.Start - 1, range.Application.Selection.Start);
					try
					{
						if (range.Text.Trim() != "" && range.Text[0] != '\r')
						{
							// range now spans just the preceding character, so range.End equals
							// the match start and the retry begins one character after it.
							start = range.End + 1;
							range.SetRange(mstart, mend);
							continue;
						}
					}
					catch
					{
					}
				}
				break;
			}
			// A match that runs past the original range belongs to later text and yields -1.
			if (found && range.Application.Selection.Start>=mstart && range.Application.Selection.End<=mend) 
			{
				result = range.Application.Selection.Start;
			}
			range.SetRange(mstart, mend);
			return result;
		}

	
		public static void GetAnswersPos(Microsoft.Office.Interop.Word.Range range)
		{
			getAnswersPos(range);
		}

		/// <summary>
		/// Runs the plain fill, then at the first position smaller than its predecessor clears that
		/// slot and all later slots. For example, 10, 40, 25, 60 becomes 10, 40, -1, -1, -1.
		/// </summary>
		public static void GetAnswersPosWithValidate(Microsoft.Office.Interop.Word.Range range)
		{
			getAnswersPos(range);
			for (int i=0;i<AnswersPos.Length-1;i++)
			{
				if (AnswersPos[i]>AnswersPos[i+1])
				{
					for (int j=i+1;j<AnswersPos.Length;j++) AnswersPos[j]=-1;
					break;
				}
			}
		}

		/// <summary>
		/// First collects the matches of each marker. It stops a marker's search once a match
		/// passes the largest position seen so far across all markers, or when no match is left. It
		/// then chains them: A takes its first match, and each later letter takes the last of its
		/// matches beyond the previous letter's choice. Example: A matches {5} and B matches {3,
		/// 20}, so A=5 and B=20.
		/// </summary>
		private static void getAnswersPos(Microsoft.Office.Interop.Word.Range range)
		{
			int[][] pos = new int[Answers.Length][];
			int maxpos =-1;
			for (int i=0;i<AnswersPos.Length;i++)
			{
				ArrayList posarr = new ArrayList();
				// Starting one before range.Start makes the first search begin exactly at the
				// range start.
				int pstart = range.Start -1, pr;
				bool maxselected = false;
				do
				{
					pr = FindAnswer(range, Answers[i], pstart+1); 
					if (pr>=0) posarr.Add(pr);
					if (pr>maxpos) 
					{
						maxselected = true;
						maxpos = pr;
					}
					pstart = pr;
				}
				while (pr>=0 && !maxselected);
				pos[i] = new int[posarr.Count];
				posarr.CopyTo(pos[i], 0);
				AnswersPos[i] = -1;
			}

			int nstart = -1;
			for (int j=0;j<Answers.Length;j++)
			{
				if (pos[j]!= null && pos[j].Length > 0)
				{
					if (j==0) 
					{
						AnswersPos[j] = pos[j][0];
					}
					else
					{
						for (int k=0; k<pos[j].Length; k++)
						{
							if (AnswersPos[j-1]<pos[j][k]) 
							{
								AnswersPos[j] = pos[j][k];
							}
						}
					}
				}
				else
				{
					// After the first marker with no match, one more letter is still processed
					// before the loop stops.
					nstart = j;
				}
				if (nstart>-1 && j>nstart) break;
			}
		}

		public static int CountAnswers(Microsoft.Office.Interop.Word.Range range)
		{
			return countAnswers(range);
		}

		/// <summary>
		/// Counts the filled AnswersPos slots. A slot value of -2 shows a message and returns -1.
		/// </summary>
		private static int countAnswers(Microsoft.Office.Interop.Word.Range range)
		{
			int result =0;
			for (int i=0;i<AnswersPos.Length;i++) 
			{
				int pos = AnswersPos[i];
				if (pos>=0) result = result + 1;
				else
				if (pos == -2)
				{
					System.Windows.Forms.MessageBox.Show("Trùng lựa chọn " + QUtils.ChangeToABC(i+1), PublicVars.msgTitle); return -1;
				}
			}
			return result;
		}

		public static bool SValidate(Range range, String msg, ref bool isSkipAns)
		{
            return sValidate(range, msg, ref isSkipAns);
        }

        /// <summary>
        /// Reads AnswersPos as already filled; it does not search. Once isSkipAns is true, every
        /// later call passes at once.
        /// </summary>
        private static bool sValidate(Range range, String msg, ref bool isSkipAns)
		{
			int start = range.Start, end = range.End;
			if (isSkipAns) return true;
			range.Select();
			int ansCount = CountAnswers(range);
			if (ansCount ==-1) return false;
			// With no options found, the user can choose to continue; Yes sets isSkipAns, so later
			// calls for this caller pass at once.
			if (ansCount <= 0){
				DialogResult r = System.Windows.Forms.MessageBox.Show("Không nhận dạng được các chọn lựa.\n Tiếp tục câu không lựa chọn?", PublicVars.msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (r == DialogResult.Yes) {
					isSkipAns = true; return true;
				}
				else {return false;}
			}

			// A missing A or B fails. A later gap asks whether to accept only the options before
			// it, then drops the slots after it. Example: A=10, B=20, C=-1, D=50 gives ansCount 3,
			// and the gap at i=2 makes ansCount 2.
			for (int i = 0; i < ansCount; i++)
			{
				if (AnswersPos[i] == -1)
				{
					if (i<2) 
					{
						System.Windows.Forms.MessageBox.Show(msg + "Không thấy lựa chọn " + Answers[i].Substring(0,1) + ".", PublicVars.msgTitle);
						return false; // error
					}
					DialogResult r = System.Windows.Forms.MessageBox.Show("Câu hỏi có " + i.ToString() + " câu trả lời, tiếp tục?", PublicVars.msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (r == DialogResult.No) {return false;}
					for (int j=i;j<ansCount;j++) AnswersPos[j] = -1;
					ansCount = i;
					break;
				}
			}

			for (int j=0; j<ansCount-1; j++) 
			{
				if (AnswersPos[j]>AnswersPos[j+1]) 
				{
					System.Windows.Forms.MessageBox.Show(msg + "Lựa chọn thứ " + (j+1).ToString() + " không đúng thứ tự.", PublicVars.msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
			}
				
			return true;
		}

		/// <summary>
		/// Returns the offset just past the first separator after a recognized prefix, or -1. On
		/// success msg becomes a label carrying the number. Example: a 4-character prefix followed
		/// by "12) text" scans to ')' at 6, parses "12" and returns 7. Text that is not numeric
		/// makes Convert.ToInt32 throw, which is caught and leaves -1. The offset is relative to
		/// the trimmed text.
		/// </summary>
		private static int GetOrderNumber(Range range, ref string msg)
		{
			string stemp = range.Text.Trim().ToLower();
			int pos = stemp.IndexOf(UniOrder);
			int order = UniOrder.Length;
			if (pos != 0) {pos = stemp.IndexOf(AbcOrder);}
			if (pos != 0) {pos = stemp.IndexOf(VniOrder); order = VniOrder.Length; }
			msg = "";

			int result = -1;
			if (pos == 0) 
			{
				int ordS = order;
				string sep = ")-:.";
				while (order < stemp.Length && sep.IndexOf(stemp[order])<0) {order ++;}
				if (order < stemp.Length && sep.IndexOf(stemp[order])>=0)
				{
					try
					{
						Convert.ToInt32(stemp.Substring(ordS, order-ordS));
						result = order+1;
						msg = "Câu " + stemp.Substring(ordS, order-ordS)+ ": ";
					} catch {}
				}
			}
			return result;
		}

		/// <summary>
		/// Fills one question row: Content (the whole range), Question (the text before option A),
		/// the answers, widths, swap flags, class, difficulty and the correct answer. Returns ""
		/// when nothing is wrong; otherwise a message prefixed with the question label. The row is
		/// filled even when problems are reported.
		/// </summary>
		private static string sSave(Range range, ref DataRow dr)
		{
			// Trimming first keeps surrounding whitespace out of rstart and rend.
			WordCommon.LTrimRange(range);
			WordCommon.RTrimRange(range);
			int rstart = range.Start, rend = range.End;
			Range tempRange = range.Characters.First; tempRange.SetRange(rstart, rend); 
			tempRange.Select();
			GetAnswersPos(range);
			int ansCount =  CountAnswers(range);
			Hashtable options = new Hashtable();
			// optionTagPos is the start of a "[<O " tag or -1; when positive, the question and
			// answers end just before it.
			int optionTagPos = GetOptionPos(tempRange, ref options);
		
			string result = "";
			int orderPrefixLen = GetOrderNumber(range, ref result);
			if (orderPrefixLen>0) rstart += orderPrefixLen;
			// Without a recognized order prefix, the row's QuestionNbr serves as the label.
			if (result == "") result = dr["QuestionNbr"].ToString() + ": ";
			string msgPrefix = result;
			bool skip = false;
			// One option or fewer counts as no options at all. The row is then stored with 4
			// answers and SkipAnswersYN set.
			if (ansCount <= 1)
			{
				result = result + "Không có các chọn lựa.";
				skip = true;
			}
			else
			{
				// Same gap rule as sValidate, but without prompts: the message is appended and,
				// for a missing A or B, skip is set.
				for (int i = 0; i < ansCount; i++)
				{
					if (AnswersPos[i] == -1)
					{
						if (i<2) 
						{
							result = result + "Không thấy lựa chọn " + Answers[i].Substring(0,1) + ".";
							skip = true; // error
							break;
						}
						result = result + "Câu hỏi có " + i.ToString() + " câu trả lời";
						for (int j=i;j<ansCount;j++) AnswersPos[j] = -1;
						ansCount = i;
						break;
					}
				}
				// An order problem is only reported; the answers are still saved.
				for (int i=1; i<ansCount; i++) 
				{
					if (AnswersPos[i-1]>AnswersPos[i])
					{
						result = result + "Lựa chọn thứ " + i.ToString() + " không đúng thứ tự.";
						break;
					}
				}
			}

			int srstart = rstart, srend = rend;
			tempRange.Select();
			
		
			int ans = 0;
			// An explicit "a" option in the option tag overrides formatting-based detection;
			// GetOptionPos already stores it as 1-based.
			if (options.Contains("a") && Convert.ToInt32(options["a"])>0)
			{
				ans = Convert.ToInt32(options["a"]);
			}
			else
			{
				ans = GetTheAnswer(tempRange);
			}


			try
			{
				range.Application.Activate();			
			}
			catch {}

			if (options.Contains("c")&&PublicVars.ClassList.ContainsKey(options["c"].ToString().ToLower()))
			{
				// Class codes are looked up lower-cased, so the upper-casing done by GetOptionPos
				// does not matter.
				dr["ClassID"] = PublicVars.ClassList[options["c"].ToString().ToLower()];
			}
			int diff;
			// The difficulty is stored only if it parses as 1..5; the original option string is
			// what gets stored.
			if (options.Contains("d") && int.TryParse(options["d"].ToString(), out diff) && diff>0 && diff<=5 ) dr["DiffID"] = options["d"];

			tempRange.Select();

			dr["Content"] = WordCommon.ReadFromWord(tempRange);

			if (optionTagPos>0) srend = optionTagPos - 1;
			tempRange.SetRange(srstart, srend);
			if (skip)
			{
				dr["Question"] = WordCommon.ReadFromWord(tempRange);
				dr["NoOfAnswers"] = 4;
				dr["SkipAnswersYN"] = true;
			}
			else
			{
				// SGetQuestion copies the text before option A, and the argument-less ReadFromWord
				// call depends on that copy. A false return means that text was empty, so Question
				// becomes DBNull.
				if (SGetQuestion(tempRange)) dr["Question"] = WordCommon.ReadFromWord();
				else dr["Question"] = DBNull.Value;
				dr["NoOfAnswers"] = ansCount;
			}


			int maxAnswerLen = 0;
			dr["GroupYN"] = false;
			for (int i = 0; i < ansCount; i++)
			{
				// getAnswerNo moves the range, so it is reset to the question span for each
				// answer.
				tempRange.SetRange(srstart, srend);
				int len = GetAnswerNo(tempRange, i);
				dr["Answer" + (i + 1).ToString()] = WordCommon.ReadFromWord(); maxAnswerLen = Math.Max(maxAnswerLen, len);
			}

			dr["MaxAnswerLen"] = maxAnswerLen;
			// check italic
			Range tr = range.Characters.First;
			// A swap flag is true when the first character of an option marker is not italic.
			// Slots beyond ansCount, or any slot when skipping, get false.
			for (int i=1; i<=5;i++)
			{
				tr.SetRange(AnswersPos[i-1], AnswersPos[i-1]+1);
				if (i<=ansCount && !skip) 
				{
					dr["Answer" + i.ToString() + "SwapYN"] = tr.Font.Italic==0;
				}
				else 
				{
					dr["Answer" + i.ToString() + "SwapYN"] = false;
				}
			}

			// A TheAnswer value that is already set is kept. Only an empty value or "0" is filled:
			// with the detected answer, or 1 when none was detected.
			if (dr["TheAnswer"] == DBNull.Value || dr["TheAnswer"].ToString() == "0")
			{
				if (ans >0) 
				{
					dr["TheAnswer"] = ans;
				}
				else
				{
					dr["TheAnswer"] = 1;
				}
			}

			// If no problem text was appended to the label, nothing is reported.
			if (result == msgPrefix) result = "";
			return result;

		}

		/// <summary>
		/// A one-element array tells mSave to create new child rows rather than reuse existing
		/// ones.
		/// </summary>
		private static string mSave(Range range, ref DataRow dr)
		{
			DataRow[] drs = new DataRow[1]; drs[0] = dr;			
			return mSave(range, ref drs);
		}

		/// <summary>
		/// Handles a parent question. Its lead-in comes before "(&lt;1&gt;)", and its children
		/// follow "(&lt;n&gt;)" tags. Optional "[&lt;n&gt;]" reference tags and a
		/// "{&lt;a&gt;}…{&lt;b&gt;}" range may sit in the lead-in. Every check failure jumps to
		/// SaveTag, which stores the whole text as one question with no options. drs[0] is the
		/// parent; when more rows are given, drs[i] is child i.
		/// </summary>
		private static string mSave(Range range, ref DataRow[] drs)
		{
			string result = "";
			DataRow dr = drs[0];

			Hashtable chtags = GetChildTagPos(range);
			Hashtable rtags  = GetRefTagPos(range);
			Hashtable ftags  = GetFromToTagPos(range);

			int rstart = range.Start, rend = range.End;
			Hashtable options = new Hashtable();
			GetOptionPos(range, ref options);
			range.SetRange(rstart, rend);

			int orderPrefixLen = GetOrderNumber(range, ref result);
			if (orderPrefixLen>0) rstart += orderPrefixLen;
			if (result == "") result = dr["QuestionNbr"].ToString() + ": ";

			// From/to tags must be absent or exactly one pair.
			if (ftags.Count != 2 && ftags.Count != 0)
			{
				result = result + "Ký hiệu {<từ câu>}, {<đến câu>} sai qui định!";
			}
			else
			{
				// Save sends a range here only when child tag "1" exists, so this lookup succeeds.
				// The text before that tag is the lead-in.
				range.End = (int)chtags["1"];
				if (range.Text != null && range.Text.Trim() != "") 
				{
					int fromToCount = 0;
					if (ftags.Count >0)
					{
						// MCheckFromTo returns -1 after showing its own message box, so no text is
						// appended in that case. Spans below 2 are rejected.
						fromToCount = MCheckFromTo(ftags);
						if (fromToCount == -1) {goto SaveTag;}
						if (fromToCount == 0 || fromToCount ==1) 
						{
							result = result + "Tham chiếu số câu hỏi con phải lớn hơn 1.";
							goto SaveTag;
						}						
					}

					int childCount = chtags.Count;

					string mres;
					// With reference tags present, both tag sets must run 1..n in order without
					// duplicates, and both must have the same count.
					if (rtags.Count > 0)
					{
						mres = MCheckChildren(rtags, "Tham chiếu");
						if (mres != "") {result = result + mres; goto SaveTag;}
						mres = MCheckChildren(chtags, "Câu hỏi con");
						if (mres != "") {result = result + mres; goto SaveTag;}
						if (rtags.Count != childCount) {result = result + "Số tham chiếu khác số câu hỏi con"; goto SaveTag;}
					}
					else
					{
						mres = MCheckChildren(chtags, "Câu hỏi con");
						if (mres != "") {result = result + mres; goto SaveTag;}
					}

					// Example: {<1>} and {<3>} give a span of 3, so exactly three child tags are
					// required.
					if (fromToCount != 0 && fromToCount != childCount) {result = result + "Số lượng câu không đúng"; goto SaveTag;}
					// When existing rows are re-saved, the number of child tags must match the
					// number of child rows.
					if (drs.Length >1 && childCount != drs.Length-1) {result = result + "Số câu hỏi con không đúng như cũ (" + (drs.Length-1).ToString() + ")"; goto SaveTag;}

					range.End = rend;
					string msgPrefix = result;
					dr["GroupYN"] = true;
					dr["Content"] = WordCommon.ReadFromWord(range);

					// Question is the lead-in alone, ending one character before the first child
					// tag.
					range.End = (int)chtags["1"] - 1;
					WordCommon.LTrimRange(range);
					dr["Question"] = WordCommon.ReadFromWord(range);
					dr["NoOfChildren"] = childCount;

					if (PublicVars.CurPaperID!="") dr["SubjectID"] = PublicVars.CurPaperID;
					else dr["SubjectID"] = PublicVars.SubParentID;
					if (MelteVan.Common.CommForVersion.FullVersion) dr["OSubjectID"] = PublicVars.SubParentID;
					else dr["OSubjectID"] = dr["SubjectID"];

					if (options.Contains("c")&&PublicVars.ClassList.ContainsKey(options["c"].ToString().ToLower()))
					{
						dr["ClassID"] = PublicVars.ClassList[options["c"].ToString().ToLower()];
					}
					int diff;
					if (options.Contains("d") && int.TryParse(options["d"].ToString(), out diff) && diff>0 && diff<=5 ) dr["DiffID"] = options["d"];

					range.End = rend;
					Range tempRange = range.Characters.First;
					tempRange.SetRange(rstart, rend);

					// Child i runs from its tag to one character before the next child tag; the
					// last child runs to the end of the range.
					for (int i=1; i<=childCount; i++)
					{
						tempRange.Start = (int)chtags[i.ToString()];
						if (i==childCount) tempRange.End =rend;
						else tempRange.End = (int)chtags[(i+1).ToString()]-1;
						WordCommon.LTrimRange(tempRange);

						// ChildSwapYN is true when the child's first word is italic, which is the
						// opposite sense to the answer swap flags.
						bool csw = tempRange.Words.First.Font.Italic!=0;

						DataRow ldr;
						if (drs.Length ==1 ) 
						{
							// A new child row gets a fresh id, a link to the parent and the child
							// flag. It is added to the table only after sSave has filled it.
							ldr = dr.Table.NewRow(); 
							ldr["QuestionID"] = PubFuncs.GetNewGUID();
							ldr["ParentID"] = dr["QuestionID"];	
							ldr["ChildYN"] = true;
						}
						else
						{
							ldr = drs[i];
						}

						// Children are numbered from the parent; for example parent "0012" and i=3
						// give "0012_3".
						ldr["QuestionNbr"] = dr["QuestionNbr"].ToString() + "_"+ i.ToString();
						ldr["ChildOrderNo"] = i;
						ldr["ChildSwapYN"] = csw;

						if (PublicVars.CurPaperID!="") ldr["SubjectID"] = PublicVars.CurPaperID;
						else ldr["SubjectID"] = PublicVars.SubParentID;
						if (MelteVan.Common.CommForVersion.FullVersion) ldr["OSubjectID"] = PublicVars.SubParentID;
						else ldr["OSubjectID"] = ldr["SubjectID"];

						mres = sSave(tempRange, ref ldr);
			
						if (drs.Length ==1) dr.Table.Rows.Add(ldr);

						if (mres != "") result = result + "Câu hỏi con " + i.ToString() + ": " + mres + "\n";
					}
					if (msgPrefix == result) result = "";
					return result.Trim();
				}
				else
				{
					result = result + "Không tìm thấy câu dẫn!";
				}				
			}

			// Fallback storage: the text after any order prefix becomes both Content and Question,
			// with 4 answers, the skip flag set and all swap flags false. The accumulated message
			// is returned.
			SaveTag:
			range.SetRange(rstart, rend);
			dr["Content"] = WordCommon.ReadFromWord(range);
			dr["Question"] = dr["Content"];
			
			dr["NoOfAnswers"] = 4;
			dr["SkipAnswersYN"] = true;
			dr["Answer1SwapYN"] = false; dr["Answer2SwapYN"] = false; dr["Answer3SwapYN"] = false; dr["Answer4SwapYN"] = false; dr["Answer5SwapYN"] = false;
			return result;
		}

		/// <summary>
		/// Empty text yields "". The presence of child tag "1" chooses the parent path over the
		/// single-question path.
		/// </summary>
		private static string Save(Range range, ref DataRow dr)
		{
			if (string.IsNullOrEmpty(range.Text)) return "";
			if (GetChildTagPos(range).ContainsKey("1")) return mSave(range, ref dr);
			return sSave(range, ref dr);
		}

		/// <summary>
		/// Same routing as above for rows that already exist; the single-question path uses only
		/// drs[0].
		/// </summary>
		public static string Save(Range range, ref DataRow[] drs)
		{
			if (string.IsNullOrEmpty(range.Text)) return "";
			if (GetChildTagPos(range).ContainsKey("1")) return mSave(range, ref drs);
			return sSave(range, ref drs[0]);
		}

		/// <summary>
		/// The order of steps matters. Clean the document and mark fields first, then check the
		/// group tags, then set the group count and the starting question number. Last, for each
		/// group and each break-separated piece, create a row, fill it through Save and add it. The
		/// messages of all pieces are joined line by line; "error" is returned when the group tags
		/// are invalid.
		/// </summary>
		public static string Save(Document doc, ref DataTable tb)
		{
			CorrectRange(doc);
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			object[] group = null;
			int error = 0;
			object[] ranges = GetGroupPos(doc.Content, ref group, ref error);
			Range textRange = doc.Content.Characters.First;

			if (error>0) 
			{
				if (ranges.Length > 0)
				{
					int errpos = ((int[])ranges[ranges.Length-1])[0];
					if (errpos >= 0)
					{
						textRange.SetRange(errpos, errpos + GroupStartTag.Length);
						textRange.Select();
					}
				}
				System.Windows.Forms.MessageBox.Show("Ký hiệu nhóm không đúng", PublicVars.msgTitle);
				return "error";
			}

			// Any non-blank text before the first group start tag is rejected.
			if (ranges.Length > 0)
			{
				textRange.SetRange(0, ((int[])ranges[0])[0]);
				if (textRange.Text != null && textRange.Text.Trim() != "") 
				{
					System.Windows.Forms.MessageBox.Show("Phải có một ký hiệu nhóm ở vị trí đầu tiên", PublicVars.msgTitle);  return "error";
				}
			}
			// A single group is treated as no grouping: the whole document is read once and no
			// group rows are written.
			if (ranges.Length < 2) {ranges = new object[0][];}
			if (ranges.Length > 0) 
			{
				MelteVan.DbConnect.ExecSql("Update Subject Set GroupCount=" + ranges.Length.ToString() + " Where SubjectID=" + PublicVars.CurPaperID);
				SBank.GroupCount = ranges.Length;
			}
			int igroup = 0;
			Range psRange = doc.Content;
			Range srange = doc.Content;
			int icount = 0;
			int qrnb;

			// The starting question number is taken for the paper or for its parent subject,
			// depending on which connection the tooltip provider uses.
			if (MelteVan.TreeHelper.ToolTipProvider.conn.Equals(MelteVan.DbConnect.Connection))
			{
				qrnb = Convert.ToInt32(PubFuncs.QGetNextNbr(PublicVars.CurPaperID));
			} 
			else 
			{
				qrnb = Convert.ToInt32(PubFuncs.QGetNextNbr(PublicVars.SubParentID));
			}

			// The do-while runs once even when there are no groups, covering the whole document.
			do
			{
				srange = doc.Content;
				if (ranges.Length > 0)
				{
					// A group's questions run from after its end tag to the next group's start
					// tag, or to the end of the document.
					int[] rs = (int[])ranges[igroup];
					if (igroup < (ranges.Length - 1)) 
						srange.SetRange(rs[1] + GroupEndTag.Length, ((int[])ranges[igroup+1])[0]);
					else
						srange.SetRange(rs[1] + GroupEndTag.Length, doc.Content.End);
				}

				// Removing break tags at the edges prevents empty first and last pieces.
				TrimBreakTag(srange);
				int[] brpos = GetBreakPos(srange);

				if (ranges.Length>0)
				{
					OleDbParameter contentParam = new OleDbParameter("Content", OleDbType.Binary);
					contentParam.Value = group[igroup];
					string insSql = "Insert Into SamplePaperGroup(PaperID,GroupNo,Content)" +
						"Values(" + PublicVars.CurPaperID + "," + (igroup+1).ToString() + ",?)";
					MelteVan.DbConnect.ExecSql(insSql, contentParam);
					// Only for the first group, questions of this paper with GroupNo <= 0 are
					// assigned to group 1.
					if (igroup == 0) MelteVan.DbConnect.ExecSql("Update Question Set GroupNo=" + (igroup+1).ToString() + " Where GroupNo<=0 And SubjectID=" + PublicVars.CurPaperID);
				}

				psRange.SetRange(srange.Start, srange.End);

                // With n break positions there are n+1 pieces. Example: breaks at 100 and 250 in
                // 0..400 give 0..99, 106..249 and 256..400, since the break tag is 6 characters
                // long.
                for (int jrange = 0; jrange <= brpos.Length; jrange++) {
                    if (jrange < brpos.Length) {
                        psRange.End = brpos[jrange] - 1;
                    } else {
                        psRange.End = srange.End;
                    }

                    WordCommon.RTrimRange(psRange);
                    WordCommon.LTrimRange(psRange);

                    DataRow dr = tb.NewRow();
                    // Numbers are padded to four digits; for example qrnb 7 and icount 5 give
                    // "0012". icount increases for every piece, and every row is added even when
                    // its text was empty.
                    dr["QuestionNbr"] = (qrnb + icount++).ToString().PadLeft(4, '0');
                    dr["QuestionID"] = PubFuncs.GetNewGUID();
                    if (PublicVars.CurPaperID != "") dr["SubjectID"] = PublicVars.CurPaperID;
                    else dr["SubjectID"] = PublicVars.SubParentID;
                    dr["OSubjectID"] = dr["SubjectID"];

                    string smt = Save(psRange, ref dr);

                    if (smt != "") {
                        result.AppendLine(smt);
                    }
                    if (ranges.Length > 0) dr["GroupNo"] = igroup + 1;
                    tb.Rows.Add(dr);

                    if (jrange < brpos.Length) {
                        psRange.Start = brpos[jrange] + BreakTag.Length;
                    }
                }

                igroup = igroup+1;
			}
			while(igroup < ranges.Length);

			return result.ToString();			
		}

		
		/// <summary>
		/// Uses the trimmed text to decide. A leading break tag is removed by replacing one
		/// occurrence searching forward; a trailing one by replacing one occurrence searching
		/// backward.
		/// </summary>
		public static void TrimBreakTag(Microsoft.Office.Interop.Word.Range oRange)
		{
			Microsoft.Office.Interop.Word.Range oTempRange = oRange.Characters.First; oTempRange.SetRange(oRange.Start, oRange.End);
			string temp = oTempRange.Text.Trim();
			object oFindText = BreakTag;
			object oRplText = "";

			object oFindWrapText = Microsoft.Office.Interop.Word.WdFindWrap.wdFindContinue;
			object oRplOne = Microsoft.Office.Interop.Word.WdReplace.wdReplaceOne;

			object oFalse = false, oTrue = true;

			if (temp.IndexOf(BreakTag) == 0)
			{
				oTempRange.End = oTempRange.Start; oTempRange.Select();
				oTempRange.SetRange(oRange.Start, oRange.End);
				oTempRange.Find.Execute(ref oFindText, ref oFalse, ref oFalse, ref oFalse, ref oFalse, ref oFalse, 
					ref oTrue, ref oFindWrapText, ref oFalse, ref oRplText, ref oRplOne, 
					ref oFalse, ref oFalse, ref oFalse, ref oFalse);
			}

			if (temp.LastIndexOf(BreakTag) == (temp.Length - BreakTag.Length))
			{
				oTempRange.Start = oTempRange.End; oTempRange.Select();
				oTempRange.SetRange(oRange.Start, oRange.End);
				oTempRange.Find.Execute(ref oFindText, ref oFalse, ref oFalse, ref oFalse, ref oFalse, ref oFalse, 
					ref oFalse, ref oFindWrapText, ref oFalse, ref oRplText, ref oRplOne, 
					ref oFalse, ref oFalse, ref oFalse, ref oFalse);
			}

		}

		/// <summary>
		/// Underlining takes precedence over colour. The first option whose marker has single or
		/// double underline wins; failing that, the first red or blue marker; otherwise 0. Example:
		/// A red and B underlined gives 2.
		/// </summary>
		public static int GetTheAnswer(Range range)
		{
			int co = countAnswers(range);
			for(int i=0; i<co; i++)
			{
				Range tempRange = range.Characters.First;
				tempRange.SetRange(AnswersPos[i], AnswersPos[i]+1);
				if (tempRange.Font.Underline == WdUnderline.wdUnderlineSingle || 
					tempRange.Font.Underline == WdUnderline.wdUnderlineDouble)
				{
					return i+1;
				}
			}

			for(int i=0; i<co; i++)
			{
				Range tempRange = range.Characters.First;
				tempRange.SetRange(AnswersPos[i], AnswersPos[i]+1);
				if (tempRange.Font.Color == WdColor.wdColorRed
					|| tempRange.Font.Color == WdColor.wdColorBlue
					)
				{
					return i+1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Returns the start of the "[&lt;O " tag, or -1. Inside the tag, the text is upper-cased
		/// and the A=, C=, M= and D= values are read; each value is the text between the first two
		/// ” characters after its key. For A, "C" or "3" both become "3", and an unrecognized value
		/// becomes "0". Each key is added at most once per call.
		/// </summary>
		private static int GetOptionPos(Range range, ref Hashtable option)
		{
			option = new Hashtable();
			int istart = FindTag(range, "[<O ", range.Start);
			int iend = FindTag(range, ">]", istart);
			string temp;
			int i, ii, iii;
			// Content is read only when the closing mark lies more than five characters after the
			// tag start.
			if ((iend-5)>istart)
			{
				Range opRange = range.Characters.First;
				opRange.SetRange(istart+4, iend);
				temp = opRange.Text.Trim();
			}
			else 
			{temp = "";}

			if (temp!="")
			{
				temp = temp.ToUpper();
				i = temp.IndexOf("A="); 
				if (i>=0)
				{
					ii = temp.IndexOf("”", i);
					if (ii>=0) iii = temp.IndexOf("”", ii+1);
					else iii = -1;
					if (iii-1>ii) option.Add("a", (Math.Max( "ABCDE".IndexOf(temp.Substring(ii+1, iii - ii - 1).Trim()), "12345".IndexOf(temp.Substring(ii+1, iii - ii - 1).Trim()))+1).ToString());
				}

				i = temp.IndexOf("C="); 
				if (i>=0)
				{
					ii = temp.IndexOf("”", i);
					if (ii>=0) iii = temp.IndexOf("”", ii+1);
					else iii = -1;
					if (iii-1>ii) option.Add("c", temp.Substring(ii+1, iii - ii - 1).Trim());
				}


				i = temp.IndexOf("M="); 
				if (i>=0)
				{
					ii = temp.IndexOf("”", i);
					if (ii>=0) iii = temp.IndexOf("”", ii+1);
					else iii = -1;
					if (iii-1>ii) option.Add("m", temp.Substring(ii+1, iii - ii - 1).Trim());
				}

				i = temp.IndexOf("D="); 
				if (i>=0)
				{
					ii = temp.IndexOf("”", i);
					if (ii>=0) iii = temp.IndexOf("”", ii+1);
					else iii = -1;
					if (iii-1>ii) option.Add("d", temp.Substring(ii+1, iii - ii - 1).Trim());
				}
			}
			return istart;
		}

		public static int GetAnswerNo(Range range, int no)
		{
			return getAnswerNo(range, no);
		}

		/// <summary>
		/// Selects answer no (0-based) from its marker to the next marker, or to the range end when
		/// no next marker is set. Skips the 2-character marker and trims, then copies the text, or
		/// clears the clipboard when it is empty. The width is the horizontal distance between the
		/// full range and its collapsed start. Example: 30 characters with a distance of 120 gives
		/// 120+14+10 = 144.
		/// </summary>
		private static int getAnswerNo(Range range, int no)
		{
            if (no < 4 && AnswersPos[no + 1] > -1) {
                range.SetRange(AnswersPos[no], AnswersPos[no + 1]);
            } else {
                range.Start = AnswersPos[no];
            }

			Range ormChar = range.Words.First;

			range.Start = range.Start + 2;
			WordCommon.LTrimRange(range);
			WordCommon.RTrimRange(range);

			int charCount=0, posDist=0;
            if (!string.IsNullOrEmpty(range.Text)) {
                range.Select();
                try
                {
                    range.Copy();
                }
                catch
                {
                    System.Windows.Forms.Clipboard.Clear();
                }
            }
            else {
                System.Windows.Forms.Clipboard.Clear();
            }

			// When a query fails, the defaults take over: 1 character, position 0 and, further
			// down, start position 10000.
			charCount = 1; try {charCount = range.Characters.Count;} catch {}
			object temp = 0;
			try {temp = range.get_Information(Microsoft.Office.Interop.Word.WdInformation.wdHorizontalPositionRelativeToPage);} catch {}
			posDist = (int)(Math.Floor(Convert.ToDouble(temp)));

			object cdir = Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseStart;
			try
			{
				range.Collapse(ref cdir);
			}
			catch {}
			temp = 10000;
			try {temp = range.get_Information(Microsoft.Office.Interop.Word.WdInformation.wdHorizontalPositionRelativeToPage);} catch {}
			int posDist1 = (int)(Math.Round(Convert.ToDouble(temp)));
	
			int res = Math.Abs(posDist1-posDist);

			// Integer division. Example: 60 characters and a distance of 300 give 5 > 2, so the
			// width becomes 10000+24 = 10024.
			if (charCount>50 && (res/charCount)>2) res = 10000;
			
			return res + ABCDELen + 10;
		}

		public static bool SGetQuestion(Range range)
		{
			return sGetQuestion(range);
		}

		/// <summary>
		/// With options present, the question ends at marker A, and empty text clears the clipboard
		/// and returns false. Without options, the whole left-trimmed range is copied.
		/// </summary>
		private static bool sGetQuestion(Range range)
		{
			if (countAnswers(range) > 0) 
			{
				range.End = AnswersPos[0];
				if (string.IsNullOrEmpty(range.Text)) { System.Windows.Forms.Clipboard.Clear(); return false; }
			}

			WordCommon.LTrimRange(range);

			range.Select(); range.Copy();

			return true;
		}
		
		/// <summary>
		/// Maps the text between each start/end tag pair to the position of its start tag. A
		/// repeated key becomes -2. Keys that are not numbers from 1 to MaxChildren are ignored.
		/// Example: "(&lt;2&gt;)" at 40 gives key "2" with value 40.
		/// </summary>
		private static Hashtable GetTagPos(Range range, object startTag, object endTag)
		{
			Hashtable result = new Hashtable();
			int ltagStart = FindTag(range, startTag, range.Start);
			int ltagEnd = FindTag(range, endTag, ltagStart + 1);

			while(ltagStart >= 0 && ltagEnd>=0)
			{
				Range tRange = range.Document.Content;
				tRange.SetRange(ltagStart + startTag.ToString().Length, ltagEnd);
				string tTag = tRange.Text;

				if (result.ContainsKey(tTag))
				{
					result[tTag] = -2; // err dup
				}
				else
				{
					int tInt = 0;
					try {tInt = Convert.ToInt16(tTag);}
					catch {}
					if (tInt > 0 && tInt <= MaxChildren)  
						result.Add(tTag, ltagStart);
				}
				ltagStart = FindTag(range, startTag, ltagEnd + 1);
				ltagEnd = FindTag(range, endTag, ltagEnd + 1);
			}
			return result;
		}

		public static Hashtable GetChildTagPos(Range range)
		{
			return getChildTagPos(range);
		}

        /// <summary>
        /// If "(&lt;1&gt;)" exists, the search runs from that tag to the end of the range;
        /// otherwise it covers the whole range.
        /// </summary>
        private static Hashtable getChildTagPos(Range range) {
            Range tempRange = range.Words.Last;
			object content = "(<1>)";
			int firstTag = FindTag(range, content, range.Start);
			if (firstTag >= 0)
			{
				tempRange.Start = firstTag;
			}
			else
			{
				tempRange = range;
			}
			return GetTagPos(tempRange, @"(<", @">)");
		}

		public static Hashtable GetRefTagPos(Range range)
		{
			return getRefTagPos(range);
		}

		/// <summary>
		/// Reference tags count only in the lead-in, before the first child tag.
		/// </summary>
		private static Hashtable getRefTagPos(Range range)
		{
			Range tempRange = range.Words.First;
			object content = "(<1>)";
			int firstTag = FindTag(range, content, range.Start);
			if (firstTag >= 0)
			{
				tempRange.End = firstTag;
				GetFromToTagPos(range);
			}
			else
			{
				tempRange = range;
			}
			return GetTagPos(tempRange, @"[<", @">]");
		}

		public static Hashtable GetFromToTagPos(Range range)
		{
			return getFromToTagPos(range);
		}

		/// <summary>
		/// From/to tags also count only before the first child tag.
		/// </summary>
		private static Hashtable getFromToTagPos(Range range)
		{
			Range tempRange = range.Words.First;
			object content = "(<1>)";
			int firstTag = FindTag(range, content, range.Start);
			if (firstTag >= 0)
			{
				tempRange.End = firstTag;
			}
			else
			{
				tempRange = range;
			}
			return GetTagPos(tempRange, @"{<", @">}");
		}

		public static int[] GetBreakPos(Microsoft.Office.Interop.Word.Range range)
		{
			return getBreakPos(range);
		}

		/// <summary>
		/// Returns all break-tag positions in document order; advancing one character past each hit
		/// avoids finding the same tag again.
		/// </summary>
		private static int[] getBreakPos(Microsoft.Office.Interop.Word.Range oRange)
		{
			Range tempRange = oRange.Characters.First;
			tempRange.SetRange(oRange.Start, oRange.End);
			ArrayList result = new ArrayList();

			string findText = BreakTag.ToUpper();
			for (int pos = FindTag(tempRange, findText, tempRange.Start);
				pos >= 0;
				pos = FindTag(tempRange, findText, pos + 1)
				)
			{
				result.Add(pos);
				tempRange.Start = pos;
			}
			return (int[])(result.ToArray(typeof(int)));
		}

		private static int[] getGroupPos(Microsoft.Office.Interop.Word.Range oRange, string tag)
		{
			Range tempRange = oRange.Characters.First;
			tempRange.SetRange(oRange.Start, oRange.End);
			ArrayList result = new ArrayList();

			for (int pos = FindTag(tempRange, tag, tempRange.Start);
				pos >= 0;
				pos = FindTag(tempRange, tag, pos + 1)
				)
			{
				result.Add(pos);
				tempRange.Start = pos;
			}
			return (int[])(result.ToArray(typeof(int)));
		}

		/// <summary>
		/// Pairs start and end tags by index. Different counts give error 1, and a start not before
		/// its end gives error 2; either error returns an empty array. Example: starts {0, 500} and
		/// ends {80, 600} give [0,80] and [500,600], and group[i] gets each heading's content.
		/// </summary>
		private static object[] getGroupPos(Microsoft.Office.Interop.Word.Range range, ref object[] group, ref int error)
		{
			int[] startPos = getGroupPos(range, GroupStartTag);
			int[] endPos  = getGroupPos(range, GroupEndTag);
			error = 0;

			if (startPos.Length != endPos.Length)
			{
				error = 1; return new int[0][];
			}
			else
			{
				group = new object[startPos.Length];
				Range tempRange = range.Characters.First;
				int[][] result = new int[startPos.Length][];
				for (int i=0; i < startPos.Length; i++)
				{
					if (startPos[i]>=endPos[i]) 
					{
						error = 2;
						return new int[0][];
					}
					tempRange.SetRange(startPos[i] + GroupStartTag.Length, endPos[i]);
					WordCommon.LTrimRange(tempRange);

					group[i] = WordCommon.ReadFromWord(tempRange);
					result[i] = new int[2]{startPos[i], endPos[i]};
				}
				return result;
			}
		}

		public static object[] GetGroupPos(Microsoft.Office.Interop.Word.Range range, ref object[] group, ref int error)
		{
			return getGroupPos(range, ref group, ref error);
		}

		public static bool MValidate(Range range, ref string slSkipAnswers)
		{
			return mValidate(range, ref slSkipAnswers);
		}

		private static bool mValidate(Range range, ref string slSkipAnswers)
		{
			return true;
		}

		/// <summary>
		/// Requires key "1". Hashtable key order is arbitrary, so both directions are tested:
		/// accepted only when tag numbers and positions rise together. Returns the inclusive count;
		/// for example {&lt;1&gt;} at 10 and {&lt;4&gt;} at 90 gives 4. Otherwise it shows a
		/// message and returns -1.
		/// </summary>
		private static int MCheckFromTo(Hashtable ftags)
		{
			if (!ftags.ContainsKey("1")) 
			{
				System.Windows.Forms.MessageBox.Show("Ký hiệu {<từ câu>}, {<đến câu>} không đúng (phải là {<1>} và {<số câu>})!", PublicVars.msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -1;
			}
			else
			{
				string[] keys = new string[ftags.Count];
				ftags.Keys.CopyTo(keys, 0);
				if ((Convert.ToInt16(keys[0]) > Convert.ToInt16(keys[1]) && (int)ftags[keys[0]] > (int)ftags[keys[1]])
					|| (Convert.ToInt16(keys[0]) < Convert.ToInt16(keys[1]) && (int)ftags[keys[0]] < (int)ftags[keys[1]]))
				{
					return  Math.Abs(Convert.ToInt16(keys[0]) - Convert.ToInt16(keys[1])) + 1;
				}
				else 
				{
					System.Windows.Forms.MessageBox.Show("Ký hiệu {<từ câu>}, {<đến câu>} không đúng, (phải là {<1>} và {<số câu>})!", PublicVars.msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return -1;
				}
			}
		}

		/// <summary>
		/// Same check as above, but the message is returned in msg instead of being shown.
		/// </summary>
		private static int MCheckFromTo(Hashtable ftags, ref string msg)
		{
			msg = "";
			if (!ftags.ContainsKey("1")) 
			{
				msg = "Ký hiệu {<từ câu>}, {<đến câu>} không đúng (phải là {<1>} và {<số câu>})!";
				return -1;
			}
			else
			{
				string[] keys = new string[ftags.Count];
				ftags.Keys.CopyTo(keys, 0);
				if (   (Convert.ToInt16(keys[0]) > Convert.ToInt16(keys[1]) && (int)ftags[keys[0]] > (int)ftags[keys[1]])
					|| (Convert.ToInt16(keys[0]) < Convert.ToInt16(keys[1]) && (int)ftags[keys[0]] < (int)ftags[keys[1]])
					)
				{
					return  Math.Abs(Convert.ToInt16(keys[0]) - Convert.ToInt16(keys[1])) + 1;
				}
				else 
				{
					msg = "Ký hiệu {<từ câu>}, {<đến câu>} không đúng, (phải là {<1>} và {<số câu>})!";
					return -1;
				}
			}
		}


		/// <summary>
		/// Keys must run 1..Count with no duplicates (-2) and positions that never decrease.
		/// Example: keys 1, 2 and 4 give Count 3, so key 3 is reported missing.
		/// </summary>
		private static string MCheckChildren(Hashtable rtags, string msg)
		{
			if (!rtags.ContainsKey("1")) 
			{
				return "Không tìm thấy " + msg + " 1!";
			}
			else
			{
				int prevPos = (int)rtags["1"];
				if (prevPos == -2)
				{
					return msg + " 1 bị trùng!";
				}

				for(int i = 2; i <= rtags.Count; i++)
				{
					if (!rtags.ContainsKey(i.ToString())) {return "Không tìm thấy " + msg + " " + i.ToString() + "!";}
					if ((int)rtags[i.ToString()] == -2) {return msg + " " + i.ToString() + " bị trùng!";}
					if ((int)rtags[i.ToString()] < prevPos) {return msg + " " + i.ToString() + " sai thứ tự!";}
					prevPos = (int)rtags[i.ToString()];
				}
				return "";
			}
		}
		#endregion

		#region // ============== private ==============
		/// <summary>
		/// Before each field result that starts the document or follows a newline, tab, CR, period
		/// or space, inserts a 1-point backtick. RemoveTags deletes it later.
		/// </summary>
		private static void InsertTags(Document doc)
		{
			if (doc.Fields.Count == 0) return;

			foreach (Field field in doc.Fields)
			{
				Range r = field.Result.Characters.First;
				if (r.Start >0) 
				{
					try
					{
						r.SetRange(r.Start -1, r.Start);
						if ("\n\t\r. ".IndexOf(r.Text)<0) continue;
					}
					catch {}
				}
				r = field.Result.Characters.First;
				r.InsertBefore("`");
				r.SetRange(r.Start, r.Start + 1); r.Font.Size = 1;
			}
		}

		/// <summary>
		/// Removes only a backtick of exactly 1 point directly before a field result, which is the
		/// mark InsertTags adds.
		/// </summary>
		public static void RemoveTags(Document doc)
		{
			if (doc.Fields.Count == 0) return;

			foreach (Field field in doc.Fields)
			{
				Range r = field.Result.Characters.First;
				if (r.Start > 1) 
				{
					try
					{
						r.SetRange(r.Start -1, r.Start);
						if (r.Text == "`" && r.Font.Size == 1) r.Text = "";
					}
					catch {}
				}
			}
		}
		#endregion
	}

}
