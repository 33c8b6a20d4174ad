-- Area G: CM2 sampling setup (CM2001 and its controls, CM2001L, CM2003, CM2004, CM2006, CM2007)
-- and the CR2006 sample report. Seed keys 7000-7999, menu rows 700-799.
SET search_path = smart, public;

-- ---------------------------------------------------------------- code lists
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder)
SELECT v.c, v.code, v.title, v.title, v.s
  FROM (VALUES
    ('SampleType', '1', 'Claim', 1), ('SampleType', '2', 'Adjustment', 2), ('SampleType', '3', 'Correspondence', 3),
    ('SampleType', '9', 'War Tracker', 9), ('SampleType', '10', 'War Tracer', 10),
    ('SampleLevel', '1', 'Medical', 1), ('SampleLevel', '2', 'Dental', 2),
    ('SampleGroup', '1', 'Medical', 1), ('SampleGroup', '2', 'Dental', 2), ('SampleGroup', '3', 'Offshore', 3),
    ('SampleClass', '1', 'Financial', 1), ('SampleClass', '2', 'Procedural', 2),
    ('CM2001_TeamType', '1', 'Onshore', 1), ('CM2001_TeamType', '2', 'Offshore', 2),
    ('CM2001_ReportPeriod', '1', 'Monthly', 1), ('CM2001_ReportPeriod', '2', 'Quarterly', 2),
    ('CM2001_AuditLocationTemplate', '1', 'All locations', 1), ('CM2001_AuditLocationTemplate', '2', 'By office', 2),
    ('CM2001_FeedSource', '1', 'Claims feed', 1), ('CM2001_FeedSource', '2', 'Adjustments feed', 2),
    ('CM2001_Frequency', 'D', 'Daily', 1), ('CM2001_Frequency', 'W', 'Weekly', 2), ('CM2001_Frequency', 'M', 'Monthly', 3),
    ('CM2001_SamplingMethod', '1', 'All claims of IDs', 1), ('CM2001_SamplingMethod', '2', 'Random of IDs', 2),
    ('CM2001_SamplingMethod', '3', 'Random', 3), ('CM2001_SamplingMethod', '4', 'Random fixed', 4),
    ('CM2001_SamplingMethod', '5', 'Subsample fixed', 5), ('CM2001_SamplingMethod', '6', 'Fixed of IDs', 6),
    ('CM2001_SamplingMethod', '7', 'Neyman', 7),
    ('CM2001_ProjectionMethod', '1', 'Even by day', 1), ('CM2001_ProjectionMethod', '2', 'By population', 2),
    ('CM2001_SampleSizeType', '1', 'Number', 1), ('CM2001_SampleSizeType', '2', 'Percent', 2),
    ('CM2001_Platform', '1', 'Platform A', 1), ('CM2001_Platform', '2', 'Platform B', 2),
    ('CM2001_PopUpdateReason', '1', 'Late feed', 1), ('CM2001_PopUpdateReason', '2', 'Correction', 2),
    ('CM2001_RuleOperator', '=', 'equals', 1), ('CM2001_RuleOperator', '<>', 'not equal', 2),
    ('CM2001_RuleOperator', '>', 'greater than', 3), ('CM2001_RuleOperator', '<', 'less than', 4),
    ('CM2003_ErrorGroup', '1', 'Payment', 1), ('CM2003_ErrorGroup', '2', 'Procedure', 2),
    ('CM2003_BusinessOwner', '1', 'Claims', 1), ('CM2003_BusinessOwner', '2', 'Enrollment', 2),
    ('CM2003_Category', '1', 'Financial', 1), ('CM2003_Category', '2', 'Non-financial', 2),
    ('CM2004_RetroPeriod', '1', 'Weekly', 1), ('CM2004_RetroPeriod', '2', 'Monthly', 2),
    ('CM2007_SOPTopic', '1', 'Sampling', 1), ('CM2007_SOPTopic', '2', 'Auditing', 2)
  ) AS v(c, code, title, s)
 WHERE NOT EXISTS (SELECT 1 FROM smart.sam_System_CodeList l WHERE l.LookUpCategory = v.c AND l.LookupCode = v.code);

-- The title of a code, for list and detail functions.
CREATE OR REPLACE FUNCTION smart.fnCM2_Code(category varchar, code anyelement) RETURNS varchar
LANGUAGE sql STABLE AS $$
    SELECT l.LookupTitle FROM smart.sam_System_CodeList l WHERE l.LookUpCategory = $1 AND l.LookupCode = $2::varchar ORDER BY l.LookupNo LIMIT 1
$$;

CREATE OR REPLACE FUNCTION smart.fnCM2_UserName(UserNo int) RETURNS varchar
LANGUAGE sql STABLE AS $$ SELECT u.FirstName || ' ' || u.LastName FROM smart.sam_Master_UserList u WHERE u.UserNo = $1 $$;

-- '' (an empty box) as NULL, for the values that the pages send as text.
CREATE OR REPLACE FUNCTION smart.fnCM2_Int(v text) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT NULLIF(btrim($1), '')::int $$;

-- A month as its first day; none (a month list not bound yet) is this month, the lists' first item.
CREATE OR REPLACE FUNCTION smart.fnCM2_Month(d date) RETURNS date LANGUAGE sql STABLE AS $$
    SELECT date_trunc('month', COALESCE($1, localtimestamp))::date
$$;

-- The months that the month lists offer: this month and the eleven before it, as the first day
-- (TransactionValue) and "Mon YYYY".
CREATE OR REPLACE FUNCTION smart.spCM2004_ddMonth()
RETURNS TABLE ("TransactionValue" varchar, "DisplayValue" varchar) LANGUAGE sql STABLE AS $$
    SELECT to_char(m, 'YYYY-MM-DD'), to_char(m, 'Mon YYYY')
      FROM generate_series(date_trunc('month', localtimestamp)::date, (date_trunc('month', localtimestamp) - interval '11 months')::date, interval '-1 month') m
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_ddMonth_Selection()
RETURNS TABLE ("TransactionValue" varchar, "DisplayValue" varchar) LANGUAGE sql STABLE AS $$ SELECT * FROM smart.spCM2004_ddMonth() $$;

-- The weeks (Monday to Sunday) that hold days of a month; a week is numbered by its Monday (YYYYMMDD).
CREATE OR REPLACE FUNCTION smart.spCM2004_ddWeek(RetroMonth date)
RETURNS TABLE ("TransactionValue" varchar, "DisplayValue" varchar) LANGUAGE sql STABLE AS $$
    SELECT to_char(w, 'YYYYMMDD'), 'Week of ' || to_char(w, 'MM/DD/YYYY')
      FROM generate_series(date_trunc('week', smart.fnCM2_Month($1)), smart.fnCM2_Month($1) + interval '1 month - 1 day', interval '1 week') w
$$;

-- ---------------------------------------------------------------- samples
CREATE TABLE IF NOT EXISTS smart.sam_Master_Sample (SampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_Sample
    ADD COLUMN IF NOT EXISTS SampleTitle varchar(200), ADD COLUMN IF NOT EXISTS SampleName varchar(100), ADD COLUMN IF NOT EXISTS SampleTypeNo int, ADD COLUMN IF NOT EXISTS SampleLevelNo int,
    ADD COLUMN IF NOT EXISTS SampleGroupNo int, ADD COLUMN IF NOT EXISTS SampleClassNo int, ADD COLUMN IF NOT EXISTS LongID varchar(50),
    ADD COLUMN IF NOT EXISTS Alias varchar(100), ADD COLUMN IF NOT EXISTS Comments varchar(1000), ADD COLUMN IF NOT EXISTS OfficeNo int,
    ADD COLUMN IF NOT EXISTS DateEffective date, ADD COLUMN IF NOT EXISTS DateExpired date, ADD COLUMN IF NOT EXISTS SwitchDate date,
    ADD COLUMN IF NOT EXISTS Analytics varchar(1) DEFAULT 'N', ADD COLUMN IF NOT EXISTS RoutingTemplateNo int, ADD COLUMN IF NOT EXISTS ERTeamTypeNo int,
    ADD COLUMN IF NOT EXISTS VRTeamTypeNo int, ADD COLUMN IF NOT EXISTS DeleteButton boolean DEFAULT false, ADD COLUMN IF NOT EXISTS ReportPeriodNo int,
    ADD COLUMN IF NOT EXISTS AuditsByLocationNo int, ADD COLUMN IF NOT EXISTS AuditorChecklistNo int, ADD COLUMN IF NOT EXISTS ProcessorChecklistNo int,
    ADD COLUMN IF NOT EXISTS FeedSourceNo int, ADD COLUMN IF NOT EXISTS Frequency varchar(1), ADD COLUMN IF NOT EXISTS SamplingMethodNo int,
    ADD COLUMN IF NOT EXISTS ProjectionMethodNo int, ADD COLUMN IF NOT EXISTS StrataTemplateNo int, ADD COLUMN IF NOT EXISTS SampleSizeType int,
    ADD COLUMN IF NOT EXISTS SampleSize int, ADD COLUMN IF NOT EXISTS zeroStrataSize int, ADD COLUMN IF NOT EXISTS S_PlatformNo int,
    ADD COLUMN IF NOT EXISTS SampleRule varchar(200), ADD COLUMN IF NOT EXISTS Offshore varchar(1) DEFAULT 'D',
    ADD COLUMN IF NOT EXISTS Status int DEFAULT 1, ADD COLUMN IF NOT EXISTS UserNo int, ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

CREATE TABLE IF NOT EXISTS smart.sam_Master_Office (OfficeNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_Office ADD COLUMN IF NOT EXISTS OfficeName varchar(100);
CREATE TABLE IF NOT EXISTS smart.sam_Master_RoutingTemplate (RoutingTemplateNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_RoutingTemplate ADD COLUMN IF NOT EXISTS RoutingTemplateTitle varchar(100);
CREATE TABLE IF NOT EXISTS smart.sam_Master_SampleChecklist (ChecklistNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_SampleChecklist ADD COLUMN IF NOT EXISTS ChecklistTitle varchar(100);
CREATE TABLE IF NOT EXISTS smart.sam_Master_StrataTemplate (StrataTemplateNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_StrataTemplate ADD COLUMN IF NOT EXISTS StrataTemplateTitle varchar(100);

-- Account IDs of a sample, by platform (sampling methods 1, 2 and 6).
CREATE TABLE IF NOT EXISTS smart.sam_Master_SampleAccount (UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_SampleAccount ADD COLUMN IF NOT EXISTS SampleNo int, ADD COLUMN IF NOT EXISTS PlatformNo int, ADD COLUMN IF NOT EXISTS ID varchar(50);

-- Rule lines of a sample (CM2001_Rule, CM2001L) and the claim fields they test.
CREATE TABLE IF NOT EXISTS smart.sam_Master_SampleRuleField (FieldNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_SampleRuleField ADD COLUMN IF NOT EXISTS FieldName varchar(100), ADD COLUMN IF NOT EXISTS DataType varchar(1);
CREATE TABLE IF NOT EXISTS smart.sam_Master_SampleRuleLine (UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_SampleRuleLine ADD COLUMN IF NOT EXISTS SampleNo int, ADD COLUMN IF NOT EXISTS FieldNo int,
    ADD COLUMN IF NOT EXISTS Operator varchar(5), ADD COLUMN IF NOT EXISTS ValueToCompare varchar(200), ADD COLUMN IF NOT EXISTS UserNo int;

-- Searched samples (CM2001, CR2006): "0" (all) or "-1" (header) in a filter matches every value.
CREATE OR REPLACE FUNCTION smart.spCM2001_SearchedSample(SampleTypeNo varchar DEFAULT '0', SampleLevelNo varchar DEFAULT '0', SampleGroupNo varchar DEFAULT '0',
    SampleClassNo varchar DEFAULT '0', Active boolean DEFAULT true, SearchText varchar DEFAULT '')
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "SampleTypeNo" int, "SampleType" varchar, "SampleLevel" varchar, "SampleGroup" varchar,
    "Offshore" varchar, "PlatformNo" int, "SamplingMethodNo" int, "SamplingMethod" varchar)
LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, COALESCE(s.SampleTitle, s.SampleName)::varchar, s.SampleTypeNo, smart.fnCM2_Code('SampleType', s.SampleTypeNo), smart.fnCM2_Code('SampleLevel', s.SampleLevelNo),
           smart.fnCM2_Code('SampleGroup', s.SampleGroupNo), COALESCE(s.Offshore, ''), COALESCE(s.S_PlatformNo, 0), COALESCE(s.SamplingMethodNo, 0),
           smart.fnCM2_Code('CM2001_SamplingMethod', s.SamplingMethodNo)
      FROM smart.sam_Master_Sample s
     WHERE (COALESCE($1, '0') IN ('0', '-1', '') OR s.SampleTypeNo::varchar = $1)
       AND (COALESCE($2, '0') IN ('0', '-1', '') OR s.SampleLevelNo::varchar = $2)
       AND (COALESCE($3, '0') IN ('0', '-1', '') OR s.SampleGroupNo::varchar = $3)
       AND (COALESCE($4, '0') IN ('0', '-1', '') OR s.SampleClassNo::varchar = $4)
       AND (NOT COALESCE($5, false) OR s.Status = 1)
       AND (COALESCE($6, '') = '' OR COALESCE(s.SampleTitle, s.SampleName) ILIKE '%' || $6 || '%' OR s.LongID ILIKE '%' || $6 || '%' OR s.SampleNo::varchar = $6)
     ORDER BY s.SampleNo
$$;

CREATE OR REPLACE FUNCTION smart.spCM2001_SampleHeader(SampleNo int)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar, "SampleGroup" varchar) LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, COALESCE(s.SampleTitle, s.SampleName)::varchar, smart.fnCM2_Code('SampleGroup', s.SampleGroupNo) FROM smart.sam_Master_Sample s WHERE s.SampleNo = $1
$$;

-- The tabs of a sample (CM2001): TabValue is the view that the tab opens. A new sample ("-1") has
-- only its details; the Neyman tab is for sampling method 7 (Condition2); the daily projection for
-- the daily (war tracker/tracer) types 9 and 10, the monthly projection and populations for the others.
CREATE OR REPLACE FUNCTION smart.spCM2001_MenuTab(Condition1 varchar, Condition2 varchar)
RETURNS TABLE ("TabName" varchar, "TabValue" int) LANGUAGE sql STABLE AS $$
    SELECT t.name, t.value FROM (VALUES
        ('Sample Detail', 0, true),
        ('Neyman', 1, $1 <> '-1' AND $2 = '7'),
        ('Monthly Projection', 2, $1 NOT IN ('-1', '9', '10')),
        ('Weekly Population', 3, $1 NOT IN ('-1', '9', '10')),
        ('Monthly Population', 4, $1 NOT IN ('-1', '9', '10')),
        ('Daily Projection', 5, $1 IN ('9', '10')),
        ('Rule', 6, $1 <> '-1'),
        ('Intake', 7, $1 NOT IN ('-1', '9', '10'))) AS t(name, value, shown)
     WHERE t.shown ORDER BY t.value
$$;

CREATE OR REPLACE FUNCTION smart.spCM2001_Sample_Detail(SampleNo int)
RETURNS TABLE ("SampleNo" int, "SampleTypeNo" int, "SampleType" varchar, "SampleTitle" varchar, "LongID" varchar, "Alias" varchar, "Comments" varchar,
    "OfficeNo" int, "Office" varchar, "DateEffective" timestamp, "DateExpired" timestamp, "SwitchDate" timestamp, "Analytics" varchar,
    "RoutingTemplateNo" int, "RoutingTemplate" varchar, "ERTeamTypeNo" int, "ERTeamType" varchar, "VRTeamTypeNo" int, "VRTeamType" varchar,
    "SampleGroupNo" int, "SampleGroup" varchar, "SampleLevelNo" int, "SampleLevel" varchar, "SampleClassNo" int, "SampleClass" varchar,
    "DeleteButton" boolean, "ReportPeriodNo" int, "ReportPeriod" varchar, "AuditsByLocationNo" int, "AuditsByLocation" varchar,
    "AuditorChecklistNo" int, "AuditorChecklist" varchar, "ProcessorChecklistNo" int, "ProcessorChecklist" varchar,
    "FeedSourceNo" int, "FeedSource" varchar, "Frequency" varchar, "FrequencyTitle" varchar, "SamplingMethodNo" int, "SamplingMethod" varchar,
    "ProjectionMethodNo" int, "ProjectionMethod" varchar, "StrataTemplateNo" int, "StrataTemplate" varchar, "S_PlatformNo" int, "S_Platform" varchar,
    "SampleSize" int, "SampleSizeType" int, "SampleSizeTypeTitle" varchar, "zeroStrataSize" int, "SampleRule" varchar)
LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, s.SampleTypeNo, smart.fnCM2_Code('SampleType', s.SampleTypeNo), COALESCE(s.SampleTitle, s.SampleName)::varchar, s.LongID, s.Alias, s.Comments,
           s.OfficeNo, o.OfficeName, s.DateEffective, s.DateExpired, s.SwitchDate::timestamp, s.Analytics,
           s.RoutingTemplateNo, r.RoutingTemplateTitle, s.ERTeamTypeNo, smart.fnCM2_Code('CM2001_TeamType', s.ERTeamTypeNo),
           s.VRTeamTypeNo, smart.fnCM2_Code('CM2001_TeamType', s.VRTeamTypeNo),
           s.SampleGroupNo, smart.fnCM2_Code('SampleGroup', s.SampleGroupNo), s.SampleLevelNo, smart.fnCM2_Code('SampleLevel', s.SampleLevelNo),
           s.SampleClassNo, smart.fnCM2_Code('SampleClass', s.SampleClassNo), COALESCE(s.DeleteButton, false),
           s.ReportPeriodNo, smart.fnCM2_Code('CM2001_ReportPeriod', s.ReportPeriodNo),
           s.AuditsByLocationNo, smart.fnCM2_Code('CM2001_AuditLocationTemplate', s.AuditsByLocationNo),
           s.AuditorChecklistNo, ca.ChecklistTitle, s.ProcessorChecklistNo, cp.ChecklistTitle,
           s.FeedSourceNo, smart.fnCM2_Code('CM2001_FeedSource', s.FeedSourceNo), s.Frequency, smart.fnCM2_Code('CM2001_Frequency', s.Frequency),
           s.SamplingMethodNo, smart.fnCM2_Code('CM2001_SamplingMethod', s.SamplingMethodNo),
           s.ProjectionMethodNo, smart.fnCM2_Code('CM2001_ProjectionMethod', s.ProjectionMethodNo), s.StrataTemplateNo, st.StrataTemplateTitle,
           s.S_PlatformNo, smart.fnCM2_Code('CM2001_Platform', s.S_PlatformNo),
           s.SampleSize, s.SampleSizeType, smart.fnCM2_Code('CM2001_SampleSizeType', s.SampleSizeType), s.zeroStrataSize, s.SampleRule
      FROM smart.sam_Master_Sample s
      LEFT JOIN smart.sam_Master_Office o ON o.OfficeNo = s.OfficeNo
      LEFT JOIN smart.sam_Master_RoutingTemplate r ON r.RoutingTemplateNo = s.RoutingTemplateNo
      LEFT JOIN smart.sam_Master_SampleChecklist ca ON ca.ChecklistNo = s.AuditorChecklistNo
      LEFT JOIN smart.sam_Master_SampleChecklist cp ON cp.ChecklistNo = s.ProcessorChecklistNo
      LEFT JOIN smart.sam_Master_StrataTemplate st ON st.StrataTemplateNo = s.StrataTemplateNo
     WHERE s.SampleNo = $1
$$;

-- A new sample: ReturnMessage is its number, or why it was not saved.
CREATE OR REPLACE FUNCTION smart.spCM2001_Sample_Insert(SampleTypeNo text, RoutingTemplateNo text, ERTeamTypeNo text, VRTeamTypeNo text,
    SampleGroupNo text, SampleLevelNo text, SampleClassNo text, DeleteButton text, ReportPeriodNo text, AuditsByLocationNo text,
    AuditorChecklistNo text, ProcessorChecklistNo text, FeedSourceNo text, Frequency text, SamplingMethodNo text, ProjectionMethodNo text,
    StrataTemplateNo text, SampleSizeType text, SampleSize text, zeroStrataSize text, S_PlatformNo text, SampleRule text, SampleTitle text,
    LongID text, Alias text, Comments text, OfficeNo text, DateEffective text, DateExpired text, SwitchDate text, Analytics text,
    UserNo int, OUT "ReturnMessage" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE newNo int;
BEGIN
    IF smart.fnCM2_Int(SampleTypeNo) IS NULL THEN "ReturnMessage" := 'Choose a sample type.'; RETURN; END IF;
    IF COALESCE(btrim(SampleTitle), '') = '' THEN "ReturnMessage" := 'Enter a sample title.'; RETURN; END IF;
    IF EXISTS (SELECT 1 FROM smart.sam_Master_Sample s WHERE lower(COALESCE(s.SampleTitle, s.SampleName)) = lower(btrim(SampleTitle))) THEN
        "ReturnMessage" := 'A sample named ' || btrim(SampleTitle) || ' already exists.'; RETURN;
    END IF;
    IF NULLIF(btrim(DateEffective), '') IS NULL THEN "ReturnMessage" := 'Enter the date effective.'; RETURN; END IF;
    IF NULLIF(btrim(DateExpired), '') IS NOT NULL AND DateExpired::date < DateEffective::date THEN
        "ReturnMessage" := 'The date expired is before the date effective.'; RETURN;
    END IF;
    INSERT INTO smart.sam_Master_Sample (SampleTitle, SampleName, SampleTypeNo, RoutingTemplateNo, ERTeamTypeNo, VRTeamTypeNo, SampleGroupNo, SampleLevelNo,
        SampleClassNo, DeleteButton, ReportPeriodNo, AuditsByLocationNo, AuditorChecklistNo, ProcessorChecklistNo, FeedSourceNo, Frequency,
        SamplingMethodNo, ProjectionMethodNo, StrataTemplateNo, SampleSizeType, SampleSize, zeroStrataSize, S_PlatformNo, SampleRule, LongID,
        Alias, Comments, OfficeNo, DateEffective, DateExpired, SwitchDate, Analytics, Offshore, UserNo)
    VALUES (btrim(SampleTitle), left(btrim(SampleTitle), 100), smart.fnCM2_Int(SampleTypeNo), smart.fnCM2_Int(RoutingTemplateNo), smart.fnCM2_Int(ERTeamTypeNo), smart.fnCM2_Int(VRTeamTypeNo),
        smart.fnCM2_Int(SampleGroupNo), smart.fnCM2_Int(SampleLevelNo), smart.fnCM2_Int(SampleClassNo), COALESCE(NULLIF(DeleteButton, '')::boolean, false),
        smart.fnCM2_Int(ReportPeriodNo), smart.fnCM2_Int(AuditsByLocationNo), smart.fnCM2_Int(AuditorChecklistNo), smart.fnCM2_Int(ProcessorChecklistNo),
        smart.fnCM2_Int(FeedSourceNo), NULLIF(Frequency, ''), smart.fnCM2_Int(SamplingMethodNo), smart.fnCM2_Int(ProjectionMethodNo),
        smart.fnCM2_Int(StrataTemplateNo), smart.fnCM2_Int(SampleSizeType), smart.fnCM2_Int(SampleSize), smart.fnCM2_Int(zeroStrataSize),
        smart.fnCM2_Int(S_PlatformNo), NULLIF(SampleRule, ''), NULLIF(LongID, ''), NULLIF(Alias, ''), NULLIF(Comments, ''), smart.fnCM2_Int(OfficeNo),
        DateEffective::date, NULLIF(btrim(DateExpired), '')::date, NULLIF(btrim(SwitchDate), '')::date, COALESCE(NULLIF(Analytics, ''), 'N'),
        CASE WHEN smart.fnCM2_Int(SampleGroupNo) = 3 THEN 'O' ELSE 'D' END, UserNo)
    RETURNING sam_Master_Sample.SampleNo INTO newNo;
    "ReturnMessage" := newNo::varchar;
END $$;

-- Changes one part of a sample: U1 its information, U2 its sampling method, U3 its details.
CREATE OR REPLACE FUNCTION smart.spCM2001_Sample_Update(Transaction varchar, SampleNo int, UserNo int DEFAULT NULL, SamplingMethodNo text DEFAULT NULL,
    SampleTitle text DEFAULT NULL, LongID text DEFAULT NULL, Alias text DEFAULT NULL, OfficeNo text DEFAULT NULL, DateEffective text DEFAULT NULL,
    DateExpired text DEFAULT NULL, SwitchDate text DEFAULT NULL, Analytics text DEFAULT NULL, Comments text DEFAULT NULL,
    FeedSourceNo text DEFAULT NULL, Frequency text DEFAULT NULL, ProjectionMethodNo text DEFAULT NULL, StrataTemplateNo text DEFAULT NULL,
    S_PlatformNo text DEFAULT NULL, SampleSize text DEFAULT NULL, SampleSizeType text DEFAULT NULL, zeroStrataSize text DEFAULT NULL,
    SampleRule text DEFAULT NULL, RoutingTemplateNo text DEFAULT NULL, ERTeamTypeNo text DEFAULT NULL, VRTeamTypeNo text DEFAULT NULL,
    SampleGroupNo text DEFAULT NULL, SampleLevelNo text DEFAULT NULL, SampleClassNo text DEFAULT NULL, DeleteButton text DEFAULT NULL,
    ReportPeriodNo text DEFAULT NULL, AuditsByLocationNo text DEFAULT NULL, AuditorChecklistNo text DEFAULT NULL, ProcessorChecklistNo text DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_Sample s SET SampleTitle = btrim($5), SampleName = left(btrim($5), 100), LongID = NULLIF($6, ''), Alias = NULLIF($7, ''), OfficeNo = smart.fnCM2_Int($8),
           DateEffective = NULLIF(btrim($9), '')::date, DateExpired = NULLIF(btrim($10), '')::date, SwitchDate = NULLIF(btrim($11), '')::date,
           Analytics = COALESCE(NULLIF($12, ''), 'N'), Comments = NULLIF($13, ''), UserNo = $3
     WHERE s.SampleNo = $2 AND $1 = 'U1';
    UPDATE smart.sam_Master_Sample s SET FeedSourceNo = smart.fnCM2_Int($14), Frequency = NULLIF($15, ''), ProjectionMethodNo = smart.fnCM2_Int($16),
           StrataTemplateNo = smart.fnCM2_Int($17), S_PlatformNo = smart.fnCM2_Int($18), SampleSize = smart.fnCM2_Int($19),
           SampleSizeType = smart.fnCM2_Int($20), zeroStrataSize = smart.fnCM2_Int($21), SampleRule = NULLIF($22, ''), UserNo = $3
     WHERE s.SampleNo = $2 AND $1 = 'U2';
    UPDATE smart.sam_Master_Sample s SET RoutingTemplateNo = smart.fnCM2_Int($23), ERTeamTypeNo = smart.fnCM2_Int($24), VRTeamTypeNo = smart.fnCM2_Int($25),
           SampleGroupNo = smart.fnCM2_Int($26), SampleLevelNo = smart.fnCM2_Int($27), SampleClassNo = smart.fnCM2_Int($28),
           DeleteButton = COALESCE(NULLIF($29, '')::boolean, false), ReportPeriodNo = smart.fnCM2_Int($30), AuditsByLocationNo = smart.fnCM2_Int($31),
           AuditorChecklistNo = smart.fnCM2_Int($32), ProcessorChecklistNo = smart.fnCM2_Int($33),
           Offshore = CASE WHEN smart.fnCM2_Int($26) = 3 THEN 'O' ELSE 'D' END, UserNo = $3
     WHERE s.SampleNo = $2 AND $1 = 'U3';
$$;

-- A sampling rule (methods 4 and 5): whole numbers separated by commas, e.g. "5,10,15".
CREATE OR REPLACE FUNCTION smart.spCM2001_Check_SampleRule(SampleRule varchar)
RETURNS TABLE ("ReturnMessage" varchar) LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN COALESCE(btrim($1), '') = '' THEN 'Enter the sample rule.'
                WHEN btrim($1) ~ '^[0-9]+( *, *[0-9]+)*$' THEN 'Success'
                ELSE 'The sample rule must be whole numbers separated by commas.' END::varchar
$$;

-- Platforms with account IDs for a sample; every platform (CM2001_Platform) for the empty case.
CREATE OR REPLACE FUNCTION smart.spCM2001_SamplePlatform_List(SampleNo int)
RETURNS TABLE ("PlatformNo" int, "Platform" varchar, "IDs" varchar) LANGUAGE sql STABLE AS $$
    SELECT a.PlatformNo, smart.fnCM2_Code('CM2001_Platform', a.PlatformNo), string_agg(a.ID, ', ' ORDER BY a.ID)::varchar
      FROM smart.sam_Master_SampleAccount a WHERE a.SampleNo = $1 GROUP BY a.PlatformNo ORDER BY a.PlatformNo
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_Platform_List()
RETURNS TABLE ("PlatformNo" int, "Platform" varchar, "IDs" varchar) LANGUAGE sql STABLE AS $$
    SELECT l.LookupCode::int, l.LookupTitle, ''::varchar FROM smart.sam_System_CodeList l WHERE l.LookUpCategory = 'CM2001_Platform' AND l.Status = 1 ORDER BY 1
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_SampleAccount_List(SampleNo int, PlatformNo int)
RETURNS TABLE ("UniqueNo" int, "ID" varchar, "PlatformNo" int) LANGUAGE sql STABLE AS $$
    SELECT a.UniqueNo, a.ID, a.PlatformNo FROM smart.sam_Master_SampleAccount a WHERE a.SampleNo = $1 AND a.PlatformNo = $2 ORDER BY a.ID
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_SampleAccount_Insert(SampleNo int, PlatformNo int, ID varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_SampleAccount (SampleNo, PlatformNo, ID) SELECT $1, $2, btrim($3) WHERE COALESCE(btrim($3), '') <> ''
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_SampleAccount_Delete(UniqueNo int)
RETURNS void LANGUAGE sql AS $$ DELETE FROM smart.sam_Master_SampleAccount a WHERE a.UniqueNo = $1 $$;

-- Rule lines.
CREATE OR REPLACE FUNCTION smart.spCM2001_RuleLine_List(SampleNo int)
RETURNS TABLE ("UniqueNo" int, "FieldName" varchar, "Operator" varchar, "ValueToCompare" varchar) LANGUAGE sql STABLE AS $$
    SELECT r.UniqueNo, f.FieldName, r.Operator, r.ValueToCompare
      FROM smart.sam_Master_SampleRuleLine r JOIN smart.sam_Master_SampleRuleField f ON f.FieldNo = r.FieldNo
     WHERE r.SampleNo = $1 ORDER BY r.UniqueNo
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001L_FieldName()
RETURNS TABLE ("FieldNo" int, "FieldName" varchar) LANGUAGE sql STABLE AS $$
    SELECT f.FieldNo, f.FieldName FROM smart.sam_Master_SampleRuleField f ORDER BY f.FieldName
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001L_FieldInfo(FieldNo int)
RETURNS TABLE ("FieldInfo" varchar) LANGUAGE sql STABLE AS $$
    SELECT (f.FieldName || ' takes ' || CASE f.DataType WHEN 'N' THEN 'a number' WHEN 'D' THEN 'a date (MM/DD/YYYY)' ELSE 'text' END)::varchar
      FROM smart.sam_Master_SampleRuleField f WHERE f.FieldNo = $1
$$;
-- LS: the stored line UniqueNo; LV: whether the value fits the field's type ("Success" or why not).
CREATE OR REPLACE FUNCTION smart.spCM2001L_RuleLine(Transaction varchar, UniqueNo int DEFAULT 0, FieldNo varchar DEFAULT NULL,
    Operator varchar DEFAULT NULL, ValueToCompare varchar DEFAULT NULL)
RETURNS TABLE ("FieldNo" int, "Operator" varchar, "ValueToCompare" varchar, "Validation" varchar) LANGUAGE sql STABLE AS $$
    SELECT r.FieldNo, r.Operator, r.ValueToCompare, 'Success'::varchar
      FROM smart.sam_Master_SampleRuleLine r WHERE $1 = 'LS' AND r.UniqueNo = $2
    UNION ALL
    SELECT smart.fnCM2_Int($3), $4, $5,
           (CASE WHEN f.FieldNo IS NULL THEN 'Choose a field.'
                 WHEN COALESCE(btrim($5), '') = '' THEN 'Enter a value.'
                 WHEN f.DataType = 'N' AND btrim($5) !~ '^-?[0-9]+(\.[0-9]+)?$' THEN f.FieldName || ' takes a number.'
                 WHEN f.DataType = 'D' AND btrim($5) !~ '^[0-9]{1,2}/[0-9]{1,2}/[0-9]{4}$' THEN f.FieldName || ' takes a date (MM/DD/YYYY).'
                 WHEN f.DataType = 'S' AND $4 IN ('>', '<') THEN f.FieldName || ' takes only = or <>.'
                 ELSE 'Success' END)::varchar
      FROM (SELECT 1) one LEFT JOIN smart.sam_Master_SampleRuleField f ON f.FieldNo = smart.fnCM2_Int($3)
     WHERE $1 = 'LV'
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001L_RuleLine_Insert(SampleNo int, FieldNo int, Operator varchar, ValueToCompare varchar, UserNo int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_SampleRuleLine (SampleNo, FieldNo, Operator, ValueToCompare, UserNo) VALUES ($1, $2, $3, btrim($4), $5)
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001L_RuleLine_Update(UniqueNo int, FieldNo int, Operator varchar, ValueToCompare varchar, UserNo int)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_SampleRuleLine r SET FieldNo = $2, Operator = $3, ValueToCompare = btrim($4), UserNo = $5 WHERE r.UniqueNo = $1
$$;

-- Intakes of a sample by year (CM2001_Intake), with their strata.
CREATE TABLE IF NOT EXISTS smart.sam_Sample_Intake (IntakeNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Sample_Intake ADD COLUMN IF NOT EXISTS SampleNo int, ADD COLUMN IF NOT EXISTS IntakeYear int,
    ADD COLUMN IF NOT EXISTS ConfidenceLevel numeric(5,2) DEFAULT 95, ADD COLUMN IF NOT EXISTS PrecisionRate numeric(5,2) DEFAULT 5,
    ADD COLUMN IF NOT EXISTS ExpectedErrorRate numeric(5,2) DEFAULT 3, ADD COLUMN IF NOT EXISTS TotalParameter numeric(14,2) DEFAULT 0,
    ADD COLUMN IF NOT EXISTS UserNo int;
CREATE TABLE IF NOT EXISTS smart.sam_Sample_IntakeStrata (IS_UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Sample_IntakeStrata ADD COLUMN IF NOT EXISTS IntakeNo int, ADD COLUMN IF NOT EXISTS MP_UniqueNo int DEFAULT 0,
    ADD COLUMN IF NOT EXISTS StrataNo int, ADD COLUMN IF NOT EXISTS StartAmount numeric(14,2) DEFAULT 0, ADD COLUMN IF NOT EXISTS EndAmount numeric(14,2) DEFAULT 0,
    ADD COLUMN IF NOT EXISTS TotalClaim int DEFAULT 0, ADD COLUMN IF NOT EXISTS TotalPaid numeric(14,2) DEFAULT 0;

-- ---------------------------------------------------------------- populations and projections
-- A sample's claim population by month (WeekNo 0) or week (WeekNo = the week's Monday, YYYYMMDD),
-- platform and stratum, with the Neyman allocation once calculated.
CREATE TABLE IF NOT EXISTS smart.sam_Sample_Population (UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Sample_Population ADD COLUMN IF NOT EXISTS SampleNo int, ADD COLUMN IF NOT EXISTS PopMonth date,
    ADD COLUMN IF NOT EXISTS WeekNo int DEFAULT 0, ADD COLUMN IF NOT EXISTS PlatformNo int, ADD COLUMN IF NOT EXISTS StrataNo int DEFAULT 1,
    ADD COLUMN IF NOT EXISTS TotalClaim int DEFAULT 0, ADD COLUMN IF NOT EXISTS TotalPaid numeric(14,2) DEFAULT 0, ADD COLUMN IF NOT EXISTS StdDev numeric(14,2) DEFAULT 0,
    ADD COLUMN IF NOT EXISTS Allocation int, ADD COLUMN IF NOT EXISTS PopUpdateReasonNo int, ADD COLUMN IF NOT EXISTS UserNo int,
    ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

CREATE OR REPLACE FUNCTION smart.spCM2001_Pops_Summary(SampleNo int, Month date, WeekNo int DEFAULT 0)
RETURNS TABLE ("Platform1" int, "Platform1Paid" numeric, "Platform2" int, "Platform2Paid" numeric) LANGUAGE sql STABLE AS $$
    SELECT COALESCE(sum(p.TotalClaim) FILTER (WHERE p.PlatformNo = 1), 0)::int, COALESCE(sum(p.TotalPaid) FILTER (WHERE p.PlatformNo = 1), 0),
           COALESCE(sum(p.TotalClaim) FILTER (WHERE p.PlatformNo = 2), 0)::int, COALESCE(sum(p.TotalPaid) FILTER (WHERE p.PlatformNo = 2), 0)
      FROM smart.sam_Sample_Population p WHERE p.SampleNo = $1 AND p.PopMonth = smart.fnCM2_Month($2) AND p.WeekNo = COALESCE($3, 0)
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_Pops_List(SampleNo int, Month date, WeekNo int DEFAULT 0, PlatformNo int DEFAULT 0)
RETURNS TABLE ("UniqueNo" int, "Platform" varchar, "StrataNo" int, "TotalClaim" int, "TotalPaid" numeric, "PopUpdateReason" varchar) LANGUAGE sql STABLE AS $$
    SELECT p.UniqueNo, smart.fnCM2_Code('CM2001_Platform', p.PlatformNo), p.StrataNo, p.TotalClaim, p.TotalPaid, smart.fnCM2_Code('CM2001_PopUpdateReason', p.PopUpdateReasonNo)
      FROM smart.sam_Sample_Population p
     WHERE p.SampleNo = $1 AND p.PopMonth = smart.fnCM2_Month($2) AND p.WeekNo = COALESCE($3, 0) AND (COALESCE($4, 0) <= 0 OR p.PlatformNo = $4)
     ORDER BY p.PlatformNo, p.StrataNo
$$;
-- Adds the population rows of a month or week for a platform (0: every platform), one a stratum of
-- the sample's latest intake (stratum 1 when it has none); rows already there stay.
CREATE OR REPLACE FUNCTION smart.spCM2001_Pops_Insert(SampleNo int, Month date, WeekNo int DEFAULT 0, PlatformNo int DEFAULT 0, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Sample_Population (SampleNo, PopMonth, WeekNo, PlatformNo, StrataNo, UserNo)
    SELECT $1, smart.fnCM2_Month($2), COALESCE($3, 0), pl.LookupCode::int, st.StrataNo, $5
      FROM smart.sam_System_CodeList pl
     CROSS JOIN (SELECT COALESCE((SELECT array_agg(s.StrataNo ORDER BY s.StrataNo) FROM smart.sam_Sample_IntakeStrata s
                                   WHERE s.IntakeNo = (SELECT max(i.IntakeNo) FROM smart.sam_Sample_Intake i WHERE i.SampleNo = $1)), ARRAY[1]) AS a) sa
     CROSS JOIN LATERAL unnest(sa.a) AS st(StrataNo)
     WHERE pl.LookUpCategory = 'CM2001_Platform' AND (COALESCE($4, 0) <= 0 OR pl.LookupCode = $4::varchar)
       AND NOT EXISTS (SELECT 1 FROM smart.sam_Sample_Population p WHERE p.SampleNo = $1 AND p.PopMonth = smart.fnCM2_Month($2)
                        AND p.WeekNo = COALESCE($3, 0) AND p.PlatformNo = pl.LookupCode::int AND p.StrataNo = st.StrataNo)
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_Pops_Update(UniqueNo int, TotalClaim int, TotalPaid numeric, PopUpdateReasonNo int DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Sample_Population p SET TotalClaim = $2, TotalPaid = $3, PopUpdateReasonNo = NULLIF($4, -1), UserNo = $5, DateEntered = localtimestamp
     WHERE p.UniqueNo = $1
$$;

-- Neyman allocation of a month's sample size over the strata of each platform:
-- n_h = n * N_h * S_h / sum(N_h * S_h), rounded.
CREATE OR REPLACE FUNCTION smart.spCM2001_Neyman_Calculate(SampleNo int, Month date)
RETURNS TABLE ("ReturnMessage" varchar) LANGUAGE sql AS $$
    UPDATE smart.sam_Sample_Population p
       SET Allocation = round(COALESCE(s.SampleSize, 0) * p.TotalClaim * p.StdDev / NULLIF(t.w, 0))::int
      FROM smart.sam_Master_Sample s,
           (SELECT q.PlatformNo, sum(q.TotalClaim * q.StdDev) AS w FROM smart.sam_Sample_Population q
             WHERE q.SampleNo = $1 AND q.PopMonth = smart.fnCM2_Month($2) AND q.WeekNo = 0 GROUP BY q.PlatformNo) t
     WHERE s.SampleNo = p.SampleNo AND t.PlatformNo = p.PlatformNo AND p.SampleNo = $1 AND p.PopMonth = smart.fnCM2_Month($2) AND p.WeekNo = 0;
    SELECT 'Success'::varchar
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_Neyman_Summary(SampleNo int, Month date)
RETURNS TABLE ("SampleTitle" varchar, "MonthTitle" varchar, "Platform1" int, "Platform2" int, "SampleSize" int, "TotalPopulation" int) LANGUAGE sql STABLE AS $$
    SELECT COALESCE(s.SampleTitle, s.SampleName)::varchar, to_char($2, 'Mon YYYY')::varchar,
           COALESCE(sum(p.Allocation) FILTER (WHERE p.PlatformNo = 1), 0)::int, COALESCE(sum(p.Allocation) FILTER (WHERE p.PlatformNo = 2), 0)::int,
           s.SampleSize, COALESCE(sum(p.TotalClaim), 0)::int
      FROM smart.sam_Master_Sample s
      LEFT JOIN smart.sam_Sample_Population p ON p.SampleNo = s.SampleNo AND p.PopMonth = smart.fnCM2_Month($2) AND p.WeekNo = 0
     WHERE s.SampleNo = $1 GROUP BY s.SampleNo, s.SampleTitle, s.SampleName, s.SampleSize
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_Neyman_Strata(SampleNo int, Month date, PlatformNo int DEFAULT 0)
RETURNS TABLE ("StrataNo" int, "TotalClaim" int, "TotalPaid" float8, "StdDev" float8, "NeymanWeight" float8, "Allocation" int) LANGUAGE sql STABLE AS $$
    SELECT p.StrataNo, sum(p.TotalClaim)::int, sum(p.TotalPaid)::float8, max(p.StdDev)::float8, sum(p.TotalClaim * p.StdDev)::float8, COALESCE(sum(p.Allocation), 0)::int
      FROM smart.sam_Sample_Population p
     WHERE p.SampleNo = $1 AND p.PopMonth = smart.fnCM2_Month($2) AND p.WeekNo = 0 AND (COALESCE($3, 0) <= 0 OR p.PlatformNo = $3)
     GROUP BY p.StrataNo ORDER BY p.StrataNo
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_Neyman_Distribution(SampleNo int, Month date)
RETURNS TABLE ("StrataNo" int, "P1Claim" int, "P1Paid" float8, "P1Size" int, "P2Claim" int, "P2Paid" float8, "P2Size" int) LANGUAGE sql STABLE AS $$
    SELECT p.StrataNo,
           COALESCE(sum(p.TotalClaim) FILTER (WHERE p.PlatformNo = 1), 0)::int, COALESCE(sum(p.TotalPaid) FILTER (WHERE p.PlatformNo = 1), 0)::float8,
           COALESCE(sum(p.Allocation) FILTER (WHERE p.PlatformNo = 1), 0)::int,
           COALESCE(sum(p.TotalClaim) FILTER (WHERE p.PlatformNo = 2), 0)::int, COALESCE(sum(p.TotalPaid) FILTER (WHERE p.PlatformNo = 2), 0)::float8,
           COALESCE(sum(p.Allocation) FILTER (WHERE p.PlatformNo = 2), 0)::int
      FROM smart.sam_Sample_Population p WHERE p.SampleNo = $1 AND p.PopMonth = smart.fnCM2_Month($2) AND p.WeekNo = 0
     GROUP BY p.StrataNo ORDER BY p.StrataNo
$$;

-- The monthly sample plan (CM2001_Projection_Monthly_Read_Only): a plan size a sample set
-- (PME weekdays, POOH weekends, Dummy) and month, split over the two platforms.
CREATE TABLE IF NOT EXISTS smart.sam_Sample_MonthlyProjection (UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Sample_MonthlyProjection ADD COLUMN IF NOT EXISTS ProjMonth date, ADD COLUMN IF NOT EXISTS Sampleset varchar(20),
    ADD COLUMN IF NOT EXISTS SortOrder int, ADD COLUMN IF NOT EXISTS Platform_Sample_Size_1 int DEFAULT 0, ADD COLUMN IF NOT EXISTS Platform_Sample_Size_2 int DEFAULT 0;

CREATE OR REPLACE FUNCTION smart.spCM2001_GetPlatformInfo(Month date)
RETURNS TABLE ("Platform1" varchar, "Platform2" varchar, "PlatformCount" int) LANGUAGE sql STABLE AS $$
    SELECT smart.fnCM2_Code('CM2001_Platform', 1), smart.fnCM2_Code('CM2001_Platform', 2),
           (CASE WHEN sum(m.Platform_Sample_Size_2) > 0 THEN 2 ELSE 1 END)::int
      FROM smart.sam_Sample_MonthlyProjection m WHERE m.ProjMonth = smart.fnCM2_Month($1) HAVING count(*) > 0
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_GetMonthlyProjection(Month date)
RETURNS TABLE ("UniqueNo" int, "DateCode" varchar, "Sampleset" varchar, "Sample_Plan_Size" int, "Platform_Sample_Size_1" int, "Platform_Sample_Size_2" int)
LANGUAGE sql STABLE AS $$
    SELECT m.UniqueNo, to_char(m.ProjMonth, 'YYYY-MM')::varchar, m.Sampleset, m.Platform_Sample_Size_1 + m.Platform_Sample_Size_2,
           m.Platform_Sample_Size_1, m.Platform_Sample_Size_2
      FROM smart.sam_Sample_MonthlyProjection m WHERE m.ProjMonth = smart.fnCM2_Month($1) ORDER BY m.SortOrder
$$;
-- Projects a month with the default plan (PME 350, POOH 100 a platform); the Dummy set comes with
-- the dummy projection.
CREATE OR REPLACE FUNCTION smart.spCM2001_InsertSamplePlanSize(Month date)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Sample_MonthlyProjection (ProjMonth, Sampleset, SortOrder, Platform_Sample_Size_1, Platform_Sample_Size_2)
    SELECT smart.fnCM2_Month($1), v.s, v.o, v.n, v.n FROM (VALUES ('PME', 1, 350), ('POOH', 2, 100)) v(s, o, n)
     WHERE NOT EXISTS (SELECT 1 FROM smart.sam_Sample_MonthlyProjection m WHERE m.ProjMonth = smart.fnCM2_Month($1) AND m.Sampleset = v.s)
$$;
-- A row's plan size (split evenly over the platforms), or, without a row, the month's Dummy set (5 a platform).
CREATE OR REPLACE FUNCTION smart.spCM2001_UpdateSamplePlanSize(Month date DEFAULT NULL, UniqueNo int DEFAULT NULL, Sample_Plan_Size int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Sample_MonthlyProjection m SET Platform_Sample_Size_1 = $3 - $3 / 2, Platform_Sample_Size_2 = $3 / 2 WHERE m.UniqueNo = $2;
    INSERT INTO smart.sam_Sample_MonthlyProjection (ProjMonth, Sampleset, SortOrder, Platform_Sample_Size_1, Platform_Sample_Size_2)
    SELECT smart.fnCM2_Month($1), 'Dummy', 3, 5, 5
     WHERE $2 IS NULL
       AND NOT EXISTS (SELECT 1 FROM smart.sam_Sample_MonthlyProjection m WHERE m.ProjMonth = smart.fnCM2_Month($1) AND m.Sampleset = 'Dummy')
$$;
-- A week's share of the month's plan, by weekdays (week 0: the whole month).
CREATE OR REPLACE FUNCTION smart.spCM2001_GetWeeklyProjection(Month date, WeekNo int DEFAULT 1)
RETURNS TABLE ("UniqueNo" int, "DescriptiveName" varchar, "Total" int, "Receipt" varchar, "PlanSize" int) LANGUAGE sql STABLE AS $$
    WITH days AS (SELECT d::date AS d, (extract(day FROM d)::int + extract(isodow FROM smart.fnCM2_Month($1))::int - 2) / 7 + 1 AS wk
                    FROM generate_series(smart.fnCM2_Month($1), smart.fnCM2_Month($1) + interval '1 month - 1 day', interval '1 day') d
                   WHERE extract(isodow FROM d) < 6)
    SELECT m.UniqueNo, m.Sampleset,
           (CASE WHEN COALESCE($2, 0) = 0 THEN m.Platform_Sample_Size_1 + m.Platform_Sample_Size_2
                 ELSE round((m.Platform_Sample_Size_1 + m.Platform_Sample_Size_2)::numeric * (SELECT count(*) FROM days WHERE wk = $2) / NULLIF((SELECT count(*) FROM days), 0)) END)::int,
           to_char(m.ProjMonth, 'YYYY-MM')::varchar, m.Platform_Sample_Size_1 + m.Platform_Sample_Size_2
      FROM smart.sam_Sample_MonthlyProjection m WHERE m.ProjMonth = smart.fnCM2_Month($1) ORDER BY m.SortOrder
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_UpdateWeeklySamplePlanSize(Transaction varchar, UniqueNo int, NewPlanSize int)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Sample_MonthlyProjection m SET Platform_Sample_Size_1 = CASE WHEN $1 LIKE '_1%' THEN $3 ELSE m.Platform_Sample_Size_1 END,
           Platform_Sample_Size_2 = CASE WHEN $1 LIKE '_2%' THEN $3 ELSE m.Platform_Sample_Size_2 END
     WHERE m.UniqueNo = $2
$$;

-- Daily sample plan of a sample (daily types; CM2001_Projection_Daily_Read_Only, CM2004): plan and
-- actual (claims pulled) a day and platform.
CREATE TABLE IF NOT EXISTS smart.sam_Sample_DailyProjection (UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Sample_DailyProjection ADD COLUMN IF NOT EXISTS SampleNo int, ADD COLUMN IF NOT EXISTS SampleDate date,
    ADD COLUMN IF NOT EXISTS PlatformNo int, ADD COLUMN IF NOT EXISTS TotalClaim int DEFAULT 0, ADD COLUMN IF NOT EXISTS TotalPaid numeric(14,2) DEFAULT 0,
    ADD COLUMN IF NOT EXISTS PlanSize int DEFAULT 0, ADD COLUMN IF NOT EXISTS ActualSize int DEFAULT 0;

CREATE OR REPLACE FUNCTION smart.spCM2001_DailyProjection_Summary(SampleNo int, Month date)
RETURNS TABLE ("SampleSize" int, "TotalPlanSize" int, "TotalActualSize" int) LANGUAGE sql STABLE AS $$
    SELECT s.SampleSize * count(DISTINCT d.SampleDate)::int, COALESCE(sum(d.PlanSize), 0)::int, COALESCE(sum(d.ActualSize), 0)::int
      FROM smart.sam_Master_Sample s
      JOIN smart.sam_Sample_DailyProjection d ON d.SampleNo = s.SampleNo AND date_trunc('month', d.SampleDate) = smart.fnCM2_Month($2)
     WHERE s.SampleNo = $1 GROUP BY s.SampleNo, s.SampleSize
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_DailyProjection_List(SampleNo int, Month date)
RETURNS TABLE ("SampleDate" timestamp, "TotalActualSize" int, "TotalPlanSize" int) LANGUAGE sql STABLE AS $$
    SELECT d.SampleDate::timestamp, sum(d.ActualSize)::int, sum(d.PlanSize)::int FROM smart.sam_Sample_DailyProjection d
     WHERE d.SampleNo = $1 AND date_trunc('month', d.SampleDate) = smart.fnCM2_Month($2) GROUP BY d.SampleDate ORDER BY d.SampleDate
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_DailyProjection_Day(SampleNo int, SampleDate date)
RETURNS TABLE ("SampleDate" timestamp, "TotalPlanSize" int) LANGUAGE sql STABLE AS $$
    SELECT d.SampleDate::timestamp, sum(d.PlanSize)::int FROM smart.sam_Sample_DailyProjection d
     WHERE d.SampleNo = $1 AND d.SampleDate = $2 GROUP BY d.SampleDate
$$;
-- The day's own row needs nothing saved: its total is the sum of the platform rows just updated.
CREATE OR REPLACE FUNCTION smart.spCM2001_DailyProjection_DayTotal(SampleNo int, SampleDate date)
RETURNS void LANGUAGE sql AS $$ SELECT $$;
CREATE OR REPLACE FUNCTION smart.spCM2001_DailyProjection_DayPlatform(SampleNo int, SampleDate date)
RETURNS TABLE ("UniqueNo" int, "Platform" varchar, "PlanSize" int) LANGUAGE sql STABLE AS $$
    SELECT d.UniqueNo, smart.fnCM2_Code('CM2001_Platform', d.PlatformNo), d.PlanSize FROM smart.sam_Sample_DailyProjection d
     WHERE d.SampleNo = $1 AND d.SampleDate = $2 ORDER BY d.PlatformNo
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_DailyProjection_DayPlatform_Update(UniqueNo int, PlanSize int)
RETURNS void LANGUAGE sql AS $$ UPDATE smart.sam_Sample_DailyProjection d SET PlanSize = $2 WHERE d.UniqueNo = $1 $$;

-- ---------------------------------------------------------------- intake (CM2001_Intake)
CREATE OR REPLACE FUNCTION smart.spCM2001_Intake_Year(SampleNo int)
RETURNS TABLE ("TransactionValue" varchar, "DisplayValue" varchar) LANGUAGE sql STABLE AS $$
    SELECT i.IntakeNo::varchar, i.IntakeYear::varchar FROM smart.sam_Sample_Intake i WHERE i.SampleNo = $1 ORDER BY i.IntakeYear DESC
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_Intake_Detail(IntakeNo int)
RETURNS TABLE ("IntakeNo" int, "IntakeYear" int, "ConfidenceLevel" numeric, "PrecisionRate" numeric, "ExpectedErrorRate" numeric, "TotalParameter" numeric)
LANGUAGE sql STABLE AS $$
    SELECT i.IntakeNo, i.IntakeYear, i.ConfidenceLevel, i.PrecisionRate, i.ExpectedErrorRate, i.TotalParameter FROM smart.sam_Sample_Intake i WHERE i.IntakeNo = $1
$$;
-- A new intake, for the year after the sample's latest (this year for the first).
CREATE OR REPLACE FUNCTION smart.spCM2001_Intake_Insert(SampleNo int, UserNo int DEFAULT NULL, OUT "NewIntakeNo" int)
LANGUAGE sql AS $$
    INSERT INTO smart.sam_Sample_Intake (SampleNo, IntakeYear, UserNo)
    SELECT $1, COALESCE((SELECT max(i.IntakeYear) + 1 FROM smart.sam_Sample_Intake i WHERE i.SampleNo = $1), extract(year FROM localtimestamp)::int), $2
    RETURNING IntakeNo
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_Intake_Update(IntakeNo int, IntakeYear int, ConfidenceLevel numeric, PrecisionRate numeric,
    ExpectedErrorRate numeric, TotalParameter numeric, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Sample_Intake i SET IntakeYear = $2, ConfidenceLevel = $3, PrecisionRate = $4, ExpectedErrorRate = $5, TotalParameter = $6, UserNo = $7
     WHERE i.IntakeNo = $1
$$;
-- Recalculates the strata totals of an intake from the sample's monthly populations of its year.
CREATE OR REPLACE FUNCTION smart.spCM2001_Intake_ReCalc(IntakeNo int)
RETURNS TABLE ("ReturnMessage" varchar) LANGUAGE sql AS $$
    UPDATE smart.sam_Sample_IntakeStrata s SET TotalClaim = COALESCE(t.c, 0), TotalPaid = COALESCE(t.p, 0)
      FROM smart.sam_Sample_Intake i
      LEFT JOIN LATERAL (SELECT p.StrataNo, sum(p.TotalClaim)::int AS c, sum(p.TotalPaid) AS p FROM smart.sam_Sample_Population p
                          WHERE p.SampleNo = i.SampleNo AND p.WeekNo = 0 AND extract(year FROM p.PopMonth) = i.IntakeYear GROUP BY p.StrataNo) t ON true
     WHERE i.IntakeNo = $1 AND s.IntakeNo = i.IntakeNo AND (t.StrataNo IS NULL OR t.StrataNo = s.StrataNo)
       AND (t.StrataNo = s.StrataNo OR NOT EXISTS (SELECT 1 FROM smart.sam_Sample_Population p WHERE p.SampleNo = i.SampleNo AND p.WeekNo = 0
                                                    AND extract(year FROM p.PopMonth) = i.IntakeYear AND p.StrataNo = s.StrataNo));
    SELECT 'Success'::varchar
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_Intake_SharingSamples(SampleNo int)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT o.SampleNo, COALESCE(o.SampleTitle, o.SampleName)::varchar FROM smart.sam_Master_Sample s JOIN smart.sam_Master_Sample o ON o.LongID = s.LongID AND o.SampleNo <> s.SampleNo
     WHERE s.SampleNo = $1 ORDER BY o.SampleNo
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_IntakeStrata_List(IntakeNo int)
RETURNS TABLE ("IS_UniqueNo" int, "MP_UniqueNo" int, "StrataNo" int, "StartAmount" numeric, "EndAmount" numeric, "TotalClaim" int, "TotalPaid" numeric)
LANGUAGE sql STABLE AS $$
    SELECT s.IS_UniqueNo, s.MP_UniqueNo, s.StrataNo, s.StartAmount, s.EndAmount, s.TotalClaim, s.TotalPaid
      FROM smart.sam_Sample_IntakeStrata s WHERE s.IntakeNo = $1 ORDER BY s.StrataNo
$$;
-- StrataNo 0 adds one stratum after the last; N adds a template of N strata to an intake that has none.
CREATE OR REPLACE FUNCTION smart.spCM2001_IntakeStrata_Insert(IntakeNo int, StrataNo int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Sample_IntakeStrata (IntakeNo, StrataNo)
    SELECT $1, COALESCE((SELECT max(s.StrataNo) FROM smart.sam_Sample_IntakeStrata s WHERE s.IntakeNo = $1), 0) + 1 WHERE $2 = 0;
    INSERT INTO smart.sam_Sample_IntakeStrata (IntakeNo, StrataNo)
    SELECT $1, n FROM generate_series(1, $2) n WHERE $2 > 0 AND NOT EXISTS (SELECT 1 FROM smart.sam_Sample_IntakeStrata s WHERE s.IntakeNo = $1);
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_IntakeStrata_Update(IS_UniqueNo int, MP_UniqueNo int, StrataNo int, StartAmount numeric, EndAmount numeric,
    TotalClaim int, TotalPaid numeric)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Sample_IntakeStrata s SET MP_UniqueNo = $2, StrataNo = $3, StartAmount = $4, EndAmount = $5, TotalClaim = $6, TotalPaid = $7
     WHERE s.IS_UniqueNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.spCM2001_IntakeStrata_Delete(IS_UniqueNo int)
RETURNS void LANGUAGE sql AS $$ DELETE FROM smart.sam_Sample_IntakeStrata s WHERE s.IS_UniqueNo = $1 $$;

-- ---------------------------------------------------------------- CM2003 error codes
CREATE TABLE IF NOT EXISTS smart.sam_ErrorCode (ErrorCodeNo serial PRIMARY KEY);
ALTER TABLE smart.sam_ErrorCode ADD COLUMN IF NOT EXISTS ErrorCode varchar(10), ADD COLUMN IF NOT EXISTS ErrorTitle varchar(300),
    ADD COLUMN IF NOT EXISTS ErrorGroupNo int, ADD COLUMN IF NOT EXISTS BusinessOwnerNo int, ADD COLUMN IF NOT EXISTS CategoryNo int,
    ADD COLUMN IF NOT EXISTS Status int DEFAULT 1, ADD COLUMN IF NOT EXISTS UserNo int, ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

CREATE OR REPLACE FUNCTION smart.spCM2003_ErrorCode_List(ErrorGroupNo varchar DEFAULT '0', BusinessOwnerNo varchar DEFAULT '0', CategoryNo varchar DEFAULT '0',
    Status boolean DEFAULT true, ErrorCode varchar DEFAULT '')
RETURNS TABLE ("ErrorCodeNo" int, "ErrorCode" varchar, "ErrorTitle" varchar, "ErrorGroup" varchar, "BusinessOwner" varchar, "Status" boolean)
LANGUAGE sql STABLE AS $$
    SELECT e.ErrorCodeNo, e.ErrorCode, e.ErrorTitle, smart.fnCM2_Code('CM2003_ErrorGroup', e.ErrorGroupNo),
           smart.fnCM2_Code('CM2003_BusinessOwner', e.BusinessOwnerNo), e.Status = 1
      FROM smart.sam_ErrorCode e
     WHERE (COALESCE($1, '0') IN ('0', '-1', '') OR e.ErrorGroupNo::varchar = $1)
       AND (COALESCE($2, '0') IN ('0', '-1', '') OR e.BusinessOwnerNo::varchar = $2)
       AND (COALESCE($3, '0') IN ('0', '-1', '') OR e.CategoryNo::varchar = $3)
       AND (NOT COALESCE($4, false) OR e.Status = 1)
       AND (COALESCE($5, '') = '' OR e.ErrorCode LIKE btrim($5) || '%')
     ORDER BY e.ErrorCode
$$;
CREATE OR REPLACE FUNCTION smart.spCM2003_ErrorCode_Detail(ErrorCodeNo int)
RETURNS TABLE ("ErrorCodeNo" int, "ErrorCode" varchar, "ErrorTitle" varchar, "ErrorGroupNo" varchar, "ErrorGroup" varchar, "BusinessOwnerNo" varchar,
    "BusinessOwner" varchar, "CategoryNo" varchar, "Category" varchar, "Status" boolean)
LANGUAGE sql STABLE AS $$
    SELECT e.ErrorCodeNo, e.ErrorCode, e.ErrorTitle, e.ErrorGroupNo::varchar, smart.fnCM2_Code('CM2003_ErrorGroup', e.ErrorGroupNo),
           e.BusinessOwnerNo::varchar, smart.fnCM2_Code('CM2003_BusinessOwner', e.BusinessOwnerNo), e.CategoryNo::varchar,
           smart.fnCM2_Code('CM2003_Category', e.CategoryNo), e.Status = 1
      FROM smart.sam_ErrorCode e WHERE e.ErrorCodeNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.spCM2003_ErrorCode_Insert(ErrorCode varchar, ErrorTitle varchar, ErrorGroupNo int, BusinessOwnerNo int, CategoryNo int,
    Status boolean DEFAULT true, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_ErrorCode (ErrorCode, ErrorTitle, ErrorGroupNo, BusinessOwnerNo, CategoryNo, Status, UserNo)
    VALUES (btrim($1), $2, $3, $4, $5, CASE WHEN COALESCE($6, false) THEN 1 ELSE 0 END, $7)
$$;
CREATE OR REPLACE FUNCTION smart.spCM2003_ErrorCode_Update(ErrorCodeNo int, ErrorTitle varchar, ErrorGroupNo int, BusinessOwnerNo int, CategoryNo int,
    Status boolean DEFAULT true, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_ErrorCode e SET ErrorTitle = $2, ErrorGroupNo = $3, BusinessOwnerNo = $4, CategoryNo = $5,
           Status = CASE WHEN COALESCE($6, false) THEN 1 ELSE 0 END, UserNo = $7
     WHERE e.ErrorCodeNo = $1
$$;

-- ---------------------------------------------------------------- CM2007 SOPs
CREATE TABLE IF NOT EXISTS smart.sam_Master_SOP (SOPNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_SOP ADD COLUMN IF NOT EXISTS SOPTopicNo int, ADD COLUMN IF NOT EXISTS SOPName varchar(200),
    ADD COLUMN IF NOT EXISTS SOPLink varchar(500), ADD COLUMN IF NOT EXISTS Status int DEFAULT 1, ADD COLUMN IF NOT EXISTS UserNo int,
    ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

CREATE OR REPLACE FUNCTION smart.spCM2007_SOP_List(SOPTopicNo varchar DEFAULT '0', Status boolean DEFAULT true, SearchText varchar DEFAULT '')
RETURNS TABLE ("SOPNo" int, "SOPTopic" varchar, "SOPTitle" varchar, "Status" boolean) LANGUAGE sql STABLE AS $$
    SELECT s.SOPNo, smart.fnCM2_Code('CM2007_SOPTopic', s.SOPTopicNo), s.SOPName, s.Status = 1
      FROM smart.sam_Master_SOP s
     WHERE (COALESCE($1, '0') IN ('0', '-1', '') OR s.SOPTopicNo::varchar = $1)
       AND (CASE WHEN COALESCE($2, false) THEN s.Status = 1 ELSE s.Status <> 1 END)
       AND (COALESCE($3, '') = '' OR s.SOPName ILIKE '%' || btrim($3) || '%')
     ORDER BY s.SOPNo
$$;
CREATE OR REPLACE FUNCTION smart.spCM2007_SOP_Detail(SOPNo int)
RETURNS TABLE ("SOPNo" int, "SOPTopicNo" varchar, "SOPTopic" varchar, "SOPTitle" varchar, "SOPLink" varchar, "Status" boolean) LANGUAGE sql STABLE AS $$
    SELECT s.SOPNo, s.SOPTopicNo::varchar, smart.fnCM2_Code('CM2007_SOPTopic', s.SOPTopicNo), s.SOPName, s.SOPLink, s.Status = 1
      FROM smart.sam_Master_SOP s WHERE s.SOPNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.spCM2007_SOP_Insert(SOPTopicNo int, SOPTitle varchar, SOPLink varchar, Status boolean DEFAULT true, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_SOP (SOPTopicNo, SOPName, SOPLink, Status, UserNo) VALUES ($1, $2, $3, CASE WHEN COALESCE($4, false) THEN 1 ELSE 0 END, $5)
$$;
CREATE OR REPLACE FUNCTION smart.spCM2007_SOP_Update(SOPNo int, SOPTopicNo int, SOPTitle varchar, SOPLink varchar, Status boolean DEFAULT true, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_SOP s SET SOPTopicNo = $2, SOPName = $3, SOPLink = $4, Status = CASE WHEN COALESCE($5, false) THEN 1 ELSE 0 END, UserNo = $6
     WHERE s.SOPNo = $1
$$;

-- ---------------------------------------------------------------- CM2004 retros
-- A retro pulls claims again for a past week (RetroPeriodNo 1) or month (2) of a sample.
CREATE TABLE IF NOT EXISTS smart.sam_Sample_Retro (RetroNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Sample_Retro ADD COLUMN IF NOT EXISTS SampleNo int, ADD COLUMN IF NOT EXISTS RetroPeriodNo int,
    ADD COLUMN IF NOT EXISTS RetroMonth date, ADD COLUMN IF NOT EXISTS RetroUniqueWeekNo int, ADD COLUMN IF NOT EXISTS Complete boolean DEFAULT false,
    ADD COLUMN IF NOT EXISTS Canceled boolean DEFAULT false, ADD COLUMN IF NOT EXISTS UserNo int, ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

CREATE OR REPLACE FUNCTION smart.spCM2004_SampleList()
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, COALESCE(s.SampleTitle, s.SampleName)::varchar FROM smart.sam_Master_Sample s WHERE s.Status = 1 ORDER BY 2
$$;
CREATE OR REPLACE FUNCTION smart.spCM2004_Retro_List(RetroMonth date)
RETURNS TABLE ("RetroNo" int, "RetroPeriodNo" int, "SampleTitle" varchar, "RetroWeek" varchar, "RetroMonthTitle" varchar, "Complete" boolean,
    "Canceled" boolean, "EnteredBy" varchar) LANGUAGE sql STABLE AS $$
    SELECT r.RetroNo, r.RetroPeriodNo, COALESCE(s.SampleTitle, s.SampleName)::varchar, to_char(to_date(r.RetroUniqueWeekNo::varchar, 'YYYYMMDD'), 'MM/DD/YYYY')::varchar,
           to_char(r.RetroMonth, 'Mon YYYY')::varchar, r.Complete, r.Canceled, smart.fnCM2_UserName(r.UserNo)
      FROM smart.sam_Sample_Retro r JOIN smart.sam_Master_Sample s ON s.SampleNo = r.SampleNo
     WHERE r.RetroMonth = date_trunc('month', $1) ORDER BY r.RetroNo
$$;
CREATE OR REPLACE FUNCTION smart.spCM2004_Retro_Detail(RetroNo int)
RETURNS TABLE ("RetroNo" int, "RetroPeriodNo" int, "Complete" boolean, "Canceled" boolean, "SampleNo" int, "SampleTitle" varchar, "RetroWeek" varchar,
    "RetroMonthTitle" varchar, "RetroUniqueWeekNo" int, "EnteredBy" varchar, "DateEntered" timestamp, "ClaimsPulled" int) LANGUAGE sql STABLE AS $$
    SELECT r.RetroNo, r.RetroPeriodNo, r.Complete, r.Canceled, r.SampleNo, COALESCE(s.SampleTitle, s.SampleName)::varchar,
           to_char(to_date(r.RetroUniqueWeekNo::varchar, 'YYYYMMDD'), 'MM/DD/YYYY')::varchar, to_char(r.RetroMonth, 'Mon YYYY')::varchar,
           r.RetroUniqueWeekNo, smart.fnCM2_UserName(r.UserNo), r.DateEntered,
           (SELECT COALESCE(sum(d.ActualSize), 0)::int FROM smart.sam_Sample_DailyProjection d WHERE d.SampleNo = r.SampleNo
             AND date_trunc('month', d.SampleDate) = r.RetroMonth
             AND (r.RetroPeriodNo <> 1 OR d.SampleDate BETWEEN to_date(r.RetroUniqueWeekNo::varchar, 'YYYYMMDD') AND to_date(r.RetroUniqueWeekNo::varchar, 'YYYYMMDD') + 6))
      FROM smart.sam_Sample_Retro r JOIN smart.sam_Master_Sample s ON s.SampleNo = r.SampleNo WHERE r.RetroNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.spCM2004_Retro_Insert(SampleNo int, RetroPeriodNo int, RetroMonth date, RetroUniqueWeekNo varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    -- Without a chosen period, the week the page sends (its weekly view) makes it a weekly retro.
    INSERT INTO smart.sam_Sample_Retro (SampleNo, RetroPeriodNo, RetroMonth, RetroUniqueWeekNo, UserNo)
    SELECT $1, p, date_trunc('month', $3), CASE WHEN p = 1 THEN smart.fnCM2_Int($4) END, $5
      FROM (SELECT COALESCE($2, CASE WHEN smart.fnCM2_Int($4) > 0 THEN 1 ELSE 2 END) AS p) x
$$;
CREATE OR REPLACE FUNCTION smart.spCM2004_Retro_Update(RetroNo int, RetroPeriodNo int, RetroMonth date, RetroUniqueWeekNo varchar DEFAULT NULL,
    UserNo int DEFAULT NULL, Complete boolean DEFAULT NULL, Canceled boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Sample_Retro r SET RetroPeriodNo = $2, RetroMonth = date_trunc('month', $3),
           RetroUniqueWeekNo = CASE WHEN $2 = 1 THEN smart.fnCM2_Int($4) END, UserNo = $5
     WHERE r.RetroNo = $1 AND NOT r.Complete AND NOT r.Canceled
$$;
CREATE OR REPLACE FUNCTION smart.spCM2004_Retro_Cancel(RetroNo int, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Sample_Retro r SET Canceled = true, UserNo = $2 WHERE r.RetroNo = $1 AND NOT r.Complete
$$;
-- The days of a retro's week or month with the sample's population, plan and actual size;
-- ActualCount: the claims already pulled in it.
CREATE OR REPLACE FUNCTION smart.spCM2004_Projection(SampleNo int, RetroMonth date, RetroUniqueWeekNo varchar DEFAULT NULL)
RETURNS TABLE ("SampleDate" varchar, "TotalClaim" int, "TotalPaid" numeric, "PlanSize" int, "ActualSize" int, "ActualCount" int) LANGUAGE sql STABLE AS $$
    WITH days AS (
        SELECT d::date AS d FROM generate_series(
            CASE WHEN COALESCE(smart.fnCM2_Int($3), 0) > 0 THEN to_date($3, 'YYYYMMDD') ELSE date_trunc('month', $2)::date END,
            CASE WHEN COALESCE(smart.fnCM2_Int($3), 0) > 0 THEN to_date($3, 'YYYYMMDD') + 6 ELSE (date_trunc('month', $2) + interval '1 month - 1 day')::date END,
            interval '1 day') d),
    rows AS (
        SELECT days.d, COALESCE(sum(p.TotalClaim), 0)::int AS c, COALESCE(sum(p.TotalPaid), 0) AS paid, COALESCE(sum(p.PlanSize), 0)::int AS plan,
               COALESCE(sum(p.ActualSize), 0)::int AS actual
          FROM days LEFT JOIN smart.sam_Sample_DailyProjection p ON p.SampleNo = $1 AND p.SampleDate = days.d GROUP BY days.d)
    SELECT to_char(r.d, 'MM/DD/YYYY')::varchar, r.c, r.paid, r.plan, r.actual, (SELECT sum(x.actual) FROM rows x)::int FROM rows r ORDER BY r.d
$$;

-- ---------------------------------------------------------------- CM2006 reallocation schedule
-- ReallocatedActionNo: 1 reallocation, 2 adjustment (with strata sizes), 3 retro feed, 4 retro
-- population; Status 1 scheduled, 2 done, 0 removed.
CREATE TABLE IF NOT EXISTS smart.sam_Sample_Reallocation (ReallocationNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Sample_Reallocation ADD COLUMN IF NOT EXISTS SampleNo int, ADD COLUMN IF NOT EXISTS SampleTypeNo int,
    ADD COLUMN IF NOT EXISTS FeedSourceNo int, ADD COLUMN IF NOT EXISTS PlatformNo int, ADD COLUMN IF NOT EXISTS ReportMonth date,
    ADD COLUMN IF NOT EXISTS ReallocatedActionNo int, ADD COLUMN IF NOT EXISTS Status int DEFAULT 1, ADD COLUMN IF NOT EXISTS UserNo int,
    ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
CREATE TABLE IF NOT EXISTS smart.sam_Sample_ReallocationDetail (UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Sample_ReallocationDetail ADD COLUMN IF NOT EXISTS ReallocationNo int, ADD COLUMN IF NOT EXISTS StrataNo int,
    ADD COLUMN IF NOT EXISTS AdjustedSampleSize int;

CREATE OR REPLACE FUNCTION smart.fnCM2006_Action(n int) RETURNS varchar LANGUAGE sql IMMUTABLE AS $$
    SELECT (CASE $1 WHEN 1 THEN 'Reallocation' WHEN 2 THEN 'Adjustment' WHEN 3 THEN 'Retro Feed' WHEN 4 THEN 'Retro Population' END)::varchar
$$;
CREATE OR REPLACE FUNCTION smart.spCM2006_Schedule_List()
RETURNS TABLE ("ReallocationNo" int, "SampleTitle" varchar, "SampleType" varchar, "FeedSource" varchar, "Platform" varchar, "ReportMonth" varchar,
    "ReallocatedAction" varchar, "EnteredBy" varchar, "DateEntered" timestamp, "ShowDetail" int) LANGUAGE sql STABLE AS $$
    SELECT r.ReallocationNo, COALESCE(s.SampleTitle, s.SampleName)::varchar, smart.fnCM2_Code('SampleType', r.SampleTypeNo), smart.fnCM2_Code('CM2001_FeedSource', r.FeedSourceNo),
           smart.fnCM2_Code('CM2001_Platform', r.PlatformNo), to_char(r.ReportMonth, 'Mon YYYY')::varchar, smart.fnCM2006_Action(r.ReallocatedActionNo),
           smart.fnCM2_UserName(r.UserNo), r.DateEntered, r.ReallocatedActionNo
      FROM smart.sam_Sample_Reallocation r JOIN smart.sam_Master_Sample s ON s.SampleNo = r.SampleNo
     WHERE r.Status = 1 ORDER BY r.ReallocationNo
$$;
CREATE OR REPLACE FUNCTION smart.spCM2006_Schedule_Insert(ReallocatedActionNo int, SampleTypeNo int, FeedSourceNo int, SampleNo int, ReportMonth date, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Sample_Reallocation (ReallocatedActionNo, SampleTypeNo, FeedSourceNo, SampleNo, ReportMonth, UserNo)
    VALUES ($1, $2, $3, $4, date_trunc('month', $5), $6)
$$;
CREATE OR REPLACE FUNCTION smart.spCM2006_Schedule_Delete(ReallocationNo int, SampleTitle varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Sample_Reallocation r SET Status = 0, UserNo = COALESCE($3, r.UserNo) WHERE r.ReallocationNo = $1 AND r.Status = 1
$$;
CREATE OR REPLACE FUNCTION smart.spCM2006_AdjSchedule_Insert(SampleTypeNo int, PlatformNo int, SampleNo int, ReportMonth date, UserNo int DEFAULT NULL,
    OUT "GetReallocationNo" int)
LANGUAGE sql AS $$
    INSERT INTO smart.sam_Sample_Reallocation (ReallocatedActionNo, SampleTypeNo, PlatformNo, SampleNo, ReportMonth, UserNo)
    VALUES (2, $1, $2, $3, date_trunc('month', $4), $5) RETURNING ReallocationNo
$$;
CREATE OR REPLACE FUNCTION smart.spCM2006_AdjScheduleDetail_List(ReallocationNo int)
RETURNS TABLE ("StrataNo" int, "AdjustedSampleSize" int) LANGUAGE sql STABLE AS $$
    SELECT d.StrataNo, d.AdjustedSampleSize FROM smart.sam_Sample_ReallocationDetail d WHERE d.ReallocationNo = $1 ORDER BY d.StrataNo
$$;
CREATE OR REPLACE FUNCTION smart.spCM2006_AdjScheduleDetail_Insert(ReallocationNo int, StrataNo int, AdjustedSampleSize int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Sample_ReallocationDetail (ReallocationNo, StrataNo, AdjustedSampleSize) VALUES ($1, $2, $3)
$$;
CREATE OR REPLACE FUNCTION smart.spCM2006_ddSampleList(SampleTypeNo varchar DEFAULT '0', FeedSourceNo varchar DEFAULT '0', PlatformNo varchar DEFAULT '0')
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, COALESCE(s.SampleTitle, s.SampleName)::varchar FROM smart.sam_Master_Sample s
     WHERE s.Status = 1 AND (COALESCE($1, '0') IN ('0', '-1', '') OR s.SampleTypeNo::varchar = $1)
       AND (COALESCE($2, '0') IN ('0', '-1', '') OR s.FeedSourceNo::varchar = $2)
       AND (COALESCE($3, '0') IN ('0', '-1', '') OR s.S_PlatformNo::varchar = $3 OR EXISTS (
            SELECT 1 FROM smart.sam_Master_SampleAccount a WHERE a.SampleNo = s.SampleNo AND a.PlatformNo::varchar = $3))
     ORDER BY 2
$$;
-- The strata of a sample's latest intake (1 to 1 when it has none).
CREATE OR REPLACE FUNCTION smart.spCM2006_StrataRange(SampleNo int)
RETURNS TABLE ("MinStrataNo" int, "MaxStrataNo" int) LANGUAGE sql STABLE AS $$
    SELECT COALESCE(min(st.StrataNo), 1), COALESCE(max(st.StrataNo), 1) FROM smart.sam_Sample_IntakeStrata st
     WHERE st.IntakeNo = (SELECT max(i.IntakeNo) FROM smart.sam_Sample_Intake i WHERE i.SampleNo = $1)
$$;
CREATE OR REPLACE FUNCTION smart.spCM2006_ddReportMonth_History()
RETURNS TABLE ("TransactionValue" varchar, "DisplayValue" varchar) LANGUAGE sql STABLE AS $$
    SELECT to_char(m, 'YYYY-MM-DD')::varchar, to_char(m, 'Mon YYYY')::varchar
      FROM (SELECT DISTINCT r.ReportMonth AS m FROM smart.sam_Sample_Reallocation r) x ORDER BY m DESC
$$;
CREATE OR REPLACE FUNCTION smart.spCM2006_Schedule_History(ReportMonth date)
RETURNS TABLE ("ReallocationNo" int, "SampleTitle" varchar, "ReallocatedAction" varchar, "ScheduleStatus" varchar, "EnteredBy" varchar) LANGUAGE sql STABLE AS $$
    SELECT r.ReallocationNo, COALESCE(s.SampleTitle, s.SampleName)::varchar, smart.fnCM2006_Action(r.ReallocatedActionNo),
           (CASE r.Status WHEN 1 THEN 'Scheduled' WHEN 2 THEN 'Done' ELSE 'Removed' END)::varchar, smart.fnCM2_UserName(r.UserNo)
      FROM smart.sam_Sample_Reallocation r JOIN smart.sam_Master_Sample s ON s.SampleNo = r.SampleNo
     WHERE r.ReportMonth = date_trunc('month', $1) ORDER BY r.ReallocationNo
$$;

-- ---------------------------------------------------------------- seed (keys 7000-7999)
INSERT INTO smart.sam_Master_Office (OfficeNo, OfficeName) VALUES (7001, 'Main office'), (7002, 'East office') ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_RoutingTemplate (RoutingTemplateNo, RoutingTemplateTitle) VALUES (7001, 'Standard routing'), (7002, 'Supervisor review') ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_SampleChecklist (ChecklistNo, ChecklistTitle) VALUES (7001, 'Auditor checklist'), (7002, 'Processor checklist') ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_StrataTemplate (StrataTemplateNo, StrataTemplateTitle) VALUES (7001, 'No strata'), (7002, 'Five strata by paid amount') ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_SampleRuleField (FieldNo, FieldName, DataType) VALUES
    (7001, 'Paid Amount', 'N'), (7002, 'Date Received', 'D'), (7003, 'Provider State', 'S') ON CONFLICT DO NOTHING;

INSERT INTO smart.sam_Master_Sample (SampleNo, SampleTitle, SampleName, SampleTypeNo, SampleLevelNo, SampleGroupNo, SampleClassNo, LongID, OfficeNo, DateEffective,
    Analytics, RoutingTemplateNo, ERTeamTypeNo, VRTeamTypeNo, ReportPeriodNo, AuditsByLocationNo, AuditorChecklistNo, ProcessorChecklistNo,
    FeedSourceNo, Frequency, SamplingMethodNo, ProjectionMethodNo, StrataTemplateNo, SampleSizeType, SampleSize, S_PlatformNo, SampleRule, Offshore, Status, UserNo) VALUES
    (7001, 'G Medical Claims Neyman', 'G Medical Claims Neyman', 1, 1, 1, 1, 'GMED', 7001, '2025-01-01', 'N', 7001, 1, 1, 1, 1, 7001, 7002, 1, 'M', 7, 1, 7002, 1, 120, 1, NULL, 'D', 1, 1),
    (7002, 'G Dental Claims Random', 'G Dental Claims Random', 1, 2, 2, 1, 'GDEN', 7001, '2025-01-01', 'N', 7001, 1, 1, 1, 1, 7001, 7002, 1, 'M', 3, 1, 7001, 1, 60, 1, NULL, 'D', 1, 1),
    (7003, 'G War Tracker Daily', 'G War Tracker Daily', 9, 1, 1, 2, 'GWAR', 7002, '2025-01-01', 'N', 7002, 2, 2, 1, 1, 7001, 7002, 2, 'D', 4, 1, 7001, 1, 4, 1, '5,10', 'D', 1, 1),
    (7004, 'G Offshore Medical', 'G Offshore Medical', 1, 1, 3, 1, 'GMED', 7002, '2025-01-01', 'Y', 7001, 2, 2, 1, 1, 7001, 7002, 1, 'M', 2, 1, 7001, 1, 40, 2, NULL, 'O', 1, 1),
    (7005, 'G Sample To Edit', 'G Sample To Edit', 2, 1, 1, 2, 'GEDT', 7001, '2025-01-01', 'N', 7001, 1, 1, 1, 1, 7001, 7002, 1, 'M', 3, 1, 7001, 1, 30, 1, NULL, 'D', 1, 1)
ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_SampleRuleLine (UniqueNo, SampleNo, FieldNo, Operator, ValueToCompare, UserNo) VALUES
    (7001, 7001, 7001, '>', '1000', 1), (7002, 7003, 7003, '=', 'TX', 1), (7003, 7003, 7001, '>', '100', 1) ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_SampleAccount (UniqueNo, SampleNo, PlatformNo, ID) VALUES (7001, 7004, 2, 'ACC-7004') ON CONFLICT DO NOTHING;

-- This month's populations of sample 7001 (two platforms, three strata) for the Neyman tab.
INSERT INTO smart.sam_Sample_Population (UniqueNo, SampleNo, PopMonth, WeekNo, PlatformNo, StrataNo, TotalClaim, TotalPaid, StdDev)
SELECT 7000 + row_number() OVER (ORDER BY v.pl, v.st), 7001, date_trunc('month', localtimestamp)::date, 0, v.pl, v.st, v.c, v.paid, v.sd
  FROM (VALUES (1, 1, 400, 20000.00, 50.00), (1, 2, 200, 60000.00, 150.00), (1, 3, 50, 90000.00, 600.00),
               (2, 1, 300, 15000.00, 40.00), (2, 2, 100, 30000.00, 120.00), (2, 3, 25, 50000.00, 500.00)) v(pl, st, c, paid, sd)
ON CONFLICT DO NOTHING;
-- Sample 7005's population row to change (monthly population tab).
INSERT INTO smart.sam_Sample_Population (UniqueNo, SampleNo, PopMonth, WeekNo, PlatformNo, StrataNo, TotalClaim, TotalPaid)
VALUES (7101, 7005, date_trunc('month', localtimestamp)::date, 0, 1, 1, 10, 500.00) ON CONFLICT DO NOTHING;

-- This month's plan (monthly projection).
INSERT INTO smart.sam_Sample_MonthlyProjection (UniqueNo, ProjMonth, Sampleset, SortOrder, Platform_Sample_Size_1, Platform_Sample_Size_2) VALUES
    (7001, date_trunc('month', localtimestamp)::date, 'PME', 1, 350, 350), (7002, date_trunc('month', localtimestamp)::date, 'POOH', 2, 100, 100)
ON CONFLICT DO NOTHING;

-- Daily plan of the war tracker (7003) for this month's weekdays, and of sample 7002.
INSERT INTO smart.sam_Sample_DailyProjection (UniqueNo, SampleNo, SampleDate, PlatformNo, TotalClaim, TotalPaid, PlanSize, ActualSize)
SELECT 7000 + row_number() OVER (ORDER BY x.s, d, p), x.s, d::date, p, 20, 1000.00, 2, CASE WHEN d::date <= current_date THEN 1 ELSE 0 END
  FROM (VALUES (7003), (7002)) x(s)
 CROSS JOIN generate_series(date_trunc('month', localtimestamp), date_trunc('month', localtimestamp) + interval '1 month - 1 day', interval '1 day') d
 CROSS JOIN generate_series(1, 2) p
 WHERE extract(isodow FROM d) < 6
ON CONFLICT DO NOTHING;

-- Intake of sample 7001 with three strata.
INSERT INTO smart.sam_Sample_Intake (IntakeNo, SampleNo, IntakeYear, UserNo) VALUES (7001, 7001, extract(year FROM localtimestamp)::int, 1) ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Sample_IntakeStrata (IS_UniqueNo, IntakeNo, StrataNo, StartAmount, EndAmount) VALUES
    (7001, 7001, 1, 0, 99.99), (7002, 7001, 2, 100, 999.99), (7003, 7001, 3, 1000, 99999.99) ON CONFLICT DO NOTHING;

INSERT INTO smart.sam_ErrorCode (ErrorCodeNo, ErrorCode, ErrorTitle, ErrorGroupNo, BusinessOwnerNo, CategoryNo, Status, UserNo) VALUES
    (7001, '7001', 'G Overpayment on paid amount', 1, 1, 1, 1, 1),
    (7002, '7002', 'G Wrong procedure code', 2, 1, 2, 1, 1),
    (7003, '7003', 'G Retired enrollment error', 1, 2, 2, 0, 1)
ON CONFLICT DO NOTHING;

INSERT INTO smart.sam_Master_SOP (SOPNo, SOPTopicNo, SOPName, SOPLink, Status, UserNo) VALUES
    (7001, 1, 'G How to set up a sample', 'http://sop.local/sample', 1, 1),
    (7002, 2, 'G How to audit a claim', 'http://sop.local/audit', 1, 1),
    (7003, 1, 'G Old sampling guide', 'http://sop.local/old', 0, 1)
ON CONFLICT DO NOTHING;

INSERT INTO smart.sam_Sample_Retro (RetroNo, SampleNo, RetroPeriodNo, RetroMonth, RetroUniqueWeekNo, Complete, Canceled, UserNo) VALUES
    (7001, 7002, 2, date_trunc('month', localtimestamp)::date, NULL, false, false, 1),
    (7002, 7001, 2, date_trunc('month', localtimestamp)::date, NULL, true, false, 1)
ON CONFLICT DO NOTHING;

INSERT INTO smart.sam_Sample_Reallocation (ReallocationNo, SampleNo, SampleTypeNo, FeedSourceNo, PlatformNo, ReportMonth, ReallocatedActionNo, Status, UserNo) VALUES
    (7001, 7002, 1, 1, NULL, date_trunc('month', localtimestamp)::date, 1, 1, 1),
    (7002, 7001, 1, NULL, 1, date_trunc('month', localtimestamp)::date, 2, 1, 1),
    (7003, 7004, 1, 1, NULL, date_trunc('month', localtimestamp)::date, 3, 2, 1)
ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Sample_ReallocationDetail (UniqueNo, ReallocationNo, StrataNo, AdjustedSampleSize) VALUES
    (7001, 7002, 1, 10), (7002, 7002, 2, 20), (7003, 7002, 3, 30) ON CONFLICT DO NOTHING;

-- Serial counters past the seed keys of every area (areas seed explicit keys in their own ranges, some
-- loaded after this file), so that rows the pages add never take a seeded key.
SELECT setval(pg_get_serial_sequence('smart.sam_master_sample', 'sampleno'), GREATEST((SELECT max(SampleNo) FROM smart.sam_Master_Sample), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_master_office', 'officeno'), GREATEST((SELECT max(OfficeNo) FROM smart.sam_Master_Office), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_master_routingtemplate', 'routingtemplateno'), GREATEST((SELECT max(RoutingTemplateNo) FROM smart.sam_Master_RoutingTemplate), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_master_samplechecklist', 'checklistno'), GREATEST((SELECT max(ChecklistNo) FROM smart.sam_Master_SampleChecklist), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_master_stratatemplate', 'stratatemplateno'), GREATEST((SELECT max(StrataTemplateNo) FROM smart.sam_Master_StrataTemplate), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_master_sampleaccount', 'uniqueno'), GREATEST((SELECT max(UniqueNo) FROM smart.sam_Master_SampleAccount), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_master_samplerulefield', 'fieldno'), GREATEST((SELECT max(FieldNo) FROM smart.sam_Master_SampleRuleField), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_master_sampleruleline', 'uniqueno'), GREATEST((SELECT max(UniqueNo) FROM smart.sam_Master_SampleRuleLine), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_sample_population', 'uniqueno'), GREATEST((SELECT max(UniqueNo) FROM smart.sam_Sample_Population), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_sample_monthlyprojection', 'uniqueno'), GREATEST((SELECT max(UniqueNo) FROM smart.sam_Sample_MonthlyProjection), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_sample_dailyprojection', 'uniqueno'), GREATEST((SELECT max(UniqueNo) FROM smart.sam_Sample_DailyProjection), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_sample_intake', 'intakeno'), GREATEST((SELECT max(IntakeNo) FROM smart.sam_Sample_Intake), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_sample_intakestrata', 'is_uniqueno'), GREATEST((SELECT max(IS_UniqueNo) FROM smart.sam_Sample_IntakeStrata), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_errorcode', 'errorcodeno'), GREATEST((SELECT max(ErrorCodeNo) FROM smart.sam_ErrorCode), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_master_sop', 'sopno'), GREATEST((SELECT max(SOPNo) FROM smart.sam_Master_SOP), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_sample_retro', 'retrono'), GREATEST((SELECT max(RetroNo) FROM smart.sam_Sample_Retro), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_sample_reallocation', 'reallocationno'), GREATEST((SELECT max(ReallocationNo) FROM smart.sam_Sample_Reallocation), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_sample_reallocationdetail', 'uniqueno'), GREATEST((SELECT max(UniqueNo) FROM smart.sam_Sample_ReallocationDetail), 99999));

-- ---------------------------------------------------------------- menu (700-799)
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (700, 0, 'Sampling Setup', 700, ''),
    (701, 700, 'Sample Setup', 1, 'CM2001.aspx?MenuTitle=Sample%20Setup'),
    (702, 700, 'Error Code Setup', 2, 'CM2003.aspx?MenuTitle=Error%20Code%20Setup'),
    (703, 700, 'Retro Setup', 3, 'CM2004.aspx?MenuTitle=Retro%20Setup'),
    (704, 700, 'Reallocation Schedule', 4, 'CM2006.aspx?MenuTitle=Reallocation%20Schedule'),
    (705, 700, 'SOP Setup', 5, 'CM2007.aspx?MenuTitle=SOP%20Setup'),
    (706, 700, 'Sample Report', 6, 'cr2006.aspx?MenuTitle=Sample%20Report')
ON CONFLICT DO NOTHING;

-- ---------------------------------------------------------------- CM2005 group sample setup (210), keys 7900-7999
CREATE TABLE IF NOT EXISTS smart.sam_Master_GroupSample (GroupSampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS GroupSampleTitle varchar(200);
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS QualityAreaNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS SampleGroupNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS Status boolean DEFAULT true;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS InactivateView1 boolean DEFAULT false;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS InactivateView2 boolean DEFAULT false;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS DateEffective timestamp;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS UserNo int;
CREATE TABLE IF NOT EXISTS smart.sam_Master_GroupSampleDetail (UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS GroupSampleNo int;
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS Status boolean DEFAULT true;
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS UserNo int;
CREATE TABLE IF NOT EXISTS smart.sam_GroupSample_Recalculate (RecalculateNo serial PRIMARY KEY);
ALTER TABLE smart.sam_GroupSample_Recalculate ADD COLUMN IF NOT EXISTS GroupSampleNo int;
ALTER TABLE smart.sam_GroupSample_Recalculate ADD COLUMN IF NOT EXISTS SampleCount int;
ALTER TABLE smart.sam_GroupSample_Recalculate ADD COLUMN IF NOT EXISTS DateRecalculated timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_GroupSample_Recalculate ADD COLUMN IF NOT EXISTS UserNo int;

INSERT INTO smart.sam_Master_GroupSample (GroupSampleNo, GroupSampleTitle, QualityAreaNo, SampleTypeNo, SampleGroupNo, Status, InactivateView1, InactivateView2, DateEffective, UserNo) VALUES
    (7901, 'G Group Medical Claims', 0, 1, 1, true, false, false, '2025-01-01', 1),
    (7902, 'G Group To Change', 0, 1, 3, true, false, false, '2025-01-01', 1)
ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_GroupSampleDetail (UniqueNo, GroupSampleNo, SampleNo, Status, UserNo) VALUES
    (7901, 7901, 7001, true, 1), (7902, 7901, 7004, true, 1), (7903, 7902, 7004, true, 1)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_master_groupsample', 'groupsampleno'), GREATEST((SELECT max(GroupSampleNo) FROM smart.sam_Master_GroupSample), 99999));
SELECT setval(pg_get_serial_sequence('smart.sam_master_groupsampledetail', 'uniqueno'), GREATEST((SELECT max(UniqueNo) FROM smart.sam_Master_GroupSampleDetail), 99999));

-- The group's details (one row).
CREATE OR REPLACE FUNCTION smart.cm2_GroupSample_Detail(GroupSampleNo int)
RETURNS TABLE ("GroupSampleNo" int, "GroupSampleTitle" varchar, "QualityAreaNo" varchar, "QualityArea" varchar, "SampleTypeNo" varchar, "SampleType" varchar,
               "InactivateView1" boolean, "InactivateView2" boolean, "SampleGroupNo" varchar, "SampleGroup" varchar, "DateEffective" timestamp, "Status" boolean)
LANGUAGE sql AS $$
    SELECT g.GroupSampleNo, g.GroupSampleTitle, g.QualityAreaNo::varchar, smart.fnCM2_Code('M2_QualityArea', g.QualityAreaNo),
           g.SampleTypeNo::varchar, smart.fnCM2_Code('SampleType', g.SampleTypeNo), COALESCE(g.InactivateView1, false), COALESCE(g.InactivateView2, false),
           g.SampleGroupNo::varchar, smart.fnCM2_Code('SampleGroup', g.SampleGroupNo), g.DateEffective, COALESCE(g.Status, true)
      FROM smart.sam_Master_GroupSample g WHERE g.GroupSampleNo = $1
$$;
-- A new group; it is in force when its effective date has come.
CREATE OR REPLACE FUNCTION smart.cm2_GroupSample_Insert(GroupSampleTitle varchar, QualityAreaNo int, SampleTypeNo int, SampleGroupNo int, DateEffective timestamp,
    InactivateView1 boolean DEFAULT false, InactivateView2 boolean DEFAULT false, Status boolean DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_GroupSample (GroupSampleTitle, QualityAreaNo, SampleTypeNo, SampleGroupNo, DateEffective, InactivateView1, InactivateView2, Status, UserNo)
    VALUES ($1, $2, $3, $4, $5, COALESCE($6, false), COALESCE($7, false), $5 <= localtimestamp, $9)
$$;
CREATE OR REPLACE FUNCTION smart.cm2_GroupSample_Update(GroupSampleNo int, GroupSampleTitle varchar, QualityAreaNo int, SampleTypeNo int, SampleGroupNo int,
    DateEffective timestamp, InactivateView1 boolean DEFAULT false, InactivateView2 boolean DEFAULT false, Status boolean DEFAULT true, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_GroupSample g SET GroupSampleTitle = $2, QualityAreaNo = $3, SampleTypeNo = $4, SampleGroupNo = $5, DateEffective = $6,
           InactivateView1 = COALESCE($7, false), InactivateView2 = COALESCE($8, false), Status = COALESCE($9, true), UserNo = $10
     WHERE g.GroupSampleNo = $1
$$;
-- The group's samples: one row with their titles, the list of them, the other samples it may take.
CREATE OR REPLACE FUNCTION smart.cm2_GroupSample_SampleList(GroupSampleNo int)
RETURNS TABLE ("GroupSampleNo" int, "SampleList" varchar)
LANGUAGE sql AS $$
    SELECT g.GroupSampleNo, COALESCE((SELECT string_agg(COALESCE(s.SampleTitle, s.SampleName), ', ' ORDER BY COALESCE(s.SampleTitle, s.SampleName))
                                        FROM smart.sam_Master_GroupSampleDetail d JOIN smart.sam_Master_Sample s ON s.SampleNo = d.SampleNo
                                       WHERE d.GroupSampleNo = g.GroupSampleNo AND d.Status), '')::varchar
      FROM smart.sam_Master_GroupSample g WHERE g.GroupSampleNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm2_GroupSample_Samples(GroupSampleNo int)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar)
LANGUAGE sql AS $$
    SELECT s.SampleNo, COALESCE(s.SampleTitle, s.SampleName)::varchar
      FROM smart.sam_Master_GroupSampleDetail d JOIN smart.sam_Master_Sample s ON s.SampleNo = d.SampleNo
     WHERE d.GroupSampleNo = $1 AND d.Status ORDER BY 2
$$;
CREATE OR REPLACE FUNCTION smart.cm2_GroupSample_OtherSamples(GroupSampleNo int)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar)
LANGUAGE sql AS $$
    SELECT s.SampleNo, COALESCE(s.SampleTitle, s.SampleName)::varchar
      FROM smart.sam_Master_Sample s JOIN smart.sam_Master_GroupSample g ON g.GroupSampleNo = $1 AND s.SampleTypeNo = g.SampleTypeNo
     WHERE NOT EXISTS (SELECT 1 FROM smart.sam_Master_GroupSampleDetail d WHERE d.GroupSampleNo = $1 AND d.SampleNo = s.SampleNo AND d.Status) ORDER BY 2
$$;
CREATE OR REPLACE FUNCTION smart.cm2_GroupSample_SampleAdd(GroupSampleNo int, SampleNo int, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_GroupSampleDetail (GroupSampleNo, SampleNo, Status, UserNo) VALUES ($1, $2, true, $3)
$$;
-- A sample taken out of the group is closed, not deleted.
CREATE OR REPLACE FUNCTION smart.cm2_GroupSample_SampleRemove(GroupSampleNo int, SampleNo int, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_GroupSampleDetail d SET Status = false, UserNo = $3 WHERE d.GroupSampleNo = $1 AND d.SampleNo = $2 AND d.Status
$$;
-- Recalculation of the group: a history entry with the count of its samples.
CREATE OR REPLACE FUNCTION smart.cm2_GroupSample_RecalculateHistory(GroupSampleNo int)
RETURNS TABLE ("DateRecalculated" timestamp, "SampleCount" int, "UserName" varchar)
LANGUAGE sql AS $$
    SELECT r.DateRecalculated, r.SampleCount, (u.FirstName || ' ' || u.LastName)::varchar
      FROM smart.sam_GroupSample_Recalculate r LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = r.UserNo
     WHERE r.GroupSampleNo = $1 ORDER BY r.RecalculateNo DESC
$$;
CREATE OR REPLACE FUNCTION smart.cm2_GroupSample_Recalculate(GroupSampleNo int, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_GroupSample_Recalculate (GroupSampleNo, SampleCount, DateRecalculated, UserNo)
    SELECT $1, count(*), localtimestamp, $2 FROM smart.sam_Master_GroupSampleDetail d WHERE d.GroupSampleNo = $1 AND d.Status
$$;

INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (707, 700, 'Group Sample Setup', 7, 'CM2005.aspx?MenuTitle=Group%20Sample%20Setup')
ON CONFLICT DO NOTHING;
