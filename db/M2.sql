-- Area M2: CA, sam4 setup and other screens. Seed keys 14000-14999, menu 1400-1499.

-- ---------------------------------------------------------------- code lists
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder) VALUES
    ('M2_RouteLocation', '1', 'Dallas', 'Dallas', 1), ('M2_RouteLocation', '2', 'Phoenix', 'Phoenix', 2),
    ('M2_BuddyGroup', '1', 'Vendor A', 'Vendor A', 1), ('M2_BuddyGroup', '2', 'Vendor B', 'Vendor B', 2),
    ('M2_ChecklistType', '1', 'Auditor', 'Auditor', 1), ('M2_ChecklistType', '2', 'Processor', 'Processor', 2),
    ('M2_AuditType', '1', 'Claim Audit', 'Claim Audit', 1), ('M2_AuditType', '2', 'Enrollment Audit', 'Enrollment Audit', 2),
    ('M2_CAClient', '1', 'Client One', 'Client One', 1), ('M2_CAClient', '2', 'Client Two', 'Client Two', 2),
    ('M2_CAAuditType', '1', 'Recovery', 'Recovery', 1), ('M2_CAAuditType', '2', 'Accuracy', 'Accuracy', 2),
    ('M2_CAYear', '2026', '2026', '2026', 1), ('M2_CAYear', '2025', '2025', '2025', 2),
    ('M2_ExtADisp', '1', 'Agree', 'Agree', 1), ('M2_ExtADisp', '2', 'Disagree', 'Disagree', 2),
    ('M2_Hours', '0', '0', '0', 1), ('M2_Hours', '24', '24', '24', 2), ('M2_Hours', '48', '48', '48', 3),
    ('M2_Hours', '72', '72', '72', 4), ('M2_Hours', '9999', 'Any', 'Any', 5),
    ('M2_ReopenStage', '1', 'New', 'New', 1), ('M2_ReopenStage', '2', 'Audit', 'Audit', 2);

-- ---------------------------------------------------------------- claims used here
CREATE TABLE IF NOT EXISTS smart.sam_Audit_Open (UniqueClaimNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS MemberID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClientNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditDate timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS DateEntered timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PaidAmount numeric;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PlatformNo int;
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, MemberID, SampleTypeNo, ClientNo, AuditorNo, AuditStageNo, AuditDate, DateEntered, PaidAmount, PlatformNo) VALUES
    (14001, 'CA-14001', 'M14001', 8, 1, 1, 1, '2026-03-02', localtimestamp - interval '60 hours', 120.50, 1),
    (14002, 'CA-14002', 'M14002', 8, 1, 1, 2, '2026-03-05', localtimestamp - interval '10 hours', 80.00, 1),
    (14003, 'CA-14003', 'M14003', 8, 2, 1, 1, '2026-04-01', localtimestamp - interval '30 hours', 45.00, 2),
    (14004, 'UA-14004', 'M14004', 1, 1, 1, 1, '2026-03-02', localtimestamp - interval '5 hours', 10.00, 1)
ON CONFLICT DO NOTHING;

-- ---------------------------------------------------------------- route by location (064)
CREATE TABLE IF NOT EXISTS smart.sam4_RouteByLocationRule (RouteNo serial PRIMARY KEY, SampleTypeNo int, PlatformNo int,
    RouteByLocationRuleNo int, BuddyGroupNo int, Deleted int, UserNo int, UpdatedDate timestamp DEFAULT localtimestamp);
CREATE TABLE IF NOT EXISTS smart.sam4_RouteByLocationHistory (HistoryNo serial PRIMARY KEY, SampleTypeNo int, PlatformNo int,
    RouteByLocationRuleNo int, BuddyGroupNo int, Deleted int, UserNo int, UpdatedDate timestamp DEFAULT localtimestamp);

CREATE OR REPLACE FUNCTION smart.sam4_RouteByLocation(Option varchar, SampleTypeNo int DEFAULT NULL, UserNo int DEFAULT NULL,
    PlatformNo int DEFAULT NULL, RouteByLocationRuleNo int DEFAULT NULL, BuddyGroupNo int DEFAULT NULL, Deleted int DEFAULT NULL)
RETURNS TABLE ("LookupTitle" varchar, "LookupCode" varchar, "BuddyGroupNo" int, "SampleType" varchar, "Platform" varchar,
    "Location" varchar, "BuddyGroup" varchar, "Deleted" int, "UpdatedBy" varchar, "UpdatedDate" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    IF $1 = 'Clear' THEN
        DELETE FROM smart.sam4_RouteByLocationRule r WHERE r.SampleTypeNo = $2 AND r.PlatformNo = $4;
    ELSIF $1 = 'Update' THEN
        INSERT INTO smart.sam4_RouteByLocationRule (SampleTypeNo, PlatformNo, RouteByLocationRuleNo, BuddyGroupNo, Deleted, UserNo)
        VALUES ($2, $4, $5, $6, $7, $3);
        INSERT INTO smart.sam4_RouteByLocationHistory (SampleTypeNo, PlatformNo, RouteByLocationRuleNo, BuddyGroupNo, Deleted, UserNo)
        VALUES ($2, $4, $5, $6, $7, $3);
    ELSIF $1 = 'GetRules' THEN
        RETURN QUERY SELECT c.LookupTitle, c.LookupCode, NULL::int, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::int, NULL::varchar, NULL::timestamp
            FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = 'M2_RouteLocation' AND c.Status = 1 ORDER BY c.SortOrder;
    ELSIF $1 = 'GetBuddyGroup' THEN
        RETURN QUERY SELECT c.LookupTitle, c.LookupCode, NULL::int, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::int, NULL::varchar, NULL::timestamp
            FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = 'M2_BuddyGroup' AND c.Status = 1 ORDER BY c.SortOrder;
    ELSIF $1 = 'GetSelected' THEN
        RETURN QUERY SELECT NULL::varchar, NULL::varchar, r.BuddyGroupNo, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::int, NULL::varchar, NULL::timestamp
            FROM smart.sam4_RouteByLocationRule r
            WHERE r.RouteByLocationRuleNo = $5 AND r.PlatformNo = $4 AND r.SampleTypeNo = $2 AND r.Deleted = 0;
    ELSIF $1 = 'GetHistory' THEN
        RETURN QUERY SELECT NULL::varchar, NULL::varchar, h.BuddyGroupNo, st.LookupTitle, pl.LookupTitle, lo.LookupTitle, bg.LookupTitle, h.Deleted,
                (u.FirstName || ' ' || u.LastName)::varchar, h.UpdatedDate
            FROM smart.sam4_RouteByLocationHistory h
            LEFT JOIN smart.sam_System_CodeList st ON st.LookUpCategory = 'E_SampleType' AND st.LookupCode = h.SampleTypeNo::varchar
            LEFT JOIN smart.sam_System_CodeList pl ON pl.LookUpCategory = 'E_Platform' AND pl.LookupCode = h.PlatformNo::varchar
            LEFT JOIN smart.sam_System_CodeList lo ON lo.LookUpCategory = 'M2_RouteLocation' AND lo.LookupCode = h.RouteByLocationRuleNo::varchar
            LEFT JOIN smart.sam_System_CodeList bg ON bg.LookUpCategory = 'M2_BuddyGroup' AND bg.LookupCode = h.BuddyGroupNo::varchar
            LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = h.UserNo
            ORDER BY h.HistoryNo DESC;
    END IF;
END $$;

-- ---------------------------------------------------------------- topics (065) and checklists (099)
CREATE TABLE IF NOT EXISTS smart.sam4_Master_Topic (TopicNo serial PRIMARY KEY, Topic varchar(200), OrderNo int,
    Status boolean DEFAULT true, ChecklistTypeNo int, UserNo int, DateModified timestamp DEFAULT localtimestamp);
CREATE TABLE IF NOT EXISTS smart.sam4_Master_Checklist (ChecklistNo serial PRIMARY KEY, ChecklistTitle varchar(200),
    AuditTypeNo int, ChecklistTypeNo int, Status boolean DEFAULT true, UserNo int, DateModified timestamp DEFAULT localtimestamp);
CREATE TABLE IF NOT EXISTS smart.sam4_Master_ChecklistTopic (ChecklistNo int, TopicNo int, UserNo int, PRIMARY KEY (ChecklistNo, TopicNo));
INSERT INTO smart.sam4_Master_Topic (TopicNo, Topic, OrderNo, Status, ChecklistTypeNo) VALUES
    (14001, 'Claim header', 1, true, 1), (14002, 'Pricing', 2, true, 1), (14003, 'Old topic', 3, false, 1),
    (14004, 'Processor notes', 1, true, 2) ON CONFLICT DO NOTHING;
INSERT INTO smart.sam4_Master_Checklist (ChecklistNo, ChecklistTitle, AuditTypeNo, ChecklistTypeNo, Status) VALUES
    (14001, 'Standard claim checklist', 1, 1, true), (14002, 'Retired checklist', 1, 1, false),
    (14003, 'Topic test checklist', 2, 1, true) ON CONFLICT DO NOTHING;
INSERT INTO smart.sam4_Master_ChecklistTopic (ChecklistNo, TopicNo) VALUES (14001, 14001) ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam4_Master_Topic', 'topicno'), 14500);
SELECT setval(pg_get_serial_sequence('smart.sam4_Master_Checklist', 'checklistno'), 14500);

CREATE OR REPLACE FUNCTION smart.sam4_Topic_List(ChecklistTypeNo int DEFAULT NULL, Status boolean DEFAULT true)
RETURNS TABLE ("TopicNo" int, "OrderNo" int, "Topic" varchar) LANGUAGE sql AS $$
    SELECT t.TopicNo, t.OrderNo, t.Topic FROM smart.sam4_Master_Topic t
     WHERE t.ChecklistTypeNo = $1 AND t.Status = COALESCE($2, true) ORDER BY t.OrderNo, t.TopicNo
$$;
CREATE OR REPLACE FUNCTION smart.sam4_Topic_Detail(TopicNo int)
RETURNS TABLE ("TopicNo" int, "Topic" varchar, "OrderNo" int, "Status" boolean) LANGUAGE sql AS $$
    SELECT t.TopicNo, t.Topic, t.OrderNo, t.Status FROM smart.sam4_Master_Topic t WHERE t.TopicNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam4_Topic_OrderNo(ChecklistTypeNo int DEFAULT NULL)
RETURNS TABLE ("OrderNo" int) LANGUAGE sql AS $$
    SELECT g FROM generate_series(1, (SELECT COUNT(*)::int + 1 FROM smart.sam4_Master_Topic t WHERE t.ChecklistTypeNo = $1)) g
$$;
CREATE OR REPLACE FUNCTION smart.sam4_Topic_Insert(Topic varchar, OrderNo int DEFAULT NULL, Status boolean DEFAULT true,
    ChecklistTypeNo int DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam4_Master_Topic (Topic, OrderNo, Status, ChecklistTypeNo, UserNo) VALUES ($1, $2, COALESCE($3, true), $4, $5)
$$;
CREATE OR REPLACE FUNCTION smart.sam4_Topic_Update(TopicNo int, Topic varchar DEFAULT NULL, OrderNo int DEFAULT NULL,
    Status boolean DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam4_Master_Topic t SET Topic = COALESCE($2, t.Topic), OrderNo = COALESCE($3, t.OrderNo),
        Status = COALESCE($4, t.Status), UserNo = $5, DateModified = localtimestamp WHERE t.TopicNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.sam4_Checklist_List(AuditTypeNo int DEFAULT 0, ChecklistTypeNo int DEFAULT 0, Status int DEFAULT 1)
RETURNS TABLE ("ChecklistNo" int, "ChecklistTitle" varchar, "AuditType" varchar, "ChecklistType" varchar) LANGUAGE sql AS $$
    SELECT c.ChecklistNo, c.ChecklistTitle, a.LookupTitle, t.LookupTitle FROM smart.sam4_Master_Checklist c
      LEFT JOIN smart.sam_System_CodeList a ON a.LookUpCategory = 'M2_AuditType' AND a.LookupCode = c.AuditTypeNo::varchar
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'M2_ChecklistType' AND t.LookupCode = c.ChecklistTypeNo::varchar
     WHERE (COALESCE($1, 0) = 0 OR c.AuditTypeNo = $1) AND (COALESCE($2, 0) IN (0, -1) OR c.ChecklistTypeNo = $2)
       AND c.Status = (COALESCE($3, 1) = 1) ORDER BY c.ChecklistTitle
$$;
CREATE OR REPLACE FUNCTION smart.sam4_Checklist_Detail(ChecklistNo int)
RETURNS TABLE ("ChecklistNo" int, "ChecklistTitle" varchar, "AuditTypeNo" int, "AuditType" varchar, "ChecklistTypeNo" int,
    "ChecklistType" varchar, "Status" boolean) LANGUAGE sql AS $$
    SELECT c.ChecklistNo, c.ChecklistTitle, c.AuditTypeNo, a.LookupTitle, c.ChecklistTypeNo, t.LookupTitle, c.Status FROM smart.sam4_Master_Checklist c
      LEFT JOIN smart.sam_System_CodeList a ON a.LookUpCategory = 'M2_AuditType' AND a.LookupCode = c.AuditTypeNo::varchar
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'M2_ChecklistType' AND t.LookupCode = c.ChecklistTypeNo::varchar
     WHERE c.ChecklistNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam4_Checklist_Insert(ChecklistTitle varchar, AuditTypeNo int DEFAULT NULL, ChecklistTypeNo int DEFAULT NULL,
    Status boolean DEFAULT true, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam4_Master_Checklist (ChecklistTitle, AuditTypeNo, ChecklistTypeNo, Status, UserNo) VALUES ($1, $2, $3, COALESCE($4, true), $5)
$$;
CREATE OR REPLACE FUNCTION smart.sam4_Checklist_Update(ChecklistNo int, ChecklistTitle varchar DEFAULT NULL, Status boolean DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam4_Master_Checklist c SET ChecklistTitle = COALESCE($2, c.ChecklistTitle), Status = COALESCE($3, c.Status),
        UserNo = $4, DateModified = localtimestamp WHERE c.ChecklistNo = $1
$$;
-- How many active checklists have this title.
CREATE OR REPLACE FUNCTION smart.sam4_Checklist_CheckTitle(ChecklistTitle varchar)
RETURNS TABLE ("ChecklistCount" int) LANGUAGE sql AS $$
    SELECT COUNT(*)::int FROM smart.sam4_Master_Checklist c WHERE lower(c.ChecklistTitle) = lower(trim($1)) AND c.Status
$$;
-- Active topics of the checklist's type, assigned to it (Assigned 1) or not (0).
CREATE OR REPLACE FUNCTION smart.sam4_Checklist_Topics(ChecklistNo int, Assigned int DEFAULT 1)
RETURNS TABLE ("TopicNo" int, "OrderNo" int, "Topic" varchar) LANGUAGE sql AS $$
    SELECT t.TopicNo, t.OrderNo, t.Topic FROM smart.sam4_Master_Topic t JOIN smart.sam4_Master_Checklist c ON c.ChecklistNo = $1
     WHERE t.ChecklistTypeNo = c.ChecklistTypeNo AND t.Status
       AND EXISTS (SELECT 1 FROM smart.sam4_Master_ChecklistTopic x WHERE x.ChecklistNo = $1 AND x.TopicNo = t.TopicNo) = ($2 = 1)
     ORDER BY t.OrderNo, t.TopicNo
$$;
CREATE OR REPLACE FUNCTION smart.sam4_Checklist_TopicAdd(ChecklistNo int, TopicNo int, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam4_Master_ChecklistTopic (ChecklistNo, TopicNo, UserNo) VALUES ($1, $2, $3) ON CONFLICT DO NOTHING
$$;
CREATE OR REPLACE FUNCTION smart.sam4_Checklist_TopicRemove(ChecklistNo int, TopicNo int)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM smart.sam4_Master_ChecklistTopic x WHERE x.ChecklistNo = $1 AND x.TopicNo = $2
$$;

-- ---------------------------------------------------------------- CA external auditor (159, 248) and error trending (236)
CREATE TABLE IF NOT EXISTS smart.ca_ExtAuditor_Error (UniqueErrorNo serial PRIMARY KEY, UniqueClaimNo int, ErrorStatus varchar(30),
    ExtADispNo int, OverPaidAmount numeric(19,4), UnderPaidAmount numeric(19,4), Comments varchar(2000), SolrarioComments varchar(2000),
    Inquiry boolean DEFAULT false, UserNo int, DateEntered timestamp DEFAULT localtimestamp, DateClosed timestamp);
INSERT INTO smart.ca_ExtAuditor_Error (UniqueErrorNo, UniqueClaimNo, ErrorStatus, OverPaidAmount, UnderPaidAmount, Comments, SolrarioComments, DateEntered, DateClosed) VALUES
    (14001, 14001, 'Returned', 12.34, 0, 'Paid twice', 'Reviewed', '2026-03-03', NULL),
    (14002, 14001, 'Open', 5.00, 0, 'Wrong rate', '', '2026-03-04', NULL),
    (14003, 14003, 'Closed', 0, 7.25, 'Underpaid', '', '2026-04-02', '2026-04-20') ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.ca_ExtAuditor_Error', 'uniqueerrorno'), 14500);

CREATE OR REPLACE FUNCTION smart.ca_ExtAuditor_ClaimList(ClientNo int DEFAULT NULL, AuditTypeNo int DEFAULT NULL, AuditYear int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "SampleTitle" varchar, "ErrorCount" int) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, c.LookupTitle,
           (SELECT COUNT(*)::int FROM smart.ca_ExtAuditor_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo)
      FROM smart.sam_Audit_Open o LEFT JOIN smart.sam_System_CodeList c ON c.LookUpCategory = 'M2_CAClient' AND c.LookupCode = o.ClientNo::varchar
     WHERE o.SampleTypeNo = 8 AND o.ClientNo = $1 AND ($3 IS NULL OR extract(year FROM o.AuditDate) = $3)
     ORDER BY o.UniqueClaimNo
$$;
CREATE OR REPLACE FUNCTION smart.ca_ExtAuditor_ErrorList(UniqueClaimNo int)
RETURNS TABLE ("UniqueErrorNo" int, "ErrorStatus" varchar, "ExtADisp" varchar, "OverPaidAmount" numeric, "UnderPaidAmount" numeric, "Comments" varchar)
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, e.ErrorStatus, d.LookupTitle, e.OverPaidAmount, e.UnderPaidAmount, e.Comments FROM smart.ca_ExtAuditor_Error e
      LEFT JOIN smart.sam_System_CodeList d ON d.LookUpCategory = 'M2_ExtADisp' AND d.LookupCode = e.ExtADispNo::varchar
     WHERE e.UniqueClaimNo = $1 ORDER BY e.UniqueErrorNo
$$;
CREATE OR REPLACE FUNCTION smart.ca_ExtAuditor_Error_Select(UniqueErrorNo int)
RETURNS TABLE ("UniqueErrorNo" int, "ExtADispNo" varchar, "Comments" varchar, "SolrarioComments" varchar, "OverPaidAmount" numeric(19,4), "UnderPaidAmount" numeric(19,4))
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, e.ExtADispNo::varchar, e.Comments, e.SolrarioComments, e.OverPaidAmount, e.UnderPaidAmount
      FROM smart.ca_ExtAuditor_Error e WHERE e.UniqueErrorNo = $1
$$;
-- Mode I adds an error, U answers a returned one (disposition, amounts, comments).
CREATE OR REPLACE FUNCTION smart.ca_ExtAuditor_Error_Submit(UniqueClaimNo int, UniqueErrorNo int DEFAULT NULL, Mode varchar DEFAULT 'I',
    OverPaidAmount numeric DEFAULT NULL, UnderPaidAmount numeric DEFAULT NULL, Comments varchar DEFAULT NULL, SolrarioComments varchar DEFAULT NULL,
    Inquiry boolean DEFAULT false, ExtADispNo int DEFAULT NULL, UserNo int DEFAULT NULL, ReturnErrorNo varchar DEFAULT NULL)
RETURNS TABLE ("ReturnErrorNo" varchar) LANGUAGE plpgsql AS $$
DECLARE n int;
BEGIN
    IF $3 = 'I' THEN
        INSERT INTO smart.ca_ExtAuditor_Error (UniqueClaimNo, ErrorStatus, OverPaidAmount, UnderPaidAmount, Comments, SolrarioComments, Inquiry, UserNo)
        VALUES ($1, 'Open', COALESCE($4, 0), COALESCE($5, 0), $6, $7, COALESCE($8, false), $10) RETURNING smart.ca_ExtAuditor_Error.UniqueErrorNo INTO n;
    ELSE
        UPDATE smart.ca_ExtAuditor_Error e SET ExtADispNo = NULLIF($9, -1), OverPaidAmount = COALESCE($4, e.OverPaidAmount),
            UnderPaidAmount = COALESCE($5, e.UnderPaidAmount), Comments = $6, SolrarioComments = $7, Inquiry = COALESCE($8, false),
            ErrorStatus = 'Answered', UserNo = $10 WHERE e.UniqueErrorNo = $2;
        n := $2;
    END IF;
    RETURN QUERY SELECT n::varchar;
END $$;

CREATE OR REPLACE FUNCTION smart.ca_ErrorTrending_Month()
RETURNS TABLE ("ReportMonth" varchar, "MonthText" varchar) LANGUAGE sql AS $$
    SELECT DISTINCT to_char(e.DateEntered, 'YYYYMM')::varchar, to_char(e.DateEntered, 'Mon YYYY')::varchar
      FROM smart.ca_ExtAuditor_Error e ORDER BY 1
$$;
-- Errors from FromMonth on, by the month they were found (onsite) and/or closed; at most 5000 rows.
CREATE OR REPLACE FUNCTION smart.ca_ErrorTrending(FromMonth varchar DEFAULT NULL, OnsiteNo boolean DEFAULT false, ClosureNo boolean DEFAULT false,
    ReturnRowCount int DEFAULT NULL, ReturnMessage varchar DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "Client" varchar, "ErrorType" varchar, "OnsiteMonth" varchar, "ClosureMonth" varchar,
    "OverPaidAmount" numeric, "UnderPaidAmount" numeric, "ReturnRowCount" int, "ReturnMessage" varchar) LANGUAGE sql AS $$
    WITH r AS (
        SELECT o.UniqueClaimNo, o.ClaimID, c.LookupTitle AS Client, e.Comments, to_char(e.DateEntered, 'YYYYMM') AS om,
               to_char(e.DateClosed, 'YYYYMM') AS cm, e.OverPaidAmount, e.UnderPaidAmount
          FROM smart.ca_ExtAuditor_Error e JOIN smart.sam_Audit_Open o ON o.UniqueClaimNo = e.UniqueClaimNo
          LEFT JOIN smart.sam_System_CodeList c ON c.LookUpCategory = 'M2_CAClient' AND c.LookupCode = o.ClientNo::varchar
         WHERE (COALESCE($2, false) AND to_char(e.DateEntered, 'YYYYMM') >= $1)
            OR (COALESCE($3, false) AND to_char(e.DateClosed, 'YYYYMM') >= $1)
         LIMIT 5000)
    SELECT r.UniqueClaimNo, r.ClaimID, r.Client::varchar, r.Comments, r.om::varchar, r.cm::varchar, r.OverPaidAmount, r.UnderPaidAmount,
           (SELECT COUNT(*)::int FROM r), ('Error trending from ' || $1)::varchar FROM r ORDER BY r.UniqueClaimNo
$$;

-- ---------------------------------------------------------------- update audits (182)
CREATE TABLE IF NOT EXISTS smart.sam_UpdateAudits_History (HistoryNo serial PRIMARY KEY, UniqueClaimNo int, Comments varchar(500),
    UserNo int, ChangedField varchar(100), OldValue varchar(2000), NewValue varchar(2000), DateChanged timestamp DEFAULT localtimestamp);
-- The claim as the page shows and edits it.
CREATE OR REPLACE FUNCTION smart.sam_UpdateAudits_Claim(UniqueClaimNo int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "MemberID" varchar, "PaidAmount" numeric, "AuditDate" varchar) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, o.MemberID, o.PaidAmount, to_char(o.AuditDate, 'FMMM/FMDD/YYYY')::varchar
      FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $1
$$;
-- GetFields: the editable fields of a claim, in SQL Server's type names as the page checks them;
-- GetValue: a field's value as text; AddToHistory: logs a change.
CREATE OR REPLACE FUNCTION smart.sam_UpdateAudits(Option varchar, UniqueClaimNo int DEFAULT NULL, Field varchar DEFAULT NULL,
    Comments varchar DEFAULT NULL, UserNo int DEFAULT NULL, ChangedField varchar DEFAULT NULL, OldValue varchar DEFAULT NULL, NewValue varchar DEFAULT NULL)
RETURNS TABLE ("column_name" varchar, "data_type" varchar, "character_maximum_length" int, "is_pk" int) LANGUAGE plpgsql AS $$
BEGIN
    IF $1 = 'GetFields' THEN
        RETURN QUERY SELECT f.c::varchar, f.t::varchar, f.l, f.pk
            FROM (VALUES ('UniqueClaimNo', 'int', NULL::int, 1), ('ClaimID', 'varchar', 50, NULL::int), ('MemberID', 'varchar', 50, NULL::int),
                         ('PaidAmount', 'money', NULL::int, NULL::int), ('AuditDate', 'datetime', NULL::int, NULL::int)) f(c, t, l, pk);
    ELSIF $1 = 'GetValue' THEN
        RETURN QUERY SELECT (CASE lower($3) WHEN 'claimid' THEN o.ClaimID WHEN 'memberid' THEN o.MemberID WHEN 'paidamount' THEN o.PaidAmount::varchar
                 WHEN 'auditdate' THEN to_char(o.AuditDate, 'FMMM/FMDD/YYYY') END)::varchar, NULL::varchar, NULL::int, NULL::int
            FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $2;
    ELSIF $1 = 'AddToHistory' THEN
        INSERT INTO smart.sam_UpdateAudits_History (UniqueClaimNo, Comments, UserNo, ChangedField, OldValue, NewValue) VALUES ($2, $4, $5, $6, $7, $8);
    END IF;
END $$;

-- ---------------------------------------------------------------- time stamp reports (206, 269) and CA daily production (106)
CREATE OR REPLACE VIEW smart.report_TimeStamp_Supervisor AS
    SELECT u.UserNo, (u.FirstName || ' ' || u.LastName)::varchar AS UserName FROM smart.sam_Master_UserList u WHERE u.Status = 1 AND u.JobTypeNo IN (1, 3);
CREATE OR REPLACE FUNCTION smart.report_TimeStamp_AuditorList()
RETURNS TABLE ("UserNo" int, "UserName" varchar) LANGUAGE sql AS $$
    SELECT u.UserNo, (u.FirstName || ' ' || u.LastName)::varchar FROM smart.sam_Master_UserList u WHERE u.Status = 1 ORDER BY u.UserNo
$$;
CREATE OR REPLACE FUNCTION smart.report_TimeStamp_Month()
RETURNS TABLE ("ReportMonth" varchar, "MonthText" varchar) LANGUAGE sql AS $$
    SELECT DISTINCT to_char(o.AuditDate, 'YYYYMM')::varchar, to_char(o.AuditDate, 'Mon YYYY')::varchar FROM smart.sam_Audit_Open o
     WHERE o.AuditDate IS NOT NULL ORDER BY 1
$$;
-- Open claims (stage not closed) of the auditor whose hours since entry lie between FromHours and ToHours.
CREATE OR REPLACE FUNCTION smart.report_TimeStamp(AuditorNo int DEFAULT NULL, ReportMonth varchar DEFAULT NULL, SampleTypeNo int DEFAULT NULL,
    PlatformNo int DEFAULT NULL, FromHours int DEFAULT 0, ToHours int DEFAULT 9999)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "AuditorName" varchar, "AuditStage" varchar, "StartTime" timestamp, "HoursOpen" int)
LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, (u.FirstName || ' ' || u.LastName)::varchar, s.LookupTitle, o.DateEntered,
           (extract(epoch FROM localtimestamp - o.DateEntered) / 3600)::int
      FROM smart.sam_Audit_Open o LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = o.AuditorNo
      LEFT JOIN smart.sam_System_CodeList s ON s.LookUpCategory = 'M2_ReopenStage' AND s.LookupCode = o.AuditStageNo::varchar
     WHERE o.AuditorNo = $1 AND COALESCE(o.AuditStageNo, 0) <> 9 AND o.DateEntered IS NOT NULL
       AND ($2 IS NULL OR to_char(o.AuditDate, 'YYYYMM') = $2) AND (COALESCE($3, 0) = 0 OR o.SampleTypeNo = $3)
       AND (COALESCE($4, 0) = 0 OR o.PlatformNo = $4)
       AND extract(epoch FROM localtimestamp - o.DateEntered) / 3600 BETWEEN COALESCE($5, 0) AND COALESCE($6, 9999)
     ORDER BY o.DateEntered
$$;
CREATE OR REPLACE FUNCTION smart.report_CA_DailyProduction_Month()
RETURNS TABLE ("ReportMonth" varchar, "MonthText" varchar) LANGUAGE sql AS $$
    SELECT DISTINCT to_char(o.AuditDate, 'YYYYMM')::varchar, to_char(o.AuditDate, 'Mon YYYY')::varchar FROM smart.sam_Audit_Open o
     WHERE o.SampleTypeNo = 8 ORDER BY 1
$$;
CREATE OR REPLACE FUNCTION smart.report_CA_DailyProduction_Platform()
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql AS $$
    SELECT c.LookupCode, c.LookupTitle FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = 'E_Platform' ORDER BY c.SortOrder
$$;
-- CA claims audited a day by the auditor on the platform, with the errors found on them.
CREATE OR REPLACE FUNCTION smart.report_CA_DailyProduction(ReportMonth varchar DEFAULT NULL, PlatformNo int DEFAULT NULL, AuditorNo int DEFAULT NULL)
RETURNS TABLE ("WorkDate" timestamp, "AuditorName" varchar, "Platform" varchar, "ClaimsAudited" int, "ErrorsFound" int) LANGUAGE sql AS $$
    SELECT date_trunc('day', o.AuditDate), (u.FirstName || ' ' || u.LastName)::varchar, p.LookupTitle, COUNT(*)::int,
           SUM((SELECT COUNT(*) FROM smart.ca_ExtAuditor_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo))::int
      FROM smart.sam_Audit_Open o LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = o.AuditorNo
      LEFT JOIN smart.sam_System_CodeList p ON p.LookUpCategory = 'E_Platform' AND p.LookupCode = o.PlatformNo::varchar
     WHERE o.SampleTypeNo = 8 AND to_char(o.AuditDate, 'YYYYMM') = $1 AND o.PlatformNo = $2 AND o.AuditorNo = $3
     GROUP BY 1, 2, 3 ORDER BY 1
$$;

-- ---------------------------------------------------------------- move a claim (192)
CREATE OR REPLACE FUNCTION smart.Admin_MoveAClaim_Month()
RETURNS TABLE ("ReportMonth" varchar, "MonthText" varchar) LANGUAGE sql AS $$
    SELECT DISTINCT to_char(o.AuditDate, 'YYYYMM')::varchar, to_char(o.AuditDate, 'Mon YYYY')::varchar FROM smart.sam_Audit_Open o
     WHERE o.AuditDate IS NOT NULL ORDER BY 1 DESC
$$;
-- Claims of the sample type and month (or with the claim ID); ReturnMessage '100' when the list was cut at 100.
CREATE OR REPLACE FUNCTION smart.Admin_MoveAClaim_ClaimList(SampleTypeNo int DEFAULT NULL, ReportMonth varchar DEFAULT NULL, ClaimID varchar DEFAULT NULL,
    ReturnMessage varchar DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "SampleType" varchar, "ReportMonth" varchar, "AuditStage" varchar, "AuditorName" varchar,
    "OldorNew" varchar, "ERTeamTypeNo" varchar, "ReturnMessage" varchar) LANGUAGE sql AS $$
    WITH r AS (SELECT o.* FROM smart.sam_Audit_Open o
                WHERE o.SampleTypeNo = $1 AND (COALESCE($3, '') <> '' AND o.ClaimID = $3 OR COALESCE($3, '') = '' AND to_char(o.AuditDate, 'YYYYMM') = $2)
                ORDER BY o.UniqueClaimNo LIMIT 101)
    SELECT r.UniqueClaimNo, r.ClaimID, t.LookupTitle, to_char(r.AuditDate, 'YYYYMM')::varchar, s.LookupTitle, (u.FirstName || ' ' || u.LastName)::varchar,
           'New'::varchar, '0'::varchar, CASE WHEN (SELECT COUNT(*) FROM r) > 100 THEN '100' ELSE '' END::varchar
      FROM r LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'E_SampleType' AND t.LookupCode = r.SampleTypeNo::varchar
      LEFT JOIN smart.sam_System_CodeList s ON s.LookUpCategory = 'M2_ReopenStage' AND s.LookupCode = r.AuditStageNo::varchar
      LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = r.AuditorNo
     ORDER BY r.UniqueClaimNo LIMIT 100
$$;
-- S shows the claim's stage; U1 moves it to the chosen stage.
CREATE OR REPLACE FUNCTION smart.Admin_MoveAClaim_Reopen(UniqueClaimNo int, Transaction varchar DEFAULT 'S', AuditStageNo int DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "AuditStageNo" varchar, "AuditStage" varchar) LANGUAGE plpgsql AS $$
BEGIN
    IF $2 = 'U1' THEN
        UPDATE smart.sam_Audit_Open o SET AuditStageNo = $3 WHERE o.UniqueClaimNo = $1;
    ELSE
        RETURN QUERY SELECT o.UniqueClaimNo, o.ClaimID, o.AuditStageNo::varchar, s.LookupTitle FROM smart.sam_Audit_Open o
            LEFT JOIN smart.sam_System_CodeList s ON s.LookUpCategory = 'M2_ReopenStage' AND s.LookupCode = o.AuditStageNo::varchar
           WHERE o.UniqueClaimNo = $1;
    END IF;
END $$;

-- ---------------------------------------------------------------- CA aging write up (203)
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS CategoryNo int;
-- Open CA claims (not closed, stage 9) of the platform and lead coordinator, oldest first.
CREATE OR REPLACE FUNCTION smart.report_CA_AgingWriteUp(PlatformNo int DEFAULT NULL, LeadCoordinatorNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "AuditStage" varchar, "AuditorName" varchar, "DaysOpen" int,
    "AuditStageNo" int, "PlatformNo" int, "SampleTypeNo" int, "Outlier" varchar) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, s.LookupTitle, (u.FirstName || ' ' || u.LastName)::varchar,
           (localtimestamp::date - o.DateEntered::date)::int, o.AuditStageNo, o.PlatformNo, o.SampleTypeNo, '0'::varchar
      FROM smart.sam_Audit_Open o LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = o.AuditorNo
      LEFT JOIN smart.sam_System_CodeList s ON s.LookUpCategory = 'M2_ReopenStage' AND s.LookupCode = o.AuditStageNo::varchar
     WHERE o.SampleTypeNo = 8 AND COALESCE(o.AuditStageNo, 0) <> 9 AND o.PlatformNo = $1 AND o.AuditorNo = $2
     ORDER BY o.DateEntered
$$;
-- A new (stage 1) claim opened from the list becomes the user's claim in audit (stage 2).
CREATE OR REPLACE FUNCTION smart.report_CA_AgingWriteUp_GetNewClaim(UniqueClaimNo int, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open o SET AuditStageNo = 2, AuditorNo = COALESCE($2, o.AuditorNo), DateModified = localtimestamp
     WHERE o.UniqueClaimNo = $1 AND o.AuditStageNo = 1
$$;
-- Submits the claim as the UN audit screens do, keeping the header's category.
CREATE OR REPLACE FUNCTION smart.report_CA_AgingWriteUp_Submit(UniqueClaimNo int, AuditStageNo int DEFAULT NULL, ClaimErrorTypeNo varchar DEFAULT NULL,
    ClaimTypeNo varchar DEFAULT NULL, NetworkType varchar DEFAULT NULL, CategoryNo varchar DEFAULT NULL, OnHold boolean DEFAULT false, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    PERFORM smart.sam3_Audit_Open_UN_Submit(UniqueClaimNo => $1, AuditStageNo => $2, ClaimErrorTypeNo => $3, ClaimTypeNo => $4,
        NetworkType => $5, OnHold => $7, UserNo => $8);
    UPDATE smart.sam_Audit_Open o SET CategoryNo = COALESCE(NULLIF($6, '')::int, o.CategoryNo) WHERE o.UniqueClaimNo = $1;
END $$;

-- ---------------------------------------------------------------- group sample search control (147)
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder) VALUES
    ('M2_QualityArea', '0', 'Claims', 'Claims', 1), ('M2_QualityArea', '2', 'E2E', 'E2E', 2), ('M2_QualityArea', '3', 'Encounter', 'Encounter', 3);
CREATE TABLE IF NOT EXISTS smart.sam_Master_GroupSample (GroupSampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS GroupSampleTitle varchar(200);
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS QualityAreaNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS SampleGroupNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS Status boolean DEFAULT true;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS InactivateView1 boolean DEFAULT false;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS InactivateView2 boolean DEFAULT false;
INSERT INTO smart.sam_Master_GroupSample (GroupSampleNo, GroupSampleTitle, QualityAreaNo, SampleTypeNo, SampleGroupNo, Status, InactivateView1, InactivateView2) VALUES
    (14001, 'Claims 2026 Q1 Medical', 0, 1, 1, true, false, false), (14002, 'E2E 2026 Q1', 2, 3, 1, true, false, true),
    (14003, 'Encounter 2026 Q1', 3, 4, 2, true, false, false), (14004, 'Claims 2025 Medical', 0, 1, 1, false, false, false)
ON CONFLICT DO NOTHING;
-- The group samples of the quality area, sample type and group (0: all groups), active or not.
CREATE OR REPLACE FUNCTION smart.sam3_GroupSample_List(QualityAreaNo int DEFAULT 0, SampleTypeNo int DEFAULT NULL, SampleGroupNo int DEFAULT 0, Status boolean DEFAULT true)
RETURNS TABLE ("GroupSampleNo" int, "GroupSampleTitle" varchar, "SampleType" varchar, "SampleGroup" varchar, "InactivateView1" boolean, "InactivateView2" boolean)
LANGUAGE sql AS $$
    SELECT g.GroupSampleNo, g.GroupSampleTitle, t.LookupTitle, sg.LookupTitle, g.InactivateView1, g.InactivateView2
      FROM smart.sam_Master_GroupSample g
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'SampleType' AND t.LookupCode = g.SampleTypeNo::varchar
      LEFT JOIN smart.sam_System_CodeList sg ON sg.LookUpCategory = 'SampleGroup' AND sg.LookupCode = g.SampleGroupNo::varchar
     WHERE g.QualityAreaNo = COALESCE($1, 0) AND g.SampleTypeNo = $2 AND (COALESCE($3, 0) = 0 OR g.SampleGroupNo = $3)
       AND g.Status = COALESCE($4, true)
     ORDER BY g.GroupSampleTitle
$$;

-- ---------------------------------------------------------------- CA sample setup (202) and its intake control (274)
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder) VALUES
    ('M2_CASampleType', '8', 'Client Audit', 'Client Audit', 1),
    ('M2_CASampleGroup', '1', 'Stage 1', 'Stage 1', 1),
    ('M2_CASampleGroup', '5', 'Stage 2', 'Stage 2', 2),
    ('M2_CAFeedSource', '1', 'Client file', 'Client file', 1),
    ('M2_CAFeedSource', '2', 'Claims system', 'Claims system', 2),
    ('M2_CAScopeType', '1', 'Paid date', 'Paid date', 1),
    ('M2_CAScopeType', '2', 'Service date', 'Service date', 2),
    ('M2_CAAuditBroker', '1', 'Broker One', 'Broker One', 1),
    ('M2_CAAuditBroker', '2', 'Broker Two', 'Broker Two', 2),
    ('M2_CAMarket', '1', 'East', 'East', 1),
    ('M2_CAMarket', '2', 'West', 'West', 2),
    ('M2_CAMarketName', '1', 'Metro', 'Metro', 1),
    ('M2_CAMarketName', '2', 'Rural', 'Rural', 2),
    ('M2_CAFunding', '1', 'Fully insured', 'Fully insured', 1),
    ('M2_CAFunding', '2', 'Self funded', 'Self funded', 2),
    ('M2_CAPerson', '1', 'Pat Lead', 'Pat Lead', 1),
    ('M2_CAPerson', '2', 'Kim Director', 'Kim Director', 2),
    ('M2_CAOffice', '1', 'Dallas', 'Dallas', 1),
    ('M2_CAOffice', '2', 'Phoenix', 'Phoenix', 2),
    ('M2_CAEXPMethod', '1', 'Stratified', 'Stratified', 1),
    ('M2_CAEXPMethod', '2', 'Simple', 'Simple', 2),
    ('M2_CATypeOfClientAudit', '1', 'Claims audit', 'Claims audit', 1),
    ('M2_CATypeOfClientAudit', '2', 'Operational review', 'Operational review', 2),
    ('M2_CAAuditRouting', '1', 'Standard', 'Standard', 1),
    ('M2_CAAuditRouting', '4', 'Early mediation', 'Early mediation', 2),
    ('M2_CAStrataSize', '0', '-- Select --', '-- Select --', 1),
    ('M2_CAStrataSize', '2', '2', '2', 2),
    ('M2_CAStrataSize', '3', '3', '3', 3);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleTitle varchar(200);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleGroupNo int;
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS S_PlatformNo int;
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS FeedSourceNo int;
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS DateEffective timestamp;
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
CREATE TABLE IF NOT EXISTS smart.ca_SampleIntake (IntakeNo serial PRIMARY KEY, SampleNo int, IntakeYear int, Status1 int DEFAULT 1,
    OnSiteDate varchar(30), ClientAuditEndDate varchar(30), AuditBrokerNo int, SecondaryAuditFirmNo int, TypeOfClientAudit int, AuditRoutingNo int,
    MarketNo int, ClientNo int, CAFundingNo int, ClientName varchar(200), ScopeDates varchar(100), ScopePeriodTypeNo int, AccountNo varchar(50),
    ClientPMNo int, DirectorServiceNo int, VPServiceNo int, RVPRegionalNo int, GMRegionalNo int, LeadOfficeNo int, CSEName varchar(100),
    SalesLeadName varchar(100), ClinicalAccountManager varchar(100), MarketNameNo int, EXPMethodNo int, UserNo int);
CREATE TABLE IF NOT EXISTS smart.ca_SampleStrata (IS_UniqueNo serial PRIMARY KEY, IntakeNo int, StrataNo int, StartAmount numeric(19,2),
    EndAmount numeric(19,2), TotalClaim int, TotalPaid numeric(19,2));
INSERT INTO smart.sam_Master_Sample (SampleNo, SampleTitle, SampleName, SampleTypeNo, SampleGroupNo, S_PlatformNo, FeedSourceNo, DateEffective, Status) VALUES
    (14001, 'CA Client One 2026', 'CA Client One 2026', 8, 1, 1, 1, '2026-01-01', 1),
    (14002, 'CA Client Two 2026', 'CA Client Two 2026', 8, 5, 2, 2, '2026-02-01', 1)
ON CONFLICT DO NOTHING;
INSERT INTO smart.ca_SampleIntake (IntakeNo, SampleNo, IntakeYear, ClientNo, OnSiteDate, AuditBrokerNo, TypeOfClientAudit, AuditRoutingNo, ClinicalAccountManager) VALUES
    (14001, 14001, 2025, 1, '3/1/2025', 1, 1, 1, ''), (14002, 14001, 2026, 1, '3/2/2026', 1, 1, 1, ''),
    (14003, 14002, 2026, 2, '4/1/2026', 2, 2, 4, 'Dr. Lee') ON CONFLICT DO NOTHING;
INSERT INTO smart.ca_SampleStrata (IS_UniqueNo, IntakeNo, StrataNo, StartAmount, EndAmount, TotalClaim, TotalPaid) VALUES
    (14001, 14002, 1, 0, 999.99, 400, 120000), (14002, 14002, 2, 1000, 99999, 100, 350000) ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.ca_SampleIntake', 'intakeno'), 14500);
SELECT setval(pg_get_serial_sequence('smart.ca_SampleStrata', 'is_uniqueno'), 14500);

CREATE OR REPLACE FUNCTION smart.ca_Sample_CodeList(Category varchar)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql AS $$
    SELECT c.LookupCode, c.LookupTitle FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = $1 AND c.Status = 1 ORDER BY c.SortOrder
$$;
CREATE OR REPLACE FUNCTION smart.ca_Sample_Search(SampleTypeNo int DEFAULT 8, SampleGroupNo int DEFAULT 0, SearchBox varchar DEFAULT '', Active boolean DEFAULT true)
RETURNS TABLE ("SampleNo" int, "SampleTypeNo" int, "SampleTitle" varchar, "SampleGroup" varchar, "ClientName" varchar, "DateEffective" varchar)
LANGUAGE sql AS $$
    SELECT s.SampleNo, s.SampleTypeNo, s.SampleTitle, g.LookupTitle,
           (SELECT COALESCE(NULLIF(i.ClientName, ''), c.LookupTitle) FROM smart.ca_SampleIntake i
              LEFT JOIN smart.sam_System_CodeList c ON c.LookUpCategory = 'M2_CAClient' AND c.LookupCode = i.ClientNo::varchar
             WHERE i.SampleNo = s.SampleNo ORDER BY i.IntakeYear DESC LIMIT 1)::varchar,
           to_char(s.DateEffective, 'FMMM/FMDD/YYYY')::varchar
      FROM smart.sam_Master_Sample s LEFT JOIN smart.sam_System_CodeList g ON g.LookUpCategory = 'M2_CASampleGroup' AND g.LookupCode = s.SampleGroupNo::varchar
     WHERE s.SampleTypeNo = $1 AND (COALESCE($2, 0) = 0 OR s.SampleGroupNo = $2) AND s.SampleTitle ILIKE '%' || COALESCE($3, '') || '%'
       AND (s.Status = 1) = COALESCE($4, true)
     ORDER BY s.SampleTitle
$$;
CREATE OR REPLACE FUNCTION smart.ca_Sample_Header(SampleNo int)
RETURNS TABLE ("SampleTitle" varchar, "SampleType" varchar, "SampleGroup" varchar) LANGUAGE sql AS $$
    SELECT s.SampleTitle, t.LookupTitle, g.LookupTitle FROM smart.sam_Master_Sample s
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'M2_CASampleType' AND t.LookupCode = s.SampleTypeNo::varchar
      LEFT JOIN smart.sam_System_CodeList g ON g.LookUpCategory = 'M2_CASampleGroup' AND g.LookupCode = s.SampleGroupNo::varchar
     WHERE s.SampleNo = $1
$$;
-- The sample's tabs: its detail (view 0) and, for a saved sample, its intakes (view 1).
CREATE OR REPLACE FUNCTION smart.ca_Sample_MenuTab(Condition1 varchar DEFAULT NULL, Condition2 varchar DEFAULT NULL)
RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql AS $$
    SELECT * FROM (VALUES ('Sample Detail'::varchar, '0'::varchar), ('Intake', '1')) t(n, v) WHERE t.v = '0' OR COALESCE($1, '-1') <> '-1'
$$;
CREATE OR REPLACE FUNCTION smart.ca_Sample_Detail(SampleNo int)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "DateEffective" varchar, "FeedSourceNo" varchar, "FeedSource" varchar, "S_PlatformNo" varchar,
    "Platform" varchar, "SampleGroupNo" varchar, "SampleGroup" varchar) LANGUAGE sql AS $$
    SELECT s.SampleNo, s.SampleTitle, to_char(s.DateEffective, 'FMMM/FMDD/YYYY')::varchar, s.FeedSourceNo::varchar, f.LookupTitle,
           s.S_PlatformNo::varchar, p.LookupTitle, s.SampleGroupNo::varchar, g.LookupTitle
      FROM smart.sam_Master_Sample s
      LEFT JOIN smart.sam_System_CodeList f ON f.LookUpCategory = 'M2_CAFeedSource' AND f.LookupCode = s.FeedSourceNo::varchar
      LEFT JOIN smart.sam_System_CodeList p ON p.LookUpCategory = 'E_Platform' AND p.LookupCode = s.S_PlatformNo::varchar
      LEFT JOIN smart.sam_System_CodeList g ON g.LookUpCategory = 'M2_CASampleGroup' AND g.LookupCode = s.SampleGroupNo::varchar
     WHERE s.SampleNo = $1
$$;
-- U1 changes the sample's information, U2 its sampling method.
CREATE OR REPLACE FUNCTION smart.ca_Sample_Update(Transaction varchar, SampleNo int, SampleTitle varchar DEFAULT NULL, DateEffective varchar DEFAULT NULL,
    FeedSourceNo int DEFAULT NULL, S_PlatformNo int DEFAULT NULL, SampleGroupNo int DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_Sample s SET
        SampleTitle = CASE WHEN $1 = 'U1' THEN $3 ELSE s.SampleTitle END,
        SampleName = CASE WHEN $1 = 'U1' THEN $3 ELSE s.SampleName END,
        DateEffective = CASE WHEN $1 = 'U1' THEN NULLIF($4, '')::timestamp ELSE s.DateEffective END,
        FeedSourceNo = CASE WHEN $1 = 'U2' THEN $5 ELSE s.FeedSourceNo END,
        S_PlatformNo = CASE WHEN $1 = 'U2' THEN $6 ELSE s.S_PlatformNo END,
        SampleGroupNo = CASE WHEN $1 = 'U2' THEN $7 ELSE s.SampleGroupNo END
     WHERE s.SampleNo = $2
$$;
-- The strata of the sample's latest intake.
CREATE OR REPLACE FUNCTION smart.ca_Sample_Strata(SampleNo int)
RETURNS TABLE ("Strata" int, "Start Amount" numeric, "End Amount" numeric, "Total Claims" int, "Total Paid" numeric) LANGUAGE sql AS $$
    SELECT t.StrataNo, t.StartAmount, t.EndAmount, t.TotalClaim, t.TotalPaid FROM smart.ca_SampleStrata t
     WHERE t.IntakeNo = (SELECT i.IntakeNo FROM smart.ca_SampleIntake i WHERE i.SampleNo = $1 ORDER BY i.IntakeYear DESC, i.IntakeNo DESC LIMIT 1)
     ORDER BY t.StrataNo
$$;
CREATE OR REPLACE FUNCTION smart.ca_Sample_IntakeBlank()
RETURNS TABLE ("IntakeNo" int) LANGUAGE sql AS $$ SELECT NULL::int WHERE false $$;
-- A new CA sample with its first intake; ReturnMessage is the new SampleNo, or why it was refused.
CREATE OR REPLACE FUNCTION smart.ca_Sample_Insert(SampleTitle varchar, DateEffective varchar DEFAULT NULL, FeedSourceNo int DEFAULT NULL, S_PlatformNo int DEFAULT NULL,
    SampleGroupNo int DEFAULT NULL, Status1 int DEFAULT 1, OnSiteDate varchar DEFAULT NULL, ClientAuditEndDate varchar DEFAULT NULL, AuditBrokerNo int DEFAULT NULL,
    SecondaryAuditFirmNo int DEFAULT NULL, TypeOfClientAudit int DEFAULT NULL, AuditRoutingNo int DEFAULT NULL, MarketNo int DEFAULT NULL, ClientNo int DEFAULT NULL,
    CAFundingNo int DEFAULT NULL, ClientName varchar DEFAULT NULL, ScopeDates varchar DEFAULT NULL, ScopePeriodTypeNo int DEFAULT NULL, AccountNo varchar DEFAULT NULL,
    ClientPMNo int DEFAULT NULL, DirectorServiceNo int DEFAULT NULL, VPServiceNo int DEFAULT NULL, RVPRegionalNo int DEFAULT NULL, GMRegionalNo int DEFAULT NULL,
    LeadOfficeNo int DEFAULT NULL, CSEName varchar DEFAULT NULL, SalesLeadName varchar DEFAULT NULL, ClinicalAccountManager varchar DEFAULT NULL,
    MarketNameNo int DEFAULT NULL, EXPMethodNo int DEFAULT NULL, UserNo int DEFAULT NULL, ReturnMessage varchar DEFAULT NULL)
RETURNS TABLE ("ReturnMessage" varchar) LANGUAGE plpgsql AS $$
DECLARE n int;
BEGIN
    IF COALESCE(trim($1), '') = '' THEN
        RETURN QUERY SELECT 'Enter the sample title.'::varchar; RETURN;
    END IF;
    SELECT s.SampleNo INTO n FROM smart.sam_Master_Sample s WHERE s.SampleTypeNo = 8 AND s.SampleTitle = trim($1);
    IF n IS NULL THEN
        INSERT INTO smart.sam_Master_Sample (SampleTitle, SampleName, SampleTypeNo, SampleGroupNo, S_PlatformNo, FeedSourceNo, DateEffective, Status)
        VALUES (trim($1), trim($1), 8, $5, $4, $3, NULLIF($2, '')::timestamp, 1) RETURNING smart.sam_Master_Sample.SampleNo INTO n;
    END IF;
    INSERT INTO smart.ca_SampleIntake (SampleNo, IntakeYear, Status1, OnSiteDate, ClientAuditEndDate, AuditBrokerNo, SecondaryAuditFirmNo, TypeOfClientAudit,
        AuditRoutingNo, MarketNo, ClientNo, CAFundingNo, ClientName, ScopeDates, ScopePeriodTypeNo, AccountNo, ClientPMNo, DirectorServiceNo, VPServiceNo,
        RVPRegionalNo, GMRegionalNo, LeadOfficeNo, CSEName, SalesLeadName, ClinicalAccountManager, MarketNameNo, EXPMethodNo, UserNo)
    VALUES (n, extract(year FROM COALESCE(NULLIF($2, '')::timestamp, localtimestamp))::int, $6, $7, $8, $9, NULLIF($10, -1), $11, $12, $13, NULLIF($14, -1), $15,
        $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $27, $28, $29, $30, $31);
    RETURN QUERY SELECT n::varchar;
END $$;

CREATE OR REPLACE FUNCTION smart.ca_Intake_Years(SampleNo int)
RETURNS TABLE ("IntakeNo" int, "IntakeYear" varchar) LANGUAGE sql AS $$
    SELECT i.IntakeNo, (i.IntakeYear || ' - ' || COALESCE(t.LookupTitle, ''))::varchar FROM smart.ca_SampleIntake i
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'M2_CATypeOfClientAudit' AND t.LookupCode = i.TypeOfClientAudit::varchar
     WHERE i.SampleNo = $1 ORDER BY i.IntakeYear DESC, i.IntakeNo DESC
$$;
CREATE OR REPLACE FUNCTION smart.ca_Intake_Detail(IntakeNo int)
RETURNS TABLE ("IntakeNo" int, "IntakeYear" int, "Client" varchar, "TypeOfClientAudit" varchar, "OnSiteDate" varchar, "SecondaryAuditFirmNo" varchar,
    "SecondaryAuditFirm" varchar, "ClinicalAccountManager" varchar) LANGUAGE sql AS $$
    SELECT i.IntakeNo, i.IntakeYear, COALESCE(NULLIF(i.ClientName, ''), c.LookupTitle)::varchar, t.LookupTitle, i.OnSiteDate,
           COALESCE(i.SecondaryAuditFirmNo, -1)::varchar, b.LookupTitle, i.ClinicalAccountManager
      FROM smart.ca_SampleIntake i
      LEFT JOIN smart.sam_System_CodeList c ON c.LookUpCategory = 'M2_CAClient' AND c.LookupCode = i.ClientNo::varchar
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'M2_CATypeOfClientAudit' AND t.LookupCode = i.TypeOfClientAudit::varchar
      LEFT JOIN smart.sam_System_CodeList b ON b.LookUpCategory = 'M2_CAAuditBroker' AND b.LookupCode = i.SecondaryAuditFirmNo::varchar
     WHERE i.IntakeNo = $1
$$;
-- A new intake for the next year, copied from the sample's latest one.
CREATE OR REPLACE FUNCTION smart.ca_Intake_AddNew(SampleNo int, UserNo int DEFAULT NULL, NewIntakeNo int DEFAULT NULL)
RETURNS TABLE ("NewIntakeNo" int) LANGUAGE sql AS $$
    INSERT INTO smart.ca_SampleIntake (SampleNo, IntakeYear, Status1, AuditBrokerNo, TypeOfClientAudit, AuditRoutingNo, MarketNo, ClientNo, CAFundingNo, ClientName,
        AccountNo, LeadOfficeNo, MarketNameNo, EXPMethodNo, UserNo)
    SELECT i.SampleNo, i.IntakeYear + 1, 1, i.AuditBrokerNo, i.TypeOfClientAudit, i.AuditRoutingNo, i.MarketNo, i.ClientNo, i.CAFundingNo, i.ClientName,
           i.AccountNo, i.LeadOfficeNo, i.MarketNameNo, i.EXPMethodNo, $2
      FROM smart.ca_SampleIntake i WHERE i.SampleNo = $1 ORDER BY i.IntakeYear DESC, i.IntakeNo DESC LIMIT 1
    RETURNING IntakeNo
$$;
CREATE OR REPLACE FUNCTION smart.ca_Intake_Update(IntakeNo int, OnSiteDate varchar DEFAULT NULL, SecondaryAuditFirmNo int DEFAULT NULL,
    ClinicalAccountManager varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.ca_SampleIntake i SET OnSiteDate = $2, SecondaryAuditFirmNo = NULLIF($3, -1), ClinicalAccountManager = $4, UserNo = $5 WHERE i.IntakeNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.ca_Intake_SharingSamples(SampleNo int)
RETURNS TABLE ("Sample" varchar, "Client" varchar) LANGUAGE sql AS $$
    SELECT DISTINCT s.SampleTitle, c.LookupTitle FROM smart.ca_SampleIntake mine
      JOIN smart.ca_SampleIntake i ON i.ClientNo = mine.ClientNo AND i.SampleNo <> mine.SampleNo
      JOIN smart.sam_Master_Sample s ON s.SampleNo = i.SampleNo
      LEFT JOIN smart.sam_System_CodeList c ON c.LookUpCategory = 'M2_CAClient' AND c.LookupCode = i.ClientNo::varchar
     WHERE mine.SampleNo = $1
$$;
-- EM: the intake's audit routing (4 is early mediation); SG: its sample's group (5 is stage 2).
CREATE OR REPLACE FUNCTION smart.sam3_CASample_Transaction(IntakeNo int, Transaction varchar)
RETURNS TABLE ("Result" varchar) LANGUAGE sql AS $$
    SELECT CASE WHEN $2 = 'EM' THEN i.AuditRoutingNo::varchar WHEN $2 = 'SG' THEN s.SampleGroupNo::varchar END
      FROM smart.ca_SampleIntake i LEFT JOIN smart.sam_Master_Sample s ON s.SampleNo = i.SampleNo WHERE i.IntakeNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.ca_Strata_List(IntakeNo int)
RETURNS TABLE ("IS_UniqueNo" int, "IntakeNo" int, "StrataNo" int, "StartAmount" numeric, "EndAmount" numeric, "TotalClaim" int, "TotalPaid" numeric)
LANGUAGE sql AS $$
    SELECT t.IS_UniqueNo, t.IntakeNo, t.StrataNo, t.StartAmount, t.EndAmount, t.TotalClaim, t.TotalPaid FROM smart.ca_SampleStrata t
     WHERE t.IntakeNo = $1 ORDER BY t.StrataNo
$$;
-- StrataNo 0 adds the next stratum; N > 0 lays out strata 1..N for an intake without any.
CREATE OR REPLACE FUNCTION smart.ca_Strata_Insert(IntakeNo int, StrataNo int DEFAULT 0)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.ca_SampleStrata (IntakeNo, StrataNo, StartAmount, EndAmount, TotalClaim, TotalPaid)
    SELECT $1, g, 0, 0, 0, 0 FROM generate_series(
        CASE WHEN COALESCE($2, 0) = 0 THEN (SELECT COALESCE(MAX(t.StrataNo), 0) + 1 FROM smart.ca_SampleStrata t WHERE t.IntakeNo = $1) ELSE 1 END,
        CASE WHEN COALESCE($2, 0) = 0 THEN (SELECT COALESCE(MAX(t.StrataNo), 0) + 1 FROM smart.ca_SampleStrata t WHERE t.IntakeNo = $1) ELSE $2 END) g
$$;
CREATE OR REPLACE FUNCTION smart.ca_Strata_Update(IS_UniqueNo int, StrataNo int DEFAULT NULL, StartAmount numeric DEFAULT NULL, EndAmount numeric DEFAULT NULL,
    TotalClaim int DEFAULT NULL, TotalPaid numeric DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.ca_SampleStrata t SET StrataNo = COALESCE($2, t.StrataNo), StartAmount = $3, EndAmount = $4, TotalClaim = $5, TotalPaid = $6 WHERE t.IS_UniqueNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.ca_Strata_Delete(IS_UniqueNo int)
RETURNS void LANGUAGE sql AS $$ DELETE FROM smart.ca_SampleStrata t WHERE t.IS_UniqueNo = $1 $$;
-- Population by stratum with a total row last.
CREATE OR REPLACE FUNCTION smart.ca_Intake_Accuracy(IntakeNo int)
RETURNS TABLE ("Strata" varchar, "Population" int, "TotalPaid" numeric) LANGUAGE sql AS $$
    SELECT x.s, x.c, x.p FROM (
        SELECT t.StrataNo AS o, t.StrataNo::varchar AS s, t.TotalClaim AS c, t.TotalPaid AS p FROM smart.ca_SampleStrata t WHERE t.IntakeNo = $1
        UNION ALL
        SELECT 2147483647, 'Total', SUM(t.TotalClaim)::int, SUM(t.TotalPaid) FROM smart.ca_SampleStrata t WHERE t.IntakeNo = $1 HAVING COUNT(*) > 0) x
     ORDER BY x.o
$$;

-- ---------------------------------------------------------------- menu
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (1400, 0, 'CA and Setup', 1400, ''),
    (1401, 1400, 'Setup Vendor Routing', 1, 'sam4_RouteByLocationSetup.aspx'),
    (1402, 1400, 'Topic Setup', 2, 'sam4_TopicSetup.aspx'),
    (1403, 1400, 'Checklist Setup', 3, 'sam4_ChecklistSetup.aspx'),
    (1404, 1400, 'CA External Auditor', 4, 'Audit_CA_ExtAuditor.aspx?JTN=1'),
    (1405, 1400, 'CA Error Trending', 5, 'CA_ErrorTrending.aspx'),
    (1406, 1400, 'CA Daily Production Log', 6, 'Report_CAAgingWriteUp.aspx'),
    (1407, 1400, 'Update Audits', 7, 'UpdateAudits.aspx'),
    (1408, 1400, 'Move a Claim', 8, 'Admin_Move_A_Claim.aspx'),
    (1409, 1400, 'Over 48 Hours Tasks', 9, 'Over_48_Hrs_Task.aspx'),
    (1410, 1400, 'Time Stamp Report', 10, 'Report_TimeStamp.aspx'),
    (1411, 1400, 'CA Aging Write Up', 11, 'Report_CA_AgingWriteUp.aspx'),
    (1412, 1400, 'CA Sample Setup', 12, 'CA_SampleSetup.aspx');
