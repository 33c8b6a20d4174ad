-- Area C: the UN2000 audit screens (UN2001 for the auditor, UN2002 for the reviewers) and the pages
-- and controls they open (UN2000E error, UN2000R response, UN2000M root cause, UN2000TBO transfer,
-- UN2000K claim details; the header, action, error, comments and checklist controls).
-- Seed keys 3000-3999, menu rows 300-399.
SET search_path = smart, public;

-- Shared tables: claims, error teams, SOPs and the errors of a UN claim. The UN2000 screens list
-- the claims of an error team that has a team type (TeamTypeNo).
CREATE TABLE IF NOT EXISTS smart.sam_Audit_Open (UniqueClaimNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PlatformNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PaidAmount numeric(19,2);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ProcessorID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AdjudicationType varchar(10);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimErrorTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SHPaidAmount numeric(19,2);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ProjectID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS NetworkTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS CETRequested boolean;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Comment text;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReportMonth timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OMDTeamNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS COBTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS COBIndNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimFormNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS LPIPayment boolean;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS FERequested boolean;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS CPC boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Analytic boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ShowDetail varchar(1) DEFAULT '0';
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ShowChecklist boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHold boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHoldReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHoldComments text;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS EndSessionReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditDate timestamp;

CREATE TABLE IF NOT EXISTS smart.sam_Master_OMDTeam (OMDTeamNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS TeamName varchar(100);
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS TeamTypeNo int;

CREATE TABLE IF NOT EXISTS smart.sam_Master_SOP (SOPNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_SOP ADD COLUMN IF NOT EXISTS SOPName varchar(200);
ALTER TABLE smart.sam_Master_SOP ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;

CREATE TABLE IF NOT EXISTS smart.sam_Audit_Error_UN (UniqueErrorNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS ErrorLevelNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS ErrorFlagNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS Vantive varchar(50);
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS SOPNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS SOPStep varchar(50);
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS Internal boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS OverPaidAmount numeric(19,4) DEFAULT 0;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS UnderPaidAmount numeric(19,4) DEFAULT 0;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS ErrorStatus varchar(1) DEFAULT 'N';
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS isBO int DEFAULT 0;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS Response varchar(1) DEFAULT 'N';
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS RemovalReasonNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS CPAgreeReasonNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS ResponseComments text;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS ResponderNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
-- This area's columns of the errors: the business org and team charged, the checklist topic, the
-- validation (VR) flag and the root cause of the response.
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS BusinessOrgNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS BOTeamNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS UniqueAuditChecklistNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS isVR int DEFAULT 0;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS Driver int DEFAULT -1;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS RootCause1 int DEFAULT -1;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS RootCause2 int DEFAULT -1;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS RootCause3 int DEFAULT -1;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS CPOwned varchar(10);
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS TransferReasonNo int;
ALTER TABLE smart.sam_Audit_Error_UN ADD COLUMN IF NOT EXISTS TransferComments text;

-- This area's tables.
CREATE TABLE IF NOT EXISTS smart.sam_Master_BOTeam (
    BOTeamNo      int PRIMARY KEY,
    BusinessOrgNo int,
    TeamName      varchar(100),
    Status        int DEFAULT 1
);
CREATE TABLE IF NOT EXISTS smart.sam_Master_UNRootCause (
    RootCauseNo   int PRIMARY KEY,
    BOTeamNo      int,
    Level         int,            -- 0 driver, 1 root cause
    RootCauseName varchar(200)
);
CREATE TABLE IF NOT EXISTS smart.sam_Audit_UNComment (
    UniqueCommentNo serial PRIMARY KEY,
    UniqueClaimNo   int,
    AuditStageNo    int,
    Comment         text,
    CommentByNo     int,
    DateEntered     timestamp DEFAULT localtimestamp
);
CREATE TABLE IF NOT EXISTS smart.sam_Audit_UNClaimExt (
    UniqueNo      serial PRIMARY KEY,
    UniqueClaimNo int,
    ExtType       varchar(10),    -- DCN or ITN
    ExtValue      varchar(50)
);
CREATE TABLE IF NOT EXISTS smart.sam_Audit_UNClaimDetail (
    UniqueClaimNo int PRIMARY KEY,
    BenefitPlan   varchar(50),
    BenefitCode   varchar(50),
    ProviderID    varchar(50),
    ProviderName  varchar(100),
    DocType       varchar(50),
    ReceivedDate  timestamp,
    DCPRoll       boolean DEFAULT false,
    DCPComments   varchar(200),
    LastUpdatedBy varchar(20)
);
CREATE TABLE IF NOT EXISTS smart.sam_Audit_UNQuestion (
    UniqueQuestionNo serial PRIMARY KEY,
    UniqueClaimNo    int,
    Question         text
);
-- Checklist questions by sample type (the claim checklist) or by program (the processor
-- checklist of the p14 and VELLENOR screens), and the answers given.
CREATE TABLE IF NOT EXISTS smart.sam_Master_UNChecklist (
    QuestionNo    int PRIMARY KEY,
    SampleTypeNo  int,
    ProgramNo     int,
    QuestionOrder int,
    Topic         varchar(100),
    Question      varchar(500)
);
CREATE TABLE IF NOT EXISTS smart.sam_Audit_UNChecklist (
    UniqueAuditChecklistNo serial PRIMARY KEY,
    UniqueClaimNo          int,
    UniqueEntryNo          int,
    ProgramNo              int,
    QuestionNo             int,
    ResultNo               int DEFAULT -1,
    Submitted              boolean DEFAULT false
);

-- The name of a code of a code-list category ('' when there is none).
CREATE OR REPLACE FUNCTION smart.un2000_Code(Category varchar, Code anyelement)
RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT COALESCE((SELECT c.LookupTitle FROM smart.sam_System_CodeList c
                      WHERE c.LookUpCategory = $1 AND c.LookupCode = $2::varchar LIMIT 1), '')
$$;
CREATE OR REPLACE FUNCTION smart.un2000_UserName(UserNo int)
RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT COALESCE((SELECT u.FirstName || ' ' || u.LastName FROM smart.sam_Master_UserList u WHERE u.UserNo = $1), '')
$$;

-- The sample types of the drop-down, the sample titles of a sample type, and the tabs of the
-- auditor's menu (-1 the work in progress, 1 a new claim).
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_SampleType_List(UserNo int DEFAULT NULL)
RETURNS TABLE ("SampleTypeNo" varchar, "SampleTypeName" varchar)
LANGUAGE sql AS $$
    SELECT c.LookupCode, c.LookupTitle FROM smart.sam_System_CodeList c
     WHERE c.LookUpCategory = 'UN2000SampleType' AND c.Status = 1 ORDER BY c.SortOrder
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_SampleTitle_List(SampleTypeNo int)
RETURNS TABLE ("SampleNo" varchar, "SampleTitle" varchar)
LANGUAGE sql AS $$
    SELECT c.LookupCode, c.LookupTitle FROM smart.sam_System_CodeList c
     WHERE c.LookUpCategory = 'UN2000SampleTitle' AND c.LookupName = $1::varchar AND c.Status = 1 ORDER BY c.SortOrder
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_AuditScreen_Tab(SampleTypeNo int, JobTypeNo int DEFAULT NULL)
RETURNS TABLE ("TabName" varchar, "TabValue" varchar)
LANGUAGE sql AS $$
    SELECT 'Work in Progress'::varchar, '-1'::varchar
    UNION ALL SELECT 'New Claim', $1::varchar
$$;

-- The auditor's claims in progress, by month, counted by stage.
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_WorkInProgress(SampleTypeNo int, UserNo int, JobTypeNo int DEFAULT NULL)
RETURNS TABLE ("ReportMonth" timestamp, "New" bigint, "ErrorReview" bigint, "Rebutted" bigint, "AppealPanel" bigint,
    "Validation" bigint, "Closed" bigint)
LANGUAGE sql AS $$
    SELECT o.ReportMonth, count(*) FILTER (WHERE o.AuditStageNo = 2), count(*) FILTER (WHERE o.AuditStageNo = 3),
           count(*) FILTER (WHERE o.AuditStageNo = 4), count(*) FILTER (WHERE o.AuditStageNo = 7),
           count(*) FILTER (WHERE o.AuditStageNo = 8), count(*) FILTER (WHERE o.AuditStageNo = 9)
      FROM smart.sam_Audit_Open o JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = o.OMDTeamNo AND t.TeamTypeNo IS NOT NULL
     WHERE o.SampleTypeNo = $1 AND o.AuditorNo = $2 AND o.AuditStageNo IN (2, 3, 4, 7, 8, 9) AND o.Status = 1
     GROUP BY o.ReportMonth ORDER BY o.ReportMonth DESC
$$;

-- The reviewers' claims in progress, by month and error team type, counted by stage: the claims
-- of the user's error team (every team's with BackUp), at the stages that the job type's columns
-- show (QM 3, coder and CPO 2, 4, 12, billing 5, management 99).
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_ReviewInProgress(SampleTypeNo int, UserNo int DEFAULT NULL, JobTypeNo int DEFAULT NULL,
    BackUp boolean DEFAULT false)
RETURNS TABLE ("ReportMonth" timestamp, "TeamTypeNo" int, "TeamTypeName" varchar, "New" bigint, "Rebutted" bigint,
    "ErrorReview" bigint, "ErrorReview2" bigint, "CPCorrect" bigint, "QMReview" bigint, "CalculationReview" bigint,
    "Closed" bigint, "Complete" bigint, "Total" bigint)
LANGUAGE sql AS $$
    SELECT o.ReportMonth, t.TeamTypeNo, smart.un2000_Code('UN2000TeamType', t.TeamTypeNo),
           count(*) FILTER (WHERE o.AuditStageNo = 2), count(*) FILTER (WHERE o.AuditStageNo = 4),
           count(*) FILTER (WHERE o.AuditStageNo = 3), count(*) FILTER (WHERE o.AuditStageNo = 5),
           count(*) FILTER (WHERE o.AuditStageNo = 10), count(*) FILTER (WHERE o.AuditStageNo = 7),
           count(*) FILTER (WHERE o.AuditStageNo = 8), count(*) FILTER (WHERE o.AuditStageNo = 9),
           count(*) FILTER (WHERE o.AuditStageNo = 11), count(*)
      FROM smart.sam_Audit_Open o JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = o.OMDTeamNo AND t.TeamTypeNo IS NOT NULL
     WHERE o.SampleTypeNo = $1 AND o.AuditStageNo >= 2 AND o.Status = 1
       AND (COALESCE($4, false) OR o.OMDTeamNo = (SELECT u.OMDTeamNo FROM smart.sam_Master_UserList u WHERE u.UserNo = $2))
       AND o.AuditStageNo = ANY (CASE WHEN $3 = 3 THEN ARRAY[2, 4, 5, 7, 8, 11] WHEN $3 IN (2, 4, 12) THEN ARRAY[3, 5, 7, 8, 10, 11]
                                      WHEN $3 = 5 THEN ARRAY[7, 8, 9] WHEN $3 = 99 THEN ARRAY[11] ELSE ARRAY[o.AuditStageNo] END)
     GROUP BY o.ReportMonth, t.TeamTypeNo ORDER BY o.ReportMonth DESC, t.TeamTypeNo
$$;

-- The claims of a month at a stage: the auditor's own on UN2001, those of the team type on UN2002
-- (of the user's error team, or every team's with BackUp).
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_ClaimList(ReportMonth timestamp, AuditStageNo int, SampleTypeNo int,
    UserNo int DEFAULT NULL, JobTypeNo int DEFAULT NULL, TeamTypeNo int DEFAULT NULL, BackUp boolean DEFAULT false)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "AuditStageNo" int, "AuditStageName" varchar, "PlatformNo" int,
    "SampleTypeNo" int, "SampleTypeName" varchar, "ShowDetail" varchar, "ShowChecklist" boolean, "CPC" boolean,
    "Analytic" boolean, "TeamTypeNo" int, "SMEOpen" bigint, "SMEClose" bigint, "AuditDate" timestamp,
    "ErrorCount" bigint, "ProcessorID" varchar, "PaidAmount" numeric, "AuditorName" varchar)
LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, o.AuditStageNo, smart.un2000_Code('UN2000AuditStage', o.AuditStageNo),
           COALESCE(o.PlatformNo, 0), o.SampleTypeNo, smart.un2000_Code('UN2000SampleType', o.SampleTypeNo),
           COALESCE(o.ShowDetail, '0'), COALESCE(o.ShowChecklist, false), COALESCE(o.CPC, false), COALESCE(o.Analytic, false),
           COALESCE(t.TeamTypeNo, 0),
           (SELECT count(*) FROM smart.sam_Audit_UNQuestion q WHERE q.UniqueClaimNo = o.UniqueClaimNo), 0::bigint,
           o.AuditDate, (SELECT count(*) FROM smart.sam_Audit_Error_UN e WHERE e.UniqueClaimNo = o.UniqueClaimNo),
           o.ProcessorID, o.PaidAmount, smart.un2000_UserName(o.AuditorNo)
      FROM smart.sam_Audit_Open o JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = o.OMDTeamNo AND t.TeamTypeNo IS NOT NULL
     WHERE o.ReportMonth = $1 AND o.AuditStageNo = $2 AND o.SampleTypeNo = $3 AND o.Status = 1
       AND ($6 IS NULL OR $6 = 0 OR t.TeamTypeNo = $6)
       AND CASE WHEN COALESCE($5, 0) = 1 THEN o.AuditorNo = $4
                ELSE COALESCE($7, false) OR o.OMDTeamNo = (SELECT u.OMDTeamNo FROM smart.sam_Master_UserList u WHERE u.UserNo = $4) END
     ORDER BY o.ClaimID
$$;

-- The next claim of the sample type for the auditor: the one already in the auditor's hands at
-- stage 2 with no errors yet, else the first one waiting (stage 1), which is assigned here.
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_GetNewClaim(SampleTypeNo int, SampleNo int, UserNo int)
RETURNS TABLE ("UniqueClaimNo" varchar, "PlatformNo" int, "ShowDetail" varchar, "ShowChecklist" boolean)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE claim int;
BEGIN
    SELECT o.UniqueClaimNo INTO claim FROM smart.sam_Audit_Open o
      JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = o.OMDTeamNo AND t.TeamTypeNo IS NOT NULL
     WHERE o.SampleTypeNo = $1 AND o.AuditStageNo = 1 AND o.Status = 1 AND ($2 = 0 OR o.SampleNo = $2)
     ORDER BY o.UniqueClaimNo LIMIT 1 FOR UPDATE OF o SKIP LOCKED;
    IF claim IS NULL THEN
        RETURN QUERY SELECT ''::varchar, 0, '0'::varchar, false;
        RETURN;
    END IF;
    UPDATE smart.sam_Audit_Open o SET AuditStageNo = 2, AuditorNo = $3, AuditDate = localtimestamp WHERE o.UniqueClaimNo = claim;
    RETURN QUERY SELECT o.UniqueClaimNo::varchar, COALESCE(o.PlatformNo, 0), COALESCE(o.ShowDetail, '0'), COALESCE(o.ShowChecklist, false)
      FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = claim;
END $$;

-- Cancelling a new claim puts it back in the pool with the reason the session ended.
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_CancelClaim(UniqueClaimNo int, SampleTypeNo int DEFAULT NULL,
    EndSessionReasonNo int DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open o SET AuditStageNo = 1, AuditorNo = NULL, EndSessionReasonNo = $3
     WHERE o.UniqueClaimNo = $1 AND o.AuditStageNo = 2
$$;

-- The claim as the header shows it.
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_SingleClaim_Select(UniqueClaimNo int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "ERTeamTypeNo" int, "CPC" boolean, "PlatformNo" int,
    "AuditStageName" varchar, "SampleTypeName" varchar, "OMDTeamName" varchar, "AuditorName" varchar, "ProcessorID" varchar,
    "AdjudicationType" varchar, "PaidAmount" numeric, "ClaimErrorTypeNo" int, "ClaimTypeNo" int, "ClaimTypeName" varchar,
    "SHPaidAmount" numeric, "ClaimFormNo" int, "LPIPayment" boolean, "COBTypeNo" int, "COBIndNo" int, "ProjectID" varchar,
    "NetworkType" int, "FERequested" varchar, "CETRequested" boolean)
LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, COALESCE(t.TeamTypeNo, 0), COALESCE(o.CPC, false), COALESCE(o.PlatformNo, 0),
           smart.un2000_Code('UN2000AuditStage', o.AuditStageNo), smart.un2000_Code('UN2000SampleType', o.SampleTypeNo),
           t.TeamName, smart.un2000_UserName(o.AuditorNo), o.ProcessorID, o.AdjudicationType, o.PaidAmount,
           o.ClaimErrorTypeNo, COALESCE(o.ClaimTypeNo, -1), smart.un2000_Code('UN2000ClaimType', o.ClaimTypeNo),
           o.SHPaidAmount, o.ClaimFormNo, o.LPIPayment, COALESCE(o.COBTypeNo, -1), COALESCE(o.COBIndNo, -1), o.ProjectID,
           o.NetworkTypeNo, CASE o.FERequested WHEN true THEN 'Yes' WHEN false THEN 'No' END::varchar, o.CETRequested
      FROM smart.sam_Audit_Open o LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = o.OMDTeamNo
     WHERE o.UniqueClaimNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_ClaimType_List(SampleTypeNo int DEFAULT NULL)
RETURNS TABLE ("ClaimTypeNo" varchar, "ClaimTypeName" varchar)
LANGUAGE sql AS $$
    SELECT c.LookupCode, c.LookupTitle FROM smart.sam_System_CodeList c
     WHERE c.LookUpCategory = 'UN2000ClaimType' AND c.Status = 1 ORDER BY c.SortOrder
$$;

-- The claim's DCN and iTN numbers.
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_ClaimExt_List(UniqueClaimNo int, ExtType varchar)
RETURNS TABLE ("UniqueNo" int, "ExtValue" varchar)
LANGUAGE sql AS $$
    SELECT x.UniqueNo, x.ExtValue FROM smart.sam_Audit_UNClaimExt x WHERE x.UniqueClaimNo = $1 AND x.ExtType = $2 ORDER BY x.UniqueNo
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_ClaimExt_Insert(UniqueClaimNo int, ExtType varchar, ExtValue varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_UNClaimExt (UniqueClaimNo, ExtType, ExtValue) VALUES ($1, $2, $3)
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_ClaimExt_Delete(UniqueNo int)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM smart.sam_Audit_UNClaimExt x WHERE x.UniqueNo = $1
$$;

-- Submitting a claim moves it on: the auditor's new or reworked claim to error review when it has
-- errors (else closed), the reviewers' claims to the next stage of their review. On hold keeps the
-- stage and records the reason.
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_SubmitClaim(UniqueClaimNo int, AuditStageNo int, ClaimErrorTypeNo int DEFAULT NULL,
    ClaimTypeNo int DEFAULT NULL, SHPaidAmount numeric DEFAULT NULL, COBTypeNo int DEFAULT NULL, COBIndNo int DEFAULT NULL,
    ProjectID varchar DEFAULT NULL, NetworkType int DEFAULT NULL, OnHold boolean DEFAULT false, OnHoldReasonNo int DEFAULT NULL,
    OnHoldComments text DEFAULT NULL, ClaimFormNo int DEFAULT NULL, LPIPayment boolean DEFAULT NULL, UserNo int DEFAULT NULL,
    JobTypeNo int DEFAULT NULL, FERequested boolean DEFAULT NULL, CETRequested varchar DEFAULT NULL, Comment text DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE errors int; nextstage int;
BEGIN
    IF OnHold THEN
        UPDATE smart.sam_Audit_Open o SET OnHold = true, OnHoldReasonNo = sam4_UN2000_SubmitClaim.OnHoldReasonNo,
               OnHoldComments = sam4_UN2000_SubmitClaim.OnHoldComments
         WHERE o.UniqueClaimNo = sam4_UN2000_SubmitClaim.UniqueClaimNo;
        RETURN;
    END IF;
    SELECT count(*) INTO errors FROM smart.sam_Audit_Error_UN e WHERE e.UniqueClaimNo = sam4_UN2000_SubmitClaim.UniqueClaimNo;
    nextstage := CASE
        WHEN AuditStageNo IN (2, 4, 6) THEN CASE WHEN errors > 0 THEN 3 ELSE 9 END
        WHEN AuditStageNo = 3 THEN CASE WHEN EXISTS (SELECT 1 FROM smart.sam_Audit_Error_UN e
                 WHERE e.UniqueClaimNo = sam4_UN2000_SubmitClaim.UniqueClaimNo AND e.Response = 'D') THEN 4 ELSE 8 END
        WHEN AuditStageNo = 5 THEN 7
        WHEN AuditStageNo = 7 THEN 8
        WHEN AuditStageNo = 8 THEN 9
        WHEN AuditStageNo = 10 THEN 11
        ELSE AuditStageNo END;
    UPDATE smart.sam_Audit_Open o SET
           ClaimErrorTypeNo = COALESCE(sam4_UN2000_SubmitClaim.ClaimErrorTypeNo, o.ClaimErrorTypeNo),
           ClaimTypeNo = CASE WHEN sam4_UN2000_SubmitClaim.ClaimTypeNo > 0 THEN sam4_UN2000_SubmitClaim.ClaimTypeNo ELSE o.ClaimTypeNo END,
           SHPaidAmount = COALESCE(sam4_UN2000_SubmitClaim.SHPaidAmount, o.SHPaidAmount),
           COBTypeNo = CASE WHEN sam4_UN2000_SubmitClaim.COBTypeNo > 0 THEN sam4_UN2000_SubmitClaim.COBTypeNo ELSE o.COBTypeNo END,
           COBIndNo = CASE WHEN sam4_UN2000_SubmitClaim.COBIndNo > 0 THEN sam4_UN2000_SubmitClaim.COBIndNo ELSE o.COBIndNo END,
           ProjectID = COALESCE(sam4_UN2000_SubmitClaim.ProjectID, o.ProjectID),
           NetworkTypeNo = COALESCE(sam4_UN2000_SubmitClaim.NetworkType, o.NetworkTypeNo),
           ClaimFormNo = CASE WHEN sam4_UN2000_SubmitClaim.ClaimFormNo > 0 THEN sam4_UN2000_SubmitClaim.ClaimFormNo ELSE o.ClaimFormNo END,
           LPIPayment = COALESCE(sam4_UN2000_SubmitClaim.LPIPayment, o.LPIPayment),
           FERequested = COALESCE(sam4_UN2000_SubmitClaim.FERequested, o.FERequested),
           Comment = COALESCE(NULLIF(sam4_UN2000_SubmitClaim.Comment, ''), o.Comment),
           OnHold = false, AuditStageNo = nextstage
     WHERE o.UniqueClaimNo = sam4_UN2000_SubmitClaim.UniqueClaimNo;
    UPDATE smart.sam_Audit_Error_UN e SET ErrorStatus = 'C', Response = CASE WHEN e.Response = 'N' THEN 'R' ELSE e.Response END
     WHERE e.UniqueClaimNo = sam4_UN2000_SubmitClaim.UniqueClaimNo AND e.ErrorStatus = 'N' AND nextstage = 3;
    INSERT INTO smart.sam_Audit_UNComment (UniqueClaimNo, AuditStageNo, Comment, CommentByNo)
    SELECT sam4_UN2000_SubmitClaim.UniqueClaimNo, AuditStageNo, 'Submitted to ' || smart.un2000_Code('UN2000AuditStage', nextstage), UserNo;
END $$;

-- Comments, the questions to SMEs, and the claim details (UN2000K).
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_Comments_List(UniqueClaimNo int)
RETURNS TABLE ("CommentDate" timestamp, "CommentBy" varchar, "AuditStageName" varchar, "Comment" text)
LANGUAGE sql AS $$
    SELECT c.DateEntered, smart.un2000_UserName(c.CommentByNo), smart.un2000_Code('UN2000AuditStage', c.AuditStageNo), c.Comment
      FROM smart.sam_Audit_UNComment c WHERE c.UniqueClaimNo = $1 ORDER BY c.UniqueCommentNo DESC
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_QuestionCount(UniqueClaimNo int)
RETURNS TABLE ("QuestionCount" bigint)
LANGUAGE sql AS $$
    SELECT count(*) FROM smart.sam_Audit_UNQuestion q WHERE q.UniqueClaimNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_ClaimDetail_Select(UniqueClaimNo int)
RETURNS TABLE ("UniqueClaimNo" int, "BenefitPlan" varchar, "BenefitCode" varchar, "ProviderID" varchar, "ProviderName" varchar,
    "DocType" varchar, "ReceivedDate" timestamp, "DCPRoll" boolean, "DCPComments" varchar, "LastUpdatedBy" varchar)
LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, d.BenefitPlan, d.BenefitCode, d.ProviderID, d.ProviderName, d.DocType, d.ReceivedDate,
           COALESCE(d.DCPRoll, false), d.DCPComments, d.LastUpdatedBy
      FROM smart.sam_Audit_Open o LEFT JOIN smart.sam_Audit_UNClaimDetail d ON d.UniqueClaimNo = o.UniqueClaimNo
     WHERE o.UniqueClaimNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_ClaimDetail_Benefit_Update(UniqueClaimNo int, BenefitPlan varchar DEFAULT NULL,
    BenefitCode varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_UNClaimDetail (UniqueClaimNo, BenefitPlan, BenefitCode, LastUpdatedBy) VALUES ($1, $2, $3, $4::varchar)
    ON CONFLICT (UniqueClaimNo) DO UPDATE SET BenefitPlan = $2, BenefitCode = $3, LastUpdatedBy = $4::varchar
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_ClaimDetail_Provider_Update(UniqueClaimNo int, ProviderID varchar DEFAULT NULL,
    ProviderName varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_UNClaimDetail (UniqueClaimNo, ProviderID, ProviderName, LastUpdatedBy) VALUES ($1, $2, $3, $4::varchar)
    ON CONFLICT (UniqueClaimNo) DO UPDATE SET ProviderID = $2, ProviderName = $3, LastUpdatedBy = $4::varchar
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_ClaimDetail_Doc_Update(UniqueClaimNo int, DocType varchar DEFAULT NULL,
    ReceivedDate timestamp DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_UNClaimDetail (UniqueClaimNo, DocType, ReceivedDate, LastUpdatedBy) VALUES ($1, $2, $3, $4::varchar)
    ON CONFLICT (UniqueClaimNo) DO UPDATE SET DocType = $2, ReceivedDate = $3, LastUpdatedBy = $4::varchar
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_ClaimDetail_DCP_Update(UniqueClaimNo int, DCPRoll boolean DEFAULT NULL,
    DCPComments varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_UNClaimDetail (UniqueClaimNo, DCPRoll, DCPComments, LastUpdatedBy) VALUES ($1, $2, $3, $4::varchar)
    ON CONFLICT (UniqueClaimNo) DO UPDATE SET DCPRoll = $2, DCPComments = $3, LastUpdatedBy = $4::varchar
$$;

-- The errors of a claim, with the keys that the error list's rules read.
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_Error_List(UniqueClaimNo int)
RETURNS TABLE ("UniqueErrorNo" int, "UniqueClaimNo" int, "ErrorStatus" varchar, "Response" varchar, "isBO" int, "isVR" int,
    "OverPaidAmount" numeric, "UnderPaidAmount" numeric, "ErrorFlagNo" int, "Internal" boolean, "ErrorLevelName" varchar,
    "ErrorFlagName" varchar, "BusinessOrgName" varchar, "TeamName" varchar, "SOPName" varchar, "SOPStep" varchar,
    "Comments" text, "ResponseName" varchar)
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, e.UniqueClaimNo, e.ErrorStatus, e.Response, COALESCE(e.isBO, 0), COALESCE(e.isVR, 0),
           COALESCE(e.OverPaidAmount, 0), COALESCE(e.UnderPaidAmount, 0), e.ErrorFlagNo, COALESCE(e.Internal, false),
           smart.un2000_Code('UN2000ErrorLevel', e.ErrorLevelNo), smart.un2000_Code('UN2000ErrorFlag', e.ErrorFlagNo),
           smart.un2000_Code('UN2000BusinessOrg', e.BusinessOrgNo), b.TeamName, s.SOPName, e.SOPStep, e.Comments,
           smart.un2000_Code('UN2000Response', e.Response)
      FROM smart.sam_Audit_Error_UN e
      LEFT JOIN smart.sam_Master_BOTeam b ON b.BOTeamNo = e.BOTeamNo
      LEFT JOIN smart.sam_Master_SOP s ON s.SOPNo = e.SOPNo
     WHERE e.UniqueClaimNo = $1 ORDER BY e.UniqueErrorNo
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_Error_SOP_List(UniqueClaimNo int)
RETURNS TABLE ("SOPName" varchar, "SOPStep" varchar)
LANGUAGE sql AS $$
    SELECT s.SOPName, e.SOPStep FROM smart.sam_Audit_Error_UN e JOIN smart.sam_Master_SOP s ON s.SOPNo = e.SOPNo
     WHERE e.UniqueClaimNo = $1 ORDER BY e.UniqueErrorNo
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_Error_RootCause_List(UniqueClaimNo int)
RETURNS TABLE ("DriverName" varchar, "RootCauseName" varchar)
LANGUAGE sql AS $$
    SELECT d.RootCauseName, r.RootCauseName FROM smart.sam_Audit_Error_UN e
      LEFT JOIN smart.sam_Master_UNRootCause d ON d.RootCauseNo = e.Driver
      LEFT JOIN smart.sam_Master_UNRootCause r ON r.RootCauseNo = e.RootCause1
     WHERE e.UniqueClaimNo = $1 AND (e.Driver > 0 OR e.RootCause1 > 0) ORDER BY e.UniqueErrorNo
$$;

-- One error, and its insert and update from UN2000E.
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_Error_Select(UniqueErrorNo int)
RETURNS TABLE ("ErrorLevelNo" int, "ErrorFlagNo" int, "BusinessOrgNo" int, "Vantive" varchar, "SOPNo" int, "SOPName" varchar,
    "BOTeamNo" int, "SOPStep" varchar, "Comments" text, "Internal" boolean, "OverPaidAmount" numeric, "UnderPaidAmount" numeric)
LANGUAGE sql AS $$
    SELECT e.ErrorLevelNo, e.ErrorFlagNo, e.BusinessOrgNo, e.Vantive, e.SOPNo, s.SOPName, e.BOTeamNo, e.SOPStep, e.Comments,
           COALESCE(e.Internal, false), COALESCE(e.OverPaidAmount, 0), COALESCE(e.UnderPaidAmount, 0)
      FROM smart.sam_Audit_Error_UN e LEFT JOIN smart.sam_Master_SOP s ON s.SOPNo = e.SOPNo
     WHERE e.UniqueErrorNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_Error_Insert(UniqueClaimNo int, UniqueAuditChecklistNo int DEFAULT NULL,
    ErrorLevelNo int DEFAULT NULL, ErrorFlagNo int DEFAULT NULL, Internal boolean DEFAULT false, BusinessOrgNo int DEFAULT NULL,
    BOTeamNo int DEFAULT NULL, SOPNo int DEFAULT NULL, SOPStep varchar DEFAULT NULL, Vantive varchar DEFAULT NULL,
    Comments text DEFAULT NULL, OverPaidAmount numeric DEFAULT 0, UnderPaidAmount numeric DEFAULT 0, AuditStageNo int DEFAULT NULL,
    UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_Error_UN (UniqueClaimNo, UniqueAuditChecklistNo, ErrorLevelNo, ErrorFlagNo, Internal, BusinessOrgNo,
           BOTeamNo, SOPNo, SOPStep, Vantive, Comments, OverPaidAmount, UnderPaidAmount, AuditStageNo, AuditorNo, ErrorStatus, Response)
    VALUES ($1, NULLIF($2, 0), $3, $4, COALESCE($5, false), $6, $7, $8, $9, $10, $11, COALESCE($12, 0), COALESCE($13, 0), $14, $15, 'N', 'N')
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_Error_Update(UniqueErrorNo int, ErrorLevelNo int DEFAULT NULL, ErrorFlagNo int DEFAULT NULL,
    Internal boolean DEFAULT false, BusinessOrgNo int DEFAULT NULL, BOTeamNo int DEFAULT NULL, SOPNo int DEFAULT NULL,
    SOPStep varchar DEFAULT NULL, Vantive varchar DEFAULT NULL, Comments text DEFAULT NULL, OverPaidAmount numeric DEFAULT 0,
    UnderPaidAmount numeric DEFAULT 0, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error_UN e SET ErrorLevelNo = $2, ErrorFlagNo = $3, Internal = COALESCE($4, false), BusinessOrgNo = $5,
           BOTeamNo = $6, SOPNo = $7, SOPStep = $8, Vantive = $9, Comments = $10, OverPaidAmount = COALESCE($11, 0),
           UnderPaidAmount = COALESCE($12, 0)
     WHERE e.UniqueErrorNo = $1
$$;
-- D deletes an error of the claim; F answers Yes when another error of the claim already carries
-- an amount (a claim takes one financial error).
CREATE OR REPLACE FUNCTION smart.sam4_Audit_Error_UN_Transaction(Transaction varchar, UniqueClaimNo int DEFAULT NULL,
    UniqueErrorNo int DEFAULT NULL, AuditorNo int DEFAULT NULL)
RETURNS TABLE ("Result" varchar)
LANGUAGE plpgsql AS $$
BEGIN
    IF $1 = 'D' THEN
        DELETE FROM smart.sam_Audit_Error_UN e WHERE e.UniqueErrorNo = $3 AND e.UniqueClaimNo = $2;
    ELSIF $1 = 'F' THEN
        RETURN QUERY SELECT CASE WHEN EXISTS (SELECT 1 FROM smart.sam_Audit_Error_UN e
               WHERE e.UniqueClaimNo = $2 AND e.UniqueErrorNo <> COALESCE($3, 0)
                 AND COALESCE(e.OverPaidAmount, 0) + COALESCE(e.UnderPaidAmount, 0) > 0) THEN 'Yes' ELSE 'No' END::varchar;
    END IF;
END $$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_BOTeam_List(BusinessOrgNo int)
RETURNS TABLE ("BOTeamNo" int, "TeamName" varchar)
LANGUAGE sql AS $$
    SELECT b.BOTeamNo, b.TeamName FROM smart.sam_Master_BOTeam b WHERE b.BusinessOrgNo = $1 AND b.Status = 1 ORDER BY b.TeamName
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_BusinessOrg_List()
RETURNS TABLE ("BusinessOrgNo" varchar, "BusinessOrgName" varchar)
LANGUAGE sql AS $$
    SELECT c.LookupCode, c.LookupTitle FROM smart.sam_System_CodeList c
     WHERE c.LookUpCategory = 'UN2000BusinessOrg' AND c.Status = 1 ORDER BY c.SortOrder
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_SOP_Search(SearchText varchar DEFAULT '')
RETURNS TABLE ("SOPNo" int, "SOPName" varchar)
LANGUAGE sql AS $$
    SELECT s.SOPNo, s.SOPName FROM smart.sam_Master_SOP s
     WHERE s.Status = 1 AND s.SOPName ILIKE '%' || COALESCE($1, '') || '%' ORDER BY s.SOPName
$$;

-- The response to an error (UN2000R), its root cause (UN2000M) and its transfer to another team
-- (UN2000TBO).
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_ResponseOption_List()
RETURNS TABLE ("Response" varchar, "ResponseName" varchar)
LANGUAGE sql AS $$
    SELECT c.LookupCode, c.LookupTitle FROM smart.sam_System_CodeList c
     WHERE c.LookUpCategory = 'UN2000Response' AND c.LookupCode IN ('A', 'D') AND c.Status = 1 ORDER BY c.SortOrder
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_Response_Select(UniqueErrorNo int)
RETURNS TABLE ("Response" varchar, "ErrorFlagNo" int, "Internal" boolean, "RemovalReasonNo" int, "CPAgreeReasonNo" int,
    "Driver" int, "RootCause1" int, "RootCause2" int, "RootCause3" int, "CPOwned" varchar, "Comments" text,
    "OMDTeamName" varchar, "BOName" varchar, "BOTeamNo" int)
LANGUAGE sql AS $$
    SELECT e.Response, e.ErrorFlagNo, COALESCE(e.Internal, false), e.RemovalReasonNo, e.CPAgreeReasonNo,
           COALESCE(e.Driver, -1), COALESCE(e.RootCause1, -1), COALESCE(e.RootCause2, -1), COALESCE(e.RootCause3, -1),
           COALESCE(e.CPOwned, ''), e.ResponseComments, t.TeamName, b.TeamName, COALESCE(e.BOTeamNo, 0)
      FROM smart.sam_Audit_Error_UN e
      JOIN smart.sam_Audit_Open o ON o.UniqueClaimNo = e.UniqueClaimNo
      LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = o.OMDTeamNo
      LEFT JOIN smart.sam_Master_BOTeam b ON b.BOTeamNo = e.BOTeamNo
     WHERE e.UniqueErrorNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_Response_Update(UniqueErrorNo int, Response varchar DEFAULT NULL,
    RemovalReasonNo int DEFAULT NULL, CPAgreeReasonNo int DEFAULT NULL, Driver int DEFAULT NULL, RootCause1 int DEFAULT NULL,
    RootCause2 int DEFAULT NULL, RootCause3 int DEFAULT NULL, CPOwned varchar DEFAULT NULL, Comments text DEFAULT NULL,
    UserNo int DEFAULT NULL, JobTypeNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error_UN e SET Response = COALESCE($2, e.Response), RemovalReasonNo = $3, CPAgreeReasonNo = $4,
           Driver = COALESCE($5, -1), RootCause1 = COALESCE($6, -1), RootCause2 = COALESCE($7, -1), RootCause3 = COALESCE($8, -1),
           CPOwned = $9, ResponseComments = $10, ResponderNo = $11
     WHERE e.UniqueErrorNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_RootCause_Update(UniqueErrorNo int, Driver int DEFAULT NULL, RootCause1 int DEFAULT NULL,
    RootCause2 int DEFAULT NULL, RootCause3 int DEFAULT NULL, CPOwned varchar DEFAULT NULL, Comments text DEFAULT NULL,
    UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error_UN e SET Driver = COALESCE($2, -1), RootCause1 = COALESCE($3, -1), RootCause2 = COALESCE($4, -1),
           RootCause3 = COALESCE($5, -1), CPOwned = $6, ResponseComments = $7, ResponderNo = $8
     WHERE e.UniqueErrorNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_RootCause_List(BOTeamNo int, Level int)
RETURNS TABLE ("RootCauseNo" int, "RootCauseName" varchar)
LANGUAGE sql AS $$
    SELECT r.RootCauseNo, r.RootCauseName FROM smart.sam_Master_UNRootCause r
     WHERE r.BOTeamNo = $1 AND r.Level = $2 ORDER BY r.RootCauseName
$$;
CREATE OR REPLACE FUNCTION smart.sam4_UN2000_TransferBO_Update(UniqueErrorNo int, UniqueClaimNo int DEFAULT NULL,
    BusinessOrgNo int DEFAULT NULL, BOTeamNo int DEFAULT NULL, TransferReasonNo int DEFAULT NULL,
    TransferComments text DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error_UN e SET BusinessOrgNo = $3, BOTeamNo = $4, TransferReasonNo = $5, TransferComments = $6
     WHERE e.UniqueErrorNo = $1
$$;

-- The checklists. Of a claim (UniqueClaimNo): LC its questions (made from the sample type's on
-- first use), LE the errors charged on a question, SR a result, UR submits it, IS whether it is
-- submitted. Of a processor's entry (UniqueEntryNo, ProgramNo): LPC its questions, SR a result, CR
-- whether every question has a result.
CREATE OR REPLACE FUNCTION smart.sam4_Audit_Checklist_Transaction(Transaction varchar, UniqueClaimNo int DEFAULT NULL,
    UniqueAuditChecklistNo int DEFAULT NULL, ResultNo int DEFAULT NULL, UniqueEntryNo int DEFAULT NULL, ProgramNo int DEFAULT NULL,
    SampleNo int DEFAULT NULL)
RETURNS TABLE ("Result" varchar, "UniqueAuditChecklistNo" int, "QuestionOrder" int, "Topic" varchar, "Question" varchar,
    "ResultNo" int, "UniqueErrorNo" int, "ErrorLevelName" varchar, "SOPName" varchar, "Comments" text)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF Transaction = 'LC' THEN
        INSERT INTO smart.sam_Audit_UNChecklist (UniqueClaimNo, QuestionNo)
        SELECT o.UniqueClaimNo, m.QuestionNo FROM smart.sam_Audit_Open o JOIN smart.sam_Master_UNChecklist m ON m.SampleTypeNo = o.SampleTypeNo
         WHERE o.UniqueClaimNo = sam4_Audit_Checklist_Transaction.UniqueClaimNo
           AND NOT EXISTS (SELECT 1 FROM smart.sam_Audit_UNChecklist a WHERE a.UniqueClaimNo = o.UniqueClaimNo);
        RETURN QUERY SELECT ''::varchar, a.UniqueAuditChecklistNo, m.QuestionOrder, m.Topic, m.Question, a.ResultNo,
               NULL::int, NULL::varchar, NULL::varchar, NULL::text
          FROM smart.sam_Audit_UNChecklist a JOIN smart.sam_Master_UNChecklist m ON m.QuestionNo = a.QuestionNo
         WHERE a.UniqueClaimNo = sam4_Audit_Checklist_Transaction.UniqueClaimNo ORDER BY m.QuestionOrder;
    ELSIF Transaction = 'LPC' THEN
        INSERT INTO smart.sam_Audit_UNChecklist (UniqueEntryNo, ProgramNo, QuestionNo)
        SELECT sam4_Audit_Checklist_Transaction.UniqueEntryNo, m.ProgramNo, m.QuestionNo FROM smart.sam_Master_UNChecklist m
         WHERE m.ProgramNo = sam4_Audit_Checklist_Transaction.ProgramNo
           AND NOT EXISTS (SELECT 1 FROM smart.sam_Audit_UNChecklist a WHERE a.UniqueEntryNo = sam4_Audit_Checklist_Transaction.UniqueEntryNo
                              AND a.ProgramNo = m.ProgramNo);
        RETURN QUERY SELECT ''::varchar, a.UniqueAuditChecklistNo, m.QuestionOrder, m.Topic, m.Question, a.ResultNo,
               NULL::int, NULL::varchar, NULL::varchar, NULL::text
          FROM smart.sam_Audit_UNChecklist a JOIN smart.sam_Master_UNChecklist m ON m.QuestionNo = a.QuestionNo
         WHERE a.UniqueEntryNo = sam4_Audit_Checklist_Transaction.UniqueEntryNo AND a.ProgramNo = sam4_Audit_Checklist_Transaction.ProgramNo
         ORDER BY m.QuestionOrder;
    ELSIF Transaction = 'LE' THEN
        RETURN QUERY SELECT ''::varchar, e.UniqueAuditChecklistNo, NULL::int, NULL::varchar, NULL::varchar, NULL::int,
               e.UniqueErrorNo, smart.un2000_Code('UN2000ErrorLevel', e.ErrorLevelNo), s.SOPName, e.Comments
          FROM smart.sam_Audit_Error_UN e LEFT JOIN smart.sam_Master_SOP s ON s.SOPNo = e.SOPNo
         WHERE e.UniqueClaimNo = sam4_Audit_Checklist_Transaction.UniqueClaimNo
           AND e.UniqueAuditChecklistNo = sam4_Audit_Checklist_Transaction.UniqueAuditChecklistNo ORDER BY e.UniqueErrorNo;
    ELSIF Transaction = 'SR' THEN
        UPDATE smart.sam_Audit_UNChecklist a SET ResultNo = sam4_Audit_Checklist_Transaction.ResultNo
         WHERE a.UniqueAuditChecklistNo = sam4_Audit_Checklist_Transaction.UniqueAuditChecklistNo;
    ELSIF Transaction = 'UR' THEN
        UPDATE smart.sam_Audit_UNChecklist a SET Submitted = true WHERE a.UniqueClaimNo = sam4_Audit_Checklist_Transaction.UniqueClaimNo;
    ELSIF Transaction = 'IS' THEN
        RETURN QUERY SELECT CASE WHEN EXISTS (SELECT 1 FROM smart.sam_Audit_UNChecklist a
               WHERE a.UniqueClaimNo = sam4_Audit_Checklist_Transaction.UniqueClaimNo AND a.Submitted) THEN 'True' ELSE 'False' END::varchar,
               NULL::int, NULL::int, NULL::varchar, NULL::varchar, NULL::int, NULL::int, NULL::varchar, NULL::varchar, NULL::text;
    ELSIF Transaction = 'CR' THEN
        RETURN QUERY SELECT CASE WHEN EXISTS (SELECT 1 FROM smart.sam_Audit_UNChecklist a
               WHERE a.UniqueEntryNo = sam4_Audit_Checklist_Transaction.UniqueEntryNo AND a.ProgramNo = sam4_Audit_Checklist_Transaction.ProgramNo)
               AND NOT EXISTS (SELECT 1 FROM smart.sam_Audit_UNChecklist a
               WHERE a.UniqueEntryNo = sam4_Audit_Checklist_Transaction.UniqueEntryNo AND a.ProgramNo = sam4_Audit_Checklist_Transaction.ProgramNo
                 AND a.ResultNo = -1) THEN 'True' ELSE 'False' END::varchar,
               NULL::int, NULL::int, NULL::varchar, NULL::varchar, NULL::int, NULL::int, NULL::varchar, NULL::varchar, NULL::text;
    END IF;
END $$;

-- Seed: code lists.
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder) VALUES
    ('UN2000SampleType', '1', 'UN Standard', 'UN Standard', 1),
    ('UN2000SampleType', '4', 'Provider Review', 'Provider Review', 2),
    ('UN2000SampleTitle', '3001', 'Provider Review November', '4', 1),
    ('UN2000AuditStage', '1', 'Waiting', 'Waiting', 1),
    ('UN2000AuditStage', '2', 'New', 'New', 2),
    ('UN2000AuditStage', '3', 'Error Review', 'Error Review', 3),
    ('UN2000AuditStage', '4', 'Rebutted', 'Rebutted', 4),
    ('UN2000AuditStage', '5', '2nd Error Review', '2nd Error Review', 5),
    ('UN2000AuditStage', '7', 'QM Review', 'QM Review', 7),
    ('UN2000AuditStage', '8', 'Calculation Review', 'Calculation Review', 8),
    ('UN2000AuditStage', '9', 'Closed', 'Closed', 9),
    ('UN2000AuditStage', '10', 'CP Correct', 'CP Correct', 10),
    ('UN2000AuditStage', '11', 'Complete', 'Complete', 11),
    ('UN2000TeamType', '1', 'Claims', 'Claims', 1),
    ('UN2000TeamType', '3', 'Financial', 'Financial', 3),
    ('UN2000ClaimErrorType', '1', 'Financial', 'Financial', 1),
    ('UN2000ClaimErrorType', '2', 'Procedural', 'Procedural', 2),
    ('UN2000ClaimErrorType', '3', 'No Error', 'No Error', 3),
    ('UN2000ClaimType', '1', 'Medical', 'Medical', 1),
    ('UN2000ClaimType', '2', 'Hospital', 'Hospital', 2),
    ('UN2000ClaimForm', '1', 'UB', 'UB', 1),
    ('UN2000ClaimForm', '2', 'HCFA', 'HCFA', 2),
    ('UN2000LPIPayment', 'True', 'Yes', 'Yes', 1),
    ('UN2000LPIPayment', 'False', 'No', 'No', 2),
    ('UN2000COBType', '1', 'Primary', 'Primary', 1),
    ('UN2000COBType', '2', 'Secondary', 'Secondary', 2),
    ('UN2000COBInd', '1', 'Yes', 'Yes', 1),
    ('UN2000COBInd', '2', 'No', 'No', 2),
    ('UN2000ErrorLevel', '1', 'Claim', 'Claim', 1),
    ('UN2000ErrorLevel', '2', 'Line', 'Line', 2),
    ('UN2000ErrorFlag', '1', 'Primary', 'Primary', 1),
    ('UN2000ErrorFlag', '2', 'Secondary', 'Secondary', 2),
    ('UN2000ErrorFlag', '3', 'Internal', 'Internal', 3),
    ('UN2000BusinessOrg', '3001', 'Claims Operations', 'Claims Operations', 1),
    ('UN2000BusinessOrg', '3002', 'Provider Services', 'Provider Services', 2),
    ('UN2000Response', 'A', 'Agree', 'Agree', 1),
    ('UN2000Response', 'D', 'Disagree', 'Disagree', 2),
    ('UN2000Response', 'R', 'Response required', 'Response required', 3),
    ('UN2000Response', 'N', 'New', 'New', 4),
    ('UN2000RemovalReason', '1', 'Auditor error', 'Auditor error', 1),
    ('UN2000RemovalReason', '2', 'Policy changed', 'Policy changed', 2),
    ('UN2000CPAgreeReason', '1', 'Keying error', 'Keying error', 1),
    ('UN2000CPAgreeReason', '2', 'Knowledge gap', 'Knowledge gap', 2),
    ('UN2000CPOwned', 'Y', 'Yes', 'Yes', 1),
    ('UN2000CPOwned', 'N', 'No', 'No', 2),
    ('UN2000TransferReason', '1', 'Wrong team', 'Wrong team', 1),
    ('UN2000TransferReason', '2', 'Team reorganised', 'Team reorganised', 2),
    ('UN2000OnHoldReason', '1', 'Waiting for documents', 'Waiting for documents', 1),
    ('UN2000OnHoldReason', '2', 'Waiting for SME', 'Waiting for SME', 2),
    ('UN2000EndSessionReason', '1', 'End of day', 'End of day', 1),
    ('UN2000EndSessionReason', '2', 'Claim not ready', 'Claim not ready', 2);

-- Seed: teams, SOPs, root causes, checklist questions.
INSERT INTO smart.sam_Master_OMDTeam (OMDTeamNo, TeamName, SampleTypeNo, TeamTypeNo) VALUES
    (3001, 'UN Claims Team', 1, 1), (3002, 'UN Financial Team', 1, 3), (3003, 'Provider Team', 4, 1);
-- The placeholder account reviews for the UN claims team; a billing reviewer for the financial team.
UPDATE smart.sam_Master_UserList SET OMDTeamNo = 3001 WHERE NTID = 'x00000';
INSERT INTO smart.sam_Master_UserList (UserNo, NTID, EmployeeID, FirstName, LastName, Email, JobTypeNo, OMDTeamNo) VALUES
    (3001, 'c3billing', '303001', 'Bill', 'Biller', 'c3billing@localhost', 1, 3002);
INSERT INTO smart.sam_Master_BOTeam (BOTeamNo, BusinessOrgNo, TeamName) VALUES
    (3001, 3001, 'Claims Intake'), (3002, 3001, 'Claims Adjustment'), (3003, 3002, 'Provider Data');
INSERT INTO smart.sam_Master_SOP (SOPNo, SOPName) VALUES
    (3001, 'UN Claim Keying SOP'), (3002, 'UN Pricing SOP'), (3003, 'Provider Update SOP');
INSERT INTO smart.sam_Master_UNRootCause (RootCauseNo, BOTeamNo, Level, RootCauseName) VALUES
    (3001, 3001, 0, 'Workload'), (3002, 3001, 0, 'Training'), (3003, 3001, 1, 'Missed edit'), (3004, 3001, 1, 'Wrong code'),
    (3005, 3002, 0, 'System'), (3006, 3002, 1, 'Pricing table');
INSERT INTO smart.sam_Master_UNChecklist (QuestionNo, SampleTypeNo, ProgramNo, QuestionOrder, Topic, Question) VALUES
    (3001, 1, NULL, 1, 'Member', 'Is the member eligible on the date of service?'),
    (3002, 1, NULL, 2, 'Pricing', 'Is the claim priced by the right fee schedule?'),
    (3003, NULL, 1, 1, 'Keying', 'Were all fields keyed as on the claim form?'),
    (3004, NULL, 2, 1, 'Keying', 'Were all fields keyed as on the claim form?');

-- Seed: claims. 3001 new with one error (the auditor's work list and the error popups); 3002 new
-- without errors (submitted as No Error); 3003 at error review with an error to answer; 3004 at
-- error review for the transfer; 3005 at complete for the root cause; 3006 and 3007 waiting for
-- an auditor (sample type 1); 3008 new with a checklist; 3009 new with an error to modify; 3010
-- new, of a financial team, with an error that carries an amount; 3011 at QM review; 3012 at
-- calculation review, with an error for the billing's validation (isVR); 3013 new, to transfer.
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, SampleTypeNo, AuditStageNo, AuditorNo, PlatformNo, PaidAmount, ProcessorID,
       AdjudicationType, ReportMonth, OMDTeamNo, ShowDetail, ShowChecklist, ClaimErrorTypeNo, ClaimTypeNo, AuditDate, Status) VALUES
    (3001, 'UN3001', 1, 2, 1, 1, 120.00, 'P3001', 'M', '2026-11-01', 3001, '1', false, NULL, 1, '2026-11-10', 1),
    (3002, 'UN3002', 1, 2, 1, 1, 80.00, 'P3002', 'A', '2026-11-01', 3001, '0', false, NULL, 1, '2026-11-11', 1),
    (3003, 'UN3003', 1, 3, 1, 1, 150.00, 'P3003', 'M', '2026-10-01', 3001, '0', false, 2, 1, '2026-10-12', 1),
    (3004, 'UN3004', 1, 3, 1, 1, 90.00, 'P3004', 'M', '2026-10-01', 3001, '0', false, 2, 2, '2026-10-13', 1),
    (3005, 'UN3005', 1, 11, 1, 1, 60.00, 'P3005', 'M', '2026-09-01', 3001, '0', false, 2, 1, '2026-09-14', 1),
    (3006, 'UN3006', 1, 1, NULL, 1, 70.00, 'P3006', 'A', '2026-12-01', 3001, '0', false, NULL, NULL, NULL, 1),
    (3007, 'UN3007', 1, 1, NULL, 1, 75.00, 'P3007', 'A', '2026-12-01', 3001, '0', false, NULL, NULL, NULL, 1),
    (3008, 'UN3008', 1, 2, 1, 1, 95.00, 'P3008', 'M', '2026-08-01', 3001, '0', true, NULL, 1, '2026-08-15', 1),
    (3009, 'UN3009', 1, 2, 1, 1, 110.00, 'P3009', 'M', '2026-11-01', 3001, '0', false, NULL, 1, '2026-11-12', 1),
    (3010, 'UN3010', 1, 2, 1, 1, 210.00, 'P3010', 'M', '2026-07-01', 3002, '0', false, NULL, 1, '2026-07-16', 1),
    (3011, 'UN3011', 1, 7, 1, 1, 130.00, 'P3011', 'M', '2026-10-01', 3001, '0', false, 2, 1, '2026-10-17', 1),
    (3012, 'UN3012', 1, 8, 1, 1, 240.00, 'P3012', 'M', '2026-06-01', 3002, '0', false, 1, 2, '2026-10-18', 1),
    (3013, 'UN3013', 1, 2, 1, 1, 85.00, 'P3013', 'A', '2026-05-01', 3001, '0', false, NULL, 1, '2026-05-12', 1);
INSERT INTO smart.sam_Audit_Error_UN (UniqueErrorNo, UniqueClaimNo, ErrorLevelNo, ErrorFlagNo, BusinessOrgNo, BOTeamNo, SOPNo, SOPStep,
       Comments, Internal, OverPaidAmount, UnderPaidAmount, AuditStageNo, AuditorNo, ErrorStatus, Response, isBO, isVR) VALUES
    (3001, 3001, 1, 1, 3001, 3001, 3001, '4.2', 'Wrong modifier keyed', false, 0, 0, 2, 1, 'N', 'N', 1, 0),
    (3003, 3003, 1, 1, 3001, 3001, 3002, '2.1', 'Priced by the old schedule', false, 0, 0, 2, 1, 'C', 'R', 1, 0),
    (3004, 3004, 2, 1, 3001, 3001, 3001, '1.1', 'Units keyed wrong', false, 0, 0, 2, 1, 'C', 'R', 1, 0),
    (3005, 3005, 1, 1, 3001, 3001, 3001, '3.3', 'Missed the edit', false, 0, 0, 2, 1, 'C', 'A', 1, 0),
    (3009, 3009, 2, 2, 3001, 3002, 3002, '5.1', 'Fee schedule not applied', false, 0, 0, 2, 1, 'N', 'N', 1, 0),
    (3010, 3010, 1, 1, 3001, 3002, 3002, '6.4', 'Overpaid the allowed amount', false, 25.00, 0, 2, 1, 'N', 'N', 1, 0),
    (3011, 3011, 1, 1, 3001, 3001, 3001, '2.2', 'Member keyed wrong', false, 0, 0, 2, 1, 'C', 'D', 1, 0),
    (3012, 3012, 1, 1, 3001, 3002, 3002, '8.1', 'Paid over the contract rate', false, 40.00, 0, 2, 1, 'C', 'A', 1, 1);
INSERT INTO smart.sam_Audit_UNComment (UniqueClaimNo, AuditStageNo, Comment, CommentByNo) VALUES
    (3003, 2, 'Pricing checked against the 2026 schedule', 1);
INSERT INTO smart.sam_Audit_UNClaimExt (UniqueClaimNo, ExtType, ExtValue) VALUES (3001, 'DCN', '30010001');
SELECT setval(pg_get_serial_sequence('smart.sam_audit_open', 'uniqueclaimno'), GREATEST((SELECT max(UniqueClaimNo) FROM smart.sam_Audit_Open), 3999));
SELECT setval(pg_get_serial_sequence('smart.sam_audit_error_un', 'uniqueerrorno'), GREATEST((SELECT max(UniqueErrorNo) FROM smart.sam_Audit_Error_UN), 3999));

-- Menu: the UN2000 folder, the auditor's work list and the reviewers' (by job type, as the
-- pages take it from JTN).
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (300, 0, 'UN2000 Audit', 300, ''),
    (301, 300, 'UN2000 Auditor', 1, 'UN2001.aspx?JTN=1'),
    (302, 300, 'UN2000 Error Review (Coder)', 2, 'UN2002.aspx?JTN=2'),
    (303, 300, 'UN2000 QM Review', 3, 'UN2002.aspx?JTN=3'),
    (304, 300, 'UN2000 Calculation Review (Billing)', 4, 'UN2002.aspx?JTN=5'),
    (305, 300, 'UN2000 Business Owner Review (CPO)', 5, 'UN2002.aspx?JTN=12');
