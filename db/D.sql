-- Area D: the AE audit screens (AE1001 processor, AE1002 supervisor, AE1003 business owner and
-- validation) and their controls and popups (AE1000_Header, AE1000_Error, AE1000_Comments,
-- AE1000_QA, AE1000E error charge, AE1000R response, AE1000T transfer, AE1000C change claim info,
-- AE1000I and AE2000I claim info). Seed keys 4000-4999, menu rows 400-499.
SET search_path = smart, public;

-- Shared tables (other areas add their own columns the same way).
CREATE TABLE IF NOT EXISTS smart.sam_Master_Sample (SampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleName varchar(100);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS ERTeamTypeNo int;
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS MinPaidAmount numeric(19,4);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
-- The audit program whose screens work the sample's claims: 'AE' for the AE screens of this file.
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS AuditProgram varchar(10);

CREATE TABLE IF NOT EXISTS smart.sam_Master_OMDTeam (OMDTeamNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS OMDTeamName varchar(100);
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;

CREATE TABLE IF NOT EXISTS smart.sam_Audit_Open (UniqueClaimNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PlatformNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReportMonth timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ProcessorID varchar(20);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AdjudicationType varchar(10);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimErrorTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHold boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHoldReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS DateAudited timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS LastUpdatedBy int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS LastUpdated timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;

-- The claim detail that the key-in popup (UN2000K, area C's) fills; AE1001 asks whether it was keyed in.
CREATE TABLE IF NOT EXISTS smart.sam_Audit_UNClaimDetail (UniqueClaimNo int PRIMARY KEY);
ALTER TABLE smart.sam_Audit_UNClaimDetail ADD COLUMN IF NOT EXISTS BenefitPlan varchar(50);
ALTER TABLE smart.sam_Audit_UNClaimDetail ADD COLUMN IF NOT EXISTS ProviderID varchar(50);
ALTER TABLE smart.sam_Audit_UNClaimDetail ADD COLUMN IF NOT EXISTS ProviderName varchar(100);
ALTER TABLE smart.sam_Audit_UNClaimDetail ADD COLUMN IF NOT EXISTS DocType varchar(50);
ALTER TABLE smart.sam_Audit_UNClaimDetail ADD COLUMN IF NOT EXISTS LastUpdatedBy varchar(20);

-- Questions to the SME about a claim and their replies (UN1000Q writes them; the Q to SME button
-- counts them; a question with a reply is closed).
CREATE TABLE IF NOT EXISTS smart.sam_Audit_QA (UniqueQANo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_QA ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_QA ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_QA ADD COLUMN IF NOT EXISTS TeamNo int;
ALTER TABLE smart.sam_Audit_QA ADD COLUMN IF NOT EXISTS ToUserNo int;
ALTER TABLE smart.sam_Audit_QA ADD COLUMN IF NOT EXISTS Title varchar(200);
ALTER TABLE smart.sam_Audit_QA ADD COLUMN IF NOT EXISTS AskedByNo int;
ALTER TABLE smart.sam_Audit_QA ADD COLUMN IF NOT EXISTS DateAsked timestamp DEFAULT localtimestamp;
CREATE TABLE IF NOT EXISTS smart.sam_Audit_QA_Comment (UniqueQACommentNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_QA_Comment ADD COLUMN IF NOT EXISTS UniqueQANo int;
ALTER TABLE smart.sam_Audit_QA_Comment ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_Audit_QA_Comment ADD COLUMN IF NOT EXISTS CommentByNo int;
ALTER TABLE smart.sam_Audit_QA_Comment ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

-- Area D's own tables.
CREATE TABLE smart.sam_Master_AEErrorCode (
    ErrorCodeNo      serial PRIMARY KEY,
    ErrorCode        varchar(20) NOT NULL,
    ErrorDescription varchar(500),
    CategoryNo       int,
    ErrorTypeNo      int,
    PlatformNo       int,
    Status           int NOT NULL DEFAULT 1
);
CREATE TABLE smart.sam_Master_AESOPTopic (SOPTopicNo serial PRIMARY KEY, SOPTopic varchar(100), Status int NOT NULL DEFAULT 1);
CREATE TABLE smart.sam_Master_AESOP (SOPNo serial PRIMARY KEY, SOPTopicNo int, SOPName varchar(200), Status int NOT NULL DEFAULT 1);

-- Errors charged on a claim. ErrorStatus: N created not completed, S saved, R removed.
-- Response: N none needed, R awaiting a response, A accepted, D declined, V validated.
CREATE TABLE smart.sam_Audit_AEError (
    UniqueErrorNo   serial PRIMARY KEY,
    UniqueClaimNo   int NOT NULL,
    AuditStageNo    int,
    ErrorFlagNo     int,
    ErrorCodeNo     int,
    OverPaidAmount  numeric(19,4) NOT NULL DEFAULT 0,
    UnderPaidAmount numeric(19,4) NOT NULL DEFAULT 0,
    ERTeamNo        int,
    Vantive         varchar(50),
    SOPNo           int,
    SOPStep         varchar(50),
    Comments        varchar(2000),
    ErrorStatus     varchar(1) NOT NULL DEFAULT 'S',
    Response        varchar(1) NOT NULL DEFAULT 'N',
    isBO            int NOT NULL DEFAULT 0,
    isVR            int NOT NULL DEFAULT 0,
    RemovalReasonNo int,
    RootCauseNo     int,
    ErrorTopicNo    int,
    RootCauseBrief  varchar(200),
    RootCauseDetail varchar(2000),
    ResponseComments varchar(2000),
    RespondedBy     int,
    ValidatorNo     int,
    EnteredBy       int,
    DateEntered     timestamp DEFAULT localtimestamp
);

-- The comment history of a claim: errors, responses, holds and claim changes (its transfers are
-- read from the action journal, see AE1000_Comments_gvComments).
CREATE TABLE smart.sam_Audit_AEComment (
    CommentNo     serial PRIMARY KEY,
    UniqueClaimNo int NOT NULL,
    CommentSource varchar(30),
    Comments      varchar(2000),
    EnteredBy     int,
    DateEntered   timestamp DEFAULT localtimestamp
);

CREATE TABLE smart.sam_Audit_AEIS2 (
    UniqueClaimNo int PRIMARY KEY,
    MemberName    varchar(100),
    GroupNo       varchar(30),
    ServiceDate   timestamp,
    BilledAmount  numeric(19,4),
    Disposition   varchar(200)
);

-- Code lists.
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder) VALUES
    ('AEAuditStage', '2', 'New', 'New', 1), ('AEAuditStage', '3', 'Error Review', 'Error Review', 2),
    ('AEAuditStage', '4', 'Rebutted', 'Rebutted', 3), ('AEAuditStage', '5', 'BO Review', 'BO Review', 4),
    ('AEAuditStage', '7', 'Appeal Panel', 'Appeal Panel', 5), ('AEAuditStage', '8', 'Validation', 'Validation', 6),
    ('AEAuditStage', '9', 'Closed', 'Closed', 7),
    ('AEPlatform', '1', 'Facets', 'Facets', 1), ('AEPlatform', '2', 'NASCO', 'NASCO', 2),
    ('AESampleType', '1', 'Random', 'Random', 1), ('AESampleType', '2', 'Focused', 'Focused', 2), ('AESampleType', '3', 'IS2', 'IS2', 3),
    ('AEClaimErrorType', '1', 'Financial error', 'Financial error', 1),
    ('AEClaimErrorType', '2', 'Procedural error', 'Procedural error', 2),
    ('AEClaimErrorType', '3', 'No error', 'No error', 3),
    ('AEClaimType', '1', 'Medical', 'Medical', 1), ('AEClaimType', '2', 'Dental', 'Dental', 2), ('AEClaimType', '3', 'Pharmacy', 'Pharmacy', 3),
    ('AEErrorFlag', '1', 'Primary', 'Primary', 1), ('AEErrorFlag', '2', 'Secondary', 'Secondary', 2),
    ('AEErrorCategory', '1', 'Payment', 'Payment', 1), ('AEErrorCategory', '2', 'Procedural', 'Procedural', 2),
    ('AEErrorType', '1', 'Keying', 'Keying', 1), ('AEErrorType', '2', 'Pricing', 'Pricing', 2), ('AEErrorType', '3', 'Benefit', 'Benefit', 3),
    ('AEOnHoldReason', '1', 'Waiting for documents', 'Waiting for documents', 1), ('AEOnHoldReason', '2', 'Waiting for SME', 'Waiting for SME', 2),
    ('AERemovalReason', '1', 'Rebuttal accepted', 'Rebuttal accepted', 1), ('AERemovalReason', '2', 'Charged in error', 'Charged in error', 2),
    ('AERootCause', '1', 'Special cause', 'Special cause', 1), ('AERootCause', '2', 'Common cause', 'Common cause', 2),
    ('AEErrorTopic', '1', 'Training', 'Training', 1), ('AEErrorTopic', '2', 'System', 'System', 2),
    ('AETransferReason', '1', 'Workload', 'Workload', 1), ('AETransferReason', '2', 'Conflict of interest', 'Conflict of interest', 2),
    ('AEClaimActionReason', '1', 'Adjusted claim', 'Adjusted claim', 1), ('AEClaimActionReason', '2', 'Keying correction', 'Keying correction', 2),
    ('AEAdjudicationType', 'A', 'Auto', 'Auto', 1), ('AEAdjudicationType', 'M', 'Manual', 'Manual', 2);

CREATE FUNCTION smart.ae_codetitle(category varchar, code varchar) RETURNS varchar
LANGUAGE sql STABLE AS $$
    SELECT c.LookupTitle FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = $1 AND c.LookupCode = $2 LIMIT 1
$$;

CREATE FUNCTION smart.ae_username(userno int) RETURNS varchar
LANGUAGE sql STABLE AS $$
    SELECT u.FirstName || ' ' || u.LastName FROM smart.sam_Master_UserList u WHERE u.UserNo = $1
$$;

CREATE FUNCTION smart.ae_addcomment(uniqueclaimno int, source varchar, comments varchar, userno int) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_AEComment (UniqueClaimNo, CommentSource, Comments, EnteredBy)
    SELECT $1, $2, $3, $4 WHERE COALESCE($3, '') <> ''
$$;

-- AE1000_Header and AE1000_Header_Only: the claim.
CREATE FUNCTION smart.AE1000_Header_fvSingleClaim(UniqueClaimNo int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimNo" varchar, "PlatformName" varchar, "SampleName" varchar, "ReportMonth" timestamp,
               "PaidAmount" numeric, "ProcessorID" varchar, "AdjudicationType" varchar, "AuditStageName" varchar)
LANGUAGE sql AS $$
    SELECT ao.UniqueClaimNo, ao.ClaimID::varchar, smart.ae_codetitle('AEPlatform', ao.PlatformNo::varchar), ms.SampleName::varchar,
           ao.ReportMonth::timestamp, ao.PaidAmount::numeric, COALESCE(ao.ProcessorID, '')::varchar, COALESCE(ao.AdjudicationType, '')::varchar,
           smart.ae_codetitle('AEAuditStage', ao.AuditStageNo::varchar)
      FROM smart.sam_Audit_Open ao LEFT JOIN smart.sam_Master_Sample ms ON ms.SampleNo = ao.SampleNo
     WHERE ao.UniqueClaimNo = $1
$$;

CREATE FUNCTION smart.AE1000_Header_dvClaimType(UniqueClaimNo int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimErrorTypeNo" varchar, "ClaimErrorTypeName" varchar, "ClaimTypeNo" varchar, "ClaimTypeName" varchar)
LANGUAGE sql AS $$
    SELECT ao.UniqueClaimNo, ao.ClaimErrorTypeNo::varchar, smart.ae_codetitle('AEClaimErrorType', ao.ClaimErrorTypeNo::varchar),
           COALESCE(ao.ClaimTypeNo, 1)::varchar, smart.ae_codetitle('AEClaimType', ao.ClaimTypeNo::varchar)
      FROM smart.sam_Audit_Open ao WHERE ao.UniqueClaimNo = $1
$$;

CREATE FUNCTION smart.AE1000_Header_ddClaimType()
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar)
LANGUAGE sql AS $$
    SELECT c.LookupCode::varchar, c.LookupTitle::varchar FROM smart.sam_System_CodeList c
     WHERE c.LookUpCategory = 'AEClaimType' AND c.Status = 1 ORDER BY c.SortOrder
$$;

-- AE1000_Comments.
CREATE FUNCTION smart.AE1000_Comments_gvComments(UniqueClaimNo int)
RETURNS TABLE ("CommentDate" timestamp, "CommentBy" varchar, "CommentSource" varchar, "Comments" varchar)
LANGUAGE sql AS $$
    SELECT c.DateEntered, smart.ae_username(c.EnteredBy), c.CommentSource, c.Comments
      FROM smart.sam_Audit_AEComment c WHERE c.UniqueClaimNo = $1
    UNION ALL
    SELECT a.DateEntered, smart.ae_username(a.UserNo), 'Transfer', 'Transferred to ' || smart.ae_username(a.ToUserNo) || ': ' || a.Comments
      FROM smart.sam_Report_ActionLog a WHERE a.UniqueClaimNo = $1 AND a.ActionNo = 2
     ORDER BY 1 DESC
$$;

-- AE1000_QA: the questions to the SME on the claim.
CREATE FUNCTION smart.AE1000_QA_fvSMEButton(UniqueClaimNo int, JobGroupNo int DEFAULT NULL)
RETURNS TABLE ("QuestionCount" int)
LANGUAGE sql AS $$
    SELECT count(*)::int FROM smart.sam_Audit_QA q WHERE q.UniqueClaimNo = $1
$$;

CREATE FUNCTION smart.ae_smecount(uniqueclaimno int, answered boolean) RETURNS int
LANGUAGE sql STABLE AS $$
    SELECT count(*)::int FROM smart.sam_Audit_QA q
     WHERE q.UniqueClaimNo = $1 AND ((SELECT count(*) FROM smart.sam_Audit_QA_Comment c WHERE c.UniqueQANo = q.UniqueQANo) > 1) = $2
$$;

-- AE1000_Error: the errors charged on the claim, and the SOPs they fall under.
CREATE FUNCTION smart.AE1000_Error_gvErrorList(UniqueClaimNo int)
RETURNS TABLE ("UniqueErrorNo" int, "UniqueClaimNo" int, "ErrorStatus" varchar, "Response" varchar, "isBO" int, "isVR" int,
               "OverPaidAmount" numeric, "UnderPaidAmount" numeric, "ErrorFlagNo" int, "ErrorFlagName" varchar, "ErrorCode" varchar,
               "OMDTeamName" varchar, "SOPName" varchar, "ErrorStatusName" varchar, "ResponseName" varchar, "Comments" varchar)
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, e.UniqueClaimNo, e.ErrorStatus::varchar, e.Response::varchar, e.isBO, e.isVR,
           e.OverPaidAmount, e.UnderPaidAmount, e.ErrorFlagNo, smart.ae_codetitle('AEErrorFlag', e.ErrorFlagNo::varchar),
           ec.ErrorCode::varchar, t.OMDTeamName::varchar, s.SOPName::varchar,
           CASE e.ErrorStatus WHEN 'N' THEN 'Not completed' WHEN 'R' THEN 'Removed' ELSE 'Charged' END::varchar,
           CASE e.Response WHEN 'R' THEN 'Awaiting response' WHEN 'A' THEN 'Accepted' WHEN 'D' THEN 'Declined'
                           WHEN 'V' THEN 'Validated' ELSE '' END::varchar,
           e.Comments::varchar
      FROM smart.sam_Audit_AEError e
      LEFT JOIN smart.sam_Master_AEErrorCode ec ON ec.ErrorCodeNo = e.ErrorCodeNo
      LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = e.ERTeamNo
      LEFT JOIN smart.sam_Master_AESOP s ON s.SOPNo = e.SOPNo
     WHERE e.UniqueClaimNo = $1
     ORDER BY e.ErrorFlagNo, e.UniqueErrorNo
$$;

CREATE FUNCTION smart.AE1000_Error_gvSOP(UniqueClaimNo int)
RETURNS TABLE ("SOPTopic" varchar, "SOPName" varchar, "ErrorCount" int)
LANGUAGE sql AS $$
    SELECT st.SOPTopic::varchar, s.SOPName::varchar, count(*)::int
      FROM smart.sam_Audit_AEError e
      JOIN smart.sam_Master_AESOP s ON s.SOPNo = e.SOPNo
      LEFT JOIN smart.sam_Master_AESOPTopic st ON st.SOPTopicNo = s.SOPTopicNo
     WHERE e.UniqueClaimNo = $1 AND e.ErrorStatus <> 'R'
     GROUP BY st.SOPTopic, s.SOPName ORDER BY 1, 2
$$;

-- AE1000E: charge an error (Mode I) or change one (Mode U, U2).
CREATE FUNCTION smart.AE1000E_Submit_Select(UniqueErrorNo int)
RETURNS TABLE ("CategoryNo" varchar, "ErrorTypeNo" varchar, "ErrorCodeNo" varchar, "ErrorFlagNo" varchar, "OverPaidAmount" numeric,
               "UnderPaidAmount" numeric, "Comments" varchar, "ERTeamNo" varchar, "Vantive" varchar, "SOPTopicNo" varchar,
               "SOPNo" varchar, "SOPStep" varchar)
LANGUAGE sql AS $$
    SELECT ec.CategoryNo::varchar, ec.ErrorTypeNo::varchar, e.ErrorCodeNo::varchar, e.ErrorFlagNo::varchar,
           round(e.OverPaidAmount, 4), round(e.UnderPaidAmount, 4), e.Comments::varchar, e.ERTeamNo::varchar, e.Vantive::varchar,
           s.SOPTopicNo::varchar, e.SOPNo::varchar, e.SOPStep::varchar
      FROM smart.sam_Audit_AEError e
      LEFT JOIN smart.sam_Master_AEErrorCode ec ON ec.ErrorCodeNo = e.ErrorCodeNo
      LEFT JOIN smart.sam_Master_AESOP s ON s.SOPNo = e.SOPNo
     WHERE e.UniqueErrorNo = $1
$$;

CREATE FUNCTION smart.AE1000E_Submit_Insert(UniqueClaimNo int, AuditStageNo int, ErrorFlagNo int, ErrorCodeNo int,
    OverPaidAmount numeric, UnderPaidAmount numeric, ERTeamNo int, SOPNo int, SOPStep varchar, Vantive varchar,
    Comments varchar, SAMUserNo int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_AEError (UniqueClaimNo, AuditStageNo, ErrorFlagNo, ErrorCodeNo, OverPaidAmount, UnderPaidAmount,
                                         ERTeamNo, SOPNo, SOPStep, Vantive, Comments, isBO, EnteredBy)
    VALUES ($1, $2, $3, $4, COALESCE($5, 0), COALESCE($6, 0), $7, $8, $9, $10, $11, CASE WHEN $7 IS NULL THEN 0 ELSE 1 END, $12);
    SELECT smart.ae_addcomment($1, 'Error', $11, $12);
$$;

CREATE FUNCTION smart.AE1000E_Submit_Update(UniqueErrorNo int, ErrorFlagNo int, ErrorCodeNo int, OverPaidAmount numeric,
    UnderPaidAmount numeric, ERTeamNo int, SOPNo int, SOPStep varchar, Vantive varchar, Comments varchar, SAMUserNo int)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_AEError e
       SET ErrorFlagNo = $2, ErrorCodeNo = $3, OverPaidAmount = COALESCE($4, 0), UnderPaidAmount = COALESCE($5, 0),
           ERTeamNo = $6, SOPNo = $7, SOPStep = $8, Vantive = $9, Comments = $10,
           isBO = CASE WHEN $6 IS NULL THEN 0 ELSE 1 END,
           ErrorStatus = CASE WHEN e.ErrorStatus = 'N' THEN 'S' ELSE e.ErrorStatus END
     WHERE e.UniqueErrorNo = $1;
    SELECT smart.ae_addcomment(e.UniqueClaimNo, 'Error', $10, $11) FROM smart.sam_Audit_AEError e WHERE e.UniqueErrorNo = $1;
$$;

CREATE FUNCTION smart.AE1000E_TeamSearch()
RETURNS TABLE ("OMDTeamNo" int, "OMDTeamName" varchar)
LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, t.OMDTeamName::varchar FROM smart.sam_Master_OMDTeam t WHERE COALESCE(t.Status, 1) = 1 ORDER BY t.OMDTeamName
$$;

-- Transaction T: codes whose code or description holds the search text; S: the chosen category
-- and error type. Either way only the claim's platform (or codes for every platform).
CREATE FUNCTION smart.AE1000E_ErrorCode(Transaction varchar, ErrorCode varchar DEFAULT NULL, CategoryNo int DEFAULT NULL,
    ErrorTypeNo int DEFAULT NULL, PlatformNo int DEFAULT NULL)
RETURNS TABLE ("ErrorCodeNo" int, "ErrorCode" varchar)
LANGUAGE sql AS $$
    SELECT ec.ErrorCodeNo, (ec.ErrorCode || ' - ' || COALESCE(ec.ErrorDescription, ''))::varchar
      FROM smart.sam_Master_AEErrorCode ec
     WHERE ec.Status = 1 AND (ec.PlatformNo IS NULL OR $5 IS NULL OR ec.PlatformNo = $5)
       AND CASE WHEN $1 = 'T' THEN ec.ErrorCode ILIKE '%' || trim(COALESCE($2, '')) || '%'
                                OR ec.ErrorDescription ILIKE '%' || trim(COALESCE($2, '')) || '%'
                ELSE ($3 IS NULL OR ec.CategoryNo = $3) AND ($4 IS NULL OR ec.ErrorTypeNo = $4) END
     ORDER BY ec.ErrorCode
$$;

CREATE FUNCTION smart.AE1000E_fvErrorDescription(ErrorCodeNo int)
RETURNS TABLE ("ErrorDescription" varchar)
LANGUAGE sql AS $$
    SELECT ec.ErrorDescription::varchar FROM smart.sam_Master_AEErrorCode ec WHERE ec.ErrorCodeNo = $1
$$;

CREATE FUNCTION smart.AE1000E_SOPTopic()
RETURNS TABLE ("SOPTopicNo" int, "SOPTopic" varchar)
LANGUAGE sql AS $$
    SELECT t.SOPTopicNo, t.SOPTopic::varchar FROM smart.sam_Master_AESOPTopic t WHERE t.Status = 1 ORDER BY t.SOPTopic
$$;

CREATE FUNCTION smart.AE1000E_SOPName(SOPTopicNo int)
RETURNS TABLE ("SOPNo" int, "SOPName" varchar)
LANGUAGE sql AS $$
    SELECT s.SOPNo, s.SOPName::varchar FROM smart.sam_Master_AESOP s WHERE s.Status = 1 AND s.SOPTopicNo = $1 ORDER BY s.SOPName
$$;

-- AE1000R: the response to an error. A processor (1) accepting, or a supervisor (3) declining,
-- removes the error.
CREATE FUNCTION smart.AE1000R_Response_Select(UniqueErrorNo int)
RETURNS TABLE ("Response" varchar, "RemovalReasonNo" varchar, "RootCauseBrief" varchar, "RootCauseDetail" varchar,
               "RootCauseNo" varchar, "ErrorTopicNo" varchar, "Comments" varchar, "OMDTeamName" varchar,
               "ErrorReceiver" varchar, "ValidationReviewer" varchar)
LANGUAGE sql AS $$
    SELECT e.Response::varchar, e.RemovalReasonNo::varchar, e.RootCauseBrief::varchar, e.RootCauseDetail::varchar,
           e.RootCauseNo::varchar, e.ErrorTopicNo::varchar, e.ResponseComments::varchar, t.OMDTeamName::varchar,
           smart.ae_username(e.RespondedBy), smart.ae_username(e.ValidatorNo)
      FROM smart.sam_Audit_AEError e LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = e.ERTeamNo
     WHERE e.UniqueErrorNo = $1
$$;

CREATE FUNCTION smart.AE1000R_Response_Update(UniqueErrorNo int, AuditStageNo int, Response varchar, RemovalReasonNo int DEFAULT NULL,
    RootCauseNo int DEFAULT NULL, ErrorTopicNo int DEFAULT NULL, RootCauseBrief varchar DEFAULT NULL, RootCauseDetail varchar DEFAULT NULL,
    Comments varchar DEFAULT NULL, SAMUserNo int DEFAULT NULL, SAMUserJobTypeNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_AEError e
       SET Response = $3, RemovalReasonNo = $4, RootCauseNo = $5, ErrorTopicNo = $6, RootCauseBrief = $7, RootCauseDetail = $8,
           ResponseComments = $9,
           RespondedBy = CASE WHEN $11 = 5 THEN e.RespondedBy ELSE $10 END,
           ValidatorNo = CASE WHEN $11 = 5 THEN $10 ELSE e.ValidatorNo END,
           ErrorStatus = CASE WHEN ($11 = 1 AND $3 = 'A') OR ($11 = 3 AND $3 = 'D') THEN 'R' ELSE e.ErrorStatus END
     WHERE e.UniqueErrorNo = $1 AND $3 IN ('A', 'D');
    SELECT smart.ae_addcomment(e.UniqueClaimNo, 'Response', $9, $10) FROM smart.sam_Audit_AEError e WHERE e.UniqueErrorNo = $1;
$$;

-- AE1000T: hand the claim to another auditor.
CREATE FUNCTION smart.AE1000T_ddAuditor(SAMUserNo int)
RETURNS TABLE ("UserNo" int, "UserName" varchar)
LANGUAGE sql AS $$
    SELECT u.UserNo, (u.FirstName || ' ' || u.LastName)::varchar FROM smart.sam_Master_UserList u
     WHERE u.Status = 1 AND u.UserNo <> COALESCE($1, 0) ORDER BY u.FirstName, u.LastName
$$;

-- The transfer goes to the action journal (ActionNo 2, I.sql) that the Auditor Transfer report (CR3020)
-- and the claim's comment history read.
CREATE FUNCTION smart.AE1000T_TransferClaim(UniqueClaimNo int, AuditorNo int, TransferReasonNo int, TransferComments varchar, SAMUserNo int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Report_ActionLog (UniqueClaimNo, ActionNo, UserNo, ToUserNo, Comments)
    SELECT ao.UniqueClaimNo, 2, COALESCE(ao.AuditorNo, $5), $2, COALESCE(smart.ae_codetitle('AETransferReason', $3::varchar) || ': ', '') || COALESCE($4, '')
      FROM smart.sam_Audit_Open ao WHERE ao.UniqueClaimNo = $1 AND $2 IS NOT NULL;
    UPDATE smart.sam_Audit_Open ao SET AuditorNo = $2, LastUpdatedBy = $5, LastUpdated = localtimestamp
     WHERE ao.UniqueClaimNo = $1 AND $2 IS NOT NULL;
$$;

-- AE1000C: correct the paid amount (view 0) or replace the processor (view 1). A corrected amount
-- under the sample's lowest paid amount takes the claim out of the audit (KeepAudit 0).
CREATE FUNCTION smart.AE1000C_dvClaimInfo(UniqueClaimNo int)
RETURNS TABLE ("ClaimNo" varchar, "PaidAmount" numeric, "ProcessorID" varchar, "AdjudicationType" varchar)
LANGUAGE sql AS $$
    SELECT ao.ClaimID::varchar, ao.PaidAmount::numeric, ao.ProcessorID::varchar, smart.ae_codetitle('AEAdjudicationType', ao.AdjudicationType::varchar)
      FROM smart.sam_Audit_Open ao WHERE ao.UniqueClaimNo = $1
$$;

CREATE FUNCTION smart.AE1000C_ChangeClaimInfo(UniqueClaimNo int, ActionViewIndex int, NewPaidAmount numeric DEFAULT NULL,
    ClaimActionReasonNo int DEFAULT NULL, AdjudicationType varchar DEFAULT NULL, NewLoginID varchar DEFAULT NULL,
    Comments varchar DEFAULT NULL, SAMUserNo int DEFAULT NULL, OUT KeepAudit int)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE v_min numeric;
BEGIN
    KeepAudit := 1;
    IF $2 = 0 THEN
        SELECT ms.MinPaidAmount INTO v_min FROM smart.sam_Audit_Open ao JOIN smart.sam_Master_Sample ms ON ms.SampleNo = ao.SampleNo
         WHERE ao.UniqueClaimNo = $1;
        IF v_min IS NOT NULL AND $3 < v_min THEN KeepAudit := 0; END IF;
        UPDATE smart.sam_Audit_Open ao SET PaidAmount = $3, Status = CASE WHEN KeepAudit = 0 THEN 0 ELSE ao.Status END,
               LastUpdatedBy = $8, LastUpdated = localtimestamp
         WHERE ao.UniqueClaimNo = $1;
        PERFORM smart.ae_addcomment($1, 'Bill correction', 'Paid amount changed to ' || $3::varchar || ' ('
                || COALESCE(smart.ae_codetitle('AEClaimActionReason', $4::varchar), '') || '): ' || COALESCE($7, ''), $8);
    ELSE
        UPDATE smart.sam_Audit_Open ao SET AdjudicationType = $5, ProcessorID = CASE WHEN $5 = 'M' THEN $6 ELSE NULL END,
               LastUpdatedBy = $8, LastUpdated = localtimestamp
         WHERE ao.UniqueClaimNo = $1;
        PERFORM smart.ae_addcomment($1, 'Replace processor', 'Processor changed to ' || COALESCE($6, '(none)') || ': ' || COALESCE($7, ''), $8);
    END IF;
END $$;

CREATE FUNCTION smart.AE1000C_CheckLoginID(LoginID varchar, OUT ReturnMessage varchar)
LANGUAGE sql AS $$
    SELECT COALESCE((SELECT 'Login ID ' || u.NTID || ' is ' || u.FirstName || ' ' || u.LastName || '.'
                       FROM smart.sam_Master_UserList u WHERE u.NTID = $1 AND u.Status = 1),
                    'Login ID ' || COALESCE($1, '') || ' is not found.')
$$;

-- AE1000I and AE2000I: what the sample, the audit and its errors stand at.
CREATE FUNCTION smart.AE1000_dvSampleInfo(UniqueClaimNo int)
RETURNS TABLE ("ClaimNo" varchar, "SampleName" varchar, "SampleTypeName" varchar, "ReportMonth" timestamp, "PlatformName" varchar,
               "PaidAmount" numeric, "ProcessorID" varchar, "AdjudicationType" varchar, "AuditorName" varchar, "AuditStageName" varchar,
               "ClaimErrorTypeName" varchar, "ClaimTypeName" varchar, "OnHold" boolean, "ErrorCount" int, "OverPaidTotal" numeric,
               "UnderPaidTotal" numeric, "RemovedCount" int, "BOResponseCount" int, "TeamResponseCount" int, "AwaitingCount" int,
               "AcceptedCount" int, "DeclinedCount" int, "ValidatedCount" int, "TeamValidationCount" int)
LANGUAGE sql AS $$
    SELECT ao.ClaimID::varchar, ms.SampleName::varchar, smart.ae_codetitle('AESampleType', ao.SampleTypeNo::varchar), ao.ReportMonth::timestamp,
           smart.ae_codetitle('AEPlatform', ao.PlatformNo::varchar), ao.PaidAmount::numeric, ao.ProcessorID::varchar,
           smart.ae_codetitle('AEAdjudicationType', ao.AdjudicationType::varchar), smart.ae_username(ao.AuditorNo),
           smart.ae_codetitle('AEAuditStage', ao.AuditStageNo::varchar), smart.ae_codetitle('AEClaimErrorType', ao.ClaimErrorTypeNo::varchar),
           smart.ae_codetitle('AEClaimType', ao.ClaimTypeNo::varchar), COALESCE(ao.OnHold, false),
           (SELECT count(*) FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.ErrorStatus <> 'R')::int,
           (SELECT COALESCE(sum(e.OverPaidAmount), 0) FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.ErrorStatus <> 'R'),
           (SELECT COALESCE(sum(e.UnderPaidAmount), 0) FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.ErrorStatus <> 'R'),
           (SELECT count(*) FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.ErrorStatus = 'R')::int,
           (SELECT count(*) FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.isBO = 1 AND e.Response IN ('A', 'D'))::int,
           (SELECT count(*) FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.Response IN ('A', 'D'))::int,
           (SELECT count(*) FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.Response = 'R')::int,
           (SELECT count(*) FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.Response = 'A')::int,
           (SELECT count(*) FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.Response = 'D')::int,
           (SELECT count(*) FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.Response = 'V')::int,
           (SELECT count(*) FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.isVR = 1)::int
      FROM smart.sam_Audit_Open ao LEFT JOIN smart.sam_Master_Sample ms ON ms.SampleNo = ao.SampleNo
     WHERE ao.UniqueClaimNo = $1
$$;

CREATE FUNCTION smart.AE2000I_IS2(UniqueClaimNo int)
RETURNS TABLE ("MemberName" varchar, "GroupNo" varchar, "ServiceDate" timestamp, "BilledAmount" numeric, "Disposition" varchar)
LANGUAGE sql AS $$
    SELECT i.MemberName, i.GroupNo, i.ServiceDate, i.BilledAmount, i.Disposition FROM smart.sam_Audit_AEIS2 i WHERE i.UniqueClaimNo = $1
$$;

CREATE FUNCTION smart.AE2000I_ClaimDetail(UniqueClaimNo int)
RETURNS TABLE ("BenefitPlan" varchar, "ProviderName" varchar, "ProviderNo" varchar, "DocumentNo" varchar, "LastUpdatedByName" varchar)
LANGUAGE sql AS $$
    SELECT d.BenefitPlan::varchar, d.ProviderName::varchar, d.ProviderID::varchar, d.DocType::varchar,
           COALESCE(smart.ae_username(CASE WHEN d.LastUpdatedBy ~ '^[0-9]+$' THEN d.LastUpdatedBy::int END), d.LastUpdatedBy)::varchar
      FROM smart.sam_Audit_UNClaimDetail d WHERE d.UniqueClaimNo = $1
$$;

-- The work-in-progress grids: a row a report month, a count a stage, of the claims of AE samples.
-- With a job type, the claims with errors that it answers: the business owner's (12, isBO), the
-- validator's (5, isVR).
CREATE FUNCTION smart.ae_claims(auditorno int, jobtypeno int DEFAULT NULL)
RETURNS SETOF smart.sam_Audit_Open
LANGUAGE sql STABLE AS $$
    SELECT ao.* FROM smart.sam_Audit_Open ao JOIN smart.sam_Master_Sample ms ON ms.SampleNo = ao.SampleNo AND ms.AuditProgram = 'AE'
     WHERE COALESCE(ao.Status, 1) = 1 AND ao.AuditStageNo IS NOT NULL AND ao.ReportMonth IS NOT NULL
       AND ($1 IS NULL OR ao.AuditorNo = $1)
       AND ($2 IS NULL OR EXISTS (SELECT 1 FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = ao.UniqueClaimNo
                                    AND CASE $2 WHEN 12 THEN e.isBO = 1 WHEN 5 THEN e.isVR = 1 END))
$$;

CREATE FUNCTION smart.ae_claimlist(auditorno int, reportmonth timestamp, auditstageno int, jobtypeno int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "AuditStageNo" int, "PlatformNo" int, "ClaimNo" varchar, "AuditorName" varchar,
               "PlatformName" varchar, "PaidAmount" numeric, "OnHold" boolean, "SMEOpen" int, "SMEClose" int,
               "OMDTeamName" varchar, "ValidatorName" varchar)
LANGUAGE sql STABLE AS $$
    SELECT ao.UniqueClaimNo, ao.AuditStageNo, ao.PlatformNo, ao.ClaimID::varchar, smart.ae_username(ao.AuditorNo),
           smart.ae_codetitle('AEPlatform', ao.PlatformNo::varchar), ao.PaidAmount::numeric, COALESCE(ao.OnHold, false),
           smart.ae_smecount(ao.UniqueClaimNo, false), smart.ae_smecount(ao.UniqueClaimNo, true),
           (SELECT string_agg(DISTINCT t.OMDTeamName, ', ') FROM smart.sam_Audit_AEError e JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = e.ERTeamNo
             WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.ErrorStatus <> 'R')::varchar,
           (SELECT string_agg(DISTINCT smart.ae_username(e.ValidatorNo), ', ') FROM smart.sam_Audit_AEError e
             WHERE e.UniqueClaimNo = ao.UniqueClaimNo AND e.ValidatorNo IS NOT NULL)::varchar
      FROM smart.ae_claims($1, $4) ao
     WHERE ao.ReportMonth = $2 AND ao.AuditStageNo = $3
     ORDER BY ao.UniqueClaimNo
$$;

CREATE FUNCTION smart.ae_workinprogress(auditorno int, jobtypeno int DEFAULT NULL)
RETURNS TABLE ("ReportMonth" timestamp, "New" int, "ErrorReview" int, "Rebutted" int, "BOReview" int, "AppealPanel" int,
               "Validation" int, "Closed" int)
LANGUAGE sql STABLE AS $$
    SELECT ao.ReportMonth::timestamp,
           count(*) FILTER (WHERE ao.AuditStageNo = 2)::int, count(*) FILTER (WHERE ao.AuditStageNo = 3)::int,
           count(*) FILTER (WHERE ao.AuditStageNo = 4)::int, count(*) FILTER (WHERE ao.AuditStageNo = 5)::int,
           count(*) FILTER (WHERE ao.AuditStageNo = 7)::int, count(*) FILTER (WHERE ao.AuditStageNo = 8)::int,
           count(*) FILTER (WHERE ao.AuditStageNo = 9)::int
      FROM smart.ae_claims($1, $2) ao
     GROUP BY ao.ReportMonth ORDER BY ao.ReportMonth DESC
$$;

-- A stage's errors that the next stage has to answer: R for those the business owner declined
-- (back to the processor at Rebutted), or for the validator at Validation.
CREATE FUNCTION smart.ae_movestage(uniqueclaimno int, newstage int, userno int) RETURNS void
LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_AEError e SET Response = 'R', isVR = 1
     WHERE e.UniqueClaimNo = $1 AND $2 = 8 AND e.ErrorStatus <> 'R';
    UPDATE smart.sam_Audit_AEError e SET Response = 'R'
     WHERE e.UniqueClaimNo = $1 AND $2 = 3 AND e.ErrorStatus <> 'R' AND e.isBO = 1;
    UPDATE smart.sam_Audit_AEError e SET Response = 'R'
     WHERE e.UniqueClaimNo = $1 AND $2 = 4 AND e.ErrorStatus <> 'R' AND e.Response = 'D';
    UPDATE smart.sam_Audit_AEError e SET ErrorStatus = 'S' WHERE e.UniqueClaimNo = $1 AND e.ErrorStatus = 'N';
    UPDATE smart.sam_Audit_Open ao SET AuditStageNo = $2, OnHold = false, LastUpdatedBy = $3, LastUpdated = localtimestamp
     WHERE ao.UniqueClaimNo = $1;
$$;

CREATE FUNCTION smart.ae_hold(uniqueclaimno int, onholdreasonno int, onholdcomments varchar, userno int) RETURNS void
LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open ao SET OnHold = true, OnHoldReasonNo = $2, LastUpdatedBy = $4, LastUpdated = localtimestamp
     WHERE ao.UniqueClaimNo = $1;
    SELECT smart.ae_addcomment($1, 'On hold', COALESCE(smart.ae_codetitle('AEOnHoldReason', $2::varchar), '')
           || CASE WHEN COALESCE($3, '') <> '' THEN ': ' || $3 ELSE '' END, $4);
$$;

CREATE FUNCTION smart.ae_openerrors(uniqueclaimno int) RETURNS int
LANGUAGE sql STABLE AS $$
    SELECT count(*)::int FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = $1 AND e.ErrorStatus <> 'R'
$$;

-- AE1001: the processor's claims (ShowBuddyClaim: everyone's).
CREATE FUNCTION smart.AE1001_gvWorkInProgress(SAMUserNo int, ShowBuddyClaim boolean DEFAULT false)
RETURNS TABLE ("ReportMonth" timestamp, "New" int, "Rebutted" int, "ErrorReview" int, "AppealPanel" int, "Validation" int, "Closed" int)
LANGUAGE sql AS $$
    SELECT w."ReportMonth", w."New", w."Rebutted", w."ErrorReview", w."AppealPanel", w."Validation", w."Closed"
      FROM smart.ae_workinprogress(CASE WHEN COALESCE($2, false) THEN NULL ELSE $1 END) w
$$;

CREATE FUNCTION smart.AE1001_gvClaimList(SAMUserNo int, ShowBuddyClaim boolean DEFAULT false, ReportMonth timestamp DEFAULT NULL,
    AuditStageNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "AuditStageNo" int, "PlatformNo" int, "ClaimNo" varchar, "AuditorName" varchar,
               "PlatformName" varchar, "PaidAmount" numeric, "OnHold" boolean, "SMEOpen" int, "SMEClose" int)
LANGUAGE sql AS $$
    SELECT l."UniqueClaimNo", l."AuditStageNo", l."PlatformNo", l."ClaimNo", l."AuditorName", l."PlatformName", l."PaidAmount",
           l."OnHold", l."SMEOpen", l."SMEClose"
      FROM smart.ae_claimlist(CASE WHEN COALESCE($2, false) THEN NULL ELSE $1 END, $3, $4) l
$$;

-- The next new claim: the oldest of an AE sample that nobody has taken, which is then the
-- processor's. One row always; an empty number when none is left.
CREATE FUNCTION smart.AE1001_GetNewUniqueClaimNo(SAMUserNo int)
RETURNS TABLE ("UniqueClaimNo" varchar, "PlatformNo" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE v_claim int; v_platform int;
BEGIN
    SELECT ao.UniqueClaimNo, ao.PlatformNo INTO v_claim, v_platform
      FROM smart.sam_Audit_Open ao JOIN smart.sam_Master_Sample ms ON ms.SampleNo = ao.SampleNo AND ms.AuditProgram = 'AE'
     WHERE COALESCE(ao.Status, 1) = 1 AND ao.AuditStageNo = 2 AND NOT COALESCE(ao.OnHold, false)
       AND ao.AuditorNo IS NULL
     ORDER BY ao.ReportMonth, ao.UniqueClaimNo LIMIT 1 FOR UPDATE;
    IF v_claim IS NOT NULL THEN
        UPDATE smart.sam_Audit_Open ao SET AuditorNo = $1 WHERE ao.UniqueClaimNo = v_claim;
    END IF;
    RETURN QUERY SELECT COALESCE(v_claim::varchar, ''), COALESCE(v_platform::varchar, '');
END $$;

-- Cancel gives a new claim back to the pool.
CREATE FUNCTION smart.AE1001_CancelClaim(UniqueClaimNo int, SAMUserNo int)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open ao SET AuditorNo = NULL WHERE ao.UniqueClaimNo = $1 AND ao.AuditStageNo = 2 AND ao.AuditorNo = $2
$$;

-- Submit: no error closes the claim; errors go to Error Review from New, to the Appeal Panel from
-- Rebutted. OnHold only puts the claim on hold.
CREATE FUNCTION smart.AE1001_Submit(UniqueClaimNo int, AuditStageNo int, ClaimErrorTypeNo int DEFAULT NULL, ClaimTypeNo int DEFAULT NULL,
    OnHold boolean DEFAULT false, OnHoldReasonNo int DEFAULT NULL, OnHoldComments varchar DEFAULT NULL, SAMUserNo int DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    UPDATE smart.sam_Audit_Open ao SET ClaimErrorTypeNo = COALESCE($3, ao.ClaimErrorTypeNo),
           ClaimTypeNo = COALESCE(NULLIF($4, -1), ao.ClaimTypeNo), DateAudited = localtimestamp
     WHERE ao.UniqueClaimNo = $1;
    IF $5 THEN
        PERFORM smart.ae_hold($1, $6, $7, $8);
    ELSIF $3 = 3 THEN
        PERFORM smart.ae_movestage($1, 9, $8);
    ELSE
        PERFORM smart.ae_movestage($1, CASE WHEN $2 = 4 THEN 7 ELSE 3 END, $8);
    END IF;
END $$;

CREATE FUNCTION smart.AE1001_CheckClaimDetailKeyIn(UniqueClaimNo int)
RETURNS TABLE ("LastUpdatedBy" varchar)
LANGUAGE sql AS $$
    SELECT d.LastUpdatedBy::varchar FROM smart.sam_Audit_UNClaimDetail d WHERE d.UniqueClaimNo = $1
$$;

-- AE1002: the supervisor sees every processor's claims; Submit sends the claim on to Validation,
-- or closes it when no error is left.
CREATE FUNCTION smart.AE1002_gvWorkInProgress(SAMUserNo int)
RETURNS TABLE ("ReportMonth" timestamp, "New" int, "Rebutted" int, "ErrorReview" int, "AppealPanel" int, "Validation" int, "Closed" int)
LANGUAGE sql AS $$
    SELECT w."ReportMonth", w."New", w."Rebutted", w."ErrorReview", w."AppealPanel", w."Validation", w."Closed"
      FROM smart.ae_workinprogress(NULL) w
$$;

CREATE FUNCTION smart.AE1002_gvClaimList(SAMUserNo int, ReportMonth timestamp DEFAULT NULL, AuditStageNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "AuditStageNo" int, "PlatformNo" int, "ClaimNo" varchar, "AuditorName" varchar,
               "PlatformName" varchar, "PaidAmount" numeric, "OnHold" boolean, "SMEOpen" int, "SMEClose" int)
LANGUAGE sql AS $$
    SELECT l."UniqueClaimNo", l."AuditStageNo", l."PlatformNo", l."ClaimNo", l."AuditorName", l."PlatformName", l."PaidAmount",
           l."OnHold", l."SMEOpen", l."SMEClose"
      FROM smart.ae_claimlist(NULL, $2, $3) l
$$;

CREATE FUNCTION smart.AE1002_Submit(UniqueClaimNo int, AuditStageNo int, ClaimErrorTypeNo int DEFAULT NULL, OnHold boolean DEFAULT false,
    OnHoldReasonNo int DEFAULT NULL, OnHoldComments varchar DEFAULT NULL, SAMUserNo int DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    UPDATE smart.sam_Audit_Open ao SET ClaimErrorTypeNo = COALESCE($3, ao.ClaimErrorTypeNo) WHERE ao.UniqueClaimNo = $1;
    IF $4 THEN
        PERFORM smart.ae_hold($1, $5, $6, $7);
    ELSIF smart.ae_openerrors($1) = 0 THEN
        PERFORM smart.ae_movestage($1, 9, $7);
    ELSE
        PERFORM smart.ae_movestage($1, 8, $7);
    END IF;
END $$;

-- AE1003: the business owner (job type 12) answers at Error Review and BO Review, the validator
-- (5) at Validation; each lists the claims with errors for it to answer. A declined error sends
-- the claim back to the processor (Rebutted).
CREATE FUNCTION smart.AE1003_gvWorkInProgress(SAMUserNo int, JobTypeNo int DEFAULT NULL)
RETURNS TABLE ("ReportMonth" timestamp, "ErrorReview" int, "Rebutted" int, "BOReview" int, "AppealPanel" int, "Validation" int)
LANGUAGE sql AS $$
    SELECT w."ReportMonth", w."ErrorReview", w."Rebutted", w."BOReview", w."AppealPanel", w."Validation"
      FROM smart.ae_workinprogress(NULL, $2) w
     WHERE w."ErrorReview" + w."Rebutted" + w."BOReview" + w."AppealPanel" + w."Validation" > 0
$$;

CREATE FUNCTION smart.AE1003_gvClaimList(SAMUserNo int, JobTypeNo int DEFAULT NULL, ReportMonth timestamp DEFAULT NULL,
    AuditStageNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "AuditStageNo" int, "PlatformNo" int, "ClaimNo" varchar, "OMDTeamName" varchar,
               "ValidatorName" varchar, "AuditorName" varchar, "PaidAmount" numeric, "OnHold" boolean, "SMEOpen" int, "SMEClose" int)
LANGUAGE sql AS $$
    SELECT l."UniqueClaimNo", l."AuditStageNo", l."PlatformNo", l."ClaimNo", l."OMDTeamName", l."ValidatorName", l."AuditorName",
           l."PaidAmount", l."OnHold", l."SMEOpen", l."SMEClose"
      FROM smart.ae_claimlist(NULL, $3, $4, $2) l
$$;

CREATE FUNCTION smart.AE1003_Submit(UniqueClaimNo int, AuditStageNo int, OnHold boolean DEFAULT false, OnHoldReasonNo int DEFAULT NULL,
    OnHoldComments varchar DEFAULT NULL, SAMUserNo int DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    IF $3 THEN
        PERFORM smart.ae_hold($1, $4, $5, $6);
    ELSIF $2 = 8 OR smart.ae_openerrors($1) = 0 THEN
        PERFORM smart.ae_movestage($1, 9, $6);
    ELSIF EXISTS (SELECT 1 FROM smart.sam_Audit_AEError e WHERE e.UniqueClaimNo = $1 AND e.ErrorStatus <> 'R' AND e.Response = 'D') THEN
        PERFORM smart.ae_movestage($1, 4, $6);
    ELSE
        PERFORM smart.ae_movestage($1, 8, $6);
    END IF;
END $$;

-- Seed.
INSERT INTO smart.sam_Master_Sample (SampleNo, SampleName, SampleTypeNo, ERTeamTypeNo, MinPaidAmount, AuditProgram) VALUES
    (4001, 'AE Random March', 1, 1, 100, 'AE'), (4002, 'AE IS2 March', 3, 2, 0, 'AE');
INSERT INTO smart.sam_Master_OMDTeam (OMDTeamNo, OMDTeamName) VALUES (4001, 'AE Claims Team'), (4002, 'AE Provider Team');
INSERT INTO smart.sam_Master_AESOPTopic (SOPTopicNo, SOPTopic) VALUES (4001, 'Claim Entry'), (4002, 'Pricing');
INSERT INTO smart.sam_Master_AESOP (SOPNo, SOPTopicNo, SOPName) VALUES
    (4001, 4001, 'Keying the member'), (4002, 4001, 'Keying the provider'), (4003, 4002, 'Fee schedule');
INSERT INTO smart.sam_Master_AEErrorCode (ErrorCodeNo, ErrorCode, ErrorDescription, CategoryNo, ErrorTypeNo, PlatformNo) VALUES
    (4001, 'AEK01', 'Wrong member keyed', 1, 1, NULL),
    (4002, 'AEP01', 'Wrong fee schedule applied', 1, 2, 1),
    (4003, 'AEB01', 'Benefit limit not applied', 2, 3, NULL),
    (4004, 'AEK02', 'Wrong provider keyed', 1, 1, 2);

-- Claims. User 1 is the placeholder account; 2 another auditor.
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, SampleNo, SampleTypeNo, PlatformNo, ReportMonth, AuditStageNo, AuditorNo,
                                  ProcessorID, AdjudicationType, PaidAmount, ClaimErrorTypeNo, ClaimTypeNo, OnHold) VALUES
    (4001, 'AE-4001', 4001, 1, 1, '2026-03-01', 2, NULL, 'P1001', 'A', 1200, NULL, NULL, false),
    (4002, 'AE-4002', 4001, 1, 1, '2026-03-01', 2, 1, 'P1002', 'M', 850.50, 1, 1, false),
    (4003, 'AE-4003', 4001, 1, 1, '2026-03-01', 2, 1, 'P1003', 'A', 640, 3, 1, false),
    (4004, 'AE-4004', 4001, 1, 2, '2026-03-01', 2, 1, 'P1004', 'A', 410, 3, 1, false),
    (4005, 'AE-4005', 4001, 1, 1, '2026-03-01', 4, 1, 'P1005', 'M', 990, 1, 1, false),
    (4006, 'AE-4006', 4001, 1, 1, '2026-03-01', 3, 2, 'P1006', 'A', 730, 1, 2, false),
    (4007, 'AE-4007', 4001, 1, 1, '2026-03-01', 7, 2, 'P1007', 'A', 560, 1, 1, false),
    (4008, 'AE-4008', 4001, 1, 1, '2026-02-01', 3, 2, 'P1008', 'A', 1500, 1, 1, false),
    (4009, 'AE-4009', 4001, 1, 1, '2026-02-01', 8, 2, 'P1009', 'A', 320, 1, 1, false),
    (4010, 'AE-4010', 4002, 3, 1, '2026-02-01', 9, 2, 'P1010', 'A', 275, 1, 1, false),
    (4011, 'AE-4011', 4001, 1, 1, '2026-01-01', 2, 1, 'P1011', 'A', 150, NULL, NULL, false),
    (4012, 'AE-4012', 4001, 1, 1, '2026-01-01', 2, 1, 'P1012', 'A', 150, NULL, NULL, false),
    (4013, 'AE-4013', 4001, 1, 1, '2026-01-01', 2, 1, 'P1013', 'A', 300, NULL, NULL, false),
    (4014, 'AE-4014', 4001, 1, 1, '2026-01-01', 2, 1, 'P1014', 'A', 300, NULL, NULL, false),
    (4015, 'AE-4015', 4001, 1, 1, '2026-01-01', 2, 1, 'P1015', 'A', 300, 3, 1, false),
    (4016, 'AE-4016', 4001, 1, 1, '2026-01-01', 2, 1, 'P1016', 'M', 300, 1, 1, false),
    (4017, 'AE-4017', 4001, 1, 1, '2026-01-01', 2, 1, 'P1017', 'A', 300, 1, 1, false),
    (4018, 'AE-4018', 4001, 1, 1, '2026-01-01', 2, 1, 'P1018', 'A', 300, 3, 1, false);
INSERT INTO smart.sam_Audit_UNClaimDetail (UniqueClaimNo, BenefitPlan, ProviderName, ProviderID, DocType, LastUpdatedBy) VALUES
    (4002, 'PPO Gold', 'Northside Clinic', 'PR-77', 'D-4002', '1'),
    (4003, 'PPO Gold', 'Northside Clinic', 'PR-77', 'D-4003', '1'),
    (4004, 'HMO Basic', 'Lakeview Dental', 'PR-12', 'D-4004', 'pending'),
    (4005, 'PPO Gold', 'Northside Clinic', 'PR-77', 'D-4005', '1'),
    (4010, 'PPO Silver', 'Eastgate Pharmacy', 'PR-31', 'D-4010', '2'),
    (4014, 'PPO Gold', 'Northside Clinic', 'PR-77', 'D-4014', '1'),
    (4015, 'PPO Gold', 'Northside Clinic', 'PR-77', 'D-4015', '1'),
    (4016, 'PPO Gold', 'Northside Clinic', 'PR-77', 'D-4016', '1');
INSERT INTO smart.sam_Audit_AEIS2 (UniqueClaimNo, MemberName, GroupNo, ServiceDate, BilledAmount, Disposition) VALUES
    (4010, 'Dana Member', 'G-900', '2026-01-15', 310, 'Paid as billed');
INSERT INTO smart.sam_Audit_AEError (UniqueErrorNo, UniqueClaimNo, AuditStageNo, ErrorFlagNo, ErrorCodeNo, OverPaidAmount, UnderPaidAmount,
                                     ERTeamNo, SOPNo, SOPStep, Comments, ErrorStatus, Response, isBO, isVR, EnteredBy) VALUES
    (4001, 4002, 2, 1, 4001, 100, 0, 4001, 4001, '3', 'Member keyed from the wrong card', 'S', 'N', 1, 0, 1),
    (4002, 4002, 2, 2, 4003, 0, 25.50, 4002, 4003, '1', 'Benefit limit missed', 'S', 'N', 1, 0, 1),
    (4003, 4005, 2, 1, 4002, 200, 0, 4001, 4003, '2', 'Fee schedule of last year', 'S', 'R', 1, 0, 1),
    (4004, 4006, 2, 1, 4001, 75, 0, 4001, 4001, '1', 'Member keyed wrong', 'S', 'R', 1, 0, 2),
    (4005, 4007, 2, 1, 4002, 60, 0, 4002, 4003, '4', 'Old fee schedule', 'S', 'D', 1, 0, 2),
    (4006, 4008, 2, 1, 4001, 300, 0, 4001, 4001, '2', 'Wrong member', 'S', 'R', 1, 0, 2),
    (4007, 4009, 2, 1, 4002, 40, 0, 4002, 4003, '1', 'Fee schedule', 'S', 'R', 1, 1, 2),
    (4008, 4010, 2, 1, 4001, 20, 0, 4001, 4001, '1', 'Closed error', 'S', 'V', 1, 1, 2),
    (4009, 4016, 2, 2, 4003, 10, 0, 4002, 4003, '1', 'Secondary only', 'S', 'N', 1, 0, 1),
    (4010, 4017, 2, 1, 4003, 0, 25.50, 4002, 4003, '1', 'Benefit limit missed', 'S', 'N', 1, 0, 1);
INSERT INTO smart.sam_Audit_AEComment (UniqueClaimNo, CommentSource, Comments, EnteredBy) VALUES
    (4002, 'Error', 'Member keyed from the wrong card', 1),
    (4005, 'Response', 'Business owner: the fee schedule was right for the date of service', 2);
INSERT INTO smart.sam_Audit_QA (UniqueQANo, UniqueClaimNo, AuditStageNo, Title, AskedByNo) VALUES
    (4001, 4002, 2, 'Which card applies?', 1), (4002, 4006, 2, 'Fee schedule date', 2);
INSERT INTO smart.sam_Audit_QA_Comment (UniqueQACommentNo, UniqueQANo, Comments, CommentByNo) VALUES
    (4001, 4001, 'The member shows two cards for March.', 1), (4002, 4002, 'Which date decides the fee schedule?', 2),
    (4003, 4002, 'The date of service.', 1);
SELECT setval(pg_get_serial_sequence('smart.sam_master_aeerrorcode', 'errorcodeno'), 4999);
SELECT setval(pg_get_serial_sequence('smart.sam_master_aesoptopic', 'soptopicno'), 4999);
SELECT setval(pg_get_serial_sequence('smart.sam_master_aesop', 'sopno'), 4999);
SELECT setval(pg_get_serial_sequence('smart.sam_audit_aeerror', 'uniqueerrorno'), 4999);

-- Menu: the AE folder and its screens.
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (400, 0, 'AE Audit', 400, ''),
    (401, 400, 'AE Processor Audit', 1, 'AE1001.aspx'),
    (402, 400, 'AE Supervisor Review', 2, 'AE1002.aspx'),
    (403, 400, 'AE Business Owner Review', 3, 'AE1003.aspx?JTN=12'),
    (404, 400, 'AE Validation', 4, 'AE1003.aspx?JTN=5'),
    (405, 400, 'AE Sample Info', 5, 'AE1000I.aspx'),
    (406, 400, 'AE Audit Info', 6, 'AE2000I.aspx?UniqueClaimNo=4010&ShowDetail=1');
