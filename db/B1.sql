-- Area B1: the UN1000 claim audit screens (A1000a, UN1000I, UN1000C, UN1000E, UN1000Q, UN1000BOV,
-- UN1000R, A1000r) and their controls (header, action, error list, attachments, comments).
-- Seed keys 1000-1999, menu rows 100-199.
SET search_path = smart, public;

-- Shared tables: claims (sam_Audit_Open) and samples (sam_Master_Sample), teams, and the code
-- list's Option1 (the error flags that some sample types offer).
CREATE TABLE IF NOT EXISTS smart.sam_Audit_Open (UniqueClaimNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleGroupNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS MemberName varchar(100);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ProviderName varchar(100);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PaidAmount numeric(19,2);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ProcessorID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AdjudicationType varchar(10);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimErrorTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SHPaidAmount numeric(19,2);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ProjectID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS NetworkTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS CategoryNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS CETRequested boolean;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Comment text;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReportMonth timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;

CREATE TABLE IF NOT EXISTS smart.sam_Master_Sample (SampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleName varchar(100);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleTypeNo int;
-- The least paid amount the sample's strata takes (a claim changed below it is discarded).
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS MinPaidAmount numeric(19,2) DEFAULT 0;

CREATE TABLE IF NOT EXISTS smart.sam_Master_OMDTeam (OMDTeamNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS TeamName varchar(100);
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;

ALTER TABLE smart.sam_System_CodeList ADD COLUMN IF NOT EXISTS Option1 varchar(100);

-- This area's tables: the errors of a UN claim and the responses to them, error codes and SOPs,
-- attachments, comments, questions to SMEs, BO validations and DCNs.
CREATE TABLE IF NOT EXISTS smart.sam_Master_ErrorCode (
    ErrorCodeNo      serial PRIMARY KEY,
    ErrorCode        varchar(50),
    ErrorDescription varchar(500),
    CategoryNo       int,
    ErrorTypeNo      int,
    Status           int DEFAULT 1
);
CREATE TABLE IF NOT EXISTS smart.sam_Master_SOP (
    SOPNo      serial PRIMARY KEY,
    SOPName    varchar(200),
    SOPTopicNo int,
    Status     int DEFAULT 1
);
CREATE TABLE IF NOT EXISTS smart.sam_Audit_Error_UN (
    UniqueErrorNo       serial PRIMARY KEY,
    UniqueClaimNo       int NOT NULL,
    ErrorCodeNo         int,
    ErrorLevelNo        int,
    ErrorFlagNo         int,
    Vantive             varchar(50),
    SOPNo               int,
    SOPStep             varchar(50),
    Comments            text,
    Internal            boolean DEFAULT false,
    OverPaidAmount      numeric(19,4) DEFAULT 0,
    UnderPaidAmount     numeric(19,4) DEFAULT 0,
    ERTeamNo            int,
    AuditStageNo        int,
    AuditorNo           int,
    ErrorStatus         varchar(1) DEFAULT 'N',
    isSubmit            boolean DEFAULT false,
    isBO                int DEFAULT 0,
    InReviewByNo        int,
    Response            varchar(1) DEFAULT 'N',
    RemovalReasonNo     int,
    RemovalMiscComments text,
    CPAgreeReasonNo     int,
    RootCauseNo         int,
    ErrorTopicNo        int,
    RootCauseBrief      varchar(200),
    RootCauseDetail     text,
    ResponseComments    text,
    ResponderNo         int,
    DateEntered         timestamp DEFAULT localtimestamp
);
CREATE TABLE IF NOT EXISTS smart.sam_Audit_AttachedFile (
    UniqueFileNo  serial PRIMARY KEY,
    UniqueClaimNo int,
    AuditStageNo  int,
    FileName      varchar(100),
    FileSize      int,
    FileContent   bytea,
    UploadedByNo  int,
    Enabled       boolean DEFAULT true,
    DateUploaded  timestamp DEFAULT localtimestamp
);
-- Comments on a claim (shared with E).
CREATE TABLE IF NOT EXISTS smart.sam_Audit_Comment (CommentNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Comment ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_Comment ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Comment ADD COLUMN IF NOT EXISTS UserNo int;
ALTER TABLE smart.sam_Audit_Comment ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_Audit_Comment ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
-- Comments of the experts, read by UN1000_Comments' own SQL.
CREATE TABLE IF NOT EXISTS smart.tblComments (
    UniqueClaimNo  int,
    Comment        text,
    Editor         varchar(100),
    Filename       varchar(100),
    Datecollected  timestamp,
    Location       varchar(100),
    Notes          text,
    EditDate       timestamp,
    STATUS         varchar(20),
    NotesType      varchar(20)
);
-- UN1000_Comments' text names the table without a schema, and the stand-in's sessions search
-- public: a view there reads the table.
CREATE OR REPLACE VIEW public.tblComments AS SELECT * FROM smart.tblComments;
CREATE TABLE IF NOT EXISTS smart.sam_Audit_QA (
    UniqueQANo    serial PRIMARY KEY,
    UniqueClaimNo int,
    AuditStageNo  int,
    TeamNo        int,
    ToUserNo      int,
    Title         varchar(200),
    AskedByNo     int,
    DateAsked     timestamp DEFAULT localtimestamp
);
CREATE TABLE IF NOT EXISTS smart.sam_Audit_QA_Comment (
    UniqueQACommentNo serial PRIMARY KEY,
    UniqueQANo        int,
    Comments          text,
    CommentByNo       int,
    DateEntered       timestamp DEFAULT localtimestamp
);
-- BO validation requests (shared with B2, whose UN1104 answers them: BOStageNo 1 review,
-- 2 response) and their files; while a request is being written its files hang on the claim alone
-- (UniqueBOVNo null) and are joined to it when it is sent.
CREATE TABLE IF NOT EXISTS smart.sam_Audit_BOV (UniqueBOVNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS BOTeamNo int;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS BOStageNo int;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS RequestedByNo int;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS DateRequested timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS RequestComments varchar(500);
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS ValidationBOs varchar(500);
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS ErrorSubject varchar(200);
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS OverpaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS UnderpaidAmount numeric(19,4);
CREATE TABLE IF NOT EXISTS smart.sam_Audit_BOV_File (FileNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS UniqueBOVNo int;
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS FileName varchar(50);
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS FileSize int;
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS FileContent bytea;
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS UploadedByNo int;
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS Enabled boolean DEFAULT true;
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
-- The UNe errors (shared with B2, whose UN1100E pages enter them) as the claim detail's error list
-- (UN1000e_Error) reads them, and their error codes.
CREATE TABLE IF NOT EXISTS smart.sam_Audit_Error_UNe (UniqueErrorNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS isSubmit boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS Inquiry boolean;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS OverPaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS UnderPaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS fOverPaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS fUnderPaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS Comments varchar(500);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS ErrorCodeNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS ErrorFlagNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS Internal boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS Response varchar(1) DEFAULT 'N';
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS ErrorStatus varchar(1) DEFAULT 'S';
CREATE TABLE IF NOT EXISTS smart.sam_Master_ErrorCode_UNe (ErrorCodeNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_ErrorCode_UNe ADD COLUMN IF NOT EXISTS CategoryNo int;
ALTER TABLE smart.sam_Master_ErrorCode_UNe ADD COLUMN IF NOT EXISTS ErrorTypeNo int;
ALTER TABLE smart.sam_Master_ErrorCode_UNe ADD COLUMN IF NOT EXISTS ErrorCode varchar(50);
ALTER TABLE smart.sam_Master_ErrorCode_UNe ADD COLUMN IF NOT EXISTS ErrorDescription varchar(500);
CREATE TABLE IF NOT EXISTS smart.sam_Audit_DCN (
    UniqueNo      serial PRIMARY KEY,
    UniqueClaimNo int,
    ExtValue      varchar(50)
);

-- A user's name.
CREATE OR REPLACE FUNCTION smart.b1_UserName(UserNo int) RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT FirstName || ' ' || LastName FROM smart.sam_Master_UserList WHERE UserNo = $1
$$;
-- A code list title.
CREATE OR REPLACE FUNCTION smart.b1_Code(Category varchar, Code int) RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT LookupTitle FROM smart.sam_System_CodeList WHERE LookUpCategory = $1 AND LookupCode = $2::varchar LIMIT 1
$$;

-- Claim header (UN1000_Header, UN1000_Header_Only, UN1000BOV).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_Header(UniqueClaimNo int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "SampleNo" int, "SampleName" varchar, "SampleTypeNo" int,
    "MemberName" varchar, "ProviderName" varchar, "PaidAmount" numeric, "ProcessorID" varchar, "AdjudicationType" varchar,
    "AuditStageNo" int, "AuditStage" varchar)
LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.ClaimID, o.SampleNo, s.SampleName, o.SampleTypeNo, o.MemberName, o.ProviderName, o.PaidAmount,
           o.ProcessorID, o.AdjudicationType, o.AuditStageNo, smart.b1_Code('AuditStage', o.AuditStageNo)
      FROM smart.sam_Audit_Open o LEFT JOIN smart.sam_Master_Sample s ON s.SampleNo = o.SampleNo
     WHERE o.UniqueClaimNo = $1
$$;

-- The claim's error type, claim type and the other values the auditor sets in the header.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_ClaimType(UniqueClaimNo int)
RETURNS TABLE ("ClaimErrorTypeNo" int, "ClaimErrorType" varchar, "ClaimTypeNo" int, "ClaimType" varchar, "SHPaidAmount" numeric,
    "ProjectID" varchar, "Category" varchar, "CETRequested" boolean, "Comment" text, "NetworkTypeNo" int)
LANGUAGE sql AS $$
    SELECT o.ClaimErrorTypeNo, smart.b1_Code('ClaimErrorType', o.ClaimErrorTypeNo), o.ClaimTypeNo, smart.b1_Code('ClaimType', o.ClaimTypeNo),
           o.SHPaidAmount, o.ProjectID, smart.b1_Code('DCCategory', o.CategoryNo), o.CETRequested, o.Comment, o.NetworkTypeNo
      FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $1
$$;

-- The claim's information page (UN1000I): the header's values and those of the sample type's view,
-- for the claim of the sample type whose view the page shows.
CREATE OR REPLACE FUNCTION smart.sam3_UN1000I_ClaimInfo(UniqueClaimNo int, SampleTypeNo int DEFAULT NULL)
RETURNS TABLE ("ClaimID" varchar, "SampleName" varchar, "MemberName" varchar, "ProviderName" varchar, "PaidAmount" numeric,
    "ProcessorID" varchar, "AdjudicationType" varchar, "ProjectID" varchar, "NetworkTypeNo" int, "AuditStage" varchar)
LANGUAGE sql AS $$
    SELECT o.ClaimID, s.SampleName, o.MemberName, o.ProviderName, o.PaidAmount, o.ProcessorID, o.AdjudicationType, o.ProjectID,
           o.NetworkTypeNo, smart.b1_Code('AuditStage', o.AuditStageNo)
      FROM smart.sam_Audit_Open o LEFT JOIN smart.sam_Master_Sample s ON s.SampleNo = o.SampleNo
     WHERE o.UniqueClaimNo = $1 AND o.SampleTypeNo = $2
$$;

-- DCNs of a post-adjudication claim (UN1000_Header).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_DCN_List(UniqueClaimNo int)
RETURNS TABLE ("UniqueNo" int, "ExtValue" varchar) LANGUAGE sql AS $$
    SELECT d.UniqueNo, d.ExtValue FROM smart.sam_Audit_DCN d WHERE d.UniqueClaimNo = $1 ORDER BY d.UniqueNo
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_DCN_Insert(UniqueClaimNo int, ExtValue varchar) RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_DCN (UniqueClaimNo, ExtValue) VALUES ($1, $2)
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_DCN_Delete(UniqueNo int) RETURNS void LANGUAGE sql AS $$
    DELETE FROM smart.sam_Audit_DCN WHERE UniqueNo = $1
$$;

-- The errors of a claim (UN1000_Error, UN1000e_Error, UN1000I). An error counts (ErrorCount 1)
-- when its level is 1; the FPG (vf) amounts are the amounts themselves.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Error_UN_List(UniqueClaimNo int)
RETURNS TABLE ("UniqueErrorNo" int, "UniqueClaimNo" int, "ErrorCode" varchar, "ErrorDescription" varchar, "ErrorLevel" varchar,
    "ErrorFlag" varchar, "ErrorFlagNo" int, "OverPaidAmount" numeric, "UnderPaidAmount" numeric, "vfOverPaidAmount" numeric,
    "vfUnderPaidAmount" numeric, "Internal" boolean, "isSubmit" boolean, "Response" varchar, "ErrorStatus" varchar,
    "ErrorCount" int, "isBO" int, "Comments" text)
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, e.UniqueClaimNo, c.ErrorCode, c.ErrorDescription, smart.b1_Code('ErrorLevel', e.ErrorLevelNo),
           smart.b1_Code('ErrorFlag', e.ErrorFlagNo), e.ErrorFlagNo, e.OverPaidAmount, e.UnderPaidAmount, e.OverPaidAmount,
           e.UnderPaidAmount, e.Internal, e.isSubmit, e.Response, e.ErrorStatus, CASE WHEN e.ErrorLevelNo = 1 THEN 1 ELSE 0 END,
           e.isBO, e.Comments
      FROM smart.sam_Audit_Error_UN e LEFT JOIN smart.sam_Master_ErrorCode c ON c.ErrorCodeNo = e.ErrorCodeNo
     WHERE e.UniqueClaimNo = $1
     ORDER BY e.UniqueErrorNo
$$;

-- SOPs named by the claim's errors (UN1000_Error).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Error_SOP_List(UniqueClaimNo int)
RETURNS TABLE ("SOPName" varchar, "SOPStep" varchar) LANGUAGE sql AS $$
    SELECT s.SOPName, e.SOPStep FROM smart.sam_Audit_Error_UN e JOIN smart.sam_Master_SOP s ON s.SOPNo = e.SOPNo
     WHERE e.UniqueClaimNo = $1 ORDER BY e.UniqueErrorNo
$$;

-- The UNe errors of a claim (UN1000e_Error on the claim detail). Inquiries do not count; the FPG
-- (vf) amounts are the f amounts where there are any.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Error_UNe_List(UniqueClaimNo int)
RETURNS TABLE ("UniqueErrorNo" int, "UniqueClaimNo" int, "ErrorCode" varchar, "ErrorDescription" varchar, "ErrorLevel" varchar,
    "ErrorFlag" varchar, "ErrorFlagNo" int, "OverPaidAmount" numeric, "UnderPaidAmount" numeric, "vfOverPaidAmount" numeric,
    "vfUnderPaidAmount" numeric, "Internal" boolean, "isSubmit" boolean, "Response" varchar, "ErrorStatus" varchar,
    "ErrorCount" int, "isBO" int, "Comments" text)
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, e.UniqueClaimNo, c.ErrorCode, c.ErrorDescription, CASE WHEN e.Inquiry THEN 'Inquiry' ELSE 'Error' END::varchar,
           smart.b1_Code('ErrorFlag', e.ErrorFlagNo), e.ErrorFlagNo, COALESCE(e.OverPaidAmount, 0), COALESCE(e.UnderPaidAmount, 0),
           COALESCE(e.fOverPaidAmount, e.OverPaidAmount, 0), COALESCE(e.fUnderPaidAmount, e.UnderPaidAmount, 0),
           COALESCE(e.Internal, false), COALESCE(e.isSubmit, false), COALESCE(e.Response, 'N'), COALESCE(e.ErrorStatus, 'S'),
           CASE WHEN COALESCE(e.Inquiry, false) THEN 0 ELSE 1 END, 0, e.Comments::text
      FROM smart.sam_Audit_Error_UNe e LEFT JOIN smart.sam_Master_ErrorCode_UNe c ON c.ErrorCodeNo = e.ErrorCodeNo
     WHERE e.UniqueClaimNo = $1
     ORDER BY e.UniqueErrorNo
$$;

-- One error, for the error entry page (UN1000E) to edit.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Error_UN_Select(UniqueErrorNo int)
RETURNS TABLE ("ErrorLevelNo" int, "ErrorFlagNo" int, "CategoryNo" int, "ErrorTypeNo" int, "ErrorCodeNo" int, "Vantive" varchar,
    "SOPTopicNo" int, "SOPNo" int, "SOPStep" varchar, "Comments" text, "Internal" boolean, "OverPaidAmount" numeric,
    "UnderPaidAmount" numeric, "ERTeamNo" int)
LANGUAGE sql AS $$
    SELECT e.ErrorLevelNo, e.ErrorFlagNo, c.CategoryNo, c.ErrorTypeNo, e.ErrorCodeNo, e.Vantive, s.SOPTopicNo, e.SOPNo, e.SOPStep,
           e.Comments, e.Internal, e.OverPaidAmount, e.UnderPaidAmount, e.ERTeamNo
      FROM smart.sam_Audit_Error_UN e
      LEFT JOIN smart.sam_Master_ErrorCode c ON c.ErrorCodeNo = e.ErrorCodeNo
      LEFT JOIN smart.sam_Master_SOP s ON s.SOPNo = e.SOPNo
     WHERE e.UniqueErrorNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.sam3_Audit_Error_UN_Insert(UniqueClaimNo int, ErrorCodeNo int, ErrorLevelNo int, ErrorFlagNo int,
    Vantive varchar, SOPNo int, SOPStep varchar, Comments text, Internal boolean, OverPaidAmount numeric, UnderPaidAmount numeric,
    ERTeamNo int, AuditStageNo int, AuditorNo int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_Error_UN (UniqueClaimNo, ErrorCodeNo, ErrorLevelNo, ErrorFlagNo, Vantive, SOPNo, SOPStep, Comments,
        Internal, OverPaidAmount, UnderPaidAmount, ERTeamNo, AuditStageNo, AuditorNo)
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, COALESCE($9, false), COALESCE($10, 0), COALESCE($11, 0), $12, $13, $14)
$$;

CREATE OR REPLACE FUNCTION smart.sam3_Audit_Error_UN_Update(UniqueErrorNo int, ErrorCodeNo int, ErrorLevelNo int, ErrorFlagNo int,
    Vantive varchar, SOPNo int, SOPStep varchar, Comments text, Internal boolean, OverPaidAmount numeric, UnderPaidAmount numeric,
    ERTeamNo int, AuditorNo int)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error_UN SET ErrorCodeNo = $2, ErrorLevelNo = $3, ErrorFlagNo = $4, Vantive = $5, SOPNo = $6, SOPStep = $7,
           Comments = $8, Internal = COALESCE($9, false), OverPaidAmount = COALESCE($10, 0), UnderPaidAmount = COALESCE($11, 0),
           ERTeamNo = $12, AuditorNo = $13
     WHERE UniqueErrorNo = $1
$$;

-- Error codes: by text (Transaction T: code or description holds the text) or by the chosen
-- category and type (S; none chosen lists all).
CREATE OR REPLACE FUNCTION smart.sam3_ErrorCode_List(Transaction varchar, ErrorCode varchar DEFAULT NULL, CategoryNo int DEFAULT NULL,
    ErrorTypeNo int DEFAULT NULL)
RETURNS TABLE ("ErrorCodeNo" int, "ErrorCode" varchar) LANGUAGE sql AS $$
    SELECT c.ErrorCodeNo, c.ErrorCode FROM smart.sam_Master_ErrorCode c
     WHERE c.Status = 1
       AND CASE WHEN $1 = 'T' THEN (c.ErrorCode ILIKE '%' || trim(COALESCE($2, '')) || '%' OR c.ErrorDescription ILIKE '%' || trim(COALESCE($2, '')) || '%')
                ELSE (COALESCE($3, 0) = 0 OR c.CategoryNo = $3) AND (COALESCE($4, 0) = 0 OR c.ErrorTypeNo = $4) END
     ORDER BY c.ErrorCode
$$;
CREATE OR REPLACE FUNCTION smart.sam3_ErrorCode_Description(ErrorCodeNo int)
RETURNS TABLE ("ErrorDescription" varchar) LANGUAGE sql AS $$
    SELECT c.ErrorDescription FROM smart.sam_Master_ErrorCode c WHERE c.ErrorCodeNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_SOP_List(SOPTopicNo int)
RETURNS TABLE ("SOPNo" int, "SOPName" varchar) LANGUAGE sql AS $$
    SELECT s.SOPNo, s.SOPName FROM smart.sam_Master_SOP s WHERE s.Status = 1 AND s.SOPTopicNo = $1 ORDER BY s.SOPName
$$;
CREATE OR REPLACE FUNCTION smart.sam3_ERTeam_List(SampleTypeNo int)
RETURNS TABLE ("ERTeamNo" int, "TeamName" varchar) LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, t.TeamName FROM smart.sam_Master_OMDTeam t WHERE t.Status = 1 AND t.SampleTypeNo = $1 ORDER BY t.TeamName
$$;

-- Responses to an error (UN1000R, A1000r) that the job type gives: those whose Option1 names it or
-- is empty (every job type).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Response_List(JobTypeNo int DEFAULT NULL)
RETURNS TABLE ("ResponseCode" varchar, "ResponseTitle" varchar) LANGUAGE sql AS $$
    SELECT LookupCode, LookupTitle FROM smart.sam_System_CodeList WHERE LookUpCategory = 'ErrorResponse' AND Status = 1
       AND (COALESCE(Option1, '') = '' OR Option1 = $1::varchar) ORDER BY SortOrder
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Error_Response_Select(UniqueErrorNo int)
RETURNS TABLE ("Response" varchar, "ErrorFlagNo" int, "Internal" boolean, "RemovalReasonNo" int, "RemovalMiscComments" text,
    "CPAgreeReasonNo" int, "RootCauseNo" int, "ErrorTopicNo" int, "RootCauseBrief" varchar, "RootCauseDetail" text, "Comments" text,
    "OMDTeamName" varchar, "ErrorReceiver" varchar, "ValidationReviewer" varchar)
LANGUAGE sql AS $$
    SELECT e.Response, e.ErrorFlagNo, e.Internal, e.RemovalReasonNo, e.RemovalMiscComments, e.CPAgreeReasonNo, e.RootCauseNo,
           e.ErrorTopicNo, e.RootCauseBrief, e.RootCauseDetail, e.ResponseComments, t.TeamName, smart.b1_UserName(e.ResponderNo),
           smart.b1_UserName(e.AuditorNo)
      FROM smart.sam_Audit_Error_UN e LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = e.ERTeamNo
     WHERE e.UniqueErrorNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Error_Response_Update(UniqueErrorNo int, Response varchar, RemovalReasonNo int DEFAULT NULL,
    RemovalMiscComments text DEFAULT NULL, CPAgreeReasonNo int DEFAULT NULL, RootCauseNo int DEFAULT NULL, ErrorTopicNo int DEFAULT NULL,
    RootCauseBrief varchar DEFAULT NULL, RootCauseDetail text DEFAULT NULL, Comments text DEFAULT NULL, ResponderNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error_UN SET Response = $2, RemovalReasonNo = $3, RemovalMiscComments = $4, CPAgreeReasonNo = $5,
           RootCauseNo = $6, ErrorTopicNo = $7, RootCauseBrief = $8, RootCauseDetail = $9, ResponseComments = COALESCE($10, ResponseComments),
           ResponderNo = $11
     WHERE UniqueErrorNo = $1
$$;

-- Attachments of a claim (UN1000_Attached, UN1000Q).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_AttachedFile_List(UniqueClaimNo int)
RETURNS TABLE ("UniqueFileNo" int, "FileName" varchar, "FileSize" int, "UploadedBy" varchar, "UploadedByNo" int, "Enabled" boolean,
    "DateUploaded" timestamp)
LANGUAGE sql AS $$
    SELECT f.UniqueFileNo, f.FileName, f.FileSize, smart.b1_UserName(f.UploadedByNo), f.UploadedByNo, f.Enabled, f.DateUploaded
      FROM smart.sam_Audit_AttachedFile f WHERE f.UniqueClaimNo = $1 ORDER BY f.UniqueFileNo
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_AttachedFile_Content(UniqueFileNo int)
RETURNS TABLE ("FileName" varchar, "FileContent" bytea) LANGUAGE sql AS $$
    SELECT f.FileName, f.FileContent FROM smart.sam_Audit_AttachedFile f WHERE f.UniqueFileNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_AttachedFile_Insert(UniqueClaimNo int, AuditStageNo int, FileName varchar, FileSize int,
    FileContent bytea, UploadedByNo int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_AttachedFile (UniqueClaimNo, AuditStageNo, FileName, FileSize, FileContent, UploadedByNo)
    VALUES ($1, $2, $3, $4, $5, $6)
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_AttachedFile_Delete(UniqueFileNo int) RETURNS void LANGUAGE sql AS $$
    DELETE FROM smart.sam_Audit_AttachedFile WHERE UniqueFileNo = $1
$$;

-- Comments on a claim (UN1100_Comments).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Comment_List(UniqueClaimNo int)
RETURNS TABLE ("DateEntered" timestamp, "CommentBy" varchar, "Comments" text) LANGUAGE sql AS $$
    SELECT c.DateEntered, smart.b1_UserName(c.UserNo), c.Comments FROM smart.sam_Audit_Comment c
     WHERE c.UniqueClaimNo = $1 ORDER BY c.DateEntered, c.CommentNo
$$;

-- Questions to SMEs (UN1000Q, and their count in UN1000_Action).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_QA_Count(UniqueClaimNo int)
RETURNS TABLE ("QuestionCount" int) LANGUAGE sql AS $$
    SELECT count(*)::int FROM smart.sam_Audit_QA q WHERE q.UniqueClaimNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_QA_List(UniqueClaimNo int)
RETURNS TABLE ("UniqueQANo" int, "Title" varchar, "AskedBy" varchar, "AskedTo" varchar, "DateAsked" timestamp, "CommentCount" int)
LANGUAGE sql AS $$
    SELECT q.UniqueQANo, q.Title, smart.b1_UserName(q.AskedByNo), smart.b1_UserName(q.ToUserNo), q.DateAsked,
           (SELECT count(*)::int FROM smart.sam_Audit_QA_Comment c WHERE c.UniqueQANo = q.UniqueQANo)
      FROM smart.sam_Audit_QA q WHERE q.UniqueClaimNo = $1 ORDER BY q.UniqueQANo
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_QA_Comment_List(UniqueQANo int)
RETURNS TABLE ("CommentBy" varchar, "DateEntered" timestamp, "Comments" text) LANGUAGE sql AS $$
    SELECT smart.b1_UserName(c.CommentByNo), c.DateEntered, c.Comments FROM smart.sam_Audit_QA_Comment c
     WHERE c.UniqueQANo = $1 ORDER BY c.UniqueQACommentNo
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_QA_Insert(UniqueClaimNo int, AuditStageNo int, TeamNo int, ToUserNo int, Title varchar,
    Comments text, AskedByNo int)
RETURNS void LANGUAGE sql AS $$
    WITH q AS (INSERT INTO smart.sam_Audit_QA (UniqueClaimNo, AuditStageNo, TeamNo, ToUserNo, Title, AskedByNo)
               VALUES ($1, $2, $3, $4, $5, $7) RETURNING UniqueQANo)
    INSERT INTO smart.sam_Audit_QA_Comment (UniqueQANo, Comments, CommentByNo) SELECT q.UniqueQANo, $6, $7 FROM q
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_QA_Reply(UniqueQANo int, Comments text, CommentByNo int) RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_QA_Comment (UniqueQANo, Comments, CommentByNo) VALUES ($1, $2, $3)
$$;
CREATE OR REPLACE FUNCTION smart.sam3_SMETeam_List()
RETURNS TABLE ("TeamNo" int, "TeamName" varchar) LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, t.TeamName FROM smart.sam_Master_OMDTeam t WHERE t.Status = 1 ORDER BY t.TeamName
$$;
CREATE OR REPLACE FUNCTION smart.sam3_TeamMember_List(TeamNo int)
RETURNS TABLE ("UserNo" int, "UserName" varchar) LANGUAGE sql AS $$
    SELECT u.UserNo, u.FirstName || ' ' || u.LastName FROM smart.sam_Master_UserList u
     WHERE u.Status = 1 AND u.OMDTeamNo = $1 ORDER BY u.FirstName, u.LastName
$$;

-- BO validations (UN1000BOV, and their count in UN1000_Action).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_Count(UniqueClaimNo int)
RETURNS TABLE ("BOVCount" int) LANGUAGE sql AS $$
    SELECT count(*)::int FROM smart.sam_Audit_BOV b WHERE b.UniqueClaimNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_List(UniqueClaimNo int)
RETURNS TABLE ("UniqueBOVNo" int, "ErrorSubject" varchar, "BOTeam" varchar, "CreatedBy" varchar, "DateEntered" timestamp)
LANGUAGE sql AS $$
    SELECT b.UniqueBOVNo, b.ErrorSubject, t.TeamName, smart.b1_UserName(b.RequestedByNo), b.DateRequested
      FROM smart.sam_Audit_BOV b LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = b.BOTeamNo
     WHERE b.UniqueClaimNo = $1 ORDER BY b.UniqueBOVNo
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_Select(UniqueBOVNo int)
RETURNS TABLE ("UniqueBOVNo" int, "UniqueClaimNo" int, "ClaimID" varchar, "ErrorSubject" varchar, "BOTeam" varchar,
    "ValidationBONames" varchar, "Comments" text, "OverpaidAmount" numeric, "UnderpaidAmount" numeric)
LANGUAGE sql AS $$
    SELECT b.UniqueBOVNo, b.UniqueClaimNo, o.ClaimID, b.ErrorSubject, t.TeamName,
           (SELECT string_agg(smart.b1_UserName(x::int), ', ') FROM unnest(string_to_array(b.ValidationBOs, ',')) x WHERE x <> '')::varchar,
           b.RequestComments::text, b.OverpaidAmount, b.UnderpaidAmount
      FROM smart.sam_Audit_BOV b
      LEFT JOIN smart.sam_Audit_Open o ON o.UniqueClaimNo = b.UniqueClaimNo
      LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = b.BOTeamNo
     WHERE b.UniqueBOVNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_Insert(UniqueClaimNo int, BOTeamNo int, ValidationBOs varchar, ErrorSubject varchar,
    Comments text, OverpaidAmount numeric, UnderpaidAmount numeric, CreatedByNo int, OUT "ReturnUniqueBOVNo" int)
LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_BOV (UniqueClaimNo, BOTeamNo, BOStageNo, ValidationBOs, ErrorSubject, RequestComments, OverpaidAmount,
        UnderpaidAmount, RequestedByNo, DateRequested)
    VALUES ($1, $2, 1, $3, $4, $5, COALESCE($6, 0), COALESCE($7, 0), $8, localtimestamp) RETURNING UniqueBOVNo
$$;
-- Transaction C: drop the files left on the claim by a request never sent; A: join the claim's
-- files to the request just sent.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_AttachedFile_Transaction(Transaction varchar, UniqueClaimNo int, UniqueBOVNo int DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF $1 = 'C' THEN
        DELETE FROM smart.sam_Audit_BOV_File f WHERE f.UniqueClaimNo = $2 AND f.UniqueBOVNo IS NULL;
    ELSIF $1 = 'A' THEN
        UPDATE smart.sam_Audit_BOV_File f SET UniqueBOVNo = $3 WHERE f.UniqueClaimNo = $2 AND f.UniqueBOVNo IS NULL;
    END IF;
END $$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_AttachedFile_List(UniqueClaimNo int DEFAULT NULL, UniqueBOVNo int DEFAULT NULL)
RETURNS TABLE ("UniqueFileNo" int, "FileName" varchar, "FileSize" int, "UploadedBy" varchar, "UploadedByNo" int, "Enabled" boolean,
    "DateUploaded" timestamp)
LANGUAGE sql AS $$
    SELECT f.FileNo, f.FileName, f.FileSize, smart.b1_UserName(f.UploadedByNo), f.UploadedByNo, f.Enabled, f.DateEntered
      FROM smart.sam_Audit_BOV_File f
     WHERE CASE WHEN $2 IS NOT NULL THEN f.UniqueBOVNo = $2 ELSE f.UniqueClaimNo = $1 AND f.UniqueBOVNo IS NULL END
     ORDER BY f.FileNo
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_AttachedFile_Content(UniqueFileNo int)
RETURNS TABLE ("FileName" varchar, "FileContent" bytea) LANGUAGE sql AS $$
    SELECT f.FileName, f.FileContent FROM smart.sam_Audit_BOV_File f WHERE f.FileNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_AttachedFile_Insert(UniqueClaimNo int DEFAULT NULL, UniqueBOVNo int DEFAULT NULL,
    FileName varchar DEFAULT NULL, FileSize int DEFAULT NULL, FileContent bytea DEFAULT NULL, UploadedByNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_BOV_File (UniqueClaimNo, UniqueBOVNo, FileName, FileSize, FileContent, UploadedByNo)
    VALUES (COALESCE($1, (SELECT b.UniqueClaimNo FROM smart.sam_Audit_BOV b WHERE b.UniqueBOVNo = $2)), $2, $3, $4, $5, $6)
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_AttachedFile_Delete(UniqueFileNo int) RETURNS void LANGUAGE sql AS $$
    DELETE FROM smart.sam_Audit_BOV_File WHERE FileNo = $1
$$;

-- Change claim information (UN1000C): its tabs by sample type (1, 98 and 8 have their own, the
-- others share 99), a processor's login ID check, and the change itself. A paid amount below the
-- sample's least amount discards the claim (KeepAudit 0); otherwise the claim takes the changes
-- (KeepAudit 1).
CREATE OR REPLACE FUNCTION smart.sam3_UN1000C_Tab_List(Condition1 varchar)
RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql AS $$
    SELECT LookupTitle, LookupCode FROM smart.sam_System_CodeList
     WHERE LookUpCategory = 'UN1000C_Tab_' || $1 AND Status = 1 ORDER BY SortOrder
$$;
-- The check's verdict is the output parameter ReturnMessage; the user found comes as a row too, so
-- that the data source's select has its result set.
CREATE OR REPLACE FUNCTION smart.sam3_Check_LoginID(LoginID varchar, OUT "ReturnMessage" varchar, OUT "UserName" varchar) LANGUAGE sql AS $$
    SELECT COALESCE('Valid: ' || n, 'The login ID ' || COALESCE(trim($1), '') || ' is not found.'), n
      FROM (SELECT (SELECT u.FirstName || ' ' || u.LastName FROM smart.sam_Master_UserList u
                     WHERE lower(u.NTID) = lower(trim($1)) AND u.Status = 1) AS n) x
$$;
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_ChangeInfo(UniqueClaimNo int, PaidAmount numeric DEFAULT NULL, ProcessorID varchar DEFAULT NULL,
    ChangedByNo int DEFAULT NULL, OUT "KeepAudit" int)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    IF $2 IS NOT NULL AND $2 < (SELECT COALESCE(s.MinPaidAmount, 0) FROM smart.sam_Audit_Open o
                                  JOIN smart.sam_Master_Sample s ON s.SampleNo = o.SampleNo WHERE o.UniqueClaimNo = $1) THEN
        UPDATE smart.sam_Audit_Open o SET PaidAmount = $2, Status = 0 WHERE o.UniqueClaimNo = $1;
        "KeepAudit" := 0;
    ELSE
        UPDATE smart.sam_Audit_Open o SET PaidAmount = COALESCE($2, o.PaidAmount), ProcessorID = COALESCE(NULLIF($3, ''), o.ProcessorID)
         WHERE o.UniqueClaimNo = $1;
        "KeepAudit" := 1;
    END IF;
END $$;

-- Seed: code lists of this area.
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder, Option1)
SELECT v.* FROM (VALUES
    ('AuditStage', '2', 'Dental Audit', 'Dental Audit', 2, NULL),
    ('AuditStage', '3', 'Lead CSR Review', 'Lead CSR Review', 3, NULL),
    ('AuditStage', '9', 'Completed', 'Completed', 9, NULL),
    ('ErrorLevel', '1', 'Error', 'Error', 1, NULL),
    ('ErrorLevel', '2', 'Observation', 'Observation', 2, NULL),
    ('ErrorFlag', '1', 'Primary', 'Primary', 1, '1'),
    ('ErrorFlag', '2', 'Secondary', 'Secondary', 2, '1'),
    ('ErrorFlag', '3', 'Internal', 'Internal', 3, '0'),
    ('ErrorCategory', '1', 'Payment', 'Payment', 1, NULL),
    ('ErrorCategory', '2', 'Procedural', 'Procedural', 2, NULL),
    ('ErrorType', '1', 'Manual', 'Manual', 1, NULL),
    ('ErrorType', '2', 'System', 'System', 2, NULL),
    ('SOPTopic', '1', 'Claims Processing', 'Claims Processing', 1, NULL),
    ('ClaimErrorType', '1', 'Financial', 'Financial', 1, NULL),
    ('ClaimErrorType', '2', 'Non-Financial', 'Non-Financial', 2, NULL),
    ('ClaimErrorType', '3', 'No Error', 'No Error', 3, NULL),
    ('ClaimType', '1', 'Dental', 'Dental', 1, NULL),
    ('ClaimType', '2', 'Orthodontic', 'Orthodontic', 2, NULL),
    ('ErrorResponse', 'A', 'Agree', 'Agree', 1, NULL),
    ('ErrorResponse', 'D', 'Disagree', 'Disagree', 2, NULL),
    ('RemovalReason', '1', 'Auditor error', 'Auditor error', 1, NULL),
    ('RemovalReason', '2', 'Policy changed', 'Policy changed', 2, NULL),
    ('RemovalReason', '3', 'Duplicate error', 'Duplicate error', 3, NULL),
    ('RemovalReason', '4', 'Processed correctly', 'Processed correctly', 4, NULL),
    ('RemovalReason', '5', 'Other', 'Other', 5, NULL),
    ('CPAgreeReason', '1', 'Training', 'Training', 1, NULL),
    ('RootCause', '1', 'Special', 'Special', 1, NULL),
    ('RootCause', '2', 'Common', 'Common', 2, NULL),
    ('ErrorTopic', '1', 'Benefits', 'Benefits', 1, NULL),
    ('UN1000C_Tab_1', '1', 'Paid Amount', 'Paid Amount', 1, NULL),
    ('UN1000C_Tab_1', '2', 'Processor ID', 'Processor ID', 2, NULL),
    ('UN1000C_Tab_8', '1', 'Paid Amount', 'Paid Amount', 1, NULL),
    ('UN1000C_Tab_98', '2', 'Processor ID', 'Processor ID', 1, NULL),
    ('UN1000C_Tab_99', '1', 'Paid Amount', 'Paid Amount', 1, NULL)
) AS v (cat, code, title, name, sort, opt)
WHERE NOT EXISTS (SELECT 1 FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = v.cat AND c.LookupCode = v.code);

-- Seed: samples, teams, team members, error codes, SOPs.
INSERT INTO smart.sam_Master_Sample (SampleNo, SampleName, SampleTypeNo, MinPaidAmount) VALUES
    (1001, 'UN Dental 2026-11', 1, 100.00);
INSERT INTO smart.sam_Master_OMDTeam (OMDTeamNo, TeamName, SampleTypeNo) VALUES
    (1001, 'Dental SME Team', 1),
    (1002, 'Claims BO Team', 1);
INSERT INTO smart.sam_Master_UserList (UserNo, NTID, EmployeeID, FirstName, LastName, Email, JobTypeNo, OMDTeamNo) VALUES
    (1001, 'b1sme1', '101001', 'Sara', 'Smeby', 'b1sme1@localhost', 2, 1001),
    (1002, 'b1bo1', '101002', 'Bob', 'Boland', 'b1bo1@localhost', 4, 1002),
    (1003, 'b1bo2', '101003', 'Beth', 'Bowers', 'b1bo2@localhost', 4, 1002);
INSERT INTO smart.sam_Master_ErrorCode (ErrorCodeNo, ErrorCode, ErrorDescription, CategoryNo, ErrorTypeNo) VALUES
    (1001, 'PAY-01', 'Paid the wrong amount', 1, 1),
    (1002, 'PAY-02', 'Paid a duplicate claim', 1, 2),
    (1003, 'PRO-01', 'Wrong procedure code keyed', 2, 1);
INSERT INTO smart.sam_Master_SOP (SOPNo, SOPName, SOPTopicNo) VALUES (1001, 'SOP 12 Dental pricing', 1);

-- Seed: claims. 1001 is the claim every screen shows; the others are each changed by one test.
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, SampleNo, SampleTypeNo, SampleGroupNo, AuditStageNo, AuditorNo, MemberName,
    ProviderName, PaidAmount, ProcessorID, AdjudicationType, ClaimTypeNo, ClaimErrorTypeNo, Status) VALUES
    (1001, 'UN-1001', 1001, 1, 1, 9, 1, 'Mary Member', 'Dr. Dent', 250.00, 'x00001', 'M', 1, 1, 1),
    (1002, 'UN-1002', 1001, 1, 1, 2, 1, 'Quinn Query', 'Dr. Dent', 120.00, 'x00001', 'A', 1, 3, 1),
    (1003, 'UN-1003', 1001, 1, 1, 2, 1, 'Vera Valid', 'Dr. Dent', 300.00, 'x00001', 'A', 1, 1, 1),
    (1004, 'UN-1004', 1001, 1, 1, 2, 1, 'Kim Keep', 'Dr. Dent', 400.00, 'x00001', 'A', 1, 1, 1),
    (1005, 'UN-1005', 1001, 1, 1, 2, 1, 'Dan Discard', 'Dr. Dent', 150.00, 'x00001', 'A', 1, 1, 1),
    (1006, 'UN-1006', 1001, 1, 1, 2, 1, 'Ed Entry', 'Dr. Dent', 180.00, 'x00001', 'A', 1, 1, 1);
INSERT INTO smart.sam_Audit_Error_UN (UniqueErrorNo, UniqueClaimNo, ErrorCodeNo, ErrorLevelNo, ErrorFlagNo, Vantive, SOPNo, SOPStep,
    Comments, Internal, OverPaidAmount, UnderPaidAmount, ERTeamNo, AuditStageNo, AuditorNo, ErrorStatus, isSubmit, Response,
    ResponseComments, ResponderNo, RemovalReasonNo) VALUES
    (1001, 1001, 1001, 1, 1, 'V-1001', 1001, '4', 'Paid 50.00 over the fee schedule', false, 50.00, 0, 1001, 2, 1, 'S', true, 'A', 'Agreed, will reprocess', 1001, 1),
    (1002, 1001, 1003, 2, 2, NULL, NULL, NULL, 'Procedure keyed as D1110', false, 0, 0, 1001, 2, 1, 'S', true, 'R', NULL, NULL, NULL),
    (1003, 1003, 1001, 1, 1, 'V-1003', NULL, NULL, 'Response test error', false, 20.00, 0, 1001, 2, 1, 'S', true, 'R', NULL, NULL, NULL),
    (1004, 1006, 1001, 1, 1, 'V-1004', 1001, '2', 'Update test error', false, 12.50, 0, NULL, 2, 1, 'S', true, 'N', NULL, NULL, NULL),
    (1005, 1003, 1002, 1, 1, 'V-1005', NULL, NULL, 'Response test error 2', false, 10.00, 0, 1001, 2, 1, 'S', true, 'A', 'Earlier answer', 1001, 2);
INSERT INTO smart.sam_Audit_AttachedFile (UniqueFileNo, UniqueClaimNo, AuditStageNo, FileName, FileSize, FileContent, UploadedByNo) VALUES
    (1001, 1001, 2, 'fee_schedule.docx', 11, convert_to('fee schedule', 'UTF8'), 1);
INSERT INTO smart.sam_Audit_Comment (CommentNo, UniqueClaimNo, AuditStageNo, Comments, UserNo) VALUES
    (1001, 1001, 2, 'Audit finished; one financial error.', 1);
INSERT INTO smart.tblComments (UniqueClaimNo, Comment, Editor, STATUS, NotesType, EditDate) VALUES
    (1001, 'The fee schedule of 2026 applies.', 'Sara Smeby', 'Approved', 'Technical', localtimestamp);
INSERT INTO smart.sam_Audit_QA (UniqueQANo, UniqueClaimNo, AuditStageNo, TeamNo, ToUserNo, Title, AskedByNo) VALUES
    (1001, 1001, 2, 1001, 1001, 'Which fee schedule applies?', 1);
INSERT INTO smart.sam_Audit_QA_Comment (UniqueQACommentNo, UniqueQANo, Comments, CommentByNo) VALUES
    (1001, 1001, 'The provider changed contracts in October.', 1),
    (1002, 1001, 'Use the 2026 schedule.', 1001);
INSERT INTO smart.sam_Audit_BOV (UniqueBOVNo, UniqueClaimNo, BOTeamNo, BOStageNo, ValidationBOs, ErrorSubject, RequestComments,
    OverpaidAmount, UnderpaidAmount, RequestedByNo) VALUES
    (1001, 1001, 1002, 1, '1002,1003,', 'Overpayment to validate', 'Please confirm the overpayment.', 50.00, 0, 1);
INSERT INTO smart.sam_Audit_BOV_File (FileNo, UniqueClaimNo, UniqueBOVNo, FileName, FileSize, FileContent, UploadedByNo) VALUES
    (1001, 1001, 1001, 'remittance.docx', 10, convert_to('remittance', 'UTF8'), 1),
    (1002, 1003, NULL, 'left_over.docx', 9, convert_to('left over', 'UTF8'), 1);
INSERT INTO smart.sam_Master_ErrorCode_UNe (ErrorCodeNo, CategoryNo, ErrorTypeNo, ErrorCode, ErrorDescription) VALUES
    (1001, 1, 1, 'UNE-01', 'Paid over the contracted rate'),
    (1002, 2, 1, 'UNE-02', 'Wrong member keyed');
INSERT INTO smart.sam_Audit_Error_UNe (UniqueErrorNo, UniqueClaimNo, AuditorNo, isSubmit, Inquiry, OverPaidAmount, UnderPaidAmount,
    Comments, ErrorCodeNo, ErrorFlagNo, Response, ErrorStatus) VALUES
    (1001, 1001, 1, true, false, 50.00, 0, 'Paid 50.00 over the contract', 1001, 1, 'A', 'S'),
    (1002, 1001, 1, true, true, 0, 0, 'Member ID keyed from the old card', 1002, 2, 'R', 'S');
-- B2's BO list (UN1104) names BO teams from this code list.
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder)
SELECT 'UNe_BOTeam', '1002', 'Claims BO Team', 'Claims BO Team', 1002
 WHERE NOT EXISTS (SELECT 1 FROM smart.sam_System_CodeList WHERE LookUpCategory = 'UNe_BOTeam' AND LookupCode = '1002');
-- This area's own tables go on from 2000.
SELECT setval(pg_get_serial_sequence('smart.' || t, c), 1999)
  FROM (VALUES ('sam_audit_error_un', 'uniqueerrorno'), ('sam_audit_attachedfile', 'uniquefileno'),
               ('sam_audit_qa', 'uniqueqano'), ('sam_audit_qa_comment', 'uniqueqacommentno'), ('sam_audit_dcn', 'uniqueno'), ('sam_master_errorcode', 'errorcodeno'),
               ('sam_master_sop', 'sopno')) AS s (t, c);

-- Menu: the claim detail and the claim information of the seeded claim. The other screens open from
-- the claim detail (questions to SMEs, BO validation, error responses) or from other areas' screens.
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (100, 0, 'UN1000 Claim Audit', 100, ''),
    (101, 100, 'Claim Detail (UN-1001)', 1, 'A1000a.aspx?UniqueClaimNo=1001'),
    (102, 100, 'Claim Information (UN-1001)', 2, 'UN1000I.aspx?UniqueClaimNo=1001');
