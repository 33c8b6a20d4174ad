-- Area M1: VELLENOR, RPA and QA dashboard screens.
-- VELLENOR claims (sample type 10) and their errors live in their own tables.

INSERT INTO smart.sam_System_CodeList (LookupNo, LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder) VALUES
    (13001, 'M1_BusinessOrg', '1', 'Claims Operations', 'Claims Operations', 1),
    (13002, 'M1_BusinessOrg', '3', 'Customer Panel', 'Customer Panel', 2),
    (13003, 'M1_ErrorType', '1', 'Financial', 'Financial', 1),
    (13004, 'M1_ErrorType', '2', 'Procedural', 'Procedural', 2),
    (13005, 'M1_ErrorLevel', '1', 'Claim', 'Claim', 1),
    (13006, 'M1_ErrorLevel', '2', 'Line', 'Line', 2),
    (13007, 'M1_NotAuditedReason', '1', 'Claim not found', 'Claim not found', 1),
    (13008, 'M1_NotAuditedReason', '8', 'Other', 'Other', 2),
    (13009, 'M1_OnHoldReason', '1', 'Awaiting documents', 'Awaiting documents', 1),
    (13010, 'M1_OnHoldReason2', '1', 'Awaiting documents', 'Awaiting documents', 1),
    (13011, 'M1_ClaimType', '1', 'Medical', 'Medical', 1),
    (13012, 'M1_EndSessionReason', '1', 'Done', 'Done', 1),
    (13013, 'M1_ErrorFlag', '1', 'Error', 'Error', 1)
ON CONFLICT DO NOTHING;

CREATE TABLE IF NOT EXISTS smart.VELLENOR_Sample (SampleTypeNo int PRIMARY KEY);
ALTER TABLE smart.VELLENOR_Sample ADD COLUMN IF NOT EXISTS SampleTypeName varchar(100);
ALTER TABLE smart.VELLENOR_Sample ADD COLUMN IF NOT EXISTS Active boolean DEFAULT true;
INSERT INTO smart.VELLENOR_Sample VALUES (13001, 'VELLENOR Panel', true), (13002, 'VELLENOR Stop Loss', true), (13003, 'VELLENOR Retired', false)
ON CONFLICT DO NOTHING;
-- The sample type (code list SampleType) of each VELLENOR sample, as the reports filter by it.
ALTER TABLE smart.VELLENOR_Sample ADD COLUMN IF NOT EXISTS SampleTypeCode int;
UPDATE smart.VELLENOR_Sample SET SampleTypeCode = 10 WHERE SampleTypeCode IS NULL;

CREATE TABLE IF NOT EXISTS smart.VELLENOR_Audit_Open (UniqueClaimNo serial PRIMARY KEY);
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS ReceivedDate timestamp;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS CompletedDate timestamp;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS AuditStageNo int DEFAULT 1;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS OnHold boolean DEFAULT false;
INSERT INTO smart.VELLENOR_Audit_Open (UniqueClaimNo, ClaimID, SampleTypeNo, ReceivedDate, CompletedDate, AuditStageNo) VALUES
    (13001, 'VL-13001', 13001, '2026-11-02', '2026-11-09', 9),
    (13002, 'VL-13002', 13002, '2026-11-03', '2026-11-05', 9),
    (13003, 'VL-13003', 13003, '2026-10-01', '2026-10-21', 9)
ON CONFLICT DO NOTHING;

CREATE TABLE IF NOT EXISTS smart.VELLENOR_Audit_Error (UniqueErrorNo serial PRIMARY KEY);
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS Response varchar(1);
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS RemovalReasonNo int;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS Comments varchar(4000);
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS ResponseBy int;
INSERT INTO smart.VELLENOR_Audit_Error (UniqueErrorNo, UniqueClaimNo, Response, Comments) VALUES
    (13001, 13001, 'A', NULL),
    (13002, 13002, NULL, NULL),
    (13003, 13003, NULL, NULL)
ON CONFLICT DO NOTHING;

-- Sample type lists for the VELLENOR reports: Status 'True' keeps the active ones only.
CREATE OR REPLACE FUNCTION smart.VELLENOR_Utils(Option varchar, Status varchar DEFAULT NULL)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql AS $$
    SELECT s.SampleTypeNo::varchar, s.SampleTypeName FROM smart.VELLENOR_Sample s
     WHERE Option = 'GetSamples' AND (lower(coalesce(Status, 'false')) <> 'true' OR s.Active)
     ORDER BY s.SampleTypeNo
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_Report_TimeToProcess(SampleList varchar DEFAULT '')
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "SampleTypeName" varchar, "ReceivedDate" timestamp,
               "CompletedDate" timestamp, "DaysToProcess" int) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, s.SampleTypeName, o.ReceivedDate, o.CompletedDate,
           (o.CompletedDate::date - o.ReceivedDate::date)
      FROM smart.VELLENOR_Audit_Open o JOIN smart.VELLENOR_Sample s ON s.SampleTypeNo = o.SampleTypeNo
     WHERE o.SampleTypeNo::varchar = ANY (string_to_array(coalesce(SampleList, ''), ','))
     ORDER BY o.UniqueClaimNo
$$;

-- The response to one error (VELLENOR_Audit_Response.aspx?UE=...), a VELLENOR or a p14 one.
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS ResponseComments varchar(4000);
UPDATE smart.VELLENOR_Audit_Error SET ResponseComments = 'Agreed at review' WHERE UniqueErrorNo = 13001 AND ResponseComments IS NULL;

CREATE OR REPLACE FUNCTION smart.VELLENOR_Audit_Response_Select(UniqueErrorNo int)
RETURNS TABLE ("Response" varchar, "RemovalReasonNo" int, "Comments" varchar) LANGUAGE sql AS $$
    SELECT e.Response, e.RemovalReasonNo, e.ResponseComments FROM smart.VELLENOR_Audit_Error e WHERE e.UniqueErrorNo = $1
    UNION ALL SELECT p.Response, p.RemovalReasonNo, p.ResponseComments FROM smart.sam_Audit_Error p
     WHERE p.UniqueErrorNo = $1 AND p.UniqueClaimNo IN (SELECT o.UniqueClaimNo FROM smart.sam_Audit_Open o WHERE o.SampleTypeNo = 9)
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_Audit_Response_Update(UniqueErrorNo int, Response varchar, RemovalReasonNo int DEFAULT NULL,
    Comments varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.VELLENOR_Audit_Error e SET Response = $2, RemovalReasonNo = $3, ResponseComments = $4, ResponseBy = $5
     WHERE e.UniqueErrorNo = $1;
    UPDATE smart.sam_Audit_Error p SET Response = $2, RemovalReasonNo = $3, ResponseComments = $4, ResponseBy = $5
     WHERE p.UniqueErrorNo = $1 AND p.UniqueClaimNo IN (SELECT o.UniqueClaimNo FROM smart.sam_Audit_Open o WHERE o.SampleTypeNo = 9)
$$;

INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (1300, 0, 'VELLENOR, RPA and QA', 1300, ''),
    (1301, 1300, 'VELLENOR Time to Process', 1, 'VELLENOR_Report_TimeToProcess.aspx?MenuTitle=VELLENOR Time to Process'),
    (1302, 1300, 'QA Dashboard', 2, 'QA_Dashboard.aspx?MenuTitle=QA Dashboard'),
    (1303, 1300, 'Trends by CM', 3, 'TrendsByCM.aspx?MenuTitle=Trends by CM'),
    (1304, 1300, 'RPA Audit', 4, 'RPA_Audit.aspx?MenuTitle=RPA Audit&JTN=1'),
    (1305, 1300, 'RPA Inventory', 5, 'RPA_Report_Inventory.aspx?MenuTitle=RPA Inventory'),
    (1306, 1300, 'VELLENOR Processor', 6, 'VELLENOR_Processor.aspx?MenuTitle=VELLENOR Processor&JTN=21'),
    (1310, 1300, 'VELLENOR Processor (Log Claims)', 10, 'VELLENOR_Processor.aspx?MenuTitle=VELLENOR Processor&JTN=19'),
    (1307, 1300, 'VELLENOR Auditor', 7, 'VELLENOR_Auditor.aspx?MenuTitle=VELLENOR Auditor'),
    (1308, 1300, 'VELLENOR QM Inventory', 8, 'VELLENOR_QM_Inventory.aspx?MenuTitle=VELLENOR QM Inventory'),
    (1309, 1300, 'VELLENOR Root Cause', 9, 'VELLENOR_Report_RootCause.aspx?MenuTitle=VELLENOR Root Cause')
ON CONFLICT DO NOTHING;

-- RPA inventory: samples by type and report month; their claims (sam_Audit_Open, below) are counted.
CREATE TABLE IF NOT EXISTS smart.RPA_Sample (SampleNo serial PRIMARY KEY);
ALTER TABLE smart.RPA_Sample ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.RPA_Sample ADD COLUMN IF NOT EXISTS SampleTypeName varchar(100);
ALTER TABLE smart.RPA_Sample ADD COLUMN IF NOT EXISTS ReportMonth date;
ALTER TABLE smart.RPA_Sample ADD COLUMN IF NOT EXISTS PlatformNo int;
ALTER TABLE smart.RPA_Sample ADD COLUMN IF NOT EXISTS SampleName varchar(100);
ALTER TABLE smart.RPA_Sample ADD COLUMN IF NOT EXISTS ReleasedBy int;
INSERT INTO smart.RPA_Sample (SampleNo, SampleTypeNo, SampleTypeName, ReportMonth, PlatformNo, SampleName) VALUES
    (13001, 13001, 'RPA Claims', '2026-11-01', 1, 'RPA Facets 1'),
    (13002, 13001, 'RPA Claims', '2026-11-01', 2, 'RPA NASCO 1'),
    (13003, 13001, 'RPA Claims', '2026-10-01', 1, 'RPA Facets 0'),
    (13004, 13002, 'RPA Adjustments', '2026-11-01', 1, 'RPA Adjust 1'),
    (13005, 13002, 'RPA Adjustments', '2026-11-01', 3, 'RPA Adjust 2')
ON CONFLICT DO NOTHING;

CREATE OR REPLACE FUNCTION smart.RPA_Report_Inventory_SampleType()
RETURNS TABLE ("SampleTypeNo" int, "SampleTypeName" varchar) LANGUAGE sql AS $$
    SELECT DISTINCT s.SampleTypeNo, s.SampleTypeName FROM smart.RPA_Sample s ORDER BY 1
$$;

CREATE OR REPLACE FUNCTION smart.RPA_Report_Inventory_Month()
RETURNS TABLE ("ReportMonth" varchar, "MonthName" varchar) LANGUAGE sql AS $$
    SELECT m::varchar, to_char(m, 'Mon YYYY')::varchar FROM (SELECT DISTINCT s.ReportMonth AS m FROM smart.RPA_Sample s) x ORDER BY m DESC
$$;

CREATE OR REPLACE FUNCTION smart.RPA_Report_Inventory_SampleList(SampleTypeNo int, ReportMonth date, PlatformNo int DEFAULT 0)
RETURNS TABLE ("SampleNo" int, "SampleName" varchar, "ClaimCount" int, "Audited" int, "Held" int) LANGUAGE sql AS $$
    SELECT s.SampleNo, s.SampleName, count(o.UniqueClaimNo)::int, count(*) FILTER (WHERE o.AuditStageNo = 9)::int, count(*) FILTER (WHERE o.RPAOnHold)::int
      FROM smart.RPA_Sample s LEFT JOIN smart.sam_Audit_Open o ON o.SampleNo = s.SampleNo AND o.SampleTypeNo = s.SampleTypeNo
     WHERE s.SampleTypeNo = $1 AND s.ReportMonth = $2 AND (coalesce($3, 0) = 0 OR s.PlatformNo = $3)
     GROUP BY s.SampleNo, s.SampleName ORDER BY s.SampleNo
$$;

-- Transaction 5 releases the held claims of one sample, or of every sample of the type and
-- month when SampleNo is 0.
CREATE OR REPLACE FUNCTION smart.RPA_Report_Inventory(SampleNo int, ReportMonth date, Transaction varchar, SampleTypeNo int, UserNo int)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.RPA_Sample s SET ReleasedBy = $5
     WHERE $3 = '5' AND s.SampleTypeNo = $4 AND s.ReportMonth = $2 AND ($1 = 0 OR s.SampleNo = $1);
    UPDATE smart.sam_Audit_Open o SET RPAOnHold = false FROM smart.RPA_Sample s
     WHERE $3 = '5' AND s.SampleTypeNo = $4 AND s.ReportMonth = $2 AND ($1 = 0 OR s.SampleNo = $1)
       AND o.SampleNo = s.SampleNo AND o.SampleTypeNo = s.SampleTypeNo AND o.RPAOnHold
$$;

-- QA dashboard: audited claims by quality manager, auditor, strata and audit month.
CREATE TABLE IF NOT EXISTS smart.QA_Dashboard_Claim (UniqueClaimNo int PRIMARY KEY);
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS ManagerNo int;
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS ManagerName varchar(100);
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS AuditorName varchar(100);
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS StrataNo int;
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS StrataName varchar(100);
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS AuditMonth date;
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS PlatformNo int;
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS HasError boolean DEFAULT false;
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS ErrorRemoved boolean DEFAULT false;
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS SMEQuestion varchar(1000);
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS SMEAnswer varchar(1000);
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS OnHold boolean DEFAULT false;
ALTER TABLE smart.QA_Dashboard_Claim ADD COLUMN IF NOT EXISTS ImpactAmount numeric(12,2) DEFAULT 0;
INSERT INTO smart.QA_Dashboard_Claim (UniqueClaimNo, ClaimID, ManagerNo, ManagerName, AuditorNo, AuditorName, StrataNo, StrataName,
    AuditMonth, SampleTypeNo, PlatformNo, HasError, ErrorRemoved, SMEQuestion, SMEAnswer, OnHold, ImpactAmount) VALUES
    (13101, 'QA-13001', 13001, 'Quinn Manager', 13011, 'Avery Auditor', 1, 'High dollar', '2026-10-01', 1, 1, true, false, NULL, NULL, false, 125.50),
    (13102, 'QA-13002', 13001, 'Quinn Manager', 13011, 'Avery Auditor', 2, 'Random', '2026-10-01', 1, 1, true, true, NULL, NULL, false, 0),
    (13103, 'QA-13003', 13001, 'Quinn Manager', 13012, 'Blake Auditor', 2, 'Random', '2026-11-01', 1, 2, false, false, 'Is the rider covered?', 'Yes, under plan B.', false, 0),
    (13104, 'QA-13004', 13001, 'Quinn Manager', 13012, 'Blake Auditor', 2, 'Random', '2026-11-01', 1, 1, false, false, NULL, NULL, true, 0),
    (13105, 'QA-13005', 13002, 'Riley Manager', 13013, 'Casey Auditor', 1, 'High dollar', '2026-11-01', 1, 1, true, false, NULL, NULL, false, 80),
    (13106, 'QA-13006', 13002, 'Riley Manager', 13013, 'Casey Auditor', 1, 'High dollar', '2025-12-01', 1, 1, true, false, NULL, NULL, false, 0)
ON CONFLICT DO NOTHING;
-- The audited claims these rows stand for are claims of the audit store, which the dashboard's claim
-- links open (A1000a).
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, SampleTypeNo, PlatformNo, ReportMonth, AuditStageNo)
SELECT c.UniqueClaimNo, c.ClaimID, c.SampleTypeNo, c.PlatformNo, c.AuditMonth, 9 FROM smart.QA_Dashboard_Claim c
ON CONFLICT DO NOTHING;
-- Their errors (those not removed), in the error list that A1000a reads, with their impact.
INSERT INTO smart.sam_Audit_Error_UNe (UniqueErrorNo, UniqueClaimNo, AuditorNo, isSubmit, Inquiry, OverPaidAmount, UnderPaidAmount, ErrorFlagNo)
SELECT c.UniqueClaimNo, c.UniqueClaimNo, c.AuditorNo, true, false, c.ImpactAmount, 0, 1 FROM smart.QA_Dashboard_Claim c WHERE c.HasError AND NOT c.ErrorRemoved
ON CONFLICT DO NOTHING;

CREATE OR REPLACE FUNCTION smart.QA_Dashboard_Month()
RETURNS TABLE ("AuditMonth" varchar, "MonthName" varchar) LANGUAGE sql AS $$
    SELECT to_char(m, 'YYYY-MM-DD')::varchar, to_char(m, 'Mon YYYY')::varchar
      FROM (SELECT DISTINCT c.AuditMonth AS m FROM smart.QA_Dashboard_Claim c) x ORDER BY m DESC
$$;

-- ManagerNo 0 is every quality manager (the by-QM view).
CREATE OR REPLACE FUNCTION smart.QA_Dashboard_ManagerList()
RETURNS TABLE ("ManagerNo" int, "ManagerName" varchar) LANGUAGE sql AS $$
    SELECT 0, '-- All QMs --'::varchar
    UNION ALL SELECT * FROM (SELECT DISTINCT c.ManagerNo, c.ManagerName FROM smart.QA_Dashboard_Claim c ORDER BY 2) x
$$;

CREATE OR REPLACE FUNCTION smart.QA_Dashboard_AuditorList(ManagerNo int)
RETURNS TABLE ("AuditorNo" int, "AuditorName" varchar) LANGUAGE sql AS $$
    SELECT 0, '-- All Auditors --'::varchar
    UNION ALL SELECT * FROM (SELECT DISTINCT c.AuditorNo, c.AuditorName FROM smart.QA_Dashboard_Claim c
                              WHERE coalesce($1, 0) = 0 OR c.ManagerNo = $1 ORDER BY 2) x
$$;

-- One row a manager (and a strata when ByStrata is True) with the counts behind each claim list.
CREATE OR REPLACE FUNCTION smart.QA_Dashboard_Summary(ManagerNo int, AuditorNo int, FromMonth date, ToMonth date,
    SampleTypeNo int, PlatformNo int, ByStrata boolean)
RETURNS TABLE ("ManagerNo" int, "ManagerName" varchar, "StrataNo" int, "StrataName" varchar, "Audited" int, "WithError" int,
               "ErrorRemoved" int, "SMEQuestions" int, "OnHold" int, "CustomerImpacts" int) LANGUAGE sql AS $$
    SELECT c.ManagerNo, c.ManagerName, CASE WHEN $7 THEN c.StrataNo ELSE 0 END, CASE WHEN $7 THEN c.StrataName ELSE 'All' END,
           count(*)::int, count(*) FILTER (WHERE c.HasError AND NOT c.ErrorRemoved)::int, count(*) FILTER (WHERE c.ErrorRemoved)::int,
           count(c.SMEQuestion)::int, count(*) FILTER (WHERE c.OnHold)::int, count(*) FILTER (WHERE c.ImpactAmount <> 0)::int
      FROM smart.QA_Dashboard_Claim c
     WHERE (coalesce($1, 0) = 0 OR c.ManagerNo = $1) AND (coalesce($2, 0) = 0 OR c.AuditorNo = $2)
       AND c.AuditMonth BETWEEN $3 AND $4
       AND (coalesce($5, 0) = 0 OR c.SampleTypeNo = $5) AND (coalesce($6, 0) = 0 OR c.PlatformNo = $6)
     GROUP BY 1, 2, 3, 4 ORDER BY 2, 3
$$;

-- Mode: 0 with error, 1 error removed, 2 SME questions, 3 on hold, 4 customer impacts.
CREATE OR REPLACE FUNCTION smart.QA_Dashboard_ClaimList(ManagerNo int, Mode int, StrataNo int, FromMonth date, ToMonth date)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "AuditorName" varchar, "AuditMonth" timestamp, "SMEQuestion" varchar,
               "ImpactAmount" numeric) LANGUAGE sql AS $$
    SELECT c.UniqueClaimNo, c.ClaimID, c.AuditorName, c.AuditMonth::timestamp, c.SMEQuestion, c.ImpactAmount
      FROM smart.QA_Dashboard_Claim c
     WHERE c.ManagerNo = $1 AND (coalesce($3, 0) = 0 OR c.StrataNo = $3) AND c.AuditMonth BETWEEN $4 AND $5
       AND CASE $2 WHEN 0 THEN c.HasError AND NOT c.ErrorRemoved WHEN 1 THEN c.ErrorRemoved WHEN 2 THEN c.SMEQuestion IS NOT NULL
                   WHEN 3 THEN c.OnHold WHEN 4 THEN c.ImpactAmount <> 0 ELSE false END
     ORDER BY c.UniqueClaimNo
$$;

CREATE OR REPLACE FUNCTION smart.QA_Dashboard_Detail(UniqueClaimNo int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "SMEQuestion" varchar, "SMEAnswer" varchar) LANGUAGE sql AS $$
    SELECT c.UniqueClaimNo, c.ClaimID, c.SMEQuestion, c.SMEAnswer FROM smart.QA_Dashboard_Claim c WHERE c.UniqueClaimNo = $1
$$;

-- VELLENOR errors charged on claims, for the error screen and the trending reports.
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS PlatformNo int;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS SampleTitleNo int;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS ProcessorNo int;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS ProcessorName varchar(100);
UPDATE smart.VELLENOR_Audit_Open SET PlatformNo = 1, SampleTitleNo = 13001, ProcessorNo = 13021, ProcessorName = 'Pat Processor' WHERE UniqueClaimNo IN (13001, 13003);
UPDATE smart.VELLENOR_Audit_Open SET PlatformNo = 2, SampleTitleNo = 13002, ProcessorNo = 13022, ProcessorName = 'Sam Processor' WHERE UniqueClaimNo = 13002;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS ErrorDate timestamp DEFAULT localtimestamp;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS BusinessOrgNo int;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS BOTeamNo int;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS NHErrorTypeNo int;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS ErrorFlagNo int;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS ErrorLevelNo int;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS SOPNo int;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS SOPStep varchar(50);
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS Driver varchar(100);
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS RootCause1 varchar(100);
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS RootCause2 varchar(100);
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS RootCause3 varchar(100);
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS Outlier boolean DEFAULT false;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS EnteredBy int;

CREATE TABLE IF NOT EXISTS smart.VELLENOR_SOP (SOPNo int PRIMARY KEY);
ALTER TABLE smart.VELLENOR_SOP ADD COLUMN IF NOT EXISTS SOPName varchar(200);
INSERT INTO smart.VELLENOR_SOP VALUES (13001, 'Panel pricing SOP'), (13002, 'Stop loss notification SOP'), (13003, 'Eligibility check SOP')
ON CONFLICT DO NOTHING;
CREATE TABLE IF NOT EXISTS smart.VELLENOR_Team (BOTeamNo int PRIMARY KEY);
ALTER TABLE smart.VELLENOR_Team ADD COLUMN IF NOT EXISTS BusinessOrgNo int;
ALTER TABLE smart.VELLENOR_Team ADD COLUMN IF NOT EXISTS TeamName varchar(100);
INSERT INTO smart.VELLENOR_Team VALUES (13001, 1, 'Pricing Team'), (13002, 1, 'Intake Team'), (13003, 3, 'Panel Team')
ON CONFLICT DO NOTHING;

UPDATE smart.VELLENOR_Audit_Error SET ErrorDate = '2026-11-10', BusinessOrgNo = 1, BOTeamNo = 13001, NHErrorTypeNo = 1, ErrorFlagNo = 1, ErrorLevelNo = 1,
    SOPNo = 13001, SOPStep = '4.2', Driver = 'People', RootCause1 = 'Keying', Outlier = true WHERE UniqueErrorNo = 13001;
UPDATE smart.VELLENOR_Audit_Error SET ErrorDate = '2026-11-12', BusinessOrgNo = 3, BOTeamNo = 13003, NHErrorTypeNo = 2, ErrorFlagNo = 1, ErrorLevelNo = 2,
    SOPNo = 13002, SOPStep = '1.1', Driver = 'Process', RootCause1 = 'Training', Comments = coalesce(Comments, 'Notice sent late') WHERE UniqueErrorNo = 13002;
UPDATE smart.VELLENOR_Audit_Error SET ErrorDate = '2026-10-15', BusinessOrgNo = 1, BOTeamNo = 13002, NHErrorTypeNo = 1, ErrorFlagNo = 1, ErrorLevelNo = 1,
    SOPNo = 13003, SOPStep = '2.0', Driver = 'System', RootCause1 = 'Edit missing' WHERE UniqueErrorNo = 13003;

-- The samples of the sample type and of the platform that has their claims; 0 takes all.
CREATE OR REPLACE FUNCTION smart.VELLENOR_SampleTitle(SampleTypeNo int DEFAULT 0, PlatformNo int DEFAULT 0)
RETURNS TABLE ("SampleTitleNo" int, "SampleTitle" varchar) LANGUAGE sql AS $$
    SELECT 0, '-- All --'::varchar UNION ALL SELECT s.SampleTypeNo, s.SampleTypeName FROM smart.VELLENOR_Sample s
     WHERE (coalesce($1, 0) = 0 OR s.SampleTypeCode = $1)
       AND (coalesce($2, 0) = 0 OR EXISTS (SELECT 1 FROM smart.VELLENOR_Audit_Open o WHERE o.SampleTypeNo = s.SampleTypeNo AND o.PlatformNo = $2))
     ORDER BY 1
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_TeamSearch(BusinessOrgNo int DEFAULT 0)
RETURNS TABLE ("BOTeamNo" int, "TeamName" varchar) LANGUAGE sql AS $$
    SELECT 0, '-- All --'::varchar
    UNION ALL SELECT * FROM (SELECT t.BOTeamNo, t.TeamName FROM smart.VELLENOR_Team t WHERE coalesce($1, 0) = 0 OR t.BusinessOrgNo = $1 ORDER BY t.TeamName) x
$$;

-- The teams of one business unit, for the error screen.
CREATE OR REPLACE FUNCTION smart.VELLENOR_TeamList(BusinessOrgNo int DEFAULT 0)
RETURNS TABLE ("BOTeamNo" int, "TeamName" varchar) LANGUAGE sql AS $$
    SELECT t.BOTeamNo, t.TeamName FROM smart.VELLENOR_Team t WHERE coalesce($1, 0) = 0 OR t.BusinessOrgNo = $1 ORDER BY t.TeamName
$$;

-- The errors behind the trending reports; every filter left empty or 0 takes all (SampleTypeNo -1: none).
CREATE OR REPLACE FUNCTION smart.VELLENOR_ErrorList(SampleTypeNo int, PlatformNo int, BusinessOrgNo int, SampleTitleNo int,
    FromDate timestamp, ToDate timestamp, ErrorFlagNo int, BOTeamNo int, ErrorTypeNo int, Outlier boolean, NonOutlier boolean, ProcessorNo int)
RETURNS SETOF smart.VELLENOR_Audit_Error LANGUAGE sql AS $$
    SELECT e.* FROM smart.VELLENOR_Audit_Error e JOIN smart.VELLENOR_Audit_Open o ON o.UniqueClaimNo = e.UniqueClaimNo
     WHERE coalesce($1, -1) <> -1 AND ($1 = 0 OR o.SampleTypeNo IN (SELECT s.SampleTypeNo FROM smart.VELLENOR_Sample s WHERE s.SampleTypeCode = $1))
       AND (coalesce($2, 0) = 0 OR o.PlatformNo = $2) AND (coalesce($3, 0) = 0 OR e.BusinessOrgNo = $3)
       AND (coalesce($4, 0) = 0 OR o.SampleTitleNo = $4) AND ($5 IS NULL OR e.ErrorDate >= $5) AND ($6 IS NULL OR e.ErrorDate < $6 + interval '1 day')
       AND (coalesce($7, 0) = 0 OR e.ErrorFlagNo = $7) AND (coalesce($8, 0) = 0 OR e.BOTeamNo = $8)
       AND (coalesce($9, 0) = 0 OR e.NHErrorTypeNo = $9)
       AND ((coalesce($10, true) AND e.Outlier) OR (coalesce($11, true) AND NOT e.Outlier))
       AND (coalesce($12, 0) = 0 OR o.ProcessorNo = $12)
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_ErrorTrending(SampleTypeNo int DEFAULT NULL, PlatformNo int DEFAULT NULL, BusinessOrgNo int DEFAULT NULL,
    SampleTitleNo int DEFAULT NULL, FromDate timestamp DEFAULT NULL, ToDate timestamp DEFAULT NULL, ErrorFlagNo int DEFAULT NULL, BOTeamNo int DEFAULT NULL,
    ErrorTypeNo int DEFAULT NULL, Outlier boolean DEFAULT NULL, NonOutlier boolean DEFAULT NULL, ProcessorNo int DEFAULT NULL, Internal boolean DEFAULT NULL, ToMonth timestamp DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "ErrorDate" timestamp, "ProcessorName" varchar, "ErrorTypeName" varchar,
               "RootCause1" varchar, "Outlier" boolean, "ReturnRowCount" int) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, e.ErrorDate, o.ProcessorName, t.LookupTitle, e.RootCause1, e.Outlier, (count(*) OVER ())::int
      FROM smart.VELLENOR_ErrorList($1, $2, $3, $4, $5, coalesce($6, $14 + interval '1 month' - interval '1 day'), $7, $8, $9, $10, $11, $12) e
      JOIN smart.VELLENOR_Audit_Open o ON o.UniqueClaimNo = e.UniqueClaimNo
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'M1_ErrorType' AND t.LookupCode = e.NHErrorTypeNo::varchar
     ORDER BY e.ErrorDate, o.UniqueClaimNo
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_ErrorTrending_Comments(SampleTypeNo int DEFAULT NULL, PlatformNo int DEFAULT NULL, BusinessOrgNo int DEFAULT NULL,
    SampleTitleNo int DEFAULT NULL, FromDate timestamp DEFAULT NULL, ToDate timestamp DEFAULT NULL, ErrorFlagNo int DEFAULT NULL, BOTeamNo int DEFAULT NULL,
    ErrorTypeNo int DEFAULT NULL, Outlier boolean DEFAULT NULL, NonOutlier boolean DEFAULT NULL, ProcessorNo int DEFAULT NULL, Internal boolean DEFAULT NULL, ToMonth timestamp DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "Comments" varchar, "ReturnRowCount" int) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, e.Comments, (count(*) OVER ())::int
      FROM smart.VELLENOR_ErrorList($1, $2, $3, $4, $5, coalesce($6, $14 + interval '1 month' - interval '1 day'), $7, $8, $9, $10, $11, $12) e
      JOIN smart.VELLENOR_Audit_Open o ON o.UniqueClaimNo = e.UniqueClaimNo
     WHERE e.Comments IS NOT NULL ORDER BY o.UniqueClaimNo
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_ErrorTrending_SOP(SampleTypeNo int DEFAULT NULL, PlatformNo int DEFAULT NULL, BusinessOrgNo int DEFAULT NULL,
    SampleTitleNo int DEFAULT NULL, FromDate timestamp DEFAULT NULL, ToDate timestamp DEFAULT NULL, ErrorFlagNo int DEFAULT NULL, BOTeamNo int DEFAULT NULL,
    ErrorTypeNo int DEFAULT NULL, Outlier boolean DEFAULT NULL, NonOutlier boolean DEFAULT NULL, ProcessorNo int DEFAULT NULL, Internal boolean DEFAULT NULL, ToMonth timestamp DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "SOPName" varchar, "SOPStep" varchar, "ReturnRowCount" int) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, s.SOPName, e.SOPStep, (count(*) OVER ())::int
      FROM smart.VELLENOR_ErrorList($1, $2, $3, $4, $5, coalesce($6, $14 + interval '1 month' - interval '1 day'), $7, $8, $9, $10, $11, $12) e
      JOIN smart.VELLENOR_Audit_Open o ON o.UniqueClaimNo = e.UniqueClaimNo
      LEFT JOIN smart.VELLENOR_SOP s ON s.SOPNo = e.SOPNo
     ORDER BY o.UniqueClaimNo
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_ErrorMonth()
RETURNS TABLE ("ErrorMonth" varchar, "MonthName" varchar) LANGUAGE sql AS $$
    SELECT to_char(m, 'YYYY-MM-DD')::varchar, to_char(m, 'Mon YYYY')::varchar
      FROM (SELECT DISTINCT date_trunc('month', e.ErrorDate)::date AS m FROM smart.VELLENOR_Audit_Error e WHERE e.ErrorDate IS NOT NULL) x ORDER BY m DESC
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_ProcessorList()
RETURNS TABLE ("ProcessorNo" int, "ProcessorName" varchar) LANGUAGE sql AS $$
    SELECT 0, '-- All --'::varchar
    UNION ALL SELECT * FROM (SELECT DISTINCT o.ProcessorNo, o.ProcessorName FROM smart.VELLENOR_Audit_Open o WHERE o.ProcessorNo IS NOT NULL ORDER BY 2) x
$$;

-- VELLENOR QM inventory: claims by date and audit stage (1 new, 2 new holding, 3 processor review,
-- 4 panel review, 9 complete), and the auditor a QM assigns to a claim.
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS SubmittedDate timestamp;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS BilledAmount numeric(12,2) DEFAULT 0;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS PaidAmount numeric(12,2) DEFAULT 0;
INSERT INTO smart.VELLENOR_Audit_Open (UniqueClaimNo, ClaimID, SampleTypeNo, ReceivedDate, SubmittedDate, AuditStageNo, PlatformNo, ProcessorNo, ProcessorName, AuditorNo) VALUES
    (13004, 'VL-13004', 13001, '2026-11-16', NULL, 1, 1, 13021, 'Pat Processor', NULL),
    (13005, 'VL-13005', 13001, '2026-11-16', NULL, 1, 1, 13021, 'Pat Processor', NULL),
    (13006, 'VL-13006', 13001, '2026-11-16', '2026-11-18', 3, 1, 13021, 'Pat Processor', 1),
    (13007, 'VL-13007', 13002, '2026-11-17', NULL, 2, 2, 13022, 'Sam Processor', NULL),
    (13008, 'VL-13008', 13001, '2026-11-17', '2026-11-19', 4, 1, 13022, 'Sam Processor', 1)
ON CONFLICT DO NOTHING;

CREATE OR REPLACE FUNCTION smart.VELLENOR_QM_Claims(Platform int, FromDate timestamp, ToDate timestamp, SampleList varchar, DateOption int)
RETURNS TABLE (UniqueClaimNo int, ClaimDate date, AuditStageNo int) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, (CASE WHEN $5 = 2 THEN o.SubmittedDate ELSE o.ReceivedDate END)::date, o.AuditStageNo
      FROM smart.VELLENOR_Audit_Open o
     WHERE o.SampleTypeNo::varchar = ANY (string_to_array(coalesce($4, ''), ','))
       AND (coalesce($1, 0) = 0 OR o.PlatformNo = $1)
       AND (CASE WHEN $5 = 2 THEN o.SubmittedDate ELSE o.ReceivedDate END) IS NOT NULL
       AND ($2 IS NULL OR (CASE WHEN $5 = 2 THEN o.SubmittedDate ELSE o.ReceivedDate END) >= $2)
       AND ($3 IS NULL OR (CASE WHEN $5 = 2 THEN o.SubmittedDate ELSE o.ReceivedDate END) < $3 + interval '1 day')
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_QM_Inventory_Report(Platform int DEFAULT NULL, Option varchar DEFAULT NULL, FromDate timestamp DEFAULT NULL,
    ToDate timestamp DEFAULT NULL, SampleList varchar DEFAULT NULL, DateOption int DEFAULT 1)
RETURNS TABLE ("Date" varchar, "New" int, "NewHolding" int, "ProcessorReview" int, "PanelReview" int, "Complete" int, "Total" int) LANGUAGE sql AS $$
    SELECT to_char(c.ClaimDate, 'MM/DD/YYYY')::varchar, count(*) FILTER (WHERE c.AuditStageNo = 1)::int, count(*) FILTER (WHERE c.AuditStageNo = 2)::int,
           count(*) FILTER (WHERE c.AuditStageNo = 3)::int, count(*) FILTER (WHERE c.AuditStageNo = 4)::int,
           count(*) FILTER (WHERE c.AuditStageNo = 9)::int, count(*)::int
      FROM smart.VELLENOR_QM_Claims($1, $3, $4, $5, $6) c
     WHERE $2 = 'DisplayInventory'
     GROUP BY c.ClaimDate ORDER BY c.ClaimDate
$$;

-- Option *Details: the claims of one date (ToDate); All*Details: of the whole range. StageNo 10 is every stage.
CREATE OR REPLACE FUNCTION smart.VELLENOR_QM_Inventory_ClaimList(StageNo int, SampleList varchar DEFAULT NULL, FromDate timestamp DEFAULT NULL,
    ToDate timestamp DEFAULT NULL, Option varchar DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "SampleNo" int, "ClaimID" varchar, "SampleTypeName" varchar, "PlatformName" varchar, "ReceivedDate" timestamp,
               "SubmittedDate" timestamp, "ProcessorName" varchar, "AuditStageNo" int, "OnHold" boolean, "BilledAmount" numeric, "PaidAmount" numeric,
               "Days" int, "AuditorName" varchar) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.SampleTypeNo, o.ClaimID, s.SampleTypeName, p.LookupTitle, o.ReceivedDate, o.SubmittedDate, o.ProcessorName,
           o.AuditStageNo, o.OnHold, o.BilledAmount, o.PaidAmount, (current_date - o.ReceivedDate::date),
           coalesce(nullif(trim(coalesce(u.FirstName, '') || ' ' || coalesce(u.LastName, '')), ''), '')::varchar
      FROM smart.VELLENOR_QM_Claims(0, CASE WHEN $5 LIKE 'All%' THEN $3 ELSE $4 END, $4, $2,
                                    CASE WHEN $5 LIKE '%PaidDate%' THEN 2 ELSE 1 END) c
      JOIN smart.VELLENOR_Audit_Open o ON o.UniqueClaimNo = c.UniqueClaimNo
      LEFT JOIN smart.VELLENOR_Sample s ON s.SampleTypeNo = o.SampleTypeNo
      LEFT JOIN smart.sam_System_CodeList p ON p.LookUpCategory = 'Platform' AND p.LookupCode = o.PlatformNo::varchar
      LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = o.AuditorNo
     WHERE $1 = 10 OR o.AuditStageNo = $1
     ORDER BY o.UniqueClaimNo
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_QM_Inventory_Auditors(SampleNo int DEFAULT 0)
RETURNS TABLE ("AuditorNo" int, "AuditorName" varchar) LANGUAGE sql AS $$
    SELECT u.UserNo, (coalesce(u.FirstName, '') || ' ' || coalesce(u.LastName, ''))::varchar FROM smart.sam_Master_UserList u
     WHERE u.Status = 1 ORDER BY u.UserNo
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_QM_Inventory(Option varchar, UniqueClaimNo int, AuditorNo int)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.VELLENOR_Audit_Open o SET AuditorNo = $3 WHERE $1 = 'SaveAuditor' AND o.UniqueClaimNo = $2
$$;

-- The VELLENOR error screen (VELLENOR_Audit_ErrorScreen.aspx?Mode=I|U&UC=claim&UE=error).
CREATE OR REPLACE FUNCTION smart.VELLENOR_SOPSearch(SOPName varchar DEFAULT NULL)
RETURNS TABLE ("SOPNo" int, "SOPName" varchar) LANGUAGE sql AS $$
    SELECT s.SOPNo, s.SOPName FROM smart.VELLENOR_SOP s WHERE s.SOPName ILIKE '%' || coalesce($1, '') || '%' ORDER BY s.SOPName
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_Audit_Error_Select(UniqueErrorNo int)
RETURNS TABLE ("BusinessOrgNo" int, "BOTeamNo" int, "NHErrorTypeNo" int, "ErrorFlagNo" int, "ErrorLevelNo" int, "SOPNo" int, "SOPStep" varchar,
               "SOPName" varchar, "Driver" varchar, "RootCause1" varchar, "RootCause2" varchar, "RootCause3" varchar, "Comments" varchar) LANGUAGE sql AS $$
    SELECT e.BusinessOrgNo, e.BOTeamNo, e.NHErrorTypeNo, e.ErrorFlagNo, e.ErrorLevelNo, e.SOPNo, e.SOPStep, s.SOPName, e.Driver,
           coalesce(e.RootCause1, ''), coalesce(e.RootCause2, ''), coalesce(e.RootCause3, ''), e.Comments
      FROM smart.VELLENOR_Audit_Error e LEFT JOIN smart.VELLENOR_SOP s ON s.SOPNo = e.SOPNo WHERE e.UniqueErrorNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_Audit_Error_Insert(UniqueClaimNo int, BusinessOrgNo int, BOTeamNo int, NHErrorTypeNo int, ErrorFlagNo int,
    ErrorLevelNo int, SOPNo int, SOPStep varchar, Driver varchar, RootCause1 varchar, RootCause2 varchar, RootCause3 varchar, Comments varchar, UserNo int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.VELLENOR_Audit_Error (UniqueClaimNo, BusinessOrgNo, BOTeamNo, NHErrorTypeNo, ErrorFlagNo, ErrorLevelNo, SOPNo, SOPStep,
        Driver, RootCause1, RootCause2, RootCause3, Comments, EnteredBy, ErrorDate)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, localtimestamp)
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_Audit_Error_Update(UniqueErrorNo int, BusinessOrgNo int, BOTeamNo int, NHErrorTypeNo int, ErrorFlagNo int,
    ErrorLevelNo int, SOPNo int, SOPStep varchar, Driver varchar, RootCause1 varchar, RootCause2 varchar, RootCause3 varchar, Comments varchar, UserNo int)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.VELLENOR_Audit_Error e SET BusinessOrgNo = $2, BOTeamNo = $3, NHErrorTypeNo = $4, ErrorFlagNo = $5, ErrorLevelNo = $6, SOPNo = $7,
           SOPStep = $8, Driver = $9, RootCause1 = $10, RootCause2 = $11, RootCause3 = $12, Comments = $13, EnteredBy = $14
     WHERE e.UniqueErrorNo = $1
$$;

-- VELLENOR claim details (VELLENOR_uc_ClaimDetails): four views of one row a claim, saved by view.
CREATE TABLE IF NOT EXISTS smart.VELLENOR_ClaimDetails (UniqueClaimNo int PRIMARY KEY);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS SolrarioReceivedDate varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS LPIDueDate varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS DateOfPanelCall varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS IsPar varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS FundingType varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS AccountName varchar(200);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS AccountNo varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS AuditResultNo int;
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS NotAuditedReasonNo int;
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS NotAuditedComments varchar(1000);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS TotalBilledAmount numeric(12,2);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS TotalPaidAmount numeric(12,2);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS SHPaidAmount numeric(12,2);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS SSCTaxAuditor numeric(12,2);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS MepCcrMnrSavings numeric(12,2);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS PanelAuthCorrectionAmount numeric(12,2);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS PanelSavingsAmount numeric(12,2);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS PanelReferral varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS StoplossNotification varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS FacilityName varchar(200);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS FacilityTIN varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS PanelLOC varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS Comments varchar(200);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS CSEAuditResponse varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS CSEBO varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS MedicalContractingAuditResponse varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS MedicalContractingBO varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS StopLossGroupAuditResponse varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS StopLossGroupBO varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS ComplianceAuditResponse varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS ComplianceBO varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS EligibilityAuditResponse varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS EligibilityBO varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS LifesourceContractingAuditResponse varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS LifesourceContractingBO varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS EmployerServicesAuditResponse varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS EmployerServicesBO varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS MedicalManagementAuditResponse varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS MedicalManagementBO varchar(20);
ALTER TABLE smart.VELLENOR_ClaimDetails ADD COLUMN IF NOT EXISTS UpdatedBy int;
INSERT INTO smart.VELLENOR_ClaimDetails (UniqueClaimNo, SolrarioReceivedDate, IsPar, FundingType, AccountName, AccountNo, TotalBilledAmount, TotalPaidAmount,
    MepCcrMnrSavings, PanelAuthCorrectionAmount, PanelSavingsAmount, FacilityName, FacilityTIN, Comments)
SELECT o.UniqueClaimNo, to_char(o.ReceivedDate, 'MM/DD/YYYY'), 'Y', 'ASO', 'Acme Corp', 'AC-' || o.UniqueClaimNo, 1000, 900, 100, 50, 25, 'General Hospital', '12-3456789', NULL
  FROM smart.VELLENOR_Audit_Open o WHERE o.UniqueClaimNo BETWEEN 13000 AND 13999
ON CONFLICT DO NOTHING;

CREATE OR REPLACE FUNCTION smart.VELLENOR_ClaimDetails_Select(UniqueClaimNo int, Transaction varchar DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "AuditResultName" varchar, "AuditResultNo" varchar, "AmtPaidByPanel" numeric, "SolrarioReceivedDate" varchar, "LPIDueDate" varchar, "DateOfPanelCall" varchar, "IsPar" varchar, "FundingType" varchar, "AccountName" varchar, "AccountNo" varchar, "TotalBilledAmount" numeric, "TotalPaidAmount" numeric, "SHPaidAmount" numeric, "SSCTaxAuditor" numeric, "MepCcrMnrSavings" numeric, "PanelAuthCorrectionAmount" numeric, "PanelSavingsAmount" numeric, "PanelReferral" varchar, "StoplossNotification" varchar, "FacilityName" varchar, "FacilityTIN" varchar, "PanelLOC" varchar, "Comments" varchar, "CSEAuditResponse" varchar, "CSEBO" varchar, "MedicalContractingAuditResponse" varchar, "MedicalContractingBO" varchar, "StopLossGroupAuditResponse" varchar, "StopLossGroupBO" varchar, "ComplianceAuditResponse" varchar, "ComplianceBO" varchar, "EligibilityAuditResponse" varchar, "EligibilityBO" varchar, "LifesourceContractingAuditResponse" varchar, "LifesourceContractingBO" varchar, "EmployerServicesAuditResponse" varchar, "EmployerServicesBO" varchar, "MedicalManagementAuditResponse" varchar, "MedicalManagementBO" varchar) LANGUAGE sql AS $$
    SELECT d.UniqueClaimNo, CASE d.AuditResultNo WHEN 1 THEN 'No error' WHEN 2 THEN 'Error found' WHEN 3 THEN 'Not audited' END::varchar,
           coalesce(d.AuditResultNo::varchar, ''),
           coalesce(nullif(d.SHPaidAmount, 0), d.TotalPaidAmount) - coalesce(d.MepCcrMnrSavings, 0) - coalesce(d.PanelAuthCorrectionAmount, 0) - coalesce(d.PanelSavingsAmount, 0),
           coalesce(d.SolrarioReceivedDate, '')::varchar, coalesce(d.LPIDueDate, '')::varchar, coalesce(d.DateOfPanelCall, '')::varchar, coalesce(d.IsPar, '')::varchar, coalesce(d.FundingType, '')::varchar, coalesce(d.AccountName, '')::varchar, coalesce(d.AccountNo, '')::varchar, d.TotalBilledAmount, d.TotalPaidAmount, d.SHPaidAmount, d.SSCTaxAuditor, d.MepCcrMnrSavings, d.PanelAuthCorrectionAmount, d.PanelSavingsAmount, coalesce(d.PanelReferral, '')::varchar, coalesce(d.StoplossNotification, '')::varchar, coalesce(d.FacilityName, '')::varchar, coalesce(d.FacilityTIN, '')::varchar, coalesce(d.PanelLOC, '')::varchar, coalesce(d.Comments, '')::varchar, coalesce(d.CSEAuditResponse, '')::varchar, coalesce(d.CSEBO, '')::varchar, coalesce(d.MedicalContractingAuditResponse, '')::varchar, coalesce(d.MedicalContractingBO, '')::varchar, coalesce(d.StopLossGroupAuditResponse, '')::varchar, coalesce(d.StopLossGroupBO, '')::varchar, coalesce(d.ComplianceAuditResponse, '')::varchar, coalesce(d.ComplianceBO, '')::varchar, coalesce(d.EligibilityAuditResponse, '')::varchar, coalesce(d.EligibilityBO, '')::varchar, coalesce(d.LifesourceContractingAuditResponse, '')::varchar, coalesce(d.LifesourceContractingBO, '')::varchar, coalesce(d.EmployerServicesAuditResponse, '')::varchar, coalesce(d.EmployerServicesBO, '')::varchar, coalesce(d.MedicalManagementAuditResponse, '')::varchar, coalesce(d.MedicalManagementBO, '')::varchar
      FROM smart.VELLENOR_ClaimDetails d WHERE d.UniqueClaimNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_ClaimDetails_Update1(UniqueClaimNo int, Option varchar DEFAULT NULL, OnHold varchar DEFAULT NULL, UserNo int DEFAULT NULL, SolrarioReceivedDate varchar DEFAULT NULL, LPIDueDate varchar DEFAULT NULL, DateOfPanelCall varchar DEFAULT NULL, IsPar varchar DEFAULT NULL, FundingType varchar DEFAULT NULL, AccountName varchar DEFAULT NULL, AccountNo varchar DEFAULT NULL, AuditResultNo int DEFAULT NULL, NotAuditedReasonNo int DEFAULT NULL, NotAuditedComments varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $f$
#variable_conflict use_variable
BEGIN
    UPDATE smart.VELLENOR_ClaimDetails d SET AuditResultNo = VELLENOR_ClaimDetails_Update1.AuditResultNo, NotAuditedReasonNo = VELLENOR_ClaimDetails_Update1.NotAuditedReasonNo, NotAuditedComments = VELLENOR_ClaimDetails_Update1.NotAuditedComments, SolrarioReceivedDate = VELLENOR_ClaimDetails_Update1.SolrarioReceivedDate, LPIDueDate = VELLENOR_ClaimDetails_Update1.LPIDueDate, DateOfPanelCall = VELLENOR_ClaimDetails_Update1.DateOfPanelCall, IsPar = VELLENOR_ClaimDetails_Update1.IsPar, FundingType = VELLENOR_ClaimDetails_Update1.FundingType, AccountName = VELLENOR_ClaimDetails_Update1.AccountName, AccountNo = VELLENOR_ClaimDetails_Update1.AccountNo, UpdatedBy = VELLENOR_ClaimDetails_Update1.UserNo WHERE d.UniqueClaimNo = VELLENOR_ClaimDetails_Update1.UniqueClaimNo;
    UPDATE smart.VELLENOR_Audit_Open o SET OnHold = (VELLENOR_ClaimDetails_Update1.OnHold = '1') WHERE o.UniqueClaimNo = VELLENOR_ClaimDetails_Update1.UniqueClaimNo AND VELLENOR_ClaimDetails_Update1.OnHold IS NOT NULL;
END $f$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_ClaimDetails_Update2(UniqueClaimNo int, Option varchar DEFAULT NULL, OnHold varchar DEFAULT NULL, UserNo int DEFAULT NULL, TotalBilledAmount numeric DEFAULT NULL, TotalPaidAmount numeric DEFAULT NULL, SHPaidAmount numeric DEFAULT NULL, SSCTaxAuditor numeric DEFAULT NULL, MepCcrMnrSavings numeric DEFAULT NULL, PanelAuthCorrectionAmount numeric DEFAULT NULL, PanelSavingsAmount numeric DEFAULT NULL, PanelReferral varchar DEFAULT NULL, StoplossNotification varchar DEFAULT NULL, FacilityName varchar DEFAULT NULL, FacilityTIN varchar DEFAULT NULL, PanelLOC varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $f$
#variable_conflict use_variable
BEGIN
    UPDATE smart.VELLENOR_ClaimDetails d SET TotalBilledAmount = VELLENOR_ClaimDetails_Update2.TotalBilledAmount, TotalPaidAmount = VELLENOR_ClaimDetails_Update2.TotalPaidAmount, SHPaidAmount = VELLENOR_ClaimDetails_Update2.SHPaidAmount, SSCTaxAuditor = VELLENOR_ClaimDetails_Update2.SSCTaxAuditor, MepCcrMnrSavings = VELLENOR_ClaimDetails_Update2.MepCcrMnrSavings, PanelAuthCorrectionAmount = VELLENOR_ClaimDetails_Update2.PanelAuthCorrectionAmount, PanelSavingsAmount = VELLENOR_ClaimDetails_Update2.PanelSavingsAmount, PanelReferral = VELLENOR_ClaimDetails_Update2.PanelReferral, StoplossNotification = VELLENOR_ClaimDetails_Update2.StoplossNotification, FacilityName = VELLENOR_ClaimDetails_Update2.FacilityName, FacilityTIN = VELLENOR_ClaimDetails_Update2.FacilityTIN, PanelLOC = VELLENOR_ClaimDetails_Update2.PanelLOC, UpdatedBy = VELLENOR_ClaimDetails_Update2.UserNo WHERE d.UniqueClaimNo = VELLENOR_ClaimDetails_Update2.UniqueClaimNo;
    UPDATE smart.VELLENOR_Audit_Open o SET OnHold = (VELLENOR_ClaimDetails_Update2.OnHold = '1') WHERE o.UniqueClaimNo = VELLENOR_ClaimDetails_Update2.UniqueClaimNo AND VELLENOR_ClaimDetails_Update2.OnHold IS NOT NULL;
    -- A submit moves the claim on: review (2) of a claim with errors to processor review (3), where they
    -- wait for the processor's response (TransStatusNo 3); review of an accurate claim, which leaves the
    -- processor nothing to answer, straight to the panel call (4); panel call to complete (9), closed that day.
    UPDATE smart.VELLENOR_Audit_Open o SET AuditStageNo = CASE o.AuditStageNo WHEN 2 THEN CASE WHEN c.Charged THEN 3 ELSE 4 END WHEN 4 THEN 9 ELSE o.AuditStageNo END,
           TransStatusNo = CASE WHEN o.AuditStageNo = 2 AND c.Charged THEN 3 ELSE o.TransStatusNo END,
           CompletedDate = CASE WHEN o.AuditStageNo = 4 THEN localtimestamp ELSE o.CompletedDate END, SubmittedDate = localtimestamp
      FROM (SELECT EXISTS (SELECT 1 FROM smart.VELLENOR_Audit_Error e WHERE e.UniqueClaimNo = VELLENOR_ClaimDetails_Update2.UniqueClaimNo
                                                                      AND coalesce(e.ErrorStatus, 'N') <> 'R') AS Charged) c
     WHERE o.UniqueClaimNo = VELLENOR_ClaimDetails_Update2.UniqueClaimNo AND VELLENOR_ClaimDetails_Update2.Option = 'Submit';
END $f$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_ClaimDetails_Update3(UniqueClaimNo int, Option varchar DEFAULT NULL, OnHold varchar DEFAULT NULL, UserNo int DEFAULT NULL, Comments varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $f$
#variable_conflict use_variable
BEGIN
    UPDATE smart.VELLENOR_ClaimDetails d SET Comments = VELLENOR_ClaimDetails_Update3.Comments, UpdatedBy = VELLENOR_ClaimDetails_Update3.UserNo WHERE d.UniqueClaimNo = VELLENOR_ClaimDetails_Update3.UniqueClaimNo;
    UPDATE smart.VELLENOR_Audit_Open o SET OnHold = (VELLENOR_ClaimDetails_Update3.OnHold = '1') WHERE o.UniqueClaimNo = VELLENOR_ClaimDetails_Update3.UniqueClaimNo AND VELLENOR_ClaimDetails_Update3.OnHold IS NOT NULL;
END $f$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_ClaimDetails_UpdatePanel(UniqueClaimNo int, Option varchar DEFAULT NULL, OnHold varchar DEFAULT NULL, UserNo int DEFAULT NULL, CSEAuditResponse varchar DEFAULT NULL, CSEBO varchar DEFAULT NULL, MedicalContractingAuditResponse varchar DEFAULT NULL, MedicalContractingBO varchar DEFAULT NULL, StopLossGroupAuditResponse varchar DEFAULT NULL, StopLossGroupBO varchar DEFAULT NULL, ComplianceAuditResponse varchar DEFAULT NULL, ComplianceBO varchar DEFAULT NULL, EligibilityAuditResponse varchar DEFAULT NULL, EligibilityBO varchar DEFAULT NULL, LifesourceContractingAuditResponse varchar DEFAULT NULL, LifesourceContractingBO varchar DEFAULT NULL, EmployerServicesAuditResponse varchar DEFAULT NULL, EmployerServicesBO varchar DEFAULT NULL, MedicalManagementAuditResponse varchar DEFAULT NULL, MedicalManagementBO varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $f$
#variable_conflict use_variable
BEGIN
    UPDATE smart.VELLENOR_ClaimDetails d SET CSEAuditResponse = VELLENOR_ClaimDetails_UpdatePanel.CSEAuditResponse, CSEBO = VELLENOR_ClaimDetails_UpdatePanel.CSEBO, MedicalContractingAuditResponse = VELLENOR_ClaimDetails_UpdatePanel.MedicalContractingAuditResponse, MedicalContractingBO = VELLENOR_ClaimDetails_UpdatePanel.MedicalContractingBO, StopLossGroupAuditResponse = VELLENOR_ClaimDetails_UpdatePanel.StopLossGroupAuditResponse, StopLossGroupBO = VELLENOR_ClaimDetails_UpdatePanel.StopLossGroupBO, ComplianceAuditResponse = VELLENOR_ClaimDetails_UpdatePanel.ComplianceAuditResponse, ComplianceBO = VELLENOR_ClaimDetails_UpdatePanel.ComplianceBO, EligibilityAuditResponse = VELLENOR_ClaimDetails_UpdatePanel.EligibilityAuditResponse, EligibilityBO = VELLENOR_ClaimDetails_UpdatePanel.EligibilityBO, LifesourceContractingAuditResponse = VELLENOR_ClaimDetails_UpdatePanel.LifesourceContractingAuditResponse, LifesourceContractingBO = VELLENOR_ClaimDetails_UpdatePanel.LifesourceContractingBO, EmployerServicesAuditResponse = VELLENOR_ClaimDetails_UpdatePanel.EmployerServicesAuditResponse, EmployerServicesBO = VELLENOR_ClaimDetails_UpdatePanel.EmployerServicesBO, MedicalManagementAuditResponse = VELLENOR_ClaimDetails_UpdatePanel.MedicalManagementAuditResponse, MedicalManagementBO = VELLENOR_ClaimDetails_UpdatePanel.MedicalManagementBO, UpdatedBy = VELLENOR_ClaimDetails_UpdatePanel.UserNo WHERE d.UniqueClaimNo = VELLENOR_ClaimDetails_UpdatePanel.UniqueClaimNo;
    UPDATE smart.VELLENOR_Audit_Open o SET OnHold = (VELLENOR_ClaimDetails_UpdatePanel.OnHold = '1') WHERE o.UniqueClaimNo = VELLENOR_ClaimDetails_UpdatePanel.UniqueClaimNo AND VELLENOR_ClaimDetails_UpdatePanel.OnHold IS NOT NULL;
END $f$;

-- VELLENOR audit work: the auditor's tabs, inventory lists and claim transactions.
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS TransStatusNo int DEFAULT 1;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS UniqueEntryNo int DEFAULT 0;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS OnHoldReasonNo int;
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS OnHoldComments varchar(1000);
ALTER TABLE smart.VELLENOR_Audit_Open ADD COLUMN IF NOT EXISTS CancelReasonNo int;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS ErrorStatus varchar(1) DEFAULT 'N';
INSERT INTO smart.VELLENOR_Audit_Open (UniqueClaimNo, ClaimID, SampleTypeNo, ReceivedDate, AuditStageNo, PlatformNo, ProcessorNo, ProcessorName, AuditorNo, BilledAmount, PaidAmount) VALUES
    (13009, 'VL-13009', 13001, '2026-12-01', 2, 1, 13021, 'Pat Processor', 1, 1000, 900),
    (13010, 'VL-13010', 13001, '2026-12-01', 1, 1, 13022, 'Sam Processor', NULL, 500, 450),
    (13011, 'VL-13011', 13001, '2026-12-02', 2, 1, 13021, 'Pat Processor', 1, 700, 700)
ON CONFLICT DO NOTHING;
INSERT INTO smart.VELLENOR_Audit_Error (UniqueErrorNo, UniqueClaimNo, ErrorDate, BusinessOrgNo, BOTeamNo, NHErrorTypeNo, ErrorFlagNo, ErrorLevelNo, SOPNo, SOPStep,
    Driver, RootCause1, Comments, ErrorStatus) VALUES
    (13004, 13009, '2026-12-03', 1, 13001, 1, 1, 1, 13001, '4.3', 'People', 'Keying', 'Paid twice', 'N')
ON CONFLICT DO NOTHING;

CREATE OR REPLACE FUNCTION smart.VELLENOR_Audit_Tabs()
RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql AS $$
    VALUES ('New Claim'::varchar, '0'::varchar), ('Review', '1'), ('Panel Call', '2'), ('Completed', '3')
$$;

-- AuditStageNo 11 lists the completed claims; ShowBuddy True adds the other auditors' claims.
CREATE OR REPLACE FUNCTION smart.VELLENOR_Audit_Inventory(AuditStageNo int, JobTypeNo int DEFAULT NULL, ShowBuddy varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "AuditStageNo" int, "ShowChecklist" varchar, "UniqueEntryNo" int, "ClaimID" varchar, "SampleTypeName" varchar,
               "PlatformName" varchar, "ReceivedDate" timestamp, "ProcessorName" varchar, "AuditorName" varchar, "BilledAmount" numeric, "PaidAmount" numeric,
               "ErrorCount" int, "OnHold" boolean, "TransStatusNo" int) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.AuditStageNo, 'False'::varchar, coalesce(o.UniqueEntryNo, 0), o.ClaimID, s.SampleTypeName, p.LookupTitle, o.ReceivedDate, o.ProcessorName,
           trim(coalesce(u.FirstName, '') || ' ' || coalesce(u.LastName, ''))::varchar, o.BilledAmount, o.PaidAmount,
           (SELECT count(*) FROM smart.VELLENOR_Audit_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo AND e.ErrorStatus <> 'R')::int,
           coalesce(o.OnHold, false), o.TransStatusNo
      FROM smart.VELLENOR_Audit_Open o
      LEFT JOIN smart.VELLENOR_Sample s ON s.SampleTypeNo = o.SampleTypeNo
      LEFT JOIN smart.sam_System_CodeList p ON p.LookUpCategory = 'Platform' AND p.LookupCode = o.PlatformNo::varchar
      LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = o.AuditorNo
     WHERE (o.AuditStageNo = $1 OR ($1 = 11 AND o.AuditStageNo = 9))
       AND (lower(coalesce($3, '')) = 'true' OR coalesce($2, 0) IN (19, 21, 22) OR o.AuditorNo = $4)
     ORDER BY o.UniqueClaimNo
$$;

-- One procedure for every claim transaction: A1 claim header rows, GetBusinessOrg the units charged,
-- NC takes the next new claim of a sample (first column: its number), HC/UnholdClaim hold and
-- release, CC ends the session (the claim goes back to new).
CREATE OR REPLACE FUNCTION smart.VELLENOR_Audit_Open_Transaction(Transaction varchar, UniqueClaimNo int DEFAULT NULL, UniqueEntryNo int DEFAULT NULL,
    UserNo int DEFAULT NULL, SampleNo int DEFAULT NULL, OnHoldReasonNo int DEFAULT NULL, OnHoldComments varchar DEFAULT NULL, CancelReasonNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "SampleTypeName" varchar, "PlatformName" varchar, "ReceivedDate" timestamp, "ProcessorName" varchar,
               "BilledAmount" numeric, "PaidAmount" numeric, "OnHold" boolean, "BusinessOrgNo" int)
LANGUAGE plpgsql AS $f$
#variable_conflict use_variable
DECLARE n int;
BEGIN
    IF Transaction = 'HC' THEN
        UPDATE smart.VELLENOR_Audit_Open o SET OnHold = true, OnHoldReasonNo = VELLENOR_Audit_Open_Transaction.OnHoldReasonNo,
               OnHoldComments = VELLENOR_Audit_Open_Transaction.OnHoldComments WHERE o.UniqueClaimNo = VELLENOR_Audit_Open_Transaction.UniqueClaimNo;
    ELSIF Transaction = 'UnholdClaim' THEN
        UPDATE smart.VELLENOR_Audit_Open o SET OnHold = false WHERE o.UniqueClaimNo = VELLENOR_Audit_Open_Transaction.UniqueClaimNo;
    ELSIF Transaction = 'CC' THEN
        UPDATE smart.VELLENOR_Audit_Open o SET AuditStageNo = 1, AuditorNo = NULL, CancelReasonNo = VELLENOR_Audit_Open_Transaction.CancelReasonNo
         WHERE o.UniqueClaimNo = VELLENOR_Audit_Open_Transaction.UniqueClaimNo;
    ELSIF Transaction = 'NC' THEN
        SELECT o.UniqueClaimNo INTO n FROM smart.VELLENOR_Audit_Open o
         WHERE o.AuditStageNo = 1 AND o.AuditorNo IS NULL AND (coalesce(SampleNo, 0) = 0 OR o.SampleTypeNo = SampleNo) ORDER BY o.UniqueClaimNo LIMIT 1;
        IF n IS NOT NULL THEN
            UPDATE smart.VELLENOR_Audit_Open o SET AuditStageNo = 2, AuditorNo = UserNo WHERE o.UniqueClaimNo = n;
            RETURN QUERY SELECT n, NULL::varchar, NULL::varchar, NULL::varchar, NULL::timestamp, NULL::varchar, NULL::numeric, NULL::numeric, NULL::boolean, NULL::int;
        END IF;
    ELSIF Transaction = 'GetBusinessOrg' THEN
        RETURN QUERY SELECT e.UniqueClaimNo, NULL::varchar, NULL::varchar, NULL::varchar, NULL::timestamp, NULL::varchar, NULL::numeric, NULL::numeric, NULL::boolean, e.BusinessOrgNo
          FROM smart.VELLENOR_Audit_Error e WHERE e.UniqueClaimNo = VELLENOR_Audit_Open_Transaction.UniqueClaimNo;
    ELSIF Transaction IN ('A1', 'A1Log') THEN
        RETURN QUERY SELECT o.UniqueClaimNo, o.ClaimID, s.SampleTypeName, p.LookupTitle, o.ReceivedDate, o.ProcessorName, o.BilledAmount, o.PaidAmount,
               coalesce(o.OnHold, false), NULL::int
          FROM smart.VELLENOR_Audit_Open o
          LEFT JOIN smart.VELLENOR_Sample s ON s.SampleTypeNo = o.SampleTypeNo
          LEFT JOIN smart.sam_System_CodeList p ON p.LookUpCategory = 'Platform' AND p.LookupCode = o.PlatformNo::varchar
         WHERE (Transaction = 'A1' AND o.UniqueClaimNo = VELLENOR_Audit_Open_Transaction.UniqueClaimNo)
            OR (Transaction = 'A1Log' AND o.UniqueEntryNo = VELLENOR_Audit_Open_Transaction.UniqueEntryNo);
    END IF;
END $f$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_Audit_ErrorList(UniqueClaimNo int)
RETURNS TABLE ("UniqueErrorNo" int, "UniqueClaimNo" int, "ErrorStatus" varchar, "AuditStageNo" int, "NHErrorTypeNo" int, "ErrorFlagNo" int,
               "Response" varchar, "ResponseDetail" varchar, "ErrorTypeName" varchar, "TeamName" varchar, "SOPName" varchar, "Comments" varchar,
               "RootCause1" varchar, "ResponseName" varchar) LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, e.UniqueClaimNo, coalesce(e.ErrorStatus, 'N'), o.AuditStageNo, e.NHErrorTypeNo, e.ErrorFlagNo, coalesce(e.Response, 'N'),
           CASE WHEN e.BusinessOrgNo = 1 THEN 'No action required' ELSE 'Response required' END::varchar,
           t.LookupTitle, tm.TeamName, s.SOPName, e.Comments, e.RootCause1,
           CASE e.Response WHEN 'A' THEN 'Accepted' WHEN 'D' THEN 'Declined' ELSE '' END::varchar
      FROM smart.VELLENOR_Audit_Error e JOIN smart.VELLENOR_Audit_Open o ON o.UniqueClaimNo = e.UniqueClaimNo
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'M1_ErrorType' AND t.LookupCode = e.NHErrorTypeNo::varchar
      LEFT JOIN smart.VELLENOR_Team tm ON tm.BOTeamNo = e.BOTeamNo
      LEFT JOIN smart.VELLENOR_SOP s ON s.SOPNo = e.SOPNo
     WHERE e.UniqueClaimNo = $1 ORDER BY e.UniqueErrorNo
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_Audit_ErrorDelete(UniqueErrorNo int)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM smart.VELLENOR_Audit_Error e WHERE e.UniqueErrorNo = $1
$$;

-- VELLENOR processor: tabs, the claims logged for audit, and the answer to the auditor's errors.
INSERT INTO smart.sam_System_CodeList (LookupNo, LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder) VALUES
    (13020, 'M1_YesNo', '0', 'No', 'No', 1), (13021, 'M1_YesNo', '1', 'Yes', 'Yes', 2),
    (13022, 'M1_FundingType', '1', 'ASO', 'ASO', 1), (13023, 'M1_FundingType', '2', 'Fully insured', 'Fully insured', 2),
    (13024, 'M1_State', '1', 'NY', 'NY', 1), (13025, 'M1_State', '2', 'NJ', 'NJ', 2)
ON CONFLICT DO NOTHING;
ALTER TABLE smart.VELLENOR_Audit_Error ADD COLUMN IF NOT EXISTS NeedToRespond boolean DEFAULT true;
INSERT INTO smart.VELLENOR_Audit_Open (UniqueClaimNo, ClaimID, SampleTypeNo, ReceivedDate, AuditStageNo, PlatformNo, ProcessorNo, ProcessorName, AuditorNo) VALUES
    (13012, 'VL-13012', 13002, '2026-12-03', 3, 2, 13022, 'Sam Processor', 1),
    (13013, 'VL-13013', 13001, '2026-12-04', 3, 1, 13021, 'Pat Processor', 1)
ON CONFLICT DO NOTHING;
UPDATE smart.VELLENOR_Audit_Open SET TransStatusNo = 3 WHERE UniqueClaimNo IN (13012, 13013);
INSERT INTO smart.VELLENOR_Audit_Open (UniqueClaimNo, ClaimID, SampleTypeNo, ReceivedDate, CompletedDate, AuditStageNo, PlatformNo) VALUES
    (13014, 'VL-13014', 13001, '2026-09-28', '2026-10-05', 9, 1), (13015, 'VL-13015', 13001, '2026-10-12', '2026-10-20', 9, 1)
ON CONFLICT DO NOTHING;
INSERT INTO smart.VELLENOR_ClaimDetails (UniqueClaimNo, SolrarioReceivedDate, IsPar, FundingType, AccountName, AccountNo, TotalBilledAmount, TotalPaidAmount,
    MepCcrMnrSavings, PanelAuthCorrectionAmount, PanelSavingsAmount, FacilityName, FacilityTIN)
SELECT o.UniqueClaimNo, to_char(o.ReceivedDate, 'MM/DD/YYYY'), 'Y', 'ASO', 'Acme Corp', 'AC-' || o.UniqueClaimNo, 1000, 900, 100, 50, 25, 'General Hospital', '12-3456789'
  FROM smart.VELLENOR_Audit_Open o WHERE o.UniqueClaimNo BETWEEN 13000 AND 13999
ON CONFLICT DO NOTHING;
INSERT INTO smart.VELLENOR_Audit_Error (UniqueErrorNo, UniqueClaimNo, ErrorDate, BusinessOrgNo, BOTeamNo, NHErrorTypeNo, ErrorFlagNo, ErrorLevelNo, SOPNo, SOPStep,
    Driver, RootCause1, Comments, ErrorStatus, Response) VALUES
    (13005, 13013, '2026-12-05', 3, 13003, 2, 1, 1, 13002, '1.4', 'Process', 'Training', 'Stop loss notice missing', 'V', 'R'),
    (13006, 13012, '2026-12-06', 3, 13003, 2, 1, 1, 13002, '1.2', 'Process', 'Training', 'Panel letter late', 'V', 'R')
ON CONFLICT DO NOTHING;

CREATE OR REPLACE FUNCTION smart.VELLENOR_Processor_Tabs()
RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql AS $$
    VALUES ('Log New Claim'::varchar, '0'::varchar), ('Review', '1'), ('Released', '2')
$$;

CREATE OR REPLACE FUNCTION smart.VELLENOR_Processor_ErrorList(UniqueClaimNo int)
RETURNS TABLE ("UniqueErrorNo" int, "UniqueClaimNo" int, "NeedToRespond" boolean, "BusinessOrgNo" int, "ErrorStatus" varchar, "Response" varchar,
               "ErrorTypeName" varchar, "TeamName" varchar, "SOPName" varchar, "Comments" varchar, "ResponseName" varchar) LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, e.UniqueClaimNo, coalesce(e.NeedToRespond, true), e.BusinessOrgNo, coalesce(e.ErrorStatus, 'N'), coalesce(e.Response, 'R'),
           t.LookupTitle, tm.TeamName, s.SOPName, e.Comments,
           CASE e.Response WHEN 'A' THEN 'Accepted' WHEN 'D' THEN 'Declined' ELSE 'Awaiting response' END::varchar
      FROM smart.VELLENOR_Audit_Error e
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'M1_ErrorType' AND t.LookupCode = e.NHErrorTypeNo::varchar
      LEFT JOIN smart.VELLENOR_Team tm ON tm.BOTeamNo = e.BOTeamNo
      LEFT JOIN smart.VELLENOR_SOP s ON s.SOPNo = e.SOPNo
     WHERE e.UniqueClaimNo = $1 ORDER BY e.UniqueErrorNo
$$;

-- The processor's submit sends a claim whose errors are all answered on to the panel call (stage 4).
CREATE OR REPLACE FUNCTION smart.VELLENOR_Processor_Submit(UniqueClaimNo int, JobTypeNo int DEFAULT NULL, UserNo int DEFAULT NULL, OUT ReturnMessage varchar)
LANGUAGE plpgsql AS $f$
BEGIN
    IF EXISTS (SELECT 1 FROM smart.VELLENOR_Audit_Error e WHERE e.UniqueClaimNo = $1 AND coalesce(e.Response, 'R') IN ('R', 'N')) THEN
        ReturnMessage := 'Respond to every error before submitting.';
    ELSE
        UPDATE smart.VELLENOR_Audit_Open o SET AuditStageNo = 4, TransStatusNo = 9 WHERE o.UniqueClaimNo = $1;
        ReturnMessage := '';
    END IF;
END $f$;

-- Claims the processor logs for audit (JTN 19): the entries not yet submitted.
CREATE TABLE IF NOT EXISTS smart.VELLENOR_Processor_Entry (UniqueEntryNo serial PRIMARY KEY);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS UserNo int;
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS Status int DEFAULT 0;
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS LastDigitSSN varchar(4);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS AdditionalClaims varchar(200);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS SolrarioReceivedDate varchar(10);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS BilledDollarsPending varchar(20);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS AmountPaidByProcessor varchar(20);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS SSCTax varchar(20);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS BilledDRGNo varchar(20);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS ImageID varchar(50);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS AccountName varchar(200);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS AccountNo varchar(50);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS FacilityName varchar(200);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS FacilityTIN varchar(20);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS LPIDueDate varchar(10);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS Comments varchar(1000);
ALTER TABLE smart.VELLENOR_Processor_Entry ADD COLUMN IF NOT EXISTS Codes varchar(200);
INSERT INTO smart.VELLENOR_Processor_Entry (UniqueEntryNo, UserNo, SampleNo, ClaimID) VALUES (13001, 1, 13001, NULL), (13002, 1, 13002, NULL) ON CONFLICT DO NOTHING;

CREATE OR REPLACE FUNCTION smart.VELLENOR_Processor_Entries(UserNo int)
RETURNS TABLE ("UniqueEntryNo" int, "ClaimID" varchar, "LastDigitSSN" varchar, "AdditionalClaims" varchar, "SolrarioReceivedDate" varchar,
               "BilledDollarsPending" varchar, "AmountPaidByProcessor" varchar, "SSCTax" varchar, "BilledDRGNo" varchar, "ImageID" varchar,
               "AccountName" varchar, "AccountNo" varchar, "FacilityName" varchar, "FacilityTIN" varchar, "LPIDueDate" varchar, "Comments" varchar) LANGUAGE sql AS $$
    SELECT e.UniqueEntryNo, e.ClaimID, e.LastDigitSSN, e.AdditionalClaims, e.SolrarioReceivedDate, e.BilledDollarsPending, e.AmountPaidByProcessor, e.SSCTax,
           e.BilledDRGNo, e.ImageID, e.AccountName, e.AccountNo, e.FacilityName, e.FacilityTIN, e.LPIDueDate, e.Comments
      FROM smart.VELLENOR_Processor_Entry e WHERE e.UserNo = $1 AND e.Status = 0 ORDER BY e.UniqueEntryNo
$$;

-- Status 1 (submit) logs the claim into the audit inventory as a new claim, with the details the
-- processor entered; 0 keeps it as a draft.
CREATE OR REPLACE FUNCTION smart.VELLENOR_Processor_Entry_Save(UniqueEntryNo int, UserNo int DEFAULT NULL, SampleNo int DEFAULT NULL, ClaimID varchar DEFAULT NULL,
    LastDigitSSN varchar DEFAULT NULL, AmountPaidByProcessor varchar DEFAULT NULL, SMEIndicatorNo varchar DEFAULT NULL, Comments varchar DEFAULT NULL,
    RushNo varchar DEFAULT NULL, FundingTypeNo varchar DEFAULT NULL, AdditionalClaims varchar DEFAULT NULL, ImageID varchar DEFAULT NULL,
    SolrarioReceivedDate varchar DEFAULT NULL, AccountName varchar DEFAULT NULL, VELLENORClaimTypeNo varchar DEFAULT NULL, AccountNo varchar DEFAULT NULL,
    BilledDollarsPending varchar DEFAULT NULL, FacilityName varchar DEFAULT NULL, FacilityTIN varchar DEFAULT NULL, isPar varchar DEFAULT NULL,
    SSCTax varchar DEFAULT NULL, BilledDRGNo varchar DEFAULT NULL, LPIDueDate varchar DEFAULT NULL, RenderingFacilityStateNo varchar DEFAULT NULL,
    Status int DEFAULT 0, OUT ReturnMessage varchar)
LANGUAGE plpgsql AS $f$
#variable_conflict use_variable
DECLARE c int;
BEGIN
    UPDATE smart.VELLENOR_Processor_Entry e SET ClaimID = VELLENOR_Processor_Entry_Save.ClaimID, LastDigitSSN = VELLENOR_Processor_Entry_Save.LastDigitSSN,
           AdditionalClaims = VELLENOR_Processor_Entry_Save.AdditionalClaims, SolrarioReceivedDate = VELLENOR_Processor_Entry_Save.SolrarioReceivedDate,
           BilledDollarsPending = VELLENOR_Processor_Entry_Save.BilledDollarsPending, AmountPaidByProcessor = VELLENOR_Processor_Entry_Save.AmountPaidByProcessor,
           SSCTax = VELLENOR_Processor_Entry_Save.SSCTax, BilledDRGNo = VELLENOR_Processor_Entry_Save.BilledDRGNo, ImageID = VELLENOR_Processor_Entry_Save.ImageID,
           AccountName = VELLENOR_Processor_Entry_Save.AccountName, AccountNo = VELLENOR_Processor_Entry_Save.AccountNo,
           FacilityName = VELLENOR_Processor_Entry_Save.FacilityName, FacilityTIN = VELLENOR_Processor_Entry_Save.FacilityTIN,
           LPIDueDate = VELLENOR_Processor_Entry_Save.LPIDueDate, Comments = VELLENOR_Processor_Entry_Save.Comments,
           Codes = concat_ws(',', SMEIndicatorNo, RushNo, FundingTypeNo, VELLENORClaimTypeNo, isPar, RenderingFacilityStateNo),
           SampleNo = coalesce(nullif(VELLENOR_Processor_Entry_Save.SampleNo, 0), e.SampleNo), Status = VELLENOR_Processor_Entry_Save.Status
     WHERE e.UniqueEntryNo = VELLENOR_Processor_Entry_Save.UniqueEntryNo;
    IF Status = 1 THEN
        INSERT INTO smart.VELLENOR_Audit_Open (ClaimID, SampleTypeNo, ReceivedDate, AuditStageNo, UniqueEntryNo, BilledAmount, PaidAmount)
        SELECT e.ClaimID, e.SampleNo, to_timestamp(e.SolrarioReceivedDate, 'MM/DD/YYYY'), 1, e.UniqueEntryNo,
               nullif(e.BilledDollarsPending, '')::numeric, nullif(e.AmountPaidByProcessor, '')::numeric
          FROM smart.VELLENOR_Processor_Entry e WHERE e.UniqueEntryNo = VELLENOR_Processor_Entry_Save.UniqueEntryNo
        RETURNING UniqueClaimNo INTO c;
        INSERT INTO smart.VELLENOR_ClaimDetails (UniqueClaimNo, SolrarioReceivedDate, LPIDueDate, IsPar, FundingType, AccountName, AccountNo,
            TotalBilledAmount, TotalPaidAmount, FacilityName, FacilityTIN)
        SELECT c, e.SolrarioReceivedDate, e.LPIDueDate, CASE VELLENOR_Processor_Entry_Save.isPar WHEN '1' THEN 'Y' WHEN '0' THEN 'N' END,
               CASE FundingTypeNo WHEN '1' THEN 'ASO' WHEN '2' THEN 'FI' END, e.AccountName, e.AccountNo,
               nullif(e.BilledDollarsPending, '')::numeric, nullif(e.AmountPaidByProcessor, '')::numeric, e.FacilityName, e.FacilityTIN
          FROM smart.VELLENOR_Processor_Entry e WHERE e.UniqueEntryNo = VELLENOR_Processor_Entry_Save.UniqueEntryNo;
        UPDATE smart.VELLENOR_Processor_Entry e SET UniqueClaimNo = c WHERE e.UniqueEntryNo = VELLENOR_Processor_Entry_Save.UniqueEntryNo;
    END IF;
    ReturnMessage := UniqueEntryNo::varchar;
END $f$;

-- RPA audit: RPA claims (sample types 13001/13002 of smart.RPA_Sample) in the shared claims table.
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PaidAmount numeric(19,2);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS MemberName varchar(100);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PlatformNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS RPAOnHold boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS RPAOnHoldReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS RPAOnHoldComments varchar(1000);
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, SampleNo, SampleTypeNo, AuditStageNo, AuditorNo, PaidAmount, MemberName, PlatformNo) VALUES
    (13001, 'RPA-13001', 13001, 13001, 2, 1, 410.00, 'Rita Robot', 1),
    (13002, 'RPA-13002', 13004, 13002, 1, NULL, 220.00, 'Otto Mate', 1),
    (13003, 'RPA-13003', 13005, 13002, 1, NULL, 95.00, 'Bo Tull', 3),
    (13004, 'RPA-13004', 13001, 13001, 9, 2, 150.00, 'Ada Audited', 1),
    (13005, 'RPA-13005', 13001, 13001, 2, 2, 80.00, 'Hal Held', 1),
    (13006, 'RPA-13006', 13002, 13001, 2, 2, 60.00, 'Nia Held', 2),
    (13007, 'RPA-13007', 13002, 13001, 2, 1, 70.00, 'Ned Open', 2),
    (13008, 'RPA-13008', 13004, 13002, 2, 2, 40.00, 'Adi Held', 1)
ON CONFLICT DO NOTHING;
UPDATE smart.sam_Audit_Open SET RPAOnHold = true, RPAOnHoldReasonNo = 1 WHERE UniqueClaimNo IN (13005, 13006, 13008);

CREATE OR REPLACE FUNCTION smart.RPA_Audit_Tabs()
RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql AS $$
    VALUES ('Work in Progress'::varchar, '-1'::varchar), ('Get a New Claim', '0')
$$;

CREATE OR REPLACE FUNCTION smart.RPA_Audit_ClaimList(SampleTypeNo int, ClaimID varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "AuditStageNo" int, "PlatformNo" int, "SampleTypeNo" int, "ClaimID" varchar, "SampleName" varchar,
               "PaidAmount" numeric, "OnHold" boolean) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.AuditStageNo, o.PlatformNo, o.SampleTypeNo, o.ClaimID, r.SampleName, o.PaidAmount, coalesce(o.RPAOnHold, false)
      FROM smart.sam_Audit_Open o JOIN smart.RPA_Sample r ON r.SampleNo = o.SampleNo
     WHERE o.SampleTypeNo = $1 AND o.AuditStageNo = 2 AND o.AuditorNo = $3
       AND (coalesce($2, '') = '' OR o.ClaimID ILIKE '%' || $2 || '%')
     ORDER BY o.UniqueClaimNo
$$;

-- The next new claim of the sample type goes to the auditor (stage 2); an empty row when none is left.
CREATE OR REPLACE FUNCTION smart.RPA_Audit_NewClaim(SampleTypeNo int, SampleNo int DEFAULT 0, UserNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" varchar, "PlatformNo" int) LANGUAGE sql AS $$
    WITH t AS (
        UPDATE smart.sam_Audit_Open o SET AuditStageNo = 2, AuditorNo = $3
         WHERE o.UniqueClaimNo = (SELECT n.UniqueClaimNo FROM smart.sam_Audit_Open n JOIN smart.RPA_Sample r ON r.SampleNo = n.SampleNo
                                   WHERE n.SampleTypeNo = $1 AND n.AuditStageNo = 1 AND n.AuditorNo IS NULL
                                     AND (coalesce($2, 0) = 0 OR n.SampleNo = $2) ORDER BY n.UniqueClaimNo LIMIT 1)
        RETURNING o.UniqueClaimNo, o.PlatformNo)
    SELECT t.UniqueClaimNo::varchar, t.PlatformNo FROM t
    UNION ALL SELECT '', NULL WHERE NOT EXISTS (SELECT 1 FROM t)
$$;

CREATE OR REPLACE FUNCTION smart.RPA_Audit_EndSession(UniqueClaimNo int, EndSessionReasonNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open o SET AuditStageNo = 1, AuditorNo = NULL WHERE o.UniqueClaimNo = $1
$$;

-- Submit closes the audit (stage 9); OnHold True keeps it in progress, held with its reason.
CREATE OR REPLACE FUNCTION smart.RPA_Audit_Submit(UniqueClaimNo int, OnHold boolean DEFAULT false, OnHoldReasonNo int DEFAULT NULL,
    OnHoldComments varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open o SET AuditStageNo = CASE WHEN $2 THEN o.AuditStageNo ELSE 9 END, RPAOnHold = $2,
           RPAOnHoldReasonNo = $3, RPAOnHoldComments = $4
     WHERE o.UniqueClaimNo = $1
$$;

-- ---------------------------------------------------------------- VELLENOR group sample report (088)
-- Group samples of quality area 6, sample type 10 (the page's fixed filters), and their audits by month.
INSERT INTO smart.sam_System_CodeList (LookupNo, LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder) VALUES
    (13900, 'PAReportType', '1', 'Monthly', 'Monthly', 1), (13901, 'PAReportType', '2', 'Quarterly', 'Quarterly', 2)
ON CONFLICT DO NOTHING;
CREATE TABLE IF NOT EXISTS smart.sam_Master_GroupSample (GroupSampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS GroupSampleTitle varchar(200);
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS QualityAreaNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS SampleGroupNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS Status boolean DEFAULT true;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS InactivateView1 boolean DEFAULT false;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS InactivateView2 boolean DEFAULT false;
INSERT INTO smart.sam_Master_GroupSample (GroupSampleNo, GroupSampleTitle, QualityAreaNo, SampleTypeNo, SampleGroupNo, Status, InactivateView1, InactivateView2) VALUES
    (13901, 'VELLENOR 250K Medical', 6, 10, 1, true, false, false), (13902, 'VELLENOR 250K Dental', 6, 10, 2, true, false, false)
ON CONFLICT DO NOTHING;
-- The group samples' VELLENOR samples (sam_Master_GroupSampleDetail.SampleNo is VELLENOR_Audit_Open.SampleTypeNo).
CREATE TABLE IF NOT EXISTS smart.sam_Master_GroupSampleDetail (UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS GroupSampleNo int;
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS Status boolean DEFAULT true;
INSERT INTO smart.sam_Master_GroupSampleDetail (UniqueNo, GroupSampleNo, SampleNo, Status) VALUES (13901, 13901, 13001, true), (13902, 13902, 13002, true)
ON CONFLICT DO NOTHING;
-- Completed audits of the group's samples by month of completion, within the dates when given (empty: no
-- limit); a claim with an error that stands is not accurate.
CREATE OR REPLACE FUNCTION smart.VELLENOR_Report_GroupSample_Accuracy(GroupSampleNo int, StartDate varchar DEFAULT NULL, EndDate varchar DEFAULT NULL)
RETURNS TABLE ("AuditMonth" varchar, "Audited" int, "Errors" int, "Accuracy" numeric) LANGUAGE sql AS $$
    SELECT to_char(a.CompletedDate, 'YYYY-MM')::varchar, count(*)::int, count(*) FILTER (WHERE a.HasError)::int,
           round(100.0 * count(*) FILTER (WHERE NOT a.HasError) / count(*), 2)
      FROM (SELECT o.CompletedDate, EXISTS (SELECT 1 FROM smart.VELLENOR_Audit_Error e
                                             WHERE e.UniqueClaimNo = o.UniqueClaimNo AND coalesce(e.ErrorStatus, 'N') <> 'R') AS HasError
              FROM smart.VELLENOR_Audit_Open o JOIN smart.sam_Master_GroupSampleDetail d ON d.SampleNo = o.SampleTypeNo AND d.Status
             WHERE d.GroupSampleNo = $1 AND o.AuditStageNo = 9 AND o.CompletedDate IS NOT NULL) a
     WHERE (NULLIF($2, '') IS NULL OR a.CompletedDate >= NULLIF($2, '')::timestamp)
       AND (NULLIF($3, '') IS NULL OR a.CompletedDate < NULLIF($3, '')::timestamp + interval '1 day')
     GROUP BY to_char(a.CompletedDate, 'YYYY-MM') ORDER BY 1
$$;
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (1311, 1300, 'VELLENOR Group Sample', 11, 'VELLENOR_Report_GroupSample.aspx')
ON CONFLICT DO NOTHING;
