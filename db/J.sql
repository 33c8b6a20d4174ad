-- Area J: p10 audit workflow (cases, their issues and activity) and the procedures its screens call.
CREATE TABLE IF NOT EXISTS smart.sam_p10_Stage (StageNo int PRIMARY KEY);
ALTER TABLE smart.sam_p10_Stage ADD COLUMN IF NOT EXISTS StageName varchar(50);
INSERT INTO smart.sam_p10_Stage (StageNo, StageName) VALUES
  (0, 'New'), (1, 'Auditor'), (2, 'Business Owner'), (3, 'Supervisor'), (4, 'QA Manager'), (12, 'Closed')
ON CONFLICT DO NOTHING;

-- Code lists of the p10 screens by category; ParentNo ties a row to the team (or business owner) it belongs to.
CREATE TABLE IF NOT EXISTS smart.sam_p10_LookupCode (LookupKey serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS LookupCategory varchar(50);
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS LookupNo int;
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS LookupTitle varchar(100);
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS LookupCode varchar(20);
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS ParentNo int;
INSERT INTO smart.sam_p10_LookupCode (LookupKey, LookupCategory, LookupNo, LookupTitle, LookupCode, ParentNo) VALUES
  (10001, 'EndSession', 10001, 'End of day', 'EOD', NULL), (10002, 'EndSession', 10002, 'Break', 'BRK', NULL),
  (10011, 'ErrorLevel', 1, 'Error', 'E', NULL), (10012, 'ErrorLevel', 2, 'Non-Error', 'N', NULL),
  (10021, 'QualityTeam', 10021, 'J Quality Team A', 'QTA', NULL), (10022, 'QualityTeam', 10022, 'J Quality Team B', 'QTB', NULL),
  (10031, 'Auditor', 1, 'Placeholder User', '', 10021), (10032, 'Auditor', 10001, 'Jane Auditor', '', 10022)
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

CREATE TABLE IF NOT EXISTS smart.sam_p10_Issue (UniqueIssueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS UniqueInstanceNo int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS QuestionNo varchar(20);
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS Question text;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS ErrorLevelNo int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS Comments text;

CREATE TABLE IF NOT EXISTS smart.sam_p10_Activity (ActivityNo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS UniqueInstanceNo int;
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS UniqueIssueNo int;
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS StageNo int;
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS UserNo int;
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS ActivityDate timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS Activity varchar(100);
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_p10_Activity ADD COLUMN IF NOT EXISTS RolledBack boolean DEFAULT false;

-- Seed: cases 10001-10003 (10003 closed, with an error issue), issues 10001-10003.
INSERT INTO smart.sam_p10_Instance (UniqueInstanceNo, AuditID, ProcessorID, AuditorNo, AuditDate, SOPName, StageNo) VALUES
  (10001, 'J-AUD-1', 'PROC1', 1, localtimestamp - interval '3 days', 'Claims intake', 1),
  (10002, 'J-AUD-2', 'PROC2', 1, localtimestamp - interval '2 days', 'Claims intake', 3),
  (10003, 'J-AUD-3', 'PROC1', 1, localtimestamp - interval '1 day', 'Payment posting', 12),
  (10004, 'J-AUD-4', 'PROC3', 1, localtimestamp - interval '1 day', 'Payment posting', 12),
  (10005, 'J-AUD-5', 'PROC4', 1, localtimestamp - interval '1 day', 'Payment posting', 0),
  (10006, 'J-AUD-6', 'PROC4', 1, localtimestamp - interval '1 day', 'Payment posting', 12)
ON CONFLICT DO NOTHING;
UPDATE smart.sam_p10_Instance SET AccountNo = 'ACC' || UniqueInstanceNo, AuditTypeNo = 1, BuddyGroupNo = 1, TeamNo = 10021
 WHERE UniqueInstanceNo BETWEEN 10001 AND 10999 AND AccountNo IS NULL;
INSERT INTO smart.sam_p10_Issue (UniqueIssueNo, UniqueInstanceNo, QuestionNo, Question, ErrorLevelNo, Comments) VALUES
  (10001, 10002, 'Q1', 'Was the member verified?', 1, 'Not verified'),
  (10002, 10003, 'Q2', 'Was the amount posted correctly?', 1, 'Wrong amount'),
  (10003, 10004, 'Q2', 'Was the amount posted correctly?', 1, 'Wrong amount')
ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_p10_Activity (ActivityNo, UniqueInstanceNo, UniqueIssueNo, StageNo, UserNo, Activity, Comments) VALUES
  (10001, 10003, 10002, 1, 1, 'Audited', 'Issue found'),
  (10002, 10003, 10002, 12, 1, 'Closed', '')
ON CONFLICT DO NOTHING;

-- LookupWithSelect / LookupWithOutSelect: the category's rows (with a "-- Select --" row first for the former);
-- any other option names the category, narrowed to the team or business owner sent.
CREATE OR REPLACE FUNCTION smart.p10_List_LookupCode(Option varchar DEFAULT NULL, LookupCategory varchar DEFAULT NULL,
    CurrentStatus varchar DEFAULT NULL, UniqueInstanceNo int DEFAULT NULL, AuditTypeNo int DEFAULT NULL, BuddyGroupNo int DEFAULT NULL,
    TeamNo int DEFAULT NULL, BusinessOwnerNo int DEFAULT NULL, UploadedByNo int DEFAULT NULL)
RETURNS TABLE ("LookupNo" int, "LookupTitle" varchar, "LookupCode" varchar) LANGUAGE sql AS $$
  SELECT 0, '-- Select --'::varchar, ''::varchar WHERE $1 = 'LookupWithSelect'
  UNION ALL
  SELECT * FROM (SELECT l.LookupNo, l.LookupTitle, l.LookupCode FROM smart.sam_p10_LookupCode l
   WHERE l.LookupCategory = CASE WHEN $1 LIKE 'LookupWith%' THEN $2 ELSE $1 END
     AND (COALESCE($7, $8) IS NULL OR l.ParentNo = COALESCE($7, $8))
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
   WHERE a.UniqueInstanceNo = $1 ORDER BY a.ActivityNo
$$;

CREATE OR REPLACE FUNCTION smart.p10_Get_ErrorReason(UniqueIssueNo int DEFAULT NULL)
RETURNS TABLE ("Reason" varchar) LANGUAGE sql AS $$ SELECT NULL::varchar WHERE false $$;
CREATE OR REPLACE FUNCTION smart.p10_Get_FileList(UniqueIssueNo int DEFAULT NULL)
RETURNS TABLE ("UniqueFileNo" int, "FileName" varchar) LANGUAGE sql AS $$ SELECT NULL::int, NULL::varchar WHERE false $$;
CREATE OR REPLACE FUNCTION smart.p10_Get_File(UniqueFileNo int DEFAULT NULL)
RETURNS TABLE ("FileName" varchar, "FileContent" bytea) LANGUAGE sql AS $$ SELECT NULL::varchar, NULL::bytea WHERE false $$;
CREATE OR REPLACE FUNCTION smart.p10_Get_AllQuestions(UniqueInstanceNo int)
RETURNS TABLE ("QuestionNo" varchar, "Question" text) LANGUAGE sql AS $$
  SELECT x.QuestionNo, x.Question FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = $1 ORDER BY x.UniqueIssueNo
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_SMEQuestion_Instance(UniqueInstanceNo int DEFAULT NULL, FileSME varchar DEFAULT NULL)
RETURNS TABLE ("Question" text, "Answer" text) LANGUAGE sql AS $$ SELECT NULL::text, NULL::text WHERE false $$;

-- Stages a case can be rolled back to: those before its current stage.
CREATE OR REPLACE FUNCTION smart.p10_RollBackStage(UniqueInstanceNo int)
RETURNS TABLE ("LookupNo" int, "LookupTitle" varchar) LANGUAGE sql AS $$
  SELECT s.StageNo, s.StageName FROM smart.sam_p10_Stage s, smart.sam_p10_Instance i
   WHERE i.UniqueInstanceNo = $1 AND s.StageNo < i.StageNo ORDER BY s.StageNo
$$;

CREATE OR REPLACE FUNCTION smart.p10_RollBack(UniqueInstanceNo int, RollbackStageNo int, UserNo int, Comments text)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, StageNo, UserNo, Activity, Comments) VALUES ($1, $2, $3, 'Rolled back', $4);
  UPDATE smart.sam_p10_Instance SET StageNo = $2 WHERE sam_p10_Instance.UniqueInstanceNo = $1;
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

-- Update Instance: a new case is given to a quality team's auditor (Assign), or its auditor is changed by the user.
CREATE OR REPLACE FUNCTION smart.p10_Update_AuditInstance(UniqueInstanceNo int, AuditorNo int, TeamNo int)
RETURNS void LANGUAGE sql AS $$
  UPDATE smart.sam_p10_Instance SET AuditorNo = $2, TeamNo = $3 WHERE sam_p10_Instance.UniqueInstanceNo = $1;
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, StageNo, UserNo, Activity) VALUES ($1, 0, $2, 'Assigned');
$$;
CREATE OR REPLACE FUNCTION smart.p10_Update_Auditor(UniqueInstanceNo int, AuditorNo int, UserNo int, TeamNo int)
RETURNS void LANGUAGE sql AS $$
  UPDATE smart.sam_p10_Instance SET AuditorNo = $2, TeamNo = $4 WHERE sam_p10_Instance.UniqueInstanceNo = $1;
  INSERT INTO smart.sam_p10_Activity (UniqueInstanceNo, StageNo, UserNo, Activity) VALUES ($1, 0, $3, 'Auditor changed');
$$;

SELECT setval(pg_get_serial_sequence('smart.sam_p10_activity', 'activityno'), GREATEST(10999, (SELECT max(ActivityNo) FROM smart.sam_p10_Activity)));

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
