-- Area L (OJT and refresher training screens): the OJT review and rt rebuttal procedures.
-- OJT: each ojt_Claim row is one trainee's audit of a claim. The trainer charges the key errors
-- (UserType Trainer), the trainee charges his own (UserType Trainee); the trainer reviews the
-- mismatches and the QA manager closes the review.
-- Stages of an ojt_Claim row: 1 New Holding (trainee at work), 2 Submitted (by the trainee),
-- 3 Trainer Reviewed (waits for the QA manager), 9 Closed.
-- Codes: Impact 1 Financial, 2 Processing, 3 Other, 4 No Impact; Recommendation 0 No Comments,
-- 1 Exceptional, 2 Satisfactory, 3 Opportunity; FollowUp 1 None, 2 Required; Responsibility
-- 2 Trainee, 3 Trainer, 5 SOP.

ALTER TABLE smart.ojt_Session ADD COLUMN IF NOT EXISTS AuditStreamNo varchar(20) DEFAULT 'Claims';
ALTER TABLE smart.ojt_Session ADD COLUMN IF NOT EXISTS SampleTypeNo varchar(20) DEFAULT 'OJT';
ALTER TABLE smart.ojt_Session ADD COLUMN IF NOT EXISTS SampleTitle varchar(50) DEFAULT 'OJT Sample';
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS PaidAmount numeric(12,2) DEFAULT 0;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS MemberID varchar(20);
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS ProviderName varchar(60);
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS AuditStartDate timestamp;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS SubmitDate timestamp;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS TrainerDate timestamp;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS FinalDate timestamp;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS ImpactNo int;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS CommentIssueDescription text;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS RecommendationNo int;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS Recommendation text;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS FollowUpNo int;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS ResponsibilityNo int;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS CommentAction text;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS CommentCompletion text;
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS PlatformNo varchar(20) DEFAULT 'UN2000';
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS ReasonCode varchar(10);
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS ReasonCategory varchar(50);
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS ReasonDescription text;
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS PaidAmount numeric(12,2) DEFAULT 0;
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS AdjustedPaidAmount numeric(12,2) DEFAULT 0;
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS AuditorAgree int DEFAULT 0;
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS AuditorRootCauseNo int DEFAULT 0;
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS AuditorComments text;
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS TrainerAgree int DEFAULT 0;
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS TrainerRootCauseNo int DEFAULT 0;
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS TrainerComments text;
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS WorkingTrainerNo int;
CREATE TABLE IF NOT EXISTS smart.rt_Return (ReturnNo serial PRIMARY KEY);
ALTER TABLE smart.rt_Return ADD COLUMN IF NOT EXISTS UniqueReviewNo int;
ALTER TABLE smart.rt_Return ADD COLUMN IF NOT EXISTS TrainerNo int;
ALTER TABLE smart.rt_Return ADD COLUMN IF NOT EXISTS ReasonComments text;
ALTER TABLE smart.rt_Return ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

INSERT INTO smart.sam_Master_UserList (UserNo, NTID, EmployeeID, FirstName, LastName, Email, JobTypeNo) VALUES
    (63001, 'l63001', '063001', 'Tina', 'Trainee', 'l63001@localhost', 2),
    (63002, 'l63002', '063002', 'Rex', 'Reviewer', 'l63002@localhost', 2)
ON CONFLICT DO NOTHING;

-- Seed: session 63001 (trainer and QA manager: the placeholder user 1) whose claims the tests review.
INSERT INTO smart.ojt_Session (OJTNo, OjtTitle, Platform, TrainerNo, QAManagerNo, AuditStreamNo, SampleTypeNo, SampleTitle) VALUES
    (63001, 'OJT Class 63001', 'FACETS', 1, 1, 'Pricing', 'OJT250', 'OJT 250 Sample') ON CONFLICT DO NOTHING;
INSERT INTO smart.ojt_Claim (ClaimNo, OJTNo, TraineeNo, ClaimID, StageNo, PaidAmount, MemberID, ProviderName, SubmitDate, TrainerDate, FinalDate,
        ImpactNo, CommentIssueDescription, RecommendationNo, Recommendation, FollowUpNo, ResponsibilityNo, CommentAction, CommentCompletion) VALUES
    (63001, 63001, 63001, 'OJT-63001', 2, 410.00, 'M63001', 'North Clinic', '2026-11-02', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (63002, 63001, 63001, 'OJT-63002', 3, 95.00, 'M63002', 'South Clinic', '2026-11-02', '2026-11-03', NULL, 1, 'Overpaid the visit', 3, 'Check the fee schedule', NULL, NULL, NULL, NULL),
    (63003, 63001, 63001, 'OJT-63003', 9, 120.00, 'M63003', 'East Clinic', '2026-11-01', '2026-11-02', '2026-11-04', 2, 'Wrong units keyed', 2, 'Keyed units twice', 2, 3, 'Coach on units', 'Coached on 11/4'),
    (63004, 63001, 63002, 'OJT-63004', 2, 60.00, 'M63004', 'West Clinic', '2026-11-02', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (63005, 63001, 63001, 'OJT-63005', 1, 75.00, 'M63005', 'Bay Clinic', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL),
    (63008, 63001, 63002, 'OJT-63008', 3, 88.00, 'M63008', 'Lake Clinic', '2026-11-02', '2026-11-03', NULL, 1, 'Paid the wrong line', 2, 'Line pricing', NULL, NULL, NULL, NULL),
    (63009, 63001, 63002, 'OJT-63009', 2, 45.00, 'M63009', 'Pine Clinic', '2026-11-05', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL)
ON CONFLICT DO NOTHING;
-- Session 63002: claims of the placeholder user as trainee.
INSERT INTO smart.ojt_Session (OJTNo, OjtTitle, Platform, TrainerNo, QAManagerNo) VALUES (63002, 'OJT Class 63002', 'FACETS', 1, 1) ON CONFLICT DO NOTHING;
INSERT INTO smart.ojt_Claim (ClaimNo, OJTNo, TraineeNo, ClaimID, StageNo, PaidAmount, MemberID, ProviderName) VALUES
    (63006, 63002, 1, 'OJT-63006', 1, 55.00, 'M63006', 'Hill Clinic'),
    (63007, 63002, 1, 'OJT-63007', 2, 65.00, 'M63007', 'Dale Clinic')
ON CONFLICT DO NOTHING;
INSERT INTO smart.ojt_Error (UniqueErrorNo, ClaimNo, UserNo, UserType, ErrorFlagNo, ErrorLevelNo, InternalError, OverPaidAmount, UnderPaidAmount, BONo, SubTeamNo, SOPNo, SOPStep, Comments) VALUES
    (63001, 63001, 0, 'Trainer', 1, 1, 0, 50, 0, '1', 'ST1', '61101', 'Step 3', 'Key: fee schedule'),
    (63002, 63001, 63001, 'Trainee', 1, 1, 0, 50, 0, '1', 'ST1', '61101', 'Step 3', 'Trainee: fee schedule'),
    (63003, 63002, 0, 'Trainer', 1, 1, 0, 95, 0, '1', 'ST1', '61101', 'Step 5', 'Key: visit not covered'),
    (63004, 63002, 63001, 'Trainee', 1, 2, 0, 0, 20, '2', 'ST3', '61102', 'Step 1', 'Trainee: member eligibility'),
    (63005, 63003, 0, 'Trainer', 1, 1, 0, 0, 40, '1', 'ST2', '61102', 'Step 2', 'Key: units'),
    (63006, 63003, 63001, 'Trainee', 1, 1, 0, 0, 40, '1', 'ST2', '61102', 'Step 2', 'Trainee: units'),
    (63007, 63005, 63001, 'Trainee', 1, 1, 0, 12, 0, '1', 'ST1', '61101', 'Step 6', 'Trainee: copay'),
    (63008, 63006, 1, 'Trainee', 1, 1, 0, 0, 8, '1', 'ST1', '61101', 'Step 8', 'Trainee: duplicate line'),
    (63009, 63004, 0, 'Trainer', 1, 1, 0, 15, 0, '1', 'ST1', '61101', 'Step 1', 'Key: fee'),
    (63010, 63004, 63002, 'Trainee', 1, 1, 0, 25, 0, '1', 'ST1', '61102', 'Step 4', 'Trainee: fee'),
    (63011, 63008, 0, 'Trainer', 1, 2, 0, 30, 0, '1', 'ST1', '61101', 'Step 2', 'Key: line'),
    (63012, 63008, 63002, 'Trainee', 1, 2, 0, 30, 0, '1', 'ST1', '61101', 'Step 2', 'Trainee: line'),
    (63013, 63006, 1, 'Trainee', 2, 1, 0, 4, 0, '1', 'ST1', '61101', 'Step 9', 'Trainee: modifier'),
    (63014, 63009, 0, 'Trainer', 1, 1, 0, 45, 0, '2', 'ST3', '61102', 'Step 3', 'Key: not eligible'),
    (63015, 63009, 63002, 'Trainee', 1, 1, 0, 45, 0, '2', 'ST3', '61102', 'Step 3', 'Trainee: not eligible')
ON CONFLICT DO NOTHING;

-- Sessions of a trainer (Option O) or of a QA manager (Option QM), with their claims by stage.
CREATE OR REPLACE FUNCTION smart.ojt_ShowTrainerSample(TrainerNo int, Option varchar)
RETURNS TABLE ("OJTNo" int, "OjtTitle" varchar, "Platform" varchar, "Trainees" bigint, "Claims" bigint, "New" bigint, "Submitted" bigint,
               "Reviewed" bigint, "Closed" bigint, "Errors" bigint)
LANGUAGE sql STABLE AS $$
    SELECT s.OJTNo, s.OjtTitle, s.Platform, count(DISTINCT c.TraineeNo), count(c.ClaimNo),
           count(*) FILTER (WHERE c.StageNo = 1), count(*) FILTER (WHERE c.StageNo = 2), count(*) FILTER (WHERE c.StageNo = 3),
           count(*) FILTER (WHERE c.StageNo = 9), (SELECT count(*) FROM smart.ojt_Error e JOIN smart.ojt_Claim x ON x.ClaimNo = e.ClaimNo WHERE x.OJTNo = s.OJTNo)
    FROM smart.ojt_Session s LEFT JOIN smart.ojt_Claim c ON c.OJTNo = s.OJTNo
    WHERE (CASE WHEN Option = 'QM' THEN s.QAManagerNo ELSE s.TrainerNo END) = ojt_ShowTrainerSample.TrainerNo
    GROUP BY s.OJTNo, s.OjtTitle, s.Platform ORDER BY s.OJTNo
$$;

-- Sessions in which a trainee has claims.
CREATE OR REPLACE FUNCTION smart.ojt_Get_TraineeClaim(TraineeNo int DEFAULT NULL, Option varchar DEFAULT NULL, NTID varchar DEFAULT NULL)
RETURNS TABLE ("OJTNo" int, "OjtTitle" varchar, "Platform" varchar, "Trainer" varchar, "Claims" bigint, "New" bigint, "Submitted" bigint,
               "Reviewed" bigint, "Closed" bigint, "Errors" bigint)
LANGUAGE sql STABLE AS $$
    SELECT s.OJTNo, s.OjtTitle, s.Platform, (u.FirstName || ' ' || u.LastName)::varchar, count(c.ClaimNo),
           count(*) FILTER (WHERE c.StageNo = 1), count(*) FILTER (WHERE c.StageNo = 2), count(*) FILTER (WHERE c.StageNo = 3),
           count(*) FILTER (WHERE c.StageNo = 9),
           (SELECT count(*) FROM smart.ojt_Error e JOIN smart.ojt_Claim x ON x.ClaimNo = e.ClaimNo
             WHERE x.OJTNo = s.OJTNo AND x.TraineeNo = ojt_Get_TraineeClaim.TraineeNo AND e.UserType = 'Trainee')
    FROM smart.ojt_Session s JOIN smart.ojt_Claim c ON c.OJTNo = s.OJTNo
    LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = s.TrainerNo
    WHERE c.TraineeNo = ojt_Get_TraineeClaim.TraineeNo
    GROUP BY s.OJTNo, s.OjtTitle, s.Platform, u.FirstName, u.LastName ORDER BY s.OJTNo
$$;

-- Lists of the OJT and rt screens (LookupCode, LookupTitle); a '0' row heads the lists whose
-- first item the pages keep for "none chosen".
CREATE OR REPLACE FUNCTION smart.ojt_DropDownList(Option varchar, OjtNo int DEFAULT NULL, QAManagerNo int DEFAULT NULL, ClaimNo int DEFAULT NULL,
    TL varchar DEFAULT NULL)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT x.c::varchar, x.t::varchar FROM (
        SELECT '0' c, (CASE WHEN Option IN ('RTAuditor', 'CompletedClaim', 'CompletedTrainee', 'SubmittedClaim', 'SubmittedTrainee', 'TL')
                            THEN '-- Select --' ELSE '-- All --' END) t, 0 o
         WHERE Option NOT IN ('ojt_Recommendation')
        UNION ALL SELECT '-1', '-- All --', 0 WHERE Option = 'ojt_Recommendation'
        UNION ALL SELECT DISTINCT u.UserNo::text, u.FirstName || ' ' || u.LastName, 1 FROM smart.ojt_Claim c
          JOIN smart.sam_Master_UserList u ON u.UserNo = c.TraineeNo WHERE Option = 'ojt_Trainee'
        UNION ALL SELECT DISTINCT u.UserNo::text, u.FirstName || ' ' || u.LastName, 1 FROM smart.ojt_Session s
          JOIN smart.sam_Master_UserList u ON u.UserNo = s.QAManagerNo WHERE Option = 'ojt_Manager'
        UNION ALL SELECT s.OJTNo::text, s.OjtTitle, 1 FROM smart.ojt_Session s WHERE Option = 'ojt_Title'
        UNION ALL SELECT DISTINCT s.Platform, s.Platform, 1 FROM smart.ojt_Session s WHERE Option = 'ojt_Platform'
        UNION ALL SELECT DISTINCT s.AuditStreamNo, s.AuditStreamNo, 1 FROM smart.ojt_Session s WHERE Option = 'ojt_AuditStream'
        UNION ALL SELECT DISTINCT s.SampleTypeNo, s.SampleTitle, 1 FROM smart.ojt_Session s WHERE Option = 'ojt_AuditScope'
        UNION ALL SELECT v, t, 1 FROM (VALUES ('0', 'No Comments'), ('1', 'Exceptional'), ('2', 'Satisfactory'), ('3', 'Opportunity')) r(v, t)
         WHERE Option = 'ojt_Recommendation'
        UNION ALL SELECT v, t, 1 FROM (VALUES ('1', 'Agreed with the error'), ('2', 'SOP not clear'), ('3', 'System issue'), ('4', 'Processor error')) r(v, t)
         WHERE Option = 'RTAuditor'
        UNION ALL SELECT DISTINCT r.PlatformNo, r.PlatformNo, 1 FROM smart.rt_Claim r WHERE Option = 'RT_Platform'
        UNION ALL SELECT c.ClaimNo::text, c.ClaimID || ' - ' || u.FirstName || ' ' || u.LastName, 1 FROM smart.ojt_Claim c
          JOIN smart.sam_Master_UserList u ON u.UserNo = c.TraineeNo
         WHERE Option IN ('CompletedClaim', 'SubmittedClaim') AND c.OJTNo = ojt_DropDownList.OjtNo
           AND c.StageNo >= CASE WHEN Option = 'CompletedClaim' THEN 9 ELSE 2 END AND (Option = 'CompletedClaim' OR c.StageNo < 9)
        UNION ALL SELECT DISTINCT u.UserNo::text, u.FirstName || ' ' || u.LastName, 1 FROM smart.ojt_Claim c
          JOIN smart.sam_Master_UserList u ON u.UserNo = c.TraineeNo
         WHERE Option IN ('CompletedTrainee', 'SubmittedTrainee') AND c.OJTNo = ojt_DropDownList.OjtNo
           AND c.StageNo >= CASE WHEN Option = 'CompletedTrainee' THEN 9 ELSE 2 END AND (Option = 'CompletedTrainee' OR c.StageNo < 9)
        UNION ALL SELECT u.UserNo::text, u.FirstName || ' ' || u.LastName, 1 FROM smart.ojt_Claim c
          JOIN smart.sam_Master_UserList u ON u.UserNo = c.TraineeNo
         WHERE Option = 'TL' AND c.ClaimNo = ojt_DropDownList.ClaimNo AND c.StageNo >= 2
    ) x ORDER BY x.o, 2
$$;

-- Claims of an OJT session (OCL; TraineeSubmittedClaims: the ones a trainee submitted), one claim
-- (Claim), or the errors charged on a trainee's claim by all who reviewed it (ALL).
CREATE OR REPLACE FUNCTION smart.ojt_Get_ClaimDetail(Option varchar, OJTNo int DEFAULT NULL, QAManagerNo int DEFAULT NULL, TraineeNo int DEFAULT NULL,
    ClaimNo int DEFAULT NULL, TrainerNo int DEFAULT NULL)
RETURNS TABLE ("ClaimNo" int, "ClaimID" varchar, "Trainee" varchar, "OverPaidAmount" numeric, "UnderPaidAmount" numeric, "Stage" varchar, "StageNo" int,
               "TrainerErrors" bigint, "TraineeErrors" bigint, "QMErrors" bigint, "Reviewed" bigint, "Primary" bigint,
               "PaidAmount" numeric, "MemberID" varchar, "ProviderName" varchar, "Platform" varchar, "SubmitDate" timestamp,
               "UserType" varchar, "ErrorFlag" varchar, "ErrorLevel" varchar, "SOPNo" varchar, "SOPStep" varchar, "Comments" text)
LANGUAGE sql STABLE AS $$
    SELECT c.ClaimNo, c.ClaimID, (u.FirstName || ' ' || u.LastName)::varchar,
           coalesce(sum(e.OverPaidAmount) FILTER (WHERE e.UserType = 'Trainer'), 0), coalesce(sum(e.UnderPaidAmount) FILTER (WHERE e.UserType = 'Trainer'), 0),
           (CASE c.StageNo WHEN 1 THEN 'New' WHEN 2 THEN 'Submitted' WHEN 3 THEN 'Trainer Reviewed' WHEN 9 THEN 'Closed' ELSE 'Open' END)::varchar, c.StageNo,
           count(e.UniqueErrorNo) FILTER (WHERE e.UserType = 'Trainer'), count(e.UniqueErrorNo) FILTER (WHERE e.UserType = 'Trainee'),
           count(e.UniqueErrorNo) FILTER (WHERE e.UserType = 'QAManager'), (CASE WHEN c.StageNo >= 3 THEN 1 ELSE 0 END)::bigint,
           count(e.UniqueErrorNo) FILTER (WHERE e.ErrorFlagNo = 1),
           c.PaidAmount, c.MemberID, c.ProviderName, s.Platform, c.SubmitDate, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::text
    FROM smart.ojt_Claim c JOIN smart.ojt_Session s ON s.OJTNo = c.OJTNo
    JOIN smart.sam_Master_UserList u ON u.UserNo = c.TraineeNo
    LEFT JOIN smart.ojt_Error e ON e.ClaimNo = c.ClaimNo
    WHERE (Option IN ('OCL', 'TraineeSubmittedClaims') AND c.OJTNo = ojt_Get_ClaimDetail.OJTNo
           AND (Option = 'OCL' OR (c.TraineeNo = ojt_Get_ClaimDetail.TraineeNo AND c.StageNo >= 2)))
       OR (Option = 'Claim' AND c.ClaimNo = ojt_Get_ClaimDetail.ClaimNo)
    GROUP BY c.ClaimNo, c.ClaimID, u.FirstName, u.LastName, c.StageNo, c.PaidAmount, c.MemberID, c.ProviderName, s.Platform, c.SubmitDate
    UNION ALL
    SELECT e.ClaimNo, NULL, NULL, e.OverPaidAmount, e.UnderPaidAmount, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
           e.UserType, (CASE e.ErrorFlagNo WHEN 1 THEN 'Primary' ELSE 'Secondary' END)::varchar,
           (CASE e.ErrorLevelNo WHEN 1 THEN 'Claim Level' ELSE 'Line Level' END)::varchar, e.SOPNo, e.SOPStep, e.Comments
    FROM smart.ojt_Error e
    WHERE Option = 'ALL' AND e.ClaimNo = ojt_Get_ClaimDetail.ClaimNo
    ORDER BY 1, 18 DESC
$$;

-- Errors charged on an OJT claim, by who charged them (all when UserType is not given).
CREATE OR REPLACE FUNCTION smart.ojt_ClaimErrors(ClaimNo int, UserType varchar DEFAULT NULL)
RETURNS TABLE ("UniqueErrorNo" int, "ClaimNo" int, "UserType" varchar, "ErrorFlagNo" int, "ErrorFlag" varchar, "OverPaidAmount" numeric,
               "UnderPaidAmount" numeric, "SOPStep" varchar, "Comments" text)
LANGUAGE sql STABLE AS $$
    SELECT e.UniqueErrorNo, e.ClaimNo, e.UserType, e.ErrorFlagNo, (CASE e.ErrorFlagNo WHEN 1 THEN 'Primary' ELSE 'Secondary' END)::varchar,
           e.OverPaidAmount, e.UnderPaidAmount, e.SOPStep, e.Comments
    FROM smart.ojt_Error e
    WHERE e.ClaimNo = ojt_ClaimErrors.ClaimNo AND (ojt_ClaimErrors.UserType IS NULL OR e.UserType = ojt_ClaimErrors.UserType)
    ORDER BY e.UniqueErrorNo
$$;

-- A trainee's claims in an OJT session, with the errors the trainee charged on them.
CREATE OR REPLACE FUNCTION smart.ojt_TraineeClaims(OJTNo int, TraineeNo int)
RETURNS TABLE ("ClaimID" varchar, "Platform" varchar, "StageNote" varchar, "Trainer" varchar, "DateEntered" timestamp, "PrimaryErrors" bigint,
               "OverPaidAmount" numeric, "UnderPaidAmount" numeric, "Errors" bigint, "StageNo" int, "ClaimNo" int)
LANGUAGE sql STABLE AS $$
    SELECT c.ClaimID, s.Platform, (CASE WHEN c.StageNo = 9 THEN 'Closed' WHEN c.StageNo >= 2 THEN 'Submitted' ELSE 'New Holding' END)::varchar,
           (u.FirstName || ' ' || u.LastName)::varchar, c.DateEntered, count(e.UniqueErrorNo) FILTER (WHERE e.ErrorFlagNo = 1),
           coalesce(sum(e.OverPaidAmount), 0), coalesce(sum(e.UnderPaidAmount), 0), count(e.UniqueErrorNo), c.StageNo, c.ClaimNo
    FROM smart.ojt_Claim c JOIN smart.ojt_Session s ON s.OJTNo = c.OJTNo
    LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = s.TrainerNo
    LEFT JOIN smart.ojt_Error e ON e.ClaimNo = c.ClaimNo AND e.UserType = 'Trainee'
    WHERE c.OJTNo = ojt_TraineeClaims.OJTNo AND c.TraineeNo = ojt_TraineeClaims.TraineeNo
    GROUP BY c.ClaimID, s.Platform, c.StageNo, u.FirstName, u.LastName, c.DateEntered, c.ClaimNo ORDER BY c.ClaimNo
$$;

-- Stage moves and review notes of a trainee's claim:
--   Submit   the trainee hands in his errors (New Holding -> Submitted);
--   Trainer  the trainer saves impact and recommendation; TFinal submits them (Submitted -> Trainer
--            Reviewed, or Closed when there is no impact);
--   Save     the QA manager saves follow-up notes; Finalize closes the review (Trainer Reviewed -> Closed).
CREATE OR REPLACE FUNCTION smart.ojt_Submit(Option varchar, ClaimNo int DEFAULT NULL, TraineeNo int DEFAULT NULL, OJTNo int DEFAULT NULL,
    TrainerNo int DEFAULT NULL, ImpactNo int DEFAULT NULL, CommentIssueDescription varchar DEFAULT NULL, RecommendationNo int DEFAULT NULL,
    Recommendation varchar DEFAULT NULL, StageNo int DEFAULT NULL, FollowUpNo int DEFAULT NULL, ResponsibilityNo int DEFAULT NULL,
    CommentAction varchar DEFAULT NULL, CommentCompletion varchar DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF Option = 'Submit' THEN
        UPDATE smart.ojt_Claim c SET StageNo = 2, SubmitDate = localtimestamp
         WHERE c.ClaimNo = ojt_Submit.ClaimNo AND c.TraineeNo = ojt_Submit.TraineeNo AND c.StageNo = 1;
    ELSIF Option IN ('Trainer', 'TFinal') THEN
        UPDATE smart.ojt_Claim c SET ImpactNo = coalesce(ojt_Submit.ImpactNo, c.ImpactNo, CASE WHEN Option = 'TFinal' THEN 4 END),
               CommentIssueDescription = coalesce(ojt_Submit.CommentIssueDescription, c.CommentIssueDescription),
               RecommendationNo = coalesce(ojt_Submit.RecommendationNo, c.RecommendationNo),
               Recommendation = coalesce(ojt_Submit.Recommendation, c.Recommendation)
         WHERE c.ClaimNo = ojt_Submit.ClaimNo AND c.StageNo = 2;
        IF Option = 'TFinal' THEN
            UPDATE smart.ojt_Claim c SET StageNo = CASE WHEN c.ImpactNo = 4 THEN 9 ELSE 3 END, TrainerDate = localtimestamp,
                   FinalDate = CASE WHEN c.ImpactNo = 4 THEN localtimestamp END
             WHERE c.ClaimNo = ojt_Submit.ClaimNo AND c.StageNo = 2;
        END IF;
    ELSIF Option IN ('Save', 'Finalize') THEN
        UPDATE smart.ojt_Claim c SET ImpactNo = coalesce(ojt_Submit.ImpactNo, c.ImpactNo), FollowUpNo = ojt_Submit.FollowUpNo,
               ResponsibilityNo = ojt_Submit.ResponsibilityNo, CommentIssueDescription = coalesce(ojt_Submit.CommentIssueDescription, c.CommentIssueDescription),
               CommentAction = ojt_Submit.CommentAction, CommentCompletion = ojt_Submit.CommentCompletion,
               StageNo = CASE WHEN Option = 'Finalize' THEN 9 ELSE c.StageNo END,
               FinalDate = CASE WHEN Option = 'Finalize' THEN localtimestamp ELSE c.FinalDate END
         WHERE c.ClaimNo = ojt_Submit.ClaimNo AND c.StageNo = 3;
    END IF;
END
$$;

-- The trainee opens a claim's errors: the claim's audit start date is set once.
CREATE OR REPLACE FUNCTION smart.ojt_Update_AuditStartDate(ClaimNo int, TraineeNo int)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.ojt_Claim c SET AuditStartDate = coalesce(c.AuditStartDate, localtimestamp)
     WHERE c.ClaimNo = ojt_Update_AuditStartDate.ClaimNo AND c.TraineeNo = ojt_Update_AuditStartDate.TraineeNo
$$;

-- Trainees of an OJT session (Option Inventory) with their claims by stage.
CREATE OR REPLACE FUNCTION smart.ojt_Manage_UserData(OJTNo int, Option varchar, QAManagerNo int DEFAULT NULL)
RETURNS TABLE ("TraineeNo" int, "Trainee" varchar, "NTID" varchar, "Claims" bigint, "New" bigint, "Submitted" bigint, "Reviewed" bigint, "Closed" bigint)
LANGUAGE sql STABLE AS $$
    SELECT u.UserNo, (u.FirstName || ' ' || u.LastName)::varchar, u.NTID::varchar, count(*), count(*) FILTER (WHERE c.StageNo = 1),
           count(*) FILTER (WHERE c.StageNo = 2), count(*) FILTER (WHERE c.StageNo = 3), count(*) FILTER (WHERE c.StageNo = 9)
    FROM smart.ojt_Claim c JOIN smart.sam_Master_UserList u ON u.UserNo = c.TraineeNo
    WHERE Option = 'Inventory' AND c.OJTNo = ojt_Manage_UserData.OJTNo
    GROUP BY u.UserNo, u.FirstName, u.LastName, u.NTID ORDER BY 2
$$;

-- Trainee's errors against the trainer's key, per trainee claim: the key (Option Key, one claim),
-- the key and the trainees of a claim (Trainee), or a trainee's claims (Claim); StageNo given:
-- only the claims below that stage.
CREATE OR REPLACE FUNCTION smart.ojt_CompareAll(Option varchar, ClaimNo int DEFAULT NULL, OjtNo int DEFAULT NULL, TraineeNo int DEFAULT NULL,
    StageNo int DEFAULT NULL)
RETURNS TABLE ("Name" varchar, "Errors" varchar, "PrimarySOP" varchar, "OverPaid" varchar, "UnderPaid" varchar, "ClaimNo" int, "UserNo" int,
               "Trainee" varchar, "StageNo" int, "ClaimID" varchar)
LANGUAGE sql STABLE AS $$
    WITH t AS (
        SELECT c.ClaimNo, c.ClaimID, c.TraineeNo, c.StageNo, (u.FirstName || ' ' || u.LastName)::varchar AS Trainee,
               (SELECT count(*) FROM smart.ojt_Error e WHERE e.ClaimNo = c.ClaimNo AND e.UserType = 'Trainer') AS kErr,
               (SELECT min(e.SOPNo) FROM smart.ojt_Error e WHERE e.ClaimNo = c.ClaimNo AND e.UserType = 'Trainer' AND e.ErrorFlagNo = 1) AS kSop,
               (SELECT coalesce(sum(e.OverPaidAmount), 0) FROM smart.ojt_Error e WHERE e.ClaimNo = c.ClaimNo AND e.UserType = 'Trainer') AS kOver,
               (SELECT coalesce(sum(e.UnderPaidAmount), 0) FROM smart.ojt_Error e WHERE e.ClaimNo = c.ClaimNo AND e.UserType = 'Trainer') AS kUnder,
               (SELECT count(*) FROM smart.ojt_Error e WHERE e.ClaimNo = c.ClaimNo AND e.UserType = 'Trainee') AS tErr,
               (SELECT min(e.SOPNo) FROM smart.ojt_Error e WHERE e.ClaimNo = c.ClaimNo AND e.UserType = 'Trainee' AND e.ErrorFlagNo = 1) AS tSop,
               (SELECT coalesce(sum(e.OverPaidAmount), 0) FROM smart.ojt_Error e WHERE e.ClaimNo = c.ClaimNo AND e.UserType = 'Trainee') AS tOver,
               (SELECT coalesce(sum(e.UnderPaidAmount), 0) FROM smart.ojt_Error e WHERE e.ClaimNo = c.ClaimNo AND e.UserType = 'Trainee') AS tUnder
        FROM smart.ojt_Claim c JOIN smart.sam_Master_UserList u ON u.UserNo = c.TraineeNo
        WHERE c.StageNo >= 2 AND c.StageNo < coalesce(ojt_CompareAll.StageNo, 99)
          AND ((Option IN ('Key', 'Trainee') AND c.ClaimNo = ojt_CompareAll.ClaimNo)
            OR (Option = 'Claim' AND c.OJTNo = ojt_CompareAll.OjtNo AND c.TraineeNo = ojt_CompareAll.TraineeNo))
    )
    SELECT 'Key'::varchar, t.kErr::varchar, coalesce(t.kSop, '-')::varchar, to_char(t.kOver, 'FM999990.00')::varchar, to_char(t.kUnder, 'FM999990.00')::varchar,
           t.ClaimNo, 0, 'Key'::varchar, t.StageNo, t.ClaimID
      FROM t WHERE Option IN ('Key', 'Trainee')
    UNION ALL
    SELECT (CASE WHEN Option = 'Claim' THEN t.ClaimID ELSE t.Trainee END)::varchar,
           (CASE WHEN t.tErr = t.kErr THEN 'Match' ELSE 'No Match' END)::varchar,
           (CASE WHEN t.tSop IS NOT DISTINCT FROM t.kSop THEN 'Match' ELSE 'No Match' END)::varchar,
           (CASE WHEN t.tOver = t.kOver THEN 'Match' ELSE 'No Match' END)::varchar,
           (CASE WHEN t.tUnder = t.kUnder THEN 'Match' ELSE 'No Match' END)::varchar,
           t.ClaimNo, t.TraineeNo, t.Trainee, t.StageNo, t.ClaimID
      FROM t WHERE Option IN ('Trainee', 'Claim')
$$;

-- Claim level review of a trainee's claim against the key (Option CL): -1 match, -2 no match.
CREATE OR REPLACE FUNCTION smart.ojt_CompareReview(ClaimNo int, Option varchar DEFAULT NULL, TraineeNo int DEFAULT NULL)
RETURNS TABLE ("Review" varchar, "PrimaryError" int, "ErrorLevel" int, "Amount" numeric)
LANGUAGE sql STABLE AS $$
    SELECT 'Claim Level'::varchar,
           CASE WHEN a."PrimarySOP" = 'Match' THEN -1 ELSE -2 END,
           CASE WHEN (SELECT count(DISTINCT e.ErrorLevelNo) FROM smart.ojt_Error e WHERE e.ClaimNo = a."ClaimNo" AND e.UserType IN ('Trainer', 'Trainee')) <= 1
                THEN -1 ELSE -2 END,
           CASE WHEN a."OverPaid" = 'Match' AND a."UnderPaid" = 'Match' THEN -1 ELSE -2 END::numeric
    FROM smart.ojt_CompareAll('Trainee', ojt_CompareReview.ClaimNo) a
    WHERE a."UserNo" <> 0 AND (ojt_CompareReview.TraineeNo IS NULL OR a."UserNo" = ojt_CompareReview.TraineeNo)
$$;

-- The review notes of a trainee's claim (Option S), one row even when the claim has none.
CREATE OR REPLACE FUNCTION smart.ojt_ShowMismatch(Option varchar, ClaimNo int DEFAULT NULL, TraineeNo int DEFAULT NULL, OJTNo int DEFAULT NULL)
RETURNS TABLE ("ImpactNo" varchar, "CommentIssueDescription" text, "RecommendationNo" varchar, "Recommendation" text, "CommentAction" text,
               "FollowUpNo" varchar, "FollowUp" varchar, "ResponsibilityNo" varchar, "CommentCompletion" text)
LANGUAGE sql STABLE AS $$
    SELECT c.ImpactNo::varchar, c.CommentIssueDescription, c.RecommendationNo::varchar, c.Recommendation, c.CommentAction,
           c.FollowUpNo::varchar, c.FollowUpNo::varchar, c.ResponsibilityNo::varchar, c.CommentCompletion
    FROM (SELECT 1) one LEFT JOIN smart.ojt_Claim c ON c.ClaimNo = ojt_ShowMismatch.ClaimNo
$$;

-- A closed review as the QA manager sees it.
CREATE OR REPLACE FUNCTION smart.ojt_FinalReview(ClaimNo int, TraineeNo int DEFAULT NULL)
RETURNS TABLE ("Impact" varchar, "FollowUp" varchar, "Recommendation" varchar, "Responsibility" varchar, "Started" timestamp, "Submitted" timestamp,
               "Finalized" timestamp, "Trainer" varchar, "CommentIssueDescription" text, "CommentAction" text, "CommentCompletion" text)
LANGUAGE sql STABLE AS $$
    SELECT (CASE c.ImpactNo WHEN 1 THEN 'Financial' WHEN 2 THEN 'Processing' WHEN 3 THEN 'Other' WHEN 4 THEN 'No Impact' END)::varchar,
           (CASE c.FollowUpNo WHEN 1 THEN 'No Follow-up' WHEN 2 THEN 'Follow-up Required' END)::varchar,
           (CASE c.RecommendationNo WHEN 0 THEN 'No Comments' WHEN 1 THEN 'Exceptional' WHEN 2 THEN 'Satisfactory' WHEN 3 THEN 'Opportunity' END
             || coalesce(': ' || c.Recommendation, ''))::varchar,
           (CASE c.ResponsibilityNo WHEN 2 THEN 'Trainee' WHEN 3 THEN 'Trainer' WHEN 5 THEN 'SOP' END)::varchar,
           coalesce(c.AuditStartDate, c.DateEntered), c.SubmitDate, c.FinalDate, (u.FirstName || ' ' || u.LastName)::varchar,
           c.CommentIssueDescription, c.CommentAction, c.CommentCompletion
    FROM (SELECT 1) one LEFT JOIN smart.ojt_Claim c ON c.ClaimNo = ojt_FinalReview.ClaimNo
    LEFT JOIN smart.ojt_Session s ON s.OJTNo = c.OJTNo LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = s.TrainerNo
$$;

-- The OJT result report: reviews by QA manager, platform, audit stream, scope and session
-- (PrimaryGV), and one review (ReviewNo = a trainee's claim): its errors (CompareGV), its claim
-- level review (CompareReview) and its notes (Mismatch).
CREATE OR REPLACE FUNCTION smart.ojt_OJTResult(Option varchar, ReviewNo int DEFAULT NULL, TraineeNo int DEFAULT NULL, ManagerNo int DEFAULT NULL,
    PlatformNo varchar DEFAULT NULL, AuditStreamNo varchar DEFAULT NULL, AuditScopeNo varchar DEFAULT NULL, OJTNo int DEFAULT NULL)
RETURNS TABLE ("Manager" varchar, "Platform" varchar, "AuditStream" varchar, "AuditScope" varchar, "OjtTitle" varchar,
               "AuditsCompleted" bigint, "NoImpacts" bigint, "FImpacts" bigint, "PImpacts" bigint, "OImpacts" bigint, "NoComments" bigint,
               "Exceptional" bigint, "Satisfactory" bigint, "Opportunity" bigint,
               "QAManagerNo" int, "PlatformNo" varchar, "AuditStreamNo" varchar, "SampleTypeNo" varchar, "OJTNo" int,
               "UserType" varchar, "ErrorFlag" varchar, "ErrorLevel" varchar, "SOPNo" varchar, "OverPaidAmount" numeric, "UnderPaidAmount" numeric,
               "SOPStep" varchar, "Comments" text,
               "Review" varchar, "PrimaryError" int, "ErrorLevelMatch" int, "Amount" numeric,
               "ImpactNo" varchar, "CommentIssueDescription" text, "RecommendationNo" varchar, "Recommendation" text, "CommentAction" text,
               "FollowUpNo" varchar, "FollowUp" varchar, "ResponsibilityNo" varchar, "CommentCompletion" text)
LANGUAGE sql STABLE AS $$
    SELECT (m.FirstName || ' ' || m.LastName)::varchar, s.Platform, s.AuditStreamNo, s.SampleTitle, s.OjtTitle,
           count(*) FILTER (WHERE c.StageNo = 9), count(*) FILTER (WHERE c.StageNo = 9 AND c.ImpactNo = 4),
           count(*) FILTER (WHERE c.StageNo = 9 AND c.ImpactNo = 1), count(*) FILTER (WHERE c.StageNo = 9 AND c.ImpactNo = 2),
           count(*) FILTER (WHERE c.StageNo = 9 AND c.ImpactNo = 3), count(*) FILTER (WHERE c.StageNo = 9 AND c.RecommendationNo = 0),
           count(*) FILTER (WHERE c.StageNo = 9 AND c.RecommendationNo = 1), count(*) FILTER (WHERE c.StageNo = 9 AND c.RecommendationNo = 2),
           count(*) FILTER (WHERE c.StageNo = 9 AND c.RecommendationNo = 3),
           s.QAManagerNo, s.Platform, s.AuditStreamNo, s.SampleTypeNo, s.OJTNo,
           NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::numeric, NULL::numeric, NULL::varchar, NULL::text,
           NULL::varchar, NULL::int, NULL::int, NULL::numeric,
           NULL::varchar, NULL::text, NULL::varchar, NULL::text, NULL::text, NULL::varchar, NULL::varchar, NULL::varchar, NULL::text
    FROM smart.ojt_Session s JOIN smart.ojt_Claim c ON c.OJTNo = s.OJTNo
    LEFT JOIN smart.sam_Master_UserList m ON m.UserNo = s.QAManagerNo
    WHERE Option = 'PrimaryGV' AND coalesce(ojt_OJTResult.TraineeNo, 0) IN (0, c.TraineeNo) AND coalesce(ojt_OJTResult.ManagerNo, 0) IN (0, s.QAManagerNo)
      AND coalesce(ojt_OJTResult.PlatformNo, '0') IN ('0', s.Platform) AND coalesce(ojt_OJTResult.AuditStreamNo, '0') IN ('0', s.AuditStreamNo)
      AND coalesce(ojt_OJTResult.AuditScopeNo, '0') IN ('0', s.SampleTypeNo) AND coalesce(ojt_OJTResult.OJTNo, 0) IN (0, s.OJTNo)
    GROUP BY m.FirstName, m.LastName, s.Platform, s.AuditStreamNo, s.SampleTitle, s.OjtTitle, s.QAManagerNo, s.SampleTypeNo, s.OJTNo
    UNION ALL
    SELECT NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
           d."UserType", d."ErrorFlag", d."ErrorLevel", d."SOPNo", d."OverPaidAmount", d."UnderPaidAmount", d."SOPStep", d."Comments",
           NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
    FROM smart.ojt_Get_ClaimDetail('ALL', ClaimNo => ojt_OJTResult.ReviewNo) d WHERE Option = 'CompareGV'
    UNION ALL
    SELECT NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
           NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, r."Review", r."PrimaryError", r."ErrorLevel", r."Amount",
           NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
    FROM smart.ojt_CompareReview(ojt_OJTResult.ReviewNo, 'CL') r WHERE Option = 'CompareReview'
    UNION ALL
    SELECT NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
           NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
           x."ImpactNo", x."CommentIssueDescription", x."RecommendationNo", x."Recommendation", x."CommentAction", x."FollowUpNo", x."FollowUp",
           x."ResponsibilityNo", x."CommentCompletion"
    FROM smart.ojt_ShowMismatch('S', ojt_OJTResult.ReviewNo) x WHERE Option = 'Mismatch' AND EXISTS (SELECT 1 FROM smart.ojt_Claim c WHERE c.ClaimNo = ojt_OJTResult.ReviewNo)
    ORDER BY 5, 20 DESC
$$;

-- The closed reviews behind one count of the OJT result report (Command: the count's column).
CREATE OR REPLACE FUNCTION smart.ojt_OJTResult_AuditList(Command varchar, ManagerNo int DEFAULT NULL, PlatformNo varchar DEFAULT NULL,
    AuditStreamNo varchar DEFAULT NULL, AuditScopeNo varchar DEFAULT NULL, OJTNo int DEFAULT NULL)
RETURNS TABLE ("ReviewNo" int, "ClaimID" varchar, "Trainee" varchar, "Impact" varchar, "Recommendation" varchar, "Finalized" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT c.ClaimNo, c.ClaimID, (u.FirstName || ' ' || u.LastName)::varchar,
           (CASE c.ImpactNo WHEN 1 THEN 'Financial' WHEN 2 THEN 'Processing' WHEN 3 THEN 'Other' WHEN 4 THEN 'No Impact' END)::varchar,
           (CASE c.RecommendationNo WHEN 0 THEN 'No Comments' WHEN 1 THEN 'Exceptional' WHEN 2 THEN 'Satisfactory' WHEN 3 THEN 'Opportunity' END)::varchar,
           c.FinalDate
    FROM smart.ojt_Claim c JOIN smart.ojt_Session s ON s.OJTNo = c.OJTNo JOIN smart.sam_Master_UserList u ON u.UserNo = c.TraineeNo
    WHERE c.StageNo = 9 AND s.QAManagerNo = ojt_OJTResult_AuditList.ManagerNo AND s.Platform = ojt_OJTResult_AuditList.PlatformNo
      AND s.AuditStreamNo = ojt_OJTResult_AuditList.AuditStreamNo AND s.SampleTypeNo = ojt_OJTResult_AuditList.AuditScopeNo
      AND s.OJTNo = ojt_OJTResult_AuditList.OJTNo
      AND CASE Command WHEN 'NoImpacts' THEN c.ImpactNo = 4 WHEN 'FImpacts' THEN c.ImpactNo = 1 WHEN 'PImpacts' THEN c.ImpactNo = 2
                       WHEN 'OImpacts' THEN c.ImpactNo = 3 WHEN 'NoComments' THEN c.RecommendationNo = 0 WHEN 'Exceptional' THEN c.RecommendationNo = 1
                       WHEN 'Satisfactory' THEN c.RecommendationNo = 2 WHEN 'Opportunity' THEN c.RecommendationNo = 3 ELSE true END
    ORDER BY c.ClaimNo
$$;

-- Coaching action plan: the reviewed claims that the filters pick (Primary; '0' or -1 = all), and
-- the action plans written on closed reviews (Detail).
CREATE OR REPLACE FUNCTION smart.ojt_CoachingActionPlan(Option varchar, OJTNo int DEFAULT NULL, ManagerNo int DEFAULT NULL, TraineeNo int DEFAULT NULL,
    Platform varchar DEFAULT NULL, AuditStream varchar DEFAULT NULL, RecommendationNo int DEFAULT NULL)
RETURNS TABLE ("ReviewNo" int, "ClaimID" varchar, "Trainee" varchar, "Manager" varchar, "OjtTitle" varchar, "SampleTitle" varchar,
               "Platform" varchar, "Impact" varchar, "Recommendation" varchar, "FollowUp" varchar, "CommentAction" text, "CommentCompletion" text)
LANGUAGE sql STABLE AS $$
    SELECT c.ClaimNo, c.ClaimID, (u.FirstName || ' ' || u.LastName)::varchar, (m.FirstName || ' ' || m.LastName)::varchar, s.OjtTitle, s.SampleTitle,
           s.Platform, (CASE c.ImpactNo WHEN 1 THEN 'Financial' WHEN 2 THEN 'Processing' WHEN 3 THEN 'Other' WHEN 4 THEN 'No Impact' END)::varchar,
           (CASE c.RecommendationNo WHEN 0 THEN 'No Comments' WHEN 1 THEN 'Exceptional' WHEN 2 THEN 'Satisfactory' WHEN 3 THEN 'Opportunity' END)::varchar,
           (CASE c.FollowUpNo WHEN 1 THEN 'No Follow-up' WHEN 2 THEN 'Follow-up Required' END)::varchar, c.CommentAction, c.CommentCompletion
    FROM smart.ojt_Claim c JOIN smart.ojt_Session s ON s.OJTNo = c.OJTNo
    JOIN smart.sam_Master_UserList u ON u.UserNo = c.TraineeNo LEFT JOIN smart.sam_Master_UserList m ON m.UserNo = s.QAManagerNo
    WHERE c.StageNo >= 3 AND (Option = 'Primary' OR (Option = 'Detail' AND c.StageNo = 9 AND c.CommentAction IS NOT NULL))
      AND coalesce(ojt_CoachingActionPlan.OJTNo, 0) IN (0, s.OJTNo) AND coalesce(ojt_CoachingActionPlan.ManagerNo, 0) IN (0, s.QAManagerNo)
      AND coalesce(ojt_CoachingActionPlan.TraineeNo, 0) IN (0, c.TraineeNo) AND coalesce(ojt_CoachingActionPlan.Platform, '0') IN ('0', s.Platform)
      AND coalesce(ojt_CoachingActionPlan.AuditStream, '0') IN ('0', s.AuditStreamNo)
      AND coalesce(ojt_CoachingActionPlan.RecommendationNo, -1) IN (-1, c.RecommendationNo)
    ORDER BY c.ClaimNo
$$;

-- Refresher training (rt): an auditor answers the errors charged on his claim (rebuttal), a
-- trainer decides. Stages: 1 New, 2 In Review (auditor saved), 5 Returned (to the auditor),
-- 9 Rebuttal (auditor submitted), 10 Trainer Review (trainer saved), 20 Completed.

UPDATE smart.rt_Claim SET ReasonCode = 'R12', ReasonCategory = 'Pricing', ReasonDescription = 'Allowed amount above the fee schedule',
       PaidAmount = 200, AdjustedPaidAmount = 150 WHERE UniqueReviewNo IN (12001, 12002) AND ReasonCode IS NULL;
INSERT INTO smart.rt_Claim (UniqueReviewNo, ClaimID, AuditorNo, TrainerNo, StageNo, PlatformNo, ReasonCode, ReasonCategory, ReasonDescription,
        PaidAmount, AdjustedPaidAmount, AuditorAgree, AuditorRootCauseNo, AuditorComments, TrainerAgree, TrainerRootCauseNo, TrainerComments, WorkingTrainerNo) VALUES
    (63001, 'RT-63001', 1, 1, 1, 'FACETS', 'R21', 'Eligibility', 'Member not eligible on the date of service', 310, 0, 0, 0, NULL, 0, 0, NULL, NULL),
    (63002, 'RT-63002', 1, 1, 9, 'FACETS', 'R33', 'Units', 'Units keyed twice', 480, 240, 2, 2, 'The SOP step reads both ways', 0, 0, NULL, NULL),
    (63003, 'RT-63003', 1, 1, 9, 'FACETS', 'R40', 'Coding', 'Modifier dropped', 90, 60, 2, 3, 'The screen dropped the modifier', 0, 0, NULL, 63001),
    (63004, 'RT-63004', 1, 1, 20, 'FACETS', 'R12', 'Pricing', 'Fee schedule', 75, 70, 1, 1, 'Agreed', 1, 1, 'Error stands', NULL),
    (63005, 'RT-63005', 1, 1, 9, 'FACETS', 'R50', 'Benefits', 'Benefit limit passed', 150, 0, 2, 2, 'The benefit had room left', 0, 0, NULL, NULL),
    (63006, 'RT-63006', 1, 1, 1, 'FACETS', 'R60', 'Coordination', 'Other insurance not applied', 220, 20, 0, 0, NULL, 0, 0, NULL, NULL),
    (63007, 'RT-63007', 1, 1, 5, 'FACETS', 'R61', 'Coordination', 'Primary payer missed', 140, 40, 2, 1, 'First answer', 0, 0, NULL, NULL),
    (63008, 'RT-63008', 1, 1, 9, 'FACETS', 'R70', 'Authorization', 'No authorization on file', 500, 0, 2, 4, 'The authorization was faxed', 0, 0, NULL, NULL),
    (63009, 'RT-63009', 1, 1, 1, 'FACETS', 'R80', 'Duplicate', 'Paid twice', 260, 0, 0, 0, NULL, 0, 0, NULL, NULL)
ON CONFLICT DO NOTHING;

-- Claims in refresher review by auditor: counts per auditor and stage (AuditorNo 0: all auditors;
-- TrainerNo: that trainer's; NameSearch: auditors whose name holds it).
CREATE OR REPLACE FUNCTION smart.rt_ClaimList(AuditorNo int DEFAULT NULL, Option varchar DEFAULT NULL, TrainerNo int DEFAULT NULL, NameSearch varchar DEFAULT NULL,
    PlatformNo varchar DEFAULT NULL)
RETURNS TABLE ("AuditorNo" int, "Auditor" varchar, "New" bigint, "InReview" bigint, "Returned" bigint, "Rebuttal" bigint, "TrainerReview" bigint, "Completed" bigint)
LANGUAGE sql STABLE AS $$
    SELECT c.AuditorNo, (u.FirstName || ' ' || u.LastName)::varchar, count(*) FILTER (WHERE c.StageNo = 1), count(*) FILTER (WHERE c.StageNo = 2),
           count(*) FILTER (WHERE c.StageNo = 5), count(*) FILTER (WHERE c.StageNo = 9), count(*) FILTER (WHERE c.StageNo = 10), count(*) FILTER (WHERE c.StageNo = 20)
    FROM smart.rt_Claim c JOIN smart.sam_Master_UserList u ON u.UserNo = c.AuditorNo
    WHERE coalesce(rt_ClaimList.AuditorNo, 0) IN (0, c.AuditorNo) AND (rt_ClaimList.TrainerNo IS NULL OR c.TrainerNo = rt_ClaimList.TrainerNo)
      AND coalesce(rt_ClaimList.PlatformNo, '0') IN ('0', c.PlatformNo)
      AND (coalesce(rt_ClaimList.NameSearch, '') = '' OR (u.FirstName || ' ' || u.LastName) ILIKE '%' || rt_ClaimList.NameSearch || '%')
    GROUP BY c.AuditorNo, u.FirstName, u.LastName ORDER BY 2
$$;

CREATE OR REPLACE FUNCTION smart.rt_ClaimListForTrainer(TrainerNo int, PlatformNo varchar DEFAULT NULL)
RETURNS TABLE ("AuditorNo" int, "Auditor" varchar, "New" bigint, "InReview" bigint, "Returned" bigint, "Rebuttal" bigint, "TrainerReview" bigint, "Completed" bigint)
LANGUAGE sql STABLE AS $$ SELECT * FROM smart.rt_ClaimList(0, NULL, rt_ClaimListForTrainer.TrainerNo, NULL, rt_ClaimListForTrainer.PlatformNo) $$;

-- Refresher claims of an auditor: at one stage when StageNo is given (0 = none given), else the
-- auditor's open ones (Option Auditor) or the ones waiting for or done by the trainer (Trainer).
CREATE OR REPLACE FUNCTION smart.rt_ClaimByAuditor(AuditorNo int DEFAULT NULL, Option varchar DEFAULT NULL, StageNo int DEFAULT NULL,
    UniqueReviewNo int DEFAULT NULL, TrainerNo int DEFAULT NULL, PlatformNo varchar DEFAULT NULL)
RETURNS TABLE ("UniqueReviewNo" int, "ClaimID" varchar, "Stage" varchar, "StageNo" int, "Auditor" varchar, "ReasonCode" varchar, "PaidAmount" numeric)
LANGUAGE sql STABLE AS $$
    SELECT c.UniqueReviewNo, c.ClaimID,
           (CASE c.StageNo WHEN 1 THEN 'New' WHEN 2 THEN 'In Review' WHEN 5 THEN 'Returned' WHEN 9 THEN 'Rebuttal' WHEN 10 THEN 'Trainer Review' ELSE 'Completed' END)::varchar,
           c.StageNo, (u.FirstName || ' ' || u.LastName)::varchar, c.ReasonCode, c.PaidAmount
    FROM smart.rt_Claim c JOIN smart.sam_Master_UserList u ON u.UserNo = c.AuditorNo
    WHERE c.AuditorNo = rt_ClaimByAuditor.AuditorNo
      AND (CASE WHEN coalesce(rt_ClaimByAuditor.StageNo, 0) <> 0 THEN c.StageNo = rt_ClaimByAuditor.StageNo
                WHEN Option = 'Trainer' THEN c.StageNo IN (9, 10, 20) ELSE c.StageNo IN (1, 2, 5) END)
      AND (rt_ClaimByAuditor.TrainerNo IS NULL OR c.TrainerNo = rt_ClaimByAuditor.TrainerNo)
      AND coalesce(rt_ClaimByAuditor.PlatformNo, '0') IN ('0', c.PlatformNo)
    ORDER BY c.UniqueReviewNo
$$;

-- The auditor's or the trainer's answer on a refresher claim (Transaction Select), saved (Save) or
-- handed on (Submit): the auditor's while the claim is his (New, In Review, Returned) and goes to
-- the trainer on submit; the trainer's while it is in rebuttal or trainer review and completes it.
CREATE OR REPLACE FUNCTION smart.rt_Rebuttal(Option varchar, Transaction varchar, UniqueReviewNo int, AuditorNo int DEFAULT NULL, TrainerNo int DEFAULT NULL,
    AuditorAgree int DEFAULT NULL, AuditorRootCauseNo int DEFAULT NULL, AuditorComments varchar DEFAULT NULL,
    TrainerAgree int DEFAULT NULL, TrainerRootCauseNo int DEFAULT NULL, TrainerComments varchar DEFAULT NULL)
RETURNS TABLE ("AuditorAgree" int, "AuditorRootCauseNo" int, "AuditorComments" text, "ReasonCode" varchar, "ReasonCategory" varchar,
               "ReasonDescription" text, "PaidAmount" numeric, "AdjustedPaidAmount" numeric, "TrainerAgree" int, "TrainerRootCauseNo" int, "TrainerComments" text)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF Transaction IN ('Save', 'Submit') AND Option = 'Auditor' THEN
        UPDATE smart.rt_Claim c SET AuditorAgree = coalesce(rt_Rebuttal.AuditorAgree, 0), AuditorRootCauseNo = rt_Rebuttal.AuditorRootCauseNo,
               AuditorComments = rt_Rebuttal.AuditorComments, StageNo = CASE WHEN Transaction = 'Submit' THEN 9 ELSE 2 END
         WHERE c.UniqueReviewNo = rt_Rebuttal.UniqueReviewNo AND c.StageNo IN (1, 2, 5);
        RETURN;
    ELSIF Transaction IN ('Save', 'Submit') AND Option = 'Trainer' THEN
        UPDATE smart.rt_Claim c SET TrainerAgree = coalesce(rt_Rebuttal.TrainerAgree, 0), TrainerRootCauseNo = rt_Rebuttal.TrainerRootCauseNo,
               TrainerComments = rt_Rebuttal.TrainerComments, StageNo = CASE WHEN Transaction = 'Submit' THEN 20 ELSE 10 END,
               WorkingTrainerNo = CASE WHEN Transaction = 'Submit' THEN NULL ELSE rt_Rebuttal.TrainerNo END
         WHERE c.UniqueReviewNo = rt_Rebuttal.UniqueReviewNo AND c.StageNo IN (9, 10);
        RETURN;
    END IF;
    RETURN QUERY SELECT c.AuditorAgree, c.AuditorRootCauseNo, c.AuditorComments, c.ReasonCode, c.ReasonCategory, c.ReasonDescription,
                        c.PaidAmount, c.AdjustedPaidAmount, c.TrainerAgree, c.TrainerRootCauseNo, c.TrainerComments
                   FROM smart.rt_Claim c WHERE c.UniqueReviewNo = rt_Rebuttal.UniqueReviewNo;
END
$$;

-- Who else works on a refresher claim: '-' when nobody (the asking trainer then takes it), else
-- the other trainer's name.
CREATE OR REPLACE FUNCTION smart.rt_IsAvailable(TrainerNo int, UniqueReviewNo int)
RETURNS TABLE ("Trainer" varchar) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE other varchar;
BEGIN
    SELECT u.FirstName || ' ' || u.LastName INTO other FROM smart.rt_Claim c JOIN smart.sam_Master_UserList u ON u.UserNo = c.WorkingTrainerNo
     WHERE c.UniqueReviewNo = rt_IsAvailable.UniqueReviewNo AND c.WorkingTrainerNo <> rt_IsAvailable.TrainerNo AND c.StageNo IN (9, 10);
    IF other IS NULL THEN
        UPDATE smart.rt_Claim c SET WorkingTrainerNo = rt_IsAvailable.TrainerNo
         WHERE c.UniqueReviewNo = rt_IsAvailable.UniqueReviewNo AND c.StageNo IN (9, 10);
    END IF;
    RETURN QUERY SELECT coalesce(other, '-')::varchar;
END
$$;

-- The trainer's reasons for handing a refresher claim back to its auditor (Read), and a new one
-- (Save: the claim goes back to the auditor).
CREATE OR REPLACE FUNCTION smart.rt_ReturnToAuditor(UniqueReviewNo int, Option varchar, ReasonComments varchar DEFAULT NULL, TrainerNo int DEFAULT NULL)
RETURNS TABLE ("Returned" timestamp, "Trainer" varchar, "Reason" text) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF Option = 'Save' THEN
        INSERT INTO smart.rt_Return (UniqueReviewNo, TrainerNo, ReasonComments) VALUES (rt_ReturnToAuditor.UniqueReviewNo, rt_ReturnToAuditor.TrainerNo, rt_ReturnToAuditor.ReasonComments);
        UPDATE smart.rt_Claim c SET StageNo = 5, WorkingTrainerNo = NULL WHERE c.UniqueReviewNo = rt_ReturnToAuditor.UniqueReviewNo AND c.StageNo IN (9, 10);
        RETURN;
    END IF;
    RETURN QUERY SELECT r.DateEntered, (u.FirstName || ' ' || u.LastName)::varchar, r.ReasonComments
                   FROM smart.rt_Return r LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = r.TrainerNo
                  WHERE r.UniqueReviewNo = rt_ReturnToAuditor.UniqueReviewNo ORDER BY r.ReturnNo;
END
$$;

-- The keyed data of an OJT claim, as the trainee keys it and the trainer or QA manager corrects it
-- (the claim's DetailsView).
CREATE OR REPLACE FUNCTION smart.ojt_Update_Claim(ClaimNo int, MemberID varchar DEFAULT NULL, ProviderName varchar DEFAULT NULL, PaidAmount numeric DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.ojt_Claim c SET MemberID = ojt_Update_Claim.MemberID, ProviderName = ojt_Update_Claim.ProviderName,
           PaidAmount = coalesce(ojt_Update_Claim.PaidAmount, c.PaidAmount)
     WHERE c.ClaimNo = ojt_Update_Claim.ClaimNo
$$;
