-- Area L: p14, ojt and rt training and assessment: tables, procedures (as functions) and seed.

INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (1200, 0, 'Training and Assessment', 1200, ''),
    (1201, 1200, 'OJT QM', 1, 'ojt_QMPage.aspx?MenuTitle=OJT QM'),
    (1202, 1200, 'OJT Trainee', 2, 'ojt_TraineePage.aspx?MenuTitle=OJT Trainee'),
    (1203, 1200, 'OJT Trainer', 3, 'ojt_TrainerPage.aspx?MenuTitle=OJT Trainer'),
    (1204, 1200, 'OJT Coaching Plan', 4, 'ojt_CoachingPlan.aspx?MenuTitle=Coaching Plan'),
    (1205, 1200, 'OJT Result Report', 5, 'Report_OJT_Result.aspx?MenuTitle=OJT Result'),
    (1206, 1200, 'Assessment Setup', 6, 'p14_AssessmentSetup.aspx?MenuTitle=Assessment Setup'),
    (1207, 1200, 'Question Setup', 7, 'p14_QuestionSetup.aspx?MenuTitle=Question Setup'),
    (1208, 1200, 'Trainee Assessment', 8, 'p14_TraineeAssessment.aspx?MenuTitle=Trainee Assessment'),
    (1209, 1200, 'Assessment Report', 9, 'p14_Report_Inventory.aspx?MenuTitle=Assessment Report'),
    (1210, 1200, 'Assessment Root Cause Report', 10, 'p14_Report_Assessment_RootCause.aspx?MenuTitle=Assessment Root Cause'),
    (1211, 1200, 'P14 Auditor', 11, 'p14_Auditor.aspx?MenuTitle=P14 Auditor'),
    (1212, 1200, 'P14 Trainee', 12, 'p14_Trainee.aspx?MenuTitle=P14 Trainee&JTN=18'),
    (1213, 1200, 'P14 Rebuttal Reviewer', 13, 'p14_RebuttalReviewer.aspx?MenuTitle=P14 Rebuttal Reviewer'),
    (1214, 1200, 'P14 Sample Adjustment', 14, 'p14_Sample_Adjustment.aspx?MenuTitle=P14 Sample Adjustment'),
    (1215, 1200, 'P14 Root Cause Report', 15, 'p14_Report_RootCause.aspx?MenuTitle=P14 Root Cause'),
    (1216, 1200, 'P14 Processor Checklist Report', 16, 'p14_Report_Processor_Checklist.aspx?MenuTitle=Processor Checklist'),
    (1217, 1200, 'P14 Not Audited Report', 17, 'p14_Report_NotAudited.aspx?MenuTitle=Not Audited'),
    (1218, 1200, 'RT Trainer', 18, 'rt_Trainer.aspx?MenuTitle=RT Trainer'),
    (1219, 1200, 'RT Supervisor', 19, 'rt_Supervisor.aspx?MenuTitle=RT Supervisor'),
    (1220, 1200, 'RT Auditor Log In', 20, 'rt_MainPage_LogInAuditor.aspx?MenuTitle=RT Auditor'),
    (1221, 1200, 'RT Trainer Main', 21, 'rt_MainPage_Trainer.aspx?MenuTitle=RT Trainer Main'),
    (1222, 1200, 'P14 Group Sample Report', 22, 'p14_Report_GroupSample.aspx?MenuTitle=P14 Group Sample')
ON CONFLICT DO NOTHING;

-- OJT sessions, their claims and the errors charged on them.
CREATE TABLE IF NOT EXISTS smart.ojt_Session (OJTNo serial PRIMARY KEY);
ALTER TABLE smart.ojt_Session ADD COLUMN IF NOT EXISTS OjtTitle varchar(100);
ALTER TABLE smart.ojt_Session ADD COLUMN IF NOT EXISTS Platform varchar(50);
ALTER TABLE smart.ojt_Session ADD COLUMN IF NOT EXISTS TrainerNo int;
ALTER TABLE smart.ojt_Session ADD COLUMN IF NOT EXISTS QAManagerNo int;
CREATE TABLE IF NOT EXISTS smart.ojt_Claim (ClaimNo serial PRIMARY KEY);
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS OJTNo int;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS TraineeNo int;
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS ClaimID varchar(30);
ALTER TABLE smart.ojt_Claim ADD COLUMN IF NOT EXISTS StageNo int DEFAULT 1;
CREATE TABLE IF NOT EXISTS smart.ojt_Error (UniqueErrorNo serial PRIMARY KEY);
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS ClaimNo int;
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS UserNo int;
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS UserType varchar(20);
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS ErrorFlagNo int;
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS ErrorLevelNo int;
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS InternalError int;
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS OverPaidAmount numeric(12,2) DEFAULT 0;
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS UnderPaidAmount numeric(12,2) DEFAULT 0;
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS BONo varchar(10);
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS SubTeamNo varchar(10);
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS SOPNo varchar(10);
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS SOPStep varchar(200);
ALTER TABLE smart.ojt_Error ADD COLUMN IF NOT EXISTS Comments text;

INSERT INTO smart.ojt_Session (OJTNo, OjtTitle, Platform, TrainerNo, QAManagerNo) VALUES
    (12001, 'OJT Class 12001', 'UN2000', 1, 1) ON CONFLICT DO NOTHING;
INSERT INTO smart.ojt_Claim (ClaimNo, OJTNo, TraineeNo, ClaimID, StageNo) VALUES
    (12001, 12001, 1, 'OJT-CLM-12001', 1), (12002, 12001, 1, 'OJT-CLM-12002', 2), (12005, 12001, 1, 'OJT-CLM-12005', 4) ON CONFLICT DO NOTHING;
INSERT INTO smart.ojt_Error (UniqueErrorNo, ClaimNo, UserNo, UserType, ErrorFlagNo, ErrorLevelNo, InternalError, OverPaidAmount, UnderPaidAmount, BONo, SubTeamNo, SOPNo, SOPStep, Comments) VALUES
    (12001, 12001, 0, 'Trainer', 2, 1, 0, 125.50, 0, '1', 'ST1', '61101', 'Step 4', 'Wrong allowed amount'),
    (12002, 12002, 0, 'Trainer', 1, 1, 0, 0, 30, '2', 'ST3', '61102', 'Step 2', 'Member not eligible') ON CONFLICT DO NOTHING;

CREATE OR REPLACE FUNCTION smart.ojt_MyName(UserNo int DEFAULT NULL, Option varchar DEFAULT NULL, TraineeNo int DEFAULT NULL, TrainerNo int DEFAULT NULL)
RETURNS TABLE ("UserName" varchar) LANGUAGE sql STABLE AS $$
    SELECT (u.FirstName || ' ' || u.LastName)::varchar FROM smart.sam_Master_UserList u
    WHERE u.UserNo = coalesce(ojt_MyName.UserNo, ojt_MyName.TraineeNo, ojt_MyName.TrainerNo)
$$;

CREATE OR REPLACE FUNCTION smart.ojt_MyUserNo(NTID varchar)
RETURNS TABLE ("UserNo" int) LANGUAGE sql STABLE AS $$
    SELECT u.UserNo FROM smart.sam_Master_UserList u WHERE u.NTID = ojt_MyUserNo.NTID
$$;

-- The error page's lists and error (Option P: the error flag a new error starts with; BL business
-- organisations; LB their sub teams (code list p14_SubTeam, Option1 the business organisation); SP
-- the p14 SOPs; UE one error; I saves a new error, U changes one, D deletes one).
CREATE OR REPLACE FUNCTION smart.ojt_Update_Errors(Option varchar, ClaimNo int DEFAULT NULL, UserNo int DEFAULT NULL, UserType varchar DEFAULT NULL,
    UniqueErrorNo int DEFAULT NULL, BoNo varchar DEFAULT NULL, ErrorFlagNo int DEFAULT NULL, ErrorLevelNo int DEFAULT NULL, InternalError int DEFAULT NULL,
    OverPaidAmount varchar DEFAULT NULL, UnderPaidAmount varchar DEFAULT NULL, SubTeamNo varchar DEFAULT NULL, SOPNo varchar DEFAULT NULL,
    SOPStep varchar DEFAULT NULL, Comments varchar DEFAULT NULL)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar, "OverPaidAmount" numeric, "UnderPaidAmount" numeric, "ErrorLevelNo" int,
               "ErrorFlagNo" int, "InternalError" int, "BONO" varchar, "SOPNo" varchar, "SOPStep" varchar, "Comments" text, "SubTeamNo" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    v_Over numeric := coalesce(nullif(regexp_replace(ojt_Update_Errors.OverPaidAmount, '[^0-9.-]', '', 'g'), '')::numeric, 0);
    v_Under numeric := coalesce(nullif(regexp_replace(ojt_Update_Errors.UnderPaidAmount, '[^0-9.-]', '', 'g'), '')::numeric, 0);
BEGIN
    IF Option = 'I' THEN
        INSERT INTO smart.ojt_Error (ClaimNo, UserNo, UserType, ErrorFlagNo, ErrorLevelNo, InternalError, OverPaidAmount, UnderPaidAmount, BONo, SubTeamNo, SOPNo, SOPStep, Comments)
        VALUES (ojt_Update_Errors.ClaimNo, ojt_Update_Errors.UserNo, ojt_Update_Errors.UserType, ojt_Update_Errors.ErrorFlagNo, ojt_Update_Errors.ErrorLevelNo,
                ojt_Update_Errors.InternalError, v_Over, v_Under, ojt_Update_Errors.BoNo, ojt_Update_Errors.SubTeamNo, ojt_Update_Errors.SOPNo,
                ojt_Update_Errors.SOPStep, ojt_Update_Errors.Comments);
        RETURN;
    ELSIF Option = 'U' THEN
        UPDATE smart.ojt_Error e SET ErrorFlagNo = ojt_Update_Errors.ErrorFlagNo, ErrorLevelNo = ojt_Update_Errors.ErrorLevelNo,
               InternalError = ojt_Update_Errors.InternalError, OverPaidAmount = v_Over, UnderPaidAmount = v_Under, BONo = ojt_Update_Errors.BoNo,
               SubTeamNo = ojt_Update_Errors.SubTeamNo, SOPNo = ojt_Update_Errors.SOPNo, SOPStep = ojt_Update_Errors.SOPStep, Comments = ojt_Update_Errors.Comments
         WHERE e.UniqueErrorNo = ojt_Update_Errors.UniqueErrorNo;
        RETURN;
    ELSIF Option = 'D' THEN
        DELETE FROM smart.ojt_Error e WHERE e.UniqueErrorNo = ojt_Update_Errors.UniqueErrorNo;
        RETURN;
    END IF;
    RETURN QUERY
    SELECT CASE WHEN EXISTS (SELECT 1 FROM smart.ojt_Error e WHERE e.ClaimNo = ojt_Update_Errors.ClaimNo AND e.UserType = ojt_Update_Errors.UserType AND e.ErrorFlagNo = 1)
                THEN '2' ELSE '1' END::varchar, NULL::varchar, NULL::numeric, NULL::numeric, NULL::int, NULL::int, NULL::int, NULL::varchar, NULL::varchar, NULL::varchar, NULL::text, NULL::varchar
     WHERE Option = 'P'
    UNION ALL SELECT * FROM (SELECT b.LookupCode, b.LookupTitle, NULL::numeric, NULL::numeric, NULL::int, NULL::int, NULL::int, NULL::varchar,
           NULL::varchar, NULL::varchar, NULL::text, NULL::varchar
      FROM smart.sam_System_CodeList b WHERE Option IN ('BL', 'LB') AND b.Status = 1
       AND b.LookUpCategory = CASE Option WHEN 'BL' THEN 'p14_BusinessOrg' ELSE 'p14_SubTeam' END
       AND (Option = 'BL' OR b.Option1 = ojt_Update_Errors.BoNo) ORDER BY b.SortOrder) l
    UNION ALL SELECT * FROM (SELECT p.SOPNo::varchar, p.SOPName, NULL::numeric, NULL::numeric, NULL::int, NULL::int, NULL::int, NULL::varchar,
           NULL::varchar, NULL::varchar, NULL::text, NULL::varchar FROM smart.p14_SOP p WHERE Option = 'SP' ORDER BY p.SOPName) sp
    UNION ALL SELECT e.UniqueErrorNo::varchar, NULL, e.OverPaidAmount, e.UnderPaidAmount, e.ErrorLevelNo, e.ErrorFlagNo, e.InternalError,
           e.BONo, e.SOPNo, e.SOPStep, e.Comments, e.SubTeamNo
      FROM smart.ojt_Error e WHERE Option = 'UE' AND e.UniqueErrorNo = ojt_Update_Errors.UniqueErrorNo;
END
$$;

-- Tabs of the p14 screens that load their menu from sql_mn_AuditScreen.
CREATE OR REPLACE FUNCTION smart.p14_MenuTab(Screen varchar)
RETURNS TABLE ("TabName" varchar, "TabValue" varchar) LANGUAGE sql IMMUTABLE AS $$
    SELECT t, v FROM (VALUES ('TraineeAssessment', 'Assessment', '0', 1), ('TraineeAssessment', 'Completed', '1', 2),
                             ('Audit', 'New Claim', '0', 1), ('Audit', 'Review', '1', 2), ('Audit', 'Released', '2', 3),
                             ('Trainee', 'Log New Claim', '0', 1), ('Trainee', 'Review', '1', 2), ('Trainee', 'Released', '2', 3),
                             ('Rebuttal', 'Review', '1', 1), ('Rebuttal', 'Released', '2', 2)) x(s, t, v, o)
    WHERE s = Screen ORDER BY o
$$;

-- Refresher training (rt): the trainer's name, or NotFound.
CREATE OR REPLACE FUNCTION smart.rt_Validation(TrainerNo int)
RETURNS TABLE ("TrainerName" varchar) LANGUAGE sql STABLE AS $$
    SELECT coalesce((SELECT (u.FirstName || ' ' || u.LastName)::varchar FROM smart.sam_Master_UserList u WHERE u.UserNo = rt_Validation.TrainerNo), 'NotFound')
$$;

CREATE TABLE IF NOT EXISTS smart.rt_Claim (UniqueReviewNo serial PRIMARY KEY);
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS ClaimID varchar(30);
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS TrainerNo int;
ALTER TABLE smart.rt_Claim ADD COLUMN IF NOT EXISTS StageNo int DEFAULT 1;
INSERT INTO smart.rt_Claim (UniqueReviewNo, ClaimID, AuditorNo, TrainerNo, StageNo) VALUES
    (12001, 'RT-CLM-12001', 1, 1, 1), (12002, 'RT-CLM-12002', 1, 1, 2) ON CONFLICT DO NOTHING;

-- A claim whose errors the tests add (its own rows, so other tests don't see them).
INSERT INTO smart.ojt_Session (OJTNo, OjtTitle, Platform, TrainerNo, QAManagerNo) VALUES
    (12002, 'OJT Class 12002', 'UN2000', 1, 1) ON CONFLICT DO NOTHING;
INSERT INTO smart.ojt_Claim (ClaimNo, OJTNo, TraineeNo, ClaimID, StageNo) VALUES
    (12003, 12002, 1, 'OJT-CLM-12003', 2) ON CONFLICT DO NOTHING;

-- A trainee's session whose claim the tests submit.
INSERT INTO smart.ojt_Session (OJTNo, OjtTitle, Platform, TrainerNo, QAManagerNo) VALUES
    (12003, 'OJT Class 12003', 'UN2000', 1, 1) ON CONFLICT DO NOTHING;
INSERT INTO smart.ojt_Claim (ClaimNo, OJTNo, TraineeNo, ClaimID, StageNo) VALUES
    (12004, 12003, 1, 'OJT-CLM-12004', 1) ON CONFLICT DO NOTHING;
INSERT INTO smart.ojt_Error (UniqueErrorNo, ClaimNo, UserNo, UserType, ErrorFlagNo, ErrorLevelNo, InternalError, OverPaidAmount, UnderPaidAmount, BONo, SubTeamNo, SOPNo, SOPStep, Comments) VALUES
    (12003, 12004, 1, 'Trainee', 1, 1, 0, 60, 0, '1', 'ST2', '61101', 'Step 1', 'Keyed the wrong units') ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.ojt_error', 'uniqueerrorno'), 12500, false);
