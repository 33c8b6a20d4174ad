-- Area B2: UN1001, UN1002 and UN1100-UN1104 claim screens: the UNe error entry popups (UN1100E,
-- UN1100E_Rx, UN1100E_Determination), back office validation (UN1104, UN1100V), out-of-sample
-- data entry (UN1100S), reopen and delete of claims (UN1101_Reopen, UN1102D).
-- Seed keys 2000-2999, menu rows 200-299.
SET search_path = smart, public;

-- Claims (shared with the other claim areas).
CREATE TABLE IF NOT EXISTS smart.sam_Audit_Open (UniqueClaimNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS VendorSampleID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS MemberID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PaidDate timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PreviousAuditStageNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleGroupNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PlatformNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS IntakeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS DeterminationRequired boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Comments varchar(500);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReopenReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS RemovalReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReopenComments varchar(500);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS DeleteClaimReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReplacementRequired boolean;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReplacementUniqueClaimNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AdminNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS EnteredByNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS LockedByNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClientNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReportMonth timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS TeamTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS CheckedOutByNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHold boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHoldReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHoldComments varchar(500);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimErrorTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SHPaidAmount numeric(19,2);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ProjectID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SubmittedByNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS FinalError boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS DateModified timestamp;

-- The errors charged on a claim, as the UNe error popups enter them.
CREATE TABLE IF NOT EXISTS smart.sam_Audit_Error_UNe (UniqueErrorNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS isSubmit boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS InReviewBy int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS CAStatus int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS Inquiry boolean;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS OverPaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS UnderPaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS cOverPaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS cUnderPaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS fOverPaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS fUnderPaidAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS OPRequired boolean;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS OPRequest boolean;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS ImpactRptRequired boolean;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS Comments varchar(500);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS CategoryNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS ErrorTypeNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS ErrorCodeNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS GARLARIAComments varchar(500);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS SolrarioComments varchar(500);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS CACComments varchar(500);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS Determination varchar(500);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS DeterminationComments varchar(500);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS ErrorDispNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS RMReviewNo int DEFAULT -1;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS RMSampleTitleNo int DEFAULT -1;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS Vantive varchar(15);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS AccentReasonCode varchar(10);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS PharmacyPayout numeric(19,4);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS CAComment varchar(500);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS VendorRCS varchar(100);
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS A2DRootCauseNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS DeterminationNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS DeterminedByNo int;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_Audit_Error_UNe ADD COLUMN IF NOT EXISTS DateModified timestamp;

-- Error codes that the error popups list under a category and error type.
CREATE TABLE IF NOT EXISTS smart.sam_Master_ErrorCode_UNe (ErrorCodeNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_ErrorCode_UNe ADD COLUMN IF NOT EXISTS CategoryNo int;
ALTER TABLE smart.sam_Master_ErrorCode_UNe ADD COLUMN IF NOT EXISTS ErrorTypeNo int;
ALTER TABLE smart.sam_Master_ErrorCode_UNe ADD COLUMN IF NOT EXISTS ErrorCode varchar(50);
ALTER TABLE smart.sam_Master_ErrorCode_UNe ADD COLUMN IF NOT EXISTS ErrorDescription varchar(500);

-- Back office validation requests on a claim (stage 1 review, 2 response) and their files.
CREATE TABLE IF NOT EXISTS smart.sam_Audit_BOV (UniqueBOVNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS BOTeamNo int;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS BOStageNo int;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS RequestedByNo int;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS DateRequested timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS RequestComments varchar(500);
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS InReviewByNo int;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS ValidationBOResponseNo int;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS CorrectedDCN varchar(50);
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS CorrectedDate date;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS CorrectedAmount numeric(19,4);
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS CorrectionComments varchar(500);
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS ResponseComments varchar(500);
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS ResponseByNo int;
ALTER TABLE smart.sam_Audit_BOV ADD COLUMN IF NOT EXISTS DateResponded timestamp;

-- The client audit (CA/CAM) header of a client, audit type and sample group (UN1103).
CREATE TABLE IF NOT EXISTS smart.sam_Audit_CA_Header (CAHeaderNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS ClientNo int;
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS AuditTypeNo int;
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS SampleGroupNo int;
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS Active boolean DEFAULT true;
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS ReportReceived date;
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS VFinancial numeric(9,2);
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS VProcessing numeric(9,2);
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS VPayment numeric(9,2);
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS ScorecardNo int;
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS RxTotal numeric(19,4);
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS OAIncludedNo int;
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS OAComments varchar(500);
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS ModifiedByNo int;
ALTER TABLE smart.sam_Audit_CA_Header ADD COLUMN IF NOT EXISTS DateModified timestamp;

CREATE TABLE IF NOT EXISTS smart.sam_Audit_BOV_File (FileNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS UniqueBOVNo int;
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS FileName varchar(50);
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS FileSize int;
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS FileContent bytea;
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS UploadedByNo int;
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS Enabled boolean DEFAULT true;
ALTER TABLE smart.sam_Audit_BOV_File ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

-- ---------------------------------------------------------------------------------------------
-- Error entry (UN1100E, UN1100E_Rx, UN1100E_Determination; the UN1000 error controls).
-- ---------------------------------------------------------------------------------------------

-- Scalar transactions on an error or its claim, answered in the first column:
-- CI whether the error is free to edit ("Available", or who holds it); IR marks it in review by
-- the auditor; SE submits it; GP the claim's paid amount; CR "1" when the claim needs a
-- determination (the determination popup), else "0".
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Error_UNe_Transaction(UniqueErrorNo int DEFAULT NULL, Transaction varchar DEFAULT NULL,
    AuditorNo int DEFAULT NULL, UniqueClaimNo int DEFAULT NULL)
RETURNS TABLE ("ReturnValue" varchar) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE holder int;
BEGIN
    IF $2 = 'CI' THEN
        SELECT e.InReviewBy INTO holder FROM smart.sam_Audit_Error_UNe e WHERE e.UniqueErrorNo = $1;
        IF holder IS NULL OR holder = $3 THEN
            RETURN QUERY SELECT 'Available'::varchar;
        ELSE
            RETURN QUERY SELECT ('This error is being edited by ' || u.FirstName || ' ' || u.LastName || '.')::varchar
                FROM smart.sam_Master_UserList u WHERE u.UserNo = holder;
        END IF;
    ELSIF $2 = 'IR' THEN
        UPDATE smart.sam_Audit_Error_UNe e SET InReviewBy = $3 WHERE e.UniqueErrorNo = $1;
    ELSIF $2 = 'SE' THEN
        UPDATE smart.sam_Audit_Error_UNe e SET isSubmit = true, InReviewBy = NULL, DateModified = localtimestamp WHERE e.UniqueErrorNo = $1;
    ELSIF $2 = 'GP' THEN
        RETURN QUERY SELECT COALESCE(o.PaidAmount, 0)::varchar FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $4;
    ELSIF $2 = 'CR' THEN
        RETURN QUERY SELECT CASE WHEN o.DeterminationRequired THEN '1' ELSE '0' END::varchar
            FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $4;
    END IF;
END $$;

-- One error as the popups load it (CloneData).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Error_UNe_Select(UniqueErrorNo int)
RETURNS TABLE ("UniqueErrorNo" int, "UniqueClaimNo" int, "CAStatus" int, "Inquiry" boolean,
    "OverPaidAmount" numeric, "UnderPaidAmount" numeric, "cOverPaidAmount" numeric, "cUnderPaidAmount" numeric,
    "fOverPaidAmount" numeric, "fUnderPaidAmount" numeric, "OPRequired" boolean, "OPRequest" boolean, "ImpactRptRequired" boolean,
    "Comments" varchar, "CategoryNo" int, "ErrorTypeNo" int, "ErrorCodeNo" int, "GARLARIAComments" varchar, "SolrarioComments" varchar,
    "CACComments" varchar, "Determination" varchar, "DeterminationComments" varchar, "ErrorDispNo" int, "RMReviewNo" int,
    "RMSampleTitleNo" int, "Vantive" varchar, "AccentReasonCode" varchar, "PharmacyPayout" numeric, "isSubmit" boolean)
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, e.UniqueClaimNo, e.CAStatus, e.Inquiry, e.OverPaidAmount, e.UnderPaidAmount, e.cOverPaidAmount,
           e.cUnderPaidAmount, e.fOverPaidAmount, e.fUnderPaidAmount, e.OPRequired, e.OPRequest, e.ImpactRptRequired, e.Comments,
           e.CategoryNo, e.ErrorTypeNo, e.ErrorCodeNo, e.GARLARIAComments, e.SolrarioComments, e.CACComments, e.Determination,
           e.DeterminationComments, e.ErrorDispNo, COALESCE(e.RMReviewNo, -1), COALESCE(e.RMSampleTitleNo, -1), e.Vantive,
           e.AccentReasonCode, e.PharmacyPayout, e.isSubmit
      FROM smart.sam_Audit_Error_UNe e WHERE e.UniqueErrorNo = $1
$$;

-- The pharmacy (Rx) popup reads the inquiry flag as 1/0.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Error_UNe_Rx_Select(UniqueErrorNo int)
RETURNS TABLE ("UniqueErrorNo" int, "CAStatus" int, "Inquiry" int,
    "OverPaidAmount" numeric, "UnderPaidAmount" numeric, "cOverPaidAmount" numeric, "cUnderPaidAmount" numeric,
    "fOverPaidAmount" numeric, "fUnderPaidAmount" numeric, "OPRequired" boolean, "OPRequest" boolean, "ImpactRptRequired" boolean,
    "Comments" varchar, "CategoryNo" int, "ErrorTypeNo" int, "ErrorCodeNo" int, "GARLARIAComments" varchar, "SolrarioComments" varchar,
    "ErrorDispNo" int, "Vantive" varchar, "AccentReasonCode" varchar, "PharmacyPayout" numeric)
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, e.CAStatus, CASE WHEN e.Inquiry THEN 1 WHEN NOT e.Inquiry THEN 0 END, e.OverPaidAmount, e.UnderPaidAmount,
           e.cOverPaidAmount, e.cUnderPaidAmount, e.fOverPaidAmount, e.fUnderPaidAmount, e.OPRequired, e.OPRequest, e.ImpactRptRequired,
           e.Comments, e.CategoryNo, e.ErrorTypeNo, e.ErrorCodeNo, e.GARLARIAComments, e.SolrarioComments, e.ErrorDispNo, e.Vantive,
           e.AccentReasonCode, e.PharmacyPayout
      FROM smart.sam_Audit_Error_UNe e WHERE e.UniqueErrorNo = $1
$$;

-- Saves an error: a new one when UniqueErrorNo is 0 or unknown, else the one given. Transaction S
-- saves without submitting, I saves and submits, U updates a submitted error. The code lists'
-- "not chosen" value -1 and Yes/No codes 1/0 are stored as NULL and true/false.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Error_UNe_Save(Transaction varchar DEFAULT NULL, UniqueErrorNo int DEFAULT NULL,
    UniqueClaimNo int DEFAULT NULL, AuditorNo int DEFAULT NULL, CAStatus int DEFAULT NULL, Inquiry boolean DEFAULT NULL,
    OverPaidAmount numeric DEFAULT NULL, UnderPaidAmount numeric DEFAULT NULL, cOverPaidAmount numeric DEFAULT NULL,
    cUnderPaidAmount numeric DEFAULT NULL, fOverPaidAmount numeric DEFAULT NULL, fUnderPaidAmount numeric DEFAULT NULL,
    OPRequired varchar DEFAULT NULL, OPRequest varchar DEFAULT NULL, Comments varchar DEFAULT NULL, CategoryNo int DEFAULT NULL,
    ErrorTypeNo int DEFAULT NULL, ErrorCodeNo int DEFAULT NULL, GARLARIAComments varchar DEFAULT NULL,
    SolrarioComments varchar DEFAULT NULL, CACComments varchar DEFAULT NULL, Determination varchar DEFAULT NULL,
    DeterminationComments varchar DEFAULT NULL, ErrorDispNo int DEFAULT NULL, RMReviewNo int DEFAULT NULL,
    RMSampleTitleNo int DEFAULT NULL, Vantive varchar DEFAULT NULL, AccentReasonCode varchar DEFAULT NULL,
    ImpactRptRequired varchar DEFAULT NULL, PharmacyPayout numeric DEFAULT NULL, OUT "ReturnErrorNo" int)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE yn_req boolean := CASE $13 WHEN '1' THEN true WHEN '0' THEN false END;
        yn_rqs boolean := CASE $14 WHEN '1' THEN true WHEN '0' THEN false END;
        yn_imp boolean := CASE $29 WHEN '1' THEN true WHEN '0' THEN false END;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM smart.sam_Audit_Error_UNe e WHERE e.UniqueErrorNo = $2) THEN
        INSERT INTO smart.sam_Audit_Error_UNe (UniqueErrorNo, UniqueClaimNo, AuditorNo)
        VALUES ((SELECT COALESCE(max(x.UniqueErrorNo), 0) + 1 FROM smart.sam_Audit_Error_UNe x), $3, $4)
        RETURNING sam_Audit_Error_UNe.UniqueErrorNo INTO "ReturnErrorNo";
    ELSE
        "ReturnErrorNo" := $2;
    END IF;
    UPDATE smart.sam_Audit_Error_UNe e SET
        isSubmit = CASE WHEN $1 IN ('I', 'U') THEN true ELSE e.isSubmit END,
        CAStatus = NULLIF($5, -1), Inquiry = COALESCE($6, false),
        OverPaidAmount = COALESCE($7, 0), UnderPaidAmount = COALESCE($8, 0),
        cOverPaidAmount = COALESCE($9, 0), cUnderPaidAmount = COALESCE($10, 0),
        fOverPaidAmount = $11, fUnderPaidAmount = $12,
        OPRequired = yn_req, OPRequest = yn_rqs, Comments = $15, CategoryNo = $16, ErrorTypeNo = $17, ErrorCodeNo = $18,
        GARLARIAComments = $19, SolrarioComments = $20, CACComments = $21, Determination = $22, DeterminationComments = $23,
        ErrorDispNo = $24, RMReviewNo = COALESCE($25, -1), RMSampleTitleNo = COALESCE($26, -1), Vantive = $27,
        AccentReasonCode = $28, ImpactRptRequired = yn_imp, PharmacyPayout = $30, DateModified = localtimestamp
     WHERE e.UniqueErrorNo = "ReturnErrorNo";
END $$;

-- Error codes of a category and error type (all when none is chosen), found by code or description.
CREATE OR REPLACE FUNCTION smart.sam3_ErrorCode_UNe_List(CategoryNo int DEFAULT NULL, ErrorTypeNo int DEFAULT NULL, Search varchar DEFAULT NULL)
RETURNS TABLE ("ErrorCodeNo" int, "ErrorCode" varchar) LANGUAGE sql AS $$
    SELECT c.ErrorCodeNo, (c.ErrorCode || ' - ' || c.ErrorDescription)::varchar
      FROM smart.sam_Master_ErrorCode_UNe c
     WHERE ($1 IS NULL OR c.CategoryNo = $1) AND ($2 IS NULL OR c.ErrorTypeNo = $2)
       AND ($3 IS NULL OR c.ErrorCode ILIKE '%' || $3 || '%' OR c.ErrorDescription ILIKE '%' || $3 || '%')
     ORDER BY c.ErrorCode
$$;

CREATE OR REPLACE FUNCTION smart.sam3_ErrorCode_UNe_Description(ErrorCodeNo int)
RETURNS TABLE ("ErrorDescription" varchar) LANGUAGE sql AS $$
    SELECT c.ErrorDescription FROM smart.sam_Master_ErrorCode_UNe c WHERE c.ErrorCodeNo = $1
$$;

-- ---------------------------------------------------------------------------------------------
-- Back office validation (UN1104 list, UN1100V review).
-- ---------------------------------------------------------------------------------------------

-- Open requests (stage 1 review, 2 response), oldest first.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_BO_List(UserNo int DEFAULT NULL)
RETURNS TABLE ("UniqueBOVNo" int, "BOStageNo" int, "BOTeamNo" int, "UniqueClaimNo" int, "ClaimID" varchar, "BOTeamName" varchar,
    "BOStage" varchar, "RequestedBy" varchar, "DateRequested" timestamp, "InReviewBy" varchar)
LANGUAGE sql AS $$
    SELECT b.UniqueBOVNo, b.BOStageNo, b.BOTeamNo, b.UniqueClaimNo, o.ClaimID, t.LookupTitle, s.LookupTitle,
           (r.FirstName || ' ' || r.LastName)::varchar, b.DateRequested, (v.FirstName || ' ' || v.LastName)::varchar
      FROM smart.sam_Audit_BOV b
      JOIN smart.sam_Audit_Open o ON o.UniqueClaimNo = b.UniqueClaimNo
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'UNe_BOTeam' AND t.LookupCode = b.BOTeamNo::varchar
      LEFT JOIN smart.sam_System_CodeList s ON s.LookUpCategory = 'UNe_BOStage' AND s.LookupCode = b.BOStageNo::varchar
      LEFT JOIN smart.sam_Master_UserList r ON r.UserNo = b.RequestedByNo
      LEFT JOIN smart.sam_Master_UserList v ON v.UserNo = b.InReviewByNo
     WHERE b.BOStageNo IN (1, 2)
     ORDER BY b.DateRequested, b.UniqueBOVNo
$$;

CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_BO_Get(UniqueBOVNo int)
RETURNS TABLE ("UniqueBOVNo" int, "UniqueClaimNo" int, "ClaimID" varchar, "BOTeamName" varchar, "BOStage" varchar,
    "RequestedBy" varchar, "DateRequested" timestamp, "RequestComments" varchar, "InReviewBy" varchar,
    "ValidationBOResponseNo" varchar, "CorrectedDCN" varchar, "CorrectedDate" date, "CorrectedAmount" numeric,
    "CorrectionComments" varchar, "ResponseComments" varchar)
LANGUAGE sql AS $$
    SELECT b.UniqueBOVNo, b.UniqueClaimNo, o.ClaimID, t.LookupTitle, s.LookupTitle, (r.FirstName || ' ' || r.LastName)::varchar,
           b.DateRequested, b.RequestComments, (v.FirstName || ' ' || v.LastName)::varchar,
           COALESCE(b.ValidationBOResponseNo, 0)::varchar, b.CorrectedDCN, b.CorrectedDate, b.CorrectedAmount,
           b.CorrectionComments, b.ResponseComments
      FROM smart.sam_Audit_BOV b
      JOIN smart.sam_Audit_Open o ON o.UniqueClaimNo = b.UniqueClaimNo
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'UNe_BOTeam' AND t.LookupCode = b.BOTeamNo::varchar
      LEFT JOIN smart.sam_System_CodeList s ON s.LookUpCategory = 'UNe_BOStage' AND s.LookupCode = b.BOStageNo::varchar
      LEFT JOIN smart.sam_Master_UserList r ON r.UserNo = b.RequestedByNo
      LEFT JOIN smart.sam_Master_UserList v ON v.UserNo = b.InReviewByNo
     WHERE b.UniqueBOVNo = $1
$$;

-- The review's answer: the request moves on to the response stage (2) and leaves review.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_BO_Update(UniqueBOVNo int, UniqueClaimNo int DEFAULT NULL,
    ValidationBOResponseNo varchar DEFAULT NULL, CorrectedDCN varchar DEFAULT NULL, CorrectedDate varchar DEFAULT NULL,
    CorrectedAmount varchar DEFAULT NULL, CorrectionComments varchar DEFAULT NULL, ResponseComments varchar DEFAULT NULL,
    UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_BOV b SET
        ValidationBOResponseNo = NULLIF($3, '')::int, CorrectedDCN = NULLIF($4, ''), CorrectedDate = NULLIF($5, '')::date,
        CorrectedAmount = NULLIF($6, '')::numeric, CorrectionComments = NULLIF($7, ''), ResponseComments = NULLIF($8, ''),
        ResponseByNo = $9, DateResponded = localtimestamp, BOStageNo = 2, InReviewByNo = NULL
     WHERE b.UniqueBOVNo = $1
$$;

-- VRIP: the user starts reviewing the request.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_BO_Transaction(UniqueBOVNo int, Transaction varchar, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_BOV b SET InReviewByNo = $3 WHERE b.UniqueBOVNo = $1 AND $2 = 'VRIP'
$$;

CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_File_List(UniqueBOVNo int)
RETURNS TABLE ("FileNo" int, "FileName" varchar, "FileSize" int, "UploadedBy" varchar, "UploadedByNo" int, "Enabled" boolean)
LANGUAGE sql AS $$
    SELECT f.FileNo, f.FileName, f.FileSize, (u.FirstName || ' ' || u.LastName)::varchar, f.UploadedByNo, f.Enabled
      FROM smart.sam_Audit_BOV_File f LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = f.UploadedByNo
     WHERE f.UniqueBOVNo = $1 ORDER BY f.FileNo
$$;

CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_File_Get(FileNo int)
RETURNS TABLE ("FileName" varchar, "FileContent" bytea) LANGUAGE sql AS $$
    SELECT f.FileName, f.FileContent FROM smart.sam_Audit_BOV_File f WHERE f.FileNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_File_Insert(UniqueBOVNo int, UserNo int, FileName varchar, FileSize int, FileContent bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_BOV_File (UniqueBOVNo, UploadedByNo, FileName, FileSize, FileContent) VALUES ($1, $2, $3, $4, $5)
$$;

-- A deleted file stays listed, disabled.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_BOV_File_Delete(FileNo int)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_BOV_File f SET Enabled = false WHERE f.FileNo = $1
$$;

-- ---------------------------------------------------------------------------------------------
-- Out-of-sample data entry (UN1100S).
-- ---------------------------------------------------------------------------------------------

CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_Manual_Get(UniqueClaimNo int)
RETURNS TABLE ("UniqueClaimNo" int, "VendorSampleID" varchar, "ClaimID" varchar, "MemberID" varchar, "PaidAmount" numeric,
    "PaidDate" timestamp, "Comments" varchar)
LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.VendorSampleID, o.ClaimID, o.MemberID, o.PaidAmount, o.PaidDate, o.Comments
      FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $1
$$;

-- A new manual claim (sample type 4, stage 2 New, of the month it is entered) when UniqueClaimNo is not given, else an update.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_Manual_Save(UniqueClaimNo int DEFAULT NULL, VendorSampleID varchar DEFAULT NULL,
    ClaimID varchar DEFAULT NULL, MemberID varchar DEFAULT NULL, PaidAmount varchar DEFAULT NULL, PaidDate varchar DEFAULT NULL,
    Comments varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_Open (VendorSampleID, ClaimID, MemberID, PaidAmount, PaidDate, Comments, EnteredByNo,
                                      AuditStageNo, PreviousAuditStageNo, SampleTypeNo, Status, ReportMonth)
    SELECT $2, $3, $4, NULLIF($5, '')::numeric, NULLIF($6, '')::timestamp, $7, $8, 2, 2, 4, 1, date_trunc('month', localtimestamp) WHERE $1 IS NULL;
    UPDATE smart.sam_Audit_Open o SET VendorSampleID = $2, ClaimID = $3, MemberID = $4, PaidAmount = NULLIF($5, '')::numeric,
           PaidDate = NULLIF($6, '')::timestamp, Comments = $7, DateModified = localtimestamp
     WHERE o.UniqueClaimNo = $1;
$$;

-- "Success" when the vendor sample ID is given and no other claim has it.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_Manual_CheckRule(VendorSampleID varchar DEFAULT NULL, UniqueClaimNo int DEFAULT NULL)
RETURNS TABLE ("ReturnMessage" varchar) LANGUAGE sql AS $$
    SELECT CASE WHEN COALESCE(trim($1), '') = '' THEN 'Vendor Sample ID is required.'
                WHEN EXISTS (SELECT 1 FROM smart.sam_Audit_Open o WHERE o.VendorSampleID = trim($1)
                              AND o.UniqueClaimNo <> COALESCE($2, 0) AND o.Status = 1)
                THEN 'Vendor Sample ID ' || trim($1) || ' is already in use.'
                ELSE 'Success' END::varchar
$$;

-- ---------------------------------------------------------------------------------------------
-- Reopen (UN1101_Reopen) and delete (UN1102D, UN1102 mass delete) of claims.
-- ---------------------------------------------------------------------------------------------

-- RO reopens a claim into Error Review (3); with a removal reason it is taken out (Status 0).
-- DC deletes a claim (Status 0) with its reason and, when a replacement is required, the
-- replacement claim, which takes the deleted claim's sample and intake.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Reopen_UNe_Transaction(UniqueClaimNo int, Transaction varchar,
    DeleteClaimReasonNo varchar DEFAULT NULL, AdminNo int DEFAULT NULL, ReplacementRequired varchar DEFAULT NULL,
    UniqueNo varchar DEFAULT NULL, IntakeNo varchar DEFAULT NULL, ReopenReasonNo varchar DEFAULT NULL,
    RemovalReasonNo varchar DEFAULT NULL, ReopenComments varchar DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open o SET PreviousAuditStageNo = o.AuditStageNo, AuditStageNo = 3,
           ReopenReasonNo = NULLIF($8, '')::int, RemovalReasonNo = NULLIF($9, '')::int, ReopenComments = $10,
           Status = CASE WHEN NULLIF($9, '') IS NULL THEN o.Status ELSE 0 END, AdminNo = $4, DateModified = localtimestamp
     WHERE o.UniqueClaimNo = $1 AND $2 = 'RO';
    UPDATE smart.sam_Audit_Open r SET SampleNo = d.SampleNo, IntakeNo = d.IntakeNo, DateModified = localtimestamp
      FROM smart.sam_Audit_Open d
     WHERE d.UniqueClaimNo = $1 AND r.UniqueClaimNo = NULLIF($6, '')::int AND $2 = 'DC' AND $5 = '1';
    UPDATE smart.sam_Audit_Open o SET Status = 0, DeleteClaimReasonNo = NULLIF($3, '')::int, ReplacementRequired = ($5 = '1'),
           ReplacementUniqueClaimNo = CASE WHEN $5 = '1' THEN NULLIF($6, '')::int END, AdminNo = $4, DateModified = localtimestamp
     WHERE o.UniqueClaimNo = $1 AND $2 = 'DC';
$$;

-- Claims that may replace a deleted one: active claims of the same intake outside any sample,
-- all of them for a blank search, else those whose vendor sample ID or claim ID holds the text.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_SearchReplacement(UniqueClaimNo int DEFAULT NULL, IntakeNo int DEFAULT NULL,
    SearchText varchar DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "VendorSampleID" varchar) LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.VendorSampleID FROM smart.sam_Audit_Open o
     WHERE o.Status = 1 AND o.SampleNo IS NULL AND o.UniqueClaimNo <> COALESCE($1, 0)
       AND ($2 IS NULL OR o.IntakeNo = $2)
       AND (COALESCE(trim($3), '') = '' OR o.VendorSampleID ILIKE '%' || trim($3) || '%' OR o.ClaimID ILIKE '%' || trim($3) || '%')
     ORDER BY o.VendorSampleID
$$;

-- ---------------------------------------------------------------------------------------------
-- Claims by sample group (UN1102): the list, the final-error recalculation, unlock.
-- ---------------------------------------------------------------------------------------------

-- The active claims of a sample group; ReturnIntakeNo is the group's intake (for the delete popup).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_ListBySample(SampleGroupNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "VendorSampleID" varchar, "ClaimID" varchar, "AuditStage" varchar, "PaidAmount" numeric,
    "LockedBy" varchar, "FinalError" boolean, "ReturnIntakeNo" int)
LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.VendorSampleID, o.ClaimID, s.LookupTitle, o.PaidAmount, (u.FirstName || ' ' || u.LastName)::varchar,
           COALESCE(o.FinalError, false), max(o.IntakeNo) OVER ()
      FROM smart.sam_Audit_Open o
      LEFT JOIN smart.sam_System_CodeList s ON s.LookUpCategory = 'UNe_AuditStage' AND s.LookupCode = o.AuditStageNo::varchar
      LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = o.LockedByNo
     WHERE o.SampleGroupNo = $1 AND o.Status = 1 AND o.SampleNo IS NOT NULL
     ORDER BY o.VendorSampleID
$$;

CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_Recalculate_Get(SampleGroupNo int DEFAULT NULL)
RETURNS TABLE ("SampleGroupNo" int, "FinalErrorCount" int) LANGUAGE sql AS $$
    SELECT $1, count(*) FILTER (WHERE o.FinalError)::int FROM smart.sam_Audit_Open o
     WHERE o.SampleGroupNo = $1 AND o.Status = 1 AND o.SampleNo IS NOT NULL
$$;

-- A claim has a final error when one of its submitted UNe errors is not an inquiry.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_Recalculate(SampleGroupNo int DEFAULT NULL, OUT "ReturnMessage" varchar)
LANGUAGE plpgsql AS $$
DECLARE n int;
BEGIN
    UPDATE smart.sam_Audit_Open o SET FinalError = EXISTS (SELECT 1 FROM smart.sam_Audit_Error_UNe e
            WHERE e.UniqueClaimNo = o.UniqueClaimNo AND e.isSubmit AND NOT COALESCE(e.Inquiry, false))
     WHERE o.SampleGroupNo = $1 AND o.Status = 1 AND o.SampleNo IS NOT NULL;
    SELECT count(*) INTO n FROM smart.sam_Audit_Open o WHERE o.SampleGroupNo = $1 AND o.Status = 1 AND o.SampleNo IS NOT NULL AND o.FinalError;
    "ReturnMessage" := n || ' claim(s) with a final error.';
END $$;

-- TC locks the claim that a user opens to that user; UC unlocks a claim that a user holds.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_GetList(UniqueClaimNo int, Transaction varchar, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open o SET LockedByNo = CASE WHEN $2 = 'TC' THEN $3 END WHERE o.UniqueClaimNo = $1 AND $2 IN ('TC', 'UC')
$$;

-- ---------------------------------------------------------------------------------------------
-- Client audit CA/CAM (UN1103): header, overall error list, recon/rebuttal determinations.
-- ---------------------------------------------------------------------------------------------

-- Actual accuracy: the share of the client's sampled claims of the group without a submitted
-- (non-inquiry) error.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_CA_Header_Get(ClientNo int DEFAULT NULL, AuditTypeNo int DEFAULT NULL,
    SampleGroupNo int DEFAULT NULL, Active boolean DEFAULT true)
RETURNS TABLE ("CAHeaderNo" int, "ReportReceived" date, "VFinancial" numeric, "VProcessing" numeric, "VPayment" numeric,
    "ScorecardNo" varchar, "AFinancial" numeric, "AProcessing" numeric, "RxTotal" numeric, "OAIncludedNo" varchar, "OAComments" varchar)
LANGUAGE sql AS $$
    WITH c AS (SELECT count(*) AS n, count(*) FILTER (WHERE EXISTS (SELECT 1 FROM smart.sam_Audit_Error_UNe e
                    WHERE e.UniqueClaimNo = o.UniqueClaimNo AND e.isSubmit AND NOT COALESCE(e.Inquiry, false))) AS bad,
                  count(*) FILTER (WHERE EXISTS (SELECT 1 FROM smart.sam_Audit_Error_UNe e
                    WHERE e.UniqueClaimNo = o.UniqueClaimNo AND e.isSubmit AND NOT COALESCE(e.Inquiry, false)
                      AND COALESCE(e.OverPaidAmount, 0) + COALESCE(e.UnderPaidAmount, 0) > 0)) AS fin
                 FROM smart.sam_Audit_Open o WHERE o.ClientNo = $1 AND o.SampleGroupNo = $3 AND o.Status = 1)
    SELECT h.CAHeaderNo, h.ReportReceived, h.VFinancial, h.VProcessing, h.VPayment, COALESCE(h.ScorecardNo, -1)::varchar,
           CASE WHEN c.n > 0 THEN round(100.0 * (c.n - c.fin) / c.n, 2) END,
           CASE WHEN c.n > 0 THEN round(100.0 * (c.n - c.bad) / c.n, 2) END,
           h.RxTotal, COALESCE(h.OAIncludedNo, -1)::varchar, h.OAComments
      FROM smart.sam_Audit_CA_Header h CROSS JOIN c
     WHERE h.ClientNo = $1 AND h.AuditTypeNo = $2 AND h.SampleGroupNo = $3 AND h.Active = COALESCE($4, true)
$$;

CREATE OR REPLACE FUNCTION smart.sam3_Audit_CA_Header_Update(CAHeaderNo int, ReportReceived varchar DEFAULT NULL,
    VFinancial varchar DEFAULT NULL, VProcessing varchar DEFAULT NULL, VPayment varchar DEFAULT NULL, ScorecardNo varchar DEFAULT NULL,
    RxTotal varchar DEFAULT NULL, OAIncludedNo varchar DEFAULT NULL, OAComments varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_CA_Header h SET ReportReceived = NULLIF($2, '')::date, VFinancial = NULLIF($3, '')::numeric,
           VProcessing = NULLIF($4, '')::numeric, VPayment = NULLIF($5, '')::numeric, ScorecardNo = NULLIF(NULLIF($6, ''), '-1')::int,
           RxTotal = NULLIF($7, '')::numeric, OAIncludedNo = NULLIF(NULLIF($8, ''), '-1')::int, OAComments = NULLIF($9, ''),
           ModifiedByNo = $10, DateModified = localtimestamp
     WHERE h.CAHeaderNo = $1
$$;

-- The submitted UNe errors of the client's claims in the sample group.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_CA_Overall_List(ClientNo int DEFAULT NULL, SampleGroupNo int DEFAULT NULL)
RETURNS TABLE ("UniqueErrorNo" int, "UniqueClaimNo" int, "AuditStageNo" int, "SampleTypeNo" int, "PlatformNo" int,
    "VendorSampleID" varchar, "ClaimID" varchar, "ErrorCode" varchar, "ErrorDescription" varchar, "AuditStage" varchar,
    "OverPaidAmount" numeric, "UnderPaidAmount" numeric, "cOverPaidAmount" numeric, "cUnderPaidAmount" numeric,
    "fOverPaidAmount" numeric, "fUnderPaidAmount" numeric, "ErrorDisp" varchar, "ErrorDispNo" varchar, "CAStatus" varchar,
    "Determination" varchar, "Vantive" varchar, "AccentReasonCode" varchar, "CAComment" varchar, "VendorRCS" varchar,
    "A2DRootCauseNo" varchar, "ErrorStatus" varchar, "RMReview" varchar, "RMSampleTitle" varchar)
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, o.UniqueClaimNo, o.AuditStageNo, o.SampleTypeNo, o.PlatformNo, o.VendorSampleID, o.ClaimID,
           c.ErrorCode, c.ErrorDescription, st.LookupTitle, e.OverPaidAmount, e.UnderPaidAmount, e.cOverPaidAmount, e.cUnderPaidAmount,
           e.fOverPaidAmount, e.fUnderPaidAmount, d.LookupTitle, COALESCE(e.ErrorDispNo::varchar, ''), cs.LookupTitle,
           COALESCE(dt.LookupTitle, e.Determination), e.Vantive, e.AccentReasonCode, e.CAComment, e.VendorRCS,
           COALESCE(e.A2DRootCauseNo, -1)::varchar,
           CASE WHEN e.DeterminationNo IS NOT NULL THEN 'CAM Determination' WHEN e.CAStatus = 10 THEN 'Rebuttal'
                WHEN e.CAStatus = 1 THEN 'Recon' ELSE 'Submitted' END::varchar,
           rm.LookupTitle, rt.LookupTitle
      FROM smart.sam_Audit_Error_UNe e
      JOIN smart.sam_Audit_Open o ON o.UniqueClaimNo = e.UniqueClaimNo
      LEFT JOIN smart.sam_Master_ErrorCode_UNe c ON c.ErrorCodeNo = e.ErrorCodeNo
      LEFT JOIN smart.sam_System_CodeList st ON st.LookUpCategory = 'UNe_AuditStage' AND st.LookupCode = o.AuditStageNo::varchar
      LEFT JOIN smart.sam_System_CodeList d ON d.LookUpCategory = 'UNe_ErrorDisp' AND d.LookupCode = e.ErrorDispNo::varchar
      LEFT JOIN smart.sam_System_CodeList cs ON cs.LookUpCategory = 'UNe_CAStatus' AND cs.LookupCode = e.CAStatus::varchar
      LEFT JOIN smart.sam_System_CodeList dt ON dt.LookUpCategory = 'UNe_Determination' AND dt.LookupCode = e.DeterminationNo::varchar
      LEFT JOIN smart.sam_System_CodeList rm ON rm.LookUpCategory = 'UNe_RMReview' AND rm.LookupCode = e.RMReviewNo::varchar
      LEFT JOIN smart.sam_System_CodeList rt ON rt.LookUpCategory = 'UNe_RMSampleTitle' AND rt.LookupCode = e.RMSampleTitleNo::varchar
     WHERE o.ClientNo = $1 AND o.SampleGroupNo = $2 AND o.Status = 1 AND e.isSubmit
     ORDER BY o.VendorSampleID, e.UniqueErrorNo
$$;

CREATE OR REPLACE FUNCTION smart.sam3_Audit_CA_Overall_Update(UniqueErrorNo int, Comment varchar DEFAULT NULL, VendorRCS varchar DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error_UNe e SET CAComment = $2, VendorRCS = $3, DateModified = localtimestamp WHERE e.UniqueErrorNo = $1
$$;

-- The errors in recon (CA status 1) or rebutted (10) that wait for, or have, a CAM determination.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_CA_ReconRebuttal_List(ClientNo int DEFAULT NULL, SampleGroupNo int DEFAULT NULL)
RETURNS TABLE ("UniqueErrorNo" int, "ErrorStatus" varchar, "UniqueClaimNo" int, "AuditStageNo" int, "SampleTypeNo" int,
    "PlatformNo" int, "VendorSampleID" varchar, "ErrorCode" varchar, "CAStatus" varchar, "DeterminationNo" varchar,
    "DeterminationComments" varchar, "A2DRootCauseNo" varchar)
LANGUAGE sql AS $$
    SELECT e.UniqueErrorNo, CASE WHEN e.DeterminationNo IS NOT NULL THEN 'CAM Determination' WHEN e.CAStatus = 10 THEN 'Rebuttal'
                ELSE 'Recon' END::varchar,
           o.UniqueClaimNo, o.AuditStageNo, o.SampleTypeNo, o.PlatformNo, o.VendorSampleID, c.ErrorCode, cs.LookupTitle,
           COALESCE(e.DeterminationNo, -1)::varchar, e.DeterminationComments, COALESCE(e.A2DRootCauseNo, -1)::varchar
      FROM smart.sam_Audit_Error_UNe e
      JOIN smart.sam_Audit_Open o ON o.UniqueClaimNo = e.UniqueClaimNo
      LEFT JOIN smart.sam_Master_ErrorCode_UNe c ON c.ErrorCodeNo = e.ErrorCodeNo
      LEFT JOIN smart.sam_System_CodeList cs ON cs.LookUpCategory = 'UNe_CAStatus' AND cs.LookupCode = e.CAStatus::varchar
     WHERE o.ClientNo = $1 AND o.SampleGroupNo = $2 AND o.Status = 1 AND e.isSubmit AND e.CAStatus IN (1, 10)
     ORDER BY o.VendorSampleID, e.UniqueErrorNo
$$;

-- Records the CAM determination (its title also in the error's determination text).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_CA_ReconRebuttal_Update(UniqueErrorNo int, DeterminationNo int DEFAULT NULL,
    DeterminationComments varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error_UNe e SET DeterminationNo = NULLIF($2, -1), DeterminationComments = $3, DeterminedByNo = $4,
           Determination = (SELECT l.LookupTitle FROM smart.sam_System_CodeList l
                             WHERE l.LookUpCategory = 'UNe_Determination' AND l.LookupCode = $2::varchar),
           DateModified = localtimestamp
     WHERE e.UniqueErrorNo = $1
$$;

-- AG saves an error's agree-to-disagree root cause; CO answers "Yes" while the claim is open (not
-- closed, stage 9).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UNe_Transaction(UniqueClaimNo int DEFAULT NULL, Transaction varchar DEFAULT NULL,
    UniqueErrorNo int DEFAULT NULL, A2DRootCauseNo int DEFAULT NULL)
RETURNS TABLE ("ReturnValue" varchar) LANGUAGE plpgsql AS $$
BEGIN
    IF $2 = 'AG' THEN
        UPDATE smart.sam_Audit_Error_UNe e SET A2DRootCauseNo = NULLIF($4, -1), DateModified = localtimestamp WHERE e.UniqueErrorNo = $3;
    ELSIF $2 = 'CO' THEN
        RETURN QUERY SELECT CASE WHEN COALESCE(o.AuditStageNo, 0) <> 9 THEN 'Yes' ELSE 'No' END::varchar
            FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $1;
    END IF;
END $$;

-- ---------------------------------------------------------------------------------------------
-- Claim audit and review work lists (UN1001 auditor, UN1002 supervisor/processor).
-- ---------------------------------------------------------------------------------------------

CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UN_SampleType_List()
RETURNS TABLE ("SampleTypeNo" varchar, "SampleType" varchar) LANGUAGE sql AS $$
    SELECT l.LookupCode, l.LookupTitle FROM smart.sam_System_CodeList l
     WHERE l.LookUpCategory = 'UN_SampleType' AND l.Status = 1 ORDER BY l.SortOrder
$$;

-- The tabs of the auditor's screen: the claim list (-1) and a new claim.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UN_AuditScreen_List(SampleTypeNo int DEFAULT NULL)
RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql AS $$
    SELECT * FROM (VALUES ('Claim List'::varchar, '-1'::varchar), ('New Claim', '1')) t WHERE $1 IS NOT NULL
$$;

CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UN_SampleTitle_List(SampleTypeNo int DEFAULT NULL)
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar) LANGUAGE sql AS $$
    SELECT DISTINCT o.SampleNo, ('Sample ' || o.SampleNo)::varchar FROM smart.sam_Audit_Open o
     WHERE o.SampleTypeNo = $1 AND o.SampleNo IS NOT NULL AND o.Status = 1 ORDER BY 1
$$;

-- Claims in progress of a sample type by report month and team, counted by audit stage: the
-- user's own claims, or every claim with BackUp (back-up / buddy claims).
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UN_WorkInProgress(SampleTypeNo int DEFAULT NULL, UserNo int DEFAULT NULL,
    JobTypeNo int DEFAULT NULL, BackUp boolean DEFAULT false)
RETURNS TABLE ("ReportMonth" timestamp, "TeamTypeNo" int, "TeamType" varchar, "New" int, "ErrorReview" int, "Rebutted" int,
    "CMReview" int, "AppealPanel" int, "Validation" int, "CPCorrect" int, "COB" int, "Closed" int, "OnHold" int, "Medicare" int,
    "Total" int)
LANGUAGE sql AS $$
    SELECT o.ReportMonth, COALESCE(o.TeamTypeNo, 0), COALESCE(t.LookupTitle, '')::varchar,
           count(*) FILTER (WHERE o.AuditStageNo = 2)::int, count(*) FILTER (WHERE o.AuditStageNo = 3)::int,
           count(*) FILTER (WHERE o.AuditStageNo = 4)::int, count(*) FILTER (WHERE o.AuditStageNo = 5)::int,
           count(*) FILTER (WHERE o.AuditStageNo = 7)::int, count(*) FILTER (WHERE o.AuditStageNo = 8)::int,
           count(*) FILTER (WHERE o.AuditStageNo = 10)::int, count(*) FILTER (WHERE o.AuditStageNo = 6)::int,
           count(*) FILTER (WHERE o.AuditStageNo = 9)::int, count(*) FILTER (WHERE o.OnHold)::int,
           count(*) FILTER (WHERE o.SampleTypeNo = 6)::int, count(*)::int
      FROM smart.sam_Audit_Open o
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'UN_TeamType' AND t.LookupCode = o.TeamTypeNo::varchar
     WHERE o.SampleTypeNo = $1 AND o.Status = 1 AND o.ReportMonth IS NOT NULL AND o.CheckedOutByNo IS NULL
       AND (COALESCE($4, false) OR o.AuditorNo = $2)
     GROUP BY o.ReportMonth, COALESCE(o.TeamTypeNo, 0), t.LookupTitle
     ORDER BY o.ReportMonth DESC, 2
$$;

CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UN_ClaimList(ReportMonth timestamp DEFAULT NULL, TeamTypeNo int DEFAULT NULL,
    AuditStageNo int DEFAULT NULL, SampleTypeNo int DEFAULT NULL, UserNo int DEFAULT NULL, BackUp boolean DEFAULT false)
RETURNS TABLE ("UniqueClaimNo" int, "AuditStageNo" int, "PlatformNo" int, "SampleTypeNo" int, "TeamTypeNo" int,
    "VendorSampleID" varchar, "ClaimID" varchar, "PaidAmount" numeric, "AuditStage" varchar, "Auditor" varchar,
    "Processor" varchar, "Supervisor" varchar, "SMEOpen" int, "SMEClose" int)
LANGUAGE sql AS $$
    SELECT o.UniqueClaimNo, o.AuditStageNo, COALESCE(o.PlatformNo, 0), o.SampleTypeNo, COALESCE(o.TeamTypeNo, 0), o.VendorSampleID,
           o.ClaimID, o.PaidAmount, s.LookupTitle, (a.FirstName || ' ' || a.LastName)::varchar, NULL::varchar, NULL::varchar, 0, 0
      FROM smart.sam_Audit_Open o
      LEFT JOIN smart.sam_System_CodeList s ON s.LookUpCategory = 'UNe_AuditStage' AND s.LookupCode = o.AuditStageNo::varchar
      LEFT JOIN smart.sam_Master_UserList a ON a.UserNo = o.AuditorNo
     WHERE o.ReportMonth = $1 AND ($2 IS NULL OR COALESCE(o.TeamTypeNo, 0) = $2) AND o.AuditStageNo = $3 AND o.SampleTypeNo = $4
       AND o.Status = 1 AND o.CheckedOutByNo IS NULL AND (COALESCE($6, false) OR o.AuditorNo = $5)
     ORDER BY o.VendorSampleID
$$;

-- The auditor's next new claim of the sample type (and sample, unless 0): the one already checked
-- out to the user, else the first unassigned new claim, which is checked out to the user. One row,
-- with no claim number when there is none.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UN_GetNewClaim(SampleTypeNo int DEFAULT NULL, SampleNo int DEFAULT 0, UserNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "PlatformNo" int) LANGUAGE plpgsql AS $$
DECLARE claim int;
BEGIN
    SELECT o.UniqueClaimNo INTO claim FROM smart.sam_Audit_Open o
     WHERE o.SampleTypeNo = $1 AND o.Status = 1 AND o.AuditStageNo = 2 AND o.CheckedOutByNo = $3
       AND (COALESCE($2, 0) = 0 OR o.SampleNo = $2) ORDER BY o.UniqueClaimNo LIMIT 1;
    IF claim IS NULL THEN
        SELECT o.UniqueClaimNo INTO claim FROM smart.sam_Audit_Open o
         WHERE o.SampleTypeNo = $1 AND o.Status = 1 AND o.AuditStageNo = 2 AND o.AuditorNo IS NULL AND o.CheckedOutByNo IS NULL
           AND (COALESCE($2, 0) = 0 OR o.SampleNo = $2) ORDER BY o.UniqueClaimNo LIMIT 1 FOR UPDATE;
        UPDATE smart.sam_Audit_Open o SET CheckedOutByNo = $3, AuditorNo = $3 WHERE o.UniqueClaimNo = claim;
    END IF;
    RETURN QUERY SELECT claim, (SELECT COALESCE(o.PlatformNo, 0) FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = claim);
END $$;

-- Cancel: the user's checked-out new claims of the sample type go back to the pool.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UN_CancelNewClaim(SampleTypeNo int DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Open o SET CheckedOutByNo = NULL, AuditorNo = NULL
     WHERE o.SampleTypeNo = $1 AND o.CheckedOutByNo = $2 AND o.AuditStageNo = 2
$$;

-- Submits a claim with its header values: on hold, it keeps its stage and records the reason;
-- else it moves on: New goes to Error Review when it has errors and to Closed when not, the review
-- stages (3, 4, 5, 7, 10) go to Validation, Validation to Closed.
CREATE OR REPLACE FUNCTION smart.sam3_Audit_Open_UN_Submit(UniqueClaimNo int, AuditStageNo int DEFAULT NULL,
    ClaimErrorTypeNo varchar DEFAULT NULL, ClaimTypeNo varchar DEFAULT NULL, SHPaidAmount varchar DEFAULT NULL,
    COBTypeNo varchar DEFAULT NULL, COBIndNo varchar DEFAULT NULL, ProjectID varchar DEFAULT NULL, FERequested varchar DEFAULT NULL,
    CETRequested varchar DEFAULT NULL, NetworkType varchar DEFAULT NULL, Comment varchar DEFAULT NULL, OnHold boolean DEFAULT false,
    OnHoldReasonNo varchar DEFAULT NULL, OnHoldComments varchar DEFAULT NULL, UserNo int DEFAULT NULL, JobTypeNo int DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE stage int; errors int := 0;
BEGIN
    SELECT o.AuditStageNo INTO stage FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $1;
    stage := COALESCE(stage, $2);
    IF to_regclass('smart.sam_Audit_Error_UN') IS NOT NULL THEN
        EXECUTE 'SELECT count(*) FROM smart.sam_Audit_Error_UN e WHERE e.UniqueClaimNo = $1' INTO errors USING $1;
    END IF;
    UPDATE smart.sam_Audit_Open o SET
        ClaimErrorTypeNo = COALESCE(NULLIF($3, '')::int, o.ClaimErrorTypeNo), ClaimTypeNo = COALESCE(NULLIF($4, '')::int, o.ClaimTypeNo),
        SHPaidAmount = COALESCE(NULLIF($5, '')::numeric, o.SHPaidAmount), ProjectID = COALESCE(NULLIF($8, ''), o.ProjectID),
        OnHold = COALESCE($13, false),
        OnHoldReasonNo = CASE WHEN $13 THEN NULLIF($14, '')::int END, OnHoldComments = CASE WHEN $13 THEN $15 END,
        PreviousAuditStageNo = CASE WHEN $13 THEN o.PreviousAuditStageNo ELSE stage END,
        AuditStageNo = CASE WHEN $13 THEN stage
                            WHEN stage = 2 THEN CASE WHEN errors > 0 THEN 3 ELSE 9 END
                            WHEN stage IN (3, 4, 5, 7, 10) THEN 8
                            WHEN stage = 8 THEN 9 ELSE stage END,
        CheckedOutByNo = NULL, SubmittedByNo = $16, DateModified = localtimestamp
     WHERE o.UniqueClaimNo = $1;
END $$;

-- UN1000T (the Transfer popup of UN1001 and UN2001): hands a claim to another active auditor of a
-- team of its sample type. The claim leaves the user's work list for the new auditor's, and the
-- transfer goes to the action journal (ActionNo 2) that the Auditor Transfer report (CR3020) reads.
CREATE OR REPLACE FUNCTION smart.UN1000T_ddAuditor(SampleTypeNo int, SAMUserNo int)
RETURNS TABLE ("UserNo" int, "UserName" varchar) LANGUAGE sql AS $$
    SELECT u.UserNo, (u.FirstName || ' ' || u.LastName)::varchar
      FROM smart.sam_Master_UserList u JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = u.OMDTeamNo
     WHERE u.Status = 1 AND u.JobTypeNo = 2 AND t.SampleTypeNo = $1 AND u.UserNo <> COALESCE($2, 0)
     ORDER BY u.FirstName, u.LastName
$$;

CREATE OR REPLACE FUNCTION smart.UN1000T_TransferClaim(UniqueClaimNo int, AuditorNo int, TransferReasonNo int,
    TransferComments varchar, SAMUserNo int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Report_ActionLog (UniqueClaimNo, ActionNo, UserNo, ToUserNo, Comments)
    SELECT o.UniqueClaimNo, 2, COALESCE(o.AuditorNo, $5), $2, COALESCE(r.LookupTitle || ': ', '') || COALESCE($4, '')
      FROM smart.sam_Audit_Open o
      LEFT JOIN smart.sam_System_CodeList r ON r.LookUpCategory = 'UN_TransferReason' AND r.LookupCode = $3::varchar
     WHERE o.UniqueClaimNo = $1 AND $2 IS NOT NULL;
    UPDATE smart.sam_Audit_Open o SET AuditorNo = $2, CheckedOutByNo = NULL, DateModified = localtimestamp
     WHERE o.UniqueClaimNo = $1 AND $2 IS NOT NULL;
$$;

-- ---------------------------------------------------------------------------------------------
-- Seed.
-- ---------------------------------------------------------------------------------------------
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder) VALUES
    ('UNe_CAStatus', '1', 'Open (Recon)', 'Open (Recon)', 1),
    ('UNe_CAStatus', '8', 'New', 'New', 2),
    ('UNe_CAStatus', '9', 'Error Review', 'Error Review', 3),
    ('UNe_CAStatus', '10', 'Rebutted', 'Rebutted', 4),
    ('UNe_CAStatus', '11', 'CM Review', 'CM Review', 5),
    ('UNe_CAStatus', '12', 'Closed', 'Closed', 6),
    ('UNe_CAStatus', '13', 'Pending', 'Pending', 7),
    ('UNe_CAStatus', '14', 'Disagreed', 'Disagreed', 8),
    ('UNe_YesNo', '1', 'Yes', 'Yes', 1),
    ('UNe_YesNo', '0', 'No', 'No', 2),
    ('UNe_ErrorCategory', '1', 'Financial', 'Financial', 1),
    ('UNe_ErrorCategory', '2', 'Procedural', 'Procedural', 2),
    ('UNe_ErrorType', '1', 'Payment', 'Payment', 1),
    ('UNe_ErrorType', '2', 'Processing', 'Processing', 2),
    ('UNe_ErrorDisp', '1', 'Agree - Adjust', 'Agree - Adjust', 1),
    ('UNe_ErrorDisp', '2', 'Agree - No Adjust', 'Agree - No Adjust', 2),
    ('UNe_ErrorDisp', '3', 'Partial Agree', 'Partial Agree', 3),
    ('UNe_ErrorDisp', '4', 'Disagree', 'Disagree', 4),
    ('UNe_RMReview', '1', 'Yes - Reviewed', 'Yes - Reviewed', 1),
    ('UNe_RMReview', '0', 'No', 'No', 2),
    ('UNe_RMSampleTitle', '1', 'CFF 1', 'CFF 1', 1),
    ('UNe_RMSampleTitle', '2', 'CFF 2', 'CFF 2', 2),
    ('UNe_BOTeam', '1', 'Claims Adjustment', 'Claims Adjustment', 1),
    ('UNe_BOTeam', '2', 'Provider Data', 'Provider Data', 2),
    ('UNe_BOStage', '1', 'Review', 'Review', 1),
    ('UNe_BOStage', '2', 'Response', 'Response', 2),
    ('UNe_BOResponse', '0', 'Pending', 'Pending', 1),
    ('UNe_BOResponse', '1', 'Validated - Corrected', 'Validated - Corrected', 2),
    ('UNe_BOResponse', '2', 'Not Validated', 'Not Validated', 3),
    ('UNe_ReopenReason', '1', 'Auditor Error', 'Auditor Error', 1),
    ('UNe_ReopenReason', '2', 'New Information', 'New Information', 2),
    ('UNe_ReopenReason', '5', 'Remove from Sample', 'Remove from Sample', 3),
    ('UNe_RemovalReason', '1', 'Duplicate Claim', 'Duplicate Claim', 1),
    ('UNe_RemovalReason', '2', 'Out of Scope', 'Out of Scope', 2),
    ('UNe_DeleteReason', '1', 'Duplicate', 'Duplicate', 1),
    ('UNe_DeleteReason', '2', 'Claim Not Found', 'Claim Not Found', 2),
    ('UN_SampleType', '3', 'Post-pay (B2)', 'Post-pay (B2)', 1),
    ('UN_SampleType', '4', 'Manual Claims', 'Manual Claims', 2),
    ('UN_SampleType', '6', 'NAT / Medicare', 'NAT / Medicare', 3),
    ('UN_SampleType', '7', 'Focused', 'Focused', 4),
    ('UN_TeamType', '1', 'Claims', 'Claims', 1),
    ('UN_TeamType', '2', 'Provider', 'Provider', 2),
    ('UN_OnHoldReason', '1', 'Waiting for documents', 'Waiting for documents', 1),
    ('UN_OnHoldReason', '2', 'Question to SME', 'Question to SME', 2),
    ('UN_TransferReason', '1', 'Workload', 'Workload', 1),
    ('UN_TransferReason', '2', 'Conflict of interest', 'Conflict of interest', 2),
    ('UNe_Client', '2001', 'B2 Health Plan', 'B2 Health Plan', 1),
    ('UNe_Client', '2002', 'B2 Dental Plan', 'B2 Dental Plan', 2),
    ('UNe_Scorecard', '1', 'Meets', 'Meets', 1),
    ('UNe_Scorecard', '2', 'Below', 'Below', 2),
    ('UNe_A2DRootCause', '1', 'Contract Interpretation', 'Contract Interpretation', 1),
    ('UNe_A2DRootCause', '2', 'System Limitation', 'System Limitation', 2),
    ('UNe_Determination', '1', 'Upheld', 'Upheld', 1),
    ('UNe_Determination', '2', 'Overturned', 'Overturned', 2),
    ('UNe_SampleGroup', '1', 'Medical', 'Medical', 1),
    ('UNe_SampleGroup', '5', 'Pharmacy (Rx)', 'Pharmacy (Rx)', 2),
    ('UNe_AuditStage', '2', 'New', 'New', 1),
    ('UNe_AuditStage', '3', 'Error Review', 'Error Review', 2),
    ('UNe_AuditStage', '4', 'Rebutted', 'Rebutted', 3),
    ('UNe_AuditStage', '5', 'CM Review', 'CM Review', 4),
    ('UNe_AuditStage', '7', 'Appeal Panel', 'Appeal Panel', 5),
    ('UNe_AuditStage', '8', 'Validation', 'Validation', 6),
    ('UNe_AuditStage', '9', 'Closed', 'Closed', 7);

INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, VendorSampleID, ClaimID, MemberID, PaidAmount, PaidDate, AuditStageNo,
    PreviousAuditStageNo, SampleTypeNo, SampleGroupNo, PlatformNo, SampleNo, IntakeNo, DeterminationRequired, Status) VALUES
    (2001, 'B2-VS-2001', 'DCN2001', 'M2001', 1250.0000, '2026-10-01', 2, 2, 8, 1, 1, 2001, 2001, false, 1),
    (2002, 'B2-VS-2002', 'DCN2002', 'M2002', 7500.0000, '2026-10-02', 3, 3, 8, 1, 1, 2001, 2001, true, 1),
    (2003, 'B2-VS-2003', 'DCN2003', 'M2003', 320.0000, '2026-10-03', 9, 8, 8, 1, 1, 2001, 2001, false, 1),
    (2004, 'B2-VS-2004', 'DCN2004', 'M2004', 80.0000, '2026-10-04', 9, 8, 8, 1, 1, 2001, 2001, false, 1),
    (2005, 'B2-VS-2005', 'DCN2005', 'M2005', 410.0000, '2026-10-05', 2, 2, 8, 1, 1, 2001, 2001, false, 1),
    (2006, 'B2-VS-2006', 'DCN2006', 'M2006', 95.0000, '2026-10-06', NULL, NULL, 8, 1, 1, NULL, 2001, false, 1),
    (2007, 'B2-VS-2007', 'DCN2007', 'M2007', 60.0000, '2026-10-07', NULL, NULL, 8, 1, 1, NULL, 2001, false, 1),
    (2008, 'B2-VS-2008', 'DCN2008', 'M2008', 150.0000, '2026-10-08', 2, 2, 8, 5, 1, 2001, 2001, false, 1),
    (2009, 'B2-VS-2009', 'DCN2009', 'M2009', 210.0000, '2026-10-09', 2, 2, 8, 1, 1, 2001, 2001, false, 1),
    (2010, 'B2-VS-2010', 'DCN2010', 'M2010', 230.0000, '2026-10-10', 2, 2, 8, 1, 1, 2001, 2001, false, 1);
UPDATE smart.sam_Audit_Open SET LockedByNo = 1 WHERE UniqueClaimNo = 2005;
UPDATE smart.sam_Audit_Open SET ClientNo = 2001 WHERE UniqueClaimNo BETWEEN 2001 AND 2010;
-- Post-pay (sample type 3) claims of the auditor and supervisor work lists (UN1001, UN1002).
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, VendorSampleID, ClaimID, PaidAmount, AuditStageNo, PreviousAuditStageNo, SampleTypeNo,
    PlatformNo, SampleNo, TeamTypeNo, AuditorNo, ReportMonth, Status) VALUES
    (2011, 'B2-PP-2011', 'DCN2011', 500.00, 2, 2, 3, 1, 2002, 1, NULL, '2026-11-01', 1),
    (2012, 'B2-PP-2012', 'DCN2012', 610.00, 3, 2, 3, 1, 2002, 1, 1, '2026-11-01', 1),
    (2013, 'B2-PP-2013', 'DCN2013', 720.00, 8, 3, 3, 1, 2002, 1, 1, '2026-11-01', 1),
    (2014, 'B2-PP-2014', 'DCN2014', 830.00, 3, 2, 3, 1, 2002, 1, 1, '2026-11-01', 1),
    (2015, 'B2-PP-2015', 'DCN2015', 940.00, 7, 4, 3, 1, 2002, 1, 1, '2026-11-01', 1),
    (2016, 'B2-PP-2016', 'DCN2016', 450.00, 2, 2, 3, 1, 2002, 1, 1, '2026-11-01', 1);
-- The post-pay audit team, whose auditor takes the claims that UN1000T transfers.
INSERT INTO smart.sam_Master_OMDTeam (OMDTeamNo, TeamName, SampleTypeNo) VALUES (2001, 'Post-pay Audit Team', 3);
INSERT INTO smart.sam_Master_UserList (UserNo, NTID, EmployeeID, FirstName, LastName, Email, JobTypeNo, OMDTeamNo) VALUES
    (2001, 'b2aud1', '102001', 'Paula', 'Postpay', 'b2aud1@localhost', 2, 2001);
-- The experts' technical notes on them (tblComments: no screen writes it), shown by UN1000_Comments.
INSERT INTO smart.tblComments (UniqueClaimNo, Comment, Editor, STATUS, NotesType, EditDate) VALUES
    (2011, 'Post-pay: price the claim at the contract rate of the date of service.', 'Sara Smeby', 'Approved', 'Technical', localtimestamp),
    (2012, 'The modifier 25 visit is paid apart from the procedure.', 'Sara Smeby', 'Approved', 'Technical', localtimestamp),
    (2013, 'The corrected claim replaces the first one; audit the corrected amounts.', 'Sara Smeby', 'Approved', 'Technical', localtimestamp),
    (2014, 'Units above the daily limit need an authorization on file.', 'Sara Smeby', 'Approved', 'Technical', localtimestamp),
    (2015, 'The appeal panel reads the provider contract of October 2026.', 'Sara Smeby', 'Approved', 'Technical', localtimestamp);

INSERT INTO smart.sam_Master_ErrorCode_UNe (ErrorCodeNo, CategoryNo, ErrorTypeNo, ErrorCode, ErrorDescription) VALUES
    (2001, 1, 1, 'P100', 'Paid at the wrong rate'),
    (2002, 1, 1, 'P200', 'Duplicate payment'),
    (2003, 2, 2, 'R100', 'Wrong provider record'),
    (2004, 2, 2, 'R200', 'Missing authorization');

INSERT INTO smart.sam_Audit_Error_UNe (UniqueErrorNo, UniqueClaimNo, AuditorNo, isSubmit, CAStatus, Inquiry, OverPaidAmount,
    UnderPaidAmount, cOverPaidAmount, cUnderPaidAmount, fOverPaidAmount, fUnderPaidAmount, OPRequired, OPRequest, ImpactRptRequired,
    Comments, CategoryNo, ErrorTypeNo, ErrorCodeNo, GARLARIAComments, SolrarioComments, CACComments, Determination,
    DeterminationComments, ErrorDispNo, Vantive, AccentReasonCode, PharmacyPayout) VALUES
    (2001, 2001, 1, false, 8, true, 125.5000, 0, 100.0000, 0, NULL, NULL, true, false, NULL,
     'Rate table B2 applied', 1, 1, 2001, 'Rate checked', 'Vendor agrees', NULL, NULL, NULL, NULL, 'V2001', 'AR1', NULL),
    (2002, 2002, 1, true, 12, false, 40.0000, 0, 40.0000, 0, 40.0000, 0, true, true, true,
     'Determination claim error', NULL, NULL, NULL, NULL, 'Solrario reply', 'CAC reviewed', 'Upheld', 'Upheld at review',
     1, 'V2002', 'AR2', NULL),
    (2003, 2008, 1, false, 8, true, 15.0000, 0, 15.0000, 0, NULL, NULL, false, false, NULL,
     'Pharmacy rate error', 1, 1, 2002, 'Rx checked', 'Vendor reply', NULL, NULL, NULL, NULL, 'V2003', 'AR3', 12.5000),
    (2007, 2001, 2, false, 8, false, 5.0000, 0, 5.0000, 0, NULL, NULL, NULL, NULL, NULL,
     'Held by the auditor x00001', 2, 2, 2003, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
UPDATE smart.sam_Audit_Error_UNe SET InReviewBy = 2 WHERE UniqueErrorNo = 2007;

-- Submitted errors of client 2001 for the CA/CAM screen: 2004 in recon, 2005 rebutted, 2006 disagreed.
INSERT INTO smart.sam_Audit_Error_UNe (UniqueErrorNo, UniqueClaimNo, AuditorNo, isSubmit, CAStatus, Inquiry, OverPaidAmount,
    UnderPaidAmount, cOverPaidAmount, cUnderPaidAmount, Comments, ErrorCodeNo, ErrorDispNo, Vantive) VALUES
    (2004, 2003, 1, true, 1, false, 20.0000, 0, 20.0000, 0, 'Recon error', 2001, 1, 'V2004'),
    (2005, 2004, 1, true, 10, false, 0, 8.0000, 0, 8.0000, 'Rebutted error', 2003, 2, 'V2005'),
    (2006, 2009, 1, true, 14, false, 30.0000, 0, 30.0000, 0, 'Disagreed error', 2002, 4, 'V2006');
INSERT INTO smart.sam_Audit_CA_Header (CAHeaderNo, ClientNo, AuditTypeNo, SampleGroupNo, Active, ReportReceived, VFinancial,
    VProcessing, VPayment, ScorecardNo, OAIncludedNo, OAComments) VALUES
    (2001, 2001, 1, 1, true, '2026-11-15', 98.50, 97.00, 99.10, 1, 0, NULL),
    (2002, 2001, 2, 1, true, NULL, 95.00, 94.00, 96.00, 2, 1, 'Limited audit assessment');

INSERT INTO smart.sam_Audit_BOV (UniqueBOVNo, UniqueClaimNo, BOTeamNo, BOStageNo, RequestedByNo, DateRequested, RequestComments) VALUES
    (2001, 2001, 1, 1, 1, '2026-11-02 09:00', 'Please confirm the adjustment of DCN2001'),
    (2002, 2005, 2, 1, 1, '2026-11-03 09:00', 'Provider record check for DCN2005'),
    (2003, 2003, 1, 2, 1, '2026-11-01 09:00', 'Already answered request');

INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (200, 0, 'UN Claim Screens', 200, ''),
    (201, 200, 'Back Office Validation', 1, 'UN1104.aspx'),
    (202, 200, 'Out of Sample Data Entry', 2, 'UN1100S.aspx?Mode=I'),
    (203, 200, 'Reopen Claim B2-VS-2003', 3, 'UN1101_Reopen.aspx?UCN=2003'),
    (204, 200, 'Claims by Sample', 4, 'UN1102.aspx'),
    (205, 200, 'CA / CAM', 5, 'UN1103.aspx'),
    (206, 200, 'Claim Audit (Auditor)', 6, 'UN1001.aspx?JTN=1'),
    (207, 200, 'Claim Review (Supervisor)', 7, 'UN1002.aspx?JTN=3');
