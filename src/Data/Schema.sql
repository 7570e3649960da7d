-- The sample database (DataResource.SampleData), as SQLite SQL text. Data/System.dat and each course's
-- Data/<ExamNbr>/Data.dat are copies of it; the program reads them through the Jet stand-in in
-- stubs/OleDb, which maps the declared type names back to Jet's types:
--   GUID -> System.Guid (stored as text '{xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}', lower case)
--   BIT (Yes/No: NOT NULL, a NULL written becomes the default 0, as Jet has it) -> Boolean
--   INTEGER (Long) -> Int32, DOUBLE -> Double, DATETIME -> DateTime
--   VARCHAR(n) (Text), LONGTEXT (Memo) -> String, BLOB (OLE Object) -> byte[]
-- Text and GUID columns compare case-insensitively (COLLATE NOCASE), as Jet does.
-- Saved select queries are views. Tables are empty.

-- ---------------------------------------------------------------- System.dat: courses, templates

CREATE TABLE Exam (
    ExamID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    ExamNbr VARCHAR(50) COLLATE NOCASE,
    Descr VARCHAR(255) COLLATE NOCASE,
    FirstExecuteDate DATETIME,
    ManagerName VARCHAR(100) COLLATE NOCASE,
    SecretaryName VARCHAR(100) COLLATE NOCASE,
    OptPaperCaption VARCHAR(255) COLLATE NOCASE,
    UsingGroupYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Status VARCHAR(10) COLLATE NOCASE,
    Notes LONGTEXT COLLATE NOCASE,
    Version VARCHAR(50) COLLATE NOCASE
);

CREATE TABLE PrintTemplate (
    TemplateID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    Descr VARCHAR(255) COLLATE NOCASE,
    Content BLOB,
    Notes LONGTEXT COLLATE NOCASE
);

-- Headers (HeaderYN = True) and footers of printed papers.
CREATE TABLE HFFT (
    HFFTID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    Descr VARCHAR(255) COLLATE NOCASE,
    HeaderYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Content BLOB,
    Notes LONGTEXT COLLATE NOCASE
);

-- Question classes of a category.
CREATE TABLE QClass (
    SubjectID GUID COLLATE NOCASE,
    ClassID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    ClassNbr VARCHAR(50) COLLATE NOCASE,
    Descr VARCHAR(255) COLLATE NOCASE,
    CrtdDate DATETIME,
    CrtdUser VARCHAR(50) COLLATE NOCASE,
    CrtdPC VARCHAR(50) COLLATE NOCASE,
    CrtdProg VARCHAR(50) COLLATE NOCASE,
    LUpdDate DATETIME,
    LUpdUser VARCHAR(50) COLLATE NOCASE,
    LUpdPC VARCHAR(50) COLLATE NOCASE,
    LUpdProg VARCHAR(50) COLLATE NOCASE
);

-- ---------------------------------------------------------------- Data.dat: the course's own data

CREATE TABLE ExamInfo (
    ExamID GUID COLLATE NOCASE,
    ExamNbr VARCHAR(50) COLLATE NOCASE,
    Descr VARCHAR(255) COLLATE NOCASE,
    Version VARCHAR(50) COLLATE NOCASE,
    CreateDate DATETIME,
    Notes LONGTEXT COLLATE NOCASE
);

-- A question category (the standard paper of its questions: its PaperID is the SubjectID).
CREATE TABLE Subject (
    SubjectID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    SubjectNbr VARCHAR(50) COLLATE NOCASE,
    Descr VARCHAR(255) COLLATE NOCASE,
    ParentID GUID COLLATE NOCASE,
    text1 VARCHAR(255) COLLATE NOCASE,
    text2 VARCHAR(255) COLLATE NOCASE,
    text3 VARCHAR(255) COLLATE NOCASE,
    text4 VARCHAR(255) COLLATE NOCASE,
    text5 VARCHAR(255) COLLATE NOCASE,
    NoOfQuestions INTEGER DEFAULT 0,
    GroupCount INTEGER DEFAULT 0,
    ExecuteDate DATETIME,
    ExecuteTime DATETIME,
    ExecutingTimeAmt INTEGER DEFAULT 0,
    TemplateID GUID COLLATE NOCASE,
    HeaderID GUID COLLATE NOCASE,
    FooterID GUID COLLATE NOCASE,
    f_phanban INTEGER DEFAULT 0,
    LockedYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Notes LONGTEXT COLLATE NOCASE
);

-- A question. Content (the whole question), Question and Answer1..5 are RTF bytes; TheAnswer is the
-- correct answer's number (1..5); a group question (GroupYN) has NoOfChildren child rows (ChildYN)
-- whose ParentID is its QuestionID.
CREATE TABLE Question (
    QuestionID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    QuestionNbr VARCHAR(50) COLLATE NOCASE,
    SubjectID GUID COLLATE NOCASE,
    OSubjectID GUID COLLATE NOCASE,
    ParentID GUID COLLATE NOCASE,
    ClassID GUID COLLATE NOCASE,
    DiffID INTEGER DEFAULT 0,
    GroupNo INTEGER DEFAULT 0,
    TestOrderNo INTEGER DEFAULT 0,
    ChildYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ChildOrderNo INTEGER DEFAULT 0,
    ChildSwapYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    GroupYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    NoOfChildren INTEGER DEFAULT 0,
    Content BLOB,
    Question BLOB,
    Answer1 BLOB,
    Answer2 BLOB,
    Answer3 BLOB,
    Answer4 BLOB,
    Answer5 BLOB,
    Answer1SwapYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Answer2SwapYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Answer3SwapYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Answer4SwapYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Answer5SwapYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    NoOfAnswers INTEGER DEFAULT 0,
    SkipAnswersYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    MaxAnswerLen INTEGER DEFAULT 0,
    TheAnswer INTEGER DEFAULT 0,
    CustomAnswer BLOB,
    Used INTEGER DEFAULT 0,
    AuthorName VARCHAR(100) COLLATE NOCASE,
    InputDate DATETIME,
    ApprovedYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ApprovedBy VARCHAR(100) COLLATE NOCASE,
    ApprovedDate DATETIME,
    LockedDate DATETIME,
    LUpdateName VARCHAR(100) COLLATE NOCASE,
    LUpdateDate DATETIME,
    ActiveSetBy VARCHAR(100) COLLATE NOCASE,
    ActiveSetDate DATETIME,
    DiffLvlSubjective DOUBLE,
    DistincLvlSubjective DOUBLE,
    DiffLvlAvgStat DOUBLE,
    DistincLvlAvgStat DOUBLE,
    TotalStatSample INTEGER DEFAULT 0
);

-- The group texts of a category's question groups (PaperID = SubjectID).
CREATE TABLE SamplePaperGroup (
    PaperID GUID COLLATE NOCASE,
    GroupNo INTEGER DEFAULT 0,
    Content BLOB,
    Descr VARCHAR(255) COLLATE NOCASE
);

CREATE TABLE SamplePaper (
    PaperID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    PaperNbr VARCHAR(50) COLLATE NOCASE,
    SubjectID GUID COLLATE NOCASE,
    Descr VARCHAR(255) COLLATE NOCASE,
    ExecuteDate DATETIME,
    ExecuteTime DATETIME,
    ExecutingTimeAmt INTEGER DEFAULT 0,
    NoOfQuestions INTEGER DEFAULT 0,
    TemplateID GUID COLLATE NOCASE,
    HeaderID GUID COLLATE NOCASE,
    FooterID GUID COLLATE NOCASE,
    ApprovedYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    LockedYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0
);

CREATE TABLE SamplePaperQuestion (
    PaperID GUID COLLATE NOCASE,
    QuestionID GUID COLLATE NOCASE,
    OrderNo INTEGER DEFAULT 0
);

CREATE TABLE StdPaper (
    PaperID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    PaperNbr VARCHAR(50) COLLATE NOCASE,
    SubjectID GUID COLLATE NOCASE,
    SamplePaperID GUID COLLATE NOCASE,
    Descr VARCHAR(255) COLLATE NOCASE,
    ExecuteDate DATETIME,
    ExecuteTime DATETIME,
    ExecutingTimeAmt INTEGER DEFAULT 0,
    TemplateID GUID COLLATE NOCASE,
    HeaderID GUID COLLATE NOCASE,
    FooterID GUID COLLATE NOCASE,
    ApprovedYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    LockedYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    LockedBy LONGTEXT COLLATE NOCASE,
    Content BLOB
);

-- A shuffled paper made from a category; its questions' order and answer order are in SwapPaperQuestion.
CREATE TABLE SwapPaper (
    PaperID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    PaperNbr VARCHAR(50) COLLATE NOCASE,
    SubjectID GUID COLLATE NOCASE,
    StdPaperID GUID COLLATE NOCASE,
    Descr VARCHAR(255) COLLATE NOCASE,
    ExecuteDate DATETIME,
    ExecuteTime DATETIME,
    ExecutingTimeAmt INTEGER DEFAULT 0,
    TemplateID GUID COLLATE NOCASE,
    HeaderID GUID COLLATE NOCASE,
    FooterID GUID COLLATE NOCASE,
    LockedYN BIT NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    LockedBy LONGTEXT COLLATE NOCASE,
    Content BLOB
);

-- a1..a5: the original answer shown at place 1..5.
CREATE TABLE SwapPaperQuestion (
    PaperID GUID COLLATE NOCASE,
    QuestionID GUID COLLATE NOCASE,
    OrderNo INTEGER DEFAULT 0,
    a1 INTEGER DEFAULT 1,
    a2 INTEGER DEFAULT 2,
    a3 INTEGER DEFAULT 3,
    a4 INTEGER DEFAULT 4,
    a5 INTEGER DEFAULT 5
);

CREATE TABLE Matrix (
    MatrixID GUID NOT NULL COLLATE NOCASE PRIMARY KEY,
    PaperID GUID COLLATE NOCASE,
    SubjectID GUID COLLATE NOCASE,
    Descr VARCHAR(255) COLLATE NOCASE,
    NumberOfRange INTEGER DEFAULT 0,
    RangeName1 VARCHAR(100) COLLATE NOCASE,
    RangeName2 VARCHAR(100) COLLATE NOCASE,
    RangeName3 VARCHAR(100) COLLATE NOCASE,
    RangeName4 VARCHAR(100) COLLATE NOCASE,
    RangeName5 VARCHAR(100) COLLATE NOCASE
);

CREATE TABLE MatrixDetail (
    MatrixID GUID COLLATE NOCASE,
    RangeNo INTEGER DEFAULT 0,
    ClassID GUID COLLATE NOCASE,
    DiffID INTEGER DEFAULT 0,
    NoOfQuestions INTEGER DEFAULT 0
);

-- The old papers: dethi (papers of a category, mamon = SubjectNbr, made = paper number),
-- hoanvi (per paper: question cauhoi at place cautron, answer dapan, answer order troncl1..5),
-- baithi (answer sheets).
CREATE TABLE Dethi (
    mamon VARCHAR(50) COLLATE NOCASE,
    made VARCHAR(50) COLLATE NOCASE,
    tenmon VARCHAR(255) COLLATE NOCASE,
    ngaythi DATETIME,
    thoigian INTEGER DEFAULT 0,
    socau INTEGER DEFAULT 0
);

CREATE TABLE Hoanvi (
    mamon VARCHAR(50) COLLATE NOCASE,
    made VARCHAR(50) COLLATE NOCASE,
    cauhoi INTEGER DEFAULT 0,
    cautron INTEGER DEFAULT 0,
    dapan INTEGER DEFAULT 0,
    troncl1 INTEGER DEFAULT 0,
    troncl2 INTEGER DEFAULT 0,
    troncl3 INTEGER DEFAULT 0,
    troncl4 INTEGER DEFAULT 0,
    troncl5 INTEGER DEFAULT 0
);

CREATE TABLE Baithi (
    mamon VARCHAR(50) COLLATE NOCASE,
    made VARCHAR(50) COLLATE NOCASE,
    sobaodanh VARCHAR(50) COLLATE NOCASE,
    traloi LONGTEXT COLLATE NOCASE,
    diem DOUBLE
);

-- ---------------------------------------------------------------- saved select queries

-- The questions of a paper, in print order, with the answer order a1..a5: a category's own questions
-- (its standard paper: PaperID = SubjectID, OrderNo = TestOrderNo, a1..a5 = 1..5), and the questions of
-- each shuffled paper (TheAnswer = the place the correct answer is shown at), in OrderNo order.
-- PublicVars.EPrintPaperContent names it.
CREATE VIEW vEPrintPaperContent AS
SELECT q.SubjectID AS PaperID, q.TestOrderNo AS OrderNo,
       1 AS a1, 2 AS a2, 3 AS a3, 4 AS a4, 5 AS a5,
       q.QuestionID, q.QuestionNbr, q.SubjectID, q.OSubjectID, q.ParentID, q.ClassID, q.DiffID, q.GroupNo,
       q.TestOrderNo, q.ChildYN, q.ChildOrderNo, q.ChildSwapYN, q.GroupYN, q.NoOfChildren,
       q.Content, q.Question, q.Answer1, q.Answer2, q.Answer3, q.Answer4, q.Answer5,
       q.Answer1SwapYN, q.Answer2SwapYN, q.Answer3SwapYN, q.Answer4SwapYN, q.Answer5SwapYN,
       q.NoOfAnswers, q.SkipAnswersYN, q.MaxAnswerLen, q.TheAnswer
FROM Question q
UNION ALL
SELECT sq.PaperID, sq.OrderNo,
       sq.a1, sq.a2, sq.a3, sq.a4, sq.a5,
       q.QuestionID, q.QuestionNbr, q.SubjectID, q.OSubjectID, q.ParentID, q.ClassID, q.DiffID, q.GroupNo,
       q.TestOrderNo, q.ChildYN, q.ChildOrderNo, q.ChildSwapYN, q.GroupYN, q.NoOfChildren,
       q.Content, q.Question, q.Answer1, q.Answer2, q.Answer3, q.Answer4, q.Answer5,
       q.Answer1SwapYN, q.Answer2SwapYN, q.Answer3SwapYN, q.Answer4SwapYN, q.Answer5SwapYN,
       q.NoOfAnswers, q.SkipAnswersYN, q.MaxAnswerLen,
       CASE q.TheAnswer WHEN sq.a1 THEN 1 WHEN sq.a2 THEN 2 WHEN sq.a3 THEN 3 WHEN sq.a4 THEN 4
                        WHEN sq.a5 THEN 5 ELSE q.TheAnswer END
FROM SwapPaperQuestion sq INNER JOIN Question q ON q.QuestionID = sq.QuestionID
ORDER BY OrderNo;

-- The questions of shuffled papers, with the question fields their shuffling reads (no GroupNo: the
-- caller joins Question for it). PublicVars.ESwapPaperQuestionAll names it with the alias swpq.
CREATE VIEW vESwapPaperQuestionAll AS
SELECT sq.PaperID, sq.QuestionID, sq.OrderNo, sq.a1, sq.a2, sq.a3, sq.a4, sq.a5,
       q.QuestionNbr, q.ParentID, q.ChildYN, q.ChildOrderNo, q.ChildSwapYN, q.GroupYN, q.NoOfChildren,
       q.TheAnswer
FROM SwapPaperQuestion sq INNER JOIN Question q ON q.QuestionID = sq.QuestionID;

-- The question groups of a paper, in print order ("v" + SwapOrStd + "QuestionGroup").
CREATE VIEW vStdQuestionGroup AS
SELECT q.SubjectID AS PaperID, q.QuestionID, q.TestOrderNo AS OrderNo, q.GroupNo
FROM Question q;

CREATE VIEW vSwapQuestionGroup AS
SELECT sq.PaperID, sq.QuestionID, sq.OrderNo, q.GroupNo
FROM SwapPaperQuestion sq INNER JOIN Question q ON q.QuestionID = sq.QuestionID;

-- Heading information of every paper: a category's standard paper, standard and shuffled papers.
CREATE VIEW vEPaperInfoAll AS
SELECT s.SubjectID AS PaperID, s.SubjectNbr AS PaperNbr, s.SubjectID, s.Descr, s.ExecuteDate, s.ExecuteTime,
       s.ExecutingTimeAmt, s.TemplateID, s.HeaderID, s.FooterID, s.LockedYN
FROM Subject s
UNION ALL
SELECT p.PaperID, p.PaperNbr, p.SubjectID, p.Descr, p.ExecuteDate, p.ExecuteTime,
       p.ExecutingTimeAmt, p.TemplateID, p.HeaderID, p.FooterID, p.LockedYN
FROM StdPaper p
UNION ALL
SELECT p.PaperID, p.PaperNbr, p.SubjectID, p.Descr, p.ExecuteDate, p.ExecuteTime,
       p.ExecutingTimeAmt, p.TemplateID, p.HeaderID, p.FooterID, p.LockedYN
FROM SwapPaper p;

-- A question with its category's fields, for the question information sheet.
CREATE VIEW vQuestionInfo AS
SELECT q.*, s.Descr AS SubjDescr, s.SubjectNbr, s.f_phanban
FROM Question q LEFT JOIN Subject s ON s.SubjectID = q.SubjectID;

-- The answer key of each shuffled paper: place Cautron shows question cauhoi, whose answer is dapan,
-- with the answers in the order troncl1..5.
CREATE VIEW _SwapInfo AS
SELECT p.PaperID, p.SubjectID, p.PaperNbr AS made, s.SubjectNbr AS mamon, sq.QuestionID,
       q.QuestionNbr AS cauhoi, sq.OrderNo AS Cautron, q.TheAnswer AS dapan,
       sq.a1 AS troncl1, sq.a2 AS troncl2, sq.a3 AS troncl3, sq.a4 AS troncl4, sq.a5 AS troncl5
FROM SwapPaper p
INNER JOIN SwapPaperQuestion sq ON sq.PaperID = p.PaperID
INNER JOIN Question q ON q.QuestionID = sq.QuestionID
LEFT JOIN Subject s ON s.SubjectID = p.SubjectID;

-- The answer key of a category's standard paper.
CREATE VIEW _StdAnswer AS
SELECT q.SubjectID AS PaperID, q.SubjectID, q.QuestionID, q.QuestionNbr AS cauhoi,
       q.TestOrderNo AS Cautron, q.TheAnswer AS dapan
FROM Question q
WHERE q.GroupYN = 0;

-- The answer key of the old papers, per category number (mamon).
CREATE VIEW ____ExportDapan AS
SELECT mamon, made, cauhoi, cautron, dapan
FROM Hoanvi;

CREATE VIEW SamplePaperMatrix0 AS
SELECT PaperID, MatrixID, SubjectID, Descr, NumberOfRange,
       RangeName1, RangeName2, RangeName3, RangeName4, RangeName5
FROM Matrix;
