/*
 * Writes exam questions into a Word document through Office interop and also builds XML question
 * nodes whose text is HTML converted from stored Word content. The printing routines work at the
 * end of the document: NewLine appends an empty paragraph, WordCommon.WriteToWord fills the last
 * paragraph, a heading is inserted before the text, and answers are laid out in a table that may
 * then be converted to tab-separated text. A question with children prints its own stem, replaces
 * numbering tokens in it, loads the child rows from the database and prints each child through the
 * single-question routines. The HTML path round-trips bytes through temporary files in an "html"
 * folder beside the executable and inlines images as PNG data URIs.
 */
namespace MelteVan.Print
{using System;using System.Collections.Generic;using System.Data;using System.Linq;using System.Text;
using Microsoft.Office.Interop.Word;using MelteVan.Question;using MelteVan.WordApp;using System.Windows.Forms;
using System.Reflection;using System.Xml.Linq;using System.IO;using HtmlAgilityPack;
using System.Drawing;
using System.Data.OleDb;
    /// <summary>
    /// Most public members here only forward to a private lowercase twin of the same name that
    /// holds the real work.
    /// </summary>
    class PrintCommon{public static void PrintGroup(Document oDoc,string paper,string group)
{printGroup(oDoc,paper,group);}private static void printGroup(Document oDoc,string paper,string group)
{
    // The paper ID is spliced into the SQL text through PubFuncs.ToGuid, while the group number is
    // bound to the positional "?" marker, as OleDb matches parameters by position.
    string q="SELECT Content FROM SamplePaperGroup Where PaperID="+PubFuncs.ToGuid(paper)+" And GroupNo=?";
    int groupNo;
    // TryParse leaves groupNo at 0 when group is not an integer, so "x" queries GroupNo=0.
    int.TryParse(group,out groupNo);
    object buff=DbConnect.ReadImage(q,"Content",TreeHelper.ToolTipProvider.conn,new OleDbParameter[]{new OleDbParameter("?",groupNo)});

    // Any exception raised while writing the group is swallowed, so the caller gets no sign that
    // nothing was printed.
    try
    {
        NewLine(oDoc);
        // The content goes into the empty paragraph that NewLine just appended at the end of the
        // document.
        Range rg=oDoc.Paragraphs.Last.Range;
        WordCommon.WriteToWord(rg,buff);
    }
    catch{}
}
        /// <summary>
        /// Returns 55 when the range holds nothing but the tag and whitespace, or when reading its
        /// text throws, and 0 otherwise; s_PrintExamQuest uses a nonzero result as the width of a
        /// separate heading column.
        /// </summary>
        public static float CutHead(Range range, string smarttag){

            return cutHead(range,smarttag); }
private static float cutHead(Range range, string smarttag){
try{
        // Example: with tag "(<2>)", the text "(<2>) \r" trims to "" and gives 55, while "(<2>)
        // Find x" gives 0.
        string txt=range.Text.Replace(smarttag,"").Trim();
        if(txt==""){return 55;}
}catch{return 55;}
    
        
return 0;}        public static void S_PrintExamQuest(Document oDoc, 
            DataRow quest, int questNo,
            bool answer,int printNbr) { 
            
            s_PrintExamQuest( oDoc,quest, questNo,answer,printNbr);}

        /// <summary>
        /// Prints one question: the stem goes at the end of the document with a bold heading placed
        /// before it. The answers then follow either as a single answer-key line or as an answer
        /// grid. printNbr picks the heading style and whether the stored answer order a1..a5 is
        /// used.
        /// </summary>
        private static void s_PrintExamQuest(Document oDoc, 
            DataRow quest, int questNo,
            bool answer,int printNbr) { 
            //PrintNbr: 0: no parent-> no print, 1: with parent->yes, -1: with parent ->no
            float indent=oDoc.Application.CentimetersToPoints(PublicVars.AnswerLeftIndent);
            // Example: with QuestNoText "Q" and questNo 3 the heading starts as "Q3: ".
            string quesHeading=PublicVars.QuestNoText + questNo.ToString() + ": ";
            // printNbr 0 on a question that is not a child prints no heading. printNbr 1 on such a
            // question strips every colon and appends the question number, so "Q3: " with number
            // ab12 becomes "Q3 (AB12): ".
            if(printNbr==0 && quest["ChildYN"].ToString()!="True"){quesHeading="";}
            else if(printNbr==1 && quest["ChildYN"].ToString()!="True"){
                quesHeading=quesHeading.Replace(":","")+ "(" + quest["QuestionNbr"].ToString().ToUpper() + "): ";}
            else if(questNo<=0){
                quesHeading=quest["QuestionNbr"].ToString().ToUpper() + ": ";}
            
            // rg starts at the last paragraph, and after writing, its End is stretched to the
            // document end so that it covers everything just written.
            Range rg=oDoc.Paragraphs.Last.Range;
            rg.Paragraphs.SpaceBefore=PublicVars.SpaceBeforeSQuestion;
            WordCommon.WriteToWord(rg  , quest["Question"]);
            rg.End=rg.Document.Content.End;

            rg.Paragraphs.Alignment=WdParagraphAlignment.wdAlignParagraphJustify;          
            if(quest["ChildYN"].ToString()=="True"){
                // A child stem carries a "(<ChildOrderNo>)" marker that is removed here before
                // printing.
                FindAndReplaceTextInDocument(rg,"(<"+quest["ChildOrderNo"].ToString()+">)","");
            }
            // A nonzero col1Width means the stem is empty, so the heading is moved into its own
            // first table column beside the answers instead of heading a blank line.
            float col1Width=0;
            if(quest["SkipAnswersYN"].ToString()!="True"){
                if(quest["ChildYN"].ToString()=="True"){
                    col1Width=CutHead(rg,"(<"+quest["ChildOrderNo"].ToString()+">)");                
                    }
                else{col1Width=CutHead(rg,@" ");}
            }
            // A stem that is not blank gets a trailing paragraph mark so that the answer layout
            // starts on its own paragraph.
            if(rg.Text.Trim() !=""){rg.InsertAfter("\r");}
            
            WordCommon.TrimRange (rg);
            rg.InsertBefore(quesHeading);
            // With body 0, the first paragraph ends up with no indent and each later paragraph
            // gets a first-line indent of AnswerLeftIndent centimetres.
            FormatParagraph(rg,PublicVars.AnswerLeftIndent,0);

            // Narrows rg to the heading minus its final character, the trailing space; for "Q3: "
            // (length 4) the three characters "Q3:" are styled.
            rg.End =rg.Start + quesHeading.Length-1 ;
            rg.Select();
            if(PublicVars.QuestNoColor=="1"){
                rg.Font.Color=WdColor.wdColorBlue;
                    }
            rg.Font.Size=WordControl.WordFontSize;
            rg.Font.Italic=0;
            rg.Font.Underline=WdUnderline.wdUnderlineNone;
            rg.Font.Bold=1;
            rg.Font.Name="Times New Roman";
            //MOVE TO ANSWER
            int correctAnswer=0;
            // TheAnswer stays 0 when the field is not a boxed int, for example DBNull.
            try{correctAnswer=(int)quest["TheAnswer"];}catch{}
            // When answers are skipped, no grid is built, and the answer-key line is written only
            // when answer is true.
            if(quest["SkipAnswersYN"].ToString()=="True"){
                if(answer){
                    NewLine(oDoc);
                    rg=oDoc.Paragraphs.Last.Range;
                    rg.Text="Đáp án: " + QUtils.ChangeToABC(correctAnswer);
                    // Narrows the range to the single character two before its end, the part of
                    // the key line that gets the red double underline.
                    rg.SetRange(rg.End-2,rg.End-1);
                if(PublicVars.QuestNoColor=="1"){rg.Font.Color=WdColor.wdColorRed;}
                    rg.Font.Underline=WdUnderline.wdUnderlineDouble;
                    }
            }
            else{
            
                //Write Answer layout
                //Calc layout
                int noOfAns=(int)quest["NoOfAnswers"];
                int maxAnsLen=(int)quest["MaxAnswerLen"];
                int rows=1,cols=noOfAns;float col2Width=0;
                // The usable width for the answers excludes the heading column and the answer
                // indent; AnswerLayout sets cols, rows and the width of each answer column.
                AnswerLayout (oDoc.PageSetup.PageWidth
                        ,oDoc.PageSetup.LeftMargin,oDoc.PageSetup.RightMargin
                        ,col1Width+indent
                        ,maxAnsLen,noOfAns,ref cols,ref rows,ref col2Width);
                rg=oDoc.Paragraphs.Last.Range;
                rg.Paragraphs[1].SpaceBefore=0;
                object dNil=null;
                object autofit=WdAutoFitBehavior.wdAutoFitWindow;
                Table oTable;
                if(col1Width==0){
                    oTable=rg.Tables.Add(rg.Paragraphs.Last.Range, rows, cols,ref dNil,ref autofit);}
                else{
                    // An extra leading column is added to hold the heading when the stem is empty.
                    oTable=rg.Tables.Add(rg.Paragraphs.Last.Range, rows, cols+1,ref dNil,ref autofit);}
                
                AnswerLayoutFormat(oTable,col2Width,col1Width);
                int colOffset=0;
                if(col1Width>0){
                    // The heading text is written into cell (1,1) and styled like the heading
                    // above, and colOffset shifts every answer one column to the right.
                    Range rg1=oTable.Cell(1,1).Range;
                    oTable.Cell(1,1).LeftPadding=0;
                    oTable.Cell(1,1).RightPadding=0;
                    oTable.Cell(1,1).VerticalAlignment=WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    rg1.Text=quesHeading;
                    rg1.Select();
                    if(PublicVars.QuestNoColor=="1"){
                        rg1.Font.Color=WdColor.wdColorBlue;
                        }
                    rg1.Font.Size=WordControl.WordFontSize;
                    rg1.Font.Italic=0;
                    rg1.Font.Underline=WdUnderline.wdUnderlineNone;
                    rg1.Font.Bold=1;                    
                    colOffset=1;
                    }
                int[] swap;
                // swap maps each displayed position to a stored answer field. The stored order
                // a1..a5 is used only when printNbr is nonzero and all five fields cast to int.
                // Otherwise the order is 1..5, so a DBNull in a5 also falls back, even for a
                // question with four answers.
                if(printNbr!=0){
                    try{
                        swap=new int[]{(int)quest["a1"],(int)quest["a2"],(int)quest["a3"],
                (int)quest["a4"],(int)quest["a5"]};
                        }catch{swap=new int[]{1,2,3,4,5};}
                }else{
                swap=new int[]{1,2,3,4,5};
                    }
                // Answers fill the grid row by row. Example with cols 2: i=3 gives 3%2=1, so row
                // 2, column 1; i=4 gives 4%2=0, so row 4/2=2, column 2.
                for(int i=1;i<=noOfAns;i++){
                    int hang;int cot;
                    if (i%cols==0){hang=i/cols;cot=cols;}
                    else{hang=i/cols+1;cot=i%cols;}
                    oTable.Cell(hang,cot+colOffset).LeftPadding=0;
                    oTable.Cell(hang,cot+colOffset).RightPadding=0;
                    oTable.Cell(hang,cot+colOffset).VerticalAlignment=WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    rg=oTable.Cell(hang,cot+colOffset).Range;
                    
                    WordCommon.WriteToWord(rg  , quest["Answer" +  swap[i-1].ToString()]); 
                    // Pulling End back by one excludes the cell's end-of-cell marker before
                    // trimming.
                    rg.End=rg.End- 1;
                    WordCommon.TrimRange (rg,"");
                    rg.InsertBefore (QUtils.ChangeToABC(i) + ". ");
                    // After the label and ". " are inserted, the range covers the first three
                    // characters, which is the whole prefix for a one-character label, and only
                    // that part is styled.
                    rg.End=rg.Start+3;
                    rg.Select();
                    rg.Underline=WdUnderline.wdUnderlineNone;
                    if(PublicVars.QuestABColor=="1"){
                        rg.Font.Color=(WdColor)16737843 ;}
                    rg.Font.Bold=1;
                    rg.Font.Size=WordControl.WordFontSize;
                    // The correct answer is found by comparing TheAnswer with the displayed
                    // position i, not with the stored answer number.
                    if(answer&&i==correctAnswer){
                        rg.Underline=WdUnderline.wdUnderlineDouble;
                        rg.Font.Color=WdColor.wdColorRed;
                        }
                }
                // The table is kept only when the AnswerTable setting is "1" and there is no
                // heading column; otherwise it becomes tab-separated text and rg becomes that text
                // range.
                if(Config.ReadStrSetting("AnswerTable")!="1" || col1Width>0){
                    object separator=WdTableFieldSeparator.wdSeparateByTabs;object nestedTables=null;
                    rg=oTable.ConvertToText(ref separator, ref nestedTables);
                    if(col1Width>0){
                        rg.Paragraphs.SpaceBefore=PublicVars.SpaceBeforeSQuestion;
                        }
                }
                // When the table is kept, rg is still the last answer cell from the loop, so the
                // first-line indent is set on that cell's paragraphs.
                if(col1Width==0){
                    rg.Paragraphs.FirstLineIndent=indent;             
                    }
            }
}

/// <summary>
/// Builds an answer element with the given fraction and HTML text wrapped in CDATA, plus an empty
/// feedback element.
/// </summary>
public static XElement createAnswerNode(string text, int fraction)
    {
    XElement ansNode=new XElement("answer"
                ,new XAttribute("fraction", fraction)
                ,new XAttribute("format","html")
                    ,new XElement("text", new XCData(text))
                    ,new XElement("feedback" 
                        ,new XAttribute("format","html")
                        ,new XElement("text")));
        return ansNode;
    }

        /// <summary>
        /// Builds a multichoice question element with a single correct answer, shuffled answers,
        /// ABCD numbering, grade 1 and empty feedback blocks; XML_PrintWeb appends the answer
        /// elements afterwards.
        /// </summary>
        private static XElement createQuestionNode(string name, string text,string idnumber) {
            XElement quesNode=new XElement("question"
                ,new XAttribute("type","multichoice")
                ,new XElement("name",new XElement("text",name))
                ,new XElement("questiontext",new XAttribute("format","html"),new XElement("text",new XCData(text)))
                ,new XElement("generalfeedback",new XAttribute("format","html"),new XElement("text"))
                ,new XElement("defaultgrade",1)
                ,new XElement("penalty",0)
                ,new XElement("hidden",0)
                ,new XElement("idnumber",idnumber)
                ,new XElement("single",true)
                ,new XElement("shuffleanswers",true)
                ,new XElement("answernumbering","ABCD")
                ,new XElement("correctfeedback",new XAttribute("format","html"),new XElement("text"))
                ,new XElement("partiallycorrectfeedback",new XAttribute("format","html"),new XElement("text"))
                ,new XElement("incorrectfeedback",new XAttribute("format","html"),new XElement("text"))
                );

        return quesNode;
    }

/// <summary>
/// Converts stored Word bytes to the HTML inside &lt;body&gt;. The bytes are written to a
/// GUID-named .doc in the html folder, DocToHTML.Convert writes the .html (output path first, input
/// second), and both files and the GUID_files folder are deleted afterwards. The unique name keeps
/// separate conversions from sharing files.
/// </summary>
public static string ConvertWordToHTML(byte[] bytes)
    {
    if (!Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html")))
                {
                    Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html"));
                }
    string r="";
    string guid=Guid.NewGuid().ToString();
    string file=guid + ".doc";
    string output=guid + ".html";
    File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", guid+ ".doc"), bytes);
    DocToHTML.Convert(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", output)
        ,Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", file));
    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", file));
    string htmlCode = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", output));
    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
    doc.LoadHtml(htmlCode);
    HtmlNodeCollection imgNodes = doc.DocumentNode.SelectNodes("//img[@src]");
    if (imgNodes != null)
    {
        foreach (HtmlNode node in imgNodes)
        {
            HtmlAttribute att = node.Attributes["src"];
            // Each image src is taken as relative to the html folder, and the file there is
            // re-encoded as a PNG data URI. This also means the HTML no longer depends on the
            // GUID_files folder that is deleted below.
            att.Value =B64Encode(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", att.Value)) ;

        }
    }
    //clean styles
    HtmlNodeCollection spanNodes = doc.DocumentNode.SelectNodes("//span[@style]");
    if (spanNodes != null)
    {
        foreach (HtmlNode node in spanNodes)
        {
            HtmlAttribute att = node.Attributes["style"];
            // Positioning properties are stripped from every styled span, so content stays in
            // normal flow once it is embedded elsewhere.
            att.Value =CleanStyles(att.Value) ;

        }
    }

    r=doc.DocumentNode.SelectSingleNode("//body").InnerHtml;
    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", output));    
    if (Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", guid + @"_files")))
                DeleteDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", guid + @"_files"));
    return r;
}

/// <summary>
/// Same round trip as ConvertWordToHTML, but returns the inner HTML of the first element whose
/// class contains "WordSection1". First() throws when the converted HTML has no such element.
/// Paragraphs written exactly as &lt;p class="MsoNormal"&gt; are reduced to &lt;p&gt;.
/// </summary>
public static string ConvertWordToHTMLAnswer(byte[] bytes)
    {
    if (!Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html")))
                {
                    Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html"));
                }
    string r="";
    string guid=Guid.NewGuid().ToString();
    string file=guid + ".doc";
    string output=guid + ".html";
    File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", guid+ ".doc"), bytes);
    DocToHTML.Convert(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", output)
        ,Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", file));
    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", file));
    string htmlCode = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", output));
    HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
    doc.LoadHtml(htmlCode);
    HtmlNodeCollection imgNodes = doc.DocumentNode.SelectNodes("//img[@src]");
    if (imgNodes != null)
    {
        foreach (HtmlNode node in imgNodes)
        {
            HtmlAttribute att = node.Attributes["src"];
            att.Value =B64Encode(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", att.Value)) ;

        }
    }
    //clean styles
    HtmlNodeCollection spanNodes = doc.DocumentNode.SelectNodes("//span[@style]");
    if (spanNodes != null)
    {
        foreach (HtmlNode node in spanNodes)
        {
            HtmlAttribute att = node.Attributes["style"];
            att.Value =CleanStyles(att.Value) ;

        }
    }
    var wordSection=doc.DocumentNode.Descendants()
            .Where(d=>d.Attributes.Contains("class") 
            && d.Attributes["class"].Value.Contains("WordSection1")).First();
        r = wordSection.InnerHtml.Replace(@"<p class=""MsoNormal"">","<p>");
    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", output));    
    if (Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", guid + @"_files")))
                DeleteDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "html", guid + @"_files"));
    return r;
}

/// <summary>
/// Keeps each semicolon-separated declaration except position, top and z-index, and re-adds a ';'
/// after each one kept. Example: "position:absolute;color:red;" splits into "position:absolute",
/// "color:red" and "", which gives "color:red;;". Property names are lower-cased but not trimmed,
/// so " top:0" is kept.
/// </summary>
public static string CleanStyles(string oldStyles)
    {
    string r="";
    foreach(string s in oldStyles.Split(';')){
        string[] parms=s.Split(':');
        switch(parms[0].ToLower()){
                case "position":
                case "top":
                case "z-index":
                    break;
                default:
                    r=r+ String.Join(":",parms) + ";";
                    break;
        }
    }
    return r;
}

/// <summary>
/// Deletes a directory tree bottom-up: attributes are reset to Normal so read-only files can be
/// deleted, subfolders are emptied by recursion, and then the now-empty folder is removed
/// non-recursively.
/// </summary>
public static void DeleteDirectory(string target_dir)
{
    string[] files = Directory.GetFiles(target_dir);
    string[] dirs = Directory.GetDirectories(target_dir);

    foreach (string file in files)
    {
        File.SetAttributes(file, FileAttributes.Normal);
        File.Delete(file);
    }

    foreach (string dir in dirs)
    {
        DeleteDirectory(dir);
    }

    Directory.Delete(target_dir, false);
}
/// <summary>
/// Loads any image file GDI+ can read, re-encodes it as PNG whatever its source format, and returns
/// a "data:image/png;base64," URI.
/// </summary>
public static string B64Encode(string fullpath)
{
    Image image = new Bitmap(fullpath);
    String base64String = ""; 
    using (MemoryStream ms = new MemoryStream())
    {
        image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
        byte[] imageBytes = ms.ToArray();
        base64String = "data:image/png;base64," + Convert.ToBase64String(imageBytes);
    }

    // Disposing the Bitmap releases its lock on the source file, which lets the image folder be
    // deleted afterwards.
    image.Dispose();
    return base64String;
}

/// <summary>
/// Builds one XML question from a data row. questNo serves as both the name and the idnumber, and
/// the stem becomes HTML. Answers are added in the order given by a1..a5, each with fraction 100 or
/// 0.
/// </summary>
public static XElement XML_PrintWeb(Document oDoc
            , DataRow quest, int questNo)
    {
    byte[] q = (byte[])quest["Question"];
    string html=ConvertWordToHTML(q);
    string quesHeading =  questNo.ToString();
    XElement quesNode = createQuestionNode(quesHeading, html , questNo.ToString());
    int noOfAns = (int)quest["NoOfAnswers"];
    // There is no fallback here: all five a1..a5 fields must hold ints, or the cast throws.
    int[] swap=new int[]{(int)quest["a1"],(int)quest["a2"],(int)quest["a3"],
                    (int)quest["a4"],(int)quest["a5"]};
    for(int i=1;i<=noOfAns;i++){
        // A question with SkipAnswersYN gets no answer elements at all.
        if(quest["SkipAnswersYN"].ToString()!="True"){
            string htmlAns= ConvertWordToHTMLAnswer((byte[])quest["Answer" + swap[i-1].ToString()]);
            int fraction=0;
            // The match compares strings, so TheAnswer 2 marks the answer shown in position 2 as
            // correct.
            if (i.ToString() == quest["TheAnswer"].ToString()) fraction=100;
            quesNode.Add(createAnswerNode(htmlAns,fraction));
        }
    }

    return quesNode;
}
/// <summary>
/// Returns the clipboard's HTML-format text, or null when the clipboard holds none.
/// </summary>
public static string SwapClipboardHtmlText()
    {
        string retVal = null;
        if (Clipboard.ContainsText(TextDataFormat.Html))
        {
            retVal = Clipboard.GetText(TextDataFormat.Html); 
        }
        return retVal; 
    }
/// <summary>
/// Prints a question for a web form: the stem and heading are handled as in s_PrintExamQuest, but
/// the answers go into a one-column table. Each row holds the label, the answer text and an HTML
/// option control.
/// </summary>
public static void S_PrintWeb(Document oDoc, 
            DataRow quest, int questNo) { 
            float indent=oDoc.Application.CentimetersToPoints(PublicVars.AnswerLeftIndent);
            string quesHeading=PublicVars.QuestNoText + questNo.ToString() + ": ";
            
            Range rg=oDoc.Paragraphs.Last.Range;
            rg.Paragraphs.SpaceBefore=PublicVars.SpaceBeforeSQuestion;
            WordCommon.WriteToWord(rg  , quest["Question"]);
            rg.End=rg.Document.Content.End;

            rg.Paragraphs.Alignment=WdParagraphAlignment.wdAlignParagraphJustify;          
            if(quest["ChildYN"].ToString()=="True"){
                FindAndReplaceTextInDocument(rg,"(<"+quest["ChildOrderNo"].ToString()+">)","");
            }
            // anotherLine is true when the stem is empty, so CutHead returned 55; it adds a blank
            // paragraph before the answer table.
            bool anotherLine=false;
            if(quest["SkipAnswersYN"].ToString()!="True"){
                if(quest["ChildYN"].ToString()=="True"){
                    anotherLine= CutHead(rg,"(<"+quest["ChildOrderNo"].ToString()+">)")>0;                
                    }
                else{anotherLine=CutHead(rg,@" ")>0;}
            }
            if(rg.Text.Trim() !=""){rg.InsertAfter("\r");}
            
            WordCommon.TrimRange (rg);
            rg.InsertBefore(quesHeading);
            FormatParagraph(rg,PublicVars.AnswerLeftIndent,0);

            rg.End =rg.Start + quesHeading.Length-1 ;
            rg.Select();
            if(PublicVars.QuestNoColor=="1"){
                rg.Font.Color=WdColor.wdColorBlue;
                    }
            rg.Font.Size=WordControl.WordFontSize;
            rg.Font.Italic=0;
            rg.Font.Underline=WdUnderline.wdUnderlineNone;
            rg.Font.Bold=1;
            rg.Font.Name="Times New Roman";
            //MOVE TO ANSWER

                //Write Answer layout
                int noOfAns=(int)quest["NoOfAnswers"];
                if(anotherLine){NewLine(oDoc);}
                rg=oDoc.Paragraphs.Last.Range;
                rg.Paragraphs[1].SpaceBefore=0;
                object dNil=null;
                object autofit=WdAutoFitBehavior.wdAutoFitContent ;
                // One answer per row; wdAutoFitContent sizes the column to its content.
                int rows=noOfAns,cols=1;
                Table oTable=rg.Tables.Add(rg.Paragraphs.Last.Range, rows, cols,ref dNil,ref autofit);
                

                int[] swap;
                swap=new int[]{(int)quest["a1"],(int)quest["a2"],(int)quest["a3"],
                (int)quest["a4"],(int)quest["a5"]};
                // ProgID of the HTML option-button control inserted into each answer cell.
                object oClsId="Forms.HTML:Option.1";
                object missing=null;
                for(int i=1;i<=noOfAns;i++){
                    oTable.Cell(i,1).LeftPadding=0;
                    oTable.Cell(i,1).RightPadding=0;
                    oTable.Cell(i,1).VerticalAlignment=WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    rg=oTable.Cell(i,1).Range;
                    // Collapsing to the cell start makes the answer text and label go in at the
                    // beginning of the cell.
                    rg.End=rg.Start;
                    // When answers are skipped, a cell gets only the label and the control.
                    if(quest["SkipAnswersYN"].ToString()!="True"){
                        WordCommon.WriteToWord(rg  , quest["Answer" +  swap[i-1].ToString()]);
                        WordCommon.TrimRange (rg,"");
                        } 
                    rg.InsertBefore (QUtils.ChangeToABC(i) + ". ");
                    rg.End=rg.Start+3;
                    rg.Select();
                    rg.Underline=WdUnderline.wdUnderlineNone;
                    if(PublicVars.QuestABColor=="1"){
                        rg.Font.Color=(WdColor)16737843 ;}
                    rg.Font.Bold=1;
                    rg.Font.Size=WordControl.WordFontSize;
                    // The range is taken again as the whole cell, and that range is the anchor for
                    // the control.
                    rg=oTable.Cell(i,1).Range;
                    missing=rg;
                    InlineShape iShape = rg.InlineShapes.AddOLEControl
        (ref oClsId, ref missing);
                    var oControl = iShape.OLEFormat.Object;
                    // The control is reached late-bound through reflection. Every option of one
                    // question gets the same HTMLName "Q"+questNo and its own Value i, so the
                    // options share one name per question.
                    oControl.GetType().InvokeMember("HTMLName",
        BindingFlags.SetProperty, null, oControl, new object[] { "Q" + questNo.ToString() });
                    oControl.GetType().InvokeMember("Value",
        BindingFlags.SetProperty, null, oControl, new object[] { i.ToString() });
                    }
                    
                if(Config.ReadStrSetting("AnswerTable")!="1" ){
                    // missing and oClsId are reused as the separator and nested-table arguments of
                    // ConvertToText.
                    missing=WdTableFieldSeparator.wdSeparateByTabs;oClsId=null;
                    rg=oTable.ConvertToText(ref missing,ref oClsId);                   

                }
                    // If the table was kept, rg is still the last cell's range, so the indent
                    // lands on that cell.
                    rg.Paragraphs.FirstLineIndent=indent;             
}

        /// <summary>
        /// Writes real numbers into a parent stem: "[&lt;i&gt;]" becomes start+i-1 for i from 1 to
        /// count, "{&lt;1&gt;}" becomes start and "{&lt;count&gt;}" becomes the last number.
        /// Example with start 5 and count 3: [&lt;1&gt;]=5, [&lt;2&gt;]=6, [&lt;3&gt;]=7,
        /// {&lt;1&gt;}=5, {&lt;3&gt;}=7.
        /// </summary>
        public static void ReplaceToken(Range range,int start,int count)
            {            
                //Replace [<pos>] to pos
            replaceToken(  range, start,count);}
        private static void replaceToken(Range range,int start,int count)
            {                
                for (int i=1;i<=count;i++){
                //Replace [<pos>] to pos
                string textFind ="[<" + i.ToString() + ">]";
                string textReplace =(start + i-1).ToString();
                findAndReplaceTextInDocument(range,textFind,textReplace);                
                }
                string textFind1 ="{<1>}";
                string textReplace1 =start.ToString();
                findAndReplaceTextInDocument(range,textFind1,textReplace1);   
                textFind1 ="{<" + count.ToString() + ">}";
                textReplace1 =(start + count-1).ToString();
                findAndReplaceTextInDocument(range,textFind1,textReplace1);    
            }
        public static void M_PrintExamQuest(Document oDoc, 
            DataRow quest, int questNo,
            bool answer,int printNbr) { 
            m_PrintExamQuest( oDoc,quest, questNo,answer,printNbr,false);}
        
        public static void M_PrintForWeb(Document oDoc, 
            DataRow quest, int questNo) { 
            m_PrintExamQuest(oDoc, quest, questNo, false, 0, true);
        }

        /// <summary>
        /// Prints a question that has children: an optional label line, the parent stem with its
        /// tokens numbered, then each child printed through S_PrintExamQuest, or through S_PrintWeb
        /// when forWeb is true.
        /// </summary>
        private static void m_PrintExamQuest(Document oDoc, 
            DataRow quest, int questNo,
            bool answer,int printNbr,bool forWeb) { 
            NewLine(oDoc);

            Range rg=oDoc.Paragraphs.Last.Range;
            
            // With printNbr 1, a blue bold label line such as "AB12[3]" (question number, then
            // child count) comes first.
            if(printNbr==1){
            rg.Select();
            rg.Font.Color=WdColor.wdColorBlue;
            rg.Font.Bold=1;            
            rg.Text=quest["QuestionNbr"].ToString().ToUpper() 
                + "[" + quest["NoOfChildren"] + "]";
            NewLine(oDoc);
            }

            rg=oDoc.Paragraphs.Last.Range;
            WordCommon.WriteToWord(rg  , quest["Question"]);

            FormatParagraph(rg,PublicVars.AnswerLeftIndent,0);
            rg.Paragraphs.Alignment=WdParagraphAlignment.wdAlignParagraphJustify;
            // questNo 0 skips token replacement, so the [<i>] markers stay in the stem.
            if(questNo>0){ReplaceToken(rg,questNo,(int)quest["NoOfChildren"]);}
            //print child questions
            string pID="";
            // A row without a PaperID column leaves pID empty, which decides the query below.
            try{pID=quest["PaperID"].ToString();}catch{}
            DataTable child;
            
            // With a known paper, or when printing for the web, the children come from the
            // paper-content table in paper OrderNo order; otherwise they come straight from
            // Question in ChildOrderNo order.
            if(forWeb ||(printNbr!=0 && pID != "")){
            child=DbConnect.Select("SELECT * FROM " + PublicVars.EPrintPaperContent + " WHERE QuestionID in (Select QuestionID From Question Where ParentID=" + PubFuncs.ToGuid(quest["QuestionID"]) + ") And PaperID=" + PubFuncs.ToGuid(pID) + " ORDER BY OrderNo ASC");
            }
            else{
                string fillPaper="";
                OleDbParameter[] paperParams=new OleDbParameter[0];
                if(pID!=""){
                    // When pID is set but forWeb is false and printNbr is 0, the children are
                    // filtered by SubjectID equal to the row's PaperID value.
                    fillPaper=" And SubjectID=?";
                    paperParams=new OleDbParameter[]{new OleDbParameter("?",quest["PaperID"])};
                    }
                child=DbConnect.Select("Select * From Question Where ParentID=" 
            + PubFuncs.ToGuid(quest["QuestionID"])+ " "  + fillPaper + " Order By ChildOrderNo",TreeHelper.ToolTipProvider.conn,paperParams);
            }
            
            WordCommon.TrimRange (rg);
            NewLine(oDoc);
            for(int i=0;i<child.Rows.Count;i++){
                // Children are numbered on from the parent: questNo 5 with three children gives 5,
                // 6, 7. questNo 0 keeps every child at 0, which selects the number-only or empty
                // heading in s_PrintExamQuest.
                int no=questNo==0?0:questNo+i;
                if(!forWeb){
                    S_PrintExamQuest(oDoc,child.Rows[i],no,answer,printNbr);
                    }
                    else{S_PrintWeb(oDoc,child.Rows[i],no);}
                // A child that skips answers has no answer table after it, so an extra paragraph
                // keeps the next child separate.
                if(child.Rows[i]["SkipAnswersYN"].ToString()=="True"){
                    NewLine(oDoc);
                }
                           }
}


        /// <summary>
        /// In each range paragraph, body (cm) sets the first paragraph's first-line indent and
        /// every later paragraph's left indent, and firstLine (cm) sets the later paragraphs'
        /// first-line indent. The first paragraph's left indent is always 0.
        /// </summary>
        public static void FormatParagraph(Range range, float firstLine, float body)
            {
                formatParagraph( range,  firstLine,  body);
            }
        private static void formatParagraph(Range range, float firstLine, float body)
            {
                for (int i=1;i<=range.Paragraphs.Count;i++)
                {
                    if(i==1)
                    {
                    range.Paragraphs[i].Format.FirstLineIndent=range.Document.Application
                            .CentimetersToPoints(body);
                    range.Paragraphs[i].Format.LeftIndent=0;
                    }
                    else
                    {
                    range.Paragraphs[i].Format.FirstLineIndent=range.Document.Application
                            .CentimetersToPoints(firstLine);
                    range.Paragraphs[i].Format.LeftIndent=range.Document.Application
                            .CentimetersToPoints(body);                    
                    }
                 }
            }
        public static Table GetAnswerLayout(Document oDoc, int NoOfAns, int MaxAnsLen
            ,float Col1Width)
            {
            return getAnswerLayout( oDoc,  NoOfAns,  MaxAnsLen
             , Col1Width);
             }
        /// <summary>
        /// Same as the two-argument layout, then sets the first column to Col1Width points when
        /// that width is positive.
        /// </summary>
        private static Table getAnswerLayout(Document oDoc, int NoOfAns, int MaxAnsLen
            ,float Col1Width)
            {
            Table r=GetAnswerLayout(oDoc,NoOfAns,MaxAnsLen);
            if(Col1Width>0){r.Columns[1].Width=Col1Width;}
            return r;
            }
        public static Table GetAnswerLayout(Document oDoc, int NoOfAns, int MaxAnsLen)
            {
            return getAnswerLayout( oDoc,  NoOfAns,  MaxAnsLen);
             }
        /// <summary>
        /// Appends a paragraph and adds a borderless fixed-width table there. Column count =
        /// floor(text width / MaxAnsLen), at least 1 and at most NoOfAns. Example: width 450 and
        /// MaxAnsLen 100 give 4 columns, and 5 answers then give 2 rows; 3 columns for 4 answers
        /// become a 2x2 grid. Each column gets an equal share of the text width.
        /// </summary>
        private static Table getAnswerLayout(Document oDoc, int NoOfAns, int MaxAnsLen)
            {
            NewLine(oDoc);
            double wordAreaWidth=oDoc.PageSetup.PageWidth - oDoc.PageSetup.LeftMargin
                -  oDoc.PageSetup.RightMargin;
            
            int noOfCol=(int) Math.Floor((wordAreaWidth/MaxAnsLen));
            if( noOfCol==0){noOfCol=1;}
            int noOfRow=1;

            if(noOfCol>NoOfAns){noOfCol=NoOfAns;}
            else{

                // Ceiling division: 5 answers in 4 columns give (5+3)/4 = 2 rows.
                noOfRow=(NoOfAns + noOfCol - 1)/noOfCol;
                if(noOfCol==3 && NoOfAns==4){
                    noOfCol=2;
                    noOfRow=2;
                }
            }

            
            float colWidth=(float)(wordAreaWidth/noOfCol);
            Range rg=oDoc.Paragraphs.Last.Range;
            object tableBehavior=WdDefaultListBehavior.wdWord10ListBehavior;
            object autofit=WdAutoFitBehavior.wdAutoFitFixed ;
            Table oTable=oDoc.Tables.Add(rg, noOfRow, noOfCol,ref tableBehavior,ref autofit);
            oTable.Borders.Enable=0;
            foreach(Column col in oTable.Columns){
                col.Width=colWidth;
            }


            return oTable;
            }


        /// <summary>
        /// Computes the answer grid without touching the document. The results go back through
        /// cols, rows and colWidth, which callers must pass in by ref.
        /// </summary>
        public static void AnswerLayout(float pWidth,float left,float right
            ,float lIndent,int maxlen,int NoOfAns,ref int cols,ref int rows,ref float colWidth){

            answerLayout(  pWidth,left,right
            ,lIndent,maxlen,NoOfAns,ref cols,ref rows,ref colWidth);
            }
            private static void answerLayout(float pWidth,float left,float right
            ,float lIndent,int maxlen,int NoOfAns,ref int cols,ref int rows,ref float colWidth){
                // Example: page 595, margins 72 and 72, indent 40 give 411. With maxlen 100 that
                // is floor(4.11)=4 columns; 4 answers give 1 row at 102.75 each. With maxlen 120
                // that is 3 columns, which for 4 answers becomes 2x2 at 205.5.
                float wordAreaWidth=pWidth - left- right-lIndent;
                cols=(int) Math.Floor((wordAreaWidth/maxlen));
                if( cols<=0){ cols =1;}
                rows=1;
                // Capping at NoOfAns keeps a short answer list from spreading over empty columns;
                // then rows stays 1.
                if( cols>NoOfAns){cols =NoOfAns;}
                else{
                    rows=(NoOfAns + cols - 1)/cols;
                    if(cols==3 && NoOfAns==4){
                        cols=2;
                        rows=2;
                    }
                }
                colWidth=wordAreaWidth/cols;

                }
        public static void AnswerLayoutFormat(Table oTable,float colWidth,float col1Width){
            answerLayoutFormat(  oTable,  colWidth,  col1Width);}
        /// <summary>
        /// Hides the borders and sets the answer columns to colWidth. A positive col1Width fixes
        /// column 1 as the heading column. Otherwise column 1 is widened by AnswerLeftIndent
        /// centimetres so that the first answer sits behind the indent.
        /// </summary>
        private static void answerLayoutFormat(Table oTable,float colWidth,float col1Width){
            oTable.Borders.Enable=0;
            int start=1;
            if(col1Width>0){oTable.Columns[1].Width=col1Width;start=2;}
            
            for(int i=start;i<=oTable.Columns.Count;i++){
                oTable.Columns[i].Width=colWidth;
            }
            if(col1Width<=0){
                oTable.Columns[1].Width+=oTable.Application.CentimetersToPoints(PublicVars.AnswerLeftIndent);}
            }
        /// <summary>
        /// Writes label s1 into column start and value s2 into column start+1, except that the
        /// string "0" is not written. The bold font goes on the value cell in either case.
        /// </summary>
        private static void WriteCell(int row,Table table,string s1, string s2,Microsoft.Office.Interop.Word.Font font,int start)
        {
            
                table.Cell(row,start).Range.Text=s1;
                if(s2!="0"){table.Cell(row,start+1).Range.Text=s2;}            
                table.Cell(row,start+1).Range.Font=font;

        }

        /// <summary>
        /// Fills a 20-row, 4-column borderless table with one question's details from
        /// vQuestionInfo, and does nothing when no row matches. Labels go in column 1 and values in
        /// column 2, or in columns 3 and 4 for the paired rows.
        /// </summary>
        public static void S_PrintQuestionInfo(Document oDoc,string quest) {
            DataTable qtable=DbConnect.Select("Select * From vQuestionInfo Where QuestionID=" 
                + PubFuncs.ToGuid(quest),TreeHelper.ToolTipProvider.conn);
            if( qtable.Rows.Count>0){
            DataRow qinfo=qtable.Rows[0];
            int rw=1;
            
            Range rg=oDoc.Paragraphs.Last.Range;
            Microsoft.Office.Interop.Word.Font font=new FontClass();
            font.Name="Times New Roman";font.Size=12;font.Bold=1;
            object tableBehavior=WdDefaultTableBehavior.wdWord9TableBehavior ;
            object autoFit=WdAutoFitBehavior.wdAutoFitWindow;
            Table oTable=oDoc.Tables.Add(rg,20,4
                ,ref tableBehavior,ref autoFit);
            oTable.Borders.Enable=0;
            oTable.Columns[1].Width=oDoc.Application.CentimetersToPoints(6);
            oTable.Columns[2].Width=oDoc.Application.CentimetersToPoints(3);
            oTable.Columns[3].Width=oDoc.Application.CentimetersToPoints(4);
            oTable.Columns[4].Width=oDoc.Application.CentimetersToPoints(4.5F);

            // Row tracking: rows 2 and 6 are left blank by the extra rw++ calls. Rows 11, 13 and
            // 14 hold two label-value pairs, and the last statistic lands on row 20, the table's
            // final row.
            WriteCell(rw++,oTable,"Mã câu hỏi",qinfo["QuestionNbr"].ToString().ToUpper(),font,1);
            rw++;
            WriteCell(rw++,oTable,"Môn thi",qinfo["SubjDescr"].ToString(),font,1);
            WriteCell(rw++,oTable,"Chuyên môn","",font,1);
            string s="";
            if(qinfo["f_phanban"].ToString()=="1"){s="Phân ban";}
                else if(qinfo["f_phanban"].ToString()=="2"){s="Không phân ban";}
                else{s="(Chung)";}
            WriteCell(rw++,oTable,"Phân ban",s,font,1);
            rw++;
            WriteCell(rw++,oTable,"Loại hình tư duy","",font,1);
            // Writes the label of row 8, which the WriteCell call below then writes again.
            oTable.Cell(rw,1).Range.Text="Đáp án";
            // The answer letter is shown only when TheAnswer is not DBNull and is greater than 0.
            if(qinfo["TheAnswer"]!=System.DBNull.Value && (int)qinfo["TheAnswer"]>0){s=QUtils.ChangeToABC(qinfo["TheAnswer"]);}else{s="";}
            WriteCell(rw++,oTable,"Đáp án",s,font,1);
            WriteCell(rw++,oTable,"Người nhập",qinfo["AuthorName"].ToString(),font,1);
            WriteCell(rw++,oTable,"Ngày nhập",PubFuncs.DateToStr(qinfo["InputDate"]),font,1);
            WriteCell(rw,oTable,"Ngày duyệt",PubFuncs.DateToStr(qinfo["ApprovedDate"]),font,1);
            WriteCell(rw++,oTable,"Người duyệt",qinfo["ApprovedBy"].ToString(),font,3);
            WriteCell(rw++,oTable,"Ngày khóa",PubFuncs.DateToStr(qinfo["LockedDate"]),font,1);
            WriteCell(rw,oTable,"Ngày sửa đổi",PubFuncs.DateToStr(qinfo["LUpdateDate"]),font,1);
            WriteCell(rw++,oTable,"Người sửa",qinfo["LUpdateName"].ToString(),font,3);
            WriteCell(rw,oTable,"Ngày loại bỏ",PubFuncs.DateToStr(qinfo["ActiveSetDate"]),font,1);
            WriteCell(rw++,oTable,"Người loại bỏ",qinfo["ActiveSetBy"].ToString(),font,3);
            s="";
            // Collects the labels of answers marked as swappable, such as ",x,y", and the leading
            // comma is cut afterwards. A missing column or cast failure stops the collection and
            // keeps what was gathered so far.
            try{
                int answerCount=(int)qinfo["NoOfAnswers"];
                for(int i=1;i<=answerCount;i++){
                    if(qinfo["Answer" + i.ToString() + "SwapYN"].ToString()=="True"){
                        s=s+ "," + QUtils.ChangeToABC(i);
                    }
                }
            }catch{}
            if(s!=""){s=s.Substring(1);}
            WriteCell(rw++,oTable,"Hoán vị",s,font,1);

            WriteCell(rw++,oTable,"Độ khó chủ quan",qinfo["DiffLvlSubjective"].ToString(),font,1);
            WriteCell(rw++,oTable,"Độ phân biệt chủ quan",qinfo["DistincLvlSubjective"].ToString(),font,1);
            WriteCell(rw++,oTable,"Độ khó thống kê",qinfo["DiffLvlAvgStat"].ToString(),font,1);
            WriteCell(rw++,oTable,"Số mẫu thống kê",qinfo["TotalStatSample"].ToString(),font,1);
            WriteCell(rw++,oTable,"Độ phân biệt thống kê",qinfo["DistincLvlAvgStat"].ToString(),font,1);
            // Each pair of merges joins column 3 and then the shifted former column 4 into column
            // 2, so the values in rows 3 to 6 span the rest of the row.
            oTable.Cell(3,3).Merge(oTable.Cell(3,2));
            oTable.Cell(3,3).Merge(oTable.Cell(3,2));
            oTable.Cell(4,3).Merge(oTable.Cell(4,2));
            oTable.Cell(4,3).Merge(oTable.Cell(4,2));
            oTable.Cell(5,3).Merge(oTable.Cell(5,2));
            oTable.Cell(5,3).Merge(oTable.Cell(5,2));
            oTable.Cell(6,3).Merge(oTable.Cell(6,2));
            oTable.Cell(6,3).Merge(oTable.Cell(6,2));
            }
        }



        /// <summary>
        /// Prints the parent's info table, then a heading line and a bordered table of its
        /// children. The table has two header rows and one row per child, placed by ChildOrderNo.
        /// The order numbers must therefore run from 1 to the child count, or Cell goes out of
        /// range.
        /// </summary>
        public static void M_PrintQuestionInfo(Document oDoc,string quest) {
            S_PrintQuestionInfo(oDoc,quest);
            DataTable child=DbConnect.Select("Select * From Question Where ParentID=" 
                + PubFuncs.ToGuid(quest) + " Order by ChildOrderNo",TreeHelper.ToolTipProvider.conn);

            Microsoft.Office.Interop.Word.Font font=new FontClass();
            font.Name="Times New Roman";font.Size=12;font.Bold=1;
            NewLine(oDoc);
            Range rg=oDoc.Paragraphs.Last.Range;
            rg.Text="Thuộc tính câu hỏi con";
            rg.Font.Bold=1;
            NewLine(oDoc);
            rg=oDoc.Paragraphs.Last.Range;
            object tableBehavior=WdDefaultTableBehavior.wdWord9TableBehavior ;
            object autoFit=WdAutoFitBehavior.wdAutoFitWindow;
            Table oTable=oDoc.Tables.Add(rg,child.Rows.Count+2,7
                ,ref tableBehavior,ref autoFit);
            oTable.Borders.Enable=1;
            oTable.Columns[1].Width=oDoc.Application.CentimetersToPoints(1.5F);
            oTable.Columns[3].Width=oDoc.Application.CentimetersToPoints(2.5F);
            oTable.Columns[4].Width=oDoc.Application.CentimetersToPoints(2.5F);
            oTable.Columns[5].Width=oDoc.Application.CentimetersToPoints(2.5F);
            oTable.Columns[6].Width=oDoc.Application.CentimetersToPoints(2.5F);
            oTable.Columns[7].Width=oDoc.Application.CentimetersToPoints(2.5F);

            oTable.Cell(1,1).Range.Text="Câu";
            oTable.Cell(1,2).Range.Text="Đáp án";
            oTable.Cell(1,3).Range.Text="Cho hoán vị";
            oTable.Cell(1,4).Range.Text="Độ khó";
            oTable.Cell(1,6).Range.Text="Độ phân biệt";
            oTable.Range.ParagraphFormat.Alignment=WdParagraphAlignment.wdAlignParagraphCenter;
            // Header merges: columns 4-5 and then the shifted pair for the second group each form
            // a caption above two sub-columns. Columns 1-3 are then merged down over both header
            // rows.
            oTable.Cell(1,4).Merge(oTable.Cell(1,5));
            oTable.Cell(1,5).Merge(oTable.Cell(1,6));
            oTable.Cell(1,1).Merge(oTable.Cell(2,1));
            oTable.Cell(1,2).Merge(oTable.Cell(2,2));
            oTable.Cell(1,3).Merge(oTable.Cell(2,3));
            oTable.Cell(2,4).Range.Text="Chủ quan";
            oTable.Cell(2,6).Range.Text="Chủ quan";
            oTable.Cell(2,5).Range.Text="Khách quan";
            oTable.Cell(2,7).Range.Text="Khách quan";
            foreach(DataRow dr in child.Rows){
                int i=(int)dr["ChildOrderNo"];
                oTable.Cell(i+2,1).Range.Text=i.ToString();
                // An answer stored as 0 leaves the cell empty.
                if(dr["TheAnswer"].ToString()!="0"){
                oTable.Cell(i+2,2).Range.Text=QUtils.ChangeToABC((int)dr["TheAnswer"]);}
                if(dr["ChildSwapYN"].ToString()=="True"){
                oTable.Cell(i+2,3).Range.Text="x";}

                oTable.Cell(i+2,4).Range.Text=dr["DiffLvlSubjective"].ToString();
                oTable.Cell(i+2,5).Range.Text=dr["DiffLvlAvgStat"].ToString();
                oTable.Cell(i+2,6).Range.Text=dr["DistincLvlSubjective"].ToString();
                oTable.Cell(i+2,7).Range.Text=dr["DistincLvlAvgStat"].ToString();
                            }
            
            }

        public static void NewLine(Document oDoc, int SpaceSize)
        {
            newLine(oDoc,SpaceSize);
        }

        public static void NewPage(Document oDoc)
        {
            // The page break goes in after collapsing to the end of the last paragraph.
            Range rg=oDoc.Paragraphs.Last.Range;
            object o=WdCollapseDirection .wdCollapseEnd ;
            rg.Collapse (ref o);
            object pageBreak=WdBreakType.wdPageBreak ;
            rg.InsertBreak(ref pageBreak);        }
        /// <summary>
        /// Collapses to the end of the last paragraph and appends a paragraph mark, which creates
        /// the new last paragraph that every print routine writes into next. A positive SpaceSize
        /// sets that paragraph's font size, which controls the height of the blank line.
        /// </summary>
        private static void newLine(Document oDoc, int SpaceSize)
        {
            Range rg=oDoc.Paragraphs.Last.Range;
            object o=WdCollapseDirection .wdCollapseEnd ;
            rg.Collapse (ref o);            //add a new line
            rg.InsertParagraphAfter  ();
            if(SpaceSize>0){
            rg=rg.Paragraphs [1].Range; 
            rg.Font.Size=SpaceSize;}

        }
        public static void NewLine(Document oDoc)
        {
            NewLine(oDoc,0);
        }

        public static void FindAndReplaceTextInDocument(Range range, string textFind, string textReplace)
        {
            findAndReplaceTextInDocument(  range, textFind,   textReplace);}
        /// <summary>
        /// Replaces every occurrence of textFind without case matching, whole-word matching or
        /// wildcards, so tokens such as "[&lt;1&gt;]" match literally. The wrap setting is
        /// wdFindContinue.
        /// </summary>
        private static void findAndReplaceTextInDocument(Range range, string textFind, string textReplace)
        {
            //With this function, you need to give a range, the text you want to find, and the text you would like to replace it with.
            object txtFind = textFind;
            object txtReplace = textReplace;
            object wrap = WdFindWrap.wdFindContinue;
            object replace = WdReplace.wdReplaceAll;
            object forward=true;
            object no=false;
            object matchWholeWord=false;
            try{
            range.Find.Execute(ref txtFind, ref no, ref matchWholeWord, ref no, 
            ref no, ref no, ref forward, 
            ref wrap, ref no, ref txtReplace, 
            ref replace, ref no, ref no, ref no, 
            ref no);
                }
            catch
                {
                 // If Execute throws, ExecuteOld is tried with the same options. If that also
                 // throws, the stack trace is shown and the text boxes below are left untouched.
                 try{
                range.Find.ExecuteOld(ref txtFind, ref no, ref matchWholeWord, ref no, 
            ref no, ref no, ref forward, 
            ref wrap, ref no, ref txtReplace, 
            ref replace);}
                 catch(Exception ex){MessageBox.Show(ex.StackTrace);return;}
                 }
                // Text inside shapes is not reached by a range Find, so every shape in the whole
                // document, not only in the range, gets the same replacement.
                foreach (Shape oShape in range.Document.Shapes)
                {
                    if (oShape.TextFrame.HasText> 0)
                    {
                        Range rngShp=oShape.TextFrame.TextRange;
            try{
                    rngShp.Find.Execute(ref txtFind, ref no, ref matchWholeWord, ref no, 
            ref no, ref no, ref forward, 
            ref wrap, ref no, ref txtReplace, 
            ref replace, ref no, ref no, ref no, 
            ref no);
                    }
                    catch
                    {rngShp.Find.ExecuteOld(ref txtFind, ref no, ref matchWholeWord, ref no, 
            ref no, ref no, ref forward, 
            ref wrap, ref no, ref txtReplace, 
            ref replace);}

                    }

                }
            
            }
		}
}
