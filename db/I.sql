-- Area I: the CR3 and CR5 reports (CR3001..CR3025, CR5001).
-- The reports read the shared claims (sam_Audit_Open) and their errors (sam_Audit_Error); the
-- journals, job runs, email log and CA results that only these reports read live in tables of
-- their own (sam_Report_*). Seed keys 9000-9999, menu rows 900-999.

CREATE TABLE IF NOT EXISTS smart.sam_Audit_Open (UniqueClaimNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReportMonth date;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleTitle varchar(100);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleGroupNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PlatformNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS FinalError boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimErrorTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHold boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHoldComments text;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReopenReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReopenComments varchar(500);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS RemovalReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS EndSessionReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PaidAmount numeric(19,2);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS DateAudited timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClientNo int;

CREATE TABLE IF NOT EXISTS smart.sam_Audit_Error (UniqueErrorNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ErrorFlagNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS Internal boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS OverPaidAmount numeric(19,4) DEFAULT 0;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS UnderPaidAmount numeric(19,4) DEFAULT 0;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS isSubmit boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ErrorCodeNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ErrorLevelNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS SOPNo int;

-- The samples the claims belong to, with the level and class the sample set-up gives them.
CREATE TABLE IF NOT EXISTS smart.sam_Master_Sample (SampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleTitle varchar(200), ADD COLUMN IF NOT EXISTS SampleTypeNo int,
    ADD COLUMN IF NOT EXISTS SampleGroupNo int, ADD COLUMN IF NOT EXISTS SampleLevelNo int, ADD COLUMN IF NOT EXISTS SampleClassNo int;

ALTER TABLE smart.sam_System_CodeList ADD COLUMN IF NOT EXISTS Option1 varchar(100);

-- Journal of actions on claims: 1 payment correction, 2 auditor transfer, 3 ended session.
CREATE TABLE IF NOT EXISTS smart.sam_Report_ActionLog (
    ActionLogNo   serial PRIMARY KEY,
    UniqueClaimNo int,
    ActionNo      int,
    UserNo        int,
    ToUserNo      int,
    OldValue      numeric(19,2),
    NewValue      numeric(19,2),
    Comments      varchar(500),
    DateEntered   timestamp DEFAULT localtimestamp
);
-- Reminders sent for errors left open (CR3006).
CREATE TABLE IF NOT EXISTS smart.sam_Report_EmailLog (
    EmailNo       serial PRIMARY KEY,
    UniqueErrorNo int,
    SentByNo      int,
    DateSent      timestamp DEFAULT localtimestamp
);
-- Scheduled import jobs and the files each run loaded (CR5001).
CREATE TABLE IF NOT EXISTS smart.sam_Report_SSISJob (
    SSISNo        int PRIMARY KEY,
    JobGroupNo    int,
    JobName       varchar(100),
    LastRun       timestamp,
    JobStatus     varchar(20)
);
CREATE TABLE IF NOT EXISTS smart.sam_Report_FileImport (
    FileImportNo  int PRIMARY KEY,
    SSISNo        int,
    FileName      varchar(200),
    RowsLoaded    int,
    ImportStatus  varchar(20)
);
-- Corrective-action audits by client, year, VP service and vendor (CR3021..CR3025).
CREATE TABLE IF NOT EXISTS smart.sam_Report_CAResult (
    CAResultNo    int PRIMARY KEY,
    ClientNo      int,
    ClientName    varchar(100),
    AuditYear     int,
    VPServiceNo   int,
    Vendor        varchar(100),
    InventoryTypeNo int,
    PlatformNo    int,
    AuditTypeNo   int,
    Ready         boolean,
    Passed        int,
    Audited       int
);
-- Population loads of a sample (CR3012): UpdatePeriod 1 daily, 2 monthly.
CREATE TABLE IF NOT EXISTS smart.sam_Report_PopulationUpdate (
    PopUpdateNo   int PRIMARY KEY,
    SampleTypeNo  int,
    ReportMonth   date,
    SampleTitle   varchar(100),
    UpdatePeriod  int,
    DateUpdated   timestamp,
    Population    int
);
-- SME questions on claims (CR3007, CR3002) and their files.
CREATE TABLE IF NOT EXISTS smart.sam_Report_SMEQuestion (
    QuestionNo    int PRIMARY KEY,
    UniqueClaimNo int,
    Question      varchar(500),
    Answer        varchar(500),
    Closed        boolean DEFAULT false,
    OnHold        boolean DEFAULT false,
    FileName      varchar(200),
    FileContent   bytea
);

-- Seed ----------------------------------------------------------------------------------------
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder, Option1)
SELECT c, code, title, title, code::int, opt FROM (VALUES
    ('I_SampleType', '1', 'Claims Quality', NULL), ('I_SampleType', '6', 'Vendor', NULL),
    ('I_Platform', '1', 'Facets', NULL), ('I_Platform', '2', 'Diamond', NULL),
    ('I_AuditStage', '2', 'Audited', NULL), ('I_AuditStage', '9', 'Final', NULL),
    ('I_ReopenReason', '1', 'Payment', NULL), ('I_ReopenReason', '2', 'Procedure code', NULL),
    ('I_RemovalReason', '1', 'Rebuttal accepted', NULL), ('I_RemovalReason', '2', 'Duplicate error', NULL),
    ('I_EndSessionReason', '1', 'Timed out', NULL), ('I_EndSessionReason', '2', 'Claim locked', NULL),
    ('I_ScheduleJobGroup', '1', 'Daily feeds', NULL), ('I_ScheduleJobGroup', '2', 'Monthly feeds', NULL),
    ('I_SampleGroup', '9001', 'I Medical', NULL),
    ('I_ClaimType', '1', 'Professional', '9001'), ('I_ClaimType', '2', 'Institutional', '9001'),
    ('I_AuditType', '1', 'Full Audit', NULL), ('I_AuditType', '2', 'Limited Audit', NULL),
    ('I_CAMInventoryType', '1', 'Open CA', NULL), ('I_VPService', '1', 'Claims', NULL), ('I_VPService', '2', 'Provider', NULL),
    ('I_QualityManager', '9002', 'Irene Quality', NULL),
    ('I_DuplicateReportMethod', '1', 'Same claim ID', NULL), ('I_DuplicateReportMethod', '2', 'Same claim ID in one sample', NULL),
    ('ConversionDate', '1', 'Error layout conversion', '2026-09-01')
) v(c, code, title, opt)
WHERE NOT EXISTS (SELECT 1 FROM smart.sam_System_CodeList l WHERE l.LookUpCategory = v.c AND l.LookupCode = v.code);

-- An auditor of a team of its own (business org 1 of the team screens' list BusinessOrg), managed by a quality manager.
INSERT INTO smart.sam_Master_OMDTeam (OMDTeamNo, TeamName, BusinessOrgNo, ManagerNo, Status) VALUES (9001, 'I Audit Team', 1, 9002, 1) ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_UserList (UserNo, NTID, FirstName, LastName, Email, JobTypeNo, OMDTeamNo) VALUES
 (9001, 'i09001', 'Ian', 'Auditor', 'i09001@localhost', 2, 9001), (9002, 'i09002', 'Irene', 'Quality', 'i09002@localhost', 5, 9001)
ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_Sample (SampleNo, SampleTitle, SampleTypeNo, SampleGroupNo, SampleLevelNo, SampleClassNo) VALUES
 (9001, 'I Sample Medical', 1, 9001, 1, 1), (9002, 'I Sample Vendor', 6, 9001, NULL, NULL), (9003, 'I Sample Facility', 1, 9001, 1, 2)
ON CONFLICT (SampleNo) DO NOTHING;
-- An error code of the layout before the conversion, retired since.
INSERT INTO smart.sam_Master_ErrorCode (ErrorCodeNo, ErrorCode, ErrorDescription, Status) VALUES (9001, 'I-OLD10', 'Wrong fee (old layout)', 0) ON CONFLICT DO NOTHING;

INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, ReportMonth, SampleTypeNo, SampleNo, SampleTitle, SampleGroupNo,
    PlatformNo, AuditorNo, AuditStageNo, FinalError, ClaimErrorTypeNo, OnHold, OnHoldComments, ReopenReasonNo, ReopenComments,
    RemovalReasonNo, EndSessionReasonNo, PaidAmount, DateAudited, Status, ClaimTypeNo, ClientNo) VALUES
 (9001, 'I9001', '2026-12-01', 1, 9001, 'I Sample Medical', 9001, 1, 1, 9, true, 1, false, NULL, 1, 'Paid twice', NULL, NULL, 1250.50, '2026-12-05', 1, 1, 9001),
 (9002, 'I9002', '2026-12-01', 1, 9001, 'I Sample Medical', 9001, 1, 1, 2, false, 2, true, 'Waiting for provider', NULL, NULL, 2, NULL, 300.00, '2026-12-06', 1, 1, 9001),
 (9003, 'I9003', '2026-12-01', 1, 9001, 'I Sample Medical', 9001, 2, 1, 9, false, NULL, false, NULL, 2, 'Wrong procedure code', NULL, 1, 80.00, '2026-12-07', 1, 2, 9001),
 (9004, 'I9004', '2026-12-01', 6, 9002, 'I Sample Vendor', 9001, 1, 1, 2, false, NULL, false, NULL, NULL, NULL, NULL, NULL, 45.00, '2026-12-08', 1, NULL, NULL),
 (9005, 'I9004', '2026-12-01', 6, 9002, 'I Sample Vendor', 9001, 1, 1, 2, false, NULL, false, NULL, NULL, NULL, NULL, NULL, 45.00, '2026-12-09', 1, NULL, NULL),
 (9006, 'I9006', '2026-12-01', 1, 9003, 'I Sample Facility', 9001, 1, 9001, 2, false, NULL, false, NULL, NULL, NULL, NULL, 2, 60.00, '2026-12-08', 1, 1, NULL),
 (9007, 'I9007', '2026-08-01', 1, 9001, 'I Sample Medical', 9001, 1, 1, 9, true, 1, false, NULL, NULL, NULL, NULL, NULL, 500.00, '2026-08-10', 1, 1, 9001)
ON CONFLICT (UniqueClaimNo) DO NOTHING;

INSERT INTO smart.sam_Audit_Error (UniqueErrorNo, UniqueClaimNo, ErrorFlagNo, Internal, OverPaidAmount, UnderPaidAmount, Comments, isSubmit, DateEntered,
    ErrorCodeNo, ErrorLevelNo, SOPNo) VALUES
 (9001, 9001, 1, false, 100.00, 0, 'Overpaid the member', true, '2026-12-05', NULL, NULL, 61101),
 (9002, 9002, 2, true, 0, 25.00, 'Error removed after rebuttal', false, '2026-12-06', NULL, NULL, 61102),
 (9003, 9003, 1, false, 0, 10.00, 'Left open', false, '2026-12-07', NULL, NULL, 61101),
 (9006, 9006, 1, false, 0, 5.00, 'Wrong fee schedule', false, '2026-12-08', NULL, NULL, 61101),
 (9007, 9007, 1, false, 40.00, 0, 'Paid on the old fee', true, '2026-08-10', 9001, 2, NULL)
ON CONFLICT (UniqueErrorNo) DO NOTHING;
-- The client audit (CA) header of the claims' client and sample group (the client audit screen keeps them).
INSERT INTO smart.sam_Audit_CA_Header (CAHeaderNo, ClientNo, AuditTypeNo, SampleGroupNo, Active) VALUES (9001, 9001, 1, 9001, true) ON CONFLICT DO NOTHING;

INSERT INTO smart.sam_Report_ActionLog (ActionLogNo, UniqueClaimNo, ActionNo, UserNo, ToUserNo, OldValue, NewValue, Comments, DateEntered) VALUES
 (9001, 9001, 1, 1, NULL, 1250.50, 1150.50, 'Corrected paid amount', '2026-10-10'),
 (9002, 9002, 2, 1, 1, NULL, NULL, 'Moved to the back-up auditor', '2026-10-11'),
 (9003, 9003, 3, 1, NULL, NULL, NULL, 'Session ended at sign-out', '2026-10-12'),
 (9004, 9006, 3, 9001, NULL, NULL, NULL, 'Claim locked by another user', '2026-12-08')
ON CONFLICT (ActionLogNo) DO NOTHING;

INSERT INTO smart.sam_Report_SSISJob VALUES
 (9001, 1, 'I Claims feed', '2026-10-20 02:00', 'Succeeded'),
 (9002, 2, 'I Provider feed', '2026-12-01 03:00', 'Failed')
ON CONFLICT (SSISNo) DO NOTHING;
INSERT INTO smart.sam_Report_FileImport VALUES
 (9001, 9001, 'claims_20261020.txt', 1200, 'Loaded'),
 (9002, 9001, 'claims_20261020b.txt', 35, 'Loaded')
ON CONFLICT (FileImportNo) DO NOTHING;

INSERT INTO smart.sam_Report_CAResult VALUES
 (9001, 9001, 'I Client North', 2025, 1, 'I Vendor One', 1, 1, 1, true, 18, 20),
 (9002, 9001, 'I Client North', 2026, 1, 'I Vendor One', 1, 1, 1, false, 9, 12),
 (9003, 9002, 'I Client South', 2026, 2, 'I Vendor Two', 1, 2, 2, true, 5, 5)
ON CONFLICT (CAResultNo) DO NOTHING;

INSERT INTO smart.sam_Report_PopulationUpdate VALUES
 (9001, 1, '2026-12-01', 'I Sample Medical', 1, '2026-12-15', 5400),
 (9002, 1, '2026-12-01', 'I Sample Monthly', 2, '2026-12-01', 61000)
ON CONFLICT (PopUpdateNo) DO NOTHING;

INSERT INTO smart.sam_Report_SMEQuestion VALUES
 (9001, 9001, 'Is the modifier payable?', 'Yes', true, false, 'answer9001.docx', convert_to('SME answer 9001', 'UTF8')),
 (9002, 9002, 'Which fee schedule applies?', NULL, false, true, NULL, NULL),
 (9003, 9003, 'Is the code covered?', NULL, false, false, NULL, NULL)
ON CONFLICT (QuestionNo) DO NOTHING;

-- Menu ----------------------------------------------------------------------------------------
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
 (900, 0, 'CR3 / CR5 Reports', 900, ''),
 (901, 900, 'Correction Journal', 1, 'cr3001.aspx'),
 (902, 900, 'Inventory Report', 2, 'CR3002.aspx'),
 (903, 900, 'Buddy Inventory', 3, 'CR3003.aspx'),
 (904, 900, 'Error Removal Report', 4, 'cr3004.aspx'),
 (905, 900, 'Reopen Report', 5, '3004_Reopen_Report.aspx'),
 (906, 900, 'Hold Report', 6, 'CR3005.aspx'),
 (907, 900, 'Over 48 Hours Report', 7, 'CR3006.aspx'),
 (908, 900, 'SME QA Report', 8, 'CR3007.aspx'),
 (909, 900, 'Auditor Inventory', 9, 'cr3008.aspx'),
 (910, 900, 'End Session Report', 10, 'CR3009.aspx'),
 (911, 900, 'Daily Production', 11, 'CR3011.aspx'),
 (912, 900, 'Population Updated', 12, 'CR3012.aspx'),
 (913, 900, 'Duplicate Claims', 13, 'cr3013.aspx'),
 (914, 900, 'Sample Trending', 14, 'CR3014.aspx'),
 (915, 900, 'Production Trending', 15, 'CR3015.aspx'),
 (916, 900, 'Auditor Error Detail', 16, 'CR3018.aspx'),
 (917, 900, 'Auditor Transfer Report', 17, 'CR3020.aspx'),
 (918, 900, 'CA Readiness', 18, 'CR3021.aspx'),
 (919, 900, 'CA CAM Inventory', 19, 'cr3022.aspx'),
 (920, 900, 'CA Overall', 20, 'CR3023.aspx'),
 (921, 900, 'CA Client Result', 21, 'CR3024.aspx'),
 (922, 900, 'Audit and Vendor Inspections', 22, 'cr3025.aspx'),
 (923, 900, 'Scheduled Job Status', 23, 'cr5001.aspx')
ON CONFLICT (MenuNo) DO NOTHING;

INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder)
SELECT c, code, title, title, code::int FROM (VALUES ('I_Client', '9001', 'I Client North'), ('I_Client', '9002', 'I Client South')) v(c, code, title)
WHERE NOT EXISTS (SELECT 1 FROM smart.sam_System_CodeList l WHERE l.LookUpCategory = v.c AND l.LookupCode = v.code);

-- T-SQL compares a datetime with a varchar by converting the varchar (CR3004 and CR3014 compare
-- CONVERT(SMALLDATETIME, @Month) with the code list's Option1).
CREATE OR REPLACE FUNCTION smart.i_ts_gt_text(a timestamp, b varchar) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$ SELECT a > b::timestamp $$;
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '>' AND oprleft = 'timestamp'::regtype AND oprright = 'varchar'::regtype) THEN
    CREATE OPERATOR > (LEFTARG = timestamp, RIGHTARG = varchar, FUNCTION = smart.i_ts_gt_text);
  END IF;
END $$;

-- Functions -----------------------------------------------------------------------------------
CREATE OR REPLACE FUNCTION smart.i_user(no int) RETURNS varchar LANGUAGE sql STABLE AS
$$ SELECT COALESCE(FirstName, '') || ' ' || COALESCE(LastName, '') FROM smart.sam_Master_UserList WHERE UserNo = no $$;
CREATE OR REPLACE FUNCTION smart.i_code(cat varchar, no int) RETURNS varchar LANGUAGE sql STABLE AS
$$ SELECT LookupTitle FROM smart.sam_System_CodeList WHERE LookUpCategory = cat AND LookupCode = no::varchar LIMIT 1 $$;

-- Report months, newest first; value yyyy-mm-dd.
CREATE OR REPLACE FUNCTION smart.CR3_ddMonth() RETURNS TABLE ("ReportMonth" varchar, "MonthTitle" varchar) LANGUAGE sql STABLE AS $$
  SELECT to_char(m, 'YYYY-MM-DD'), to_char(m, 'Mon YYYY') FROM (SELECT DISTINCT ReportMonth::date m FROM smart.sam_Audit_Open WHERE ReportMonth IS NOT NULL) x ORDER BY m DESC $$;
CREATE OR REPLACE FUNCTION smart.CR3_ddSampleType() RETURNS TABLE ("SampleTypeNo" varchar, "SampleType" varchar) LANGUAGE sql STABLE AS $$
  SELECT '0'::varchar, '-- All --'::varchar UNION ALL
  SELECT LookupCode, LookupTitle FROM (SELECT * FROM smart.sam_System_CodeList WHERE LookUpCategory = 'I_SampleType' ORDER BY SortOrder) c $$;
CREATE OR REPLACE FUNCTION smart.CR3_ddAuditor(SampleTypeNo int DEFAULT 0, ReportMonth date DEFAULT NULL)
RETURNS TABLE ("UserNo" int, "AuditorName" varchar) LANGUAGE sql STABLE AS $$
  SELECT 0, '-- All --'::varchar UNION ALL
  SELECT * FROM (SELECT DISTINCT o.AuditorNo, smart.i_user(o.AuditorNo) FROM smart.sam_Audit_Open o
   WHERE o.AuditorNo IS NOT NULL AND (COALESCE($1, 0) = 0 OR o.SampleTypeNo = $1) AND ($2 IS NULL OR o.ReportMonth::date = $2) ORDER BY 2) a $$;
CREATE OR REPLACE FUNCTION smart.CR3_ddTeam(BusinessOrg int DEFAULT 0) RETURNS TABLE ("OMDTeamNo" int, "TeamName" varchar) LANGUAGE sql STABLE AS $$
  SELECT 0, '-- All --'::varchar UNION ALL
  SELECT * FROM (SELECT t.OMDTeamNo, t.TeamName::varchar FROM smart.sam_Master_OMDTeam t
   WHERE t.TeamName IS NOT NULL AND (COALESCE($1, 0) = 0 OR t.BusinessOrgNo = $1) ORDER BY 2) a $$;

-- The claims a report filters (0 = all).
CREATE OR REPLACE FUNCTION smart.i_claims(SampleTypeNo int, ReportMonth date, PlatformNo int DEFAULT 0, AuditorNo int DEFAULT 0)
RETURNS SETOF smart.sam_Audit_Open LANGUAGE sql STABLE AS $$
  SELECT * FROM smart.sam_Audit_Open o WHERE (COALESCE($1, 0) = 0 OR o.SampleTypeNo = $1) AND ($2 IS NULL OR o.ReportMonth::date = $2)
   AND (COALESCE($3, 0) = 0 OR o.PlatformNo = $3) AND (COALESCE($4, 0) = 0 OR o.AuditorNo = $4) $$;
-- Whether a user's team (sam_Master_UserList.OMDTeamNo) is the team, of the business org and managed
-- (as manager or back-up manager) by the user that the filters name (0 = all).
CREATE OR REPLACE FUNCTION smart.i_in_team(UserNo int, OMDTeamNo int, BusinessOrgNo int DEFAULT 0, ManagerNo int DEFAULT 0)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT (COALESCE($2, 0) = 0 AND COALESCE($3, 0) = 0 AND COALESCE($4, 0) = 0) OR EXISTS (SELECT 1 FROM smart.sam_Master_UserList u
   JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = u.OMDTeamNo WHERE u.UserNo = $1 AND (COALESCE($2, 0) = 0 OR t.OMDTeamNo = $2)
   AND (COALESCE($3, 0) = 0 OR t.BusinessOrgNo = $3) AND (COALESCE($4, 0) = 0 OR $4 IN (t.ManagerNo, t.BackUpManagerNo))) $$;

-- CR3001 correction journal
CREATE OR REPLACE FUNCTION smart.CR3001_gvActionHistory(SampleTypeNo int, PlatformNo int, ReportMonth date)
RETURNS TABLE ("ActionNo" int, "UniqueClaimNo" int, "ClaimID" varchar, "AuditorName" varchar, "ActionDate" timestamp, "Comments" varchar, "OldValue" numeric, "NewValue" numeric)
LANGUAGE sql STABLE AS $$
  SELECT a.ActionNo, o.UniqueClaimNo, o.ClaimID, smart.i_user(a.UserNo), a.DateEntered, a.Comments, a.OldValue, a.NewValue
  FROM smart.i_claims($1, $3, $2) o JOIN smart.sam_Report_ActionLog a ON a.UniqueClaimNo = o.UniqueClaimNo AND a.ActionNo = 1 ORDER BY a.DateEntered $$;

-- CR3002 / CR3008 inventory
CREATE OR REPLACE FUNCTION smart.CR3002_gvSummary(SampleTypeNo int, ReportMonth date)
RETURNS TABLE ("SampleGroupNo" int, "SampleGroupLevel" varchar, "Claims" bigint, "Audited" bigint, "Final" bigint, "OnHold" bigint, "FinalError" bigint, "Vendor" bigint)
LANGUAGE sql STABLE AS $$
  SELECT o.SampleGroupNo, COALESCE(smart.i_code('I_SampleGroup', o.SampleGroupNo), 'Group ' || o.SampleGroupNo), count(*),
    count(*) FILTER (WHERE o.AuditStageNo >= 2), count(*) FILTER (WHERE o.AuditStageNo = 9), count(*) FILTER (WHERE o.OnHold),
    count(*) FILTER (WHERE o.FinalError), count(*) FILTER (WHERE o.SampleTypeNo = 6)
  FROM smart.i_claims($1, $2) o WHERE o.SampleGroupNo IS NOT NULL GROUP BY o.SampleGroupNo ORDER BY 2 $$;
CREATE OR REPLACE FUNCTION smart.CR3002_gvSampleList(SampleTypeNo int, ReportMonth date, SampleGroupNo int)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "Claims" bigint, "Audited" bigint, "Final" bigint, "OnHold" bigint, "FinalError" bigint, "Vendor" bigint)
LANGUAGE sql STABLE AS $$
  SELECT o.SampleNo, max(o.SampleTitle)::varchar, count(*), count(*) FILTER (WHERE o.AuditStageNo >= 2), count(*) FILTER (WHERE o.AuditStageNo = 9),
    count(*) FILTER (WHERE o.OnHold), count(*) FILTER (WHERE o.FinalError), count(*) FILTER (WHERE o.SampleTypeNo = 6)
  FROM smart.i_claims($1, $2) o WHERE o.SampleGroupNo = $3 GROUP BY o.SampleNo ORDER BY 2 $$;
CREATE OR REPLACE FUNCTION smart.CR3002_gvStrataList(SampleNo int, ReportMonth date)
RETURNS TABLE ("AuditStageNo" int, "AuditStage" varchar, "Claims" bigint) LANGUAGE sql STABLE AS $$
  SELECT o.AuditStageNo, COALESCE(smart.i_code('I_AuditStage', o.AuditStageNo), 'Stage ' || o.AuditStageNo), count(*)
  FROM smart.i_claims(0, $2) o WHERE o.SampleNo = $1 GROUP BY o.AuditStageNo ORDER BY 1 $$;
CREATE OR REPLACE FUNCTION smart.CR3002_gvClaimList(SampleNo int, ReportMonth date, AuditStageNo int, FinalError boolean DEFAULT false)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "AuditorName" varchar, "AuditStage" varchar, "SMEOpen" bigint, "SMEClose" bigint)
LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, o.ClaimID, smart.i_user(o.AuditorNo), smart.i_code('I_AuditStage', o.AuditStageNo),
    (SELECT count(*) FROM smart.sam_Report_SMEQuestion q WHERE q.UniqueClaimNo = o.UniqueClaimNo AND NOT q.Closed),
    (SELECT count(*) FROM smart.sam_Report_SMEQuestion q WHERE q.UniqueClaimNo = o.UniqueClaimNo AND q.Closed)
  FROM smart.i_claims(0, $2) o WHERE o.SampleNo = $1 AND (COALESCE($3, 0) = 0 OR o.AuditStageNo = $3) AND (NOT COALESCE($4, false) OR o.FinalError)
  ORDER BY o.ClaimID $$;
CREATE OR REPLACE FUNCTION smart.CR3002_SMEQuestion(UniqueClaimNo int)
RETURNS TABLE ("QuestionNo" int, "Question" varchar, "Answer" varchar) LANGUAGE sql STABLE AS $$
  SELECT q.QuestionNo, q.Question, q.Answer FROM smart.sam_Report_SMEQuestion q WHERE q.UniqueClaimNo = $1 ORDER BY 1 $$;
CREATE OR REPLACE FUNCTION smart.CR3002_gvErrorInventory(SampleTypeNo int, ReportMonth date, OMDTeamNo int DEFAULT 0, AuditorNo int DEFAULT 0)
RETURNS TABLE ("AuditorNo" int, "AuditorName" varchar, "Claims" bigint, "FinalError" bigint, "InternalError" bigint, "FinancialError" bigint, "ProcessingError" bigint, "ErrorRemoved" bigint)
LANGUAGE sql STABLE AS $$
  SELECT o.AuditorNo, smart.i_user(o.AuditorNo), count(*), count(*) FILTER (WHERE o.FinalError),
    count(*) FILTER (WHERE EXISTS (SELECT 1 FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo AND e.Internal)),
    count(*) FILTER (WHERE o.ClaimErrorTypeNo = 1), count(*) FILTER (WHERE o.ClaimErrorTypeNo = 2), count(*) FILTER (WHERE o.RemovalReasonNo IS NOT NULL)
  FROM smart.i_claims($1, $2, 0, $4) o WHERE o.AuditorNo IS NOT NULL AND smart.i_in_team(o.AuditorNo, $3) GROUP BY o.AuditorNo ORDER BY 2 $$;
CREATE OR REPLACE FUNCTION smart.CR3002_gvErrorClaimList(SampleTypeNo int, ReportMonth date, AuditorNo int, FinalError boolean, InternalError boolean, ClaimErrorTypeNo int, ErrorRemovedClaims boolean)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "AuditorName" varchar, "PaidAmount" numeric) LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, o.ClaimID, smart.i_user(o.AuditorNo), o.PaidAmount FROM smart.i_claims($1, $2, 0, $3) o
  WHERE (NOT $4 OR o.FinalError) AND (NOT $5 OR EXISTS (SELECT 1 FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo AND e.Internal))
    AND (COALESCE($6, 0) = 0 OR o.ClaimErrorTypeNo = $6) AND (NOT $7 OR o.RemovalReasonNo IS NOT NULL) ORDER BY o.ClaimID $$;

-- CR3003 buddy inventory
CREATE OR REPLACE FUNCTION smart.CR3003_gvGroupInventory(SampleTypeNo int, ReportMonth date)
RETURNS TABLE ("SampleGroupNo" int, "SampleGroup" varchar, "Claims" bigint, "Stage2" bigint, "Stage9" bigint, "OnHold" bigint, "FinalError" bigint, "Vendor" bigint)
LANGUAGE sql STABLE AS $$
  SELECT o.SampleGroupNo, COALESCE(smart.i_code('I_SampleGroup', o.SampleGroupNo), 'Group ' || o.SampleGroupNo), count(*),
    count(*) FILTER (WHERE o.AuditStageNo = 2), count(*) FILTER (WHERE o.AuditStageNo = 9), count(*) FILTER (WHERE o.OnHold),
    count(*) FILTER (WHERE o.FinalError), count(*) FILTER (WHERE o.SampleTypeNo = 6)
  FROM smart.i_claims($1, $2) o WHERE o.SampleGroupNo IS NOT NULL GROUP BY o.SampleGroupNo ORDER BY 2 $$;
CREATE OR REPLACE FUNCTION smart.CR3003_gvAuditor(SampleTypeNo int, ReportMonth date, SampleGroupNo int)
RETURNS TABLE ("AuditorNo" int, "AuditorName" varchar, "Claims" bigint, "Stage2" bigint, "Stage9" bigint, "OnHold" bigint, "Vendor" bigint)
LANGUAGE sql STABLE AS $$
  SELECT o.AuditorNo, smart.i_user(o.AuditorNo), count(*), count(*) FILTER (WHERE o.AuditStageNo = 2), count(*) FILTER (WHERE o.AuditStageNo = 9),
    count(*) FILTER (WHERE o.OnHold), count(*) FILTER (WHERE o.SampleTypeNo = 6)
  FROM smart.i_claims($1, $2) o WHERE o.SampleGroupNo = $3 GROUP BY o.AuditorNo ORDER BY 2 $$;
CREATE OR REPLACE FUNCTION smart.CR3003_gvClaimList(SampleTypeNo int, ReportMonth date, SampleGroupNo int, AuditorNo int, AuditStageNo int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "AuditStage" varchar, "FinalError" boolean, "OnHold" boolean) LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, o.ClaimID, smart.i_code('I_AuditStage', o.AuditStageNo), o.FinalError, o.OnHold FROM smart.i_claims($1, $2, 0, $4) o
  WHERE o.SampleGroupNo = $3 AND (COALESCE($5, 0) = 0 OR o.AuditStageNo = $5) ORDER BY o.ClaimID $$;

-- CR3004 error removal and reopen reports
CREATE OR REPLACE FUNCTION smart.CR3004_gvErrorRemoval(SampleTypeNo int, ReportMonth date)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "RemovalReason" varchar, "ErrorCount" bigint, "OverPaid" numeric, "UnderPaid" numeric, "AuditorName" varchar)
LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, o.ClaimID, smart.i_code('I_RemovalReason', o.RemovalReasonNo),
    (SELECT count(*) FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo),
    (SELECT COALESCE(sum(e.OverPaidAmount), 0) FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo),
    (SELECT COALESCE(sum(e.UnderPaidAmount), 0) FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo), smart.i_user(o.AuditorNo)
  FROM smart.i_claims($1, $2) o WHERE o.RemovalReasonNo IS NOT NULL ORDER BY o.ClaimID $$;
CREATE OR REPLACE FUNCTION smart.CR3004_gvErrorRemovalComments(SampleTypeNo int, ReportMonth date)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "Comments" text) LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, o.ClaimID, e.Comments FROM smart.i_claims($1, $2) o JOIN smart.sam_Audit_Error e ON e.UniqueClaimNo = o.UniqueClaimNo
  WHERE o.RemovalReasonNo IS NOT NULL ORDER BY o.ClaimID $$;
CREATE OR REPLACE FUNCTION smart.CR3004_gvReopenReport(SampleTypeNo int, PlatformNo int, SupervisorNo int, ReportMonth date, ReopenField int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "AuditorName" varchar, "ReopenReason" varchar, "ReopenComments" varchar) LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, o.ClaimID, smart.i_user(o.AuditorNo), smart.i_code('I_ReopenReason', o.ReopenReasonNo), o.ReopenComments
  FROM smart.i_claims($1, $4, $2) o WHERE o.ReopenReasonNo IS NOT NULL AND (COALESCE($5, 0) = 0 OR o.ReopenReasonNo = $5)
   AND (COALESCE($3, 0) = 0 OR EXISTS (SELECT 1 FROM smart.sam_Master_UserList u WHERE u.UserNo = o.AuditorNo AND u.UserNo = $3)) ORDER BY o.ClaimID $$;

-- CR3005 hold report
CREATE OR REPLACE FUNCTION smart.CR3005_gvHoldList(SampleTypeNo int, PlatformNo int, SupervisorNo int, AuditorNo int, AuditStageNo int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "AuditorName" varchar, "ReportMonth" varchar, "OnHoldComments" text) LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, o.ClaimID, smart.i_user(o.AuditorNo), to_char(o.ReportMonth, 'Mon YYYY'), o.OnHoldComments
  FROM smart.i_claims($1, NULL, $2, $4) o WHERE o.OnHold AND (COALESCE($5, 0) = 0 OR o.AuditStageNo = $5) ORDER BY o.ClaimID $$;

-- CR3006 errors open more than 48 hours, and their reminders
CREATE OR REPLACE FUNCTION smart.CR3006_gvOver48(Month date, SampleClass int, SampleType int, AuditStage int, BusinessOrg int, TeamName int, Platform int, QualityManager int)
RETURNS TABLE ("UniqueClaimNo" int, "UniqueErrorNo" int, "ClaimID" varchar, "AuditorName" varchar, "HoursOpen" int, "Comments" text, "EmailsSent" bigint)
LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, e.UniqueErrorNo, o.ClaimID, smart.i_user(o.AuditorNo), (extract(epoch FROM localtimestamp - e.DateEntered) / 3600)::int, e.Comments,
    (SELECT count(*) FROM smart.sam_Report_EmailLog m WHERE m.UniqueErrorNo = e.UniqueErrorNo)
  FROM smart.i_claims($3, $1, $7) o JOIN smart.sam_Audit_Error e ON e.UniqueClaimNo = o.UniqueClaimNo
  LEFT JOIN smart.sam_Master_Sample s ON s.SampleNo = o.SampleNo
  WHERE NOT COALESCE(e.isSubmit, false) AND e.DateEntered < localtimestamp - interval '48 hours'
    AND (COALESCE($4, 0) = 0 OR o.AuditStageNo = $4) AND (COALESCE($2, 0) = 0 OR s.SampleClassNo = $2)
    AND smart.i_in_team(o.AuditorNo, $6, $5, $8) ORDER BY o.ClaimID $$;
CREATE OR REPLACE FUNCTION smart.CR3006_SendEmail(UniqueErrorNo int, UserNo int DEFAULT NULL)
RETURNS TABLE ("EmailNo" int) LANGUAGE sql AS $$
  INSERT INTO smart.sam_Report_EmailLog (UniqueErrorNo, SentByNo) VALUES ($1, $2) RETURNING EmailNo $$;

-- CR3007 SME questions
CREATE OR REPLACE FUNCTION smart.CR3007_gvReportAuditQA(SampleTypeNo int, ReportMonth date)
RETURNS TABLE ("QuestionNo" int, "UniqueClaimNo" int, "ClaimID" varchar, "AuditorName" varchar, "Question" varchar, "Answer" varchar, "Closed" boolean, "OnHold" boolean)
LANGUAGE sql STABLE AS $$
  SELECT q.QuestionNo, o.UniqueClaimNo, o.ClaimID, smart.i_user(o.AuditorNo), q.Question, q.Answer, q.Closed, q.OnHold
  FROM smart.i_claims($1, $2) o JOIN smart.sam_Report_SMEQuestion q ON q.UniqueClaimNo = o.UniqueClaimNo ORDER BY o.ClaimID $$;
CREATE OR REPLACE FUNCTION smart.CR3007_dvDetail(QuestionNo int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "Question" varchar, "Answer" varchar) LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, o.ClaimID, q.Question, q.Answer FROM smart.sam_Report_SMEQuestion q JOIN smart.sam_Audit_Open o ON o.UniqueClaimNo = q.UniqueClaimNo
  WHERE q.QuestionNo = $1 $$;
CREATE OR REPLACE FUNCTION smart.CR3007_gvFileList(SampleTypeNo int, ReportMonth date)
RETURNS TABLE ("QuestionNo" int, "ClaimID" varchar, "FileName" varchar) LANGUAGE sql STABLE AS $$
  SELECT q.QuestionNo, o.ClaimID, q.FileName FROM smart.i_claims($1, $2) o JOIN smart.sam_Report_SMEQuestion q ON q.UniqueClaimNo = o.UniqueClaimNo
  WHERE q.FileName IS NOT NULL ORDER BY o.ClaimID $$;
CREATE OR REPLACE FUNCTION smart.CR3007_FileUpload(QuestionNo int)
RETURNS TABLE ("FileName" varchar, "FileContent" bytea) LANGUAGE sql STABLE AS $$
  SELECT q.FileName, q.FileContent FROM smart.sam_Report_SMEQuestion q WHERE q.QuestionNo = $1 $$;

-- CR3009 ended sessions, CR3020 auditor transfers
CREATE OR REPLACE FUNCTION smart.CR3009_gvCancelLog(SampleTypeNo int, PlatformNo int, SupervisorNo int, AuditorNo int, ReportMonth date)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "AuditorName" varchar, "EndSessionReason" varchar, "DateEntered" timestamp, "Comments" varchar)
LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, o.ClaimID, smart.i_user(a.UserNo), smart.i_code('I_EndSessionReason', o.EndSessionReasonNo), a.DateEntered, a.Comments
  FROM smart.i_claims($1, $5, $2) o JOIN smart.sam_Report_ActionLog a ON a.UniqueClaimNo = o.UniqueClaimNo AND a.ActionNo = 3
  WHERE (COALESCE($4, 0) = 0 OR a.UserNo = $4) AND smart.i_in_team(a.UserNo, 0, 0, $3) ORDER BY a.DateEntered $$;
CREATE OR REPLACE FUNCTION smart.CR3020_gvCancelLog(SupervisorNo int, ReportMonth date)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "FromAuditor" varchar, "ToAuditor" varchar, "DateEntered" timestamp, "Comments" varchar)
LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, o.ClaimID, smart.i_user(a.UserNo), smart.i_user(a.ToUserNo), a.DateEntered, a.Comments
  FROM smart.i_claims(0, $2) o JOIN smart.sam_Report_ActionLog a ON a.UniqueClaimNo = o.UniqueClaimNo AND a.ActionNo = 2
  WHERE COALESCE($1, 0) = 0 OR a.UserNo = $1 ORDER BY a.DateEntered $$;

-- CR3011 daily production
CREATE OR REPLACE FUNCTION smart.CR3011_MenuTab() RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql IMMUTABLE AS $$
  VALUES ('Production'::varchar, '0'::varchar), ('Error Claims', '1') $$;
CREATE OR REPLACE FUNCTION smart.CR3011_gvProduction(SupervisorNo int, ReportMonth date)
RETURNS TABLE ("AuditorNo" int, "AuditorName" varchar, "AuditDay" varchar, "Claims" bigint, "Audited" bigint, "Final" bigint, "OnHold" bigint, "Errors" bigint, "Platforms" varchar, "PaidAmount" numeric, "FinalErrors" bigint)
LANGUAGE sql STABLE AS $$
  SELECT o.AuditorNo, smart.i_user(o.AuditorNo), to_char(o.DateAudited, 'MM/DD/YYYY'), count(*), count(*) FILTER (WHERE o.AuditStageNo >= 2),
    count(*) FILTER (WHERE o.AuditStageNo = 9), count(*) FILTER (WHERE o.OnHold),
    count(*) FILTER (WHERE EXISTS (SELECT 1 FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo)),
    string_agg(DISTINCT smart.i_code('I_Platform', o.PlatformNo), ', '), COALESCE(sum(o.PaidAmount), 0), count(*) FILTER (WHERE o.FinalError)
  FROM smart.i_claims(0, $2, 0, $1) o WHERE o.DateAudited IS NOT NULL GROUP BY o.AuditorNo, to_char(o.DateAudited, 'MM/DD/YYYY') ORDER BY 2, 3 $$;
CREATE OR REPLACE FUNCTION smart.CR3011_gvErrorClaims(SupervisorNo int, ReportMonth date)
RETURNS TABLE ("SampleClassNo" int, "SampleClass" varchar, "FinalError" bigint, "InternalError" bigint, "FinancialError" bigint, "ProcessingError" bigint, "ErrorRemoved" bigint)
LANGUAGE sql STABLE AS $$
  SELECT o.SampleGroupNo, COALESCE(smart.i_code('I_SampleGroup', o.SampleGroupNo), 'Group ' || o.SampleGroupNo), count(*) FILTER (WHERE o.FinalError),
    count(*) FILTER (WHERE EXISTS (SELECT 1 FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo AND e.Internal)),
    count(*) FILTER (WHERE o.ClaimErrorTypeNo = 1), count(*) FILTER (WHERE o.ClaimErrorTypeNo = 2), count(*) FILTER (WHERE o.RemovalReasonNo IS NOT NULL)
  FROM smart.i_claims(0, $2, 0, $1) o WHERE o.SampleGroupNo IS NOT NULL GROUP BY o.SampleGroupNo ORDER BY 2 $$;
-- ClaimError: 2 final, 3 internal, 4 financial, 5 processing, 6 error removed.
CREATE OR REPLACE FUNCTION smart.CR3011_gvClaimList(SupervisorNo int, ReportMonth date, SampleClassNo int, ClaimError int, OUT "UniqueClaimNo" int, OUT "ClaimID" varchar, OUT "AuditorName" varchar, OUT ReturnClaimCount int)
RETURNS SETOF record LANGUAGE sql STABLE AS $$
  WITH c AS (SELECT o.* FROM smart.i_claims(0, $2, 0, $1) o WHERE o.SampleGroupNo = $3 AND CASE $4
      WHEN 2 THEN o.FinalError WHEN 3 THEN EXISTS (SELECT 1 FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo AND e.Internal)
      WHEN 4 THEN o.ClaimErrorTypeNo = 1 WHEN 5 THEN o.ClaimErrorTypeNo = 2 WHEN 6 THEN o.RemovalReasonNo IS NOT NULL ELSE false END)
  SELECT c.UniqueClaimNo, c.ClaimID, smart.i_user(c.AuditorNo), (SELECT count(*) FROM c)::int FROM c ORDER BY c.ClaimID $$;

-- CR3012 population loads
CREATE OR REPLACE FUNCTION smart.CR3012_gvPopulationUpdated(SampleTypeNo int, ReportMonth date)
RETURNS TABLE ("UpdatePeriod" int, "SampleTitle" varchar, "Population" int, "DateUpdated" varchar) LANGUAGE sql STABLE AS $$
  SELECT p.UpdatePeriod, p.SampleTitle, p.Population, to_char(p.DateUpdated, 'YYYY-MM-DD') FROM smart.sam_Report_PopulationUpdate p
  WHERE (COALESCE($1, 0) = 0 OR p.SampleTypeNo = $1) AND ($2 IS NULL OR p.ReportMonth = $2) ORDER BY p.SampleTitle $$;

-- CR3013 duplicate claims: a claim ID audited more than once in the month (method 1), or more than
-- once in one sample (method 2).
CREATE OR REPLACE FUNCTION smart.CR3013_gvDuplicateClaims(SampleTypeNo int, ReportMonth date, DuplicateReportMethod int, OUT "UniqueClaimNo" int, OUT "ClaimID" varchar, OUT "SampleTitle" varchar, OUT "AuditorName" varchar, OUT DuplicateClaimCount int)
RETURNS SETOF record LANGUAGE sql STABLE AS $$
  WITH c AS (SELECT o.* FROM smart.i_claims($1, $2) o),
       d AS (SELECT c.* FROM c WHERE (SELECT count(*) FROM c c2 WHERE c2.ClaimID = c.ClaimID AND (COALESCE($3, 1) <> 2 OR c2.SampleNo = c.SampleNo)) > 1)
  SELECT d.UniqueClaimNo, d.ClaimID, d.SampleTitle, smart.i_user(d.AuditorNo), (SELECT count(DISTINCT ClaimID) FROM d)::int FROM d ORDER BY d.ClaimID, d.UniqueClaimNo $$;

-- CR3014 sample trending
CREATE OR REPLACE FUNCTION smart.CR3014_gvSearchedSample(SearchText varchar, SampleTypeNo int, SampleLevelNo int DEFAULT 0, SampleClassNo int DEFAULT 0, SampleGroupNo int DEFAULT 0)
RETURNS TABLE ("SampleNo" int, "SampleGroupNo" int, "SampleTitle" varchar, "Claims" bigint) LANGUAGE sql STABLE AS $$
  SELECT o.SampleNo, max(o.SampleGroupNo), max(o.SampleTitle)::varchar, count(*) FROM smart.i_claims($2, NULL) o
  LEFT JOIN smart.sam_Master_Sample s ON s.SampleNo = o.SampleNo
  WHERE o.SampleNo IS NOT NULL AND o.SampleTitle ILIKE '%' || COALESCE($1, '') || '%' AND (COALESCE($5, 0) = 0 OR o.SampleGroupNo = $5)
    AND (COALESCE($3, 0) = 0 OR s.SampleLevelNo = $3) AND (COALESCE($4, 0) = 0 OR s.SampleClassNo = $4)
  GROUP BY o.SampleNo ORDER BY 3 $$;
CREATE OR REPLACE FUNCTION smart.CR3014_fvSampleHeader(SampleNo int)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "SampleType" varchar, "SampleGroup" varchar) LANGUAGE sql STABLE AS $$
  SELECT o.SampleNo, max(o.SampleTitle)::varchar, max(smart.i_code('I_SampleType', o.SampleTypeNo)), max(smart.i_code('I_SampleGroup', o.SampleGroupNo))
  FROM smart.sam_Audit_Open o WHERE o.SampleNo = $1 GROUP BY o.SampleNo $$;
CREATE OR REPLACE FUNCTION smart.CR3014_gvSampleTrending(SampleNo int, FromMonth date, ToMonth date, ClaimTypeNo int DEFAULT 0,
  OUT "UniqueClaimNo" int, OUT "ClaimID" varchar, OUT "ReportMonth" varchar, OUT "AuditorName" varchar, OUT "AuditStage" varchar, OUT "PaidAmount" numeric,
  OUT "UnderPaid" numeric, OUT "OverPaid" numeric, OUT "Errors" bigint, OUT "FinalError" varchar, OUT "OnHold" varchar, OUT "Platform" varchar,
  OUT "OldErrorCode" varchar, OUT "OldErrorLevel" varchar, OUT "NewErrorFlag" varchar, OUT "NewInternal" varchar, OUT "NewComments" text,
  OUT ReturnRowCount int, OUT ReturnMessage varchar)
RETURNS SETOF record LANGUAGE sql STABLE AS $$
  WITH c AS (SELECT o.* FROM smart.sam_Audit_Open o WHERE o.SampleNo = $1 AND o.ReportMonth::date BETWEEN $2 AND $3
    AND (COALESCE($4, 0) = 0 OR o.ClaimTypeNo = $4) LIMIT 5000)
  SELECT c.UniqueClaimNo, c.ClaimID, to_char(c.ReportMonth, 'Mon YYYY')::varchar, smart.i_user(c.AuditorNo), smart.i_code('I_AuditStage', c.AuditStageNo), c.PaidAmount,
    (SELECT COALESCE(sum(e.UnderPaidAmount), 0) FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = c.UniqueClaimNo),
    (SELECT COALESCE(sum(e.OverPaidAmount), 0) FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = c.UniqueClaimNo),
    (SELECT count(*) FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = c.UniqueClaimNo),
    CASE WHEN c.FinalError THEN 'Yes' ELSE 'No' END::varchar, CASE WHEN c.OnHold THEN 'Yes' ELSE 'No' END::varchar, smart.i_code('I_Platform', c.PlatformNo),
    (SELECT string_agg(ec.ErrorCode, ', ') FROM smart.sam_Audit_Error e JOIN smart.sam_Master_ErrorCode ec ON ec.ErrorCodeNo = e.ErrorCodeNo WHERE e.UniqueClaimNo = c.UniqueClaimNo)::varchar,
    (SELECT string_agg(smart.i_code('E_ErrorLevel', e.ErrorLevelNo), ', ') FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = c.UniqueClaimNo)::varchar,
    (SELECT string_agg(e.ErrorFlagNo::varchar, ', ') FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = c.UniqueClaimNo)::varchar,
    (SELECT CASE WHEN bool_or(e.Internal) THEN 'Yes' ELSE 'No' END FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = c.UniqueClaimNo)::varchar,
    (SELECT string_agg(e.Comments, '; ') FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = c.UniqueClaimNo),
    (SELECT count(*) FROM c)::int, (SELECT max(SampleTitle) FROM c)::varchar
  FROM c ORDER BY c.ReportMonth, c.ClaimID $$;

-- CR3015 production trending: one row a month of the range, for the tab's measure.
CREATE OR REPLACE FUNCTION smart.CR3015_MenuTab() RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql IMMUTABLE AS $$
  VALUES ('Error Amount'::varchar, '0'::varchar), ('Volume', '1'), ('Business Owner', '2'), ('BO Category', '3'), ('Attribute', '4') $$;
-- A claim's sample is titled by the claim, else by the sample set-up (sam_Master_Sample).
CREATE OR REPLACE FUNCTION smart.CR3015_ddSampleTitle(SampleTypeNo int, PlatformNo int)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar) LANGUAGE sql STABLE AS $$
  SELECT 0, '-- All --'::varchar UNION ALL
  SELECT * FROM (SELECT o.SampleNo, COALESCE(max(o.SampleTitle), max(m.SampleTitle), max(m.SampleName))::varchar FROM smart.i_claims($1, NULL, $2) o
   LEFT JOIN smart.sam_Master_Sample m ON m.SampleNo = o.SampleNo WHERE o.SampleNo IS NOT NULL GROUP BY o.SampleNo ORDER BY 2) s $$;
CREATE OR REPLACE FUNCTION smart.i_trend(SampleTypeNo int, SampleNo int, PlatformNo int, FromMonth date, ToMonth date)
RETURNS SETOF smart.sam_Audit_Open LANGUAGE sql STABLE AS $$
  SELECT * FROM smart.i_claims($1, NULL, $3) o WHERE (COALESCE($2, 0) = 0 OR o.SampleNo = $2) AND o.ReportMonth::date BETWEEN $4 AND $5 $$;
CREATE OR REPLACE FUNCTION smart.CR3015_gvABSErrorAmount(SampleTypeNo int, SampleNo int, PlatformNo int, FromMonth date, ToMonth date)
RETURNS TABLE ("ReportMonth" varchar, "Claims" bigint, "PaidAmount" numeric, "ABSErrorAmount" numeric) LANGUAGE sql STABLE AS $$
  SELECT to_char(o.ReportMonth, 'Mon YYYY')::varchar, count(*), COALESCE(sum(o.PaidAmount), 0),
    COALESCE(sum((SELECT sum(abs(e.OverPaidAmount) + abs(e.UnderPaidAmount)) FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo)), 0)
  FROM smart.i_trend($1, $2, $3, $4, $5) o GROUP BY o.ReportMonth ORDER BY o.ReportMonth $$;
CREATE OR REPLACE FUNCTION smart.CR3015_gvVolume(SampleTypeNo int, SampleNo int, PlatformNo int, FromMonth date, ToMonth date)
RETURNS TABLE ("ReportMonth" varchar, "Claims" bigint, "Audited" bigint, "FinalError" bigint) LANGUAGE sql STABLE AS $$
  SELECT to_char(o.ReportMonth, 'Mon YYYY')::varchar, count(*), count(*) FILTER (WHERE o.AuditStageNo >= 2), count(*) FILTER (WHERE o.FinalError)
  FROM smart.i_trend($1, $2, $3, $4, $5) o GROUP BY o.ReportMonth ORDER BY o.ReportMonth $$;
-- The business owner of an error is the business org of its SOP (p14_SOP, of the code list p14_BusinessOrg), as the p14 error screen saves it.
CREATE OR REPLACE FUNCTION smart.CR3015_gvBusinessOwner(SampleTypeNo int, SampleNo int, PlatformNo int, FromMonth date, ToMonth date)
RETURNS TABLE ("BusinessOwner" varchar, "Errors" bigint) LANGUAGE sql STABLE AS $$
  SELECT COALESCE(smart.i_code('p14_BusinessOrg', s.BusinessOrgNo), 'Unknown'), count(e.*) FROM smart.i_trend($1, $2, $3, $4, $5) o
  JOIN smart.sam_Audit_Error e ON e.UniqueClaimNo = o.UniqueClaimNo LEFT JOIN smart.p14_SOP s ON s.SOPNo = e.SOPNo GROUP BY 1 ORDER BY 1 $$;
CREATE OR REPLACE FUNCTION smart.CR3015_gvBoCat(SampleTypeNo int, SampleNo int, PlatformNo int, FromMonth date, ToMonth date)
RETURNS TABLE ("Category" varchar, "Errors" bigint) LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN e.Internal THEN 'Internal' ELSE 'External' END::varchar, count(*) FROM smart.i_trend($1, $2, $3, $4, $5) o
  JOIN smart.sam_Audit_Error e ON e.UniqueClaimNo = o.UniqueClaimNo GROUP BY 1 ORDER BY 1 $$;
CREATE OR REPLACE FUNCTION smart.CR3015_gvAttribute(SampleTypeNo int, SampleNo int, PlatformNo int, FromMonth date, ToMonth date)
RETURNS TABLE ("Attribute" varchar, "Claims" bigint) LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN o.OnHold THEN 'On hold' WHEN o.ReopenReasonNo IS NOT NULL THEN 'Reopened' ELSE 'Regular' END::varchar, count(*)
  FROM smart.i_trend($1, $2, $3, $4, $5) o GROUP BY 1 ORDER BY 1 $$;

-- CR3018 auditor error detail by sample
CREATE OR REPLACE FUNCTION smart.CR3018_ddYear() RETURNS TABLE ("AuditYear" int) LANGUAGE sql STABLE AS $$
  SELECT DISTINCT extract(year FROM ReportMonth)::int FROM smart.sam_Audit_Open WHERE ReportMonth IS NOT NULL ORDER BY 1 DESC $$;
CREATE OR REPLACE FUNCTION smart.CR3018_ddSample() RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar) LANGUAGE sql STABLE AS $$
  SELECT 0, '-- Select a sample --'::varchar UNION ALL
  SELECT * FROM (SELECT o.SampleNo, max(o.SampleTitle)::varchar FROM smart.sam_Audit_Open o WHERE o.SampleNo IS NOT NULL GROUP BY o.SampleNo ORDER BY 2) s $$;
CREATE OR REPLACE FUNCTION smart.CR3018_ddCode(Category varchar) RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql STABLE AS $$
  SELECT '0'::varchar, '-- All --'::varchar UNION ALL
  SELECT * FROM (SELECT LookupCode, LookupTitle FROM smart.sam_System_CodeList WHERE LookUpCategory = $1 ORDER BY SortOrder) c $$;
CREATE OR REPLACE FUNCTION smart.CR3018_fvSampleHeader(SampleNo int)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "SampleGroup" varchar) LANGUAGE sql STABLE AS $$
  SELECT o.SampleNo, max(o.SampleTitle)::varchar, max(smart.i_code('I_SampleGroup', o.SampleGroupNo)) FROM smart.sam_Audit_Open o WHERE o.SampleNo = $1 GROUP BY o.SampleNo $$;
CREATE OR REPLACE FUNCTION smart.CR3018_MenuTab() RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql IMMUTABLE AS $$
  VALUES ('Error Detail'::varchar, '0'::varchar), ('Comments', '1'), ('SOP', '2') $$;
CREATE OR REPLACE FUNCTION smart.CR3018_gvErrorDetail(SampleNo int, AuditYear int, SampleGroupNo int DEFAULT 0, AuditTypeNo int DEFAULT 0, Internal boolean DEFAULT false)
RETURNS TABLE ("UniqueClaimNo" int, "ErrorFlagNo" int, "ClaimID" varchar, "AuditorName" varchar, "ReportMonth" varchar, "OverPaid" numeric, "UnderPaid" numeric)
LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, e.ErrorFlagNo, o.ClaimID, smart.i_user(o.AuditorNo), to_char(o.ReportMonth, 'Mon YYYY')::varchar, e.OverPaidAmount, e.UnderPaidAmount
  FROM smart.sam_Audit_Open o JOIN smart.sam_Audit_Error e ON e.UniqueClaimNo = o.UniqueClaimNo
  WHERE o.SampleNo = $1 AND extract(year FROM o.ReportMonth) = $2 AND (COALESCE($3, 0) = 0 OR o.SampleGroupNo = $3) AND (COALESCE($5, false) OR NOT e.Internal)
    AND (COALESCE($4, 0) = 0 OR EXISTS (SELECT 1 FROM smart.sam_Audit_CA_Header h WHERE h.ClientNo = o.ClientNo AND h.SampleGroupNo = o.SampleGroupNo AND h.AuditTypeNo = $4))
  ORDER BY o.ClaimID $$;
CREATE OR REPLACE FUNCTION smart.CR3018_gvComments(SampleNo int, AuditYear int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "Comments" text) LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, o.ClaimID, e.Comments FROM smart.sam_Audit_Open o JOIN smart.sam_Audit_Error e ON e.UniqueClaimNo = o.UniqueClaimNo
  WHERE o.SampleNo = $1 AND extract(year FROM o.ReportMonth) = $2 AND e.Comments IS NOT NULL ORDER BY o.ClaimID $$;
CREATE OR REPLACE FUNCTION smart.CR3018_gvSOP(SampleNo int, AuditYear int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "Errors" bigint) LANGUAGE sql STABLE AS $$
  SELECT o.UniqueClaimNo, o.ClaimID, count(*) FROM smart.sam_Audit_Open o JOIN smart.sam_Audit_Error e ON e.UniqueClaimNo = o.UniqueClaimNo
  WHERE o.SampleNo = $1 AND extract(year FROM o.ReportMonth) = $2 GROUP BY o.UniqueClaimNo, o.ClaimID ORDER BY o.ClaimID $$;

-- CR3021..CR3025 corrective-action audits
CREATE OR REPLACE FUNCTION smart.CR3021_gvReadiness() RETURNS TABLE ("ClientName" varchar, "AuditYear" int, "Ready" varchar) LANGUAGE sql STABLE AS $$
  SELECT ClientName, AuditYear, CASE WHEN Ready THEN 'Ready' ELSE 'Not ready' END::varchar FROM smart.sam_Report_CAResult ORDER BY 1, 2 $$;
CREATE OR REPLACE FUNCTION smart.CR3_ddCAYear() RETURNS TABLE ("AuditYear" int) LANGUAGE sql STABLE AS $$
  SELECT DISTINCT AuditYear FROM smart.sam_Report_CAResult ORDER BY 1 DESC $$;
CREATE OR REPLACE FUNCTION smart.SP_COURSEREPORT_UTILS(pi_DataSetName varchar) RETURNS TABLE ("Data_Value" varchar) LANGUAGE sql STABLE AS $$
  SELECT DISTINCT AuditYear::varchar FROM smart.sam_Report_CAResult WHERE $1 = 'AUTIDT_YEAR_RECORDED' ORDER BY 1 $$;
CREATE OR REPLACE FUNCTION smart.CR3022_ddPlatform() RETURNS TABLE ("PlatformNo" varchar, "Platform" varchar) LANGUAGE sql STABLE AS $$
  SELECT '0'::varchar, '-- All --'::varchar UNION ALL
  SELECT * FROM (SELECT LookupCode, LookupTitle FROM smart.sam_System_CodeList WHERE LookUpCategory = 'I_Platform' ORDER BY SortOrder) c $$;
CREATE OR REPLACE FUNCTION smart.CR3022_gvCAMInventory(AuditYear int, InventoryTypeNo int, PlatformNo int, AuditTypeNo int)
RETURNS TABLE ("ClientName" varchar, "Vendor" varchar, "Platform" varchar, "AuditType" varchar, "Audited" int) LANGUAGE sql STABLE AS $$
  SELECT r.ClientName, r.Vendor, smart.i_code('I_Platform', r.PlatformNo), smart.i_code('I_AuditType', r.AuditTypeNo), r.Audited FROM smart.sam_Report_CAResult r
  WHERE r.AuditYear = $1 AND (COALESCE($2, 0) = 0 OR r.InventoryTypeNo = $2) AND (COALESCE($3, 0) = 0 OR r.PlatformNo = $3) AND (COALESCE($4, 0) = 0 OR r.AuditTypeNo = $4)
  ORDER BY 1, 2 $$;
CREATE OR REPLACE FUNCTION smart.CR3023_gvCAOverall(ClientNo int, FromYear int, ToYear int, VPService int)
RETURNS TABLE ("ClientName" varchar, "AuditYear" int, "Passed" int, "Audited" int, "PassRate" varchar) LANGUAGE sql STABLE AS $$
  SELECT r.ClientName, r.AuditYear, r.Passed, r.Audited, to_char(100.0 * r.Passed / NULLIF(r.Audited, 0), 'FM990.0') || '%' FROM smart.sam_Report_CAResult r
  WHERE (COALESCE($1, 0) = 0 OR r.ClientNo = $1) AND r.AuditYear BETWEEN $2 AND $3 AND (COALESCE($4, 0) = 0 OR r.VPServiceNo = $4) ORDER BY 1, 2 $$;
CREATE OR REPLACE FUNCTION smart.CR3024_gvCAClientResult() RETURNS TABLE ("ClientName" varchar, "Passed" bigint, "Audited" bigint) LANGUAGE sql STABLE AS $$
  SELECT ClientName, sum(Passed), sum(Audited) FROM smart.sam_Report_CAResult GROUP BY ClientName ORDER BY 1 $$;
CREATE OR REPLACE FUNCTION smart.CR3025_gvRCSVendor(FromYear int, ToYear int)
RETURNS TABLE ("Vendor" varchar, "Audits" bigint, "PassRate" numeric) LANGUAGE sql STABLE AS $$
  SELECT Vendor, count(*), round(sum(Passed)::numeric / NULLIF(sum(Audited), 0), 4) FROM smart.sam_Report_CAResult
  WHERE AuditYear BETWEEN $1 AND $2 GROUP BY Vendor ORDER BY 1 $$;

-- CR5001 scheduled import jobs
CREATE OR REPLACE FUNCTION smart.CR5001_ddSSISNo(JobGroupNo int) RETURNS TABLE ("SSISNo" int, "JobName" varchar) LANGUAGE sql STABLE AS $$
  SELECT 0, '-- All --'::varchar UNION ALL
  SELECT * FROM (SELECT SSISNo, JobName FROM smart.sam_Report_SSISJob WHERE COALESCE($1, 0) = 0 OR JobGroupNo = $1 ORDER BY 2) j $$;
CREATE OR REPLACE FUNCTION smart.CR5001_gvSSISJobStatus(JobGroupNo int, SSISNo int)
RETURNS TABLE ("SSISNo" int, "JobName" varchar, "LastRun" timestamp, "JobStatus" varchar, "FileCount" bigint) LANGUAGE sql STABLE AS $$
  SELECT j.SSISNo, j.JobName, j.LastRun, j.JobStatus, (SELECT count(*) FROM smart.sam_Report_FileImport f WHERE f.SSISNo = j.SSISNo)
  FROM smart.sam_Report_SSISJob j WHERE (COALESCE($1, 0) = 0 OR j.JobGroupNo = $1) AND (COALESCE($2, 0) = 0 OR j.SSISNo = $2) ORDER BY j.JobName $$;
CREATE OR REPLACE FUNCTION smart.CR5001_gvFileImportStatus(SSISNo int)
RETURNS TABLE ("FileName" varchar, "RowsLoaded" int, "ImportStatus" varchar) LANGUAGE sql STABLE AS $$
  SELECT FileName, RowsLoaded, ImportStatus FROM smart.sam_Report_FileImport WHERE SSISNo = $1 ORDER BY 1 $$;
