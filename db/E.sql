-- Area E: the claim audit screens (AQ1001, AQ1002, APM1001, AA1001, AV1001 and the error, claim
-- information and SME frames AQ1001a/b/c, AA2002b/n), the SME Q&A journal (AQ1003), analytics
-- (AZ1001, AZ1002, AR3001), the code screens (CD1001-CD1003) and account locations.
-- Seed keys 5000-5999; menu rows 500-599.
SET search_path = smart, public;

-- ---------------------------------------------------------------- tables
CREATE TABLE IF NOT EXISTS smart.sam_Audit_Open (UniqueClaimNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReportMonth timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AnalyticStageNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AnalystNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS UnitNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PlatformNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleTitle varchar(100);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ProcessorID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ErrorReceiverNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OfficeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PaidAmount numeric(19,2);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AdjudicationTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimErrorTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SHPaidAmount numeric(19,2);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS FERequested boolean;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS FinalError boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHold boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AccountNumber varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SubmitterID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ACAProviderType varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ACAPOSCodeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ACAFormCodeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ACAMediaTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ACACOBTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SiteNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS CPSkillLevel varchar(20);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimComplexityNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS FinalizedCategoryNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ACANetworkTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS DateUpdated timestamp;

CREATE TABLE IF NOT EXISTS smart.sam_Audit_Error (UniqueErrorNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ErrorCodeNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ErrorLevelNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ErrorFlagNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ErrorStatus varchar(2) DEFAULT 'N';
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS Internal boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS OverPaidAmount numeric(19,4) DEFAULT 0;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS UnderPaidAmount numeric(19,4) DEFAULT 0;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS CPOwned boolean;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS Response varchar(500);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS SOPNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS RootCause text;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS isSubmit boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ErrorReceiverNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS EnteredBy int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

CREATE TABLE IF NOT EXISTS smart.sam_Audit_Comment (CommentNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Comment ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_Comment ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Comment ADD COLUMN IF NOT EXISTS UserNo int;
ALTER TABLE smart.sam_Audit_Comment ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_Audit_Comment ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

CREATE TABLE IF NOT EXISTS smart.sam_Audit_File (FileNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_File ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_File ADD COLUMN IF NOT EXISTS QANo int;
ALTER TABLE smart.sam_Audit_File ADD COLUMN IF NOT EXISTS FileName varchar(100);
ALTER TABLE smart.sam_Audit_File ADD COLUMN IF NOT EXISTS FileSize int;
ALTER TABLE smart.sam_Audit_File ADD COLUMN IF NOT EXISTS FileContent bytea;
ALTER TABLE smart.sam_Audit_File ADD COLUMN IF NOT EXISTS UploadedByNo int;
ALTER TABLE smart.sam_Audit_File ADD COLUMN IF NOT EXISTS Enabled boolean DEFAULT true;
ALTER TABLE smart.sam_Audit_File ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

CREATE TABLE IF NOT EXISTS smart.sam_Audit_ChangeInfo (ChangeNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_ChangeInfo ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_ChangeInfo ADD COLUMN IF NOT EXISTS ChangeTypeNo int;
ALTER TABLE smart.sam_Audit_ChangeInfo ADD COLUMN IF NOT EXISTS OldValue varchar(100);
ALTER TABLE smart.sam_Audit_ChangeInfo ADD COLUMN IF NOT EXISTS NewValue varchar(100);
ALTER TABLE smart.sam_Audit_ChangeInfo ADD COLUMN IF NOT EXISTS ClaimActionReasonNo int;
ALTER TABLE smart.sam_Audit_ChangeInfo ADD COLUMN IF NOT EXISTS ReplacedValue varchar(100);
ALTER TABLE smart.sam_Audit_ChangeInfo ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_Audit_ChangeInfo ADD COLUMN IF NOT EXISTS UserNo int;
ALTER TABLE smart.sam_Audit_ChangeInfo ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

CREATE TABLE IF NOT EXISTS smart.sam_Master_ErrorCode (ErrorCodeNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_ErrorCode ADD COLUMN IF NOT EXISTS ErrorCode varchar(20);
ALTER TABLE smart.sam_Master_ErrorCode ADD COLUMN IF NOT EXISTS ErrorDescription varchar(500);
ALTER TABLE smart.sam_Master_ErrorCode ADD COLUMN IF NOT EXISTS CategoryNo int;
ALTER TABLE smart.sam_Master_ErrorCode ADD COLUMN IF NOT EXISTS ErrorTypeNo int;
ALTER TABLE smart.sam_Master_ErrorCode ADD COLUMN IF NOT EXISTS PlatformNo int;
ALTER TABLE smart.sam_Master_ErrorCode ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;

CREATE TABLE IF NOT EXISTS smart.sam_Master_Office (OfficeNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_Office ADD COLUMN IF NOT EXISTS OfficeName varchar(100);

-- Analytics units and their analysts.
CREATE TABLE IF NOT EXISTS smart.sam_E_AnalyticsUnit (UnitNo int PRIMARY KEY, UnitName varchar(100));
CREATE TABLE IF NOT EXISTS smart.sam_E_AnalyticsUnitMember (UnitNo int, UserNo int, PRIMARY KEY (UnitNo, UserNo));

CREATE TABLE IF NOT EXISTS smart.sam_Master_SOP (SOPNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_SOP ADD COLUMN IF NOT EXISTS SOPTopicNo int;
ALTER TABLE smart.sam_Master_SOP ADD COLUMN IF NOT EXISTS SOPName varchar(200);

-- SME questions on a claim, their answers, and the SME teams a question goes to.
CREATE TABLE IF NOT EXISTS smart.sam_E_SMETeam (TeamNo int PRIMARY KEY, TeamName varchar(100), JobGroupNo int);
CREATE TABLE IF NOT EXISTS smart.sam_E_SMETeamMember (TeamNo int, UserNo int, PRIMARY KEY (TeamNo, UserNo));
CREATE TABLE IF NOT EXISTS smart.sam_E_SME (
    QANo          serial PRIMARY KEY,
    UniqueClaimNo int,
    AuditStageNo  int,
    JobGroupNo    int,
    SenderNo      int,
    SMENo         int,
    SMETeamNo     int,
    Question      text,
    Closed        boolean DEFAULT false,
    OnHold        boolean DEFAULT false,
    OnHoldReasonNo int,
    DateEntered   timestamp DEFAULT localtimestamp
);
CREATE TABLE IF NOT EXISTS smart.sam_E_SMEComment (
    CommentNo   serial PRIMARY KEY,
    QANo        int,
    UserNo      int,
    Comments    text,
    DateEntered timestamp DEFAULT localtimestamp
);

-- Account numbers and their entity (AccountLocation).
CREATE TABLE IF NOT EXISTS smart.sam_Master_AccountLocation (
    AccountLocationNo serial PRIMARY KEY,
    AccountNumber     varchar(50) UNIQUE,
    Entity            varchar(100),
    Status            boolean DEFAULT true,
    UpdatedBy         int
);

-- Feed sources (CD1003).
CREATE TABLE IF NOT EXISTS smart.sam_Master_FeedSource (
    FeedSourceNo serial PRIMARY KEY,
    FeedSource   varchar(20),
    Code         varchar(20),
    "Desc"       varchar(200),
    Hide         boolean DEFAULT false
);

-- ---------------------------------------------------------------- helpers
CREATE OR REPLACE FUNCTION smart.sam3_E_UserName(UserNo int) RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT u.FirstName || ' ' || u.LastName FROM smart.sam_Master_UserList u WHERE u.UserNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_Code(Category varchar, Code varchar) RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT c.LookupTitle FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = $1 AND c.LookupCode = $2 LIMIT 1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_StageName(AuditStageNo int) RETURNS varchar LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE $1 WHEN 2 THEN 'New' WHEN 3 THEN 'Charged' WHEN 4 THEN 'Rebutted' WHEN 5 THEN 'Second Charged'
                   WHEN 7 THEN 'Appeal Panel' WHEN 8 THEN 'Validation' WHEN 9 THEN 'Closed' ELSE '' END
$$;

-- ---------------------------------------------------------------- claim audit screens
-- Claims by report month, one count column a stage (S2 ... S9); the auditor (job type 1) sees
-- the claims given to him, the other job types every claim under audit.
CREATE OR REPLACE FUNCTION smart.sam3_E_gvWorkInProgress(UserNo int, JobTypeNo int)
RETURNS TABLE ("ReportMonth" timestamp, "S2" int, "S3" int, "S4" int, "S5" int, "S7" int, "S8" int, "S9" int)
LANGUAGE sql AS $$
    SELECT o.ReportMonth::timestamp,
           count(*) FILTER (WHERE o.AuditStageNo = 2)::int, count(*) FILTER (WHERE o.AuditStageNo = 3)::int,
           count(*) FILTER (WHERE o.AuditStageNo = 4)::int, count(*) FILTER (WHERE o.AuditStageNo = 5)::int,
           count(*) FILTER (WHERE o.AuditStageNo = 7)::int, count(*) FILTER (WHERE o.AuditStageNo = 8)::int,
           count(*) FILTER (WHERE o.AuditStageNo = 9)::int
      FROM smart.sam_Audit_Open o
     WHERE o.AuditStageNo IS NOT NULL AND o.Status = 1 AND (COALESCE($2, 0) <> 1 OR o.AuditorNo = $1)
     GROUP BY o.ReportMonth ORDER BY o.ReportMonth DESC
$$;

CREATE OR REPLACE FUNCTION smart.sam3_E_gvClaimList(ReportMonth timestamp, AuditStageNo int, UserNo int)
RETURNS TABLE ("UniqueClaimNo" int, "AuditStageNo" int, "ClaimID" varchar, "ProcessorID" varchar, "PaidAmount" numeric,
               "FinalError" boolean, "OnHold" boolean, "SMEOpen" int, "SMEClose" int)
LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.AuditStageNo, o.ClaimID, o.ProcessorID, o.PaidAmount, COALESCE(o.FinalError, false), COALESCE(o.OnHold, false),
           (SELECT count(*) FROM smart.sam_E_SME q WHERE q.UniqueClaimNo = o.UniqueClaimNo AND NOT q.Closed)::int,
           (SELECT count(*) FROM smart.sam_E_SME q WHERE q.UniqueClaimNo = o.UniqueClaimNo AND q.Closed)::int
      FROM smart.sam_Audit_Open o
     WHERE o.ReportMonth = $1::date AND o.AuditStageNo = $2 AND o.Status = 1
     ORDER BY o.UniqueClaimNo
$$;

CREATE OR REPLACE FUNCTION smart.sam3_E_fvSingleClaim(UniqueClaimNo int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "AuditStage" varchar, "ProcessorID" varchar, "ErrorReceiverNo" int,
               "OfficeName" varchar, "OfficeNo" int, "PaidAmount" numeric, "AdjudicationType" varchar, "AdjudicationTypeNo" int,
               "ClaimType" varchar, "ClaimTypeNo" int, "ClaimErrorType" varchar, "ClaimErrorTypeNo" int, "SHPaidAmount" numeric,
               "FERequested" varchar, "DeleteButton" boolean)
LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, smart.sam3_E_StageName(o.AuditStageNo), o.ProcessorID, o.ErrorReceiverNo,
           f.OfficeName, o.OfficeNo, round(o.PaidAmount, 2), CASE o.AdjudicationTypeNo WHEN 2 THEN 'A' WHEN 3 THEN 'M' ELSE '' END::varchar,
           o.AdjudicationTypeNo, smart.sam3_E_Code('E_ClaimType', o.ClaimTypeNo::varchar), o.ClaimTypeNo,
           smart.sam3_E_Code('E_ClaimErrorType', o.ClaimErrorTypeNo::varchar), o.ClaimErrorTypeNo, round(o.SHPaidAmount, 2),
           (CASE WHEN COALESCE(o.FERequested, false) THEN 'True' ELSE 'False' END)::varchar, o.AuditStageNo = 2 AND NOT EXISTS (SELECT 1 FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo)
      FROM smart.sam_Audit_Open o LEFT JOIN smart.sam_Master_Office f ON f.OfficeNo = o.OfficeNo
     WHERE o.UniqueClaimNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.sam3_E_ddClaimType()
RETURNS TABLE ("ClaimTypeNo" varchar, "ClaimType" varchar) LANGUAGE sql AS $$
    SELECT c.LookupCode, c.LookupTitle FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = 'E_ClaimType' AND c.Status = 1 ORDER BY c.SortOrder
$$;

-- Submits (or holds) the claim at its stage: saves the claim type, error type, should-have-paid
-- amount and the stage's comment; a submit moves the claim on (New: to Charged, or Closed when
-- there is no error; Charged/Second Charged: Rebutted; Rebutted: Appeal Panel; Appeal Panel:
-- Validation; Validation: Closed).
CREATE OR REPLACE FUNCTION smart.sam3_E_SubmitClaim(UniqueClaimNo int, AuditStageNo int, UserNo int, ClaimTypeNo int DEFAULT NULL,
    ClaimErrorTypeNo int DEFAULT NULL, SHPaidAmount numeric DEFAULT NULL, FERequested boolean DEFAULT NULL, Comments text DEFAULT NULL,
    OnHold boolean DEFAULT false, OUT "ReturnMessage" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE stage int;
BEGIN
    SELECT o.AuditStageNo INTO stage FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $1;
    IF stage IS NULL THEN "ReturnMessage" := 'The claim does not exist.'; RETURN; END IF;
    IF stage <> $2 AND NOT ($2 = 4 AND stage = 6) AND NOT ($2 = 3 AND stage = 5) THEN
        "ReturnMessage" := 'The claim has moved on to ' || smart.sam3_E_StageName(stage) || '.'; RETURN;
    END IF;
    UPDATE smart.sam_Audit_Open o SET
        ClaimTypeNo = COALESCE($4, o.ClaimTypeNo), ClaimErrorTypeNo = COALESCE($5, o.ClaimErrorTypeNo),
        SHPaidAmount = CASE WHEN $5 IS NULL THEN o.SHPaidAmount ELSE $6 END, FERequested = COALESCE($7, o.FERequested),
        OnHold = COALESCE($9, false), DateUpdated = localtimestamp,
        FinalError = CASE WHEN NOT COALESCE($9, false) AND stage = 8 THEN COALESCE(o.ClaimErrorTypeNo, $5, 3) <> 3 ELSE o.FinalError END,
        AuditStageNo = CASE WHEN COALESCE($9, false) THEN o.AuditStageNo
                            ELSE CASE stage WHEN 2 THEN CASE WHEN COALESCE($5, o.ClaimErrorTypeNo) = 3 THEN 9 ELSE 3 END
                                            WHEN 3 THEN 4 WHEN 5 THEN 4 WHEN 4 THEN 7 WHEN 6 THEN 7 WHEN 7 THEN 8 WHEN 8 THEN 9 ELSE stage END END
     WHERE o.UniqueClaimNo = $1;
    IF $8 IS NOT NULL THEN
        UPDATE smart.sam_Audit_Comment c SET Comments = $8, UserNo = $3, DateEntered = localtimestamp WHERE c.UniqueClaimNo = $1 AND c.AuditStageNo = stage;
        IF NOT FOUND THEN
            INSERT INTO smart.sam_Audit_Comment (UniqueClaimNo, AuditStageNo, UserNo, Comments) VALUES ($1, stage, $3, $8);
        END IF;
    END IF;
    "ReturnMessage" := '';
END $$;

CREATE OR REPLACE FUNCTION smart.sam3_E_fvAuditorAction(UniqueClaimNo int)
RETURNS TABLE ("SMECount" int) LANGUAGE sql AS $$
    SELECT count(*)::int FROM smart.sam_E_SME q WHERE q.UniqueClaimNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.sam3_E_gvErrorList(UniqueClaimNo int)
RETURNS TABLE ("UniqueErrorNo" int, "ErrorFlagNo" int, "ErrorStatus" varchar, "ErrorCode" varchar, "ErrorDescription" varchar,
               "ErrorFlag" varchar, "ErrorStatusDetail" varchar, "Response" varchar, "OverPaidAmount" numeric, "UnderPaidAmount" numeric)
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, e.ErrorFlagNo, e.ErrorStatus, c.ErrorCode, c.ErrorDescription, smart.sam3_E_Code('E_ErrorFlag', e.ErrorFlagNo::varchar),
           smart.sam3_E_Code('E_ErrorStatus', e.ErrorStatus), COALESCE(e.Response, 'Response'), e.OverPaidAmount, e.UnderPaidAmount
      FROM smart.sam_Audit_Error e LEFT JOIN smart.sam_Master_ErrorCode c ON c.ErrorCodeNo = e.ErrorCodeNo
     WHERE e.UniqueClaimNo = $1 ORDER BY e.UniqueErrorNo
$$;

CREATE OR REPLACE FUNCTION smart.sam3_E_fvComments(UniqueClaimNo int, AuditStageNo int)
RETURNS TABLE ("Comments" text) LANGUAGE sql AS $$
    SELECT c.Comments FROM smart.sam_Audit_Comment c WHERE c.UniqueClaimNo = $1 AND c.AuditStageNo = $2
$$;

CREATE OR REPLACE FUNCTION smart.sam3_E_gvComments(UniqueClaimNo int)
RETURNS TABLE ("AuditStage" varchar, "UserName" varchar, "Comments" text, "DateEntered" timestamp) LANGUAGE sql AS $$
    SELECT smart.sam3_E_StageName(c.AuditStageNo), smart.sam3_E_UserName(c.UserNo), c.Comments, c.DateEntered
      FROM smart.sam_Audit_Comment c WHERE c.UniqueClaimNo = $1 ORDER BY c.DateEntered
$$;

CREATE OR REPLACE FUNCTION smart.sam3_E_DeleteClaim(UniqueClaimNo int, UserNo int) RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open SET Status = 0, DateUpdated = localtimestamp WHERE UniqueClaimNo = $1 AND AuditStageNo = 2
$$;

-- The next New claim for the auditor (his own first, then one nobody has), given to him; an empty
-- number when there is none.
CREATE OR REPLACE FUNCTION smart.sam3_E_GetNewClaim(UserNo int)
RETURNS TABLE ("UniqueClaimNo" varchar) LANGUAGE plpgsql AS $$
DECLARE n int;
BEGIN
    SELECT o.UniqueClaimNo INTO n FROM smart.sam_Audit_Open o
     WHERE o.AuditStageNo = 2 AND o.Status = 1 AND (o.AuditorNo = $1 OR o.AuditorNo IS NULL)
     ORDER BY (o.AuditorNo IS NULL), o.UniqueClaimNo LIMIT 1;
    UPDATE smart.sam_Audit_Open o SET AuditorNo = $1 WHERE o.UniqueClaimNo = n;
    RETURN QUERY SELECT COALESCE(n::varchar, '');
END $$;

-- Cancel hands the claim back: nobody has it.
CREATE OR REPLACE FUNCTION smart.sam3_E_CancelClaim(UniqueClaimNo int, UserNo int) RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open SET AuditorNo = NULL WHERE UniqueClaimNo = $1 AND AuditorNo = $2
$$;

-- Attached files of a claim (and, with QANo, of an SME question).
CREATE OR REPLACE FUNCTION smart.sam3_E_File_List(UniqueClaimNo int)
RETURNS TABLE ("FileNo" int, "FileName" varchar, "FileSize" int, "UploadedBy" varchar, "UploadedByNo" int, "Enabled" boolean) LANGUAGE sql AS $$
    SELECT f.FileNo, f.FileName, f.FileSize, smart.sam3_E_UserName(f.UploadedByNo), f.UploadedByNo, f.Enabled
      FROM smart.sam_Audit_File f WHERE f.UniqueClaimNo = $1 AND f.Enabled ORDER BY f.FileNo
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_File_Get(FileNo int)
RETURNS TABLE ("FileName" varchar, "FileContent" bytea) LANGUAGE sql AS $$
    SELECT f.FileName, f.FileContent FROM smart.sam_Audit_File f WHERE f.FileNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_File_Insert(UniqueClaimNo int, UserNo int, FileName varchar, FileSize int, FileContent bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_File (UniqueClaimNo, FileName, FileSize, FileContent, UploadedByNo) VALUES ($1, $3, $4, $5, $2)
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_File_Delete(FileNo int, UserNo int) RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_File SET Enabled = false WHERE FileNo = $1 AND UploadedByNo = $2
$$;

-- ---------------------------------------------------------------- errors (AQ1001a, AA2002b, AA2002n)
CREATE OR REPLACE FUNCTION smart.sam3_E_Error_Get(UniqueErrorNo int)
RETURNS TABLE ("UniqueErrorNo" int, "CategoryNo" int, "ErrorTypeNo" int, "ErrorCodeNo" int, "ErrorCode" varchar, "ErrorLevelNo" int,
               "ErrorFlagNo" int, "ErrorStatus" varchar, "Internal" boolean, "OverPaidAmount" numeric, "UnderPaidAmount" numeric,
               "SampleTypeNo" int, "CPOwned" boolean)
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, c.CategoryNo, c.ErrorTypeNo, e.ErrorCodeNo, c.ErrorCode, e.ErrorLevelNo, e.ErrorFlagNo, e.ErrorStatus,
           COALESCE(e.Internal, false), e.OverPaidAmount, e.UnderPaidAmount, o.SampleTypeNo, e.CPOwned
      FROM smart.sam_Audit_Error e LEFT JOIN smart.sam_Master_ErrorCode c ON c.ErrorCodeNo = e.ErrorCodeNo
      LEFT JOIN smart.sam_Audit_Open o ON o.UniqueClaimNo = e.UniqueClaimNo
     WHERE e.UniqueErrorNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.sam3_E_Error_Insert(UniqueClaimNo int, AuditStageNo int, ErrorCodeNo int, ErrorLevelNo int, ErrorFlagNo int,
    ErrorReceiverNo int DEFAULT NULL, UserNo int DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_Error (UniqueClaimNo, AuditStageNo, ErrorCodeNo, ErrorLevelNo, ErrorFlagNo, ErrorReceiverNo, EnteredBy, ErrorStatus)
    VALUES ($1, $2, $3, $4, $5, $6, $7, 'N')
$$;

CREATE OR REPLACE FUNCTION smart.sam3_E_Error_Update(UniqueErrorNo int, ErrorCodeNo int, ErrorLevelNo int, ErrorFlagNo int, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error SET ErrorCodeNo = $2, ErrorLevelNo = $3, ErrorFlagNo = $4, EnteredBy = $5 WHERE UniqueErrorNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.sam3_E_Error_Change(UniqueErrorNo int, ErrorCodeNo int, ErrorStatus varchar, ErrorLevelNo int, ErrorFlagNo int,
    Internal boolean, OverPaidAmount numeric, UnderPaidAmount numeric, UserNo int DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error e SET ErrorCodeNo = COALESCE($2, e.ErrorCodeNo), ErrorStatus = COALESCE($3, e.ErrorStatus), ErrorLevelNo = $4,
           ErrorFlagNo = COALESCE($5, e.ErrorFlagNo), Internal = COALESCE($6, false), OverPaidAmount = COALESCE($7, 0), UnderPaidAmount = COALESCE($8, 0), EnteredBy = $9
     WHERE e.UniqueErrorNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.sam3_E_Error_ChangeNew(UniqueErrorNo int, ErrorCodeNo int, ErrorStatus varchar, ErrorLevelNo int, ErrorFlagNo int,
    Internal boolean, OverPaidAmount numeric, UnderPaidAmount numeric, CPOwned int DEFAULT NULL, Comment text DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error e SET ErrorCodeNo = COALESCE($2, e.ErrorCodeNo), ErrorStatus = COALESCE($3, e.ErrorStatus), ErrorLevelNo = $4,
           ErrorFlagNo = COALESCE($5, e.ErrorFlagNo), Internal = COALESCE($6, false), OverPaidAmount = COALESCE($7, 0), UnderPaidAmount = COALESCE($8, 0),
           CPOwned = CASE WHEN $9 IS NULL THEN e.CPOwned ELSE $9 = 1 END, Comments = COALESCE($10, e.Comments), EnteredBy = $11
     WHERE e.UniqueErrorNo = $1
$$;

-- Error codes by text (Transaction T: code or description holds the text) or by category and
-- type (S).
CREATE OR REPLACE FUNCTION smart.sam3_E_ErrorCode_List(Transaction varchar, ErrorCode varchar DEFAULT NULL, CategoryNo int DEFAULT NULL, ErrorTypeNo int DEFAULT NULL)
RETURNS TABLE ("ErrorCodeNo" int, "ErrorCodeText" varchar) LANGUAGE sql AS $$
    SELECT c.ErrorCodeNo, (c.ErrorCode || ' - ' || c.ErrorDescription)::varchar FROM smart.sam_Master_ErrorCode c
     WHERE c.Status = 1 AND CASE WHEN $1 = 'T'
               THEN trim(COALESCE($2, '')) <> '' AND (c.ErrorCode ILIKE '%' || trim($2) || '%' OR c.ErrorDescription ILIKE '%' || trim($2) || '%')
               ELSE ($3 IS NULL OR c.CategoryNo = $3) AND ($4 IS NULL OR c.ErrorTypeNo = $4) AND ($3 IS NOT NULL OR $4 IS NOT NULL) END
     ORDER BY c.ErrorCode
$$;

CREATE OR REPLACE FUNCTION smart.sam3_E_ErrorCode_Get(ErrorCodeNo int)
RETURNS TABLE ("ErrorDescription" varchar) LANGUAGE sql AS $$
    SELECT c.ErrorDescription FROM smart.sam_Master_ErrorCode c WHERE c.ErrorCodeNo = $1
$$;

-- ---------------------------------------------------------------- claim information (AQ1001b)
-- Change 1: paid amount, 2: office, 3: adjudication type (and the processor for a manual claim).
-- The claim stays in the audit (KeepAudit 1) unless it is no longer New.
CREATE OR REPLACE FUNCTION smart.sam3_E_ChangeClaimInfo(UniqueClaimNo int, ChangeTypeNo int, OldValue varchar, NewValue varchar,
    ClaimActionReasonNo int DEFAULT NULL, ReplacedValue varchar DEFAULT NULL, Comments text DEFAULT NULL, UserNo int DEFAULT NULL, OUT "KeepAudit" int)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    INSERT INTO smart.sam_Audit_ChangeInfo (UniqueClaimNo, ChangeTypeNo, OldValue, NewValue, ClaimActionReasonNo, ReplacedValue, Comments, UserNo)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8);
    UPDATE smart.sam_Audit_Open o SET
        PaidAmount = CASE WHEN $2 = 1 THEN $4::numeric ELSE o.PaidAmount END,
        OfficeNo = CASE WHEN $2 = 2 THEN $4::int ELSE o.OfficeNo END,
        AdjudicationTypeNo = CASE WHEN $2 = 3 THEN $4::int ELSE o.AdjudicationTypeNo END,
        ProcessorID = CASE WHEN $2 = 3 AND COALESCE($6, '') <> '' THEN $6 ELSE o.ProcessorID END,
        DateUpdated = localtimestamp
     WHERE o.UniqueClaimNo = $1;
    "KeepAudit" := 1;
END $$;

CREATE OR REPLACE FUNCTION smart.sam3_E_CheckLoginID(LoginID varchar, OUT "ReturnMessage" varchar) LANGUAGE sql AS $$
    SELECT CASE WHEN EXISTS (SELECT 1 FROM smart.sam_Master_UserList u WHERE u.NTID = $1 AND u.Status = 1)
                THEN 'The login ' || $1 || ' is valid.' ELSE 'The login ' || COALESCE($1, '') || ' is not found.' END
$$;

-- ---------------------------------------------------------------- SME questions (AQ1001c, AQ1003)
CREATE OR REPLACE FUNCTION smart.sam3_E_SME_List(UniqueClaimNo int)
RETURNS TABLE ("QANo" int, "Closed" boolean, "Question" text, "SMEName" varchar, "DateEntered" timestamp) LANGUAGE sql AS $$
    SELECT q.QANo, q.Closed, q.Question, smart.sam3_E_UserName(q.SMENo), q.DateEntered FROM smart.sam_E_SME q WHERE q.UniqueClaimNo = $1 ORDER BY q.QANo
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_SME_Get(QANo int)
RETURNS TABLE ("QANo" int, "UniqueClaimNo" int, "ClaimID" varchar, "Question" text, "SMETeam" varchar, "SMEName" varchar, "SenderName" varchar) LANGUAGE sql AS $$
    SELECT q.QANo, q.UniqueClaimNo, o.ClaimID, q.Question, t.TeamName, smart.sam3_E_UserName(q.SMENo), smart.sam3_E_UserName(q.SenderNo)
      FROM smart.sam_E_SME q LEFT JOIN smart.sam_Audit_Open o ON o.UniqueClaimNo = q.UniqueClaimNo LEFT JOIN smart.sam_E_SMETeam t ON t.TeamNo = q.SMETeamNo
     WHERE q.QANo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_SME_Insert(UniqueClaimNo int, AuditStageNo int, JobGroupNo int, SenderNo int, SMENo int, SMETeamNo int, Question text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_E_SME (UniqueClaimNo, AuditStageNo, JobGroupNo, SenderNo, SMENo, SMETeamNo, Question) VALUES ($1, $2, $3, $4, $5, $6, $7)
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_SME_TeamList(JobGroupNo int)
RETURNS TABLE ("TeamNo" int, "TeamName" varchar) LANGUAGE sql AS $$
    SELECT t.TeamNo, t.TeamName FROM smart.sam_E_SMETeam t WHERE t.JobGroupNo = $1 ORDER BY t.TeamName
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_SME_TeamMemberList(TeamNo int)
RETURNS TABLE ("UserNo" int, "UserName" varchar) LANGUAGE sql AS $$
    SELECT m.UserNo, smart.sam3_E_UserName(m.UserNo) FROM smart.sam_E_SMETeamMember m WHERE m.TeamNo = $1 ORDER BY 2
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_SME_CommentList(QANo int)
RETURNS TABLE ("UserName" varchar, "Comments" text, "DateEntered" timestamp) LANGUAGE sql AS $$
    SELECT smart.sam3_E_UserName(q.SenderNo), q.Question, q.DateEntered FROM smart.sam_E_SME q WHERE q.QANo = $1
    UNION ALL
    SELECT * FROM (SELECT smart.sam3_E_UserName(c.UserNo), c.Comments, c.DateEntered FROM smart.sam_E_SMEComment c WHERE c.QANo = $1 ORDER BY c.CommentNo) a
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_SME_MonthList()
RETURNS TABLE ("ReportMonth" timestamp, "MonthText" varchar) LANGUAGE sql AS $$
    SELECT m, to_char(m, 'Mon YYYY')::varchar FROM (SELECT DISTINCT date_trunc('month', q.DateEntered) m FROM smart.sam_E_SME q) a ORDER BY m DESC
$$;
-- The month's questions that the user sent (QAType 1: the other person is the SME) or received (2).
CREATE OR REPLACE FUNCTION smart.sam3_E_SME_Journal(ReportMonth timestamp, QATypeNo int, UserNo int)
RETURNS TABLE ("QANo" int, "Closed" boolean, "OnHold" boolean, "ClaimID" varchar, "Question" text, "OtherName" varchar, "Status" varchar, "DateEntered" timestamp)
LANGUAGE sql AS $$
    SELECT q.QANo, q.Closed, q.OnHold, o.ClaimID, q.Question, smart.sam3_E_UserName(CASE WHEN $2 = 1 THEN q.SMENo ELSE q.SenderNo END),
           (CASE WHEN q.Closed THEN 'Closed' WHEN q.OnHold THEN 'On hold' ELSE 'Open' END)::varchar, q.DateEntered
      FROM smart.sam_E_SME q LEFT JOIN smart.sam_Audit_Open o ON o.UniqueClaimNo = q.UniqueClaimNo
     WHERE date_trunc('month', q.DateEntered) = date_trunc('month', $1) AND CASE WHEN $2 = 1 THEN q.SenderNo ELSE q.SMENo END = $3
     ORDER BY q.QANo
$$;
-- UpdateType 1: the SME answers (closes); 2: the SME holds it; 3: the sender closes it.
CREATE OR REPLACE FUNCTION smart.sam3_E_SME_Update(QANo int, UpdateTypeNo int, Comments text DEFAULT NULL, OnHoldReasonNo int DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_E_SMEComment (QANo, UserNo, Comments) SELECT $1, $5, $3 WHERE COALESCE($3, '') <> '';
    UPDATE smart.sam_E_SME q SET Closed = $2 IN (1, 3), OnHold = $2 = 2, OnHoldReasonNo = CASE WHEN $2 = 2 THEN $4 ELSE q.OnHoldReasonNo END WHERE q.QANo = $1;
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_SMEFile_List(QANo int)
RETURNS TABLE ("FileNo" int, "FileName" varchar, "FileSize" int, "UploadedBy" varchar, "UploadedByNo" int, "Enabled" boolean, "Closed" boolean, "DateEntered" timestamp)
LANGUAGE sql AS $$
    SELECT f.FileNo, f.FileName, f.FileSize, smart.sam3_E_UserName(f.UploadedByNo), f.UploadedByNo, f.Enabled, q.Closed, f.DateEntered
      FROM smart.sam_Audit_File f JOIN smart.sam_E_SME q ON q.QANo = f.QANo WHERE f.QANo = $1 AND f.Enabled ORDER BY f.FileNo
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_SMEFile_Get(FileNo int)
RETURNS TABLE ("FileName" varchar, "FileContent" bytea) LANGUAGE sql AS $$
    SELECT f.FileName, f.FileContent FROM smart.sam_Audit_File f WHERE f.FileNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_SMEFile_Insert(QANo int, UserNo int, FileName varchar, FileSize int, FileContent bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_File (QANo, FileName, FileSize, FileContent, UploadedByNo) VALUES ($1, $3, $4, $5, $2)
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_SMEFile_Delete(FileNo int, UserNo int) RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_File SET Enabled = false WHERE FileNo = $1 AND UploadedByNo = $2
$$;

-- ---------------------------------------------------------------- analytics (AZ1001, AZ1002, AZ1000 controls)
CREATE OR REPLACE FUNCTION smart.sam3_E_AZ_UnitList()
RETURNS TABLE ("UnitNo" int, "UnitName" varchar) LANGUAGE sql AS $$
    SELECT u.UnitNo, u.UnitName FROM smart.sam_E_AnalyticsUnit u WHERE EXISTS (SELECT 1 FROM smart.sam_Audit_Open o WHERE o.UnitNo = u.UnitNo AND o.AnalyticStageNo IS NOT NULL) ORDER BY u.UnitName
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AZ_gvClaimBucket(UnitNo int)
RETURNS TABLE ("ReportMonth" timestamp, "S6" int, "S7" int, "S9" int) LANGUAGE sql AS $$
    SELECT o.ReportMonth::timestamp, count(*) FILTER (WHERE o.AnalyticStageNo = 6)::int, count(*) FILTER (WHERE o.AnalyticStageNo = 7)::int,
           count(*) FILTER (WHERE o.AnalyticStageNo = 9)::int
      FROM smart.sam_Audit_Open o WHERE o.UnitNo = $1 AND o.AnalyticStageNo IS NOT NULL AND o.Status = 1
     GROUP BY o.ReportMonth ORDER BY o.ReportMonth DESC
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AZ_gvClaimList(ReportMonth timestamp, AnalyticStageNo int, UnitNo int)
RETURNS TABLE ("UniqueClaimNo" int, "AnalyticStageNo" int, "ClaimID" varchar, "ProcessorID" varchar, "PaidAmount" numeric, "AnalystName" varchar)
LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.AnalyticStageNo, o.ClaimID, o.ProcessorID, o.PaidAmount, smart.sam3_E_UserName(o.AnalystNo)
      FROM smart.sam_Audit_Open o WHERE o.ReportMonth = $1::date AND o.AnalyticStageNo = $2 AND o.UnitNo = $3 AND o.Status = 1 ORDER BY o.UniqueClaimNo
$$;
-- Opening a New claim gives it to the analyst and makes it New Working.
CREATE OR REPLACE FUNCTION smart.sam3_E_AZ_GetClaim(UniqueClaimNo int, UserNo int) RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open SET AnalystNo = $2, AnalyticStageNo = 7 WHERE UniqueClaimNo = $1 AND AnalyticStageNo = 6
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AZ_fvSingleClaim(UniqueClaimNo int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "UnitName" varchar, "AnalyticStage" varchar, "ProcessorID" varchar, "PaidAmount" numeric,
               "AnalystName" varchar, "AccountNumber" varchar, "SubmitterID" varchar, "ACAProviderType" varchar,
               "ACAPOSCodeNo" int, "ACAPOSCode" varchar, "ACAFormCodeNo" int, "ACAFormCode" varchar, "ACAMediaTypeNo" int, "ACAMediaType" varchar,
               "ACACOBTypeNo" int, "ACACOBType" varchar, "SiteNo" int, "Site" varchar, "CPSkillLevel" varchar,
               "ClaimComplexityNo" int, "ClaimComplexity" varchar, "FinalizedCategoryNo" int, "FinalizedCategory" varchar,
               "ACANetworkTypeNo" int, "ACANetworkType" varchar)
LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, u.UnitName, (CASE o.AnalyticStageNo WHEN 6 THEN 'New' WHEN 7 THEN 'New Working' WHEN 9 THEN 'Closed' ELSE '' END)::varchar,
           o.ProcessorID, o.PaidAmount, smart.sam3_E_UserName(o.AnalystNo), o.AccountNumber, o.SubmitterID, o.ACAProviderType,
           COALESCE(o.ACAPOSCodeNo, 0), smart.sam3_E_Code('E_ACAPOSCode', o.ACAPOSCodeNo::varchar),
           COALESCE(o.ACAFormCodeNo, 0), smart.sam3_E_Code('E_ACAFormCode', o.ACAFormCodeNo::varchar),
           COALESCE(o.ACAMediaTypeNo, 0), smart.sam3_E_Code('E_ACAMediaType', o.ACAMediaTypeNo::varchar),
           COALESCE(o.ACACOBTypeNo, 0), smart.sam3_E_Code('E_ACACOBType', o.ACACOBTypeNo::varchar),
           COALESCE(o.SiteNo, 0), smart.sam3_E_Code('E_Site', o.SiteNo::varchar), o.CPSkillLevel,
           COALESCE(o.ClaimComplexityNo, 0), smart.sam3_E_Code('E_ClaimComplexity', o.ClaimComplexityNo::varchar),
           COALESCE(o.FinalizedCategoryNo, 0), smart.sam3_E_Code('E_FinalizedCategory', o.FinalizedCategoryNo::varchar),
           COALESCE(o.ACANetworkTypeNo, 0), smart.sam3_E_Code('E_NetworkType', o.ACANetworkTypeNo::varchar)
      FROM smart.sam_Audit_Open o LEFT JOIN smart.sam_E_AnalyticsUnit u ON u.UnitNo = o.UnitNo WHERE o.UniqueClaimNo = $1
$$;
-- Saves the claim-level input; a submit (not a hold) needs every error saved and closes the claim.
CREATE OR REPLACE FUNCTION smart.sam3_E_AZ_SubmitClaim(UniqueClaimNo int, AccountNumber varchar, SubmitterID varchar, ACAProviderType varchar,
    ACAPOSCodeNo int, ACAFormCodeNo int, ACAMediaTypeNo int, ACACOBTypeNo int, SiteNo int, CPSkillLevel varchar, ClaimComplexityNo int,
    FinalizedCategoryNo int, ACANetworkTypeNo int, OnHold boolean, ScreenTypeNo int, UserNo int DEFAULT NULL, OUT "ReturnMessage" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF NOT EXISTS (SELECT 1 FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $1 AND o.AnalyticStageNo = 7) THEN
        "ReturnMessage" := 'The claim is not open for data entry.'; RETURN;
    END IF;
    IF NOT COALESCE($14, false) AND EXISTS (SELECT 1 FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = $1 AND NOT COALESCE(e.isSubmit, false)) THEN
        "ReturnMessage" := 'Save every error before submitting the claim.'; RETURN;
    END IF;
    UPDATE smart.sam_Audit_Open o SET AccountNumber = $2, SubmitterID = $3, ACAProviderType = $4, ACAPOSCodeNo = $5, ACAFormCodeNo = $6,
           ACAMediaTypeNo = $7, ACACOBTypeNo = $8, SiteNo = $9, CPSkillLevel = $10, ClaimComplexityNo = $11, FinalizedCategoryNo = $12,
           ACANetworkTypeNo = $13, OnHold = COALESCE($14, false), AnalystNo = COALESCE($16, o.AnalystNo),
           AnalyticStageNo = CASE WHEN COALESCE($14, false) THEN 7 ELSE 9 END, DateUpdated = localtimestamp
     WHERE o.UniqueClaimNo = $1;
    "ReturnMessage" := '';
END $$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AZ_CheckClaim(UniqueClaimNo int)
RETURNS TABLE ("ReturnMessage" varchar) LANGUAGE sql AS $$
    SELECT (CASE WHEN EXISTS (SELECT 1 FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $1 AND o.AnalyticStageNo IS NOT NULL AND o.Status = 1)
                 THEN 'claim exists' ELSE 'The claim ' || COALESCE($1::varchar, '') || ' is not in analytics.' END)::varchar
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AZ_ErrorTab(UniqueClaimNo int)
RETURNS TABLE ("UniqueErrorNo" int, "ErrorCode" varchar, "isSubmit" boolean) LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, c.ErrorCode, COALESCE(e.isSubmit, false) FROM smart.sam_Audit_Error e LEFT JOIN smart.sam_Master_ErrorCode c ON c.ErrorCodeNo = e.ErrorCodeNo
     WHERE e.UniqueClaimNo = $1 ORDER BY e.UniqueErrorNo
$$;
-- The error of the chosen tab, or (no tab chosen: Mono's menu does not keep its selection across
-- a postback) the claim's first error, the tab that the control selects when it fills the tabs.
CREATE OR REPLACE FUNCTION smart.sam3_E_AZ_SingleError(UniqueErrorNo int, UniqueClaimNo int DEFAULT NULL)
RETURNS TABLE ("UniqueErrorNo" int, "ErrorCode" varchar, "ErrorDescription" varchar, "SOPTopic" varchar, "SOPTopicNo" int, "SOPName" varchar, "SOPNo" int, "RootCause" text)
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, c.ErrorCode, c.ErrorDescription, smart.sam3_E_Code('E_SOPTopic', s.SOPTopicNo::varchar), COALESCE(s.SOPTopicNo, 1), s.SOPName, e.SOPNo, e.RootCause
      FROM smart.sam_Audit_Error e LEFT JOIN smart.sam_Master_ErrorCode c ON c.ErrorCodeNo = e.ErrorCodeNo LEFT JOIN smart.sam_Master_SOP s ON s.SOPNo = e.SOPNo
     WHERE e.UniqueErrorNo = COALESCE($1, (SELECT min(f.UniqueErrorNo) FROM smart.sam_Audit_Error f WHERE f.UniqueClaimNo = $2))
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AZ_SingleError_Update(UniqueErrorNo int, SOPNo int, RootCause text, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error SET SOPNo = $2, RootCause = $3, isSubmit = $2 IS NOT NULL, EnteredBy = COALESCE($4, EnteredBy) WHERE UniqueErrorNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AZ_SOPName(SOPTopicNo int)
RETURNS TABLE ("SOPNo" int, "SOPName" varchar) LANGUAGE sql AS $$
    SELECT s.SOPNo, s.SOPName FROM smart.sam_Master_SOP s WHERE $1 IS NULL OR s.SOPTopicNo = $1 ORDER BY s.SOPName
$$;

-- ---------------------------------------------------------------- analytics inventory report (AR3001)
CREATE OR REPLACE VIEW smart.sam3_E_AR_ReportMonth AS
    SELECT DISTINCT o.ReportMonth::timestamp AS ReportMonth, to_char(o.ReportMonth, 'Mon YYYY') AS MonthText
      FROM smart.sam_Audit_Open o WHERE o.AnalyticStageNo IS NOT NULL;
CREATE OR REPLACE FUNCTION smart.sam3_E_AR_UnitMemberList(UnitNo int)
RETURNS TABLE ("UserNo" int, "UserName" varchar) LANGUAGE sql AS $$
    SELECT 0, '-- ALL --'::varchar
    UNION ALL
    SELECT * FROM (SELECT m.UserNo, smart.sam3_E_UserName(m.UserNo) FROM smart.sam_E_AnalyticsUnitMember m WHERE COALESCE($1, 0) = 0 OR m.UnitNo = $1 ORDER BY 2) a
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AR_SampleTitleList(SampleTypeNo int)
RETURNS TABLE ("SampleTitle" varchar) LANGUAGE sql AS $$
    SELECT '-- ALL --'::varchar
    UNION ALL
    SELECT * FROM (SELECT DISTINCT o.SampleTitle FROM smart.sam_Audit_Open o WHERE o.AnalyticStageNo IS NOT NULL AND o.SampleTitle IS NOT NULL
                     AND (COALESCE($1, 0) = 0 OR o.SampleTypeNo = $1) ORDER BY 1) a
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AR_Claims(UnitNo int, UserNo int, FromMonth timestamp, ToMonth timestamp, SampleTypeNo int, PlatformNo int, SampleTitle varchar)
RETURNS SETOF smart.sam_Audit_Open LANGUAGE sql AS $$
    SELECT o.* FROM smart.sam_Audit_Open o
     WHERE o.AnalyticStageNo IS NOT NULL AND o.Status = 1
       AND (COALESCE($1, 0) = 0 OR o.UnitNo = $1) AND (COALESCE($2, 0) = 0 OR o.AnalystNo = $2)
       AND ($3 IS NULL OR o.ReportMonth >= $3::date) AND ($4 IS NULL OR o.ReportMonth <= $4::date)
       AND (COALESCE($5, 0) = 0 OR o.SampleTypeNo = $5) AND (COALESCE($6, 0) = 0 OR o.PlatformNo = $6)
       AND (COALESCE($7, '-- ALL --') = '-- ALL --' OR o.SampleTitle = $7)
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AR_ByGroup(UnitNo int, FromMonth timestamp, ToMonth timestamp, SampleTypeNo int, PlatformNo int, SampleTitle varchar)
RETURNS TABLE ("UnitName" varchar, "New" int, "Working" int, "Closed" int, "Total" int) LANGUAGE sql AS $$
    SELECT u.UnitName, count(*) FILTER (WHERE c.AnalyticStageNo = 6)::int, count(*) FILTER (WHERE c.AnalyticStageNo = 7)::int,
           count(*) FILTER (WHERE c.AnalyticStageNo = 9)::int, count(*)::int
      FROM smart.sam3_E_AR_Claims($1, 0, $2, $3, $4, $5, $6) c LEFT JOIN smart.sam_E_AnalyticsUnit u ON u.UnitNo = c.UnitNo
     GROUP BY u.UnitName ORDER BY u.UnitName
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AR_ByAnalyst(UnitNo int, UserNo int, FromMonth timestamp, ToMonth timestamp, SampleTypeNo int, PlatformNo int, SampleTitle varchar)
RETURNS TABLE ("AnalystName" varchar, "New" int, "Working" int, "Closed" int, "Total" int) LANGUAGE sql AS $$
    SELECT COALESCE(smart.sam3_E_UserName(c.AnalystNo), '(not taken)')::varchar, count(*) FILTER (WHERE c.AnalyticStageNo = 6)::int,
           count(*) FILTER (WHERE c.AnalyticStageNo = 7)::int, count(*) FILTER (WHERE c.AnalyticStageNo = 9)::int, count(*)::int
      FROM smart.sam3_E_AR_Claims($1, $2, $3, $4, $5, $6, $7) c
     GROUP BY 1 ORDER BY 1
$$;

-- ---------------------------------------------------------------- code screens (CD1001-CD1003)
CREATE OR REPLACE FUNCTION smart.CD1001_gvErrorList(Search varchar DEFAULT NULL)
RETURNS TABLE ("ErrorCodeNo" int, "Category" varchar, "ErrorType" varchar, "ErrorCode" varchar, "ErrorDescription" varchar) LANGUAGE sql AS $$
    SELECT c.ErrorCodeNo, smart.sam3_E_Code('E_ErrorCategory', c.CategoryNo::varchar), smart.sam3_E_Code('E_ErrorType', c.ErrorTypeNo::varchar), c.ErrorCode, c.ErrorDescription
      FROM smart.sam_Master_ErrorCode c
     WHERE c.Status = 1 AND (trim(COALESCE($1, '')) = '' OR c.ErrorCode ILIKE '%' || trim($1) || '%' OR c.ErrorDescription ILIKE '%' || trim($1) || '%')
     ORDER BY c.ErrorCode
$$;
-- The error codes of the ATA platform.
CREATE OR REPLACE FUNCTION smart.CD1002_gvErrorList_ATA(Search varchar DEFAULT NULL)
RETURNS TABLE ("ErrorCodeNo" int, "Category" varchar, "ErrorType" varchar, "ErrorCode" varchar, "ErrorDescription" varchar) LANGUAGE sql AS $$
    SELECT l.* FROM smart.CD1001_gvErrorList($1) l JOIN smart.sam_Master_ErrorCode c ON c.ErrorCodeNo = l."ErrorCodeNo"
     WHERE c.PlatformNo = (SELECT p.LookupCode::int FROM smart.sam_System_CodeList p WHERE p.LookUpCategory = 'E_Platform' AND p.LookupTitle = 'ATA' LIMIT 1)
$$;
-- Feed sources of one source (0: all); Hide leaves out the hidden ones.
CREATE OR REPLACE FUNCTION smart.Q2103_gvList2(FeedSource varchar DEFAULT NULL, Hide boolean DEFAULT false)
RETURNS TABLE ("FeedSource" varchar, "Code" varchar, "Desc" varchar) LANGUAGE sql AS $$
    SELECT f.FeedSource, f.Code, f."Desc" FROM smart.sam_Master_FeedSource f
     WHERE (COALESCE($1, '0') IN ('0', '') OR f.FeedSource = $1) AND NOT (COALESCE($2, false) AND f.Hide)
     ORDER BY f.FeedSource, f.Code
$$;

-- ---------------------------------------------------------------- account locations
CREATE OR REPLACE FUNCTION smart.sam_AccountLocation_List()
RETURNS TABLE ("AccountLocationNo" int, "AccountNumber" varchar, "Entity" varchar, "Status" boolean, "UpdatedBy" varchar) LANGUAGE sql AS $$
    SELECT a.AccountLocationNo, a.AccountNumber, a.Entity, a.Status, smart.sam3_E_UserName(a.UpdatedBy) FROM smart.sam_Master_AccountLocation a ORDER BY a.AccountNumber
$$;
CREATE OR REPLACE FUNCTION smart.sam_AccountLocation_Insert(AccountNumber varchar, Entity varchar, UserNo int, OUT "ReturnMessage" varchar)
LANGUAGE plpgsql AS $$
BEGIN
    IF EXISTS (SELECT 1 FROM smart.sam_Master_AccountLocation a WHERE a.AccountNumber = trim($1)) THEN "ReturnMessage" := 'Existing'; RETURN; END IF;
    INSERT INTO smart.sam_Master_AccountLocation (AccountNumber, Entity, UpdatedBy) VALUES (trim($1), $2, $3);
    "ReturnMessage" := 'Inserted';
END $$;
CREATE OR REPLACE FUNCTION smart.sam_AccountLocation_Update(AccountLocationNo int, Entity varchar, Status boolean, UserNo int)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_AccountLocation SET Entity = $2, Status = COALESCE($3, Status), UpdatedBy = $4 WHERE AccountLocationNo = $1
$$;

-- ---------------------------------------------------------------- find a claim (AA2002, page class AA2001)
-- The code list options that AA2002 filters claim types (Option1: sample group) and audit stages
-- (Option2-4: the stages of a sample type) by.
ALTER TABLE smart.sam_System_CodeList ADD COLUMN IF NOT EXISTS Option1 varchar(50);
ALTER TABLE smart.sam_System_CodeList ADD COLUMN IF NOT EXISTS Option2 varchar(50);
ALTER TABLE smart.sam_System_CodeList ADD COLUMN IF NOT EXISTS Option3 varchar(50);
ALTER TABLE smart.sam_System_CodeList ADD COLUMN IF NOT EXISTS Option4 varchar(50);
CREATE OR REPLACE FUNCTION smart.sam3_E_AA_MonthList()
RETURNS TABLE ("ReportMonth" timestamp, "MonthText" varchar) LANGUAGE sql AS $$
    SELECT m, to_char(m, 'Mon YYYY')::varchar FROM (SELECT DISTINCT o.ReportMonth::timestamp m FROM smart.sam_Audit_Open o WHERE o.AuditStageNo IS NOT NULL) a ORDER BY m DESC
$$;
-- Claims of a sample type and month (or by claim ID); ReturnMessage 100 when more than 100 match.
-- Targeted claims (sample type 2) are audited on the new (UN2000) screens, the others on the old ones.
CREATE OR REPLACE FUNCTION smart.sam3_E_AA_gvClaimList(SampleTypeNo int, ReportMonth timestamp, ClaimID varchar DEFAULT NULL, OUT "ReturnMessage" varchar,
    OUT "UniqueClaimNo" int, OUT "OldorNew" varchar, OUT "ERTeamTypeNo" int, OUT "SampleGroupNo" int, OUT "ShowDetail" varchar, OUT "ClaimID" varchar,
    OUT "ReportMonth" timestamp, OUT "AuditStage" varchar, OUT "AuditorName" varchar, OUT "ProcessorID" varchar, OUT "PaidAmount" numeric)
RETURNS SETOF record LANGUAGE sql AS $$
    WITH c AS (SELECT o.* FROM smart.sam_Audit_Open o WHERE o.AuditStageNo IS NOT NULL AND o.Status = 1
                AND (COALESCE($3, '') <> '' AND o.ClaimID ILIKE '%' || trim($3) || '%' OR COALESCE($3, '') = '' AND o.ReportMonth = $2::date AND COALESCE(o.SampleTypeNo, 1) = $1))
    SELECT CASE WHEN (SELECT count(*) FROM c) > 100 THEN '100' ELSE '' END::varchar, c.UniqueClaimNo,
           (CASE WHEN c.SampleTypeNo = 2 THEN 'New' ELSE 'Old' END)::varchar, 1, 1, 'True'::varchar, c.ClaimID,
           c.ReportMonth::timestamp, smart.sam3_E_StageName(c.AuditStageNo), smart.sam3_E_UserName(c.AuditorNo), c.ProcessorID, c.PaidAmount
      FROM c ORDER BY c.UniqueClaimNo LIMIT 100
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AA_dvClaim(UniqueClaimNo int)
RETURNS TABLE ("UniqueClaimNo" int, "PaidAmount" numeric, "ClaimErrorTypeNo" int, "AuditStageNo" int, "AuditStage" varchar, "ClaimTypeNo" int, "ClaimType" varchar,
               "ClaimErrorType" varchar, "SHPaidAmount" numeric) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.PaidAmount, o.ClaimErrorTypeNo, o.AuditStageNo, smart.sam3_E_StageName(o.AuditStageNo), o.ClaimTypeNo,
           smart.sam3_E_Code('E_ClaimType', o.ClaimTypeNo::varchar), smart.sam3_E_Code('E_ClaimErrorType', o.ClaimErrorTypeNo::varchar), o.SHPaidAmount
      FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AA_Reopen(UniqueClaimNo int, AuditStageNo int, Comments text DEFAULT NULL, UserNo int DEFAULT NULL,
    PaidAmount numeric DEFAULT NULL, ClaimErrorTypeNo int DEFAULT NULL) RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open SET AuditStageNo = $2, DateUpdated = localtimestamp WHERE UniqueClaimNo = $1;
    INSERT INTO smart.sam_Audit_Comment (UniqueClaimNo, AuditStageNo, UserNo, Comments) SELECT $1, $2, $4, $3 WHERE COALESCE($3, '') <> '';
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AA_UpdateClaim(UniqueClaimNo int, ClaimTypeNo int, ClaimErrorTypeNo int, SHPaidAmount numeric, Comments text DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open SET ClaimTypeNo = $2, ClaimErrorTypeNo = $3, SHPaidAmount = $4, DateUpdated = localtimestamp WHERE UniqueClaimNo = $1;
$$;
CREATE OR REPLACE FUNCTION smart.sam3_E_AA_DeleteClaim(UniqueClaimNo int, UserNo int DEFAULT NULL, PaidAmount numeric DEFAULT NULL, ClaimErrorTypeNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open SET Status = 0, DateUpdated = localtimestamp WHERE UniqueClaimNo = $1
$$;

-- ---------------------------------------------------------------- seed
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder)
SELECT v.cat, v.code, v.title, v.title, v.sort FROM (VALUES
    ('E_ClaimType', '1', 'Professional', 1), ('E_ClaimType', '2', 'Institutional', 2),
    ('E_ClaimErrorType', '1', 'Financial error', 1), ('E_ClaimErrorType', '2', 'Non-financial error', 2), ('E_ClaimErrorType', '3', 'No error', 3),
    ('E_ErrorLevel', '1', 'Minor', 1), ('E_ErrorLevel', '2', 'Major', 2),
    ('E_ErrorFlag', '1', 'Primary', 1), ('E_ErrorFlag', '2', 'Secondary', 2), ('E_ErrorFlag', '3', 'Double payment', 3),
    ('E_ErrorCategory', '1', 'Payment', 1), ('E_ErrorCategory', '2', 'Coding', 2),
    ('E_ErrorType', '1', 'Manual', 1), ('E_ErrorType', '2', 'System', 2),
    ('E_ErrorStatus', 'N', 'New', 1), ('E_ErrorStatus', 'C', 'Charged', 2), ('E_ErrorStatus', 'E', 'Rebutted', 3), ('E_ErrorStatus', 'R', 'Removed', 4),
    ('E_YesNo', '1', 'Yes', 1), ('E_YesNo', '0', 'No', 2),
    ('E_ChangeClaimInfo', '1', 'Paid amount', 1), ('E_ChangeClaimInfo', '2', 'Office', 2), ('E_ChangeClaimInfo', '3', 'Adjudication type', 3),
    ('E_ClaimActionReason', '1', 'Bill correction', 1), ('E_ClaimActionReason', '2', 'Adjustment', 2),
    ('E_AdjudicationType', '2', 'Auto', 1), ('E_AdjudicationType', '3', 'Manual', 2),
    ('E_QAType', '1', 'Questions I sent', 1), ('E_QAType', '2', 'Questions I received', 2),
    ('E_SampleType', '1', 'Random', 1), ('E_SampleType', '2', 'Targeted', 2), ('E_SampleType', '7', 'End to end', 3), ('E_SampleType', '8', 'Other', 4),
    ('E_Platform', '1', 'ATA', 1), ('E_Platform', '2', 'Facets', 2),
    ('E_SOPTopic', '1', 'Pricing', 1), ('E_SOPTopic', '2', 'Eligibility', 2),
    ('E_ACAPOSCode', '0', 'EmptyData', 0), ('E_ACAPOSCode', '11', 'Office', 1), ('E_ACAPOSCode', '21', 'Inpatient', 2),
    ('E_ACAFormCode', '0', 'EmptyData', 0), ('E_ACAFormCode', '1', 'UB04', 1), ('E_ACAFormCode', '2', 'CMS1500', 2),
    ('E_ACAMediaType', '0', 'EmptyData', 0), ('E_ACAMediaType', '1', 'Paper', 1), ('E_ACAMediaType', '2', 'Electronic', 2),
    ('E_ACACOBType', '0', '--', 0), ('E_ACACOBType', '1', 'Primary', 1), ('E_ACACOBType', '2', 'Secondary', 2),
    ('E_Site', '0', 'EmptyData', 0), ('E_Site', '1', 'North', 1), ('E_Site', '2', 'South', 2),
    ('E_ClaimComplexity', '0', 'EmptyData', 0), ('E_ClaimComplexity', '1', 'Low', 1), ('E_ClaimComplexity', '2', 'High', 2),
    ('E_FinalizedCategory', '0', 'EmptyData', 0), ('E_FinalizedCategory', '1', 'Paid', 1), ('E_FinalizedCategory', '2', 'Denied', 2),
    ('E_NetworkType', '0', 'EmptyData', 0), ('E_NetworkType', '1', 'In network', 1), ('E_NetworkType', '2', 'Out of network', 2),
    ('FeedSource', 'EDI', 'EDI', 1), ('FeedSource', 'PAPER', 'Paper', 2),
    ('AuditStage', '2', 'New', 2), ('AuditStage', '3', 'Charged', 3), ('AuditStage', '4', 'Rebutted', 4), ('AuditStage', '7', 'Appeal Panel', 7),
    ('AuditStage', '8', 'Validation', 8), ('AuditStage', '9', 'Closed', 9), ('AuditStage', '99', 'Deleted', 99)
) v(cat, code, title, sort)
WHERE NOT EXISTS (SELECT 1 FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = v.cat AND c.LookupCode = v.code);
UPDATE smart.sam_System_CodeList SET Option1 = '1' WHERE LookUpCategory = 'E_ClaimType' AND Option1 IS NULL;

INSERT INTO smart.sam_Master_UserList (UserNo, NTID, EmployeeID, FirstName, LastName, Email, JobTypeNo) VALUES
    (5001, 'x05001', '005001', 'Sue', 'Expert', 'x05001@localhost', 2),
    (5002, 'x05002', '005002', 'Ana', 'Lyst', 'x05002@localhost', 2);
INSERT INTO smart.sam_Master_Office (OfficeNo, OfficeName) VALUES (5001, 'North Office'), (5002, 'South Office');
INSERT INTO smart.sam_E_AnalyticsUnit (UnitNo, UnitName) VALUES (5001, 'Analytics Unit E1'), (5002, 'Analytics Unit E2');
INSERT INTO smart.sam_E_AnalyticsUnitMember (UnitNo, UserNo) VALUES (5001, 1), (5001, 5002);
INSERT INTO smart.sam_Master_SOP (SOPNo, SOPTopicNo, SOPName) VALUES (5001, 1, 'Fee schedule pricing'), (5002, 1, 'Bundling'), (5003, 2, 'Member eligibility');
INSERT INTO smart.sam_Master_ErrorCode (ErrorCodeNo, ErrorCode, ErrorDescription, CategoryNo, ErrorTypeNo, PlatformNo) VALUES
    (5001, 'E100', 'Wrong fee schedule applied', 1, 1, 1),
    (5002, 'E200', 'Duplicate payment', 1, 2, 2),
    (5003, 'E300', 'Wrong procedure code', 2, 1, 1);
INSERT INTO smart.sam_Master_FeedSource (FeedSourceNo, FeedSource, Code, "Desc", Hide) VALUES
    (5001, 'EDI', '837P', 'Professional claims', false), (5002, 'EDI', '837I', 'blank', false), (5003, 'PAPER', 'UB04', 'Paper institutional', true);
INSERT INTO smart.sam_Master_AccountLocation (AccountLocationNo, AccountNumber, Entity, UpdatedBy) VALUES (5001, 'AC-5001', 'North Entity', 1);
INSERT INTO smart.sam_E_SMETeam (TeamNo, TeamName, JobGroupNo) VALUES (5001, 'Pricing SME', 1), (5002, 'Tool SME', 2);
INSERT INTO smart.sam_E_SMETeamMember (TeamNo, UserNo) VALUES (5001, 5001), (5002, 5001), (5002, 1);

-- Audit claims (month 2026-11): New (5001, 5002, 5009 with an error, 5010-5012 for the tests of the
-- error, claim information and SME frames, all the auditor's; 5008 nobody's), Charged (5003),
-- Rebutted (5006), Appeal Panel (5004), Validation (5005), Closed (5007).
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, ReportMonth, AuditStageNo, AuditorNo, ProcessorID, ErrorReceiverNo, OfficeNo, PaidAmount,
    AdjudicationTypeNo, ClaimTypeNo, ClaimErrorTypeNo, SHPaidAmount) VALUES
    (5001, 'E-5001', '2026-11-01', 2, 1, 'P100', 5001, 5001, 120.00, 2, 1, NULL, NULL),
    (5002, 'E-5002', '2026-11-01', 2, 1, 'P101', 5001, 5002, 80.00, 3, 1, NULL, NULL),
    (5003, 'E-5003', '2026-11-01', 3, 1, 'P102', 5001, 5001, 300.00, 2, 1, 1, 250.00),
    (5004, 'E-5004', '2026-11-01', 7, 1, 'P103', 5001, 5001, 410.00, 2, 2, 1, 400.00),
    (5005, 'E-5005', '2026-11-01', 8, 1, 'P104', 5001, 5002, 95.00, 3, 1, 2, NULL),
    (5006, 'E-5006', '2026-11-01', 4, 1, 'P105', 5001, 5001, 60.00, 2, 1, 2, NULL),
    (5007, 'E-5007', '2026-10-01', 9, 1, 'P106', 5001, 5001, 75.00, 2, 1, 3, NULL),
    (5008, 'E-5008', '2026-11-01', 2, NULL, 'P107', 5001, 5001, 55.00, 2, 1, NULL, NULL),
    (5009, 'E-5009', '2026-11-01', 2, 1, 'P108', 5001, 5001, 65.00, 2, 1, NULL, NULL),
    (5010, 'E-5010', '2026-11-01', 2, 1, 'P109', 5001, 5001, 70.00, 2, 1, NULL, NULL),
    (5011, 'E-5011', '2026-11-01', 2, 1, 'P110', 5001, 5001, 125.00, 2, 1, NULL, NULL),
    (5012, 'E-5012', '2026-11-01', 2, 1, 'P111', 5001, 5001, 35.00, 2, 1, NULL, NULL);
-- An end-to-end claim (sample type 7), a targeted one (2) and a random one (1), closed, whose
-- rebutted errors Find a Claim modifies.
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, ReportMonth, AuditStageNo, AuditorNo, SampleTypeNo, ProcessorID, OfficeNo, PaidAmount,
    AdjudicationTypeNo, ClaimTypeNo, ClaimErrorTypeNo) VALUES
    (5013, 'E-5013', '2026-11-01', 9, 1, 7, 'P112', 5001, 140.00, 2, 1, 1),
    (5014, 'E-5014', '2026-11-01', 9, 1, 2, 'P113', 5001, 160.00, 2, 1, 1),
    (5015, 'E-5015', '2026-11-01', 9, 1, 1, 'P114', 5001, 180.00, 2, 1, 1);
-- Analytics claims of unit 5001 (2026-11): New (5101, 5104), New Working with an unsaved error (5102), Closed (5103).
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, ReportMonth, AnalyticStageNo, AnalystNo, UnitNo, SampleTypeNo, PlatformNo, SampleTitle,
    ProcessorID, PaidAmount, AccountNumber, ACAPOSCodeNo, SiteNo) VALUES
    (5101, 'Z-5101', '2026-11-01', 6, NULL, 5001, 1, 1, 'November random', 'P200', 150.00, NULL, NULL, NULL),
    (5102, 'Z-5102', '2026-11-01', 7, 5002, 5001, 1, 1, 'November random', 'P201', 220.00, 'AC-5001', 11, 1),
    (5103, 'Z-5103', '2026-11-01', 9, 5002, 5001, 2, 2, 'November targeted', 'P202', 90.00, 'AC-5001', 21, 2),
    (5104, 'Z-5104', '2026-11-01', 6, NULL, 5001, 1, 1, 'November random', 'P203', 45.00, NULL, NULL, NULL);

INSERT INTO smart.sam_Audit_Error (UniqueErrorNo, UniqueClaimNo, ErrorCodeNo, ErrorLevelNo, ErrorFlagNo, ErrorStatus, OverPaidAmount, Response, isSubmit, SOPNo) VALUES
    (5001, 5003, 5001, 1, 1, 'C', 50.00, NULL, false, NULL),
    (5002, 5004, 5001, 2, 1, 'C', 10.00, 'The fee schedule was loaded late.', false, NULL),
    (5003, 5005, 5003, 1, 1, 'C', 0, 'No action required.', false, NULL),
    (5004, 5102, 5002, 1, 3, 'C', 0, NULL, false, NULL),
    (5005, 5103, 5003, 1, 1, 'C', 0, NULL, true, 5003),
    (5006, 5009, 5003, 1, 1, 'N', 0, NULL, false, NULL),
    (5007, 5013, 5001, 1, 1, 'E', 20.00, NULL, false, NULL),
    (5008, 5014, 5001, 1, 1, 'E', 15.00, NULL, false, NULL),
    (5009, 5015, 5001, 1, 1, 'E', 12.00, NULL, false, NULL);
INSERT INTO smart.sam_Audit_Comment (CommentNo, UniqueClaimNo, AuditStageNo, UserNo, Comments) VALUES
    (5001, 5003, 2, 1, 'Charged for the wrong fee schedule.'),
    (5002, 5004, 4, 5001, 'Rebutted: the schedule was correct at the time.');
-- SME questions: sent by the placeholder account (5001, open) and received by it (5002).
INSERT INTO smart.sam_E_SME (QANo, UniqueClaimNo, AuditStageNo, JobGroupNo, SenderNo, SMENo, SMETeamNo, Question, DateEntered) VALUES
    (5001, 5001, 2, 1, 1, 5001, 5001, 'Which fee schedule applies to P100?', '2026-11-10 09:00'),
    (5002, 5003, 3, 2, 5001, 1, 5002, 'Is the tool showing the right paid amount?', '2026-11-12 10:00');
SELECT setval(pg_get_serial_sequence('smart.sam_e_sme', 'qano'), 5100);
SELECT setval(pg_get_serial_sequence('smart.sam_e_smecomment', 'commentno'), 5100);
SELECT setval(pg_get_serial_sequence('smart.sam_audit_comment', 'commentno'), GREATEST(5100, (SELECT max(CommentNo) FROM smart.sam_Audit_Comment)));
SELECT setval(pg_get_serial_sequence('smart.sam_audit_error', 'uniqueerrorno'), GREATEST(5100, (SELECT max(UniqueErrorNo) FROM smart.sam_Audit_Error)));
SELECT setval(pg_get_serial_sequence('smart.sam_master_accountlocation', 'accountlocationno'), 5100);

-- Menu: folder 500 and its screens.
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (500, 0, 'Claim Audit and Analytics', 50, ''),
    (501, 500, 'Auditor Work List', 1, 'AQ1001.aspx'),
    (502, 500, 'Get a New Claim', 2, 'AQ1002.aspx'),
    (503, 500, 'Charged Claims', 3, 'APM1001.aspx'),
    (504, 500, 'Appeal Panel', 4, 'AA1001.aspx'),
    (505, 500, 'Validation', 5, 'AV1001.aspx'),
    (506, 500, 'SME Q&A Journal', 6, 'AQ1003.aspx'),
    (507, 500, 'Analytics', 7, 'AZ1001.aspx'),
    (508, 500, 'Analytics Inventory Report', 8, 'AR3001.aspx'),
    (509, 500, 'Error Codes', 9, 'CD1001.aspx'),
    (510, 500, 'Error Codes (ATA)', 10, 'CD1002.aspx'),
    (511, 500, 'Feed Sources', 11, 'CD1003.aspx'),
    (512, 500, 'Account Locations', 12, 'AccountLocation.aspx'),
    (513, 500, 'Find a Claim', 13, 'AA2002.aspx');
