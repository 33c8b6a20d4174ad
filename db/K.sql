-- Area K: p10 setup screens and reports. Keys 11000-11999, menu 1100-1199.
-- The p10 case tables are area J's (sam_p10_Instance, sam_p10_Issue, sam_p10_LookupCode, sam_p10_Stage,
-- sam_p10_SMEQA); they are declared here too (IF NOT EXISTS, same columns) with the columns the reports add.
CREATE TABLE IF NOT EXISTS smart.sam_p10_Stage (StageNo int PRIMARY KEY);
ALTER TABLE smart.sam_p10_Stage ADD COLUMN IF NOT EXISTS StageName varchar(50);
-- Stages are area J's rows: 2/3 business owner review (and hold), 6/7 second business owner review, 10/11 the stage the 48 hour report sends to the processor.

CREATE TABLE IF NOT EXISTS smart.sam_p10_LookupCode (LookupKey serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS LookupCategory varchar(50);
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS LookupNo int;
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS LookupTitle varchar(100);
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS LookupCode varchar(20);
ALTER TABLE smart.sam_p10_LookupCode ADD COLUMN IF NOT EXISTS ParentNo int;
INSERT INTO smart.sam_p10_LookupCode (LookupKey, LookupCategory, LookupNo, LookupTitle, LookupCode, ParentNo) VALUES
  (11001, 'BusinessArea', 11001, 'K Claims', 'KCL', NULL), (11002, 'BusinessArea', 11002, 'K Payments', 'KPA', NULL),
  (11011, 'BusinessOwner', 11011, 'K Owner Operations', 'KOO', NULL),
  (11041, 'AuditType', 11041, 'K Regular', 'KRG', NULL), (11042, 'AuditType', 11042, 'K Targeted', 'KTG', NULL),
  (11051, 'ReportMonth', 11051, '2026-11-01', '', NULL), (11052, 'ReportMonth', 11052, '2026-12-01', '', NULL),
  (11061, 'TeamClassification', 11061, 'K Onshore', 'KON', NULL), (11062, 'TeamClassification', 11062, 'K Offshore', 'KOF', NULL),
  (11063, 'TeamClassification', 11063, 'K Vendor', 'KVE', NULL), (11064, 'TeamClassification', 11064, 'K Retired', 'KRE', NULL)
ON CONFLICT DO NOTHING;

INSERT INTO smart.sam_Master_UserList (UserNo, NTID, FirstName, LastName, JobTypeNo, Email) VALUES
  (11101, 'k11101', 'Kim', 'Owner', 1, 'kim.owner@example.com'),
  (11102, 'k11102', 'Kai', 'Auditor', 1, 'kai.auditor@example.com'),
  (11103, 'k11103', 'Kit', 'Processor', 1, 'kit.processor@example.com')
ON CONFLICT DO NOTHING;

-- Auditors of a business area (the area a user audits in).
CREATE TABLE IF NOT EXISTS smart.sam_p10_AuditorArea (UserNo int, BusinessAreaNo int, PRIMARY KEY (UserNo, BusinessAreaNo));
INSERT INTO smart.sam_p10_AuditorArea VALUES (11102, 11001), (1, 11001), (1, 11002) ON CONFLICT DO NOTHING;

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
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS BusinessAreaNo int;
ALTER TABLE smart.sam_p10_Instance ADD COLUMN IF NOT EXISTS StageDate timestamp;
INSERT INTO smart.sam_p10_Instance (UniqueInstanceNo, AuditID, ProcessorID, AuditorNo, AuditDate, SOPName, StageNo, AccountNo, AuditTypeNo,
    BusinessAreaNo, StageDate) VALUES
  (11001, 'K-AUD-1', 'k11103', 11102, localtimestamp - interval '5 days', 'K Claims intake', 2, 'KACC1', 11041, 11001, localtimestamp - interval '3 days'),
  (11002, 'K-AUD-2', 'k11103', 11102, localtimestamp - interval '4 days', 'K Claims intake', 10, 'KACC2', 11041, 11001, localtimestamp - interval '60 hours'),
  (11003, 'K-AUD-3', 'NOBODY9', 11102, localtimestamp - interval '2 days', 'K Payment entry', 12, 'KACC3', 11042, 11001, localtimestamp - interval '1 day'),
  (11004, 'K-AUD-4', 'k11103', 1, localtimestamp - interval '1 day', 'K Payment entry', 7, 'KACC4', 11042, 11002, localtimestamp - interval '2 hours')
ON CONFLICT DO NOTHING;

CREATE TABLE IF NOT EXISTS smart.sam_p10_Issue (UniqueIssueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS UniqueInstanceNo int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS QuestionNo varchar(20);
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS Question text;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS ErrorLevelNo int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS BusinessOwnerNo int;
ALTER TABLE smart.sam_p10_Issue ADD COLUMN IF NOT EXISTS TeamNo int;
-- Each case's issue is charged to a team of K Owner Operations (the 48 hour report's owner and team).
INSERT INTO smart.sam_p10_Issue (UniqueIssueNo, UniqueInstanceNo, QuestionNo, Question, ErrorLevelNo, Comments, BusinessOwnerNo, TeamNo) VALUES
  (11001, 11001, 'KQ1', 'K: Was the member verified?', 1, 'Not verified', 11011, 11021),
  (11002, 11003, 'KQ2', 'K: Was the amount posted correctly?', 2, 'Posted per the rule', 11011, 11022),
  (11003, 11002, 'KQ1', 'K: Was the member verified?', 1, 'No call back', 11011, 11021),
  (11004, 11004, 'KQ2', 'K: Was the amount posted correctly?', 1, 'Wrong amount', 11011, 11022)
ON CONFLICT DO NOTHING;

-- Changes made to a case's audit information (area J's sam_p10_InstanceChange, which Update Instance writes); no screen changes a
-- case's processor ID: that change is seed.
INSERT INTO smart.sam_p10_InstanceChange VALUES
  (11001, 11001, localtimestamp - interval '2 days', 'ProcessorID', 'k99999', 'k11103', 11102)
ON CONFLICT DO NOTHING;

-- Calibration of an audit: a second look by QA at the auditor's result. No screen records one: the rows are seed.
CREATE TABLE IF NOT EXISTS smart.sam_p10_Calibration (CalibrationNo serial PRIMARY KEY, UniqueInstanceNo int, CalibrationDate timestamp,
  AuditorResult varchar(20), CalibratedResult varchar(20));
INSERT INTO smart.sam_p10_Calibration VALUES
  (11001, 11001, localtimestamp - interval '1 day', 'Error', 'Error'),
  (11002, 11002, localtimestamp - interval '2 days', 'Error', 'No Error')
ON CONFLICT DO NOTHING;

-- Reminders sent from the 48 hour report.
CREATE TABLE IF NOT EXISTS smart.sam_p10_Notification (NotificationNo serial PRIMARY KEY, UniqueInstanceNo int, UserNo int,
  SentDate timestamp DEFAULT localtimestamp);

CREATE TABLE IF NOT EXISTS smart.sam_p10_SMEQA (UniqueQANo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS UniqueInstanceNo int;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS AskedByNo int;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS AskedDate timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS Question text;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS AnsweredByNo int;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS AnswerDate timestamp;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS Answer text;
ALTER TABLE smart.sam_p10_SMEQA ADD COLUMN IF NOT EXISTS TeamClassificationNo int;
INSERT INTO smart.sam_p10_SMEQA (UniqueQANo, UniqueInstanceNo, AskedByNo, AskedDate, Question, AnsweredByNo, AnswerDate, Answer, TeamClassificationNo) VALUES
  (11001, 11001, 11102, '2026-11-15', 'K: Does intake need a second signature?', 11101, '2026-11-16', 'K: Only above the limit', 11061)
ON CONFLICT DO NOTHING;

CREATE OR REPLACE FUNCTION smart.p10_AuditorByBusinessArea(BusinessAreaNo int DEFAULT NULL)
RETURNS TABLE ("LookupNo" int, "LookupTitle" varchar) LANGUAGE sql AS $$
  SELECT 0, '-- All Auditors --'::varchar
  UNION ALL
  SELECT * FROM (SELECT u.UserNo, (u.FirstName || ' ' || u.LastName)::varchar FROM smart.sam_Master_UserList u
    JOIN smart.sam_p10_AuditorArea a ON a.UserNo = u.UserNo WHERE a.BusinessAreaNo = $1 ORDER BY 2) x
$$;

-- Stage 1/2/3: 1st, 2nd business owner review, processor review; 0: all three. Cases in the stage over 48 hours (StageDate: set by
-- each stage change of the workflow), of the business owner and team that an issue of the case is charged to. The reminder goes to
-- the processor (the user of the processor ID) or to a member (BO) of the team charged.
CREATE OR REPLACE FUNCTION smart.p10_Report_48hours(BusinessAreaNo int, BusinessOwnerNo int, TeamNo int, Stage int)
RETURNS TABLE ("UniqueInstanceNo" int, "AuditID" varchar, "ProcessorID" varchar, "StageName" varchar, "StageDate" timestamp,
  "HoursWaiting" int, "StageNo" int, "ProcessorUserNo" int, "BusinessOwnerUserNo" int) LANGUAGE sql AS $$
  SELECT i.UniqueInstanceNo, i.AuditID, i.ProcessorID, s.StageName, i.StageDate,
         (extract(epoch FROM localtimestamp - i.StageDate) / 3600)::int, i.StageNo,
         (SELECT min(u.UserNo) FROM smart.sam_Master_UserList u WHERE lower(u.NTID) = lower(i.ProcessorID)),
         (SELECT min(m.LookupNo) FROM smart.sam_p10_Issue x JOIN smart.sam_p10_LookupList m ON m.LookupCategory = 'BO' AND m.ParentNo = x.TeamNo
           WHERE x.UniqueInstanceNo = i.UniqueInstanceNo)
    FROM smart.sam_p10_Instance i LEFT JOIN smart.sam_p10_Stage s ON s.StageNo = i.StageNo
   WHERE i.StageDate < localtimestamp - interval '48 hours'
     AND i.StageNo = ANY (CASE $4 WHEN 1 THEN ARRAY[2, 3] WHEN 2 THEN ARRAY[6, 7] WHEN 3 THEN ARRAY[10, 11] ELSE ARRAY[2, 3, 6, 7, 10, 11] END)
     AND ($1 = 0 OR i.BusinessAreaNo = $1)
     AND ($2 = 0 AND $3 = 0 OR EXISTS (SELECT 1 FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = i.UniqueInstanceNo
                                          AND ($2 = 0 OR x.BusinessOwnerNo = $2) AND ($3 = 0 OR x.TeamNo = $3)))
   ORDER BY i.StageDate
$$;

CREATE OR REPLACE FUNCTION smart.p10_Reminder_Notification(UniqueInstanceNo int, UserNo int)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO smart.sam_p10_Notification (UniqueInstanceNo, UserNo) VALUES ($1, $2)
$$;

CREATE OR REPLACE FUNCTION smart.p10_Report_AuditInformationChange(BusinessAreaNo int, StartDate timestamp, EndDate timestamp)
RETURNS TABLE ("UniqueInstanceNo" int, "AuditID" varchar, "ChangeDate" timestamp, "FieldName" varchar, "OldValue" varchar,
  "NewValue" varchar, "ChangedBy" varchar) LANGUAGE sql AS $$
  SELECT c.UniqueInstanceNo, i.AuditID, c.ChangeDate, c.FieldName, c.OldValue, c.NewValue, (u.FirstName || ' ' || u.LastName)::varchar
    FROM smart.sam_p10_InstanceChange c JOIN smart.sam_p10_Instance i ON i.UniqueInstanceNo = c.UniqueInstanceNo
    LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = c.ChangedByNo
   WHERE ($1 = 0 OR i.BusinessAreaNo = $1) AND c.ChangeDate >= $2 AND c.ChangeDate < $3 + interval '1 day'
   ORDER BY c.ChangeDate
$$;

CREATE OR REPLACE FUNCTION smart.p10_Report_DailyProduction(BusinessAreaNo int, AuditorNo int, StartDate timestamp, EndDate timestamp)
RETURNS TABLE ("AuditDate" timestamp, "AuditorName" varchar, "BusinessArea" varchar, "AuditType" varchar, "Audits" int, "Issues" int, "Errors" int)
LANGUAGE sql AS $$
  SELECT date_trunc('day', i.AuditDate), (u.FirstName || ' ' || u.LastName)::varchar, ba.LookupTitle, at.LookupTitle, count(*)::int,
         sum((SELECT count(*) FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = i.UniqueInstanceNo))::int,
         sum((SELECT count(*) FROM smart.sam_p10_Issue x WHERE x.UniqueInstanceNo = i.UniqueInstanceNo AND x.ErrorLevelNo = 1))::int
    FROM smart.sam_p10_Instance i LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = i.AuditorNo
    LEFT JOIN smart.sam_p10_LookupCode ba ON ba.LookupCategory = 'BusinessArea' AND ba.LookupNo = i.BusinessAreaNo
    LEFT JOIN smart.sam_p10_LookupCode at ON at.LookupCategory = 'AuditType' AND at.LookupNo = i.AuditTypeNo
   WHERE ($1 = 0 OR i.BusinessAreaNo = $1) AND ($2 = 0 OR i.AuditorNo = $2) AND i.AuditDate >= $3 AND i.AuditDate < $4 + interval '1 day'
   GROUP BY 1, 2, 3, 4 ORDER BY 1, 2
$$;

CREATE OR REPLACE FUNCTION smart.p10_Report_EndSession(BusinessAreaNo int, AuditorNo int, StartDate timestamp, EndDate timestamp)
RETURNS TABLE ("SessionDate" timestamp, "UserName" varchar, "BusinessArea" varchar, "EndSession" varchar, "Cases" int, "Comments" varchar)
LANGUAGE sql AS $$
  SELECT e.SessionDate, (u.FirstName || ' ' || u.LastName)::varchar, ba.LookupTitle, t.LookupTitle, e.Cases, e.Comments
    FROM smart.sam_p10_EndSession e JOIN smart.sam_Master_UserList u ON u.UserNo = e.UserNo
    JOIN smart.sam_p10_AuditorArea a ON a.UserNo = e.UserNo
    LEFT JOIN smart.sam_p10_LookupCode ba ON ba.LookupCategory = 'BusinessArea' AND ba.LookupNo = a.BusinessAreaNo
    LEFT JOIN smart.sam_p10_LookupCode t ON t.LookupCategory = 'EndSession' AND t.LookupNo = e.EndSessionTypeNo
   WHERE e.StageNo = 0 AND ($1 = 0 OR a.BusinessAreaNo = $1) AND ($2 = 0 OR e.UserNo = $2) AND e.SessionDate >= $3 AND e.SessionDate < $4 + interval '1 day'
   ORDER BY e.SessionDate
$$;

-- Business owners' end of session entries; AuditorNo is the business owner user picked in the BO list.
CREATE OR REPLACE FUNCTION smart.p10_Report_EndSession_BO(BusinessOwnerNo int, TeamNo int, AuditorNo int, StartDate timestamp, EndDate timestamp)
RETURNS TABLE ("SessionDate" timestamp, "UserName" varchar, "TeamName" varchar, "EndSession" varchar, "Cases" int, "Comments" varchar)
LANGUAGE sql AS $$
  SELECT e.SessionDate, (u.FirstName || ' ' || u.LastName)::varchar, tm.LookupTitle, t.LookupTitle, e.Cases, e.Comments
    FROM smart.sam_p10_EndSession e JOIN smart.sam_Master_UserList u ON u.UserNo = e.UserNo
    JOIN smart.sam_p10_LookupList bo ON bo.LookupCategory = 'BO' AND bo.LookupNo = e.UserNo
    JOIN smart.sam_p10_LookupList tm ON tm.LookupCategory = 'Team' AND tm.LookupNo = bo.ParentNo
    LEFT JOIN smart.sam_p10_LookupCode t ON t.LookupCategory = 'EndSession' AND t.LookupNo = e.EndSessionTypeNo
   WHERE e.StageNo = 2 AND (COALESCE($1, 0) = 0 OR tm.ParentNo = $1) AND (COALESCE($2, 0) = 0 OR tm.LookupNo = $2) AND (COALESCE($3, 0) = 0 OR e.UserNo = $3)
     AND e.SessionDate >= $4 AND e.SessionDate < $5 + interval '1 day'
   ORDER BY e.SessionDate
$$;

CREATE OR REPLACE FUNCTION smart.p10_Report_AuditCalibration(StartDate timestamp, EndDate timestamp)
RETURNS TABLE ("CalibrationDate" timestamp, "AuditID" varchar, "AuditorName" varchar, "AuditorResult" varchar, "CalibratedResult" varchar, "Match" varchar)
LANGUAGE sql AS $$
  SELECT c.CalibrationDate, i.AuditID, (u.FirstName || ' ' || u.LastName)::varchar, c.AuditorResult, c.CalibratedResult,
         (CASE WHEN c.AuditorResult = c.CalibratedResult THEN 'Yes' ELSE 'No' END)::varchar
    FROM smart.sam_p10_Calibration c JOIN smart.sam_p10_Instance i ON i.UniqueInstanceNo = c.UniqueInstanceNo
    LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = i.AuditorNo
   WHERE c.CalibrationDate >= $1 AND c.CalibrationDate < $2 + interval '1 day'
   ORDER BY c.CalibrationDate
$$;

-- Errors overturned: issues that are no error now, by the last change of their error level (Find Files' p10_Save_ErrorLevel), with its comments.
CREATE OR REPLACE FUNCTION smart.p10_Report_ErrorOverturn(BusinessAreaNo int, AuditorNo int, StartDate timestamp, EndDate timestamp)
RETURNS TABLE ("UniqueInstanceNo" int, "AuditID" varchar, "AuditorName" varchar, "Question" text, "OverturnDate" timestamp, "OverturnedBy" varchar, "Comments" text)
LANGUAGE sql AS $$
  SELECT i.UniqueInstanceNo, i.AuditID, (a.FirstName || ' ' || a.LastName)::varchar, x.Question, c.ActivityDate,
         (o.FirstName || ' ' || o.LastName)::varchar, c.Comments
    FROM smart.sam_p10_Issue x JOIN smart.sam_p10_Instance i ON i.UniqueInstanceNo = x.UniqueInstanceNo
    JOIN smart.sam_p10_Activity c ON c.ActivityNo = (SELECT max(l.ActivityNo) FROM smart.sam_p10_Activity l
                                                      WHERE l.UniqueIssueNo = x.UniqueIssueNo AND l.Activity = 'Error level changed')
    LEFT JOIN smart.sam_Master_UserList a ON a.UserNo = i.AuditorNo LEFT JOIN smart.sam_Master_UserList o ON o.UserNo = c.UserNo
   WHERE x.ErrorLevelNo <> 1 AND ($1 = 0 OR i.BusinessAreaNo = $1) AND ($2 = 0 OR i.AuditorNo = $2)
     AND c.ActivityDate >= $3 AND c.ActivityDate < $4 + interval '1 day'
   ORDER BY c.ActivityDate
$$;

-- Months come as the ReportMonth list's values (dates); 0 leaves that end open.
CREATE OR REPLACE FUNCTION smart.p10_Report_SME_QnA(BusinessAreaNo int, AuditTypeNo int, ReportMonthFrom varchar, ReportMonthTo varchar, TeamClassificationNo int)
RETURNS TABLE ("ReportMonth" timestamp, "AuditID" varchar, "AskedBy" varchar, "Question" text, "AnsweredBy" varchar, "Answer" text)
LANGUAGE sql AS $$
  SELECT date_trunc('month', q.AskedDate), i.AuditID, (a.FirstName || ' ' || a.LastName)::varchar, q.Question,
         (b.FirstName || ' ' || b.LastName)::varchar, q.Answer
    FROM smart.sam_p10_SMEQA q JOIN smart.sam_p10_Instance i ON i.UniqueInstanceNo = q.UniqueInstanceNo
    LEFT JOIN smart.sam_Master_UserList a ON a.UserNo = q.AskedByNo LEFT JOIN smart.sam_Master_UserList b ON b.UserNo = q.AnsweredByNo
   WHERE ($1 = 0 OR i.BusinessAreaNo = $1) AND ($2 = 0 OR i.AuditTypeNo = $2) AND ($5 = 0 OR q.TeamClassificationNo = $5)
     AND ($3 = '0' OR q.AskedDate >= $3::timestamp) AND ($4 = '0' OR q.AskedDate < $4::timestamp + interval '1 month')
   ORDER BY q.AskedDate
$$;

-- Cases whose processor ID is no user's NTID.
CREATE OR REPLACE FUNCTION smart.p10_Report_UnknownProcessor()
RETURNS TABLE ("AuditID" varchar, "AuditDate" timestamp, "ProcessorID" varchar, "AuditorName" varchar, "SOPName" varchar)
LANGUAGE sql AS $$
  SELECT i.AuditID, i.AuditDate, i.ProcessorID, (u.FirstName || ' ' || u.LastName)::varchar, i.SOPName
    FROM smart.sam_p10_Instance i LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = i.AuditorNo
   WHERE COALESCE(i.Deleted, 0) = 0 AND NOT EXISTS (SELECT 1 FROM smart.sam_Master_UserList p WHERE lower(p.NTID) = lower(i.ProcessorID))
   ORDER BY i.AuditDate
$$;

-- ---------------------------------------------------------------- Driver & Root Cause setup (045)
CREATE TABLE IF NOT EXISTS smart.sam_p10_DriverRootCause (DriverRootCauseNo serial PRIMARY KEY, Indicator varchar(20), Title varchar(100),
  Description varchar(500), Active boolean DEFAULT true, UpdatedByNo int, UpdatedDate timestamp DEFAULT localtimestamp);
INSERT INTO smart.sam_p10_DriverRootCause (DriverRootCauseNo, Indicator, Title, Description, Active) VALUES
  (11001, 'Driver', 'K Volume spike', 'Sudden rise in work', true), (11002, 'Root Cause', 'K Training gap', 'Procedure not taught', true),
  (11003, 'Driver', 'K Old system', 'Retired tool', false),
  (10092, 'Root Cause', 'J New hire', '', true),
  (11071, 'Driver', 'K Staffing', '', true), (11072, 'Driver', 'K System outage', '', true),
  (11081, 'Root Cause', 'K Missed step', '', true), (11082, 'Root Cause', 'K Wrong rule', '', true)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_p10_driverrootcause', 'driverrootcauseno'), GREATEST(11999, (SELECT max(DriverRootCauseNo) FROM smart.sam_p10_DriverRootCause)));

CREATE OR REPLACE FUNCTION smart.p10_Search_DriverRootCause(Indicator varchar, Search varchar DEFAULT NULL, CurrentStatus int DEFAULT 1)
RETURNS TABLE ("DriverRootCauseNo" int, "Indicator" varchar, "Title" varchar, "Description" varchar) LANGUAGE sql AS $$
  SELECT d.DriverRootCauseNo, d.Indicator, d.Title, d.Description FROM smart.sam_p10_DriverRootCause d
   WHERE d.Indicator = $1 AND d.Active = (COALESCE($3, 1) = 1) AND ($2 IS NULL OR d.Title ILIKE '%' || $2 || '%' OR d.Description ILIKE '%' || $2 || '%')
   ORDER BY d.Title
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_DriverRootCause(DriverRootCauseNo int)
RETURNS TABLE ("DriverRootCauseNo" int, "Indicator" varchar, "Title" varchar, "Description" varchar, "Active" boolean) LANGUAGE sql AS $$
  SELECT d.DriverRootCauseNo, d.Indicator, d.Title, d.Description, d.Active FROM smart.sam_p10_DriverRootCause d WHERE d.DriverRootCauseNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.p10_Update_DriverRootCause(Option varchar, DriverRootCauseNo int DEFAULT NULL, Indicator varchar DEFAULT NULL,
  Title varchar DEFAULT NULL, Description varchar DEFAULT NULL, Active boolean DEFAULT NULL, SamUserNo int DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  IF Option = 'Insert' THEN
    INSERT INTO smart.sam_p10_DriverRootCause (Indicator, Title, Description, Active, UpdatedByNo) VALUES (Indicator, Title, Description, COALESCE(Active, true), SamUserNo);
  ELSIF Option = 'Update' THEN
    UPDATE smart.sam_p10_DriverRootCause d SET Indicator = p10_Update_DriverRootCause.Indicator, Title = p10_Update_DriverRootCause.Title,
      Description = p10_Update_DriverRootCause.Description, Active = COALESCE(p10_Update_DriverRootCause.Active, false),
      UpdatedByNo = SamUserNo, UpdatedDate = localtimestamp WHERE d.DriverRootCauseNo = p10_Update_DriverRootCause.DriverRootCauseNo;
  ELSIF Option = 'Delete' THEN
    UPDATE smart.sam_p10_DriverRootCause d SET Active = false WHERE d.DriverRootCauseNo = p10_Update_DriverRootCause.DriverRootCauseNo;
  END IF;
END $$;

-- ---------------------------------------------------------------- menu (1100-1199)
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
  (1100, 0, 'p10 Setup', 1100, ''),
  (1101, 1100, 'p10 Driver & Root Cause Setup', 1, 'p10_SetupDriverRootCause.aspx?MenuTitle=Driver%20%26%20Root%20Cause%20Setup'),
  (1102, 1100, 'p10 BO Driver & Root Cause Setup', 2, 'p10_SetupBODriverRootCause.aspx?MenuTitle=BO%20Driver%20%26%20Root%20Cause%20Setup'),
  (1103, 1100, 'p10 Question Setup', 3, 'p10_SetupQuestion.aspx?MenuTitle=Question%20Setup'),
  (1104, 1100, 'p10 Evaluation Setup', 4, 'p10_SetupEvaluation.aspx?MenuTitle=Evaluation%20Setup'),
  (1105, 1100, 'p10 Routing Setup', 5, 'p10_SetupRouting.aspx?MenuTitle=Routing%20Setup'),
  (1106, 1100, 'p10 SOP Setup', 6, 'p10_SetupSOP.aspx?MenuTitle=SOP%20Setup'),
  (1107, 1100, 'p10 Team Setup', 7, 'p10_SetupTeam.aspx?MenuTitle=Team%20Setup'),
  (1108, 1100, 'p10 Sample Setup', 8, 'p10_SetupSample.aspx?MenuTitle=Sample%20Setup'),
  (1109, 1100, 'p10 Code List Setup', 9, 'p10_SetupCodeList.aspx?MenuTitle=Code%20List%20Setup'),
  (1120, 0, 'p10 Reports', 1120, ''),
  (1121, 1120, 'p10 48 Hour Report', 1, 'p10_Report_48hours.aspx?MenuTitle=48%20Hour%20Report'),
  (1122, 1120, 'p10 Audit Information Change', 2, 'p10_Report_AuditInformationChange.aspx?MenuTitle=Audit%20Information%20Change%20Report'),
  (1123, 1120, 'p10 Daily Production', 3, 'p10_Report_DailyProduction.aspx?MenuTitle=Daily%20Production%20Report'),
  (1124, 1120, 'p10 End Session', 4, 'p10_Report_EndSession.aspx?MenuTitle=End%20Session%20Report'),
  (1125, 1120, 'p10 End Session Business Owner', 5, 'p10_Report_EndSession_BO.aspx?MenuTitle=End%20Session%20Report%20Business%20Owner'),
  (1126, 1120, 'p10 Audit Calibration', 6, 'p10_Report_AuditCalibration.aspx?MenuTitle=Audit%20Calibration%20Report'),
  (1127, 1120, 'p10 Error Overturn', 7, 'p10_Report_ErrorOverturn.aspx?MenuTitle=Error%20Overturn%20Report'),
  (1128, 1120, 'p10 SME QnA', 8, 'p10_Report_SME_QnA.aspx?MenuTitle=SME%20QnA%20Report'),
  (1129, 1120, 'p10 Unknown Processor', 9, 'p10_Report_UnknownProcessor.aspx?MenuTitle=Unknown%20Processor%20Report')
ON CONFLICT DO NOTHING;

-- ---------------------------------------------------------------- BO Driver & Root Cause setup (250)
-- CauseLevelNo 0 = Driver, 1 = Root Cause (LookupNo: the driver or root cause of Driver & Root Cause Setup); one row per business owner.
INSERT INTO smart.sam_p10_LookupCode (LookupKey, LookupCategory, LookupNo, LookupTitle, LookupCode, ParentNo) VALUES
  (11012, 'BusinessOwner', 11012, 'K Owner Finance', 'KOF', NULL)
ON CONFLICT DO NOTHING;
CREATE TABLE IF NOT EXISTS smart.sam_p10_BODriverRootCause (BODriverRootCauseNo serial PRIMARY KEY, BusinessOwnerNo int, CauseLevelNo int,
  LookupNo int, Deleted boolean DEFAULT false, UpdatedByNo int, UpdatedDate timestamp DEFAULT localtimestamp);
INSERT INTO smart.sam_p10_BODriverRootCause (BODriverRootCauseNo, BusinessOwnerNo, CauseLevelNo, LookupNo) VALUES
  (11001, 11011, 0, 11071), (11002, 11011, 1, 11081), (10001, 10052, 1, 10092)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_p10_bodriverrootcause', 'bodriverrootcauseno'), GREATEST(11999, (SELECT max(BODriverRootCauseNo) FROM smart.sam_p10_BODriverRootCause)));

-- Existing: the business owners that already have the indicator at that level.
CREATE OR REPLACE FUNCTION smart.p10_List_Indicator(Option varchar, CauseLevelNo int DEFAULT 0, LookupNo int DEFAULT NULL)
RETURNS TABLE ("LookupNo" int, "LookupTitle" varchar) LANGUAGE sql AS $$
  SELECT b.BusinessOwnerNo, NULL::varchar FROM smart.sam_p10_BODriverRootCause b
   WHERE $1 = 'Existing' AND b.LookupNo = $3 AND b.CauseLevelNo = $2 AND NOT b.Deleted
$$;
CREATE OR REPLACE FUNCTION smart.p10_Search_BODriverRootCause(BusinessOwnerNo int, CauseLevelNo int, Search varchar DEFAULT NULL, Deleted boolean DEFAULT false)
RETURNS TABLE ("BODriverRootCauseNo" int, "IndicatorTitle" varchar, "CauseLevel" varchar, "BusinessOwner" varchar) LANGUAGE sql AS $$
  SELECT b.BODriverRootCauseNo, l.Title, (CASE b.CauseLevelNo WHEN 0 THEN 'Driver' ELSE 'Root Cause' END)::varchar, o.LookupTitle
    FROM smart.sam_p10_BODriverRootCause b JOIN smart.sam_p10_DriverRootCause l ON l.DriverRootCauseNo = b.LookupNo
    LEFT JOIN smart.sam_p10_LookupCode o ON o.LookupCategory = 'BusinessOwner' AND o.LookupNo = b.BusinessOwnerNo
   WHERE (COALESCE($1, 0) = 0 OR b.BusinessOwnerNo = $1) AND b.CauseLevelNo = $2 AND b.Deleted = COALESCE($4, false)
     AND ($3 IS NULL OR l.Title ILIKE '%' || $3 || '%')
   ORDER BY 2, 4
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_BODriverRootCause(BODriverRootCauseNo int)
RETURNS TABLE ("BODriverRootCauseNo" int, "CauseLevelNo" int, "CauseLevel" varchar, "LookupNo" int, "IndicatorTitle" varchar,
  "BusinessOwners" varchar, "BusinessOwner" varchar, "Deleted" boolean) LANGUAGE sql AS $$
  SELECT b.BODriverRootCauseNo, b.CauseLevelNo, (CASE b.CauseLevelNo WHEN 0 THEN 'Driver' ELSE 'Root Cause' END)::varchar, b.LookupNo, l.Title,
         (b.BusinessOwnerNo || ',')::varchar, o.LookupTitle, b.Deleted
    FROM smart.sam_p10_BODriverRootCause b LEFT JOIN smart.sam_p10_DriverRootCause l ON l.DriverRootCauseNo = b.LookupNo
    LEFT JOIN smart.sam_p10_LookupCode o ON o.LookupCategory = 'BusinessOwner' AND o.LookupNo = b.BusinessOwnerNo
   WHERE b.BODriverRootCauseNo = $1
$$;
-- BusinessOwners: "11011,11012," - each ticked owner gets a row (Insert), or is added beside the edited row (Update).
CREATE OR REPLACE FUNCTION smart.p10_Update_BODriverRootCause(Option varchar, BODriverRootCauseNo int DEFAULT NULL, CauseLevelNo int DEFAULT NULL,
  LookupNo int DEFAULT NULL, BusinessOwners varchar DEFAULT NULL, Deleted boolean DEFAULT NULL, SamUserNo int DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE k int := BODriverRootCauseNo;
BEGIN
  IF Option = 'Delete' THEN
    UPDATE smart.sam_p10_BODriverRootCause b SET Deleted = true, UpdatedByNo = SamUserNo, UpdatedDate = localtimestamp WHERE b.BODriverRootCauseNo = k;
    RETURN;
  END IF;
  IF Option = 'Update' THEN
    UPDATE smart.sam_p10_BODriverRootCause b SET CauseLevelNo = COALESCE(p10_Update_BODriverRootCause.CauseLevelNo, b.CauseLevelNo),
      LookupNo = COALESCE(p10_Update_BODriverRootCause.LookupNo, b.LookupNo), Deleted = COALESCE(p10_Update_BODriverRootCause.Deleted, false),
      UpdatedByNo = SamUserNo, UpdatedDate = localtimestamp WHERE b.BODriverRootCauseNo = k;
  END IF;
  INSERT INTO smart.sam_p10_BODriverRootCause (BusinessOwnerNo, CauseLevelNo, LookupNo, UpdatedByNo)
  SELECT o::int, CauseLevelNo, LookupNo, SamUserNo FROM unnest(string_to_array(trim(BOTH ',' FROM COALESCE(BusinessOwners, '')), ',')) o
   WHERE o <> '' AND NOT EXISTS (SELECT 1 FROM smart.sam_p10_BODriverRootCause x WHERE x.BusinessOwnerNo = o::int AND x.CauseLevelNo = p10_Update_BODriverRootCause.CauseLevelNo
     AND x.LookupNo = p10_Update_BODriverRootCause.LookupNo AND NOT x.Deleted);
END $$;

-- ---------------------------------------------------------------- p10 code list (read by telririx.p10_RadioButton and the Code List setup)
CREATE TABLE IF NOT EXISTS smart.sam_p10_CodeList (CodeListNo serial PRIMARY KEY, LookUpCategory varchar(50), LookupNo int, LookupTitle varchar(100),
  LookupCode varchar(20), SortOrder int DEFAULT 0, CurrentStatus int DEFAULT 1, SystemCode int DEFAULT 0, UpdatedByNo int, UpdatedDate timestamp DEFAULT localtimestamp);
INSERT INTO smart.sam_p10_CodeList (CodeListNo, LookUpCategory, LookupNo, LookupTitle, LookupCode, SortOrder, CurrentStatus, SystemCode) VALUES
  (11001, 'CurrentStatus', 1, 'Active', 'A', 1, 1, 1), (11002, 'CurrentStatus', 0, 'Inactive', 'I', 2, 1, 1)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_p10_codelist', 'codelistno'), GREATEST(11999, (SELECT max(CodeListNo) FROM smart.sam_p10_CodeList)));

-- ---------------------------------------------------------------- SOP setup (119)
CREATE TABLE IF NOT EXISTS smart.sam_p10_SOP (SOPNo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_SOP ADD COLUMN IF NOT EXISTS SOPName varchar(100);
ALTER TABLE smart.sam_p10_SOP ADD COLUMN IF NOT EXISTS CurrentStatus int DEFAULT 1;
ALTER TABLE smart.sam_p10_SOP ADD COLUMN IF NOT EXISTS Deleted boolean DEFAULT false;
ALTER TABLE smart.sam_p10_SOP ADD COLUMN IF NOT EXISTS UpdatedByNo int;
ALTER TABLE smart.sam_p10_SOP ADD COLUMN IF NOT EXISTS UpdatedDate timestamp DEFAULT localtimestamp;
INSERT INTO smart.sam_p10_SOP (SOPNo, SOPName, CurrentStatus, Deleted) VALUES
  (11001, 'K Claims intake', 1, false), (11002, 'K Payment entry', 1, false), (11003, 'K Old refunds', 0, false), (11004, 'K Removed SOP', 1, true)
ON CONFLICT DO NOTHING;

-- Search: SOPs of the status (or the deleted ones); DeletedCount: how many are deleted.
CREATE OR REPLACE FUNCTION smart.p10_Search_SOP(Option varchar, Search varchar DEFAULT NULL, CurrentStatus int DEFAULT 1, Deleted boolean DEFAULT false)
RETURNS TABLE ("SOPNo" int, "SOPName" varchar) LANGUAGE sql AS $$
  SELECT (SELECT count(*) FROM smart.sam_p10_SOP s WHERE s.Deleted)::int, NULL::varchar WHERE $1 = 'DeletedCount'
  UNION ALL
  SELECT * FROM (SELECT s.SOPNo, s.SOPName FROM smart.sam_p10_SOP s
   WHERE $1 = 'Search' AND s.Deleted = COALESCE($4, false) AND (COALESCE($4, false) OR s.CurrentStatus = COALESCE($3, 1))
     AND ($2 IS NULL OR s.SOPName ILIKE '%' || $2 || '%' OR s.SOPNo::text = $2) ORDER BY s.SOPNo) x
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_SOP(SOPNo int)
RETURNS TABLE ("SOPNo" int, "SOPName" varchar, "CurrentStatus" int, "CurrentStatusTitle" varchar, "Deleted" boolean) LANGUAGE sql AS $$
  SELECT s.SOPNo, s.SOPName, s.CurrentStatus, (CASE s.CurrentStatus WHEN 1 THEN 'Active' ELSE 'Inactive' END)::varchar, s.Deleted
    FROM smart.sam_p10_SOP s WHERE s.SOPNo = $1
$$;
-- OldSOPNo: the number the SOP had when it was opened (the number itself can be changed).
CREATE OR REPLACE FUNCTION smart.p10_Update_SOP(Option varchar, OldSOPNo int DEFAULT NULL, SOPNo int DEFAULT NULL, SOPName varchar DEFAULT NULL,
  CurrentStatus int DEFAULT NULL, Deleted boolean DEFAULT NULL, SamUserNo int DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  IF Option = 'Insert' THEN
    INSERT INTO smart.sam_p10_SOP (SOPNo, SOPName, CurrentStatus, UpdatedByNo) VALUES (SOPNo, SOPName, COALESCE(CurrentStatus, 1), SamUserNo);
  ELSE
    UPDATE smart.sam_p10_SOP s SET SOPNo = p10_Update_SOP.SOPNo, SOPName = p10_Update_SOP.SOPName, CurrentStatus = COALESCE(p10_Update_SOP.CurrentStatus, s.CurrentStatus),
      Deleted = COALESCE(p10_Update_SOP.Deleted, s.Deleted), UpdatedByNo = SamUserNo, UpdatedDate = localtimestamp WHERE s.SOPNo = OldSOPNo;
  END IF;
END $$;

-- ---------------------------------------------------------------- Question setup (046) and evaluation forms (117)
INSERT INTO smart.sam_p10_CodeList (CodeListNo, LookUpCategory, LookupNo, LookupTitle, LookupCode, SortOrder, CurrentStatus, SystemCode) VALUES
  (11011, 'Point', 1, '1', '', 1, 1, 0), (11012, 'Point', 2, '2', '', 2, 1, 0), (11013, 'Point', 5, '5', '', 3, 1, 0),
  (11021, 'QualityArea', 11021, 'K Accuracy', 'KAC', 1, 1, 0), (11022, 'QualityArea', 11022, 'K Timeliness', 'KTI', 2, 1, 0),
  (11023, 'QualityArea', 11023, 'K Compliance', 'KCO', 3, 1, 0)
ON CONFLICT DO NOTHING;
CREATE OR REPLACE FUNCTION smart.p10_List_CodeList(LookUpCategory varchar)
RETURNS TABLE ("LookupNo" int, "LookupTitle" varchar) LANGUAGE sql AS $$
  SELECT c.LookupNo, c.LookupTitle FROM smart.sam_p10_CodeList c WHERE c.LookUpCategory = $1 AND c.CurrentStatus = 1 ORDER BY c.SortOrder, c.LookupTitle
$$;

CREATE TABLE IF NOT EXISTS smart.sam_p10_Question (QuestionNo serial PRIMARY KEY, Question text, Point int, QualityAreaNo int, QualityAreas varchar(200),
  Comments varchar(500), DateEffective timestamp, DateExpired timestamp, CurrentStatus int DEFAULT 1, Deleted boolean DEFAULT false,
  UpdatedByNo int, UpdatedDate timestamp DEFAULT localtimestamp);
INSERT INTO smart.sam_p10_Question (QuestionNo, Question, Point, QualityAreaNo, QualityAreas, Comments, DateEffective, CurrentStatus, Deleted) VALUES
  (11001, 'K: Was the member verified?', 5, 11021, '11021,11023', 'Identity check', '2026-01-01', 1, false),
  (11002, 'K: Was the claim keyed on time?', 2, 11022, '11022', '', '2026-01-01', 1, false),
  (11003, 'K: Was the old form used?', 1, 11023, '11023', '', '2025-01-01', 0, false),
  (11004, 'K: Removed question', 1, 11021, '', '', '2025-01-01', 1, true),
  (11005, 'K: Was the letter sent?', 2, 11021, '11021', '', '2026-01-01', 1, false)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_p10_question', 'questionno'), GREATEST(11999, (SELECT max(QuestionNo) FROM smart.sam_p10_Question)));

CREATE TABLE IF NOT EXISTS smart.sam_p10_EvaluationForm (EvaluationFormNo serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_EvaluationForm ADD COLUMN IF NOT EXISTS EvaluationName varchar(100);
ALTER TABLE smart.sam_p10_EvaluationForm ADD COLUMN IF NOT EXISTS CurrentStatus int DEFAULT 1;
ALTER TABLE smart.sam_p10_EvaluationForm ADD COLUMN IF NOT EXISTS Deleted boolean DEFAULT false;
ALTER TABLE smart.sam_p10_EvaluationForm ADD COLUMN IF NOT EXISTS UpdatedByNo int;
ALTER TABLE smart.sam_p10_EvaluationForm ADD COLUMN IF NOT EXISTS UpdatedDate timestamp DEFAULT localtimestamp;
INSERT INTO smart.sam_p10_EvaluationForm (EvaluationFormNo, EvaluationName, CurrentStatus, Deleted) VALUES
  (11001, 'K Claims evaluation', 1, false), (11002, 'K Legacy evaluation', 0, false), (11003, 'K Dropped evaluation', 1, true)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_p10_evaluationform', 'evaluationformno'), GREATEST(11999, (SELECT max(EvaluationFormNo) FROM smart.sam_p10_EvaluationForm)));
-- An evaluation form's questions (area J's table): QuestionNo holds the question's number as text.
CREATE TABLE IF NOT EXISTS smart.sam_p10_EvaluationQuestion (QuestionKey serial PRIMARY KEY);
ALTER TABLE smart.sam_p10_EvaluationQuestion ADD COLUMN IF NOT EXISTS EvaluationFormNo int;
ALTER TABLE smart.sam_p10_EvaluationQuestion ADD COLUMN IF NOT EXISTS QuestionNo varchar(20);
ALTER TABLE smart.sam_p10_EvaluationQuestion ADD COLUMN IF NOT EXISTS Question text;
ALTER TABLE smart.sam_p10_EvaluationQuestion ADD COLUMN IF NOT EXISTS Points int;
ALTER TABLE smart.sam_p10_EvaluationQuestion ADD COLUMN IF NOT EXISTS SortOrder int;
INSERT INTO smart.sam_p10_EvaluationQuestion (QuestionKey, EvaluationFormNo, QuestionNo, Question, Points, SortOrder) VALUES
  (11001, 11001, '11001', 'K: Was the member verified?', 5, 1), (11002, 11001, '11002', 'K: Was the claim keyed on time?', 2, 2),
  (11003, 11002, '11003', 'K: Was the old form used?', 1, 1)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_p10_evaluationquestion', 'questionkey'), GREATEST(11999, (SELECT max(QuestionKey) FROM smart.sam_p10_EvaluationQuestion)));

-- Changes waiting for their effective date.
CREATE TABLE IF NOT EXISTS smart.sam_p10_StagedChange (StagedChangeNo serial PRIMARY KEY, TableName varchar(50), PrimaryKeyNo int, FieldName varchar(50),
  NewValue varchar(500), DateEffective timestamp, UpdatedByNo int);
CREATE OR REPLACE FUNCTION smart.p10_Get_StagedChanges(TableName varchar, PrimaryKeyNo int)
RETURNS TABLE ("DateEffective" timestamp, "FieldName" varchar, "NewValue" varchar) LANGUAGE sql AS $$
  SELECT s.DateEffective, s.FieldName, s.NewValue FROM smart.sam_p10_StagedChange s
   WHERE s.TableName = $1 AND s.PrimaryKeyNo = $2 AND s.DateEffective > localtimestamp ORDER BY s.DateEffective
$$;

-- Search: questions of the status (or the deleted ones); DeletedCount: how many are deleted; Evaluation: the forms that hold the question.
CREATE OR REPLACE FUNCTION smart.p10_Search_Question(Option varchar, Search varchar DEFAULT NULL, CurrentStatus int DEFAULT 1, Deleted boolean DEFAULT false,
  QuestionNo int DEFAULT NULL)
RETURNS TABLE ("QuestionNo" int, "Question" text, "Point" int, "QualityArea" varchar, "EvaluationFormNo" int, "EvaluationName" varchar, "Status" varchar)
LANGUAGE sql AS $$
  SELECT (SELECT count(*) FROM smart.sam_p10_Question q WHERE q.Deleted)::int, NULL, NULL, NULL, NULL, NULL, NULL WHERE $1 = 'DeletedCount'
  UNION ALL
  SELECT * FROM (SELECT q.QuestionNo, q.Question, q.Point,
         (SELECT string_agg(c.LookupTitle, ',' ORDER BY c.SortOrder) FROM smart.sam_p10_CodeList c
           WHERE c.LookUpCategory = 'QualityArea' AND c.LookupNo::text = ANY (string_to_array(q.QualityAreas, ',')))::varchar,
         NULL::int, NULL::varchar, NULL::varchar
    FROM smart.sam_p10_Question q
   WHERE $1 = 'Search' AND q.Deleted = COALESCE($4, false) AND (COALESCE($4, false) OR q.CurrentStatus = COALESCE($3, 1))
     AND ($2 IS NULL OR q.Question ILIKE '%' || $2 || '%') ORDER BY q.QuestionNo) x
  UNION ALL
  SELECT * FROM (SELECT NULL::int, NULL::text, NULL::int, NULL::varchar, f.EvaluationFormNo, f.EvaluationName,
         (CASE WHEN f.Deleted THEN 'Deleted' WHEN f.CurrentStatus = 0 THEN 'Inactive' ELSE 'Active' END)::varchar
    FROM smart.sam_p10_EvaluationForm f JOIN smart.sam_p10_EvaluationQuestion e ON e.EvaluationFormNo = f.EvaluationFormNo
   WHERE $1 = 'Evaluation' AND e.QuestionNo = $5::text ORDER BY f.EvaluationFormNo) y
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_Question(QuestionNo int)
RETURNS TABLE ("QuestionNo" int, "Question" text, "Point" int, "QualityAreaNo" int, "MainQualityArea" varchar, "QualityArea" varchar, "Comments" varchar,
  "DateEffective" timestamp, "DateExpired" timestamp, "CurrentStatus" int, "CurrentStatusTitle" varchar, "Deleted" boolean, "IsUsed" int) LANGUAGE sql AS $$
  SELECT q.QuestionNo, q.Question, q.Point, q.QualityAreaNo, m.LookupTitle,
         (SELECT string_agg(c.LookupTitle, ',' ORDER BY c.SortOrder) FROM smart.sam_p10_CodeList c
           WHERE c.LookUpCategory = 'QualityArea' AND c.LookupNo::text = ANY (string_to_array(q.QualityAreas, ',')))::varchar,
         q.Comments, q.DateEffective, q.DateExpired, q.CurrentStatus, (CASE q.CurrentStatus WHEN 1 THEN 'Active' ELSE 'Inactive' END)::varchar, q.Deleted,
         (CASE WHEN EXISTS (SELECT 1 FROM smart.sam_p10_EvaluationQuestion e WHERE e.QuestionNo = q.QuestionNo::text) THEN 1 ELSE 0 END)
    FROM smart.sam_p10_Question q LEFT JOIN smart.sam_p10_CodeList m ON m.LookUpCategory = 'QualityArea' AND m.LookupNo = q.QualityAreaNo
   WHERE q.QuestionNo = $1
$$;
-- QualityArea2: the ticked quality areas' numbers, comma separated. A question in use is not deleted. Each save is recorded for
-- the question's History tab (sam_p10_Activity, TableName sam_p10_Question).
CREATE OR REPLACE FUNCTION smart.p10_Update_Question(Option varchar, QuestionNo int DEFAULT NULL, IsUsed int DEFAULT NULL, QualityArea varchar DEFAULT NULL,
  Question text DEFAULT NULL, Point int DEFAULT NULL, QualityAreaNo int DEFAULT NULL, QualityArea2 varchar DEFAULT NULL, Comments varchar DEFAULT NULL,
  DateEffective timestamp DEFAULT NULL, DateExpired timestamp DEFAULT NULL, CurrentStatus int DEFAULT NULL, Deleted boolean DEFAULT NULL, SamUserNo int DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE k int := QuestionNo;
BEGIN
  IF Option = 'Insert' THEN
    INSERT INTO smart.sam_p10_Question AS q (Question, Point, QualityAreaNo, QualityAreas, Comments, DateEffective, DateExpired, CurrentStatus, UpdatedByNo)
    VALUES (Question, Point, QualityAreaNo, QualityArea2, Comments, COALESCE(DateEffective, localtimestamp), DateExpired, COALESCE(CurrentStatus, 1), SamUserNo)
    RETURNING q.QuestionNo INTO k;
  ELSE
    UPDATE smart.sam_p10_Question q SET Question = p10_Update_Question.Question, Point = p10_Update_Question.Point,
      QualityAreaNo = p10_Update_Question.QualityAreaNo, QualityAreas = COALESCE(QualityArea2, q.QualityAreas), Comments = p10_Update_Question.Comments,
      DateEffective = p10_Update_Question.DateEffective, DateExpired = p10_Update_Question.DateExpired,
      CurrentStatus = COALESCE(p10_Update_Question.CurrentStatus, q.CurrentStatus),
      Deleted = CASE WHEN IsUsed = 1 THEN q.Deleted ELSE COALESCE(p10_Update_Question.Deleted, q.Deleted) END,
      UpdatedByNo = SamUserNo, UpdatedDate = localtimestamp
     WHERE q.QuestionNo = p10_Update_Question.QuestionNo;
  END IF;
  INSERT INTO smart.sam_p10_Activity (TableName, PrimaryKeyNo, UserNo, Activity, Comments)
  VALUES ('sam_p10_Question', k, SamUserNo, CASE WHEN Option = 'Insert' THEN 'Added' ELSE 'Updated' END, Question);
END $$;

-- ---------------------------------------------------------------- Sample setup (223)
INSERT INTO smart.sam_p10_CodeList (CodeListNo, LookUpCategory, LookupNo, LookupTitle, LookupCode, SortOrder, CurrentStatus, SystemCode) VALUES
  (11031, 'BuddyGroup', 11031, 'K Buddy North', '', 1, 1, 0), (11032, 'BuddyGroup', 11032, 'K Buddy South', '', 2, 1, 0),
  (11041, 'SampleGroup', 11041, 'K Random', '', 1, 1, 0), (11042, 'SampleGroup', 11042, 'K Targeted', '', 2, 1, 0),
  (11051, 'FeedSource', 11051, 'K Claims feed', '', 1, 1, 0), (11052, 'FeedSource', 11052, 'K Manual', '', 2, 1, 0),
  (11061, 'Frequency', 11061, 'K Daily', '', 1, 1, 0), (11062, 'Frequency', 11062, 'K Weekly', '', 2, 1, 0),
  (11071, 'YesNo', 1, 'Yes', 'Y', 1, 1, 1), (11072, 'YesNo', 0, 'No', 'N', 2, 1, 1),
  (11081, 'Platform', 11081, 'K Mainframe', '', 1, 1, 0), (11082, 'Platform', 11082, 'K Web', '', 2, 1, 0),
  (11091, 'ReportPeriod', 11091, 'K Monthly', '', 1, 1, 0), (11092, 'ReportPeriod', 11092, 'K Quarterly', '', 2, 1, 0)
ON CONFLICT DO NOTHING;

-- Routings (047): the path a case takes through the stages, by business area and audit type.
CREATE TABLE IF NOT EXISTS smart.sam_p10_Routing (RoutingNo serial PRIMARY KEY, RoutingName varchar(100), Description varchar(500), CurrentStatus int DEFAULT 1,
  Deleted boolean DEFAULT false, UpdatedByNo int, UpdatedDate timestamp DEFAULT localtimestamp);
INSERT INTO smart.sam_p10_Routing (RoutingNo, RoutingName, Description, CurrentStatus, Deleted) VALUES
  (11001, 'K Two owner reviews', 'Auditor, two business owner reviews, processor', 1, false), (11002, 'K Direct to processor', 'Auditor then processor', 1, false),
  (11003, 'K Retired routing', '', 0, false), (11004, 'K Removed routing', '', 1, true)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_p10_routing', 'routingno'), GREATEST(11999, (SELECT max(RoutingNo) FROM smart.sam_p10_Routing)));

-- Lists read by telririx.p10_DropDown that live in their own tables.
CREATE OR REPLACE VIEW smart.sam_p10_CodeListView AS
  SELECT 'EvaluationForm'::varchar AS LookUpCategory, f.EvaluationFormNo AS LookupNo, f.EvaluationName AS LookupTitle, f.CurrentStatus FROM smart.sam_p10_EvaluationForm f WHERE NOT COALESCE(f.Deleted, false)
  UNION ALL
  SELECT 'Routing', r.RoutingNo, r.RoutingName, r.CurrentStatus FROM smart.sam_p10_Routing r WHERE NOT r.Deleted;

CREATE TABLE IF NOT EXISTS smart.sam_p10_Sample (SampleNo serial PRIMARY KEY, SampleName varchar(100), BusinessAreaNo int, AuditTypeNo int, BuddyGroupNo int,
  SampleGroupNo int, EvaluationFormNo int, Comments varchar(500), DateEffective timestamp, DateExpired timestamp, FeedSourceNo int, FrequencyNo int,
  SelectionRule varchar(500), Reallocation int DEFAULT 0, SampleSize int, PlatformNo int, RoutingNo int, ReportPeriodNo int, CurrentStatus int DEFAULT 1,
  Deleted boolean DEFAULT false, UpdatedByNo int, UpdatedDate timestamp DEFAULT localtimestamp);
INSERT INTO smart.sam_p10_Sample VALUES
  (11001, 'K Claims daily 5%', 11001, 11041, 11031, 11041, 11001, 'Daily claims pull', '2026-01-01', '2026-12-31', 11051, 11061, 'Top 5 percent by amount', 0, 25, 11081, 11001, 11091, 1, false, 1, localtimestamp),
  (11002, 'K Payments weekly', 11002, 11042, 11032, 11042, 11001, '', '2026-01-01', '2026-12-31', 11052, 11062, 'All refunds', 1, 10, 11082, 11002, 11092, 1, false, 1, localtimestamp),
  (11003, 'K Retired sample', 11001, 11041, 11031, 11041, 11002, '', '2025-01-01', '2025-12-31', 11051, 11061, '', 0, 5, 11081, 11001, 11091, 0, false, 1, localtimestamp),
  (11004, 'K Removed sample', 11001, 11041, 11031, 11041, 11001, '', '2025-01-01', '2025-12-31', 11051, 11061, '', 0, 5, 11081, 11001, 11091, 1, true, 1, localtimestamp)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_p10_sample', 'sampleno'), GREATEST(11999, (SELECT max(SampleNo) FROM smart.sam_p10_Sample)));

CREATE OR REPLACE FUNCTION smart.p10_Search_Sample(BusinessAreaNo int, AuditTypeNo int, CurrentStatus int DEFAULT 1, Deleted boolean DEFAULT false)
RETURNS TABLE ("SampleNo" int, "SampleName" varchar, "BusinessArea" varchar, "AuditType" varchar, "SampleSize" int) LANGUAGE sql AS $$
  SELECT s.SampleNo, s.SampleName, COALESCE(ba.LookupTitle, ''), COALESCE(at.LookupTitle, ''), s.SampleSize
    FROM smart.sam_p10_Sample s
    LEFT JOIN smart.sam_p10_LookupCode ba ON ba.LookupCategory = 'BusinessArea' AND ba.LookupNo = s.BusinessAreaNo
    LEFT JOIN smart.sam_p10_LookupCode at ON at.LookupCategory = 'AuditType' AND at.LookupNo = s.AuditTypeNo
   WHERE (COALESCE($1, 0) = 0 OR s.BusinessAreaNo = $1) AND (COALESCE($2, 0) = 0 OR s.AuditTypeNo = $2)
     AND s.Deleted = COALESCE($4, false) AND (COALESCE($4, false) OR s.CurrentStatus = COALESCE($3, 1))
   ORDER BY s.SampleName
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_Sample(SampleNo int)
RETURNS TABLE ("SampleNo" int, "SampleName" varchar, "BusinessAreaNo" int, "BusinessArea" varchar, "AuditTypeNo" int, "AuditType" varchar,
  "BuddyGroupNo" int, "BuddyGroup" varchar, "SampleGroupNo" int, "SampleGroup" varchar, "EvaluationFormNo" int, "EvaluationForm" varchar,
  "Comments" varchar, "DateEffective" timestamp, "DateExpired" timestamp, "FeedSourceNo" int, "FeedSource" varchar, "FrequencyNo" int, "Frequency" varchar,
  "SelectionRule" varchar, "Reallocation" int, "ReallocationTitle" varchar, "SampleSize" int, "PlatformNo" int, "Platform" varchar, "RoutingNo" int, "Routing" varchar,
  "ReportPeriodNo" int, "ReportPeriod" varchar, "CurrentStatus" int, "CurrentStatusTitle" varchar, "Deleted" boolean) LANGUAGE sql AS $$
  SELECT s.SampleNo, s.SampleName, s.BusinessAreaNo, ba.LookupTitle, s.AuditTypeNo, at.LookupTitle,
         s.BuddyGroupNo, (SELECT c.LookupTitle FROM smart.sam_p10_CodeList c WHERE c.LookUpCategory = 'BuddyGroup' AND c.LookupNo = s.BuddyGroupNo),
         s.SampleGroupNo, (SELECT c.LookupTitle FROM smart.sam_p10_CodeList c WHERE c.LookUpCategory = 'SampleGroup' AND c.LookupNo = s.SampleGroupNo),
         s.EvaluationFormNo, (SELECT f.EvaluationName FROM smart.sam_p10_EvaluationForm f WHERE f.EvaluationFormNo = s.EvaluationFormNo),
         s.Comments, s.DateEffective, s.DateExpired,
         s.FeedSourceNo, (SELECT c.LookupTitle FROM smart.sam_p10_CodeList c WHERE c.LookUpCategory = 'FeedSource' AND c.LookupNo = s.FeedSourceNo),
         s.FrequencyNo, (SELECT c.LookupTitle FROM smart.sam_p10_CodeList c WHERE c.LookUpCategory = 'Frequency' AND c.LookupNo = s.FrequencyNo),
         s.SelectionRule, s.Reallocation, (CASE s.Reallocation WHEN 1 THEN 'Yes' ELSE 'No' END)::varchar, s.SampleSize,
         s.PlatformNo, (SELECT c.LookupTitle FROM smart.sam_p10_CodeList c WHERE c.LookUpCategory = 'Platform' AND c.LookupNo = s.PlatformNo),
         s.RoutingNo, (SELECT r.RoutingName FROM smart.sam_p10_Routing r WHERE r.RoutingNo = s.RoutingNo),
         s.ReportPeriodNo, (SELECT c.LookupTitle FROM smart.sam_p10_CodeList c WHERE c.LookUpCategory = 'ReportPeriod' AND c.LookupNo = s.ReportPeriodNo),
         s.CurrentStatus, (CASE s.CurrentStatus WHEN 1 THEN 'Active' ELSE 'Inactive' END)::varchar, s.Deleted
    FROM smart.sam_p10_Sample s
    LEFT JOIN smart.sam_p10_LookupCode ba ON ba.LookupCategory = 'BusinessArea' AND ba.LookupNo = s.BusinessAreaNo
    LEFT JOIN smart.sam_p10_LookupCode at ON at.LookupCategory = 'AuditType' AND at.LookupNo = s.AuditTypeNo
   WHERE s.SampleNo = $1
$$;
-- DeletedCount: how many samples are deleted (one row, one column); Insert / Update: the sample's fields, recorded for its History tab.
CREATE OR REPLACE FUNCTION smart.p10_Update_Sample(Option varchar, SampleNo int DEFAULT NULL, SampleName varchar DEFAULT NULL, BusinessAreaNo int DEFAULT NULL,
  AuditTypeNo int DEFAULT NULL, BuddyGroupNo int DEFAULT NULL, SampleGroupNo int DEFAULT NULL, EvaluationFormNo int DEFAULT NULL, Comments varchar DEFAULT NULL,
  DateEffective timestamp DEFAULT NULL, DateExpired timestamp DEFAULT NULL, FeedSourceNo int DEFAULT NULL, FrequencyNo int DEFAULT NULL,
  SelectionRule varchar DEFAULT NULL, Reallocation int DEFAULT NULL, SampleSize int DEFAULT NULL, PlatformNo int DEFAULT NULL, RoutingNo int DEFAULT NULL,
  ReportPeriodNo int DEFAULT NULL, CurrentStatus int DEFAULT NULL, Deleted boolean DEFAULT NULL, SamUserNo int DEFAULT NULL)
RETURNS TABLE ("DeletedCount" int) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE k int := SampleNo;
BEGIN
  IF Option = 'DeletedCount' THEN
    RETURN QUERY SELECT count(*)::int FROM smart.sam_p10_Sample s WHERE s.Deleted;
  ELSIF Option = 'Insert' THEN
    INSERT INTO smart.sam_p10_Sample AS s (SampleName, BusinessAreaNo, AuditTypeNo, BuddyGroupNo, SampleGroupNo, EvaluationFormNo, Comments, DateEffective, DateExpired,
      FeedSourceNo, FrequencyNo, SelectionRule, Reallocation, SampleSize, PlatformNo, RoutingNo, ReportPeriodNo, CurrentStatus, UpdatedByNo)
    VALUES (SampleName, BusinessAreaNo, AuditTypeNo, BuddyGroupNo, SampleGroupNo, EvaluationFormNo, Comments, DateEffective, DateExpired,
      FeedSourceNo, FrequencyNo, SelectionRule, COALESCE(Reallocation, 0), SampleSize, PlatformNo, RoutingNo, ReportPeriodNo, COALESCE(CurrentStatus, 1), SamUserNo)
    RETURNING s.SampleNo INTO k;
  ELSIF Option = 'Update' THEN
    UPDATE smart.sam_p10_Sample s SET SampleName = p10_Update_Sample.SampleName, BusinessAreaNo = p10_Update_Sample.BusinessAreaNo,
      AuditTypeNo = p10_Update_Sample.AuditTypeNo, BuddyGroupNo = p10_Update_Sample.BuddyGroupNo, SampleGroupNo = p10_Update_Sample.SampleGroupNo,
      EvaluationFormNo = p10_Update_Sample.EvaluationFormNo, Comments = p10_Update_Sample.Comments, DateEffective = p10_Update_Sample.DateEffective,
      DateExpired = p10_Update_Sample.DateExpired, FeedSourceNo = p10_Update_Sample.FeedSourceNo, FrequencyNo = p10_Update_Sample.FrequencyNo,
      SelectionRule = p10_Update_Sample.SelectionRule, Reallocation = COALESCE(p10_Update_Sample.Reallocation, s.Reallocation),
      SampleSize = p10_Update_Sample.SampleSize, PlatformNo = p10_Update_Sample.PlatformNo, RoutingNo = p10_Update_Sample.RoutingNo,
      ReportPeriodNo = p10_Update_Sample.ReportPeriodNo, CurrentStatus = COALESCE(p10_Update_Sample.CurrentStatus, s.CurrentStatus),
      Deleted = COALESCE(p10_Update_Sample.Deleted, s.Deleted), UpdatedByNo = SamUserNo, UpdatedDate = localtimestamp
     WHERE s.SampleNo = p10_Update_Sample.SampleNo;
  END IF;
  INSERT INTO smart.sam_p10_Activity (TableName, PrimaryKeyNo, UserNo, Activity, Comments)
  SELECT 'sam_p10_Sample', k, SamUserNo, CASE WHEN Option = 'Insert' THEN 'Added' ELSE 'Updated' END, SampleName WHERE Option IN ('Insert', 'Update');
END $$;

-- ---------------------------------------------------------------- rows the tests change (tests/SAM.Tests/KTests.cs)
INSERT INTO smart.sam_p10_DriverRootCause (DriverRootCauseNo, Indicator, Title, Description, Active) VALUES
  (11901, 'Root Cause', 'K Test cause to edit', 'Before', true) ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_p10_SOP (SOPNo, SOPName, CurrentStatus, Deleted) VALUES (11901, 'K Test SOP to edit', 1, false) ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_p10_Question (QuestionNo, Question, Point, QualityAreaNo, QualityAreas, Comments, DateEffective, CurrentStatus, Deleted) VALUES
  (11901, 'K Test question to edit', 1, 11021, '11021', '', '2026-01-01', 1, false) ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_p10_LookupCode (LookupKey, LookupCategory, LookupNo, LookupTitle, LookupCode, ParentNo) VALUES
  (11901, 'AuditType', 11901, 'K Test audit type', 'KTT', NULL), (11902, 'BusinessOwner', 11902, 'K Test owner', 'KTO', NULL),
  (11903, 'AuditType', 11903, 'K Owner QA', 'KOQ', NULL)
ON CONFLICT DO NOTHING;
-- A case in the business owner's first review, its error charged to J Finance (the root causes its Respond popup offers).
INSERT INTO smart.sam_p10_Instance (UniqueInstanceNo, AuditID, ProcessorID, AuditorNo, AuditDate, SOPName, StageNo, AccountNo, AuditTypeNo, BuddyGroupNo,
  TeamNo, EvaluationFormNo, StageDate) VALUES
  (11901, 'K-AUD-9', 'k11103', 1, date_trunc('month', localtimestamp), 'Payment posting', 2, 'ACC11901', 11903, 10021, 10021, 10001, localtimestamp)
ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_p10_Issue (UniqueIssueNo, UniqueInstanceNo, QuestionNo, Question, ErrorLevelNo, Comments, BusinessOwnerNo, TeamNo, SOPNo, SOPStep, LostPoints)
VALUES (11901, 11901, 'Q2', 'Was the amount posted correctly?', 1, 'K Posted late', 10052, 10062, 10002, '1', 10) ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_p10_Sample VALUES
  (11901, 'K Test sample to edit', 11001, 11901, 11031, 11041, 11001, '', '2026-01-01', '2026-12-31', 11051, 11061, '', 0, 7, 11081, 11001, 11091, 1, false, 1, localtimestamp)
ON CONFLICT DO NOTHING;

-- ---------------------------------------------------------------- Routing setup (047)
CREATE TABLE IF NOT EXISTS smart.sam_p10_RoutingGuide (RoutingGuideNo serial PRIMARY KEY, RoutingNo int, RoutingRule varchar(100), FromStageNo int, ToStageNo int,
  Description varchar(500), SortOrder int DEFAULT 0, CurrentStatus int DEFAULT 1, Deleted boolean DEFAULT false, UpdatedByNo int, UpdatedDate timestamp DEFAULT localtimestamp);
INSERT INTO smart.sam_p10_RoutingGuide (RoutingGuideNo, RoutingNo, RoutingRule, FromStageNo, ToStageNo, Description, SortOrder, CurrentStatus, Deleted) VALUES
  (11001, 11001, 'K Error found', 0, 2, 'To the first owner review', 1, 1, false), (11002, 11001, 'K Owner disagrees', 2, 6, 'To the second owner review', 2, 1, false),
  (11003, 11001, 'K Old rule', 6, 10, '', 3, 1, true), (11004, 11002, 'K Error found', 0, 10, 'Straight to the processor', 1, 1, false)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_p10_routingguide', 'routingguideno'), GREATEST(11999, (SELECT max(RoutingGuideNo) FROM smart.sam_p10_RoutingGuide)));
CREATE TABLE IF NOT EXISTS smart.sam_p10_RoutingArea (BusinessAreaNo int, AuditTypeNo int, RoutingNo int, PRIMARY KEY (BusinessAreaNo, AuditTypeNo));
INSERT INTO smart.sam_p10_RoutingArea VALUES (11001, 11041, 11001) ON CONFLICT DO NOTHING;

-- Lookup: the routings for a drop-down (0 first); DeletedCount: how many are deleted; Search: the routings of the status (or the deleted ones).
CREATE OR REPLACE FUNCTION smart.p10_List_Routing(Option varchar, CurrentStatus int DEFAULT 1, Deleted boolean DEFAULT false)
RETURNS TABLE ("LookupNo" int, "LookupTitle" varchar, "RoutingNo" int, "RoutingName" varchar, "Description" varchar) LANGUAGE sql AS $$
  SELECT (SELECT count(*) FROM smart.sam_p10_Routing r WHERE r.Deleted)::int, NULL::varchar, NULL::int, NULL::varchar, NULL::varchar WHERE $1 = 'DeletedCount'
  UNION ALL SELECT 0, '-- Select --', NULL, NULL, NULL WHERE $1 = 'Lookup'
  UNION ALL SELECT * FROM (SELECT r.RoutingNo, r.RoutingName, NULL::int, NULL::varchar, NULL::varchar FROM smart.sam_p10_Routing r
     WHERE $1 = 'Lookup' AND NOT r.Deleted AND r.CurrentStatus = 1 ORDER BY r.RoutingName) a
  UNION ALL SELECT * FROM (SELECT NULL::int, NULL::varchar, r.RoutingNo, r.RoutingName, r.Description FROM smart.sam_p10_Routing r
     WHERE $1 = 'Search' AND r.Deleted = COALESCE($3, false) AND (COALESCE($3, false) OR r.CurrentStatus = COALESCE($2, 1)) ORDER BY r.RoutingName) b
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_Routing(RoutingNo int)
RETURNS TABLE ("RoutingNo" int, "RoutingName" varchar, "Description" varchar, "CurrentStatus" int, "CurrentStatusTitle" varchar, "Deleted" boolean) LANGUAGE sql AS $$
  SELECT r.RoutingNo, r.RoutingName, r.Description, r.CurrentStatus, (CASE r.CurrentStatus WHEN 1 THEN 'Active' ELSE 'Inactive' END)::varchar, r.Deleted
    FROM smart.sam_p10_Routing r WHERE r.RoutingNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.p10_Update_Routing(Option varchar, RoutingNo int DEFAULT NULL, RoutingName varchar DEFAULT NULL, Description varchar DEFAULT NULL,
  CurrentStatus int DEFAULT NULL, Deleted boolean DEFAULT NULL, SamUserNo int DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  IF Option = 'Insert' THEN
    INSERT INTO smart.sam_p10_Routing (RoutingName, Description, CurrentStatus, UpdatedByNo) VALUES (RoutingName, Description, COALESCE(CurrentStatus, 1), SamUserNo);
  ELSIF Option = 'Delete' THEN
    UPDATE smart.sam_p10_Routing r SET Deleted = true, UpdatedByNo = SamUserNo, UpdatedDate = localtimestamp WHERE r.RoutingNo = p10_Update_Routing.RoutingNo;
  ELSE
    UPDATE smart.sam_p10_Routing r SET RoutingName = p10_Update_Routing.RoutingName, Description = p10_Update_Routing.Description,
      CurrentStatus = COALESCE(p10_Update_Routing.CurrentStatus, r.CurrentStatus), Deleted = COALESCE(p10_Update_Routing.Deleted, r.Deleted),
      UpdatedByNo = SamUserNo, UpdatedDate = localtimestamp WHERE r.RoutingNo = p10_Update_Routing.RoutingNo;
  END IF;
END $$;
CREATE OR REPLACE FUNCTION smart.p10_List_RoutingGuide(RoutingNo int, CurrentStatus int DEFAULT 1, Deleted boolean DEFAULT false)
RETURNS TABLE ("RoutingGuideNo" int, "RoutingRule" varchar, "FromStage" varchar, "ToStage" varchar) LANGUAGE sql AS $$
  SELECT g.RoutingGuideNo, g.RoutingRule, COALESCE(f.StageName, g.FromStageNo::varchar), COALESCE(t.StageName, g.ToStageNo::varchar)
    FROM smart.sam_p10_RoutingGuide g LEFT JOIN smart.sam_p10_Stage f ON f.StageNo = g.FromStageNo LEFT JOIN smart.sam_p10_Stage t ON t.StageNo = g.ToStageNo
   WHERE g.RoutingNo = $1 AND g.Deleted = COALESCE($3, false) AND (COALESCE($3, false) OR g.CurrentStatus = COALESCE($2, 1))
   ORDER BY g.SortOrder, g.RoutingGuideNo
$$;
CREATE OR REPLACE FUNCTION smart.p10_Get_RoutingGuide(RoutingGuideNo int)
RETURNS TABLE ("RoutingGuideNo" int, "RoutingRule" varchar, "FromStageNo" int, "ToStageNo" int, "Description" varchar, "SortOrder" int, "CurrentStatus" int, "Deleted" boolean)
LANGUAGE sql AS $$
  SELECT g.RoutingGuideNo, g.RoutingRule, g.FromStageNo, g.ToStageNo, g.Description, g.SortOrder, g.CurrentStatus, g.Deleted
    FROM smart.sam_p10_RoutingGuide g WHERE g.RoutingGuideNo = $1
$$;
-- DeletedCount: how many rules of the routing are deleted (one row, one column); Insert / Update / Delete: a rule.
CREATE OR REPLACE FUNCTION smart.p10_Update_RoutingGuide(Option varchar, RoutingNo int DEFAULT NULL, RoutingGuideNo int DEFAULT NULL, RoutingRule varchar DEFAULT NULL,
  FromStageNo int DEFAULT NULL, ToStageNo int DEFAULT NULL, Description varchar DEFAULT NULL, SortOrder int DEFAULT NULL, CurrentStatus int DEFAULT NULL,
  Deleted boolean DEFAULT NULL, SamUserNo int DEFAULT NULL)
RETURNS TABLE ("DeletedCount" int) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  IF Option = 'DeletedCount' THEN
    RETURN QUERY SELECT count(*)::int FROM smart.sam_p10_RoutingGuide g WHERE g.RoutingNo = p10_Update_RoutingGuide.RoutingNo AND g.Deleted;
  ELSIF Option = 'Insert' THEN
    INSERT INTO smart.sam_p10_RoutingGuide (RoutingNo, RoutingRule, FromStageNo, ToStageNo, Description, SortOrder, CurrentStatus, UpdatedByNo)
    VALUES (RoutingNo, RoutingRule, FromStageNo, ToStageNo, Description, COALESCE(SortOrder, 0), COALESCE(CurrentStatus, 1), SamUserNo);
  ELSIF Option = 'Delete' THEN
    UPDATE smart.sam_p10_RoutingGuide g SET Deleted = true, UpdatedByNo = SamUserNo WHERE g.RoutingGuideNo = p10_Update_RoutingGuide.RoutingGuideNo;
  ELSE
    UPDATE smart.sam_p10_RoutingGuide g SET RoutingRule = p10_Update_RoutingGuide.RoutingRule, FromStageNo = p10_Update_RoutingGuide.FromStageNo,
      ToStageNo = p10_Update_RoutingGuide.ToStageNo, Description = p10_Update_RoutingGuide.Description, SortOrder = COALESCE(p10_Update_RoutingGuide.SortOrder, g.SortOrder),
      CurrentStatus = COALESCE(p10_Update_RoutingGuide.CurrentStatus, g.CurrentStatus), Deleted = COALESCE(p10_Update_RoutingGuide.Deleted, g.Deleted),
      UpdatedByNo = SamUserNo, UpdatedDate = localtimestamp WHERE g.RoutingGuideNo = p10_Update_RoutingGuide.RoutingGuideNo;
  END IF;
END $$;
-- RoutingNo: the routing of a business area and audit type; SaveRoutingNo: sets it (0 takes it off); List: every area's routing.
CREATE OR REPLACE FUNCTION smart.p10_Get_RoutingNo(Option varchar, BusinessAreaNo int DEFAULT NULL, AuditTypeNo int DEFAULT NULL, RoutingNo int DEFAULT NULL)
RETURNS TABLE ("RoutingNo" int, "BusinessAreaNo" int, "AuditTypeNo" int, "BusinessArea" varchar, "AuditType" varchar, "RoutingName" varchar) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  IF Option = 'SaveRoutingNo' THEN
    DELETE FROM smart.sam_p10_RoutingArea a WHERE a.BusinessAreaNo = p10_Get_RoutingNo.BusinessAreaNo AND a.AuditTypeNo = p10_Get_RoutingNo.AuditTypeNo;
    IF COALESCE(RoutingNo, 0) <> 0 THEN
      INSERT INTO smart.sam_p10_RoutingArea VALUES (BusinessAreaNo, AuditTypeNo, RoutingNo);
    END IF;
    RETURN;
  END IF;
  RETURN QUERY SELECT a.RoutingNo, a.BusinessAreaNo, a.AuditTypeNo, ba.LookupTitle, at.LookupTitle, r.RoutingName
    FROM smart.sam_p10_RoutingArea a JOIN smart.sam_p10_Routing r ON r.RoutingNo = a.RoutingNo
    LEFT JOIN smart.sam_p10_LookupCode ba ON ba.LookupCategory = 'BusinessArea' AND ba.LookupNo = a.BusinessAreaNo
    LEFT JOIN smart.sam_p10_LookupCode at ON at.LookupCategory = 'AuditType' AND at.LookupNo = a.AuditTypeNo
   WHERE Option = 'List' OR (a.BusinessAreaNo = p10_Get_RoutingNo.BusinessAreaNo AND a.AuditTypeNo = p10_Get_RoutingNo.AuditTypeNo)
   ORDER BY 4, 5;
END $$;

-- ---------------------------------------------------------------- Evaluation setup (117)
ALTER TABLE smart.sam_p10_EvaluationForm ADD COLUMN IF NOT EXISTS Comments varchar(500);
ALTER TABLE smart.sam_p10_EvaluationForm ADD COLUMN IF NOT EXISTS DateEffective timestamp;
ALTER TABLE smart.sam_p10_EvaluationForm ADD COLUMN IF NOT EXISTS DateExpired timestamp;
ALTER TABLE smart.sam_p10_EvaluationQuestion ADD COLUMN IF NOT EXISTS Removed boolean DEFAULT false;
UPDATE smart.sam_p10_EvaluationForm SET DateEffective = '2026-01-01', Comments = '' WHERE EvaluationFormNo BETWEEN 11000 AND 11999 AND DateEffective IS NULL;
INSERT INTO smart.sam_p10_EvaluationForm (EvaluationFormNo, EvaluationName, CurrentStatus, Deleted, DateEffective, Comments) VALUES
  (11901, 'K Test evaluation to edit', 1, false, '2026-01-01', '') ON CONFLICT DO NOTHING;

-- Search: forms of the status (or the deleted ones) with their question count; Get: one form; DeletedCount; Insert / Update (recorded
-- for the form's History tab).
CREATE OR REPLACE FUNCTION smart.p10_Update_EvaluationForm(Option varchar, EvaluationFormNo int DEFAULT NULL, CurrentStatus int DEFAULT NULL, Deleted boolean DEFAULT NULL,
  EvaluationName varchar DEFAULT NULL, Comments varchar DEFAULT NULL, DateEffective timestamp DEFAULT NULL, DateExpired timestamp DEFAULT NULL,
  IsUsed int DEFAULT NULL, SamUserNo int DEFAULT NULL)
RETURNS TABLE ("EvaluationFormNo" int, "EvaluationName" varchar, "QuestionCount" int, "Comments" varchar, "DateEffective" timestamp, "DateExpired" timestamp,
  "CurrentStatus" int, "CurrentStatusTitle" varchar, "Deleted" boolean, "IsUsed" int) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE k int := EvaluationFormNo;
BEGIN
  IF Option = 'DeletedCount' THEN
    RETURN QUERY SELECT (SELECT count(*) FROM smart.sam_p10_EvaluationForm f WHERE f.Deleted)::int, NULL::varchar, NULL::int, NULL::varchar, NULL::timestamp,
      NULL::timestamp, NULL::int, NULL::varchar, NULL::boolean, NULL::int;
  ELSIF Option IN ('Search', 'Get') THEN
    RETURN QUERY SELECT f.EvaluationFormNo, f.EvaluationName,
        (SELECT count(*) FROM smart.sam_p10_EvaluationQuestion q WHERE q.EvaluationFormNo = f.EvaluationFormNo AND NOT COALESCE(q.Removed, false))::int,
        f.Comments, f.DateEffective, f.DateExpired, f.CurrentStatus, (CASE f.CurrentStatus WHEN 1 THEN 'Active' ELSE 'Inactive' END)::varchar, f.Deleted,
        (CASE WHEN EXISTS (SELECT 1 FROM smart.sam_p10_Sample s WHERE s.EvaluationFormNo = f.EvaluationFormNo AND NOT s.Deleted) THEN 1 ELSE 0 END)
      FROM smart.sam_p10_EvaluationForm f
     WHERE (Option = 'Get' AND f.EvaluationFormNo = p10_Update_EvaluationForm.EvaluationFormNo)
        OR (Option = 'Search' AND COALESCE(f.Deleted, false) = COALESCE(p10_Update_EvaluationForm.Deleted, false)
            AND (COALESCE(p10_Update_EvaluationForm.Deleted, false) OR COALESCE(f.CurrentStatus, 1) = COALESCE(p10_Update_EvaluationForm.CurrentStatus, 1)))
     ORDER BY f.EvaluationName;
  ELSIF Option = 'Insert' THEN
    INSERT INTO smart.sam_p10_EvaluationForm AS f (EvaluationName, Comments, DateEffective, DateExpired, CurrentStatus, UpdatedByNo)
    VALUES (EvaluationName, Comments, COALESCE(DateEffective, localtimestamp), DateExpired, COALESCE(CurrentStatus, 1), SamUserNo)
    RETURNING f.EvaluationFormNo INTO k;
  ELSIF Option = 'Update' THEN
    UPDATE smart.sam_p10_EvaluationForm f SET EvaluationName = p10_Update_EvaluationForm.EvaluationName, Comments = p10_Update_EvaluationForm.Comments,
      DateEffective = p10_Update_EvaluationForm.DateEffective, DateExpired = p10_Update_EvaluationForm.DateExpired,
      CurrentStatus = COALESCE(p10_Update_EvaluationForm.CurrentStatus, f.CurrentStatus),
      Deleted = CASE WHEN IsUsed = 1 THEN f.Deleted ELSE COALESCE(p10_Update_EvaluationForm.Deleted, f.Deleted) END,
      UpdatedByNo = SamUserNo, UpdatedDate = localtimestamp WHERE f.EvaluationFormNo = p10_Update_EvaluationForm.EvaluationFormNo;
  END IF;
  INSERT INTO smart.sam_p10_Activity (TableName, PrimaryKeyNo, UserNo, Activity, Comments)
  SELECT 'sam_p10_EvaluationForm', k, SamUserNo, CASE WHEN Option = 'Insert' THEN 'Added' ELSE 'Updated' END, EvaluationName WHERE Option IN ('Insert', 'Update');
END $$;
-- List: the form's questions (or its removed ones); Search: questions not on the form; AddQuestion / RemoveQuestion / ReinstateQuestion / ChangeSortOrder.
CREATE OR REPLACE FUNCTION smart.p10_List_EvaluationQuestion(Option varchar, EvaluationFormNo int DEFAULT NULL, QuestionNo int DEFAULT NULL, SortOrder int DEFAULT NULL,
  Removed boolean DEFAULT false, Search varchar DEFAULT NULL)
RETURNS TABLE ("QuestionNo" int, "Question" text, "Points" int, "Status" varchar, "Removed" varchar, "SortOrder" int) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE n int;
BEGIN
  IF Option = 'List' THEN
    RETURN QUERY SELECT q.QuestionNo, q.Question, q.Point, (CASE q.CurrentStatus WHEN 1 THEN 'Active' ELSE 'Inactive' END)::varchar,
        (CASE WHEN COALESCE(e.Removed, false) THEN 'Yes' ELSE 'No' END)::varchar, e.SortOrder
      FROM smart.sam_p10_EvaluationQuestion e JOIN smart.sam_p10_Question q ON q.QuestionNo::text = e.QuestionNo
     WHERE e.EvaluationFormNo = p10_List_EvaluationQuestion.EvaluationFormNo AND COALESCE(e.Removed, false) = COALESCE(p10_List_EvaluationQuestion.Removed, false)
     ORDER BY e.SortOrder, q.QuestionNo;
  ELSIF Option = 'Search' THEN
    RETURN QUERY SELECT q.QuestionNo, q.Question, q.Point, NULL::varchar, NULL::varchar, NULL::int FROM smart.sam_p10_Question q
     WHERE NOT q.Deleted AND q.CurrentStatus = 1 AND (Search IS NULL OR q.Question ILIKE '%' || Search || '%')
       AND NOT EXISTS (SELECT 1 FROM smart.sam_p10_EvaluationQuestion e WHERE e.EvaluationFormNo = p10_List_EvaluationQuestion.EvaluationFormNo AND e.QuestionNo = q.QuestionNo::text)
     ORDER BY q.QuestionNo;
  ELSIF Option = 'AddQuestion' THEN
    SELECT COALESCE(max(e.SortOrder), 0) + 1 INTO n FROM smart.sam_p10_EvaluationQuestion e WHERE e.EvaluationFormNo = p10_List_EvaluationQuestion.EvaluationFormNo;
    INSERT INTO smart.sam_p10_EvaluationQuestion (EvaluationFormNo, QuestionNo, Question, Points, SortOrder, Removed)
    SELECT EvaluationFormNo, q.QuestionNo::text, q.Question, q.Point, n, false FROM smart.sam_p10_Question q WHERE q.QuestionNo = p10_List_EvaluationQuestion.QuestionNo;
  ELSIF Option IN ('RemoveQuestion', 'ReinstateQuestion') THEN
    UPDATE smart.sam_p10_EvaluationQuestion e SET Removed = (Option = 'RemoveQuestion')
     WHERE e.EvaluationFormNo = p10_List_EvaluationQuestion.EvaluationFormNo AND e.QuestionNo = p10_List_EvaluationQuestion.QuestionNo::text;
  ELSIF Option = 'ChangeSortOrder' THEN
    UPDATE smart.sam_p10_EvaluationQuestion e SET SortOrder = p10_List_EvaluationQuestion.SortOrder
     WHERE e.EvaluationFormNo = p10_List_EvaluationQuestion.EvaluationFormNo AND e.QuestionNo = p10_List_EvaluationQuestion.QuestionNo::text;
  END IF;
END $$;

-- ---------------------------------------------------------------- Team setup (214)
INSERT INTO smart.sam_p10_LookupCode (LookupKey, LookupCategory, LookupNo, LookupTitle, LookupCode, ParentNo) VALUES
  (11111, 'TeamClassification', 1, 'Quality', 'QA', NULL), (11112, 'TeamClassification', 2, 'Business Owner', 'BO', NULL),
  (11113, 'TeamClassification', 3, 'Lead', 'LD', NULL),
  (11121, 'RoleType', 1, 'Auditor', 'AUD', NULL), (11122, 'RoleType', 2, 'Supervisor', 'SUP', NULL),
  (11123, 'RoleType', 3, 'QA Manager', 'QAM', NULL), (11124, 'RoleType', 4, 'Team Lead', 'TL', NULL)
ON CONFLICT DO NOTHING;
CREATE TABLE IF NOT EXISTS smart.sam_p10_Team (TeamNo serial PRIMARY KEY, TeamName varchar(100), Description varchar(500), TeamClassificationNo int,
  BusinessOwnerNo int DEFAULT 0, CurrentStatus int DEFAULT 1, Deleted boolean DEFAULT false, UpdatedByNo int, UpdatedDate timestamp DEFAULT localtimestamp);
INSERT INTO smart.sam_p10_Team (TeamNo, TeamName, Description, TeamClassificationNo, BusinessOwnerNo, CurrentStatus, Deleted) VALUES
  (11001, 'K Quality North', 'Claims auditors', 1, 0, 1, false), (11002, 'K Owner Ops Team', 'Operations owners', 2, 11011, 1, false),
  (11003, 'K Old Quality', '', 1, 0, 0, false), (11004, 'K Removed Team', '', 1, 0, 1, true), (11901, 'K Test team', 'Team the tests change', 1, 0, 1, false),
  (10021, 'J Quality Team A', '', 1, 0, 1, false), (10022, 'J Quality Team B', '', 1, 0, 1, false), (10081, 'J SME Claims', '', 1, 0, 1, false),
  (10061, 'J Intake Team', '', 2, 10051, 1, false), (10062, 'J Posting Team', '', 2, 10052, 1, false),
  (11021, 'K Team North', '', 2, 11011, 1, false), (11022, 'K Team South', '', 2, 11011, 1, false)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_p10_team', 'teamno'), GREATEST(11999, (SELECT max(TeamNo) FROM smart.sam_p10_Team)));
CREATE TABLE IF NOT EXISTS smart.sam_p10_TeamMember (UniqueNo serial PRIMARY KEY, TeamNo int, UserNo int, RoleTypeNo int, IsSME boolean DEFAULT false,
  DateEffective timestamp, DateExpired timestamp, Deleted boolean DEFAULT false, UpdatedByNo int);
INSERT INTO smart.sam_p10_TeamMember (UniqueNo, TeamNo, UserNo, RoleTypeNo, IsSME, DateEffective, Deleted) VALUES
  (11001, 11001, 11102, 1, false, '2026-01-01', false), (11002, 11001, 1, 2, true, '2026-01-01', false), (11003, 11002, 11101, 1, false, '2026-01-01', false),
  (10001, 10021, 1, 1, false, '2026-01-01', false), (10002, 10022, 10001, 1, false, '2026-01-01', false), (10003, 10062, 1, 1, false, '2026-01-01', false),
  (10004, 10081, 1, 2, true, '2026-01-01', false), (11004, 11021, 11101, 1, false, '2026-01-01', false), (11005, 11022, 11101, 1, false, '2026-01-01', false)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_p10_teammember', 'uniqueno'), GREATEST(11999, (SELECT max(UniqueNo) FROM smart.sam_p10_TeamMember)));

-- Every p10 lookup list (p10_List_LookupCode and the workflow's lists): the code rows of sam_p10_LookupCode, and what the setup
-- screens keep in their own tables - the active drivers and root causes (Driver & Root Cause Setup), and of the active teams
-- (Team Setup) the quality teams (QualityTeam) and business owners' teams (Team, ParentNo: the business owner), the teams with an
-- SME (SMETeam), and their active members (ParentNo: the team): a quality team's auditors (Auditor), a business owner team's
-- members (BO), the SMEs (SME).
CREATE OR REPLACE VIEW smart.sam_p10_LookupList AS
  WITH t AS (SELECT * FROM smart.sam_p10_Team t WHERE NOT t.Deleted AND t.CurrentStatus = 1),
  m AS (SELECT m.TeamNo, m.UserNo, m.RoleTypeNo, m.IsSME, t.TeamName, t.TeamClassificationNo, (u.FirstName || ' ' || u.LastName)::varchar AS UserName
          FROM smart.sam_p10_TeamMember m JOIN t ON t.TeamNo = m.TeamNo JOIN smart.sam_Master_UserList u ON u.UserNo = m.UserNo
         WHERE NOT m.Deleted AND COALESCE(m.DateEffective <= localtimestamp, true) AND COALESCE(m.DateExpired >= localtimestamp, true))
  SELECT l.LookupCategory, l.LookupNo, l.LookupTitle, l.LookupCode, l.ParentNo FROM smart.sam_p10_LookupCode l
  UNION ALL
  SELECT (CASE d.Indicator WHEN 'Driver' THEN 'Driver' ELSE 'RootCause' END)::varchar, d.DriverRootCauseNo, d.Title, ''::varchar, NULL::int
    FROM smart.sam_p10_DriverRootCause d WHERE d.Active
  UNION ALL
  SELECT (CASE t.TeamClassificationNo WHEN 1 THEN 'QualityTeam' ELSE 'Team' END)::varchar, t.TeamNo, t.TeamName, '', NULLIF(t.BusinessOwnerNo, 0)
    FROM t WHERE t.TeamClassificationNo IN (1, 2)
  UNION ALL
  SELECT DISTINCT 'SMETeam', m.TeamNo, m.TeamName, ''::varchar, NULL::int FROM m WHERE m.IsSME
  UNION ALL
  SELECT c.category, m.UserNo, m.UserName, '', m.TeamNo FROM m
   CROSS JOIN LATERAL (VALUES ('Auditor'::varchar, m.TeamClassificationNo = 1 AND m.RoleTypeNo = 1), ('BO', m.TeamClassificationNo = 2), ('SME', m.IsSME)) c (category, yes)
   WHERE c.yes;
ALTER TABLE smart.sam_p10_Sample ADD COLUMN IF NOT EXISTS TeamNo int;
UPDATE smart.sam_p10_Sample SET TeamNo = 11001 WHERE SampleNo IN (11001, 11002) AND TeamNo IS NULL;

-- Search: teams of the classification (and business owner) of the status, or the deleted ones; DeletedCount; Sample: the team's samples.
CREATE OR REPLACE FUNCTION smart.p10_Search_Team(Option varchar, TeamClassificationNo int DEFAULT NULL, BusinessOwnerNo int DEFAULT NULL, CurrentStatus int DEFAULT 1,
  Deleted boolean DEFAULT false, TeamNo int DEFAULT NULL)
RETURNS TABLE ("TeamNo" int, "TeamName" varchar, "MemberCount" int, "SampleNo" int, "SampleName" varchar, "SampleSize" int) LANGUAGE sql AS $$
  SELECT (SELECT count(*) FROM smart.sam_p10_Team t WHERE t.Deleted)::int, NULL::varchar, NULL::int, NULL::int, NULL::varchar, NULL::int WHERE $1 = 'DeletedCount'
  UNION ALL
  SELECT * FROM (SELECT t.TeamNo, t.TeamName, (SELECT count(*) FROM smart.sam_p10_TeamMember m WHERE m.TeamNo = t.TeamNo AND NOT m.Deleted)::int,
         NULL::int, NULL::varchar, NULL::int
    FROM smart.sam_p10_Team t
   WHERE $1 = 'Search' AND (COALESCE($2, 0) = 0 OR t.TeamClassificationNo = $2) AND (COALESCE($3, 0) = 0 OR t.BusinessOwnerNo = $3)
     AND t.Deleted = COALESCE($5, false) AND (COALESCE($5, false) OR t.CurrentStatus = COALESCE($4, 1)) ORDER BY t.TeamName) a
  UNION ALL
  SELECT * FROM (SELECT NULL::int, NULL::varchar, NULL::int, s.SampleNo, s.SampleName, s.SampleSize FROM smart.sam_p10_Sample s
   WHERE $1 = 'Sample' AND s.TeamNo = $6 AND NOT s.Deleted ORDER BY s.SampleName) b
$$;
CREATE OR REPLACE FUNCTION smart.p10_Update_Team(Option varchar, TeamNo int DEFAULT NULL, TeamName varchar DEFAULT NULL, Description varchar DEFAULT NULL,
  CurrentStatus int DEFAULT NULL, Deleted boolean DEFAULT NULL, IsUsed int DEFAULT NULL, TeamClassificationNo int DEFAULT NULL, BusinessOwnerNo int DEFAULT NULL,
  SamUserNo int DEFAULT NULL)
RETURNS TABLE ("TeamNo" int, "TeamName" varchar, "Description" varchar, "CurrentStatus" int, "CurrentStatusTitle" varchar, "Deleted" boolean, "IsUsed" int)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  IF Option = 'Get' THEN
    RETURN QUERY SELECT t.TeamNo, t.TeamName, t.Description, t.CurrentStatus, (CASE t.CurrentStatus WHEN 1 THEN 'Active' ELSE 'Inactive' END)::varchar, t.Deleted,
      (CASE WHEN EXISTS (SELECT 1 FROM smart.sam_p10_TeamMember m WHERE m.TeamNo = t.TeamNo AND NOT m.Deleted) THEN 1 ELSE 0 END)
      FROM smart.sam_p10_Team t WHERE t.TeamNo = p10_Update_Team.TeamNo;
  ELSIF Option = 'Insert' THEN
    INSERT INTO smart.sam_p10_Team (TeamName, Description, TeamClassificationNo, BusinessOwnerNo, CurrentStatus, UpdatedByNo)
    VALUES (TeamName, Description, TeamClassificationNo, COALESCE(BusinessOwnerNo, 0), COALESCE(CurrentStatus, 1), SamUserNo);
  ELSIF Option = 'Delete' THEN
    UPDATE smart.sam_p10_Team t SET Deleted = true, UpdatedByNo = SamUserNo WHERE t.TeamNo = p10_Update_Team.TeamNo;
  ELSIF Option = 'Update' THEN
    UPDATE smart.sam_p10_Team t SET TeamName = p10_Update_Team.TeamName, Description = p10_Update_Team.Description,
      CurrentStatus = COALESCE(p10_Update_Team.CurrentStatus, t.CurrentStatus),
      Deleted = CASE WHEN IsUsed = 1 THEN t.Deleted ELSE COALESCE(p10_Update_Team.Deleted, t.Deleted) END,
      UpdatedByNo = SamUserNo, UpdatedDate = localtimestamp WHERE t.TeamNo = p10_Update_Team.TeamNo;
  END IF;
END $$;
-- List: the team's members (or its removed ones); Get: one member; Search: users not in the team; DeletedCount;
-- Insert: a user joins with a role from a date; Update: role, SME and dates; Remove: takes a member off, or puts a removed one back.
CREATE OR REPLACE FUNCTION smart.p10_List_Member(Option varchar, TeamNo int DEFAULT NULL, UniqueNo int DEFAULT NULL, UserNo int DEFAULT NULL, RoleTypeNo int DEFAULT NULL,
  DateEffective timestamp DEFAULT NULL, DateExpired timestamp DEFAULT NULL, IsSME boolean DEFAULT NULL, Deleted boolean DEFAULT false, Search varchar DEFAULT NULL,
  SamUserNo int DEFAULT NULL)
RETURNS TABLE ("UniqueNo" int, "TeamNo" int, "UserNo" int, "FullName" varchar, "NTID" varchar, "RoleTypeNo" int, "RoleType" varchar, "IsSME" boolean, "SME" varchar,
  "DateEffective" timestamp, "DateExpired" timestamp, "Status" varchar) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  IF Option = 'DeletedCount' THEN
    RETURN QUERY SELECT (SELECT count(*) FROM smart.sam_p10_TeamMember m WHERE m.TeamNo = p10_List_Member.TeamNo AND m.Deleted)::int, NULL::int, NULL::int, NULL::varchar,
      NULL::varchar, NULL::int, NULL::varchar, NULL::boolean, NULL::varchar, NULL::timestamp, NULL::timestamp, NULL::varchar;
  ELSIF Option IN ('List', 'Get') THEN
    RETURN QUERY SELECT m.UniqueNo, m.TeamNo, m.UserNo, (u.FirstName || ' ' || u.LastName)::varchar, u.NTID, m.RoleTypeNo, r.LookupTitle, m.IsSME,
        (CASE WHEN m.IsSME THEN 'Yes' ELSE 'No' END)::varchar, m.DateEffective, m.DateExpired,
        (CASE WHEN m.Deleted THEN 'Deleted' WHEN m.DateEffective > localtimestamp THEN 'Future' WHEN m.DateExpired < localtimestamp THEN 'Inactive' ELSE 'Active' END)::varchar
      FROM smart.sam_p10_TeamMember m JOIN smart.sam_Master_UserList u ON u.UserNo = m.UserNo
      LEFT JOIN smart.sam_p10_LookupCode r ON r.LookupCategory = 'RoleType' AND r.LookupNo = m.RoleTypeNo
     WHERE (Option = 'Get' AND m.UniqueNo = p10_List_Member.UniqueNo)
        OR (Option = 'List' AND m.TeamNo = p10_List_Member.TeamNo AND m.Deleted = COALESCE(p10_List_Member.Deleted, false))
     ORDER BY 4;
  ELSIF Option = 'Search' THEN
    RETURN QUERY SELECT NULL::int, NULL::int, u.UserNo, (u.FirstName || ' ' || u.LastName)::varchar, u.NTID, NULL::int, NULL::varchar, NULL::boolean, NULL::varchar,
        NULL::timestamp, NULL::timestamp, NULL::varchar
      FROM smart.sam_Master_UserList u
     WHERE u.Status = 1 AND (Search IS NULL OR u.FirstName || ' ' || u.LastName ILIKE '%' || Search || '%' OR u.NTID ILIKE '%' || Search || '%')
       AND NOT EXISTS (SELECT 1 FROM smart.sam_p10_TeamMember m WHERE m.TeamNo = p10_List_Member.TeamNo AND m.UserNo = u.UserNo AND NOT m.Deleted)
     ORDER BY 4 LIMIT 50;
  ELSIF Option = 'Insert' THEN
    INSERT INTO smart.sam_p10_TeamMember (TeamNo, UserNo, RoleTypeNo, DateEffective, UpdatedByNo) VALUES (TeamNo, UserNo, RoleTypeNo, COALESCE(DateEffective, localtimestamp), SamUserNo);
  ELSIF Option = 'Update' THEN
    UPDATE smart.sam_p10_TeamMember m SET RoleTypeNo = COALESCE(p10_List_Member.RoleTypeNo, m.RoleTypeNo), IsSME = COALESCE(p10_List_Member.IsSME, m.IsSME),
      DateEffective = p10_List_Member.DateEffective, DateExpired = p10_List_Member.DateExpired, UpdatedByNo = SamUserNo
     WHERE m.UniqueNo = p10_List_Member.UniqueNo;
  ELSIF Option = 'Remove' THEN
    UPDATE smart.sam_p10_TeamMember m SET Deleted = NOT m.Deleted, UpdatedByNo = SamUserNo WHERE m.UniqueNo = p10_List_Member.UniqueNo;
  END IF;
END $$;

-- ---------------------------------------------------------------- Code List setup (279)
-- The lists (categories) that the screen offers are the LookupCategory rows of sam_p10_LookupCode; their titles sit in sam_p10_CodeList.
ALTER TABLE smart.sam_p10_CodeList ADD COLUMN IF NOT EXISTS Option1 varchar(100);
ALTER TABLE smart.sam_p10_CodeList ADD COLUMN IF NOT EXISTS Option2 varchar(100);
ALTER TABLE smart.sam_p10_CodeList ADD COLUMN IF NOT EXISTS Option3 varchar(100);
ALTER TABLE smart.sam_p10_CodeList ADD COLUMN IF NOT EXISTS Option4 varchar(100);
ALTER TABLE smart.sam_p10_CodeList ADD COLUMN IF NOT EXISTS Option5 varchar(100);
ALTER TABLE smart.sam_p10_CodeList ADD COLUMN IF NOT EXISTS Option6 varchar(100);
ALTER TABLE smart.sam_p10_CodeList ADD COLUMN IF NOT EXISTS Deleted boolean DEFAULT false;
INSERT INTO smart.sam_p10_LookupCode (LookupKey, LookupCategory, LookupNo, LookupTitle, LookupCode, ParentNo) VALUES
  (11131, 'LookupCategory', 11131, 'BuddyGroup', '', NULL), (11132, 'LookupCategory', 11132, 'FeedSource', '', NULL),
  (11133, 'LookupCategory', 11133, 'Frequency', '', NULL), (11134, 'LookupCategory', 11134, 'Platform', '', NULL),
  (11135, 'LookupCategory', 11135, 'QualityArea', '', NULL), (11136, 'LookupCategory', 11136, 'Point', '', NULL),
  (11137, 'LookupCategory', 11137, 'CurrentStatus', '', NULL), (11138, 'LookupCategory', 11138, 'YesNo', '', NULL)
ON CONFLICT DO NOTHING;
-- Search: the titles of a list of the status (or the deleted ones); Get: one title; DeletedCount; Insert (a title, or with InsertOption
-- Category a new list); Update; Delete.
CREATE OR REPLACE FUNCTION smart.p10_Update_Codelist(Option varchar, LookupCategory varchar DEFAULT NULL, CurrentStatus int DEFAULT NULL, Deleted boolean DEFAULT NULL,
  SystemCode int DEFAULT 0, CodeListNo int DEFAULT NULL, LookupTitle varchar DEFAULT NULL, Option1 varchar DEFAULT NULL, Option2 varchar DEFAULT NULL,
  Option3 varchar DEFAULT NULL, Option4 varchar DEFAULT NULL, Option5 varchar DEFAULT NULL, Option6 varchar DEFAULT NULL, SortOrder int DEFAULT NULL,
  InsertOption varchar DEFAULT NULL, SamUserNo int DEFAULT NULL)
RETURNS TABLE ("CodeListNo" int, "LookupCategory" varchar, "LookupTitle" varchar, "LookupCode" varchar, "Option1" varchar, "Option2" varchar, "Option3" varchar,
  "Option4" varchar, "Option5" varchar, "Option6" varchar, "SortOrder" int, "CurrentStatus" int, "CurrentStatusTitle" varchar, "Deleted" boolean) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  IF Option = 'DeletedCount' THEN
    RETURN QUERY SELECT (SELECT count(*) FROM smart.sam_p10_CodeList c WHERE COALESCE(c.Deleted, false) AND c.SystemCode = COALESCE(p10_Update_Codelist.SystemCode, 0))::int,
      NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::int, NULL::int, NULL::varchar, NULL::boolean;
  ELSIF Option IN ('Search', 'Get') THEN
    RETURN QUERY SELECT c.CodeListNo, c.LookUpCategory, c.LookupTitle, c.LookupCode, COALESCE(c.Option1, c.LookupCode), c.Option2, c.Option3, c.Option4, c.Option5, c.Option6,
        c.SortOrder, c.CurrentStatus, (CASE c.CurrentStatus WHEN 1 THEN 'Active' ELSE 'Inactive' END)::varchar, COALESCE(c.Deleted, false)
      FROM smart.sam_p10_CodeList c
     WHERE (Option = 'Get' AND c.CodeListNo = p10_Update_Codelist.CodeListNo)
        OR (Option = 'Search' AND c.LookUpCategory = p10_Update_Codelist.LookupCategory AND COALESCE(c.Deleted, false) = COALESCE(p10_Update_Codelist.Deleted, false)
            AND (COALESCE(p10_Update_Codelist.Deleted, false) OR c.CurrentStatus = COALESCE(p10_Update_Codelist.CurrentStatus, 1)))
     ORDER BY c.SortOrder, c.LookupTitle;
  ELSIF Option = 'Insert' THEN
    IF InsertOption = 'Category' THEN
      INSERT INTO smart.sam_p10_LookupCode (LookupCategory, LookupNo, LookupTitle, LookupCode)
      SELECT 'LookupCategory', COALESCE(max(l.LookupNo), 0) + 1, LookupCategory, '' FROM smart.sam_p10_LookupCode l WHERE l.LookupCategory = 'LookupCategory';
    END IF;
    INSERT INTO smart.sam_p10_CodeList (LookUpCategory, LookupNo, LookupTitle, LookupCode, Option1, Option2, Option3, Option4, Option5, Option6, SortOrder, CurrentStatus, SystemCode, UpdatedByNo)
    SELECT LookupCategory, COALESCE(max(c.LookupNo), 0) + 1, LookupTitle, Option1, Option1, Option2, Option3, Option4, Option5, Option6, COALESCE(SortOrder, 0),
           COALESCE(CurrentStatus, 1), COALESCE(SystemCode, 0), SamUserNo
      FROM smart.sam_p10_CodeList c WHERE c.LookUpCategory = p10_Update_Codelist.LookupCategory;
  ELSIF Option = 'Delete' THEN
    UPDATE smart.sam_p10_CodeList c SET Deleted = true, UpdatedByNo = SamUserNo WHERE c.CodeListNo = p10_Update_Codelist.CodeListNo;
  ELSIF Option = 'Update' THEN
    UPDATE smart.sam_p10_CodeList c SET LookupTitle = p10_Update_Codelist.LookupTitle, LookupCode = Option1, Option1 = p10_Update_Codelist.Option1,
      Option2 = p10_Update_Codelist.Option2, Option3 = p10_Update_Codelist.Option3, Option4 = p10_Update_Codelist.Option4, Option5 = p10_Update_Codelist.Option5,
      Option6 = p10_Update_Codelist.Option6, SortOrder = COALESCE(p10_Update_Codelist.SortOrder, c.SortOrder),
      CurrentStatus = COALESCE(p10_Update_Codelist.CurrentStatus, c.CurrentStatus), Deleted = COALESCE(p10_Update_Codelist.Deleted, c.Deleted),
      UpdatedByNo = SamUserNo, UpdatedDate = localtimestamp WHERE c.CodeListNo = p10_Update_Codelist.CodeListNo;
  END IF;
END $$;
