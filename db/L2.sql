-- Area L, the p14 audit screens: p14_Auditor with its error screen (p14_Audit_ErrorScreen.aspx),
-- p14_Trainee and p14_RebuttalReviewer. Their claims are in the shared sam_Audit_Open (sample type 9,
-- as the p14 reports read them) and their errors in sam_Audit_Error. AuditStageNo: 1 new in a sample,
-- 2 in the auditor's review, 3 in the trainee's review, 8 in rebuttal review, 11 released.

INSERT INTO smart.sam_System_CodeList (LookupNo, LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder) VALUES
    (61101, 'p14_ErrorType', '1', 'Payment', 'Payment', 1), (61102, 'p14_ErrorType', '2', 'Processing', 'Processing', 2),
    (61103, 'p14_ErrorFlag', '1', 'Primary', 'Primary', 1), (61104, 'p14_ErrorFlag', '2', 'Secondary', 'Secondary', 2),
    (61105, 'p14_ErrorLevel', '1', 'Claim', 'Claim', 1), (61106, 'p14_ErrorLevel', '2', 'Line', 'Line', 2),
    (61107, 'p14_ClaimErrorType', '1', 'No error', 'No error', 1), (61108, 'p14_ClaimErrorType', '2', 'Error', 'Error', 2),
    (61109, 'p14_ClaimErrorType', '3', 'Not audited', 'Not audited', 3),
    (61110, 'p14_DisbursementType', '1', 'Check', 'Check', 1), (61111, 'p14_DisbursementType', '2', 'EFT', 'EFT', 2),
    (61112, 'p14_OnHoldReason', '1', 'Awaiting information', 'Awaiting information', 1), (61113, 'p14_OnHoldReason', '2', 'System down', 'System down', 2),
    (61114, 'p14_NotAuditedReason', '1', 'Claim adjusted', 'Claim adjusted', 1), (61115, 'p14_NotAuditedReason', '8', 'Other', 'Other', 2),
    (61116, 'p14_EndSessionReason', '1', 'End of shift', 'End of shift', 1), (61117, 'p14_EndSessionReason', '2', 'Wrong sample', 'Wrong sample', 2),
    (61118, 'p14_Driver', 'People', 'People', 'People', 1), (61119, 'p14_Driver', 'Process', 'Process', 'Process', 2),
    (61120, 'p14_RootCause', 'Keying', 'Keying', 'Keying', 1), (61121, 'p14_RootCause', 'Training', 'Training', 'Training', 2),
    (61122, 'p14_RootCause', 'Policy', 'Policy', 'Policy', 3),
    (61123, 'p14_Indicator', '1', 'Yes', 'Yes', 1), (61124, 'p14_Indicator', '0', 'No', 'No', 2)
ON CONFLICT DO NOTHING;

-- The p14 samples are the shared samples of sample type 9 (New Hire / OJT), which the p14 reports read.
CREATE TABLE IF NOT EXISTS smart.sam_Master_Sample (SampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleTitle varchar(200);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleName varchar(100);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
INSERT INTO smart.sam_Master_Sample (SampleNo, SampleTitle, SampleName, SampleTypeNo, Status) VALUES
    (61101, 'P14 Review Sample', 'P14 Review Sample', 9, 1), (61102, 'P14 New Claims Sample', 'P14 New Claims Sample', 9, 1),
    (61103, 'P14 Empty Sample', 'P14 Empty Sample', 9, 1), (61104, 'P14 Logged Claims Sample', 'P14 Logged Claims Sample', 9, 1),
    (61105, 'P14 Inventory Sample', 'P14 Inventory Sample', 9, 1)
ON CONFLICT DO NOTHING;

-- The p14 SOPs, each of a business organisation (code list p14_BusinessOrg).
CREATE TABLE IF NOT EXISTS smart.p14_SOP (SOPNo int PRIMARY KEY);
ALTER TABLE smart.p14_SOP ADD COLUMN IF NOT EXISTS SOPName varchar(200);
ALTER TABLE smart.p14_SOP ADD COLUMN IF NOT EXISTS BusinessOrgNo int;
INSERT INTO smart.p14_SOP (SOPNo, SOPName, BusinessOrgNo) VALUES (61101, 'P14 Pricing SOP', 1), (61102, 'P14 Eligibility SOP', 2) ON CONFLICT DO NOTHING;

-- The p14 claims are in the shared sam_Audit_Open (SampleTypeNo 9, as their samples), with the
-- columns the p14 screens add; the released date is the claim's AuditDate.
CREATE TABLE IF NOT EXISTS smart.sam_Audit_Open (UniqueClaimNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS TraineeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS UniqueEntryNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PaidAmount numeric(19,2);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SHPaidAmount numeric(19,2);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AllowedAmount numeric(19,2);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimErrorTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS DisbursementTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHold boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHoldReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS OnHoldComments text;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS NotAuditedReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS NotAuditedComments varchar(1000);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS EndSessionReasonNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditDate timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
-- A claim the trainee logs (Log New Claim): held (stage 0) until submitted into its sample (stage 1).
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS LastDigitSSN varchar(4);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ABCIndicatorNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SMEIndicatorNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Comments varchar(1000);

-- Their errors are in the shared sam_Audit_Error.
CREATE TABLE IF NOT EXISTS smart.sam_Audit_Error (UniqueErrorNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS NHErrorTypeNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ErrorFlagNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ErrorLevelNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS SOPNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS SOPStep varchar(200);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS Driver varchar(100);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS RootCause1 varchar(100);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS RootCause2 varchar(100);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS RootCause3 varchar(100);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ErrorStatus varchar(2) DEFAULT 'N';
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS EnteredBy int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
-- The answer of the trainee (JTN 18) or of the rebuttal reviewer (JTN 5): A accepted, D declined.
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS Response varchar(500);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS RemovalReasonNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ResponseComments varchar(4000);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS ResponseBy int;

-- Seed: the auditor's review list (61101-61107), new claims of a sample (61110-61111), a released
-- claim (61108), the trainee's claims (61121-61123), the rebuttal reviewer's (61131-61132) and a claim
-- that the inventory test submits (61141, in its own sample).
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, SampleNo, SampleTypeNo, AuditStageNo, AuditorNo, TraineeNo, PaidAmount, SHPaidAmount, AllowedAmount,
    ClaimErrorTypeNo, DisbursementTypeNo, AuditDate, DateEntered) VALUES
    (61101, 'P14-61101', 61101, 9, 2, 1, 1, 120.00, 100.00, 100.00, 2, 1, NULL, '2026-12-01'),
    (61102, 'P14-61102', 61101, 9, 2, 1, 1, 80.00, NULL, 80.00, 2, 1, NULL, '2026-12-01'),
    (61103, 'P14-61103', 61101, 9, 2, 1, 1, 45.00, NULL, NULL, 1, NULL, NULL, '2026-12-01'),
    (61104, 'P14-61104', 61101, 9, 2, 1, 1, 60.00, NULL, NULL, 1, NULL, NULL, '2026-12-01'),
    (61105, 'P14-61105', 61101, 9, 2, 1, 1, 75.00, NULL, NULL, 1, NULL, NULL, '2026-12-01'),
    (61106, 'P14-61106', 61101, 9, 2, 1, 1, 90.00, NULL, NULL, 1, NULL, NULL, '2026-12-01'),
    (61107, 'P14-61107', 61101, 9, 2, 1, 1, 95.00, NULL, NULL, 1, NULL, NULL, '2026-12-01'),
    (61108, 'P14-61108', 61101, 9, 11, 1, 1, 55.00, NULL, 55.00, 1, 2, '2026-12-01', '2026-12-01'),
    (61110, 'P14-61110', 61102, 9, 1, NULL, 1, 30.00, NULL, NULL, 1, NULL, NULL, '2026-12-01'),
    (61111, 'P14-61111', 61102, 9, 1, NULL, 1, 35.00, NULL, NULL, 1, NULL, NULL, '2026-12-01'),
    (61121, 'P14-61121', 61101, 9, 3, 1, 1, 150.00, 130.00, 130.00, 2, 1, NULL, '2026-12-01'),
    (61122, 'P14-61122', 61101, 9, 3, 1, 1, 65.00, NULL, 65.00, 2, 1, NULL, '2026-12-01'),
    (61123, 'P14-61123', 61101, 9, 11, 1, 1, 70.00, NULL, 70.00, 1, 1, '2026-12-02', '2026-12-01'),
    (61131, 'P14-61131', 61101, 9, 8, 1, 1, 210.00, 200.00, 200.00, 2, 1, NULL, '2026-12-01'),
    (61132, 'P14-61132', 61101, 9, 8, 1, 1, 85.00, NULL, 85.00, 2, 2, NULL, '2026-12-01'),
    (61141, 'P14-61141', 61105, 9, 2, 1, 1, 50.00, NULL, 50.00, 2, 1, NULL, '2026-12-01')
ON CONFLICT DO NOTHING;
-- The month they were sampled for, which the claim reports (CR3) read.
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ReportMonth date;
UPDATE smart.sam_Audit_Open SET ReportMonth = '2026-12-01' WHERE UniqueClaimNo BETWEEN 61101 AND 61141;

INSERT INTO smart.sam_Audit_Error (UniqueErrorNo, UniqueClaimNo, NHErrorTypeNo, ErrorFlagNo, ErrorLevelNo, SOPNo, SOPStep, Driver, RootCause1, RootCause2,
    Comments, AuditStageNo, Response, ResponseComments) VALUES
    (61101, 61101, 1, 1, 1, 61101, 'Step 3', 'People', 'Keying', 'Training', 'Overpaid the line by 20.00', 2, NULL, NULL),
    (61102, 61102, 2, 2, 2, 61102, 'Step 5', 'Process', 'Policy', '', 'Secondary only: wrong remark code', 2, NULL, NULL),
    (61107, 61107, 2, 1, 1, 61102, 'Step 1', 'Process', 'Training', '', 'Error the auditor changes', 2, NULL, NULL),
    (61108, 61108, 2, 1, 1, 61101, 'Step 2', 'People', 'Keying', '', 'Released claim error', 2, 'A', 'Agreed'),
    (61121, 61121, 1, 1, 1, 61101, 'Step 4', 'People', 'Keying', '', 'Paid 20.00 over the allowed amount', 2, NULL, NULL),
    (61122, 61122, 2, 1, 2, 61102, 'Step 6', 'Process', 'Training', '', 'Remark code missing', 2, 'A', 'Agree with the auditor'),
    (61131, 61131, 1, 1, 1, 61101, 'Step 7', 'People', 'Policy', '', 'Paid 10.00 over the contract', 2, 'D', 'The contract allows it'),
    (61132, 61132, 2, 1, 1, 61102, 'Step 8', 'Process', 'Keying', '', 'Wrong provider keyed', 2, 'D', 'Provider was right'),
    (61141, 61141, 2, 1, 1, 61102, 'Step 2', 'Process', 'Keying', '', 'Remark code keyed wrong', 2, NULL, NULL)
ON CONFLICT DO NOTHING;

-- The samples an auditor takes new claims from.
CREATE OR REPLACE FUNCTION smart.p14_Audit_SampleTitle()
RETURNS TABLE ("SampleNo" int, "SampleTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo, s.SampleTitle::varchar FROM smart.sam_Master_Sample s WHERE s.SampleTypeNo = 9 AND s.Status = 1 ORDER BY s.SampleNo
$$;

-- The work lists: the auditor's (Role Auditor) and the trainee's (Role Trainee) claims, or every
-- claim (Role Rebuttal), at one stage; stage 3 also lists the claims sent back to the trainee (9).
CREATE OR REPLACE FUNCTION smart.p14_Audit_Inventory(Role varchar, AuditStageNo int, UserNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "UniqueEntryNo" int, "AuditStageNo" int, "ShowChecklist" varchar, "ClaimID" varchar, "SampleTitle" varchar,
               "Auditor" varchar, "Trainee" varchar, "PaidAmount" numeric, "ErrorCount" bigint, "OnHold" varchar, "ReleasedDate" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT o.UniqueClaimNo, coalesce(o.UniqueEntryNo, 0), o.AuditStageNo, (CASE WHEN o.UniqueEntryNo IS NOT NULL THEN 'True' ELSE 'False' END)::varchar, o.ClaimID, s.SampleTitle,
           trim(coalesce(a.FirstName, '') || ' ' || coalesce(a.LastName, ''))::varchar, trim(coalesce(t.FirstName, '') || ' ' || coalesce(t.LastName, ''))::varchar,
           o.PaidAmount, (SELECT count(*) FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = o.UniqueClaimNo),
           (CASE WHEN o.OnHold THEN 'On hold' ELSE '' END)::varchar, o.AuditDate
      FROM smart.sam_Audit_Open o LEFT JOIN smart.sam_Master_Sample s ON s.SampleNo = o.SampleNo
      LEFT JOIN smart.sam_Master_UserList a ON a.UserNo = o.AuditorNo LEFT JOIN smart.sam_Master_UserList t ON t.UserNo = o.TraineeNo
     WHERE o.SampleTypeNo = 9 AND (o.AuditStageNo = $2 OR ($2 = 3 AND o.AuditStageNo = 9))
       AND CASE $1 WHEN 'Auditor' THEN o.AuditorNo = $3 WHEN 'Trainee' THEN o.TraineeNo = $3 ELSE true END
     ORDER BY o.UniqueClaimNo
$$;

-- One procedure for the claim transactions: A1 a claim's header (A0 by its entry), NC hands the
-- next new claim of a sample to the auditor (first column: its number, none when the sample has
-- none left), CC ends the session (the claim goes back to new), S1 the trainee's held entries and
-- a blank row to log a new claim in.
CREATE OR REPLACE FUNCTION smart.p14_Audit_Open_Transaction(Transaction varchar, UniqueClaimNo int DEFAULT NULL, UniqueEntryNo int DEFAULT NULL,
    UserNo int DEFAULT NULL, SampleNo int DEFAULT NULL, CancelReasonNo int DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "SampleTitle" varchar, "Auditor" varchar, "Trainee" varchar, "PaidAmount" numeric, "AuditStage" varchar,
               "LastDigitSSN" varchar, "Comments" varchar)
LANGUAGE plpgsql AS $f$
#variable_conflict use_variable
DECLARE n int;
BEGIN
    IF Transaction = 'NC' THEN
        SELECT o.UniqueClaimNo INTO n FROM smart.sam_Audit_Open o
         WHERE o.AuditStageNo = 1 AND o.AuditorNo IS NULL AND o.SampleNo = p14_Audit_Open_Transaction.SampleNo AND o.SampleTypeNo = 9 AND coalesce(o.Status, 1) = 1
         ORDER BY o.UniqueClaimNo LIMIT 1;
        IF n IS NOT NULL THEN
            UPDATE smart.sam_Audit_Open o SET AuditStageNo = 2, AuditorNo = p14_Audit_Open_Transaction.UserNo WHERE o.UniqueClaimNo = n;
            RETURN QUERY SELECT n, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::numeric, NULL::varchar, NULL::varchar, NULL::varchar;
        END IF;
    ELSIF Transaction = 'CC' THEN
        UPDATE smart.sam_Audit_Open o SET AuditStageNo = 1, AuditorNo = NULL, OnHold = false, EndSessionReasonNo = p14_Audit_Open_Transaction.CancelReasonNo
         WHERE o.UniqueClaimNo = p14_Audit_Open_Transaction.UniqueClaimNo AND o.SampleTypeNo = 9;
    ELSIF Transaction IN ('A1', 'A0') THEN
        RETURN QUERY SELECT o.UniqueClaimNo, o.ClaimID, s.SampleTitle,
               trim(coalesce(a.FirstName, '') || ' ' || coalesce(a.LastName, ''))::varchar, trim(coalesce(t.FirstName, '') || ' ' || coalesce(t.LastName, ''))::varchar,
               o.PaidAmount,
               (CASE o.AuditStageNo WHEN 1 THEN 'New' WHEN 2 THEN 'Auditor review' WHEN 3 THEN 'Trainee review' WHEN 8 THEN 'Rebuttal review'
                     WHEN 11 THEN 'Released' ELSE 'Open' END)::varchar, o.LastDigitSSN, o.Comments
          FROM smart.sam_Audit_Open o LEFT JOIN smart.sam_Master_Sample s ON s.SampleNo = o.SampleNo
          LEFT JOIN smart.sam_Master_UserList a ON a.UserNo = o.AuditorNo LEFT JOIN smart.sam_Master_UserList t ON t.UserNo = o.TraineeNo
         WHERE (Transaction = 'A1' AND o.UniqueClaimNo = p14_Audit_Open_Transaction.UniqueClaimNo)
            OR (Transaction = 'A0' AND o.UniqueEntryNo = p14_Audit_Open_Transaction.UniqueEntryNo);
    ELSIF Transaction = 'S1' THEN
        RETURN QUERY SELECT x.UniqueClaimNo, x.ClaimID, NULL::varchar, NULL::varchar, NULL::varchar, x.PaidAmount, NULL::varchar, x.LastDigitSSN, x.Comments
          FROM (SELECT o.UniqueClaimNo, o.ClaimID, o.PaidAmount, o.LastDigitSSN, o.Comments FROM smart.sam_Audit_Open o
                 WHERE o.AuditStageNo = 0 AND o.TraineeNo = p14_Audit_Open_Transaction.UserNo AND o.SampleTypeNo = 9
                UNION ALL SELECT NULL, NULL, NULL, NULL, NULL) x ORDER BY x.UniqueClaimNo NULLS LAST;
    END IF;
END $f$;

-- The claim's audit result (dv_ClaimType) and its submission (sql_Submit's update): A3 holds the
-- claim, A5 submits it (not audited, type 3: released with its reason; from the auditor's review:
-- to the trainee when errors are charged, else released; from rebuttal review: released), TS is
-- the trainee's submission (to rebuttal review when an error is declined, else released).
CREATE OR REPLACE FUNCTION smart.p14_Audit_ClaimType_Select(UniqueClaimNo int)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimErrorTypeNo" varchar, "ClaimErrorType" varchar, "PaidAmount" numeric, "SHPaidAmount" numeric,
               "AllowedAmount" numeric, "DisbursementTypeNo" varchar, "DisbursementType" varchar, "OnHold" varchar, "NotAuditedComments" varchar)
LANGUAGE sql STABLE AS $$
    SELECT o.UniqueClaimNo, coalesce(o.ClaimErrorTypeNo, 1)::varchar, t.LookupTitle, o.PaidAmount, o.SHPaidAmount, o.AllowedAmount,
           coalesce(o.DisbursementTypeNo, -1)::varchar, d.LookupTitle,
           (CASE WHEN o.OnHold THEN 'On hold: ' || coalesce(h.LookupTitle, '') || ' ' || coalesce(o.OnHoldComments, '') ELSE '' END)::varchar,
           o.NotAuditedComments
      FROM smart.sam_Audit_Open o
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'p14_ClaimErrorType' AND t.LookupCode = o.ClaimErrorTypeNo::varchar
      LEFT JOIN smart.sam_System_CodeList d ON d.LookUpCategory = 'p14_DisbursementType' AND d.LookupCode = o.DisbursementTypeNo::varchar
      LEFT JOIN smart.sam_System_CodeList h ON h.LookUpCategory = 'p14_OnHoldReason' AND h.LookupCode = o.OnHoldReasonNo::varchar
     WHERE o.UniqueClaimNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.p14_Audit_Submit(UniqueClaimNo int, Transaction varchar DEFAULT NULL, ClaimErrorTypeNo int DEFAULT NULL,
    SHPaidAmount varchar DEFAULT NULL, AllowedAmount varchar DEFAULT NULL, DisbursementTypeNo int DEFAULT NULL,
    NotAuditedReasonNo int DEFAULT NULL, NotAuditedComments varchar DEFAULT NULL, OnHoldReasonNo int DEFAULT NULL, OnHoldComments varchar DEFAULT NULL,
    UserNo int DEFAULT NULL, OUT ReturnMessage varchar)
LANGUAGE plpgsql AS $f$
#variable_conflict use_variable
DECLARE stage int; nextStage int;
BEGIN
    ReturnMessage := '';
    SELECT o.AuditStageNo INTO stage FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = p14_Audit_Submit.UniqueClaimNo AND o.SampleTypeNo = 9;
    IF NOT FOUND THEN
        RETURN;
    END IF;
    IF Transaction IN ('A3', 'A5') AND ClaimErrorTypeNo IS NOT NULL THEN
        UPDATE smart.sam_Audit_Open o SET ClaimErrorTypeNo = p14_Audit_Submit.ClaimErrorTypeNo,
               SHPaidAmount = nullif(regexp_replace(coalesce(p14_Audit_Submit.SHPaidAmount, ''), '[^0-9.-]', '', 'g'), '')::numeric,
               AllowedAmount = coalesce(nullif(regexp_replace(coalesce(p14_Audit_Submit.AllowedAmount, ''), '[^0-9.-]', '', 'g'), '')::numeric, o.AllowedAmount),
               DisbursementTypeNo = coalesce(nullif(p14_Audit_Submit.DisbursementTypeNo, -1), o.DisbursementTypeNo)
         WHERE o.UniqueClaimNo = p14_Audit_Submit.UniqueClaimNo;
    END IF;
    IF Transaction = 'A3' THEN
        UPDATE smart.sam_Audit_Open o SET OnHold = true, OnHoldReasonNo = p14_Audit_Submit.OnHoldReasonNo, OnHoldComments = p14_Audit_Submit.OnHoldComments
         WHERE o.UniqueClaimNo = p14_Audit_Submit.UniqueClaimNo;
        ReturnMessage := 'The claim is on hold.';
        RETURN;
    END IF;
    IF Transaction = 'A5' AND ClaimErrorTypeNo = 3 THEN
        nextStage := 11;
        UPDATE smart.sam_Audit_Open o SET NotAuditedReasonNo = p14_Audit_Submit.NotAuditedReasonNo, NotAuditedComments = p14_Audit_Submit.NotAuditedComments
         WHERE o.UniqueClaimNo = p14_Audit_Submit.UniqueClaimNo;
    ELSIF Transaction = 'A5' AND stage = 2 THEN
        nextStage := CASE WHEN EXISTS (SELECT 1 FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = p14_Audit_Submit.UniqueClaimNo) THEN 3 ELSE 11 END;
    ELSIF Transaction = 'A5' THEN
        nextStage := 11;
    ELSIF Transaction = 'TS' THEN
        nextStage := CASE WHEN EXISTS (SELECT 1 FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = p14_Audit_Submit.UniqueClaimNo AND e.Response = 'D') THEN 8 ELSE 11 END;
    ELSE
        RETURN;
    END IF;
    UPDATE smart.sam_Audit_Open o SET AuditStageNo = nextStage, OnHold = false,
           AuditDate = CASE WHEN nextStage = 11 THEN localtimestamp ELSE o.AuditDate END
     WHERE o.UniqueClaimNo = p14_Audit_Submit.UniqueClaimNo;
    ReturnMessage := CASE nextStage WHEN 3 THEN 'The claim is sent to the trainee for review.' WHEN 8 THEN 'The claim is sent to rebuttal review.'
                     ELSE 'The claim is released.' END;
END $f$;

-- A claim's errors (gv_ErrorList; the delete is sent every data key of the grid), their root causes
-- and the comments made on the claim.
CREATE OR REPLACE FUNCTION smart.p14_Audit_ErrorList(UniqueClaimNo int)
RETURNS TABLE ("UniqueErrorNo" int, "UniqueClaimNo" int, "ErrorStatus" varchar, "NHErrorTypeNo" int, "ErrorFlagNo" int, "Response" varchar,
               "ErrorType" varchar, "ErrorFlag" varchar, "ErrorLevel" varchar, "SOPName" varchar, "SOPStep" varchar, "Comments" varchar,
               "ResponseName" varchar, "ResponseComments" varchar)
LANGUAGE sql STABLE AS $$
    SELECT e.UniqueErrorNo, e.UniqueClaimNo, coalesce(e.ErrorStatus, 'N')::varchar, e.NHErrorTypeNo, e.ErrorFlagNo, coalesce(e.Response, '')::varchar,
           t.LookupTitle, f.LookupTitle, l.LookupTitle, s.SOPName, e.SOPStep, e.Comments,
           (CASE e.Response WHEN 'A' THEN 'Accepted' WHEN 'D' THEN 'Declined' ELSE '' END)::varchar, e.ResponseComments
      FROM smart.sam_Audit_Error e LEFT JOIN smart.p14_SOP s ON s.SOPNo = e.SOPNo
      LEFT JOIN smart.sam_System_CodeList t ON t.LookUpCategory = 'p14_ErrorType' AND t.LookupCode = e.NHErrorTypeNo::varchar
      LEFT JOIN smart.sam_System_CodeList f ON f.LookUpCategory = 'p14_ErrorFlag' AND f.LookupCode = e.ErrorFlagNo::varchar
      LEFT JOIN smart.sam_System_CodeList l ON l.LookUpCategory = 'p14_ErrorLevel' AND l.LookupCode = e.ErrorLevelNo::varchar
     WHERE e.UniqueClaimNo = $1 ORDER BY e.UniqueErrorNo
$$;

CREATE OR REPLACE FUNCTION smart.p14_Audit_ErrorDelete(UniqueErrorNo int, UniqueClaimNo int DEFAULT NULL, ErrorStatus varchar DEFAULT NULL,
    NHErrorTypeNo int DEFAULT NULL, ErrorFlagNo int DEFAULT NULL, Response varchar DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM smart.sam_Audit_Error e WHERE e.UniqueErrorNo = $1 AND e.UniqueClaimNo IN (SELECT o.UniqueClaimNo FROM smart.sam_Audit_Open o WHERE o.SampleTypeNo = 9)
$$;

CREATE OR REPLACE FUNCTION smart.p14_Audit_RootCauseList(UniqueClaimNo int)
RETURNS TABLE ("UniqueErrorNo" int, "SOPName" varchar, "Driver" varchar, "RootCause1" varchar, "RootCause2" varchar, "RootCause3" varchar)
LANGUAGE sql STABLE AS $$
    SELECT e.UniqueErrorNo, s.SOPName, e.Driver, e.RootCause1, e.RootCause2, e.RootCause3
      FROM smart.sam_Audit_Error e LEFT JOIN smart.p14_SOP s ON s.SOPNo = e.SOPNo WHERE e.UniqueClaimNo = $1 ORDER BY e.UniqueErrorNo
$$;

CREATE OR REPLACE FUNCTION smart.p14_Audit_CommentList(UniqueClaimNo int)
RETURNS TABLE ("CommentBy" varchar, "Comments" varchar) LANGUAGE sql STABLE AS $$
    SELECT x.b::varchar, x.c::varchar FROM (
        SELECT 1 k, e.UniqueErrorNo n, 'Auditor' b, e.Comments c FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = $1 AND coalesce(e.Comments, '') <> ''
        UNION ALL SELECT 2, e.UniqueErrorNo, 'Response', e.ResponseComments FROM smart.sam_Audit_Error e WHERE e.UniqueClaimNo = $1 AND coalesce(e.ResponseComments, '') <> ''
        UNION ALL SELECT 3, 0, 'On hold', o.OnHoldComments FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $1 AND coalesce(o.OnHoldComments, '') <> ''
        UNION ALL SELECT 4, 0, 'Not audited', o.NotAuditedComments FROM smart.sam_Audit_Open o WHERE o.UniqueClaimNo = $1 AND coalesce(o.NotAuditedComments, '') <> ''
    ) x ORDER BY x.n, x.k
$$;

-- The error screen (p14_Audit_ErrorScreen.aspx?Mode=I|U&UC=claim&UE=error&AS=stage): one error,
-- its insert and update, the SOP search and the driver and root cause lists.
CREATE OR REPLACE FUNCTION smart.p14_Audit_Error_Select(UniqueErrorNo int)
RETURNS TABLE ("NHErrorTypeNo" int, "ErrorFlagNo" int, "ErrorLevelNo" int, "Comments" varchar, "SOPNo" int, "SOPStep" varchar, "SOPName" varchar,
               "Driver" varchar, "RootCause1" varchar, "RootCause2" varchar, "RootCause3" varchar)
LANGUAGE sql STABLE AS $$
    SELECT e.NHErrorTypeNo, e.ErrorFlagNo, e.ErrorLevelNo, e.Comments, e.SOPNo, e.SOPStep, s.SOPName, coalesce(e.Driver, '-1'),
           coalesce(e.RootCause1, '-1'), coalesce(e.RootCause2, ''), coalesce(e.RootCause3, '')
      FROM smart.sam_Audit_Error e LEFT JOIN smart.p14_SOP s ON s.SOPNo = e.SOPNo WHERE e.UniqueErrorNo = $1
$$;

CREATE OR REPLACE FUNCTION smart.p14_Audit_Error_Insert(UniqueClaimNo int, NHErrorTypeNo int DEFAULT NULL, ErrorFlagNo int DEFAULT NULL,
    ErrorLevelNo int DEFAULT NULL, SOPNo int DEFAULT NULL, SOPStep varchar DEFAULT NULL, Driver varchar DEFAULT NULL, RootCause1 varchar DEFAULT NULL,
    RootCause2 varchar DEFAULT NULL, RootCause3 varchar DEFAULT NULL, Comments varchar DEFAULT NULL, UserNo int DEFAULT NULL, AuditStageNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Audit_Error (UniqueClaimNo, NHErrorTypeNo, ErrorFlagNo, ErrorLevelNo, SOPNo, SOPStep, Driver, RootCause1, RootCause2, RootCause3,
        Comments, EnteredBy, AuditStageNo)
    VALUES ($1, $2, $3, $4, nullif($5, 0), $6, $7, $8, $9, $10, $11, $12, $13)
$$;

CREATE OR REPLACE FUNCTION smart.p14_Audit_Error_Update(UniqueErrorNo int, NHErrorTypeNo int DEFAULT NULL, ErrorFlagNo int DEFAULT NULL,
    ErrorLevelNo int DEFAULT NULL, SOPNo int DEFAULT NULL, SOPStep varchar DEFAULT NULL, Driver varchar DEFAULT NULL, RootCause1 varchar DEFAULT NULL,
    RootCause2 varchar DEFAULT NULL, RootCause3 varchar DEFAULT NULL, Comments varchar DEFAULT NULL, UserNo int DEFAULT NULL, UniqueClaimNo int DEFAULT NULL,
    AuditStageNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Audit_Error e SET NHErrorTypeNo = $2, ErrorFlagNo = $3, ErrorLevelNo = $4, SOPNo = coalesce(nullif($5, 0), e.SOPNo), SOPStep = $6,
           Driver = $7, RootCause1 = $8, RootCause2 = $9, RootCause3 = $10, Comments = $11, EnteredBy = $12
     WHERE e.UniqueErrorNo = $1 AND e.UniqueClaimNo IN (SELECT o.UniqueClaimNo FROM smart.sam_Audit_Open o WHERE o.SampleTypeNo = 9)
$$;

CREATE OR REPLACE FUNCTION smart.p14_Audit_SOPSearch(SOPName varchar DEFAULT NULL)
RETURNS TABLE ("SOPNo" int, "SOPName" varchar) LANGUAGE sql STABLE AS $$
    SELECT s.SOPNo, s.SOPName FROM smart.p14_SOP s WHERE s.SOPName ILIKE '%' || coalesce($1, '') || '%' ORDER BY s.SOPName
$$;

CREATE OR REPLACE FUNCTION smart.p14_Audit_RootCause(Level varchar)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT c.LookupCode, c.LookupTitle FROM smart.sam_System_CodeList c
     WHERE c.LookUpCategory = CASE WHEN $1 = 'Driver' THEN 'p14_Driver' ELSE 'p14_RootCause' END AND c.Status = 1 ORDER BY c.SortOrder
$$;

-- The trainee logs a claim (Status 0 holds it, 1 submits it into its sample for audit): a held
-- entry of the same claim is taken on; another entry of the claim is a duplicate. A new entry reports
-- in the month it is logged. ReturnMessage is the entry's number, or Duplicate.
CREATE OR REPLACE FUNCTION smart.p14_Audit_Entry_Save(ClaimID varchar, LastDigitSSN varchar DEFAULT NULL, ABCIndicatorNo int DEFAULT NULL,
    PaidAmount varchar DEFAULT NULL, SMEIndicatorNo int DEFAULT NULL, Comments varchar DEFAULT NULL, Status int DEFAULT 0, UserNo int DEFAULT NULL,
    SampleNo int DEFAULT NULL, OUT ReturnMessage varchar)
LANGUAGE plpgsql AS $f$
#variable_conflict use_variable
DECLARE n int; amount numeric := nullif(regexp_replace(coalesce(PaidAmount, ''), '[^0-9.-]', '', 'g'), '')::numeric;
BEGIN
    SELECT o.UniqueClaimNo INTO n FROM smart.sam_Audit_Open o WHERE o.ClaimID = p14_Audit_Entry_Save.ClaimID AND o.AuditStageNo = 0 AND o.TraineeNo = UserNo
       AND o.SampleTypeNo = 9;
    IF n IS NULL AND EXISTS (SELECT 1 FROM smart.sam_Audit_Open o WHERE o.ClaimID = p14_Audit_Entry_Save.ClaimID AND o.SampleTypeNo = 9) THEN
        ReturnMessage := 'Duplicate';
        RETURN;
    END IF;
    IF n IS NULL THEN
        INSERT INTO smart.sam_Audit_Open (ClaimID, SampleTypeNo, AuditStageNo, TraineeNo, ReportMonth)
        VALUES (p14_Audit_Entry_Save.ClaimID, 9, 0, UserNo, date_trunc('month', localtimestamp)) RETURNING UniqueClaimNo INTO n;
    END IF;
    UPDATE smart.sam_Audit_Open o SET UniqueEntryNo = n, LastDigitSSN = p14_Audit_Entry_Save.LastDigitSSN, ABCIndicatorNo = p14_Audit_Entry_Save.ABCIndicatorNo,
           PaidAmount = amount, SMEIndicatorNo = p14_Audit_Entry_Save.SMEIndicatorNo, Comments = p14_Audit_Entry_Save.Comments, SampleNo = p14_Audit_Entry_Save.SampleNo,
           AuditStageNo = CASE WHEN Status = 1 THEN 1 ELSE 0 END
     WHERE o.UniqueClaimNo = n;
    ReturnMessage := n::varchar;
END $f$;
