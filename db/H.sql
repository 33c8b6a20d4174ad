-- Area H: CR1 and CR2 reports (CR1001 business months, CR2002-CR2015 sample and accuracy reports,
-- CR2103). Seed keys 8000-8999, menu rows 800-899.
SET search_path = smart, public;

-- ---------------------------------------------------------------- shared tables (columns used here)
ALTER TABLE smart.sam_System_CodeList ADD COLUMN IF NOT EXISTS Option1 varchar(100);
CREATE TABLE IF NOT EXISTS smart.sam_Master_Sample (SampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_Sample
    ADD COLUMN IF NOT EXISTS SampleTitle varchar(200), ADD COLUMN IF NOT EXISTS SampleTypeNo int, ADD COLUMN IF NOT EXISTS SampleLevelNo int,
    ADD COLUMN IF NOT EXISTS SampleGroupNo int, ADD COLUMN IF NOT EXISTS S_PlatformNo int, ADD COLUMN IF NOT EXISTS SampleSize int,
    ADD COLUMN IF NOT EXISTS OfficeNo int, ADD COLUMN IF NOT EXISTS Offshore varchar(1) DEFAULT 'D', ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
CREATE TABLE IF NOT EXISTS smart.sam_Master_SampleAccount (UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_SampleAccount ADD COLUMN IF NOT EXISTS SampleNo int, ADD COLUMN IF NOT EXISTS PlatformNo int, ADD COLUMN IF NOT EXISTS ID varchar(50);
CREATE TABLE IF NOT EXISTS smart.sam_Sample_Population (UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Sample_Population ADD COLUMN IF NOT EXISTS SampleNo int, ADD COLUMN IF NOT EXISTS PopMonth date,
    ADD COLUMN IF NOT EXISTS WeekNo int DEFAULT 0, ADD COLUMN IF NOT EXISTS PlatformNo int, ADD COLUMN IF NOT EXISTS StrataNo int DEFAULT 1,
    ADD COLUMN IF NOT EXISTS TotalClaim int DEFAULT 0, ADD COLUMN IF NOT EXISTS TotalPaid numeric(14,2) DEFAULT 0;
CREATE TABLE IF NOT EXISTS smart.sam_Master_Office (OfficeNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_Office ADD COLUMN IF NOT EXISTS OfficeName varchar(100);

-- ---------------------------------------------------------------- this area's tables
-- Audited claims of a sample and what the audit found: one row a claim. ErrorFlagNo 1 = in error,
-- 2 = no error; ErrorAmount is what was paid wrongly (the ErrorType OP over-, UP under-, SC surcharge).
CREATE TABLE IF NOT EXISTS smart.sam_Report_ClaimAudit (
    UniqueClaimNo   serial PRIMARY KEY,
    SampleNo        int NOT NULL,
    ReportMonth     date NOT NULL,
    ClaimID         varchar(30),
    PlatformNo      int,
    OfficeNo        int,
    StrataNo        int DEFAULT 1,
    AdjudicationType int DEFAULT 1,
    ClaimType       int DEFAULT 1,
    Client          varchar(20),
    AuditTypeNo     int DEFAULT 1,
    Outlier         boolean DEFAULT false,
    PaidAmount      numeric(14,2) DEFAULT 0,
    ErrorFlagNo     int NOT NULL DEFAULT 2,
    ErrorType       varchar(2),
    ErrorAmount     numeric(14,2) DEFAULT 0,
    ErrorCode       varchar(20),
    OldErrorCode    varchar(20),
    ErrorDescription varchar(200),
    ErrorCategoryNo int,
    ErrorLevel      int,
    RootCause       varchar(200),
    BusinessOwnerNo int,
    Comments        varchar(500),
    SOP             varchar(200),
    OldRootCause    varchar(200),
    OldBusinessOwnerNo int,
    OldComments     varchar(500),
    OldSOP          varchar(200)
);

-- The top error reasons of a sample's month by platform, figured by SOBI_PG_Top_ErrorReasons_Update.
CREATE TABLE IF NOT EXISTS smart.SOBI_PG_Top_ErrorReasons (
    ReportMonth date, SampleNo int, PlatformNo int, ErrorRank int, ErrorCode varchar(20), ErrorDescription varchar(200),
    Month0 int, Month1 int, Month2 int, DateEntered timestamp DEFAULT localtimestamp
);

-- Business months (CR1001): the dates that close each month's audits.
CREATE TABLE IF NOT EXISTS smart.sam_Master_BusinessMonth (
    BusinessMonthNo serial PRIMARY KEY, BusinessMonth date NOT NULL, FirstDate date, LastDate date,
    OfficeLockDate date, OfficeDueDate date, AccountLockDate date, AccountDueDate date, UserNo int, DateUpdated timestamp
);

-- ---------------------------------------------------------------- helpers
-- A filter value that selects everything: null, empty, "0" (all) or "-1" (header).
CREATE OR REPLACE FUNCTION smart.fnCR2_All(v text) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
    SELECT $1 IS NULL OR btrim($1) IN ('', '0', '-1')
$$;
CREATE OR REPLACE FUNCTION smart.fnCR2_Code(category varchar, code text) RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT LookupTitle FROM smart.sam_System_CodeList WHERE LookUpCategory = $1 AND LookupCode = $2 ORDER BY LookupNo LIMIT 1
$$;
-- The first month of the period (M month, R quarter, Y year) that holds a month, and its last month.
CREATE OR REPLACE FUNCTION smart.fnCR2_PeriodStart(m date, f varchar) RETURNS date LANGUAGE sql IMMUTABLE AS $$
    SELECT date_trunc(CASE $2 WHEN 'R' THEN 'quarter' WHEN 'Y' THEN 'year' ELSE 'month' END, $1)::date
$$;
CREATE OR REPLACE FUNCTION smart.fnCR2_PeriodMonths(f varchar) RETURNS int LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE $1 WHEN 'R' THEN 3 WHEN 'Y' THEN 12 ELSE 1 END
$$;
-- Report period codes (CR2_ReportPeriod 1, 2, 3) as frequencies.
CREATE OR REPLACE FUNCTION smart.fnCR2_Freq(p text) RETURNS varchar LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE btrim(COALESCE($1, '')) WHEN '2' THEN 'R' WHEN '3' THEN 'Y' WHEN 'R' THEN 'R' WHEN 'Y' THEN 'Y' ELSE 'M' END
$$;
CREATE OR REPLACE FUNCTION smart.fnCR2_PeriodText(m date, f varchar) RETURNS varchar LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE $2 WHEN 'R' THEN to_char($1, 'YYYY "Q"Q') WHEN 'Y' THEN to_char($1, 'YYYY') ELSE to_char($1, 'Mon YYYY') END
$$;
-- The two-sided normal quantile of a confidence level (Abramowitz and Stegun 26.2.23).
CREATE OR REPLACE FUNCTION smart.fnCR2_Z(conf numeric) RETURNS float8 LANGUAGE sql IMMUTABLE AS $$
    SELECT t - (2.515517 + 0.802853 * t + 0.010328 * t * t) / (1 + 1.432788 * t + 0.189269 * t * t + 0.001308 * t * t * t)
      FROM (SELECT sqrt(-2 * ln((1 - $1::float8) / 2)) AS t) x
$$;

-- Months and years with audits or populations, for the month and year lists.
CREATE OR REPLACE VIEW smart.vwCR2_ReportMonth AS
    SELECT DISTINCT to_char(m, 'Mon YYYY') AS MonthText, to_char(m, 'YYYY-MM-DD') AS MonthValue
      FROM (SELECT ReportMonth AS m FROM smart.sam_Report_ClaimAudit UNION SELECT PopMonth FROM smart.sam_Sample_Population WHERE PopMonth IS NOT NULL) x;
CREATE OR REPLACE VIEW smart.vwCR2_ReportYear AS
    SELECT DISTINCT extract(year FROM ReportMonth)::int AS ReportYear FROM smart.sam_Report_ClaimAudit;
CREATE OR REPLACE VIEW smart.vwCR1001_Year AS
    SELECT DISTINCT extract(year FROM BusinessMonth)::int AS BusinessYear FROM smart.sam_Master_BusinessMonth;

CREATE OR REPLACE FUNCTION smart.spCR2_ddMonth()
RETURNS TABLE ("MonthText" varchar, "MonthValue" varchar) LANGUAGE sql STABLE AS $$
    SELECT MonthText, MonthValue FROM smart.vwCR2_ReportMonth ORDER BY MonthValue DESC
$$;
CREATE OR REPLACE FUNCTION smart.spCR2010_ddYear()
RETURNS TABLE ("ReportYear" int) LANGUAGE sql STABLE AS $$
    SELECT ReportYear FROM smart.vwCR2_ReportYear ORDER BY ReportYear DESC
$$;

-- ---------------------------------------------------------------- samples
CREATE OR REPLACE FUNCTION smart.spCR2_SearchedSample(SampleTypeNo varchar DEFAULT NULL, SampleLevelNo varchar DEFAULT NULL,
    SampleGroupNo varchar DEFAULT NULL, SearchText varchar DEFAULT NULL)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "SampleType" varchar, "SampleGroup" varchar) LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, s.SampleTitle, smart.fnCR2_Code('SampleType', s.SampleTypeNo::text), smart.fnCR2_Code('SampleGroup', s.SampleGroupNo::text)
      FROM smart.sam_Master_Sample s
     WHERE COALESCE(s.Status, 1) = 1
       AND (smart.fnCR2_All($1) OR s.SampleTypeNo::text = $1)
       AND (smart.fnCR2_All($2) OR s.SampleLevelNo::text = $2)
       AND (smart.fnCR2_All($3) OR s.SampleGroupNo::text = $3)
       AND (COALESCE($4, '') = '' OR s.SampleTitle ILIKE '%' || $4 || '%' OR s.SampleNo::text = $4)
     ORDER BY s.SampleNo
$$;

-- The header of the chosen sample; with no sample chosen, all samples.
CREATE OR REPLACE FUNCTION smart.spCR2_SampleHeader(SampleNo int DEFAULT NULL)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "SampleGroup" varchar) LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, s.SampleTitle, smart.fnCR2_Code('SampleGroup', s.SampleGroupNo::text) FROM smart.sam_Master_Sample s WHERE s.SampleNo = $1
    UNION ALL
    SELECT 0, 'All samples'::varchar, 'All groups'::varchar WHERE COALESCE($1, 0) = 0
$$;

-- CR2004: the sample list and its text export ('G' the file name, 'F' one fixed-width line a sample).
CREATE OR REPLACE FUNCTION smart.spCR2004_SampleList(SampleTypeNo varchar DEFAULT NULL, SampleLevelNo varchar DEFAULT NULL, PlatformNo varchar DEFAULT NULL)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "SampleType" varchar, "SampleLevel" varchar, "Platform" varchar, "SampleSize" int) LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, s.SampleTitle, smart.fnCR2_Code('SampleType', s.SampleTypeNo::text), smart.fnCR2_Code('SampleLevel', s.SampleLevelNo::text),
           smart.fnCR2_Code('Platform', s.S_PlatformNo::text), s.SampleSize
      FROM smart.sam_Master_Sample s
     WHERE COALESCE(s.Status, 1) = 1
       AND (smart.fnCR2_All($1) OR s.SampleTypeNo::text = $1)
       AND (smart.fnCR2_All($2) OR s.SampleLevelNo::text = $2)
       AND (smart.fnCR2_All($3) OR s.S_PlatformNo::text = $3)
     ORDER BY s.SampleNo
$$;
CREATE OR REPLACE FUNCTION smart.spCR2004_FileExport(Transaction varchar, SampleTypeNo varchar DEFAULT NULL, SampleLevelNo varchar DEFAULT NULL, PlatformNo varchar DEFAULT NULL)
RETURNS TABLE ("FileName" varchar) LANGUAGE sql STABLE AS $$
    SELECT ('SampleList_' || to_char(localtimestamp, 'YYYYMMDD') || '.txt')::varchar WHERE $1 = 'G'
    UNION ALL
    SELECT * FROM (
        SELECT (lpad(l."SampleNo"::text, 8, '0') || rpad(COALESCE(l."SampleTitle", ''), 40) || rpad(COALESCE(l."SampleType", ''), 20)
                || rpad(COALESCE(l."SampleLevel", ''), 20) || rpad(COALESCE(l."Platform", ''), 20) || lpad(COALESCE(l."SampleSize", 0)::text, 6, '0'))::varchar
          FROM smart.spCR2004_SampleList($2, $3, $4) l WHERE $1 = 'F' ORDER BY l."SampleNo") f
$$;

-- CR2005: the account IDs of the samples.
CREATE OR REPLACE FUNCTION smart.spCR2005_AccountList()
RETURNS TABLE ("ID" varchar, "Platform" varchar, "SampleNo" int, "SampleTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT a.ID, smart.fnCR2_Code('Platform', a.PlatformNo::text), s.SampleNo, s.SampleTitle
      FROM smart.sam_Master_SampleAccount a JOIN smart.sam_Master_Sample s ON s.SampleNo = a.SampleNo
     ORDER BY a.ID, s.SampleNo
$$;

-- ---------------------------------------------------------------- populations (CR2002, CR2002a, CR2003, CR2003a)
-- CR2002: claims in each week's population of a month, a row a sample.
CREATE OR REPLACE FUNCTION smart.spCR2002_SampleSummary(Month date DEFAULT NULL, SampleTypeNo varchar DEFAULT NULL, SampleLevelNo varchar DEFAULT NULL,
    SampleGroupNo varchar DEFAULT NULL, Active boolean DEFAULT true)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "Week1" int, "Week2" int, "Week3" int, "Week4" int, "Week5" int, "Total" int) LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, s.SampleTitle,
           COALESCE(sum(p.TotalClaim) FILTER (WHERE p.WeekNo = 1), 0)::int, COALESCE(sum(p.TotalClaim) FILTER (WHERE p.WeekNo = 2), 0)::int,
           COALESCE(sum(p.TotalClaim) FILTER (WHERE p.WeekNo = 3), 0)::int, COALESCE(sum(p.TotalClaim) FILTER (WHERE p.WeekNo = 4), 0)::int,
           COALESCE(sum(p.TotalClaim) FILTER (WHERE p.WeekNo = 5), 0)::int, COALESCE(sum(p.TotalClaim), 0)::int
      FROM smart.sam_Master_Sample s
      JOIN smart.sam_Sample_Population p ON p.SampleNo = s.SampleNo AND p.PopMonth = $1
     WHERE (smart.fnCR2_All($2) OR s.SampleTypeNo::text = $2)
       AND (smart.fnCR2_All($3) OR s.SampleLevelNo::text = $3)
       AND (smart.fnCR2_All($4) OR s.SampleGroupNo::text = $4)
       AND (NOT COALESCE($5, false) OR COALESCE(s.Status, 1) = 1)
     GROUP BY s.SampleNo, s.SampleTitle ORDER BY s.SampleNo
$$;

-- CR2002a: the platforms of a sample's population (at most two are shown).
CREATE OR REPLACE FUNCTION smart.spCR2002a_GetPlatformInfo(SampleNo int)
RETURNS TABLE ("Platform1" varchar, "Platform2" varchar, "PlatformCount" int) LANGUAGE sql STABLE AS $$
    WITH p AS (SELECT DISTINCT PlatformNo FROM smart.sam_Sample_Population WHERE SampleNo = $1 AND PlatformNo IS NOT NULL)
    SELECT smart.fnCR2_Code('Platform', (SELECT min(PlatformNo) FROM p)::text),
           smart.fnCR2_Code('Platform', (SELECT min(PlatformNo) FROM p WHERE PlatformNo > (SELECT min(PlatformNo) FROM p))::text),
           (SELECT count(*) FROM p)::int
     WHERE EXISTS (SELECT 1 FROM p)
$$;
CREATE OR REPLACE FUNCTION smart.spCR2002a_GetWeekNo(SampleNo int, Month date, WeekNo int)
RETURNS TABLE ("SampleTitle" varchar, "MonthText" varchar, "WeekRange" varchar) LANGUAGE sql STABLE AS $$
    SELECT s.SampleTitle, to_char($2, 'Mon YYYY')::varchar,
           (to_char($2 + 7 * ($3 - 1), 'MM/DD') || ' - ' || to_char(least($2 + 7 * $3 - 1, ($2 + interval '1 month')::date - 1), 'MM/DD'))::varchar
      FROM smart.sam_Master_Sample s WHERE s.SampleNo = $1
$$;
-- The week's population by strata of the sample's first (PlatformOrder 1) or second platform.
CREATE OR REPLACE FUNCTION smart.spCR2002a_Weekly(SampleNo int, Month date, WeekNo int, PlatformOrder int DEFAULT 1)
RETURNS TABLE ("Strata" varchar, "TotalClaim" int, "TotalPaid" numeric) LANGUAGE sql STABLE AS $$
    WITH pl AS (SELECT PlatformNo, dense_rank() OVER (ORDER BY PlatformNo) AS o
                  FROM (SELECT DISTINCT PlatformNo FROM smart.sam_Sample_Population WHERE SampleNo = $1) d)
    SELECT ('Strata ' || p.StrataNo)::varchar, sum(p.TotalClaim)::int, sum(p.TotalPaid)
      FROM smart.sam_Sample_Population p JOIN pl ON pl.PlatformNo = p.PlatformNo AND pl.o = $4
     WHERE p.SampleNo = $1 AND p.PopMonth = $2 AND p.WeekNo = $3
     GROUP BY p.StrataNo ORDER BY p.StrataNo
$$;

-- CR2003: population lines loaded a week against the lines expected (one a platform and strata).
CREATE OR REPLACE FUNCTION smart.spCR2003_PopulationSummary(Month date DEFAULT NULL, SampleTypeNo varchar DEFAULT NULL, SampleLevelNo varchar DEFAULT NULL,
    SampleGroupNo varchar DEFAULT NULL)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "ExpectedLines" int, "Week1" int, "Week2" int, "Week3" int, "Week4" int, "Week5" int) LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, s.SampleTitle, count(DISTINCT (p.PlatformNo, p.StrataNo))::int,
           count(*) FILTER (WHERE p.WeekNo = 1)::int, count(*) FILTER (WHERE p.WeekNo = 2)::int, count(*) FILTER (WHERE p.WeekNo = 3)::int,
           count(*) FILTER (WHERE p.WeekNo = 4)::int, count(*) FILTER (WHERE p.WeekNo = 5)::int
      FROM smart.sam_Master_Sample s
      JOIN smart.sam_Sample_Population p ON p.SampleNo = s.SampleNo AND p.PopMonth = $1
     WHERE (smart.fnCR2_All($2) OR s.SampleTypeNo::text = $2)
       AND (smart.fnCR2_All($3) OR s.SampleLevelNo::text = $3)
       AND (smart.fnCR2_All($4) OR s.SampleGroupNo::text = $4)
     GROUP BY s.SampleNo, s.SampleTitle ORDER BY s.SampleNo
$$;
CREATE OR REPLACE FUNCTION smart.spCR2003a_WeeklySummary(SampleNo int, Month date, WeekNo int)
RETURNS TABLE ("SampleTitle" varchar, "MonthText" varchar, "WeekNo" int, "TotalClaim" int, "TotalPaid" numeric) LANGUAGE sql STABLE AS $$
    SELECT s.SampleTitle, to_char($2, 'Mon YYYY')::varchar, $3, COALESCE(sum(p.TotalClaim), 0)::int, COALESCE(sum(p.TotalPaid), 0)
      FROM smart.sam_Master_Sample s
      LEFT JOIN smart.sam_Sample_Population p ON p.SampleNo = s.SampleNo AND p.PopMonth = $2 AND p.WeekNo = $3
     WHERE s.SampleNo = $1 GROUP BY s.SampleTitle
$$;
CREATE OR REPLACE FUNCTION smart.spCR2003a_WeeklyPopulation(SampleNo int, Month date, WeekNo int)
RETURNS TABLE ("Platform" varchar, "StrataNo" int, "TotalClaim" int, "TotalPaid" numeric) LANGUAGE sql STABLE AS $$
    SELECT smart.fnCR2_Code('Platform', p.PlatformNo::text), p.StrataNo, p.TotalClaim, p.TotalPaid
      FROM smart.sam_Sample_Population p WHERE p.SampleNo = $1 AND p.PopMonth = $2 AND p.WeekNo = $3
     ORDER BY p.PlatformNo, p.StrataNo
$$;

-- ---------------------------------------------------------------- audited claims
-- Errors found in a month (all samples when none is chosen).
CREATE OR REPLACE FUNCTION smart.spCR2_ErrorDetail(SampleNo int DEFAULT NULL, ReportMonth timestamp DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "SampleTitle" varchar, "ErrorCode" varchar, "ErrorDescription" varchar,
               "ErrorCategory" varchar, "PaidAmount" numeric, "ErrorAmount" numeric) LANGUAGE sql STABLE AS $$
    SELECT c.UniqueClaimNo, c.ClaimID, s.SampleTitle, c.ErrorCode, c.ErrorDescription, smart.fnCR2_Code('CR2_ErrorCategory', c.ErrorCategoryNo::text),
           c.PaidAmount, c.ErrorAmount
      FROM smart.sam_Report_ClaimAudit c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
     WHERE c.ErrorFlagNo = 1 AND (COALESCE($1, 0) = 0 OR c.SampleNo = $1) AND c.ReportMonth = date_trunc('month', $2)::date
     ORDER BY c.ClaimID
$$;

-- CR2006a: every claim audited in the sample's month, errors first.
CREATE OR REPLACE FUNCTION smart.spCR2006a_ErrorDetail(SampleNo int, ReportMonth timestamp)
RETURNS TABLE ("UniqueClaimNo" int, "ErrorFlagNo" int, "ErrorFlag" varchar, "ErrorCode" varchar, "ErrorDescription" varchar, "ErrorCategory" varchar,
               "ErrorLevel" int, "RootCause" varchar, "ErrorAmount" numeric, "BusinessOwner" varchar, "Comments" varchar, "ClaimID" varchar,
               "PaidAmount" numeric, "StrataNo" int) LANGUAGE sql STABLE AS $$
    SELECT c.UniqueClaimNo, c.ErrorFlagNo, smart.fnCR2_Code('CR2_ErrorFlag', c.ErrorFlagNo::text), c.ErrorCode, c.ErrorDescription,
           smart.fnCR2_Code('CR2_ErrorCategory', c.ErrorCategoryNo::text), c.ErrorLevel, c.RootCause, c.ErrorAmount,
           smart.fnCR2_Code('CR2_BusinessOwner', c.BusinessOwnerNo::text), c.Comments, c.ClaimID, c.PaidAmount, c.StrataNo
      FROM smart.sam_Report_ClaimAudit c
     WHERE c.SampleNo = $1 AND c.ReportMonth = date_trunc('month', $2)::date
     ORDER BY c.ErrorFlagNo, c.ClaimID
$$;
CREATE OR REPLACE FUNCTION smart.spCR2006a_StrataDetails(SampleNo int, ReportMonth timestamp)
RETURNS TABLE ("StrataNo" int, "ClaimsAudited" int, "ClaimsInError" int, "ErrorAmount" numeric) LANGUAGE sql STABLE AS $$
    SELECT c.StrataNo, count(*)::int, count(*) FILTER (WHERE c.ErrorFlagNo = 1)::int, sum(c.ErrorAmount)
      FROM smart.sam_Report_ClaimAudit c
     WHERE c.SampleNo = $1 AND c.ReportMonth = date_trunc('month', $2)::date
     GROUP BY c.StrataNo ORDER BY c.StrataNo
$$;

-- Accuracy of a set of audited claims: financial = 1 - error amount / paid, payment = claims without a
-- payment error, processing = claims without any error, coding = claims without a coding error.
-- A claim counts as in error when its error is at the chosen level (0 or null: any level).
CREATE OR REPLACE FUNCTION smart.fnCR2_IsError(c smart.sam_Report_ClaimAudit, ErrorLevel int) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
    SELECT $1.ErrorFlagNo = 1 AND (COALESCE($2, 0) = 0 OR $1.ErrorLevel = $2)
$$;

CREATE TYPE smart.tCR2_Summary AS ("FromMonth" timestamp, "ToMonth" timestamp, "FrequencyID" varchar, "AdjudicationType" varchar, "Period" varchar,
               "ClaimsAudited" int, "ClaimsInError" int, "FinancialAccuracy" numeric, "PaymentAccuracy" numeric,
               "ProcessingAccuracy" numeric, "CodingAccuracy" numeric);
CREATE TYPE smart.tCR2_Detail AS ("Office" varchar, "Platform" varchar, "AdjudicationType" varchar, "ClaimsAudited" int, "ClaimsInError" int,
               "PaidAmount" numeric, "ErrorAmount" numeric, "OverPaid" numeric, "UnderPaid" numeric, "PaymentErrors" int,
               "ProcessingErrors" int, "CodingErrors" int, "FinancialAccuracy" numeric, "PaymentAccuracy" numeric,
               "ProcessingAccuracy" numeric, "CodingAccuracy" numeric);

-- Accuracy by period (frequency M, R or Y) of a sample, optionally within a year and by adjudication type.
CREATE OR REPLACE FUNCTION smart.fnCR2_Summary(SampleNo int, FrequencyID varchar, Year int, ErrorLevel int, ByAdjudication boolean)
RETURNS SETOF smart.tCR2_Summary LANGUAGE sql STABLE AS $$
    WITH c AS (
        SELECT smart.fnCR2_PeriodStart(a.ReportMonth, COALESCE($2, 'M')) AS ps,
               CASE WHEN $5 THEN smart.fnCR2_Code('CR2_AdjudicationType', a.AdjudicationType::text) ELSE 'All' END AS adj,
               smart.fnCR2_IsError(a, $4) AS err, a.*
          FROM smart.sam_Report_ClaimAudit a
         WHERE a.SampleNo = $1 AND ($3 IS NULL OR $3 = 0 OR extract(year FROM a.ReportMonth) = $3))
    SELECT ps::timestamp, (ps + (smart.fnCR2_PeriodMonths(COALESCE($2, 'M')) - 1) * interval '1 month')::timestamp, COALESCE($2, 'M')::varchar, adj::varchar,
           smart.fnCR2_PeriodText(ps, COALESCE($2, 'M')), count(*)::int, count(*) FILTER (WHERE err)::int,
           round(1 - COALESCE(sum(abs(ErrorAmount)) FILTER (WHERE err), 0) / NULLIF(sum(PaidAmount), 0), 4),
           round(1 - count(*) FILTER (WHERE err AND ErrorAmount <> 0)::numeric / count(*), 4),
           round(1 - count(*) FILTER (WHERE err)::numeric / count(*), 4),
           round(1 - count(*) FILTER (WHERE err AND ErrorCategoryNo = 3)::numeric / count(*), 4)
      FROM c GROUP BY ps, adj ORDER BY ps DESC, adj
$$;

-- Accuracy by office, platform and adjudication type of a sample's claims from one month to another.
CREATE OR REPLACE FUNCTION smart.fnCR2_Detail(SampleNo int, FromMonth timestamp, ToMonth timestamp, ErrorLevel int, AdjudicationType varchar)
RETURNS SETOF smart.tCR2_Detail LANGUAGE sql STABLE AS $$
    WITH c AS (
        SELECT o.OfficeName AS office, smart.fnCR2_Code('Platform', a.PlatformNo::text) AS platform,
               smart.fnCR2_Code('CR2_AdjudicationType', a.AdjudicationType::text) AS adj, smart.fnCR2_IsError(a, $4) AS err, a.*
          FROM smart.sam_Report_ClaimAudit a LEFT JOIN smart.sam_Master_Office o ON o.OfficeNo = a.OfficeNo
         WHERE a.SampleNo = $1 AND a.ReportMonth BETWEEN date_trunc('month', $2)::date AND date_trunc('month', $3)::date)
    SELECT office, platform, adj, count(*)::int, count(*) FILTER (WHERE err)::int, sum(PaidAmount),
           COALESCE(sum(ErrorAmount) FILTER (WHERE err), 0), COALESCE(sum(ErrorAmount) FILTER (WHERE err AND ErrorType = 'OP'), 0),
           COALESCE(sum(ErrorAmount) FILTER (WHERE err AND ErrorType = 'UP'), 0),
           count(*) FILTER (WHERE err AND ErrorAmount <> 0)::int, count(*) FILTER (WHERE err)::int, count(*) FILTER (WHERE err AND ErrorCategoryNo = 3)::int,
           round(1 - COALESCE(sum(abs(ErrorAmount)) FILTER (WHERE err), 0) / NULLIF(sum(PaidAmount), 0), 4),
           round(1 - count(*) FILTER (WHERE err AND ErrorAmount <> 0)::numeric / count(*), 4),
           round(1 - count(*) FILTER (WHERE err)::numeric / count(*), 4),
           round(1 - count(*) FILTER (WHERE err AND ErrorCategoryNo = 3)::numeric / count(*), 4)
      FROM c WHERE $5 IS NULL OR adj = $5
     GROUP BY office, platform, adj ORDER BY office, platform, adj
$$;

CREATE OR REPLACE FUNCTION smart.spCR2006b_AccuracySummary(SampleNo int, FrequencyID varchar DEFAULT 'M')
RETURNS SETOF smart.tCR2_Summary LANGUAGE sql STABLE AS $$ SELECT * FROM smart.fnCR2_Summary($1, $2, NULL, 0, false) $$;
CREATE OR REPLACE FUNCTION smart.spCR2006c_AccuracySummary(SampleNo int, FrequencyID varchar DEFAULT 'M', Year int DEFAULT NULL)
RETURNS SETOF smart.tCR2_Summary LANGUAGE sql STABLE AS $$ SELECT * FROM smart.fnCR2_Summary($1, $2, $3, 0, false) $$;
CREATE OR REPLACE FUNCTION smart.spCR2006e_AccuracySummary(SampleNo int, FrequencyID varchar DEFAULT 'M', Year int DEFAULT NULL)
RETURNS SETOF smart.tCR2_Summary LANGUAGE sql STABLE AS $$ SELECT * FROM smart.fnCR2_Summary($1, $2, $3, 0, false) $$;
CREATE OR REPLACE FUNCTION smart.spCR2015_AccuracySummary(SampleNo int, FrequencyID varchar DEFAULT 'M', ErrorLevel int DEFAULT 0)
RETURNS SETOF smart.tCR2_Summary LANGUAGE sql STABLE AS $$ SELECT * FROM smart.fnCR2_Summary($1, $2, NULL, $3, true) $$;

CREATE OR REPLACE FUNCTION smart.spCR2006b_AccuracyDetail(SampleNo int, FromMonth timestamp, ToMonth timestamp)
RETURNS SETOF smart.tCR2_Detail LANGUAGE sql STABLE AS $$ SELECT * FROM smart.fnCR2_Detail($1, $2, $3, 0, NULL) $$;
CREATE OR REPLACE FUNCTION smart.spCR2006c_AccuracyDetail(SampleNo int, FromMonth timestamp, ToMonth timestamp, ErrorLevel int DEFAULT 0)
RETURNS SETOF smart.tCR2_Detail LANGUAGE sql STABLE AS $$ SELECT * FROM smart.fnCR2_Detail($1, $2, $3, $4, NULL) $$;
CREATE OR REPLACE FUNCTION smart.spCR2006e_AccuracyDetail(SampleNo int, FromMonth timestamp, ToMonth timestamp)
RETURNS SETOF smart.tCR2_Detail LANGUAGE sql STABLE AS $$ SELECT * FROM smart.fnCR2_Detail($1, $2, $3, 0, NULL) $$;
-- CR2015: the period that ends with ReportMonth (ReportPeriod M, R or Y) for one adjudication type.
CREATE OR REPLACE FUNCTION smart.spCR2015_AccuracyDetail(SampleNo int, ReportMonth timestamp, ReportPeriod varchar, AdjudicationType varchar, ErrorLevel int DEFAULT 0)
RETURNS SETOF smart.tCR2_Detail LANGUAGE sql STABLE AS $$
    SELECT * FROM smart.fnCR2_Detail($1, $2 - (smart.fnCR2_PeriodMonths($3) - 1) * interval '1 month', $2, $5, $4)
$$;

-- Audits planned (the sample size) and done in a month.
CREATE OR REPLACE FUNCTION smart.spCR2_AuditProgress(SampleNo int, ReportMonth timestamp)
RETURNS TABLE ("Planned" int, "Completed" int) LANGUAGE sql STABLE AS $$
    SELECT s.SampleSize, (SELECT count(*)::int FROM smart.sam_Report_ClaimAudit c WHERE c.SampleNo = s.SampleNo AND c.ReportMonth = date_trunc('month', $2)::date)
      FROM smart.sam_Master_Sample s WHERE s.SampleNo = $1
$$;

-- CR2006f: the top 8 error reasons of a sample's month by platform, with the two months before.
CREATE OR REPLACE FUNCTION smart.SOBI_PG_Top_ErrorReasons_List(ReportMonth timestamp, SampleNo int, PlatformNo int)
RETURNS TABLE ("ErrorRank" int, "ErrorCode" varchar, "ErrorDescription" varchar, "Month0" int, "Month1" int, "Month2" int) LANGUAGE sql STABLE AS $$
    SELECT t.ErrorRank, t.ErrorCode, t.ErrorDescription, t.Month0, t.Month1, t.Month2
      FROM smart.SOBI_PG_Top_ErrorReasons t
     WHERE t.ReportMonth = date_trunc('month', $1)::date AND t.SampleNo = $2 AND t.PlatformNo = $3
     ORDER BY t.ErrorRank
$$;
-- Figures the month's top error reasons again from the audited claims.
CREATE OR REPLACE FUNCTION smart.SOBI_PG_Top_ErrorReasons_Update(ReportMonth timestamp, SampleNo int)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM smart.SOBI_PG_Top_ErrorReasons WHERE ReportMonth = date_trunc('month', $1)::date AND SampleNo = $2;
    INSERT INTO smart.SOBI_PG_Top_ErrorReasons (ReportMonth, SampleNo, PlatformNo, ErrorRank, ErrorCode, ErrorDescription, Month0, Month1, Month2)
    SELECT m, $2, PlatformNo, r, ErrorCode, ErrorDescription, n0, n1, n2 FROM (
        SELECT date_trunc('month', $1)::date AS m, c.PlatformNo, c.ErrorCode, max(c.ErrorDescription) AS ErrorDescription,
               count(*) FILTER (WHERE c.ReportMonth = date_trunc('month', $1)::date)::int AS n0,
               count(*) FILTER (WHERE c.ReportMonth = (date_trunc('month', $1) - interval '1 month')::date)::int AS n1,
               count(*) FILTER (WHERE c.ReportMonth = (date_trunc('month', $1) - interval '2 month')::date)::int AS n2,
               row_number() OVER (PARTITION BY c.PlatformNo ORDER BY count(*) FILTER (WHERE c.ReportMonth = date_trunc('month', $1)::date) DESC, c.ErrorCode)::int AS r
          FROM smart.sam_Report_ClaimAudit c
         WHERE c.SampleNo = $2 AND c.ErrorFlagNo = 1
           AND c.ReportMonth BETWEEN (date_trunc('month', $1) - interval '2 month')::date AND date_trunc('month', $1)::date
         GROUP BY c.PlatformNo, c.ErrorCode
        HAVING count(*) FILTER (WHERE c.ReportMonth = date_trunc('month', $1)::date) > 0) x
     WHERE r <= 8;
$$;

-- CR2014: accuracy of every sample by month.
CREATE OR REPLACE FUNCTION smart.spCR2014_PGAccuracy()
RETURNS TABLE ("SampleTitle" varchar, "MonthText" varchar, "ClaimsAudited" int, "ClaimsInError" int, "FinancialAccuracy" numeric, "ProcessingAccuracy" numeric)
LANGUAGE sql STABLE AS $$
    SELECT s.SampleTitle, to_char(c.ReportMonth, 'Mon YYYY')::varchar, count(*)::int, count(*) FILTER (WHERE c.ErrorFlagNo = 1)::int,
           round(1 - COALESCE(sum(abs(c.ErrorAmount)) FILTER (WHERE c.ErrorFlagNo = 1), 0) / NULLIF(sum(c.PaidAmount), 0), 4),
           round(1 - count(*) FILTER (WHERE c.ErrorFlagNo = 1)::numeric / count(*), 4)
      FROM smart.sam_Report_ClaimAudit c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
     GROUP BY s.SampleNo, s.SampleTitle, c.ReportMonth ORDER BY s.SampleNo, c.ReportMonth DESC
$$;

-- ---------------------------------------------------------------- CR2008 error trending
-- The tabs of a sample type: 0 error trending, 1 comments, 2 SOP (type 4 has no SOP tab).
CREATE OR REPLACE FUNCTION smart.spCR2008_ReportType(Condition1 varchar)
RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql STABLE AS $$
    SELECT v.n::varchar, v.v::varchar FROM (VALUES ('Error Trending', '0', 1), ('Comments', '1', 2), ('SOP', '2', 3)) v(n, v, o)
     WHERE v.v <> '2' OR $1 <> '4' ORDER BY v.o
$$;
CREATE TYPE smart.tCR2008_Claim AS ("UniqueClaimNo" int, "ClaimID" varchar, "Outlier" boolean, "StrataNo" int, "MonthText" varchar, "ErrorCode" varchar,
    "ErrorDescription" varchar, "ErrorAmount" numeric, "PaidAmount" numeric, "Comments" varchar, "SOP" varchar, "ReturnRowCount" int, "ReturnMessage" varchar);
-- Claims in error that match the search (Tab T: all, C: with comments, S: with an SOP), at most 5000;
-- ReturnRowCount and ReturnMessage ride on every row.
CREATE OR REPLACE FUNCTION smart.fnCR2008_Claims(SampleTypeNo varchar, SampleGroupNo varchar, SampleLevelNo varchar, PlatformNo varchar, OfficeNo varchar,
    AdjudicationType varchar, ClaimType varchar, Outlier boolean, NonOutlier boolean, FINNo boolean, FromMonth timestamp, ToMonth timestamp,
    ErrorCode varchar, ErrorFlag varchar, ErrorLevel varchar, ErrorCategory varchar, BusinessOwner varchar, Tab varchar)
RETURNS SETOF smart.tCR2008_Claim LANGUAGE sql STABLE AS $$
    WITH m AS (
        SELECT c.*, s.SampleTitle FROM smart.sam_Report_ClaimAudit c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
         WHERE (smart.fnCR2_All($1) OR s.SampleTypeNo::text = $1) AND (smart.fnCR2_All($2) OR s.SampleGroupNo::text = $2)
           AND (smart.fnCR2_All($3) OR s.SampleLevelNo::text = $3) AND (smart.fnCR2_All($4) OR c.PlatformNo::text = $4)
           AND (smart.fnCR2_All($5) OR c.OfficeNo::text = $5) AND (smart.fnCR2_All($6) OR c.AdjudicationType::text = $6)
           AND (smart.fnCR2_All($7) OR c.ClaimType::text = $7)
           AND ((COALESCE($8, true) AND c.Outlier) OR (COALESCE($9, true) AND NOT c.Outlier))
           AND (NOT COALESCE($10, false) OR c.ErrorAmount <> 0)
           AND ($11 IS NULL OR c.ReportMonth >= date_trunc('month', $11)::date) AND ($12 IS NULL OR c.ReportMonth <= date_trunc('month', $12)::date)
           AND (COALESCE(btrim($13), '') = '' OR c.ErrorCode ILIKE btrim($13) || '%')
           AND (CASE WHEN smart.fnCR2_All($14) THEN c.ErrorFlagNo = 1 ELSE c.ErrorFlagNo::text = $14 END)
           AND (smart.fnCR2_All($15) OR c.ErrorLevel::text = $15) AND (smart.fnCR2_All($16) OR c.ErrorCategoryNo::text = $16)
           AND (smart.fnCR2_All($17) OR c.BusinessOwnerNo::text = $17)
           AND ($18 = 'T' OR ($18 = 'C' AND COALESCE(c.Comments, '') <> '') OR ($18 = 'S' AND COALESCE(c.SOP, '') <> ''))
         ORDER BY c.ReportMonth, c.ClaimID LIMIT 5000)
    SELECT m.UniqueClaimNo, m.ClaimID, m.Outlier, m.StrataNo, to_char(m.ReportMonth, 'Mon YYYY')::varchar, m.ErrorCode, m.ErrorDescription,
           m.ErrorAmount, m.PaidAmount, m.Comments, m.SOP, (SELECT count(*)::int FROM m),
           ('Error trending ' || COALESCE(to_char($11, 'Mon YYYY'), '') || ' to ' || COALESCE(to_char($12, 'Mon YYYY'), ''))::varchar
      FROM m
$$;
CREATE OR REPLACE FUNCTION smart.spCR2008_ErrorTrending(SampleTypeNo varchar DEFAULT NULL, SampleGroupNo varchar DEFAULT NULL, SampleLevelNo varchar DEFAULT NULL,
    PlatformNo varchar DEFAULT NULL, OfficeNo varchar DEFAULT NULL, AdjudicationType varchar DEFAULT NULL, ClaimType varchar DEFAULT NULL,
    Outlier boolean DEFAULT true, NonOutlier boolean DEFAULT true, FINNo boolean DEFAULT false, FromMonth timestamp DEFAULT NULL, ToMonth timestamp DEFAULT NULL,
    ErrorCode varchar DEFAULT NULL, ErrorFlag varchar DEFAULT NULL, ErrorLevel varchar DEFAULT NULL, ErrorCategory varchar DEFAULT NULL, BusinessOwner varchar DEFAULT NULL)
RETURNS SETOF smart.tCR2008_Claim LANGUAGE sql STABLE AS $$ SELECT * FROM smart.fnCR2008_Claims($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, 'T') $$;
CREATE OR REPLACE FUNCTION smart.spCR2008_ErrorTrending_Comments(SampleTypeNo varchar DEFAULT NULL, SampleGroupNo varchar DEFAULT NULL, SampleLevelNo varchar DEFAULT NULL,
    PlatformNo varchar DEFAULT NULL, OfficeNo varchar DEFAULT NULL, AdjudicationType varchar DEFAULT NULL, ClaimType varchar DEFAULT NULL,
    Outlier boolean DEFAULT true, NonOutlier boolean DEFAULT true, FINNo boolean DEFAULT false, FromMonth timestamp DEFAULT NULL, ToMonth timestamp DEFAULT NULL,
    ErrorCode varchar DEFAULT NULL, ErrorFlag varchar DEFAULT NULL, ErrorLevel varchar DEFAULT NULL, ErrorCategory varchar DEFAULT NULL, BusinessOwner varchar DEFAULT NULL)
RETURNS SETOF smart.tCR2008_Claim LANGUAGE sql STABLE AS $$
    SELECT * FROM smart.fnCR2008_Claims($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, 'C')
$$;
CREATE OR REPLACE FUNCTION smart.spCR2008_ErrorTrending_SOP(SampleTypeNo varchar DEFAULT NULL, SampleGroupNo varchar DEFAULT NULL, SampleLevelNo varchar DEFAULT NULL,
    PlatformNo varchar DEFAULT NULL, OfficeNo varchar DEFAULT NULL, AdjudicationType varchar DEFAULT NULL, ClaimType varchar DEFAULT NULL,
    Outlier boolean DEFAULT true, NonOutlier boolean DEFAULT true, FINNo boolean DEFAULT false, FromMonth timestamp DEFAULT NULL, ToMonth timestamp DEFAULT NULL,
    ErrorCode varchar DEFAULT NULL, ErrorFlag varchar DEFAULT NULL, ErrorLevel varchar DEFAULT NULL, ErrorCategory varchar DEFAULT NULL, BusinessOwner varchar DEFAULT NULL)
RETURNS SETOF smart.tCR2008_Claim LANGUAGE sql STABLE AS $$
    SELECT * FROM smart.fnCR2008_Claims($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, 'S')
$$;

-- ---------------------------------------------------------------- CR2010 overall accuracy
CREATE OR REPLACE FUNCTION smart.spCR2010_Platform()
RETURNS TABLE ("LookupTitle" varchar, "LookupCode" varchar) LANGUAGE sql STABLE AS $$
    SELECT '-- ALL --'::varchar, '0'::varchar
    UNION ALL
    SELECT * FROM (SELECT LookupTitle, LookupCode FROM smart.sam_System_CodeList WHERE LookUpCategory = 'Platform' AND Status = 1 ORDER BY SortOrder) p
$$;
CREATE OR REPLACE FUNCTION smart.fnCR2010_Claims(SampleGroupNo varchar, PlatformNo varchar)
RETURNS SETOF smart.sam_Report_ClaimAudit LANGUAGE sql STABLE AS $$
    SELECT c.* FROM smart.sam_Report_ClaimAudit c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
     WHERE (smart.fnCR2_All($1) OR s.SampleGroupNo::text = $1) AND (smart.fnCR2_All($2) OR c.PlatformNo::text = $2)
$$;
CREATE OR REPLACE FUNCTION smart.spCR2010_OverallAccuracy(Year int DEFAULT NULL, SampleGroupNo varchar DEFAULT NULL, PlatformNo varchar DEFAULT NULL, ReportPeriod varchar DEFAULT '1')
RETURNS TABLE ("FromMonth" timestamp, "Period" varchar, "ClaimsAudited" int, "ClaimsInError" int, "FinancialAccuracy" numeric, "ProcessingAccuracy" numeric)
LANGUAGE sql STABLE AS $$
    SELECT ps::timestamp, smart.fnCR2_PeriodText(ps, smart.fnCR2_Freq($4)), count(*)::int, count(*) FILTER (WHERE ErrorFlagNo = 1)::int,
           round(1 - COALESCE(sum(abs(ErrorAmount)) FILTER (WHERE ErrorFlagNo = 1), 0) / NULLIF(sum(PaidAmount), 0), 4),
           round(1 - count(*) FILTER (WHERE ErrorFlagNo = 1)::numeric / count(*), 4)
      FROM (SELECT smart.fnCR2_PeriodStart(c.ReportMonth, smart.fnCR2_Freq($4)) AS ps, c.* FROM smart.fnCR2010_Claims($2, $3) c
             WHERE $1 IS NULL OR extract(year FROM c.ReportMonth) = $1) x
     GROUP BY ps ORDER BY ps
$$;
CREATE OR REPLACE FUNCTION smart.spCR2010_AccuracyDetail(FromMonth timestamp, ReportPeriod varchar DEFAULT '1', SampleGroupNo varchar DEFAULT NULL, PlatformNo varchar DEFAULT NULL)
RETURNS TABLE ("Office" varchar, "ClaimsAudited" int, "ClaimsInError" int, "FinancialAccuracy" numeric, "ProcessingAccuracy" numeric)
LANGUAGE sql STABLE AS $$
    SELECT COALESCE(o.OfficeName, '(none)')::varchar, count(*)::int, count(*) FILTER (WHERE c.ErrorFlagNo = 1)::int,
           round(1 - COALESCE(sum(abs(c.ErrorAmount)) FILTER (WHERE c.ErrorFlagNo = 1), 0) / NULLIF(sum(c.PaidAmount), 0), 4),
           round(1 - count(*) FILTER (WHERE c.ErrorFlagNo = 1)::numeric / count(*), 4)
      FROM smart.fnCR2010_Claims($3, $4) c LEFT JOIN smart.sam_Master_Office o ON o.OfficeNo = c.OfficeNo
     WHERE c.ReportMonth >= date_trunc('month', $1)::date
       AND c.ReportMonth < (date_trunc('month', $1) + smart.fnCR2_PeriodMonths(smart.fnCR2_Freq($2)) * interval '1 month')::date
     GROUP BY o.OfficeName ORDER BY o.OfficeName
$$;
-- Claims in error of a month grouped by category, error code or root cause.
CREATE OR REPLACE FUNCTION smart.fnCR2010_ErrorGroups(ReportMonth timestamp, SampleGroupNo varchar, PlatformNo varchar, By varchar)
RETURNS TABLE ("GroupTitle" varchar, "ClaimsInError" int, "ErrorAmount" numeric, "ShareOfErrors" numeric) LANGUAGE sql STABLE AS $$
    SELECT g::varchar, count(*)::int, sum(ErrorAmount), round(count(*)::numeric / sum(count(*)) OVER (), 4)
      FROM (SELECT CASE $4 WHEN 'Category' THEN smart.fnCR2_Code('CR2_ErrorCategory', c.ErrorCategoryNo::text)
                           WHEN 'Code' THEN c.ErrorCode || ' ' || COALESCE(c.ErrorDescription, '') ELSE c.RootCause END AS g, c.ErrorAmount
              FROM smart.fnCR2010_Claims($2, $3) c WHERE c.ErrorFlagNo = 1 AND c.ReportMonth = date_trunc('month', $1)::date) x
     GROUP BY g ORDER BY count(*) DESC, g
$$;
CREATE OR REPLACE FUNCTION smart.spCR2010_ErrorCategory(ReportMonth timestamp, SampleGroupNo varchar DEFAULT NULL, PlatformNo varchar DEFAULT NULL)
RETURNS TABLE ("GroupTitle" varchar, "ClaimsInError" int, "ErrorAmount" numeric, "ShareOfErrors" numeric) LANGUAGE sql STABLE AS $$
    SELECT * FROM smart.fnCR2010_ErrorGroups($1, $2, $3, 'Category') $$;
CREATE OR REPLACE FUNCTION smart.spCR2010_ErrorCode(ReportMonth timestamp, SampleGroupNo varchar DEFAULT NULL, PlatformNo varchar DEFAULT NULL)
RETURNS TABLE ("GroupTitle" varchar, "ClaimsInError" int, "ErrorAmount" numeric, "ShareOfErrors" numeric) LANGUAGE sql STABLE AS $$
    SELECT * FROM smart.fnCR2010_ErrorGroups($1, $2, $3, 'Code') $$;
CREATE OR REPLACE FUNCTION smart.spCR2010_RootCause(ReportMonth timestamp, SampleGroupNo varchar DEFAULT NULL, PlatformNo varchar DEFAULT NULL)
RETURNS TABLE ("GroupTitle" varchar, "ClaimsInError" int, "ErrorAmount" numeric, "ShareOfErrors" numeric) LANGUAGE sql STABLE AS $$
    SELECT * FROM smart.fnCR2010_ErrorGroups($1, $2, $3, 'Root') $$;

-- ---------------------------------------------------------------- CR2012 client audit (CAC) reporting
CREATE OR REPLACE FUNCTION smart.spCR2012_Client()
RETURNS TABLE ("Client" varchar, "ClientName" varchar) LANGUAGE sql STABLE AS $$
    SELECT LookupCode, LookupTitle FROM smart.sam_System_CodeList WHERE LookUpCategory = 'CR2012_Client' AND Status = 1 ORDER BY SortOrder, LookupTitle
$$;
CREATE OR REPLACE FUNCTION smart.spCR2012_SampleGroup(Client varchar DEFAULT NULL)
RETURNS TABLE ("LookupTitle" varchar, "LookupCode" varchar) LANGUAGE sql STABLE AS $$
    SELECT l.LookupTitle, l.LookupCode FROM smart.sam_System_CodeList l
     WHERE l.LookUpCategory = 'SampleGroup' AND l.Status = 1
       AND EXISTS (SELECT 1 FROM smart.sam_Report_ClaimAudit c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
                    WHERE c.Client = $1 AND s.SampleGroupNo::text = l.LookupCode)
     ORDER BY l.SortOrder
$$;
CREATE OR REPLACE FUNCTION smart.spCR2012_AuditType()
RETURNS TABLE ("LookupTitle" varchar, "LookupCode" varchar) LANGUAGE sql STABLE AS $$
    SELECT LookupTitle, LookupCode FROM smart.sam_System_CodeList WHERE LookUpCategory = 'CR2_AuditType' AND Status = 1 ORDER BY SortOrder
$$;
-- Tabs: 0 overpayment, 1 underpayment, and 2 surcharge for the medical group.
CREATE OR REPLACE FUNCTION smart.spCR2012_MenuTab(SampleGroupNo varchar DEFAULT NULL)
RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql STABLE AS $$
    SELECT v.n::varchar, v.v::varchar FROM (VALUES ('Overpayment', '0'), ('Underpayment', '1'), ('Surcharge', '2')) v(n, v)
     WHERE v.v <> '2' OR $1 = '1' ORDER BY v.v
$$;
CREATE OR REPLACE FUNCTION smart.fnCR2012_Claims(Client varchar, SampleGroupNo varchar, AuditTypeNo varchar, Year int)
RETURNS SETOF smart.sam_Report_ClaimAudit LANGUAGE sql STABLE AS $$
    SELECT c.* FROM smart.sam_Report_ClaimAudit c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
     WHERE c.Client = $1 AND s.SampleGroupNo::text = $2 AND c.AuditTypeNo::text = $3 AND extract(year FROM c.ReportMonth) = $4
$$;
CREATE OR REPLACE FUNCTION smart.spCR2012_HeaderInformation(Client varchar, SampleGroupNo varchar, AuditTypeNo varchar, Year int)
RETURNS TABLE ("ClientName" varchar, "ClaimsAudited" int, "TotalPaid" numeric, "OverPaid" numeric, "UnderPaid" numeric, "Surcharge" numeric) LANGUAGE sql STABLE AS $$
    SELECT smart.fnCR2_Code('CR2012_Client', $1), count(*)::int, COALESCE(sum(c.PaidAmount), 0),
           COALESCE(sum(c.ErrorAmount) FILTER (WHERE c.ErrorFlagNo = 1 AND c.ErrorType = 'OP'), 0),
           COALESCE(sum(c.ErrorAmount) FILTER (WHERE c.ErrorFlagNo = 1 AND c.ErrorType = 'UP'), 0),
           COALESCE(sum(c.ErrorAmount) FILTER (WHERE c.ErrorFlagNo = 1 AND c.ErrorType = 'SC'), 0)
      FROM smart.fnCR2012_Claims($1, $2, $3, $4) c
$$;
CREATE OR REPLACE FUNCTION smart.spCR2012_AuditProgress(Client varchar, SampleGroupNo varchar, AuditTypeNo varchar, Year int)
RETURNS TABLE ("Planned" int, "Completed" int) LANGUAGE sql STABLE AS $$
    SELECT (SELECT COALESCE(sum(s.SampleSize), 0)::int FROM smart.sam_Master_Sample s
             WHERE s.SampleNo IN (SELECT c.SampleNo FROM smart.fnCR2012_Claims($1, $2, $3, $4) c)), (SELECT count(*)::int FROM smart.fnCR2012_Claims($1, $2, $3, $4))
$$;
CREATE OR REPLACE FUNCTION smart.spCR2012_ReportsTab(Client varchar, SampleGroupNo varchar, AuditTypeNo varchar, Year int, ReportTypeNo int DEFAULT 0)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "MonthText" varchar, "ErrorCode" varchar, "ErrorDescription" varchar, "PaidAmount" numeric, "ErrorAmount" numeric)
LANGUAGE sql STABLE AS $$
    SELECT c.UniqueClaimNo, c.ClaimID, to_char(c.ReportMonth, 'Mon YYYY')::varchar, c.ErrorCode, c.ErrorDescription, c.PaidAmount, c.ErrorAmount
      FROM smart.fnCR2012_Claims($1, $2, $3, $4) c
     WHERE c.ErrorFlagNo = 1 AND c.ErrorType = (ARRAY['OP', 'UP', 'SC'])[COALESCE($5, 0) + 1]
     ORDER BY c.ReportMonth, c.ClaimID
$$;

-- ---------------------------------------------------------------- CR2103 sample accuracy with confidence bounds
CREATE OR REPLACE FUNCTION smart.spCR2103_ddYear(SampleNo int DEFAULT NULL)
RETURNS TABLE ("ReportYear" int) LANGUAGE sql STABLE AS $$
    SELECT DISTINCT extract(year FROM c.ReportMonth)::int FROM smart.sam_Report_ClaimAudit c WHERE c.SampleNo = $1 ORDER BY 1 DESC
$$;
CREATE OR REPLACE FUNCTION smart.spCR2103_MenuTab(SampleNo int DEFAULT NULL)
RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql STABLE AS $$
    SELECT v.n::varchar, v.v::varchar FROM (VALUES ('Accuracy Summary', '0'), ('Claim Summary', '1'), ('Error Details', '2')) v(n, v) ORDER BY v.v
$$;
-- Accuracy (claims without error) of each period with its bounds at the confidence level.
CREATE OR REPLACE FUNCTION smart.fnCR2103_Accuracy(n bigint, e bigint, conf numeric, OUT acc numeric, OUT lo numeric, OUT hi numeric) LANGUAGE sql IMMUTABLE AS $$
    SELECT round(1 - $2::numeric / $1, 4),
           round(greatest(0, (1 - $2::numeric / $1) - smart.fnCR2_Z($3)::numeric * sqrt((1 - $2::numeric / $1) * ($2::numeric / $1) / $1)), 4),
           round(least(1, (1 - $2::numeric / $1) + smart.fnCR2_Z($3)::numeric * sqrt((1 - $2::numeric / $1) * ($2::numeric / $1) / $1)), 4)
$$;
CREATE OR REPLACE FUNCTION smart.spCR2103_AccuracySummary(SampleNo int, ReportPeriod varchar DEFAULT '1', Year int DEFAULT NULL, ConfidenceLevel numeric DEFAULT 0.95)
RETURNS TABLE ("FromMonth" timestamp, "Period" varchar, "ClaimsAudited" int, "ClaimsInError" int, "Accuracy" numeric, "LowerBound" numeric, "UpperBound" numeric)
LANGUAGE sql STABLE AS $$
    SELECT ps::timestamp, smart.fnCR2_PeriodText(ps, smart.fnCR2_Freq($2)), n::int, e::int, (a).acc, (a).lo, (a).hi
      FROM (SELECT ps, count(*) AS n, count(*) FILTER (WHERE ErrorFlagNo = 1) AS e,
                   smart.fnCR2103_Accuracy(count(*), count(*) FILTER (WHERE ErrorFlagNo = 1), $4) AS a
              FROM (SELECT smart.fnCR2_PeriodStart(c.ReportMonth, smart.fnCR2_Freq($2)) AS ps, c.* FROM smart.sam_Report_ClaimAudit c
                     WHERE c.SampleNo = $1 AND ($3 IS NULL OR extract(year FROM c.ReportMonth) = $3)) x
             GROUP BY ps) y
     ORDER BY ps
$$;
CREATE OR REPLACE FUNCTION smart.spCR2103_AccuracySummaryDetail(SampleNo int, FromMonth timestamp, ReportPeriod varchar DEFAULT '1', ConfidenceLevel numeric DEFAULT 0.95)
RETURNS TABLE ("Platform" varchar, "ClaimsAudited" int, "ClaimsInError" int, "Accuracy" numeric, "LowerBound" numeric, "UpperBound" numeric)
LANGUAGE sql STABLE AS $$
    SELECT smart.fnCR2_Code('Platform', p::text), n::int, e::int, (a).acc, (a).lo, (a).hi
      FROM (SELECT c.PlatformNo AS p, count(*) AS n, count(*) FILTER (WHERE c.ErrorFlagNo = 1) AS e,
                   smart.fnCR2103_Accuracy(count(*), count(*) FILTER (WHERE c.ErrorFlagNo = 1), $4) AS a
              FROM smart.sam_Report_ClaimAudit c
             WHERE c.SampleNo = $1 AND c.ReportMonth >= date_trunc('month', $2)::date
               AND c.ReportMonth < (date_trunc('month', $2) + smart.fnCR2_PeriodMonths(smart.fnCR2_Freq($3)) * interval '1 month')::date
             GROUP BY c.PlatformNo) y
     ORDER BY p
$$;
CREATE OR REPLACE FUNCTION smart.spCR2103_AccuracyByStrata(SampleNo int, ReportPeriod varchar DEFAULT '1', Year int DEFAULT NULL)
RETURNS TABLE ("StrataNo" int, "ClaimsAudited" int, "ClaimsInError" int, "ErrorAmount" numeric) LANGUAGE sql STABLE AS $$
    SELECT c.StrataNo, count(*)::int, count(*) FILTER (WHERE c.ErrorFlagNo = 1)::int, sum(c.ErrorAmount)
      FROM smart.sam_Report_ClaimAudit c WHERE c.SampleNo = $1 AND ($3 IS NULL OR extract(year FROM c.ReportMonth) = $3)
     GROUP BY c.StrataNo ORDER BY c.StrataNo
$$;
CREATE OR REPLACE FUNCTION smart.spCR2103_ClaimSummary(SampleNo int, Year int DEFAULT NULL)
RETURNS TABLE ("ReportMonth" timestamp, "MonthText" varchar, "ClaimsAudited" int, "ClaimsInError" int) LANGUAGE sql STABLE AS $$
    SELECT c.ReportMonth::timestamp, to_char(c.ReportMonth, 'Mon YYYY')::varchar, count(*)::int, count(*) FILTER (WHERE c.ErrorFlagNo = 1)::int
      FROM smart.sam_Report_ClaimAudit c WHERE c.SampleNo = $1 AND ($2 IS NULL OR extract(year FROM c.ReportMonth) = $2)
     GROUP BY c.ReportMonth ORDER BY c.ReportMonth
$$;
-- Errors of the month; error codes, root causes, owners, comments and SOPs in the layout before the
-- conversion (Old) and after it (New).
CREATE OR REPLACE FUNCTION smart.spCR2103_ErrorDetails(SampleNo int, ToMonth timestamp)
RETURNS TABLE ("ClaimID" varchar, "OldErrorCode" varchar, "NewErrorCode" varchar, "ErrorDescription" varchar, "ErrorCategory" varchar,
               "PaidAmount" numeric, "OldRootCause" varchar, "OldBusinessOwner" varchar, "NewRootCause" varchar, "NewBusinessOwner" varchar,
               "ErrorAmount" numeric, "StrataNo" int, "Platform" varchar, "Office" varchar, "AdjudicationType" varchar, "ClaimType" varchar,
               "OldComments" varchar, "OldSOP" varchar, "NewComments" varchar, "NewSOP" varchar, "ReportMonth" varchar) LANGUAGE sql STABLE AS $$
    SELECT c.ClaimID, COALESCE(c.OldErrorCode, c.ErrorCode), c.ErrorCode, c.ErrorDescription, smart.fnCR2_Code('CR2_ErrorCategory', c.ErrorCategoryNo::text),
           c.PaidAmount, c.OldRootCause, smart.fnCR2_Code('CR2_BusinessOwner', c.OldBusinessOwnerNo::text), c.RootCause,
           smart.fnCR2_Code('CR2_BusinessOwner', c.BusinessOwnerNo::text), c.ErrorAmount, c.StrataNo, smart.fnCR2_Code('Platform', c.PlatformNo::text),
           o.OfficeName, smart.fnCR2_Code('CR2_AdjudicationType', c.AdjudicationType::text), smart.fnCR2_Code('CR2_ClaimType', c.ClaimType::text),
           c.OldComments, c.OldSOP, c.Comments, c.SOP, to_char(c.ReportMonth, 'Mon YYYY')::varchar
      FROM smart.sam_Report_ClaimAudit c LEFT JOIN smart.sam_Master_Office o ON o.OfficeNo = c.OfficeNo
     WHERE c.SampleNo = $1 AND c.ErrorFlagNo = 1 AND c.ReportMonth = date_trunc('month', $2)::date
     ORDER BY c.ClaimID
$$;

-- ---------------------------------------------------------------- CR1001 business months
CREATE OR REPLACE FUNCTION smart.spCR1001_BusinessMonth_List(Year int DEFAULT NULL)
RETURNS TABLE ("BusinessMonthNo" int, "MonthText" varchar, "FirstDate" timestamp, "LastDate" timestamp, "OfficeLockDate" timestamp,
               "OfficeDueDate" timestamp, "AccountLockDate" timestamp, "AccountDueDate" timestamp) LANGUAGE sql STABLE AS $$
    SELECT b.BusinessMonthNo, to_char(b.BusinessMonth, 'Mon YYYY')::varchar, b.FirstDate, b.LastDate, b.OfficeLockDate, b.OfficeDueDate,
           b.AccountLockDate, b.AccountDueDate
      FROM smart.sam_Master_BusinessMonth b
     WHERE $1 IS NULL OR extract(year FROM b.BusinessMonth) = $1
     ORDER BY b.BusinessMonth
$$;
CREATE OR REPLACE FUNCTION smart.spCR1001_BusinessMonth_Update(BusinessMonthNo int, FirstDate date DEFAULT NULL, LastDate date DEFAULT NULL,
    OfficeLockDate date DEFAULT NULL, OfficeDueDate date DEFAULT NULL, AccountLockDate date DEFAULT NULL, AccountDueDate date DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_BusinessMonth SET FirstDate = $2, LastDate = $3, OfficeLockDate = $4, OfficeDueDate = $5,
           AccountLockDate = $6, AccountDueDate = $7, UserNo = $8, DateUpdated = localtimestamp
     WHERE sam_Master_BusinessMonth.BusinessMonthNo = $1
$$;

-- ---------------------------------------------------------------- seed
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder)
SELECT v.c, v.code, v.title, v.title, v.s
  FROM (VALUES
    ('SampleType', '1', 'Claim', 1), ('SampleType', '4', 'Encounter', 4), ('SampleType', '5', 'Provider', 5),
    ('SampleLevel', '1', 'Medical', 1), ('SampleLevel', '2', 'Dental', 2),
    ('SampleGroup', '1', 'Medical', 1), ('SampleGroup', '2', 'Dental', 2), ('SampleGroup', '3', 'Offshore', 3),
    ('Platform', '1', 'ProClaim', 1), ('Platform', '2', 'Power MHS', 2),
    ('CR2_Frequency', 'M', 'Monthly', 1), ('CR2_Frequency', 'R', 'Quarterly', 2), ('CR2_Frequency', 'Y', 'Yearly', 3),
    ('CR2_ErrorLevel', '0', 'All levels', 0), ('CR2_ErrorLevel', '1', 'Level 1', 1), ('CR2_ErrorLevel', '2', 'Level 2', 2),
    ('CR2_ReportPeriod', '1', 'Monthly', 1), ('CR2_ReportPeriod', '2', 'Quarterly', 2), ('CR2_ReportPeriod', '3', 'Yearly', 3),
    ('CR2_AdjudicationType', '1', 'Manual', 1), ('CR2_AdjudicationType', '2', 'Auto', 2),
    ('CR2_ClaimType', '1', 'Professional', 1), ('CR2_ClaimType', '2', 'Institutional', 2),
    ('CR2_ErrorFlag', '1', 'Error', 1), ('CR2_ErrorFlag', '2', 'No error', 2),
    ('CR2_ErrorCategory', '1', 'Payment', 1), ('CR2_ErrorCategory', '2', 'Processing', 2), ('CR2_ErrorCategory', '3', 'Coding', 3),
    ('CR2_BusinessOwner', '1', 'Claims', 1), ('CR2_BusinessOwner', '2', 'Provider data', 2),
    ('CR2_AuditType', '1', 'Random', 1), ('CR2_AuditType', '2', 'Focused', 2),
    ('CR2012_Client', 'C1', 'Acme Health', 1), ('CR2012_Client', 'C2', 'Blue Valley', 2)
  ) AS v(c, code, title, s)
 WHERE NOT EXISTS (SELECT 1 FROM smart.sam_System_CodeList l WHERE l.LookUpCategory = v.c AND l.LookupCode = v.code);
-- Error codes, root causes and owners are "New" for months after the conversion date.
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder, Option1)
SELECT 'ConversionDate', '1', 'Error code conversion', 'Error code conversion', 1, '2026-09-30'
 WHERE NOT EXISTS (SELECT 1 FROM smart.sam_System_CodeList WHERE LookUpCategory = 'ConversionDate');

INSERT INTO smart.sam_Master_Office (OfficeNo, OfficeName) VALUES (8001, 'H North office'), (8002, 'H South office') ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_Sample (SampleNo, SampleTitle, SampleTypeNo, SampleLevelNo, SampleGroupNo, S_PlatformNo, SampleSize, OfficeNo, Offshore, Status) VALUES
    (8001, 'H Medical Claims', 1, 1, 1, 1, 5, 8001, 'D', 1),
    (8002, 'H Dental Claims', 1, 2, 2, 2, 3, 8002, 'D', 1),
    (8003, 'H Offshore Encounters', 4, 1, 3, 1, 3, 8001, 'O', 1),
    (8004, 'H Recalculated Claims', 1, 1, 1, 1, 3, 8001, 'D', 1);
INSERT INTO smart.sam_Master_SampleAccount (UniqueNo, SampleNo, PlatformNo, ID) VALUES
    (8001, 8001, 1, 'H-ACCT-01'), (8002, 8001, 2, 'H-ACCT-02'), (8003, 8002, 2, 'H-ACCT-03');

INSERT INTO smart.sam_Report_ClaimAudit (UniqueClaimNo, SampleNo, ReportMonth, ClaimID, PlatformNo, OfficeNo, StrataNo, AdjudicationType, Client, AuditTypeNo,
    Outlier, PaidAmount, ErrorFlagNo, ErrorType, ErrorAmount, ErrorCode, OldErrorCode, ErrorDescription, ErrorCategoryNo, ErrorLevel, RootCause, BusinessOwnerNo, Comments, SOP) VALUES
    (8001, 8001, '2026-08-01', 'A-1001', 1, 8001, 1, 1, 'C1', 1, false, 1000, 1, 'OP', 100, 'E10', 'X10', 'Wrong fee schedule', 1, 1, 'Fee table not updated', 1, 'Recovered', 'SOP-12'),
    (8002, 8001, '2026-08-01', 'A-1002', 1, 8001, 1, 1, 'C1', 1, false, 500, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8003, 8001, '2026-08-01', 'A-1003', 1, 8001, 1, 1, 'C1', 1, false, 800, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8004, 8001, '2026-08-01', 'A-1004', 2, 8002, 1, 1, 'C1', 1, false, 700, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8005, 8001, '2026-09-01', 'A-2001', 1, 8001, 1, 1, 'C1', 1, false, 1200, 1, 'OP', 200, 'E10', 'X10', 'Wrong fee schedule', 1, 1, 'Fee table not updated', 1, NULL, 'SOP-12'),
    (8006, 8001, '2026-09-01', 'A-2002', 1, 8001, 1, 1, 'C1', 1, false, 400, 1, NULL, 0, 'E20', 'X20', 'Missing authorization', 2, 2, 'Step skipped', 1, 'Authorization added', NULL),
    (8007, 8001, '2026-09-01', 'A-2003', 1, 8001, 1, 1, 'C1', 1, false, 600, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8008, 8001, '2026-09-01', 'A-2004', 2, 8002, 1, 1, 'C1', 1, false, 900, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8009, 8001, '2026-10-01', 'A-3001', 1, 8001, 2, 1, 'C1', 1, true, 2000, 1, 'UP', 150, 'E30', 'X30', 'Underpaid modifier', 1, 1, 'Modifier rule', 1, 'Paid the difference', 'SOP-30'),
    (8010, 8001, '2026-10-01', 'A-3002', 2, 8002, 1, 1, 'C1', 1, false, 300, 1, NULL, 0, 'E40', 'X40', 'Wrong diagnosis code', 3, 2, 'Coding training', 2, NULL, NULL),
    (8011, 8001, '2026-10-01', 'A-3003', 1, 8001, 1, 1, 'C1', 1, false, 450, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8012, 8001, '2026-10-01', 'A-3004', 2, 8002, 1, 1, 'C1', 1, false, 550, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8013, 8001, '2026-10-01', 'A-3005', 1, 8001, 1, 2, 'C1', 1, false, 700, 1, 'SC', 50, 'E10', 'X10', 'Wrong fee schedule', 1, 1, 'Fee table not updated', 1, NULL, NULL),
    (8020, 8002, '2026-09-01', 'D-1', 2, 8002, 1, 1, 'C2', 1, false, 200, 1, 'OP', 20, 'E50', 'X50', 'Duplicate payment', 1, 1, 'Duplicate check off', 1, NULL, NULL),
    (8021, 8002, '2026-09-01', 'D-2', 2, 8002, 1, 1, 'C2', 1, false, 300, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8022, 8002, '2026-10-01', 'D-3', 2, 8002, 1, 1, 'C2', 1, false, 300, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8023, 8002, '2026-10-01', 'D-4', 2, 8002, 1, 1, 'C2', 1, false, 250, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8030, 8003, '2026-10-01', 'O-1', 1, 8001, 1, 1, 'C2', 2, false, 1000, 1, 'OP', 100, 'E10', 'X10', 'Wrong fee schedule', 1, 1, 'Fee table not updated', 1, NULL, NULL),
    (8031, 8003, '2026-10-01', 'O-2', 1, 8001, 1, 1, 'C2', 2, false, 500, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8032, 8003, '2026-10-01', 'O-3', 1, 8001, 1, 1, 'C2', 2, false, 500, 2, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (8040, 8004, '2026-10-01', 'R-1', 1, 8001, 1, 1, 'C2', 1, false, 100, 1, 'OP', 10, 'E60', 'X60', 'Wrong payee', 1, 1, 'Payee table', 1, NULL, NULL),
    (8041, 8004, '2026-10-01', 'R-2', 1, 8001, 1, 1, 'C2', 1, false, 100, 1, 'OP', 10, 'E60', 'X60', 'Wrong payee', 1, 1, 'Payee table', 1, NULL, NULL),
    (8042, 8004, '2026-10-01', 'R-3', 1, 8001, 1, 1, 'C2', 1, false, 100, 1, 'OP', 5, 'E70', 'X70', 'Late interest', 1, 1, 'Interest rule', 1, NULL, NULL);
-- The errors audited before the conversion as the old layout recorded them.
UPDATE smart.sam_Report_ClaimAudit c SET OldRootCause = v.rc, OldBusinessOwnerNo = v.bo, OldComments = v.cm, OldSOP = v.sop
  FROM (VALUES (8001, 'Pricing table', 2, 'Refund requested', 'OLD-SOP-7'), (8005, 'Pricing table', 2, NULL, 'OLD-SOP-7'),
               (8006, 'Authorization', 1, 'Auth on file', NULL), (8020, 'Duplicate edit', 1, NULL, NULL)) v(n, rc, bo, cm, sop)
 WHERE c.UniqueClaimNo = v.n;
-- The audited claims these rows stand for are claims of the audit store (closed), which the reports'
-- claim links open (A1000a).
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, SampleNo, SampleTypeNo, PlatformNo, ReportMonth, PaidAmount, AuditStageNo)
SELECT c.UniqueClaimNo, c.ClaimID, c.SampleNo, s.SampleTypeNo, c.PlatformNo, c.ReportMonth, c.PaidAmount, 9
  FROM smart.sam_Report_ClaimAudit c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo WHERE c.UniqueClaimNo BETWEEN 8000 AND 8999
ON CONFLICT DO NOTHING;
-- Their errors, in the error list that A1000a reads (sam_Audit_Error_UNe), with the error codes the rows name.
INSERT INTO smart.sam_Master_ErrorCode_UNe (ErrorCodeNo, ErrorCode, ErrorDescription)
SELECT 8000 + row_number() OVER (ORDER BY x.ErrorCode), x.ErrorCode, x.ErrorDescription
  FROM (SELECT DISTINCT c.ErrorCode, c.ErrorDescription FROM smart.sam_Report_ClaimAudit c WHERE c.ErrorFlagNo = 1 AND c.UniqueClaimNo BETWEEN 8000 AND 8999) x;
INSERT INTO smart.sam_Audit_Error_UNe (UniqueErrorNo, UniqueClaimNo, isSubmit, Inquiry, OverPaidAmount, UnderPaidAmount, Comments, ErrorCodeNo, ErrorFlagNo)
SELECT c.UniqueClaimNo, c.UniqueClaimNo, true, false, CASE WHEN c.ErrorType = 'UP' THEN 0 ELSE c.ErrorAmount END, CASE WHEN c.ErrorType = 'UP' THEN c.ErrorAmount ELSE 0 END,
       c.Comments, k.ErrorCodeNo, 1
  FROM smart.sam_Report_ClaimAudit c JOIN smart.sam_Master_ErrorCode_UNe k ON k.ErrorCode = c.ErrorCode AND k.ErrorCodeNo BETWEEN 8000 AND 8999
 WHERE c.ErrorFlagNo = 1 AND c.UniqueClaimNo BETWEEN 8000 AND 8999;

-- Weekly populations of October 2026 for the medical sample: two platforms by two strata, one line
-- (week 3, Power MHS, strata 2) not loaded.
INSERT INTO smart.sam_Sample_Population (UniqueNo, SampleNo, PopMonth, WeekNo, PlatformNo, StrataNo, TotalClaim, TotalPaid)
SELECT 8000 + row_number() OVER (ORDER BY w, p, s), 8001, '2026-10-01', w, p, s, 10 * w + 2 * p + s, (10 * w + 2 * p + s) * 100
  FROM generate_series(1, 5) w, generate_series(1, 2) p, generate_series(1, 2) s
 WHERE NOT (w = 3 AND p = 2 AND s = 2);

INSERT INTO smart.sam_Master_BusinessMonth (BusinessMonthNo, BusinessMonth, FirstDate, LastDate, OfficeLockDate, OfficeDueDate, AccountLockDate, AccountDueDate)
SELECT 8000 + m, make_date(2026, m, 1), make_date(2026, m, 1), (make_date(2026, m, 1) + interval '1 month - 1 day')::date,
       (make_date(2026, m, 1) + interval '1 month + 4 days')::date, (make_date(2026, m, 1) + interval '1 month + 9 days')::date,
       (make_date(2026, m, 1) + interval '1 month + 14 days')::date, (make_date(2026, m, 1) + interval '1 month + 19 days')::date
  FROM generate_series(1, 12) m;

-- Menu: the reports folder and its screens (CR2006a/b/c/e/f open inside CR2006, CR2002a and CR2003a
-- from their summaries).
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (800, 0, 'CR Reports', 800, ''),
    (801, 800, 'Sample Summary', 1, 'CR2002.aspx'),
    (802, 800, 'Population Summary', 2, 'CR2003.aspx'),
    (803, 800, 'Sample List Export', 3, 'CR2004.aspx'),
    (804, 800, 'Account ID List', 4, 'CR2005.aspx'),
    (805, 800, 'Monthly Error Detail', 5, 'CR2005a.aspx'),
    (806, 800, 'Error Trending', 6, 'CR2008.aspx'),
    (807, 800, 'PG Overall', 7, 'CR2010.aspx'),
    (808, 800, 'CAC Reporting', 8, 'CR2012.aspx'),
    (809, 800, 'PG All Accuracy', 9, 'CR2014.aspx'),
    (810, 800, 'Sample Accuracy', 10, 'CR2015.aspx'),
    (811, 800, 'Sample Accuracy FD', 11, 'CR2103.aspx'),
    (812, 800, 'Business Month', 12, 'CR1001.aspx');
