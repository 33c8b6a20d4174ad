-- Area H (second part): the group sample accuracy reports CR2201 (PA), CR2102 (E2E) and CR2009 (claims),
-- which choose a group sample with the search control (147) and report on the audited claims
-- (sam_Report_ClaimAudit, H.sql) of the group's samples. Seed keys 64000-64999, menu rows 8090-8099.
SET search_path = smart, public;

-- ---------------------------------------------------------------- shared tables (columns used here)
CREATE TABLE IF NOT EXISTS smart.sam_Master_GroupSample (GroupSampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS GroupSampleTitle varchar(200);
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS QualityAreaNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS SampleGroupNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS Status boolean DEFAULT true;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS InactivateView1 boolean DEFAULT false;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS InactivateView2 boolean DEFAULT false;
CREATE TABLE IF NOT EXISTS smart.sam_Master_GroupSampleDetail (UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS GroupSampleNo int;
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS Status boolean DEFAULT true;

-- ---------------------------------------------------------------- helpers
-- The audited claims of each group sample (through the samples the group holds).
CREATE OR REPLACE VIEW smart.vwCR2_GroupSampleClaim AS
    SELECT d.GroupSampleNo, c.*
      FROM smart.sam_Master_GroupSampleDetail d JOIN smart.sam_Report_ClaimAudit c ON c.SampleNo = d.SampleNo
     WHERE COALESCE(d.Status, true);
-- The group's months with audits, latest first.
CREATE OR REPLACE FUNCTION smart.CR2102_ddToMonth(GroupSampleNo int)
RETURNS TABLE ("MonthText" varchar, "MonthValue" varchar) LANGUAGE sql STABLE AS $$
    SELECT to_char(m, 'Mon YYYY')::varchar, to_char(m, 'YYYY-MM-DD')::varchar
      FROM (SELECT DISTINCT c.ReportMonth AS m FROM smart.vwCR2_GroupSampleClaim c WHERE c.GroupSampleNo = $1) x ORDER BY m DESC
$$;

-- ---------------------------------------------------------------- CR2201 PA group sample accuracy
CREATE OR REPLACE FUNCTION smart.CR2201_GroupDetail(GroupSampleNo int)
RETURNS TABLE ("GroupSampleNo" int, "GroupSampleTitle" varchar, "QualityArea" varchar, "SampleType" varchar, "SampleGroup" varchar)
LANGUAGE sql STABLE AS $$
    SELECT g.GroupSampleNo, g.GroupSampleTitle, smart.fnCR2_Code('M2_QualityArea', g.QualityAreaNo::text),
           smart.fnCR2_Code('SampleType', g.SampleTypeNo::text), smart.fnCR2_Code('SampleGroup', g.SampleGroupNo::text)
      FROM smart.sam_Master_GroupSample g WHERE g.GroupSampleNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.CR2201_SampleList(GroupSampleNo int)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "SampleSize" int) LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, s.SampleTitle, s.SampleSize
      FROM smart.sam_Master_GroupSampleDetail d JOIN smart.sam_Master_Sample s ON s.SampleNo = d.SampleNo
     WHERE d.GroupSampleNo = $1 AND COALESCE(d.Status, true) ORDER BY s.SampleTitle
$$;
-- Accuracy of the group's claims by period of the year (ReportPeriod 1 month, 2 quarter, 3 year), for the
-- group as a whole (PAReportType 1) or by sample (2).
CREATE OR REPLACE FUNCTION smart.CR2201_AccuracySummary(GroupSampleNo int, Year int DEFAULT NULL, ReportPeriod varchar DEFAULT '1', PAReportType varchar DEFAULT '1')
RETURNS TABLE ("FromMonth" timestamp, "Period" varchar, "SampleTitle" varchar, "ClaimsAudited" int, "ClaimsInError" int, "FinancialAccuracy" numeric,
               "PaymentAccuracy" numeric, "ProcessingAccuracy" numeric, "CodingAccuracy" numeric)
LANGUAGE sql STABLE AS $$
    SELECT ps::timestamp, smart.fnCR2_PeriodText(ps, smart.fnCR2_Freq($3)), st::varchar, count(*)::int, count(*) FILTER (WHERE ErrorFlagNo = 1)::int,
           round(1 - COALESCE(sum(abs(ErrorAmount)) FILTER (WHERE ErrorFlagNo = 1), 0) / NULLIF(sum(PaidAmount), 0), 4),
           round(1 - count(*) FILTER (WHERE ErrorFlagNo = 1 AND ErrorAmount <> 0)::numeric / count(*), 4),
           round(1 - count(*) FILTER (WHERE ErrorFlagNo = 1)::numeric / count(*), 4),
           round(1 - count(*) FILTER (WHERE ErrorFlagNo = 1 AND ErrorCategoryNo = 3)::numeric / count(*), 4)
      FROM (SELECT smart.fnCR2_PeriodStart(c.ReportMonth, smart.fnCR2_Freq($3)) AS ps,
                   CASE WHEN $4 = '2' THEN s.SampleTitle ELSE 'All samples' END AS st, c.*
              FROM smart.vwCR2_GroupSampleClaim c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
             WHERE c.GroupSampleNo = $1 AND (COALESCE($2, 0) = 0 OR extract(year FROM c.ReportMonth) = $2)) x
     GROUP BY ps, st ORDER BY ps, st
$$;

-- ---------------------------------------------------------------- CR2102 E2E group sample accuracy
-- Accuracy (claims without error) of each period with its bounds at the confidence level.
CREATE OR REPLACE FUNCTION smart.CR2102_AccuracySummary(GroupSampleNo int, ReportPeriod varchar DEFAULT '1', ConfidenceLevel numeric DEFAULT 0.95)
RETURNS TABLE ("FromMonth" timestamp, "Period" varchar, "ClaimsAudited" int, "ClaimsInError" int, "Accuracy" numeric, "LowerBound" numeric, "UpperBound" numeric)
LANGUAGE sql STABLE AS $$
    SELECT ps::timestamp, smart.fnCR2_PeriodText(ps, smart.fnCR2_Freq($2)), n::int, e::int, (a).acc, (a).lo, (a).hi
      FROM (SELECT ps, count(*) AS n, count(*) FILTER (WHERE ErrorFlagNo = 1) AS e,
                   smart.fnCR2103_Accuracy(count(*), count(*) FILTER (WHERE ErrorFlagNo = 1), $3) AS a
              FROM (SELECT smart.fnCR2_PeriodStart(c.ReportMonth, smart.fnCR2_Freq($2)) AS ps, c.*
                      FROM smart.vwCR2_GroupSampleClaim c WHERE c.GroupSampleNo = $1) x
             GROUP BY ps) y
     ORDER BY ps
$$;
-- The group's claims by sample.
CREATE OR REPLACE FUNCTION smart.CR2102_AccuracyBySample(GroupSampleNo int)
RETURNS TABLE ("SampleTitle" varchar, "ClaimsAudited" int, "ClaimsInError" int, "ErrorAmount" numeric) LANGUAGE sql STABLE AS $$
    SELECT s.SampleTitle, count(*)::int, count(*) FILTER (WHERE c.ErrorFlagNo = 1)::int, sum(c.ErrorAmount)
      FROM smart.vwCR2_GroupSampleClaim c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
     WHERE c.GroupSampleNo = $1 GROUP BY s.SampleTitle ORDER BY s.SampleTitle
$$;
-- The chosen period's accuracy by platform.
CREATE OR REPLACE FUNCTION smart.CR2102_AccuracySummaryDetail(GroupSampleNo int, FromMonth timestamp, ReportPeriod varchar DEFAULT '1', ConfidenceLevel numeric DEFAULT 0.95)
RETURNS TABLE ("Platform" varchar, "ClaimsAudited" int, "ClaimsInError" int, "Accuracy" numeric, "LowerBound" numeric, "UpperBound" numeric)
LANGUAGE sql STABLE AS $$
    SELECT smart.fnCR2_Code('Platform', p::text), n::int, e::int, (a).acc, (a).lo, (a).hi
      FROM (SELECT c.PlatformNo AS p, count(*) AS n, count(*) FILTER (WHERE c.ErrorFlagNo = 1) AS e,
                   smart.fnCR2103_Accuracy(count(*), count(*) FILTER (WHERE c.ErrorFlagNo = 1), $4) AS a
              FROM smart.vwCR2_GroupSampleClaim c
             WHERE c.GroupSampleNo = $1 AND c.ReportMonth >= date_trunc('month', $2)::date
               AND c.ReportMonth < (date_trunc('month', $2) + smart.fnCR2_PeriodMonths(smart.fnCR2_Freq($3)) * interval '1 month')::date
             GROUP BY c.PlatformNo) y
     ORDER BY p
$$;
CREATE OR REPLACE FUNCTION smart.CR2102_ClaimSummary(GroupSampleNo int)
RETURNS TABLE ("ReportMonth" timestamp, "MonthText" varchar, "ClaimsAudited" int, "ClaimsInError" int, "PaidAmount" numeric, "ErrorAmount" numeric)
LANGUAGE sql STABLE AS $$
    SELECT c.ReportMonth::timestamp, to_char(c.ReportMonth, 'Mon YYYY')::varchar, count(*)::int, count(*) FILTER (WHERE c.ErrorFlagNo = 1)::int,
           sum(c.PaidAmount), sum(c.ErrorAmount)
      FROM smart.vwCR2_GroupSampleClaim c WHERE c.GroupSampleNo = $1
     GROUP BY c.ReportMonth ORDER BY c.ReportMonth
$$;
CREATE OR REPLACE FUNCTION smart.CR2102_ClaimSummaryDetail(GroupSampleNo int, ReportMonth timestamp)
RETURNS TABLE ("ClaimID" varchar, "SampleTitle" varchar, "ErrorFlag" varchar, "ErrorCode" varchar, "ErrorDescription" varchar, "PaidAmount" numeric, "ErrorAmount" numeric)
LANGUAGE sql STABLE AS $$
    SELECT c.ClaimID, s.SampleTitle, smart.fnCR2_Code('CR2_ErrorFlag', c.ErrorFlagNo::text), c.ErrorCode, c.ErrorDescription, c.PaidAmount, c.ErrorAmount
      FROM smart.vwCR2_GroupSampleClaim c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
     WHERE c.GroupSampleNo = $1 AND c.ReportMonth = date_trunc('month', $2)::date
     ORDER BY c.ErrorFlagNo, c.ClaimID
$$;
-- Errors of the month with the error codes, root causes and owners before the conversion (Old) and after (New).
CREATE OR REPLACE FUNCTION smart.CR2102_ErrorDetails(GroupSampleNo int, ToMonth timestamp)
RETURNS TABLE ("OldErrorCode" varchar, "NewErrorCode" varchar, "ClaimID" varchar, "ErrorDescription" varchar, "PaidAmount" numeric, "ErrorAmount" numeric,
               "ErrorCategory" varchar, "NewRootCause" varchar, "NewBusinessOwner" varchar, "NewComments" varchar, "NewSOP" varchar,
               "OldRootCause" varchar, "OldBusinessOwner" varchar, "SampleTitle" varchar, "Platform" varchar, "ReportMonth" varchar,
               "OldComments" varchar, "OldSOP" varchar) LANGUAGE sql STABLE AS $$
    SELECT COALESCE(c.OldErrorCode, c.ErrorCode), c.ErrorCode, c.ClaimID, c.ErrorDescription, c.PaidAmount, c.ErrorAmount,
           smart.fnCR2_Code('CR2_ErrorCategory', c.ErrorCategoryNo::text), c.RootCause, smart.fnCR2_Code('CR2_BusinessOwner', c.BusinessOwnerNo::text),
           c.Comments, c.SOP, c.RootCause, smart.fnCR2_Code('CR2_BusinessOwner', c.BusinessOwnerNo::text), s.SampleTitle,
           smart.fnCR2_Code('Platform', c.PlatformNo::text), to_char(c.ReportMonth, 'Mon YYYY')::varchar, c.Comments, c.SOP
      FROM smart.vwCR2_GroupSampleClaim c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
     WHERE c.GroupSampleNo = $1 AND c.ErrorFlagNo = 1 AND c.ReportMonth = date_trunc('month', $2)::date
     ORDER BY c.ClaimID
$$;

-- ---------------------------------------------------------------- CR2009 claims group sample accuracy
CREATE OR REPLACE FUNCTION smart.CR2009_AccuracySummary(GroupSampleNo int, ReportPeriod varchar DEFAULT '1')
RETURNS TABLE ("FromMonth" timestamp, "ToMonth" timestamp, "ReportPeriod" varchar, "PeriodType" varchar, "ClaimsAudited" int, "ClaimsInError" int,
               "FinancialAccuracy" numeric, "ProcessingAccuracy" numeric, "PaymentAccuracy" numeric, "CodingAccuracy" numeric)
LANGUAGE sql STABLE AS $$
    SELECT ps::timestamp, (ps + (smart.fnCR2_PeriodMonths(smart.fnCR2_Freq($2)) - 1) * interval '1 month')::timestamp,
           smart.fnCR2_PeriodText(ps, smart.fnCR2_Freq($2)), smart.fnCR2_Code('CR2_ReportPeriod', COALESCE($2, '1')),
           count(*)::int, count(*) FILTER (WHERE ErrorFlagNo = 1)::int,
           round(1 - COALESCE(sum(abs(ErrorAmount)) FILTER (WHERE ErrorFlagNo = 1), 0) / NULLIF(sum(PaidAmount), 0), 4),
           round(1 - count(*) FILTER (WHERE ErrorFlagNo = 1)::numeric / count(*), 4),
           round(1 - count(*) FILTER (WHERE ErrorFlagNo = 1 AND ErrorAmount <> 0)::numeric / count(*), 4),
           round(1 - count(*) FILTER (WHERE ErrorFlagNo = 1 AND ErrorCategoryNo = 3)::numeric / count(*), 4)
      FROM (SELECT smart.fnCR2_PeriodStart(c.ReportMonth, smart.fnCR2_Freq($2)) AS ps, c.*
              FROM smart.vwCR2_GroupSampleClaim c WHERE c.GroupSampleNo = $1) x
     GROUP BY ps ORDER BY ps
$$;
-- The chosen period's accuracy by sample of the group.
CREATE OR REPLACE FUNCTION smart.CR2009_AccuracyDetail(GroupSampleNo int, FromMonth timestamp, ReportPeriod varchar DEFAULT '1')
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "SampleType" varchar, "Platform" varchar, "Office" varchar, "SampleGroup" varchar,
               "ClaimsAudited" int, "ClaimsInError" int, "PaidAmount" numeric, "ErrorAmount" numeric, "OverPaid" numeric, "UnderPaid" numeric,
               "FinancialAccuracy" numeric, "ProcessingAccuracy" numeric, "PaymentAccuracy" numeric, "CodingAccuracy" numeric)
LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, s.SampleTitle, smart.fnCR2_Code('SampleType', s.SampleTypeNo::text), smart.fnCR2_Code('Platform', s.S_PlatformNo::text),
           max(o.OfficeName)::varchar, smart.fnCR2_Code('SampleGroup', s.SampleGroupNo::text),
           count(*)::int, count(*) FILTER (WHERE c.ErrorFlagNo = 1)::int, sum(c.PaidAmount),
           COALESCE(sum(c.ErrorAmount) FILTER (WHERE c.ErrorFlagNo = 1), 0),
           COALESCE(sum(c.ErrorAmount) FILTER (WHERE c.ErrorFlagNo = 1 AND c.ErrorType = 'OP'), 0),
           COALESCE(sum(c.ErrorAmount) FILTER (WHERE c.ErrorFlagNo = 1 AND c.ErrorType = 'UP'), 0),
           round(1 - COALESCE(sum(abs(c.ErrorAmount)) FILTER (WHERE c.ErrorFlagNo = 1), 0) / NULLIF(sum(c.PaidAmount), 0), 4),
           round(1 - count(*) FILTER (WHERE c.ErrorFlagNo = 1)::numeric / count(*), 4),
           round(1 - count(*) FILTER (WHERE c.ErrorFlagNo = 1 AND c.ErrorAmount <> 0)::numeric / count(*), 4),
           round(1 - count(*) FILTER (WHERE c.ErrorFlagNo = 1 AND c.ErrorCategoryNo = 3)::numeric / count(*), 4)
      FROM smart.vwCR2_GroupSampleClaim c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
      LEFT JOIN smart.sam_Master_Office o ON o.OfficeNo = s.OfficeNo
     WHERE c.GroupSampleNo = $1 AND c.ReportMonth >= date_trunc('month', $2)::date
       AND c.ReportMonth < (date_trunc('month', $2) + smart.fnCR2_PeriodMonths(smart.fnCR2_Freq($3)) * interval '1 month')::date
     GROUP BY s.SampleNo, s.SampleTitle, s.SampleTypeNo, s.S_PlatformNo, s.SampleGroupNo ORDER BY s.SampleTitle
$$;

-- ---------------------------------------------------------------- seed
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder)
SELECT v.c, v.code, v.title, v.title, v.s
  FROM (VALUES ('CR2201_PAReportType', '1', 'Group total', 1), ('CR2201_PAReportType', '2', 'By sample', 2),
               ('SampleType', '3', 'Correspondence', 3), ('SampleType', '4', 'Encounter', 4)) AS v(c, code, title, s)
 WHERE NOT EXISTS (SELECT 1 FROM smart.sam_System_CodeList l WHERE l.LookUpCategory = v.c AND l.LookupCode = v.code);

INSERT INTO smart.sam_Master_Office (OfficeNo, OfficeName) VALUES (64001, 'H2 East office') ON CONFLICT DO NOTHING;
-- The samples have no sample group of their own, so that the reports by sample group (CR2010) keep to area H's seed.
INSERT INTO smart.sam_Master_Sample (SampleNo, SampleTitle, SampleTypeNo, SampleLevelNo, SampleGroupNo, S_PlatformNo, SampleSize, OfficeNo, Status) VALUES
    (64001, 'H2 PA Encounter North', 4, 1, NULL, 1, 3, 64001, 1),
    (64002, 'H2 PA Encounter South', 4, 1, NULL, 2, 2, 64001, 1),
    (64003, 'H2 E2E Correspondence', 3, 1, NULL, 1, 5, 64001, 1),
    (64004, 'H2 Claims Medical', 1, 1, NULL, 1, 2, 64001, 1),
    (64005, 'H2 Claims Dental', 1, 2, NULL, 2, 2, 64001, 1)
ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_GroupSample (GroupSampleNo, GroupSampleTitle, QualityAreaNo, SampleTypeNo, SampleGroupNo, Status, InactivateView1, InactivateView2) VALUES
    (64001, 'H2 PA Encounter Group', 3, 4, 1, true, false, false),
    (64002, 'H2 E2E Group', 2, 3, 1, true, false, false),
    (64003, 'H2 E2E Group Summary Only', 2, 3, 1, true, true, true),
    (64004, 'H2 Claims Group', 0, 1, 1, true, false, false)
ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_GroupSampleDetail (UniqueNo, GroupSampleNo, SampleNo, Status) VALUES
    (64001, 64001, 64001, true), (64002, 64001, 64002, true), (64003, 64002, 64003, true), (64004, 64003, 64003, true),
    (64005, 64004, 64004, true), (64006, 64004, 64005, true)
ON CONFLICT DO NOTHING;

INSERT INTO smart.sam_Report_ClaimAudit (UniqueClaimNo, SampleNo, ReportMonth, ClaimID, PlatformNo, OfficeNo, PaidAmount, ErrorFlagNo, ErrorType, ErrorAmount,
    ErrorCode, OldErrorCode, ErrorDescription, ErrorCategoryNo, ErrorLevel, RootCause, BusinessOwnerNo) VALUES
    -- PA group: August 3 claims (1 in error, 100 of 2,500 paid), September 1 claim with a coding error.
    (64001, 64001, '2026-08-01', 'P-801', 1, 64001, 1000, 1, 'OP', 100, 'N10', 'O10', 'Wrong rate', 1, 1, 'Rate table', 1),
    (64002, 64001, '2026-08-01', 'P-802', 1, 64001, 1000, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (64003, 64002, '2026-08-01', 'P-803', 2, 64001, 500, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (64004, 64002, '2026-09-01', 'P-901', 2, 64001, 500, 1, NULL, 0, 'N40', 'O40', 'Wrong diagnosis code', 3, 2, 'Coding training', 2),
    -- E2E group: August (before the conversion date) 2 claims, 1 in error; October 3 claims, 1 in error.
    (64011, 64003, '2026-08-01', 'E-801', 1, 64001, 400, 1, 'OP', 40, 'N11', 'O11', 'Wrong rate', 1, 1, 'Rate table', 1),
    (64012, 64003, '2026-08-01', 'E-802', 1, 64001, 600, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (64013, 64003, '2026-10-01', 'E-1001', 2, 64001, 800, 1, 'UP', 80, 'N22', 'O22', 'Keyed wrong amount', 2, 1, 'Manual keying', 1),
    (64014, 64003, '2026-10-01', 'E-1002', 1, 64001, 300, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (64015, 64003, '2026-10-01', 'E-1003', 2, 64001, 300, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    -- Claims group: the third quarter, 4 claims of two samples, 2 in error.
    (64021, 64004, '2026-07-01', 'C-701', 1, 64001, 1000, 1, 'OP', 50, 'N10', 'O10', 'Wrong rate', 1, 1, 'Rate table', 1),
    (64022, 64004, '2026-07-01', 'C-702', 1, 64001, 1000, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (64023, 64005, '2026-08-01', 'C-801', 2, 64001, 500, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (64024, 64005, '2026-09-01', 'C-901', 2, 64001, 500, 1, NULL, 0, 'N40', 'O40', 'Wrong diagnosis code', 3, 2, 'Coding training', 2)
ON CONFLICT DO NOTHING;
-- Their audited claims are claims of the audit store, as H's are.
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, SampleNo, SampleTypeNo, PlatformNo, ReportMonth, PaidAmount, AuditStageNo)
SELECT c.UniqueClaimNo, c.ClaimID, c.SampleNo, s.SampleTypeNo, c.PlatformNo, c.ReportMonth, c.PaidAmount, 9
  FROM smart.sam_Report_ClaimAudit c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo WHERE c.UniqueClaimNo BETWEEN 64000 AND 64999
ON CONFLICT DO NOTHING;

INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (8091, 800, 'PA Group Sample Accuracy', 13, 'CR2201.aspx'),
    (8092, 800, 'E2E Group Sample Accuracy', 14, 'CR2102.aspx'),
    (8093, 800, 'Claims Group Sample Accuracy', 15, 'CR2009.aspx')
ON CONFLICT DO NOTHING;
