-- Area J: p10 audit workflow (cases, their issues and activity) and the procedures its screens call.
CREATE TABLE IF NOT EXISTS smart.sam_p10_Stage (StageNo int PRIMARY KEY);
ALTER TABLE smart.sam_p10_Stage ADD COLUMN IF NOT EXISTS StageName varchar(50);
INSERT INTO smart.sam_p10_Stage (StageNo, StageName) VALUES
  (0, 'New'), (1, 'Auditor Hold'), (2, 'Business Owner'), (3, 'Business Owner Hold'), (4, 'QA 2nd Review'), (5, 'QA 2nd Review Hold'),
  (6, 'Business Owner 2nd Review'), (7, 'Business Owner 2nd Review Hold'), (8, 'Supervisor'), (9, 'Supervisor Hold'), (10, 'QA Manager'),
  (11, 'QA Manager Hold'), (12, 'Closed')
ON CONFLICT DO NOTHING;

-- Code lists of the p10 screens by category. The teams, their members (auditors, business owners' members, SMEs), drivers and
-- root causes are kept by the setup screens in their own tables (area K); the lists read them all through sam_p10_LookupList.
CREATE TABLE IF NOT EXISTS smart.sam_p10_LookupCode (LookupKey serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS LookupCategory varchar(50);
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS LookupNo int;
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS LookupTitle varchar(100);
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS LookupCode varchar(20);
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS ParentNo int;
INSERT INTO smart.sam_p10_LookupCode (LookupKey, LookupCategory, LookupNo, LookupTitle, LookupCode, ParentNo) VALUES
  (10001, 'EndSession', 10001, 'End of day', 'EOD', NULL), (10002, 'EndSession', 10002, 'Break', 'BRK', NULL),
  (10011, 'ErrorLevel', 1, 'Processor', 'P', NULL), (10012, 'ErrorLevel', 2, 'Non-Processor', 'N', NULL),
  (10051, 'BusinessOwner', 10051, 'J Claims Operations', 'JCO', NULL), (10052, 'BusinessOwner', 10052, 'J Finance', 'JFI', NULL),
  (10041, 'AuditType', 10001, 'J Claims QA', 'JCQ', NULL), (10042, 'AuditType', 10002, 'J Payment QA', 'JPQ', NULL), (10043, 'AuditType', 10003, 'J Posting QA', 'JSQ', NULL), (10044, 'AuditType', 10004, 'J Review QA', 'JRQ', NULL), (10045, 'AuditType', 10005, 'J Ack QA', 'JAQ', NULL), (10046, 'AuditType', 10006, 'J Second QA', 'JTQ', NULL)
ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_UserList (UserNo, NTID, FirstName, LastName, JobTypeNo) VALUES (10001, 'j10001', 'Jane', 'Auditor', 1)
ON CONFLICT DO NOTHING;

CREATE TABLE IF NOT EXISTS smart.sam_p10_Instance (UniqueInstanceNo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS AuditID varchar(30);
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS ProcessorID varchar(30);
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS AuditDate timestamp;
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS SOPName varchar(100);
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS StageNo int;
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS Deleted int DEFAULT 0;
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS AccountNo varchar(30);
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS AuditTypeNo int;
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS BuddyGroupNo int;
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS TeamNo int;
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS SampleNo int DEFAULT 0;
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS EvaluationFormNo int;
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS CaseNotes text;
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS StageDate timestamp;

CREATE TABLE IF NOT EXISTS smart.sam_p10_Issue (UniqueIssueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS UniqueInstanceNo int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS QuestionNo varchar(20);
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS Question text;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS ErrorLevelNo int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS BusinessOwnerNo int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS TeamNo int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS SOPNo int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS SOPStep varchar(50);
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS LostPoints int DEFAULT 0;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS Response varchar(50);
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS Rebuttal varchar(50);
-- The business owner's answer to an error: its driver and root causes (error reasons), and whether the processor owns it.
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS DriverNo int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS RootCause1No int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS RootCause2No int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS RootCause3No int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS CPOwned varchar(5);

CREATE TABLE IF NOT EXISTS smart.sam_p10_Activity (ActivityNo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS UniqueInstanceNo int;
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS UniqueIssueNo int;
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS StageNo int;
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS UserNo int;
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS ActivityDate timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS Activity varchar(100);
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS RolledBack boolean DEFAULT false;
-- A setup screen's change to one of its rows (no case): the table and key of the row (the setup screens' History tab).
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS TableName varchar(50);
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS PrimaryKeyNo int;

-- Changes made to a case's auditor or quality team on Update Instance (the Audit Information Change report).
CREATE TABLE IF NOT EXISTS smart.sam_p10_InstanceChange (ChangeNo serial PRIMARY KEY, UniqueInstanceNo int, ChangeDate timestamp DEFAULT localtimestamp,
  FieldName varchar(50), OldValue varchar(200), NewValue varchar(200), ChangedByNo int);
-- Ends of session of auditors and business owners, with their reason (the End Session reports).
-- StageNo: the stage the session worked on (0 the auditor's QA review, 2 the business owner's review).
CREATE TABLE IF NOT EXISTS smart.sam_p10_EndSession (EndSessionNo serial PRIMARY KEY, UserNo int, SessionDate timestamp,
  EndSessionTypeNo int, Cases int, Comments varchar(500), StageNo int);

-- Seed: cases 10001-10003 (10003 closed, with an error issue), issues 10001-10003.
INSERT INTO smart.sam_p10_Instance (UniqueInstanceNo, AuditID, ProcessorID, AuditorNo, AuditDate, SOPName, StageNo) VALUES
  (10001, 'J-AUD-1', 'PROC1', 1, localtimestamp - interval '3 days', 'Claims intake', 1),
  (10002, 'J-AUD-2', 'PROC2', 1, localtimestamp - interval '2 days', 'Claims intake', 3),
  (10003, 'J-AUD-3', 'PROC1', 1, localtimestamp - interval '1 day', 'Payment posting', 12),
  (10004, 'J-AUD-4', 'PROC3', 1, localtimestamp - interval '1 day', 'Payment posting', 12),
  (10005, 'J-AUD-5', 'PROC4', 1, localtimestamp - interval '1 day', 'Payment posting', 0),
  (10006, 'J-AUD-6', 'PROC4', 1, localtimestamp - interval '4 days', 'Payment posting', 12)
ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_p10_Instance (UniqueInstanceNo, AuditID, ProcessorID, AuditorNo, AuditDate, SOPName, StageNo) VALUES
  (10007, 'J-AUD-7', 'PROC5', 1, date_trunc('month', localtimestamp), 'Claims intake', 0),
  (10008, 'J-AUD-8', 'PROC5', 1, date_trunc('month', localtimestamp), 'Claims intake', 0),
  (10009, 'J-AUD-9', 'PROC6', 1, date_trunc('month', localtimestamp), 'Payment posting', 0),
  (10010, 'J-AUD-10', 'PROC7', 1, date_trunc('month', localtimestamp) - interval '1 month', 'Payment posting', 2),
  (10011, 'J-AUD-11', 'PROC8', 1, date_trunc('month', localtimestamp) - interval '2 months', 'Claims intake', 8),
  (10012, 'J-AUD-12', 'PROC9', 1, date_trunc('month', localtimestamp) - interval '2 months', 'Claims intake', 8),
  (10013, 'J-AUD-13', 'PROC9', 1, date_trunc('month', localtimestamp) - interval '2 months', 'Claims intake', 4),
  (10014, 'J-AUD-14', 'PROC4', 1, localtimestamp - interval '1 day', 'Payment posting', 0)
ON CONFLICT DO NOTHING;
UPDATE smart.sam_p10_Instance SET AccountNo = 'ACC' || UniqueInstanceNo, AuditTypeNo = CASE UniqueInstanceNo WHEN 10005 THEN 10002 WHEN 10014 THEN 10002 WHEN 10009 THEN 10003 WHEN 10011 THEN 10004 WHEN 10012 THEN 10005 WHEN 10013 THEN 10006 ELSE 10001 END,
       BuddyGroupNo = 10021, TeamNo = 10021, EvaluationFormNo = 10001, StageDate = AuditDate
 WHERE UniqueInstanceNo BETWEEN 10001 AND 10999 AND AccountNo IS NULL;

CREATE TABLE IF NOT EXISTS smart.sam_p10_EvaluationForm (EvaluationFormNo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_EvaluationForm ADD COLUMN IF NOT EXISTS EvaluationName varchar(100);
INSERT INTO smart.sam_p10_EvaluationForm (EvaluationFormNo, EvaluationName) VALUES (10001, 'J Claims Evaluation') ON CONFLICT DO NOTHING;
CREATE TABLE IF NOT EXISTS smart.sam_p10_EvaluationQuestion (QuestionKey serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_EvaluationQuestion ADD COLUMN IF NOT EXISTS EvaluationFormNo int;
ALTER TABLE smart.sam_p10_EvaluationQuestion ADD COLUMN IF NOT EXISTS QuestionNo varchar(20);
ALTER TABLE smart.sam_p10_EvaluationQuestion ADD COLUMN IF NOT EXISTS Question text;
ALTER TABLE smart.sam_p10_EvaluationQuestion ADD COLUMN IF NOT EXISTS Points int;
INSERT INTO smart.sam_p10_EvaluationQuestion (QuestionKey, EvaluationFormNo, QuestionNo, Question, Points) VALUES
  (10001, 10001, 'Q1', 'Was the member verified?', 5), (10002, 10001, 'Q2', 'Was the amount posted correctly?', 10)
ON CONFLICT DO NOTHING;
CREATE TABLE IF NOT EXISTS smart.sam_p10_NotApplicable (UniqueInstanceNo int, QuestionNo varchar(20), PRIMARY KEY (UniqueInstanceNo, QuestionNo));
INSERT INTO smart.sam_p10_Issue (UniqueIssueNo, UniqueInstanceNo, QuestionNo, Question, ErrorLevelNo, Comments) VALUES
  (10001, 10002, 'Q1', 'Was the member verified?', 1, 'Not verified'),
  (10002, 10003, 'Q2', 'Was the amount posted correctly?', 1, 'Wrong amount'),
  (10003, 10004, 'Q2', 'Was the amount posted correctly?', 1, 'Wrong amount'),
  (10004, 10010, 'Q2', 'Was the amount posted correctly?', 1, 'Posted to the wrong account'),
  (10005, 10011, 'Q1', 'Was the member verified?', 1, 'Member not called back'),
  (10006, 10012, 'Q1', 'Was the member verified?', 1, 'No ID check'),
  (10007, 10013, 'Q2', 'Was the amount posted correctly?', 1, 'Amount keyed twice')
ON CONFLICT DO NOTHING;
UPDATE smart.sam_p10_Issue SET BusinessOwnerNo = 10052, TeamNo = 10062, SOPNo = 10002, SOPStep = '2', LostPoints = 10 WHERE UniqueIssueNo IN (10004, 10007) AND BusinessOwnerNo IS NULL;
UPDATE smart.sam_p10_Issue SET Response = 'Disagree' WHERE UniqueIssueNo = 10007 AND Response IS NULL;
INSERT INTO smart.sam_p10_Activity (ActivityNo, UniqueInstanceNo, UniqueIssueNo, StageNo, UserNo, Activity, Comments) VALUES
  (10001, 10003, 10002, 1, 1, 'Audited', 'Issue found'),
  (10002, 10003, 10002, 12, 1, 'Closed', '')
ON CONFLICT DO NOTHING;

-- LookupWithSelect / LookupWithOutSelect: the category's rows (a "-- Select <category> --" row first, except for the latter);
-- any other option names the category, narrowed to the team or business owner sent; the LookupCategory list, to the
-- categories whose codes are (SystemCode 1) or are not (0) system codes.
CREATE OR REPLACE FUNCTION smart.p10_List_LookupCode(Option varchar DEFAULT NULL, LookupCategory varchar DEFAULT NULL,
    CurrentStatus varchar DEFAULT NULL, UniqueInstanceNo int DEFAULT NULL, AuditTypeNo int DEFAULT NULL, BuddyGroupNo int DEFAULT NULL,
    TeamNo int DEFAULT NULL, BusinessOwnerNo int DEFAULT NULL, UploadedByNo int DEFAULT NULL, SystemCode int DEFAULT NULL)
RETURNS TABLE ("LookupNo" int, "LookupTitle" varchar, "LookupCode" varchar) LANGUAGE sql AS $$
  SELECT 0, ('-- Select ' || CASE WHEN $1 LIKE 'LookupWith%' THEN $2 ELSE $1 END || ' --')::varchar, ''::varchar WHERE $1 <> 'LookupWithOutSelect'
  UNION ALL
  SELECT * FROM (SELECT l.LookupNo, l.LookupTitle, l.LookupCode FROM smart.sam_p10_LookupList l
   WHERE l.LookupCategory = CASE WHEN $1 LIKE 'LookupWith%' THEN $2 ELSE $1 END
     AND (COALESCE($7, $8) IS NULL OR l.ParentNo = COALESCE($7, $8))
     AND ($10 IS NULL OR EXISTS (SELECT 1 FROM smart.sam_p10_CodeList c WHERE c.LookUpCategory = l.LookupTitle AND c.SystemCode = 1) = ($10 = 1))
   ORDER BY l.LookupTitle) x
$$;

CREATE OR REPLACE FUNCTION smart.p10_Read_UserNo(Option varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS TABLE ("UserName" varchar) LANGUAGE sql AS $$
  SELECT (u.FirstName || ' ' || u.LastName)::varchar FROM smart.sam_Master_UserList u WHERE u.UserNo = $2
$$;

-- Find Files: cases in the date range, by audit, auditor (NTID) or processor.
CREATE OR REPLACE FUNCTION smart.p10_Find_Instance(AuditID varchar DEFAULT '', AuditorID varchar DEFAULT '', ProcessorID varchar DEFAULT '',
    StartDate timestamp DEFAULT NULL, EndDate timestamp DEFAULT NULL, AccountNo varchar DEFAULT '')
RETURNS TABLE ("UniqueInstanceNo" int, "AuditID" varchar, "ProcessorID" varchar, "AuditorName" varchar, "AuditDate" timestamp,
    "SOPName" varchar, "StageName" varchar, "IssueCount" int, "ErrorCount" int, "StageNo" int, "AuditTypeNo" int, "BuddyGroupNo" int) LANGUAGE sql AS $$
  SELECT i.UniqueInstanceNo, i.AuditID, i.ProcessorID, (u.FirstName || ' ' || u.LastName)::varchar, i.AuditDate, i.SOPName, s.StageName,
         (SELECT count(*) FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = i.UniqueInstanceNo)::int,
         (SELECT count(*) FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = i.UniqueInstanceNo AND x.ErrorLevelNo = 1)::int,
         i.StageNo, i.AuditTypeNo, i.BuddyGroupNo
    FROM smart.sam_p10_Instance i
    LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = i.AuditorNo
    LEFT JOIN smart.sam_p10_Stage s ON s.StageNo = i.StageNo
   WHERE i.Deleted = 0
     AND (COALESCE($1, '') = '' OR i.AuditID = $1)
     AND (COALESCE($2, '') = '' OR u.NTID = $2)
     AND (COALESCE($3, '') = '' OR i.ProcessorID = $3)
     AND (COALESCE($6, '') = '' OR i.AccountNo = $6)
     AND ($4 IS NULL OR i.AuditDate >= $4) AND ($5 IS NULL OR i.AuditDate < $5 + interval '1 day')
   ORDER BY i.UniqueInstanceNo
$$;

CREATE OR REPLACE FUNCTION smart.p10_Get_InstanceDetail(UniqueInstanceNo int)
RETURNS TABLE ("UniqueInstanceNo" int, "AuditID" varchar, "ProcessorID" varchar, "AuditorName" varchar, "AuditDate" timestamp,
    "SOPName" varchar, "StageName" varchar) LANGUAGE sql AS $$
  SELECT i.UniqueInstanceNo, i.AuditID, i.ProcessorID, (u.FirstName || ' ' || u.LastName)::varchar, i.AuditDate, i.SOPName, s.StageName
    FROM smart.sam_p10_Instance i
    LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = i.AuditorNo
    LEFT JOIN smart.sam_p10_Stage s ON s.StageNo = i.StageNo
   WHERE i.UniqueInstanceNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.p10_Get_Issue(UniqueInstanceNo int)
RETURNS TABLE ("UniqueIssueNo" int, "QuestionNo" varchar, "Question" text, "ErrorLevelNo" int, "ErrorLevel" varchar, "Comments" text) LANGUAGE sql AS $$
  SELECT x.UniqueIssueNo, x.QuestionNo, x.Question, x.ErrorLevelNo, CASE x.ErrorLevelNo WHEN 1 THEN 'Error' ELSE 'Non-Error' END::varchar, x.Comments
    FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = $1 ORDER BY x.UniqueIssueNo
$$;

CREATE OR REPLACE FUNCTION smart.p10_Get_Score(UniqueInstanceNo int)
RETURNS TABLE ("Issues" int, "Errors" int) LANGUAGE sql AS $$
  SELECT count(*)::int, count(*) FILTER (WHERE x.ErrorLevelNo = 1)::int FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.p10_Get_Activity(UniqueInstanceNo int DEFAULT NULL, UniqueIssueNo int DEFAULT NULL)
RETURNS TABLE ("ActivityDate" timestamp, "StageName" varchar, "UserName" varchar, "Activity" varchar, "Comments" text, "RolledBack" boolean) LANGUAGE sql AS $$
  SELECT a.ActivityDate, s.StageName, (u.FirstName || ' ' || u.LastName)::varchar, a.Activity, a.Comments, a.RolledBack
    FROM smart.sam_p10_Activity a
    LEFT JOIN smart.sam_p10_Stage s ON s.StageNo = a.StageNo
    LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = a.UserNo
   WHERE a.UniqueInstanceNo = $1 AND (COALESCE($2, 0) = 0 OR a.UniqueIssueNo = $2) ORDER BY a.ActivityNo
$$;

-- The error reasons of an issue: the driver and root causes of the business owner's answer.
CREATE OR REPLACE FUNCTION smart.p10_Get_ErrorReason(UniqueIssueNo int DEFAULT NULL)
RETURNS TABLE ("Reason" varchar) LANGUAGE sql AS $$
  SELECT d.Title FROM smart.sam_p10_Issue x
   CROSS JOIN LATERAL (VALUES (0, x.DriverNo), (1, x.RootCause1No), (2, x.RootCause2No), (3, x.RootCause3No)) r (n, no)
    JOIN smart.sam_p10_DriverRootCause d ON d.DriverRootCauseNo = r.no
   WHERE x.UniqueIssueNo = $1 ORDER BY r.n
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_AllQuestions(UniqueInstanceNo int)
RETURNS TABLE ("QuestionNo" varchar, "Question" text) LANGUAGE sql AS $$
  SELECT x.QuestionNo, x.Question FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = $1 ORDER BY x.UniqueIssueNo
$$;

-- Questions put to subject-matter experts (SME) on a case, and their answers.
CREATE TABLE IF NOT EXISTS smart.sam_p10_SMEQA (UniqueQANo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS UniqueInstanceNo int;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS StageNo int;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS TeamNo int;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS SMENo int;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS AskedByNo int;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS AskedDate timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS Question text;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS AnsweredByNo int;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS AnswerDate timestamp;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS Answer text;
INSERT INTO smart.sam_p10_SMEQA (UniqueQANo, UniqueInstanceNo, StageNo, SMENo, AskedByNo, Question, AnsweredByNo, AnswerDate, Answer) VALUES
  (10001, 10001, 1, 1, 10001, 'Is a signature needed for intake J1?', NULL, NULL, NULL),
  (10002, 10002, 3, 1, 1, 'Which posting rule applies to J2?', 1, localtimestamp, 'Rule 7')
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_p10_smeqa', 'uniqueqano'), GREATEST(10999, (SELECT max(UniqueQANo) FROM smart.sam_p10_SMEQA)));

-- Question: open questions; Answer: answered ones (in the date range); My...: those the user asked.
CREATE OR REPLACE FUNCTION smart.p10_Get_SMEJournal(Option varchar, SamUserNo int, StartDate timestamp DEFAULT NULL, EndDate timestamp DEFAULT NULL)
RETURNS TABLE ("UniqueQANo" int, "UniqueInstanceNo" int, "StageNo" int, "AuditID" varchar, "AskedBy" varchar, "AskedDate" timestamp, "Question" text, "Answer" text)
LANGUAGE sql AS $$
  SELECT q.UniqueQANo, q.UniqueInstanceNo, q.StageNo, i.AuditID, (u.FirstName || ' ' || u.LastName)::varchar, q.AskedDate, q.Question, q.Answer
    FROM smart.sam_p10_SMEQA q
    JOIN smart.sam_p10_Instance i ON i.UniqueInstanceNo = q.UniqueInstanceNo
    LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = q.AskedByNo
   WHERE (($1 IN ('Question', 'MyQuestion') AND q.Answer IS NULL)
       OR ($1 IN ('Answer', 'MyAnswer') AND q.Answer IS NOT NULL
           AND ($3 IS NULL OR q.AnswerDate >= $3) AND ($4 IS NULL OR q.AnswerDate < $4 + interval '1 day')))
     AND ($1 NOT LIKE 'My%' OR q.AskedByNo = $2)
   ORDER BY q.UniqueQANo
$$;

CREATE OR REPLACE FUNCTION smart.p10_Get_SMEQA(UniqueQANo int)
RETURNS TABLE ("AskedBy" varchar, "Question" text, "Answer" text) LANGUAGE sql AS $$
  SELECT (u.FirstName || ' ' || u.LastName)::varchar, q.Question, q.Answer
    FROM smart.sam_p10_SMEQA q LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = q.AskedByNo WHERE q.UniqueQANo = $1
$$;

CREATE OR REPLACE FUNCTION smart.p10_Get_SMEQuestion_Instance(UniqueInstanceNo int DEFAULT NULL, FileSME varchar DEFAULT NULL)
RETURNS TABLE ("Question" text, "Answer" text) LANGUAGE sql AS $$
  SELECT q.Question, q.Answer FROM smart.sam_p10_SMEQA q WHERE q.UniqueInstanceNo = $1 ORDER BY q.UniqueQANo
$$;

-- A case's SME questions (Q) and answers (A), in order.
CREATE OR REPLACE FUNCTION smart.p10_Get_QAList(UniqueInstanceNo int)
RETURNS TABLE ("RecordType" varchar, "UniqueQANo" int, "RecordDate" timestamp, "UserName" varchar, "RecordText" text, "TeamName" varchar, "Confirmed" int)
LANGUAGE sql AS $$
  SELECT r.* FROM (
    SELECT 'Q'::varchar, q.UniqueQANo, q.AskedDate, (u.FirstName || ' ' || u.LastName)::varchar, q.Question, t.TeamName, 0
      FROM smart.sam_p10_SMEQA q LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = q.AskedByNo
      LEFT JOIN smart.sam_p10_Team t ON t.TeamNo = q.TeamNo WHERE q.UniqueInstanceNo = $1
    UNION ALL
    SELECT 'A', q.UniqueQANo, q.AnswerDate, (u.FirstName || ' ' || u.LastName)::varchar, q.Answer, t.TeamName, 0
      FROM smart.sam_p10_SMEQA q LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = q.AnsweredByNo
      LEFT JOIN smart.sam_p10_Team t ON t.TeamNo = q.TeamNo WHERE q.UniqueInstanceNo = $1 AND q.Answer IS NOT NULL) r
   ORDER BY 2, 1 DESC
$$;

-- Insert: a question put to an SME; InsertMyAnswer: the SME's answer (sent as Question) to question UniqueQANo.
CREATE OR REPLACE FUNCTION smart.p10_List_SMEQuestion(Option varchar, SAMUserNo int DEFAULT NULL, SMENo int DEFAULT NULL,
    UniqueInstanceNo int DEFAULT NULL, StageNo int DEFAULT NULL, Question text DEFAULT NULL, TeamNo int DEFAULT NULL, UniqueQANo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO smart.sam_p10_SMEQA (UniqueInstanceNo, StageNo, TeamNo, SMENo, AskedByNo, Question)
  SELECT $4, $5, $7, $3, $2, $6 WHERE $1 = 'Insert';
  UPDATE smart.sam_p10_SMEQA SET Answer = $6, AnsweredByNo = $2, AnswerDate = localtimestamp
   WHERE $1 = 'InsertMyAnswer' AND sam_p10_SMEQA.UniqueQANo = $8;
$$;

-- Files attached to a case (N: uploaded in the open popup, S: saved, C: submitted).
CREATE TABLE IF NOT EXISTS smart.sam_p10_File (UniqueFileNo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_File ADD COLUMN IF NOT EXISTS UniqueInstanceNo int;
ALTER TABLE smart.sam_p10_File ADD COLUMN IF NOT EXISTS UniqueIssueNo int;
ALTER TABLE smart.sam_p10_File ADD COLUMN IF NOT EXISTS UploadedByNo int;
ALTER TABLE smart.sam_p10_File ADD COLUMN IF NOT EXISTS UploadDate timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_p10_File ADD COLUMN IF NOT EXISTS FileName varchar(200);
ALTER TABLE smart.sam_p10_File ADD COLUMN IF NOT EXISTS FileSize int;
ALTER TABLE smart.sam_p10_File ADD COLUMN IF NOT EXISTS FileContent bytea;
ALTER TABLE smart.sam_p10_File ADD COLUMN IF NOT EXISTS Status varchar(1) DEFAULT 'N';

CREATE OR REPLACE FUNCTION smart.p10_Get_InstanceFiles(UniqueInstanceNo int)
RETURNS TABLE ("UniqueFileNo" int, "UploadedByNo" int, "FileName" varchar, "FileSize" int, "UploadDate" timestamp, "Status" varchar, "StageNo" int) LANGUAGE sql AS $$
  SELECT f.UniqueFileNo, f.UploadedByNo, f.FileName, f.FileSize, f.UploadDate, f.Status, i.StageNo
    FROM smart.sam_p10_File f JOIN smart.sam_p10_Instance i ON i.UniqueInstanceNo = f.UniqueInstanceNo WHERE f.UniqueInstanceNo = $1 ORDER BY 1
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_FileList(UniqueIssueNo int DEFAULT NULL)
RETURNS TABLE ("UniqueFileNo" int, "FileName" varchar) LANGUAGE sql AS $$
  SELECT f.UniqueFileNo, f.FileName FROM smart.sam_p10_File f WHERE f.UniqueIssueNo = $1 AND f.Status <> 'N' ORDER BY 1
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_File(UniqueFileNo int DEFAULT NULL)
RETURNS TABLE ("FileName" varchar, "FileContent" bytea) LANGUAGE sql AS $$
  SELECT f.FileName, f.FileContent FROM smart.sam_p10_File f WHERE f.UniqueFileNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.p10_Insert_File(UniqueInstanceNo int, UploadedByNo int, FileName varchar, FileSize int, FileContent bytea, UniqueIssueNo int DEFAULT NULL,
    QuestionNo varchar DEFAULT NULL, SourceID varchar DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO smart.sam_p10_File (UniqueInstanceNo, UniqueIssueNo, UploadedByNo, FileName, FileSize, FileContent) VALUES ($1, $6, $2, $3, $4, $5);
$$;
CREATE OR REPLACE FUNCTION smart.p10_Delete_File(UniqueFileNo int)
RETURNS void LANGUAGE sql AS $$ DELETE FROM smart.sam_p10_File WHERE sam_p10_File.UniqueFileNo = $1 AND Status = 'N' $$;
-- Remove: drops the user's unsaved uploads on the case; Save / Submit: marks them saved / submitted.
CREATE OR REPLACE FUNCTION smart.p10_Load_File(Option varchar, UniqueInstanceNo int, UploadedByNo int)
RETURNS void LANGUAGE sql AS $$
  DELETE FROM smart.sam_p10_File WHERE $1 = 'Remove' AND sam_p10_File.UniqueInstanceNo = $2 AND sam_p10_File.UploadedByNo = $3 AND Status = 'N';
  UPDATE smart.sam_p10_File SET Status = CASE $1 WHEN 'Save' THEN 'S' ELSE 'C' END
   WHERE $1 IN ('Save', 'Submit') AND sam_p10_File.UniqueInstanceNo = $2 AND sam_p10_File.UploadedByNo = $3 AND Status <> 'C';
$$;

-- Stages a case can be rolled back to: those before its current stage.
CREATE OR REPLACE FUNCTION smart.p10_RollBackStage(UniqueInstanceNo int)
RETURNS TABLE ("LookupNo" int, "LookupTitle" varchar) LANGUAGE sql AS $$
  SELECT s.StageNo, s.StageName FROM smart.sam_p10_Stage s, smart.sam_p10_Instance i
   WHERE i.UniqueInstanceNo = $1 AND s.StageNo < i.StageNo ORDER BY s.StageNo
$$;

CREATE OR REPLACE FUNCTION smart.p10_RollBack(UniqueInstanceNo int, RollbackStageNo int, UserNo int, Comments text)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, StageNo, UserNo, Activity, Comments) VALUES ($1, $2, $3, 'Rolled back', $4);
  UPDATE smart.sam_p10_Instance SET StageNo = $2, StageDate = localtimestamp WHERE sam_p10_Instance.UniqueInstanceNo = $1;
$$;

CREATE OR REPLACE FUNCTION smart.p10_Delete_Instance(UniqueInstanceNo int, UserNo int, Comments text)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, UserNo, Activity, Comments) VALUES ($1, $2, 'Deleted', $3);
  UPDATE smart.sam_p10_Instance SET Deleted = 1 WHERE sam_p10_Instance.UniqueInstanceNo = $1;
$$;

CREATE OR REPLACE FUNCTION smart.p10_Save_ErrorLevel(UniqueInstanceNo int, UniqueIssueNo int, ErrorLevelNo int, Comments text, UserNo int)
RETURNS void LANGUAGE sql AS $$
  UPDATE smart.sam_p10_Issue SET ErrorLevelNo = $3 WHERE sam_p10_Issue.UniqueIssueNo = $2 AND sam_p10_Issue.UniqueInstanceNo = $1;
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, UniqueIssueNo, UserNo, Activity, Comments) VALUES ($1, $2, $5, 'Error level changed', $4);
$$;

-- Update Instance: a new case is given to a quality team's auditor (Assign), or its auditor is changed by the user;
-- each records what it changes (p10_Log_InstanceChange).
CREATE OR REPLACE FUNCTION smart.p10_Log_InstanceChange(UniqueInstanceNo int, AuditorNo int, TeamNo int, ChangedByNo int)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO smart.sam_p10_InstanceChange (UniqueInstanceNo, FieldName, OldValue, NewValue, ChangedByNo)
  SELECT i.UniqueInstanceNo, c.f, c.o, c.n, $4 FROM smart.sam_p10_Instance i
   CROSS JOIN LATERAL (VALUES
     ('Auditor', i.AuditorNo, $2, (SELECT u.FirstName || ' ' || u.LastName FROM smart.sam_Master_UserList u WHERE u.UserNo = i.AuditorNo),
                                  (SELECT u.FirstName || ' ' || u.LastName FROM smart.sam_Master_UserList u WHERE u.UserNo = $2)),
     ('Quality Team', i.TeamNo, $3, (SELECT t.TeamName FROM smart.sam_p10_Team t WHERE t.TeamNo = i.TeamNo),
                                    (SELECT t.TeamName FROM smart.sam_p10_Team t WHERE t.TeamNo = $3))) c (f, old, new, o, n)
   WHERE i.UniqueInstanceNo = $1 AND c.old IS DISTINCT FROM c.new;
$$;
CREATE OR REPLACE FUNCTION smart.p10_Update_AuditInstance(UniqueInstanceNo int, AuditorNo int, TeamNo int)
RETURNS void LANGUAGE sql AS $$
  SELECT smart.p10_Log_InstanceChange($1, $2, $3, NULL);
  UPDATE smart.sam_p10_Instance SET AuditorNo = $2, TeamNo = $3 WHERE sam_p10_Instance.UniqueInstanceNo = $1;
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, StageNo, UserNo, Activity) VALUES ($1, 0, $2, 'Assigned');
$$;
CREATE OR REPLACE FUNCTION smart.p10_Update_Auditor(UniqueInstanceNo int, AuditorNo int, UserNo int, TeamNo int)
RETURNS void LANGUAGE sql AS $$
  SELECT smart.p10_Log_InstanceChange($1, $2, $4, $3);
  UPDATE smart.sam_p10_Instance SET AuditorNo = $2, TeamNo = $4 WHERE sam_p10_Instance.UniqueInstanceNo = $1;
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, StageNo, UserNo, Activity) VALUES ($1, 0, $3, 'Auditor changed');
$$;

-- The auditor's buddy groups (quality teams) and their auditors; MyTeam: the business owners of the teams the user is a member (BO) of.
CREATE OR REPLACE FUNCTION smart.p10_Get_MyTeam(Option varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS TABLE ("LookupNo" int, "LookupTitle" varchar) LANGUAGE sql AS $$
  SELECT 0, '-- My cases --'::varchar
  UNION ALL
  SELECT * FROM (SELECT t.LookupNo, t.LookupTitle FROM smart.sam_p10_LookupList t
   WHERE t.LookupCategory = CASE WHEN $1 = 'MyTeam' THEN 'BusinessOwner' ELSE 'QualityTeam' END
     AND EXISTS (SELECT 1 FROM smart.sam_p10_LookupList a WHERE a.LookupNo = $2 AND CASE WHEN $1 = 'MyTeam'
                  THEN a.LookupCategory = 'BO' AND a.ParentNo IN (SELECT tm.LookupNo FROM smart.sam_p10_LookupList tm WHERE tm.LookupCategory = 'Team' AND tm.ParentNo = t.LookupNo)
                  ELSE a.LookupCategory = 'Auditor' AND a.ParentNo = t.LookupNo END)
   ORDER BY 2) x
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_AuditorList(TeamNo int DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS TABLE ("LookupNo" int, "LookupTitle" varchar) LANGUAGE sql AS $$
  SELECT 0, '-- Select --'::varchar
  UNION ALL
  SELECT * FROM (SELECT a.LookupNo, a.LookupTitle FROM smart.sam_p10_LookupList a WHERE a.LookupCategory = 'Auditor' AND a.ParentNo = $1 ORDER BY 2) x
$$;

-- A business owner's case: one of its issues is charged to a team that the user is a member (BO) of (of the business owner chosen).
CREATE OR REPLACE FUNCTION smart.p10_IsBOCase(UniqueInstanceNo int, UserNo int, BusinessOwnerNo int DEFAULT 0) RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT EXISTS (SELECT 1 FROM smart.sam_p10_Issue x JOIN smart.sam_p10_LookupList m ON m.LookupCategory = 'BO' AND m.ParentNo = x.TeamNo
                  WHERE x.UniqueInstanceNo = $1 AND m.LookupNo = $2 AND (COALESCE($3, 0) = 0 OR x.BusinessOwnerNo = $3))
$$;

-- Inventory: the auditor's (or buddy group's) cases by month and audit type, counted by stage.
CREATE OR REPLACE FUNCTION smart.p10_Get_Inventory(UserType varchar DEFAULT 'A', AuditorNo int DEFAULT NULL, BuddyGroupNo int DEFAULT 0, UserRole varchar DEFAULT NULL)
RETURNS TABLE ("ReportMonth" timestamp, "AuditTypeNo" int, "AuditType" varchar, "Stage0" int, "Stage1" int, "Stage2" int, "Stage3" int, "Stage4" int,
    "Stage5" int, "Stage6" int, "Stage7" int, "Stage8" int, "Stage9" int, "Stage10" int, "Stage11" int, "Stage12" int, "Total" int,
    "3" int, "6" int, "7" int, "12" int) LANGUAGE sql AS $$
  SELECT date_trunc('month', i.AuditDate), i.AuditTypeNo, t.LookupTitle,
         count(*) FILTER (WHERE i.StageNo = 0)::int, count(*) FILTER (WHERE i.StageNo = 1)::int, count(*) FILTER (WHERE i.StageNo = 2)::int,
         count(*) FILTER (WHERE i.StageNo = 3)::int, count(*) FILTER (WHERE i.StageNo = 4)::int, count(*) FILTER (WHERE i.StageNo = 5)::int,
         count(*) FILTER (WHERE i.StageNo = 6)::int, count(*) FILTER (WHERE i.StageNo = 7)::int, count(*) FILTER (WHERE i.StageNo = 8)::int,
         count(*) FILTER (WHERE i.StageNo = 9)::int, count(*) FILTER (WHERE i.StageNo = 10)::int, count(*) FILTER (WHERE i.StageNo = 11)::int,
         count(*) FILTER (WHERE i.StageNo = 12)::int, count(*)::int,
         count(*) FILTER (WHERE i.StageNo = 3)::int, count(*) FILTER (WHERE i.StageNo = 6)::int,
         count(*) FILTER (WHERE i.StageNo = 7)::int, count(*) FILTER (WHERE i.StageNo = 12)::int
    FROM smart.sam_p10_Instance i
    LEFT JOIN smart.sam_p10_LookupCode t ON t.LookupCategory = 'AuditType' AND t.LookupNo = i.AuditTypeNo
   WHERE i.Deleted = 0 AND CASE WHEN COALESCE($4, $1) IN ('S', 'SB', 'M') THEN true
                                WHEN $1 = 'B' THEN i.StageNo >= 2 AND smart.p10_IsBOCase(i.UniqueInstanceNo, $2, $3)
                                WHEN COALESCE($3, 0) = 0 THEN i.AuditorNo = $2 ELSE i.BuddyGroupNo = $3 END
   GROUP BY 1, 2, 3 ORDER BY 1 DESC, 3
$$;

-- ShowByStage: the month's samples; ShowInstance: the cases of a stage (and sample).
CREATE OR REPLACE FUNCTION smart.p10_Get_InventoryBySample(Option varchar DEFAULT NULL, StageNo int DEFAULT NULL, ReportMonth timestamp DEFAULT NULL,
    SampleNo int DEFAULT 0, AuditTypeNo int DEFAULT NULL, BuddyGroupNo int DEFAULT 0, AuditorNo int DEFAULT NULL, UserType varchar DEFAULT NULL,
    UniqueInstanceNo int DEFAULT NULL)
RETURNS TABLE ("ReportMonth" timestamp, "SampleNo" int, "SampleName" varchar, "Cases" int, "UniqueInstanceNo" int, "EvaluationFormNo" int,
    "BuddyGroupNo" int, "AuditID" varchar, "ProcessorID" varchar, "SOPName" varchar, "StageName" varchar, "AuditDate" timestamp, "AuditorName" varchar,
    "Questions" int, "Answered" int, "IssueCount" int, "ErrorCount" int) LANGUAGE sql AS $$
  WITH c AS (
    SELECT i.*, s.StageName AS sname, (u.FirstName || ' ' || u.LastName)::varchar AS aname FROM smart.sam_p10_Instance i
      LEFT JOIN smart.sam_p10_Stage s ON s.StageNo = i.StageNo LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = i.AuditorNo
     WHERE i.Deleted = 0 AND date_trunc('month', i.AuditDate) = date_trunc('month', $3) AND i.AuditTypeNo = $5 AND i.StageNo = $2
       AND (CASE WHEN COALESCE($6, 0) = 0 THEN i.AuditorNo = $7 ELSE i.BuddyGroupNo = $6 END))
  SELECT date_trunc('month', $3), c.SampleNo, ('Sample ' || c.SampleNo)::varchar, count(*)::int, NULL::int, NULL::int, NULL::int, NULL::varchar,
         NULL::varchar, NULL::varchar, NULL::varchar, NULL::timestamp, min(c.aname), NULL::int, NULL::int, NULL::int, NULL::int
    FROM c WHERE $1 = 'ShowByStage' GROUP BY c.SampleNo
  UNION ALL
  SELECT date_trunc('month', $3), c.SampleNo, NULL, NULL, c.UniqueInstanceNo, c.EvaluationFormNo, c.BuddyGroupNo, c.AuditID, c.ProcessorID, c.SOPName,
         c.sname, c.AuditDate, c.aname,
         (SELECT count(*) FROM smart.sam_p10_SMEQA q WHERE q.UniqueInstanceNo = c.UniqueInstanceNo)::int,
         (SELECT count(*) FROM smart.sam_p10_SMEQA q WHERE q.UniqueInstanceNo = c.UniqueInstanceNo AND q.Answer IS NOT NULL)::int,
         (SELECT count(*) FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = c.UniqueInstanceNo)::int,
         (SELECT count(*) FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = c.UniqueInstanceNo AND x.ErrorLevelNo = 1)::int
    FROM c WHERE $1 = 'ShowInstance' AND (COALESCE($4, 0) = 0 OR c.SampleNo = $4)
$$;

-- SampleList: the cases of the month, audit type and stage for the role (B: the user's business owners; S, SB: all);
-- FindOne: the first of them.
CREATE OR REPLACE FUNCTION smart.p10_Get_InventoryBySample_BusinessOwner(Option varchar DEFAULT NULL, StageNo int DEFAULT NULL, ReportMonth timestamp DEFAULT NULL,
    AuditTypeNo int DEFAULT NULL, UserNo int DEFAULT NULL, UserRole varchar DEFAULT NULL, TeamNo int DEFAULT 0)
RETURNS TABLE ("UniqueInstanceNo" int, "EvaluationFormNo" int, "EvaluationName" varchar, "AuditID" varchar, "ProcessorID" varchar, "SOPName" varchar,
    "AuditDate" timestamp, "AuditorName" varchar, "Status" varchar, "StageName" varchar) LANGUAGE sql AS $$
  SELECT * FROM (
  SELECT i.UniqueInstanceNo, i.EvaluationFormNo, f.EvaluationName, i.AuditID, i.ProcessorID, i.SOPName, i.AuditDate, (u.FirstName || ' ' || u.LastName)::varchar,
         s.StageName, s.StageName
    FROM smart.sam_p10_Instance i
    LEFT JOIN smart.sam_p10_EvaluationForm f ON f.EvaluationFormNo = i.EvaluationFormNo
    LEFT JOIN smart.sam_p10_Stage s ON s.StageNo = i.StageNo
    LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = i.AuditorNo
   WHERE i.Deleted = 0 AND i.StageNo = $2 AND i.AuditTypeNo = $4 AND date_trunc('month', i.AuditDate) = date_trunc('month', $3)
     AND ($6 <> 'B' OR smart.p10_IsBOCase(i.UniqueInstanceNo, $5, $7))
   ORDER BY i.UniqueInstanceNo LIMIT CASE WHEN $1 = 'FindOne' THEN 1 END) x
$$;

-- The QA manager's cases of the month, audit type and stage (and sample).
CREATE OR REPLACE FUNCTION smart.p10_Get_InventoryBySample_QAManager(StageNo int, ReportMonth timestamp, AuditTypeNo int, UserNo int DEFAULT NULL, SampleNo int DEFAULT 0)
RETURNS TABLE ("UniqueInstanceNo" int, "EvaluationFormNo" int, "EvaluationName" varchar, "AuditID" varchar, "ProcessorID" varchar, "SOPName" varchar,
    "AuditDate" timestamp, "AuditorName" varchar, "Status" varchar, "StageName" varchar) LANGUAGE sql AS $$
  SELECT b.* FROM smart.p10_Get_InventoryBySample_BusinessOwner('SampleList', $1, $2, $3, $4, 'M') b
    JOIN smart.sam_p10_Instance i ON i.UniqueInstanceNo = b."UniqueInstanceNo"
   WHERE COALESCE($5, 0) = 0 OR i.SampleNo = $5
$$;

-- Random: the next new case of the month and audit type for the auditor (none when all are done);
-- Reset: the user ends the session of the stage for the reason chosen, with the cases worked on in that role (the business owner's
-- stages 2, 3, 6 and 7, or the others) since the day's (or the role's last session's) start;
-- Hold logs the case's activity.
CREATE OR REPLACE FUNCTION smart.p10_Get_Instance(Option varchar DEFAULT NULL, ReportMonth timestamp DEFAULT NULL, SampleNo int DEFAULT 0,
    SamUserNo int DEFAULT NULL, StageNo int DEFAULT NULL, AuditTypeNo int DEFAULT NULL, UniqueInstanceNo int DEFAULT NULL,
    EndSessionNo int DEFAULT NULL, UniqueIssueNo int DEFAULT NULL)
RETURNS TABLE ("UniqueInstanceNo" int, "EvaluationFormNo" int, "BuddyGroupNo" int) LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
  IF Option = 'Random' THEN
    RETURN QUERY SELECT i.UniqueInstanceNo, i.EvaluationFormNo, i.BuddyGroupNo FROM smart.sam_p10_Instance i
     WHERE i.Deleted = 0 AND i.AuditTypeNo = p10_Get_Instance.AuditTypeNo
       AND ((COALESCE(p10_Get_Instance.StageNo, 0) = 0 AND i.StageNo = 0 AND i.AuditorNo = p10_Get_Instance.SamUserNo)
         OR (p10_Get_Instance.StageNo = 2 AND i.StageNo = 2 AND smart.p10_IsBOCase(i.UniqueInstanceNo, p10_Get_Instance.SamUserNo)))
       AND date_trunc('month', i.AuditDate) = date_trunc('month', p10_Get_Instance.ReportMonth)
       AND (COALESCE(p10_Get_Instance.SampleNo, 0) = 0 OR i.SampleNo = p10_Get_Instance.SampleNo)
     ORDER BY i.UniqueInstanceNo LIMIT 1;
  ELSIF Option = 'Reset' THEN
    INSERT INTO smart.sam_p10_EndSession (UserNo, SessionDate, EndSessionTypeNo, Cases, StageNo)
    SELECT p10_Get_Instance.SamUserNo, localtimestamp, p10_Get_Instance.EndSessionNo,
           (SELECT count(DISTINCT a.UniqueInstanceNo) FROM smart.sam_p10_Activity a WHERE a.UserNo = p10_Get_Instance.SamUserNo
               AND (a.StageNo IN (2, 3, 6, 7)) = (p10_Get_Instance.StageNo = 2)
               AND a.ActivityDate >= GREATEST(date_trunc('day', localtimestamp),
                                              (SELECT max(e.SessionDate) FROM smart.sam_p10_EndSession e WHERE e.UserNo = p10_Get_Instance.SamUserNo
                                                  AND e.StageNo = p10_Get_Instance.StageNo))), p10_Get_Instance.StageNo
     WHERE COALESCE(p10_Get_Instance.EndSessionNo, 0) > 0;
  ELSE
    INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, StageNo, UserNo, Activity)
    SELECT p10_Get_Instance.UniqueInstanceNo, p10_Get_Instance.StageNo, p10_Get_Instance.SamUserNo, Option
     WHERE COALESCE(p10_Get_Instance.UniqueInstanceNo, 0) > 0;
  END IF;
END $$;

-- The evaluation form's questions with the case's recorded issues.
CREATE OR REPLACE FUNCTION smart.p10_Get_Evaluation(UniqueInstanceNo int, EvaluationFormNo int)
RETURNS TABLE ("QuestionNo" varchar, "Question" text, "Points" int, "LostPoints" int, "BusinessOwnerNo" int, "TeamNo" int, "ErrorLevelNo" int,
    "SOPNo" int, "SOPStep" varchar, "Comments" text, "Selected" varchar, "NotApplicable" int, "EvaluationName" varchar) LANGUAGE sql AS $$
  SELECT q.QuestionNo, q.Question, q.Points, COALESCE(x.LostPoints, 0), x.BusinessOwnerNo, x.TeamNo, x.ErrorLevelNo, x.SOPNo, x.SOPStep, x.Comments,
         ''::varchar, CASE WHEN n.QuestionNo IS NULL THEN 0 ELSE 1 END, f.EvaluationName
    FROM smart.sam_p10_EvaluationQuestion q
    JOIN smart.sam_p10_EvaluationForm f ON f.EvaluationFormNo = q.EvaluationFormNo
    LEFT JOIN smart.sam_p10_Issue x ON x.UniqueInstanceNo = $1 AND x.QuestionNo = q.QuestionNo
    LEFT JOIN smart.sam_p10_NotApplicable n ON n.UniqueInstanceNo = $1 AND n.QuestionNo = q.QuestionNo
   WHERE q.EvaluationFormNo = $2 ORDER BY q.QuestionNo
$$;

CREATE OR REPLACE FUNCTION smart.p10_Get_Review(UniqueInstanceNo int, StageNo int DEFAULT NULL)
RETURNS TABLE ("UniqueIssueNo" int, "QuestionNo" varchar, "Question" text, "LostPoints" int, "Points" int, "Rebuttal" varchar, "Response" varchar,
    "Comments" text, "ErrorLevel" varchar) LANGUAGE sql AS $$
  SELECT x.UniqueIssueNo, x.QuestionNo, x.Question, x.LostPoints, x.LostPoints, COALESCE(x.Rebuttal, ''), COALESCE(x.Response, ''), x.Comments,
         CASE x.ErrorLevelNo WHEN 1 THEN 'Processor' ELSE 'Non-Processor' END::varchar
    FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = $1 ORDER BY x.UniqueIssueNo
$$;

-- Read: the case's score (issues, points possible and earned).
CREATE OR REPLACE FUNCTION smart.p10_Update_Points(Option varchar DEFAULT NULL, UniqueInstanceNo int DEFAULT NULL)
RETURNS TABLE ("IssueCount" int, "PointsPossible" int, "PointsEarned" int, "OverallScore" varchar) LANGUAGE sql AS $$
  SELECT c.n, c.p, c.p - c.l, CASE WHEN c.p = 0 THEN '' ELSE to_char(100.0 * (c.p - c.l) / c.p, 'FM990.00') || ' %' END::varchar
    FROM (SELECT (SELECT count(*) FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = $2)::int AS n,
                 COALESCE((SELECT sum(q.Points) FROM smart.sam_p10_EvaluationQuestion q JOIN smart.sam_p10_Instance i ON i.EvaluationFormNo = q.EvaluationFormNo
                            WHERE i.UniqueInstanceNo = $2), 0)::int AS p,
                 COALESCE((SELECT sum(x.LostPoints) FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = $2), 0)::int AS l) c
   WHERE $1 = 'Read'
$$;

CREATE OR REPLACE FUNCTION smart.p10_Update_AuditActivity(Option varchar DEFAULT NULL, StageNo int DEFAULT NULL, UniqueInstanceNo int DEFAULT NULL,
    SAMUserNo int DEFAULT NULL, Comments text DEFAULT NULL, Selected varchar DEFAULT NULL, UniqueIssueNo int DEFAULT NULL, Response varchar DEFAULT NULL,
    DriverNo int DEFAULT NULL, RootCause1No int DEFAULT NULL, RootCause2No int DEFAULT NULL, RootCause3No int DEFAULT NULL, CPOwned varchar DEFAULT NULL,
    ErrorLevelNo int DEFAULT NULL, UploadedByNo int DEFAULT NULL)
RETURNS TABLE ("QuestionNo" varchar, "BusinessOwner" varchar, "SubTeam" varchar, "UniqueIssueNo" int) LANGUAGE sql AS $$
  SELECT x.QuestionNo, b.LookupTitle, t.TeamName, x.UniqueIssueNo FROM smart.sam_p10_Issue x
    LEFT JOIN smart.sam_p10_LookupCode b ON b.LookupCategory = 'BusinessOwner' AND b.LookupNo = x.BusinessOwnerNo
    LEFT JOIN smart.sam_p10_Team t ON t.TeamNo = x.TeamNo
   WHERE $1 = 'Select' AND x.UniqueInstanceNo = $3
     AND ($2 IN (0, 1) OR EXISTS (SELECT 1 FROM smart.sam_p10_Activity a WHERE a.UniqueIssueNo = x.UniqueIssueNo AND a.StageNo = $2))
$$;

-- A grid cell's text as a number (blank cells come as '' or &nbsp;).
CREATE OR REPLACE FUNCTION smart.p10_int(v varchar) RETURNS int LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN trim(v) ~ '^-?[0-9]+$' THEN trim(v)::int END
$$;

-- Issue: records (C) or drops (D) the issue of a question; Activity: logs a reviewer's response to an issue.
CREATE OR REPLACE FUNCTION smart.p10_Hold_AuditIssue(Option varchar DEFAULT NULL, Selected varchar DEFAULT NULL, UniqueInstanceNo int DEFAULT NULL,
    QuestionNo varchar DEFAULT NULL, BusinessOwnerNo varchar DEFAULT NULL, TeamNo varchar DEFAULT NULL, ErrorLevelNo varchar DEFAULT NULL,
    SOPNo varchar DEFAULT NULL, SOPStep varchar DEFAULT NULL, Comments text DEFAULT NULL, SAMUserNo int DEFAULT NULL, StageNo int DEFAULT NULL,
    UniqueIssueNo int DEFAULT NULL, Response varchar DEFAULT NULL, ResponseNo varchar DEFAULT NULL, AcknowledgeBy varchar DEFAULT NULL,
    DriverNo varchar DEFAULT NULL, RootCause1No varchar DEFAULT NULL, RootCause2No varchar DEFAULT NULL, RootCause3No varchar DEFAULT NULL,
    CPOwned varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  IF Option = 'Issue' THEN
    DELETE FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = p10_Hold_AuditIssue.UniqueInstanceNo AND x.QuestionNo = p10_Hold_AuditIssue.QuestionNo;
    IF Selected = 'C' THEN
      INSERT INTO smart.sam_p10_Issue (UniqueInstanceNo, QuestionNo, Question, ErrorLevelNo, Comments, BusinessOwnerNo, TeamNo, SOPNo, SOPStep, LostPoints)
      SELECT p10_Hold_AuditIssue.UniqueInstanceNo, q.QuestionNo, q.Question, smart.p10_int(ErrorLevelNo), Comments, smart.p10_int(BusinessOwnerNo),
             smart.p10_int(TeamNo), smart.p10_int(SOPNo), SOPStep, q.Points
        FROM smart.sam_p10_EvaluationQuestion q JOIN smart.sam_p10_Instance i ON i.EvaluationFormNo = q.EvaluationFormNo
       WHERE i.UniqueInstanceNo = p10_Hold_AuditIssue.UniqueInstanceNo AND q.QuestionNo = p10_Hold_AuditIssue.QuestionNo;
    END IF;
  ELSIF Option = 'Activity' THEN
    UPDATE smart.sam_p10_Issue x SET Response = p10_Hold_AuditIssue.Response WHERE x.UniqueIssueNo = p10_Hold_AuditIssue.UniqueIssueNo;
    -- The business owner's answer (its driver, root causes and CP owned come with it; the other reviews send none).
    UPDATE smart.sam_p10_Issue x SET DriverNo = NULLIF(smart.p10_int(DriverNo), 0), RootCause1No = NULLIF(smart.p10_int(RootCause1No), 0),
           RootCause2No = NULLIF(smart.p10_int(RootCause2No), 0), RootCause3No = NULLIF(smart.p10_int(RootCause3No), 0), CPOwned = NULLIF(CPOwned, '')
     WHERE x.UniqueIssueNo = p10_Hold_AuditIssue.UniqueIssueNo AND CPOwned IS NOT NULL;
    INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, UniqueIssueNo, StageNo, UserNo, Activity, Comments)
    SELECT x.UniqueInstanceNo, x.UniqueIssueNo, StageNo, SAMUserNo, COALESCE(p10_Hold_AuditIssue.Response, 'Response'), Comments
      FROM smart.sam_p10_Issue x WHERE x.UniqueIssueNo = p10_Hold_AuditIssue.UniqueIssueNo;
  END IF;
END $$;

CREATE OR REPLACE FUNCTION smart.p10_Save_NotApplicable(Checked varchar, UniqueInstanceNo int, QuestionNo varchar, EvaluationFormNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
  DELETE FROM smart.sam_p10_NotApplicable n WHERE n.UniqueInstanceNo = $2 AND n.QuestionNo = $3;
  INSERT INTO smart.sam_p10_NotApplicable (UniqueInstanceNo, QuestionNo) SELECT $2, $3 WHERE lower($1) = 'true';
$$;

CREATE OR REPLACE FUNCTION smart.p10_Reset_AttachedFile(UniqueInstanceNo int, StageNo int DEFAULT NULL, UniqueIssueNo int DEFAULT NULL, QuestionNo varchar DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
  DELETE FROM smart.sam_p10_File f WHERE f.UniqueInstanceNo = $1 AND f.Status = 'N' AND (COALESCE($3, 0) = 0 OR f.UniqueIssueNo = $3);
$$;

-- SOPs (standard operating procedures) that an error is charged against.
CREATE TABLE IF NOT EXISTS smart.sam_p10_SOP (SOPNo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_SOP ADD COLUMN IF NOT EXISTS SOPName varchar(100);
INSERT INTO smart.sam_p10_SOP (SOPNo, SOPName) VALUES (10001, 'J Member verification'), (10002, 'J Payment posting rules') ON CONFLICT DO NOTHING;
CREATE OR REPLACE FUNCTION smart.p10_Get_SOPList(Search varchar DEFAULT '')
RETURNS TABLE ("SOPNo" int, "SOPName" varchar) LANGUAGE sql AS $$
  SELECT p.SOPNo, p.SOPName FROM smart.sam_p10_SOP p
   WHERE COALESCE($1, '') = '' OR p.SOPNo::varchar = $1 OR p.SOPName ILIKE '%' || $1 || '%' ORDER BY 1
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_SOPName(SOPNo varchar)
RETURNS TABLE ("SOPName" varchar) LANGUAGE sql AS $$ SELECT p.SOPName FROM smart.sam_p10_SOP p WHERE p.SOPNo::varchar = trim($1) $$;

-- Close: the case ends without error (stage 12) with its notes, by its auditor when no user is given; Save: the supervisor's acknowledgement closes it;
-- Hold: the reviewer keeps it (stage + 1 of a working stage).
CREATE OR REPLACE FUNCTION smart.p10_Change_StageNo(Option varchar, UniqueInstanceNo int, StageNo int DEFAULT NULL, CaseNotes text DEFAULT NULL,
    EvaluationFormNo int DEFAULT NULL, RoleType varchar DEFAULT NULL, UserNo int DEFAULT NULL, UniqueIssueNo int DEFAULT NULL, OldUserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
  UPDATE smart.sam_p10_Instance i SET StageNo = CASE WHEN $1 = 'Close' OR ($1 = 'Save' AND $3 IN (8, 9)) THEN 12 WHEN $1 = 'Hold' AND $3 IN (0, 2, 4, 6, 8, 10) THEN $3 + 1 ELSE i.StageNo END,
         StageDate = CASE WHEN $1 = 'Close' OR ($1 = 'Save' AND $3 IN (8, 9)) OR ($1 = 'Hold' AND $3 IN (0, 2, 4, 6, 8, 10)) THEN localtimestamp ELSE i.StageDate END,
         CaseNotes = CASE WHEN $1 = 'Close' THEN $4 ELSE i.CaseNotes END
   WHERE i.UniqueInstanceNo = $2;
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, StageNo, UserNo, Activity, Comments)
  SELECT $2, $3, COALESCE($7, CASE WHEN $1 = 'Close' THEN i.AuditorNo END), $1, $4 FROM smart.sam_p10_Instance i WHERE i.UniqueInstanceNo = $2;
$$;
CREATE OR REPLACE FUNCTION smart.p10_Change_StageNo_Auditor(UniqueInstanceNo int, StageNo int, UserNo int)
RETURNS void LANGUAGE sql AS $$
  UPDATE smart.sam_p10_Instance i SET StageNo = CASE WHEN $2 IN (0, 1) THEN 2 ELSE 6 END, StageDate = localtimestamp WHERE i.UniqueInstanceNo = $1;
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, StageNo, UserNo, Activity) VALUES ($1, $2, $3, 'Submitted');
$$;

-- Business owner review: the case's issues, with the business owner's answer so far (its comments, who and when: the last
-- activity of the issue in a business owner stage, 2, 3, 6 or 7); Submitted once the case has left the business owner's review.
CREATE OR REPLACE FUNCTION smart.p10_Get_ReviewBO(UniqueInstanceNo int, UserNo int)
RETURNS TABLE ("UniqueIssueNo" int, "QuestionNo" varchar, "Question" text, "Points" int, "LostPoints" int, "SOPName" varchar, "SOPStep" varchar,
    "ErrorLevel" varchar, "AuditorComments" text, "ResponseCode" varchar, "BusinessOwner" varchar, "TeamName" varchar, "Driver" varchar, "RootCause" varchar,
    "CPOwned" varchar, "RespondedBy" varchar, "RespondDate" timestamp, "Rebuttal" varchar, "MyTeamName" varchar, "MyTeam" int, "Submitted" int,
    "Response" varchar, "Comments" text, "ErrorLevelNo" int, "DriverNo" int, "RootCause1No" int, "RootCause2No" int, "RootCause3No" int, "CPOwnedValue" varchar)
LANGUAGE sql AS $$
  SELECT x.UniqueIssueNo, x.QuestionNo, x.Question, x.LostPoints, x.LostPoints, p.SOPName, x.SOPStep,
         CASE x.ErrorLevelNo WHEN 1 THEN 'Processor' ELSE 'Non-Processor' END::varchar, x.Comments, COALESCE(x.Response, '')::varchar, b.LookupTitle, t.TeamName,
         d.Title, (SELECT string_agg(c.Title, ', ' ORDER BY r.n) FROM (VALUES (1, x.RootCause1No), (2, x.RootCause2No), (3, x.RootCause3No)) r (n, no)
                          JOIN smart.sam_p10_DriverRootCause c ON c.DriverRootCauseNo = r.no)::varchar,
         x.CPOwned, (u.FirstName || ' ' || u.LastName)::varchar, a.ActivityDate, COALESCE(x.Rebuttal, '')::varchar, b.LookupTitle,
         CASE WHEN EXISTS (SELECT 1 FROM smart.sam_p10_LookupList m WHERE m.LookupCategory = 'BO' AND m.ParentNo = x.TeamNo AND m.LookupNo = $2) THEN 1 ELSE 0 END,
         CASE WHEN i.StageNo IN (2, 3, 6, 7) THEN 0 ELSE 1 END, COALESCE(x.Response, '')::varchar, COALESCE(a.Comments, ''), x.ErrorLevelNo,
         x.DriverNo, x.RootCause1No, x.RootCause2No, x.RootCause3No, COALESCE(x.CPOwned, '')::varchar
    FROM smart.sam_p10_Issue x
    JOIN smart.sam_p10_Instance i ON i.UniqueInstanceNo = x.UniqueInstanceNo
    LEFT JOIN LATERAL (SELECT a.UserNo, a.ActivityDate, a.Comments FROM smart.sam_p10_Activity a
                        WHERE a.UniqueIssueNo = x.UniqueIssueNo AND a.StageNo IN (2, 3, 6, 7) ORDER BY a.ActivityNo DESC LIMIT 1) a ON true
    LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = a.UserNo
    LEFT JOIN smart.sam_p10_SOP p ON p.SOPNo = x.SOPNo
    LEFT JOIN smart.sam_p10_LookupCode b ON b.LookupCategory = 'BusinessOwner' AND b.LookupNo = x.BusinessOwnerNo
    LEFT JOIN smart.sam_p10_Team t ON t.TeamNo = x.TeamNo
    LEFT JOIN smart.sam_p10_DriverRootCause d ON d.DriverRootCauseNo = x.DriverNo
   WHERE x.UniqueInstanceNo = $1 ORDER BY x.UniqueIssueNo
$$;

-- CurrentTeam: the business owner and team an issue is charged to; Driver / RootCause1-3: the choices (root causes: those that
-- BO Driver & Root Cause Setup gives the business owner).
CREATE OR REPLACE FUNCTION smart.p10_Get_DriverList(Option varchar, BusinessOwnerNo int DEFAULT NULL, UniqueIssueNo int DEFAULT NULL)
RETURNS TABLE ("LookupNo" int, "LookupTitle" varchar, "BusinessOwner" varchar, "Team" varchar, "BusinessOwnerNo" int) LANGUAGE sql AS $$
  SELECT NULL::int, NULL::varchar, b.LookupTitle, t.TeamName, x.BusinessOwnerNo FROM smart.sam_p10_Issue x
    LEFT JOIN smart.sam_p10_LookupCode b ON b.LookupCategory = 'BusinessOwner' AND b.LookupNo = x.BusinessOwnerNo
    LEFT JOIN smart.sam_p10_Team t ON t.TeamNo = x.TeamNo
   WHERE $1 = 'CurrentTeam' AND x.UniqueIssueNo = $3
  UNION ALL
  SELECT 0, '-- Select --', NULL, NULL, NULL WHERE $1 <> 'CurrentTeam'
  UNION ALL
  SELECT * FROM (SELECT l.LookupNo, l.LookupTitle, NULL::varchar, NULL::varchar, NULL::int FROM smart.sam_p10_LookupList l
   WHERE ($1 = 'Driver' AND l.LookupCategory = 'Driver')
      OR ($1 LIKE 'RootCause_' AND l.LookupCategory = 'RootCause' AND EXISTS (SELECT 1 FROM smart.sam_p10_BODriverRootCause b
           WHERE b.LookupNo = l.LookupNo AND b.CauseLevelNo = 1 AND b.BusinessOwnerNo = $2 AND NOT b.Deleted))
   ORDER BY 2) r
$$;

-- Business owner submits: first review (2, 3) goes back to the auditor's second review (4), second review (6, 7) to the supervisor (8).
CREATE OR REPLACE FUNCTION smart.p10_Change_StageNo_BO(UniqueInstanceNo int, StageNo int, UserNo int, OldUserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
  UPDATE smart.sam_p10_Instance i SET StageNo = CASE WHEN $2 IN (2, 3) THEN 4 ELSE 8 END, StageDate = localtimestamp WHERE i.UniqueInstanceNo = $1;
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, StageNo, UserNo, Activity) VALUES ($1, $2, $3, 'Submitted');
$$;

CREATE OR REPLACE FUNCTION smart.p10_Get_BOList(TeamNo int DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS TABLE ("LookupNo" int, "LookupTitle" varchar) LANGUAGE sql AS $$
  SELECT 0, '-- Select --'::varchar
  UNION ALL
  SELECT * FROM (SELECT DISTINCT m.LookupNo, m.LookupTitle FROM smart.sam_p10_LookupList m JOIN smart.sam_p10_LookupList tm ON tm.LookupCategory = 'Team' AND tm.LookupNo = m.ParentNo
   WHERE m.LookupCategory = 'BO' AND tm.ParentNo = $1 ORDER BY 2) x
$$;

CREATE OR REPLACE FUNCTION smart.p10_Save_Tranfer(UniqueInstanceNo int, AuditorNo int, Notes text DEFAULT NULL, Option varchar DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
  UPDATE smart.sam_p10_Instance i SET AuditorNo = $2 WHERE i.UniqueInstanceNo = $1 AND $2 > 0;
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, UserNo, Activity, Comments) SELECT $1, $2, 'Transferred', $3 WHERE $2 > 0;
$$;
-- The business owner's transfer (Respond popup): the issue goes to the business owner and team chosen, with the popup's reason.
CREATE OR REPLACE FUNCTION smart.p10_Save_Tranfer(UniqueIssueNo int, BusinessOwnerNo int, TeamNo int, TransferReasonNo int, UserNo int, Option varchar)
RETURNS void LANGUAGE sql AS $$
  UPDATE smart.sam_p10_Issue x SET BusinessOwnerNo = $2, TeamNo = $3 WHERE x.UniqueIssueNo = $1;
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, UniqueIssueNo, UserNo, Activity, Comments)
    SELECT x.UniqueInstanceNo, $1, $5, 'Transferred', CASE $4 WHEN 1 THEN 'Incorrect Business Owner & SubTeam' WHEN 2 THEN 'Incorrect SubTeam' END
      FROM smart.sam_p10_Issue x WHERE x.UniqueIssueNo = $1;
$$;

CREATE OR REPLACE FUNCTION smart.p10_Read_PreviousResponse(StageNo int, UniqueInstanceNo int)
RETURNS TABLE ("QuestionNo" varchar) LANGUAGE sql AS $$
  SELECT x.QuestionNo FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = $2 AND x.Response IS NOT NULL
$$;

CREATE OR REPLACE FUNCTION smart.p10_Get_CaseNotes(UniqueInstanceNo int, Option varchar DEFAULT NULL)
RETURNS TABLE ("CaseNotes" text) LANGUAGE sql AS $$ SELECT i.CaseNotes FROM smart.sam_p10_Instance i WHERE i.UniqueInstanceNo = $1 $$;

-- History tab: Instance, the case's activity; any other option, the changes that a setup screen recorded to its row (TableName, key).
CREATE OR REPLACE FUNCTION smart.p10_Get_History(Option varchar DEFAULT NULL, TableName varchar DEFAULT NULL, PrimaryKeyNo int DEFAULT NULL)
RETURNS TABLE ("ActivityDate" timestamp, "UserName" varchar, "Activity" varchar, "Comments" text) LANGUAGE sql AS $$
  SELECT a.ActivityDate, (u.FirstName || ' ' || u.LastName)::varchar, a.Activity, a.Comments
    FROM smart.sam_p10_Activity a LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = a.UserNo
   WHERE CASE WHEN $1 = 'Instance' THEN a.UniqueInstanceNo = $3 ELSE a.TableName = $2 AND a.PrimaryKeyNo = $3 END ORDER BY a.ActivityNo
$$;

-- New rows are numbered after the seed's key range.
SELECT setval(pg_get_serial_sequence('smart.sam_p10_activity', 'activityno'), GREATEST(10999, (SELECT max(ActivityNo) FROM smart.sam_p10_Activity)));
SELECT setval(pg_get_serial_sequence('smart.sam_p10_issue', 'uniqueissueno'), GREATEST(10999, (SELECT max(UniqueIssueNo) FROM smart.sam_p10_Issue)));
SELECT setval(pg_get_serial_sequence('smart.sam_p10_instance', 'uniqueinstanceno'), GREATEST(10999, (SELECT max(UniqueInstanceNo) FROM smart.sam_p10_Instance)));
SELECT setval(pg_get_serial_sequence('smart.sam_p10_file', 'uniquefileno'), GREATEST(10999, (SELECT max(UniqueFileNo) FROM smart.sam_p10_File)));
SELECT setval(pg_get_serial_sequence('smart.sam_p10_lookupcode', 'lookupkey'), GREATEST(10999, (SELECT max(LookupKey) FROM smart.sam_p10_LookupCode)));

INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
  (1000, 0, 'QA Audit Workflow', 1000, ''),
  (1001, 1000, 'QA Review (Auditor)', 1, 'p10_Audit_Auditor.aspx'),
  (1002, 1000, 'Business Owner Review', 2, 'p10_Audit_BO.aspx'),
  (1003, 1000, 'Supervisor Review', 3, 'p10_Audit_Supervisor.aspx'),
  (1004, 1000, 'QA Manager Review', 4, 'p10_Audit_QAManager.aspx'),
  (1005, 1000, 'Find Files', 5, 'p10_Find_Instance.aspx'),
  (1006, 1000, 'Update Instance', 6, 'p10_Update_Instance.aspx'),
  (1007, 1000, 'SME QA Journal', 7, 'p10_SME_QA_Journal.aspx')
ON CONFLICT DO NOTHING;
