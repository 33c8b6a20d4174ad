-- Area L (p14 part): assessment setup, trainee assessment and the p14 (New Hire / OJT) reports:
-- tables, procedures (as functions) and seed rows. Keys 62000-62999.

INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (1230, 1200, 'NewHire OJT Inventory', 30, 'Report_Inventory.aspx?MenuTitle=NewHire OJT Inventory')
ON CONFLICT DO NOTHING;

-- Code lists of the p14 screens.
INSERT INTO smart.sam_System_CodeList (LookupNo, LookUpCategory, LookupCode, LookupTitle, SortOrder, Status) VALUES
    (62001, 'p14_Platform', '1', 'Facets', 1, 1), (62002, 'p14_Platform', '2', 'NASCO', 2, 1), (62003, 'p14_Platform', '3', 'WGS', 3, 1),
    (62011, 'p14_Location', '1', 'Tampa', 1, 1), (62012, 'p14_Location', '2', 'Denver', 2, 1),
    (62021, 'p14_QuestionCategory', '1', 'Pricing', 1, 1), (62022, 'p14_QuestionCategory', '2', 'Eligibility', 2, 1),
    (62031, 'p14_SampleType', '62001', 'NH OJT', 1, 1), (62032, 'p14_SampleType', '62002', 'NH 250K', 2, 1),
    (62041, 'p14_BusinessOrg', '1', 'Claims Operations', 1, 1), (62042, 'p14_BusinessOrg', '2', 'Provider Services', 2, 1),
    (62051, 'p14_Status', '1', 'Active', 1, 1), (62052, 'p14_Status', '0', 'Inactive', 2, 1),
    (62061, 'p14_AssessmentResult', '0', 'All', 1, 1), (62062, 'p14_AssessmentResult', '1', 'Correct', 2, 1),
    (62063, 'p14_AssessmentResult', '2', 'Incorrect', 3, 1)
ON CONFLICT DO NOTHING;
-- The sub teams of the business organisations (Option1), which the OJT error page offers.
INSERT INTO smart.sam_System_CodeList (LookupNo, LookUpCategory, LookupCode, LookupTitle, Option1, SortOrder, Status) VALUES
    (62043, 'p14_SubTeam', 'ST1', 'Claims Team 1', '1', 1, 1), (62044, 'p14_SubTeam', 'ST2', 'Claims Team 2', '1', 2, 1),
    (62045, 'p14_SubTeam', 'ST3', 'Provider Team', '2', 3, 1)
ON CONFLICT DO NOTHING;

-- Trainees, processors and claim managers of the reports.
INSERT INTO smart.sam_Master_UserList (UserNo, NTID, EmployeeID, FirstName, LastName, Email, JobTypeNo) VALUES
    (62001, 'lbtrainee1', '620001', 'Tina', 'Trainee', 'lbtrainee1@localhost', 1),
    (62002, 'lbtrainee2', '620002', 'Tom', 'Newhire', 'lbtrainee2@localhost', 1),
    (62003, 'lbmanager1', '620003', 'Carla', 'Manager', 'lbmanager1@localhost', 1)
ON CONFLICT DO NOTHING;

-- ---------------------------------------------------------------- assessments (054, 126, 109, 124, 056)
CREATE TABLE IF NOT EXISTS smart.p14_AssessmentForm (AssessmentFormNo serial PRIMARY KEY);
ALTER TABLE smart.p14_AssessmentForm ADD COLUMN IF NOT EXISTS AssessmentFormName varchar(200);
ALTER TABLE smart.p14_AssessmentForm ADD COLUMN IF NOT EXISTS Status boolean DEFAULT true;
ALTER TABLE smart.p14_AssessmentForm ADD COLUMN IF NOT EXISTS EnteredByNo int;
ALTER TABLE smart.p14_AssessmentForm ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
CREATE TABLE IF NOT EXISTS smart.p14_AssessmentFormPlatform (AssessmentFormNo int, PlatformNo int, PRIMARY KEY (AssessmentFormNo, PlatformNo));
CREATE TABLE IF NOT EXISTS smart.p14_Question (QuestionNo serial PRIMARY KEY);
ALTER TABLE smart.p14_Question ADD COLUMN IF NOT EXISTS QuestionName varchar(500);
ALTER TABLE smart.p14_Question ADD COLUMN IF NOT EXISTS TextBox1 varchar(200);
ALTER TABLE smart.p14_Question ADD COLUMN IF NOT EXISTS TextBox2 varchar(200);
ALTER TABLE smart.p14_Question ADD COLUMN IF NOT EXISTS TextBox3 varchar(200);
ALTER TABLE smart.p14_Question ADD COLUMN IF NOT EXISTS TextBox4 varchar(200);
ALTER TABLE smart.p14_Question ADD COLUMN IF NOT EXISTS TextBox5 varchar(200);
ALTER TABLE smart.p14_Question ADD COLUMN IF NOT EXISTS AnswerNo int;
ALTER TABLE smart.p14_Question ADD COLUMN IF NOT EXISTS CategoryNo int;
ALTER TABLE smart.p14_Question ADD COLUMN IF NOT EXISTS Status boolean DEFAULT true;
ALTER TABLE smart.p14_Question ADD COLUMN IF NOT EXISTS EnteredByNo int;
ALTER TABLE smart.p14_Question ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
CREATE TABLE IF NOT EXISTS smart.p14_QuestionHistory (HistoryNo serial PRIMARY KEY, QuestionNo int, QuestionName varchar(500), Answer varchar(200),
    Status boolean, ChangedByNo int, DateChanged timestamp DEFAULT localtimestamp);
CREATE TABLE IF NOT EXISTS smart.p14_AssessmentFormQuestion (AssessmentFormNo int, QuestionNo int, PRIMARY KEY (AssessmentFormNo, QuestionNo));
CREATE TABLE IF NOT EXISTS smart.p14_Class (ClassNo serial PRIMARY KEY, ClassTitle varchar(200), Status boolean DEFAULT true);
-- A trainee's assessment: one form taken in one class; its answers are in p14_TraineeResponse.
CREATE TABLE IF NOT EXISTS smart.p14_TraineeAssessment (UniqueAssessmentNo serial PRIMARY KEY, UserNo int, ClassNo int, AssessmentFormNo int,
    SampleNo int, PlatformNo int, LocationNo int, Submitted boolean DEFAULT false, DateSubmitted timestamp);
CREATE TABLE IF NOT EXISTS smart.p14_TraineeResponse (UniqueAssessmentNo int, QuestionNo int, AnswerNo int, PRIMARY KEY (UniqueAssessmentNo, QuestionNo));

INSERT INTO smart.p14_AssessmentForm (AssessmentFormNo, AssessmentFormName, Status, EnteredByNo, DateEntered) VALUES
    (62001, 'Pricing Assessment', true, 1, '2026-10-01'), (62002, 'Eligibility Assessment', false, 1, '2026-09-01'),
    (62003, 'Coding Assessment', true, 1, '2026-10-05')
ON CONFLICT DO NOTHING;
-- Forms and questions that the tests change.
INSERT INTO smart.p14_AssessmentForm (AssessmentFormNo, AssessmentFormName, Status, EnteredByNo, DateEntered) VALUES
    (62010, 'Lb Assign Form', true, 1, '2026-11-01'), (62011, 'Lb Platform Form', true, 1, '2026-11-01')
ON CONFLICT DO NOTHING;
INSERT INTO smart.p14_AssessmentFormPlatform VALUES (62001, 1), (62001, 3), (62002, 2), (62003, 2), (62010, 1), (62011, 1) ON CONFLICT DO NOTHING;
INSERT INTO smart.p14_Question (QuestionNo, QuestionName, TextBox1, TextBox2, TextBox3, TextBox4, TextBox5, AnswerNo, CategoryNo, Status, EnteredByNo) VALUES
    (62001, 'Which fee schedule prices an in-network office visit?', 'Contracted', 'Billed charges', 'Medicare', NULL, NULL, 1, 1, true, 1),
    (62002, 'Is a claim past timely filing paid?', 'Yes', 'No', NULL, NULL, NULL, 2, 2, true, 1),
    (62003, 'Which modifier marks a bilateral procedure?', '25', '50', '59', '76', NULL, 2, 1, true, 1),
    (62004, 'Old eligibility question', 'Yes', 'No', NULL, NULL, NULL, 1, 2, false, 1),
    (62005, 'Lb question to edit', 'First', 'Second', NULL, NULL, NULL, 1, 1, true, 1),
    (62006, 'Lb question to assign', 'Yes', 'No', NULL, NULL, NULL, 1, 2, true, 1)
ON CONFLICT DO NOTHING;
INSERT INTO smart.p14_AssessmentFormQuestion VALUES (62001, 62001), (62001, 62002), (62002, 62004), (62003, 62003) ON CONFLICT DO NOTHING;
INSERT INTO smart.p14_Class (ClassNo, ClassTitle, Status) VALUES
    (62001, 'New Hire Class 62001', true), (62002, 'New Hire Class 62002', true), (62003, 'New Hire Class 2025', false)
ON CONFLICT DO NOTHING;
INSERT INTO smart.p14_TraineeAssessment (UniqueAssessmentNo, UserNo, ClassNo, AssessmentFormNo, SampleNo, PlatformNo, LocationNo, Submitted, DateSubmitted) VALUES
    (62001, 62001, 62001, 62001, 62001, 1, 1, true, '2026-10-10'),
    (62002, 62002, 62001, 62001, 62001, 3, 2, true, '2026-10-11'),
    (62003, 1, 62002, 62001, 62001, 1, 1, false, NULL),     -- the placeholder user's open assessment
    (62004, 1, 62001, 62001, 62001, 1, 1, true, '2026-10-12'), -- and a completed one
    (62005, 1, 62002, 62003, 62002, 2, 1, false, NULL)      -- an open one that the tests submit
ON CONFLICT DO NOTHING;
INSERT INTO smart.p14_TraineeResponse VALUES
    (62001, 62001, 1), (62001, 62002, 2), (62002, 62001, 3), (62002, 62002, 2), (62003, 62001, 2), (62004, 62001, 1), (62004, 62002, 1)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.p14_assessmentform', 'assessmentformno'), 62500, false);
SELECT setval(pg_get_serial_sequence('smart.p14_question', 'questionno'), 62500, false);

-- The answer text of a question's answer number.
CREATE OR REPLACE FUNCTION smart.p14_AnswerText(q smart.p14_Question, n int) RETURNS varchar LANGUAGE sql IMMUTABLE AS $$
    SELECT (CASE n WHEN 1 THEN q.TextBox1 WHEN 2 THEN q.TextBox2 WHEN 3 THEN q.TextBox3 WHEN 4 THEN q.TextBox4 WHEN 5 THEN q.TextBox5 END)::varchar
$$;

-- Assessment setup: A platforms of the forms of a status; IP adds a platform to the form the user
-- entered last; IE / DE add / drop a platform of a form; QA puts a question on a form.
CREATE FUNCTION smart.p14_Assessment_Form_Transaction(Transaction varchar, CurrentStatus varchar DEFAULT NULL, PlatformNo int DEFAULT NULL,
    AssessmentFormNo int DEFAULT NULL, UserNo int DEFAULT NULL, QuestionNo int DEFAULT NULL)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    IF Transaction = 'IP' THEN
        INSERT INTO smart.p14_AssessmentFormPlatform
        SELECT max(f.AssessmentFormNo), p14_Assessment_Form_Transaction.PlatformNo FROM smart.p14_AssessmentForm f
         WHERE f.EnteredByNo = p14_Assessment_Form_Transaction.UserNo ON CONFLICT DO NOTHING;
    ELSIF Transaction = 'IE' THEN
        INSERT INTO smart.p14_AssessmentFormPlatform VALUES (p14_Assessment_Form_Transaction.AssessmentFormNo, p14_Assessment_Form_Transaction.PlatformNo) ON CONFLICT DO NOTHING;
    ELSIF Transaction = 'DE' THEN
        DELETE FROM smart.p14_AssessmentFormPlatform p WHERE p.AssessmentFormNo = p14_Assessment_Form_Transaction.AssessmentFormNo AND p.PlatformNo = p14_Assessment_Form_Transaction.PlatformNo;
    ELSIF Transaction = 'QA' THEN
        INSERT INTO smart.p14_AssessmentFormQuestion VALUES (p14_Assessment_Form_Transaction.AssessmentFormNo, p14_Assessment_Form_Transaction.QuestionNo) ON CONFLICT DO NOTHING;
    ELSIF Transaction = 'A' THEN
        RETURN QUERY SELECT DISTINCT c.LookupCode, c.LookupTitle FROM smart.sam_System_CodeList c
          JOIN smart.p14_AssessmentFormPlatform p ON p.PlatformNo::varchar = c.LookupCode
          JOIN smart.p14_AssessmentForm f ON f.AssessmentFormNo = p.AssessmentFormNo
         WHERE c.LookUpCategory = 'p14_Platform' AND f.Status = (coalesce(nullif(CurrentStatus, ''), '1') = '1') ORDER BY 2;
    END IF;
END $$;

-- The forms of a status on the chosen platforms (all platforms when none is chosen).
CREATE OR REPLACE FUNCTION smart.p14_AssessmentForm_List(CurrentStatus varchar DEFAULT '1', PlatformNo varchar DEFAULT NULL)
RETURNS TABLE ("AssessmentFormNo" int, "AssessmentFormName" varchar, "Platforms" varchar, "Questions" bigint, "DateEntered" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT f.AssessmentFormNo, f.AssessmentFormName,
           (SELECT string_agg(c.LookupTitle, ', ' ORDER BY c.LookupTitle) FROM smart.p14_AssessmentFormPlatform p
              JOIN smart.sam_System_CodeList c ON c.LookUpCategory = 'p14_Platform' AND c.LookupCode = p.PlatformNo::varchar
             WHERE p.AssessmentFormNo = f.AssessmentFormNo)::varchar,
           (SELECT count(*) FROM smart.p14_AssessmentFormQuestion q WHERE q.AssessmentFormNo = f.AssessmentFormNo), f.DateEntered
    FROM smart.p14_AssessmentForm f
    WHERE f.Status = (coalesce(nullif(p14_AssessmentForm_List.CurrentStatus, ''), '1') = '1')
      AND (coalesce(p14_AssessmentForm_List.PlatformNo, '') = '' OR EXISTS (SELECT 1 FROM smart.p14_AssessmentFormPlatform p
            WHERE p.AssessmentFormNo = f.AssessmentFormNo AND p.PlatformNo::varchar = ANY (string_to_array(p14_AssessmentForm_List.PlatformNo, ','))))
    ORDER BY f.AssessmentFormName
$$;

-- One form, one row a platform (Checked when the form has it); insert and update of a form.
CREATE OR REPLACE FUNCTION smart.p14_AssessmentForm_Detail(AssessmentFormNo int DEFAULT NULL)
RETURNS TABLE ("AssessmentFormNo" int, "AssessmentFormName" varchar, "Status" boolean, "EnteredBy" varchar, "DateEntered" timestamp,
               "Questions" bigint, "Platforms" varchar, "Checked" boolean)
LANGUAGE sql STABLE AS $$
    SELECT f.AssessmentFormNo, f.AssessmentFormName, f.Status, (u.FirstName || ' ' || u.LastName)::varchar, f.DateEntered,
           (SELECT count(*) FROM smart.p14_AssessmentFormQuestion q WHERE q.AssessmentFormNo = f.AssessmentFormNo),
           c.LookupTitle, EXISTS (SELECT 1 FROM smart.p14_AssessmentFormPlatform p WHERE p.AssessmentFormNo = f.AssessmentFormNo AND p.PlatformNo::varchar = c.LookupCode)
    FROM smart.p14_AssessmentForm f LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = f.EnteredByNo
    CROSS JOIN smart.sam_System_CodeList c
    WHERE f.AssessmentFormNo = p14_AssessmentForm_Detail.AssessmentFormNo AND c.LookUpCategory = 'p14_Platform'
    ORDER BY c.SortOrder
$$;
CREATE OR REPLACE FUNCTION smart.p14_AssessmentForm_Insert(AssessmentFormName varchar, Status boolean DEFAULT true, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.p14_AssessmentForm (AssessmentFormName, Status, EnteredByNo) VALUES (AssessmentFormName, coalesce(Status, true), UserNo)
$$;
CREATE OR REPLACE FUNCTION smart.p14_AssessmentForm_Update(AssessmentFormNo int, AssessmentFormName varchar, Status boolean DEFAULT true)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.p14_AssessmentForm f SET AssessmentFormName = p14_AssessmentForm_Update.AssessmentFormName, Status = coalesce(p14_AssessmentForm_Update.Status, false)
     WHERE f.AssessmentFormNo = p14_AssessmentForm_Update.AssessmentFormNo
$$;
-- How many active forms carry a name (the form itself left out).
CREATE OR REPLACE FUNCTION smart.p14_AssessmentForm_CheckName(AssessmentFormName varchar, AssessmentFormNo int DEFAULT NULL)
RETURNS TABLE ("AssessmentFormCount" bigint) LANGUAGE sql STABLE AS $$
    SELECT count(*) FROM smart.p14_AssessmentForm f
     WHERE f.Status AND lower(f.AssessmentFormName) = lower(trim(p14_AssessmentForm_CheckName.AssessmentFormName))
       AND f.AssessmentFormNo IS DISTINCT FROM p14_AssessmentForm_CheckName.AssessmentFormNo
$$;
-- The questions on a form (Assigned true) or the active ones not on it.
CREATE OR REPLACE FUNCTION smart.p14_AssessmentForm_Questions(AssessmentFormNo int, Assigned boolean)
RETURNS TABLE ("QuestionNo" int, "QuestionName" varchar, "Category" varchar, "Answer" varchar)
LANGUAGE sql STABLE AS $$
    SELECT q.QuestionNo, q.QuestionName, c.LookupTitle, smart.p14_AnswerText(q, q.AnswerNo)
    FROM smart.p14_Question q LEFT JOIN smart.sam_System_CodeList c ON c.LookUpCategory = 'p14_QuestionCategory' AND c.LookupCode = q.CategoryNo::varchar
    WHERE EXISTS (SELECT 1 FROM smart.p14_AssessmentFormQuestion a WHERE a.QuestionNo = q.QuestionNo AND a.AssessmentFormNo = p14_AssessmentForm_Questions.AssessmentFormNo) = Assigned
      AND (Assigned OR q.Status)
    ORDER BY q.QuestionNo
$$;

-- Question setup: the questions of a status, one question, the forms that use it, its history.
CREATE OR REPLACE FUNCTION smart.p14_Question_List(CurrentStatus varchar DEFAULT '1')
RETURNS TABLE ("QuestionNo" int, "QuestionName" varchar, "Category" varchar, "Answer" varchar, "Forms" bigint)
LANGUAGE sql STABLE AS $$
    SELECT q.QuestionNo, q.QuestionName, c.LookupTitle, smart.p14_AnswerText(q, q.AnswerNo),
           (SELECT count(*) FROM smart.p14_AssessmentFormQuestion a WHERE a.QuestionNo = q.QuestionNo)
    FROM smart.p14_Question q LEFT JOIN smart.sam_System_CodeList c ON c.LookUpCategory = 'p14_QuestionCategory' AND c.LookupCode = q.CategoryNo::varchar
    WHERE q.Status = (coalesce(nullif(CurrentStatus, ''), '1') = '1') ORDER BY q.QuestionNo
$$;
CREATE OR REPLACE FUNCTION smart.p14_Question_Detail(QuestionNo int DEFAULT NULL)
RETURNS TABLE ("QuestionNo" int, "QuestionName" varchar, "TextBox1" varchar, "TextBox2" varchar, "TextBox3" varchar, "TextBox4" varchar, "TextBox5" varchar,
               "Answer1" boolean, "Answer2" boolean, "Answer3" boolean, "Answer4" boolean, "Answer5" boolean, "CategoryNo" varchar, "Category" varchar, "Status" boolean)
LANGUAGE sql STABLE AS $$
    SELECT q.QuestionNo, q.QuestionName, q.TextBox1, q.TextBox2, q.TextBox3, q.TextBox4, q.TextBox5,
           q.AnswerNo = 1, q.AnswerNo = 2, q.AnswerNo = 3, q.AnswerNo = 4, q.AnswerNo = 5, q.CategoryNo::varchar, c.LookupTitle, q.Status
    FROM smart.p14_Question q LEFT JOIN smart.sam_System_CodeList c ON c.LookUpCategory = 'p14_QuestionCategory' AND c.LookupCode = q.CategoryNo::varchar
    WHERE q.QuestionNo = p14_Question_Detail.QuestionNo
$$;
-- Insert and update (the answer is the checked one of Answer1..Answer5); an update keeps the
-- question as it was in its history.
CREATE OR REPLACE FUNCTION smart.p14_Question_Save(QuestionNo int DEFAULT NULL, QuestionName varchar DEFAULT NULL,
    TextBox1 varchar DEFAULT NULL, TextBox2 varchar DEFAULT NULL, TextBox3 varchar DEFAULT NULL, TextBox4 varchar DEFAULT NULL, TextBox5 varchar DEFAULT NULL,
    Answer1 boolean DEFAULT false, Answer2 boolean DEFAULT false, Answer3 boolean DEFAULT false, Answer4 boolean DEFAULT false, Answer5 boolean DEFAULT false,
    CategoryNo int DEFAULT NULL, Status boolean DEFAULT true, UserNo int DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE v_Answer int := CASE WHEN Answer1 THEN 1 WHEN Answer2 THEN 2 WHEN Answer3 THEN 3 WHEN Answer4 THEN 4 WHEN Answer5 THEN 5 END;
BEGIN
    IF QuestionNo IS NULL THEN
        INSERT INTO smart.p14_Question (QuestionName, TextBox1, TextBox2, TextBox3, TextBox4, TextBox5, AnswerNo, CategoryNo, Status, EnteredByNo)
        VALUES (QuestionName, nullif(TextBox1, ''), nullif(TextBox2, ''), nullif(TextBox3, ''), nullif(TextBox4, ''), nullif(TextBox5, ''), v_Answer, CategoryNo, coalesce(Status, false), UserNo);
    ELSE
        INSERT INTO smart.p14_QuestionHistory (QuestionNo, QuestionName, Answer, Status, ChangedByNo)
        SELECT q.QuestionNo, q.QuestionName, smart.p14_AnswerText(q, q.AnswerNo), q.Status, UserNo FROM smart.p14_Question q WHERE q.QuestionNo = p14_Question_Save.QuestionNo;
        UPDATE smart.p14_Question q SET QuestionName = p14_Question_Save.QuestionName, TextBox1 = nullif(p14_Question_Save.TextBox1, ''),
               TextBox2 = nullif(p14_Question_Save.TextBox2, ''), TextBox3 = nullif(p14_Question_Save.TextBox3, ''), TextBox4 = nullif(p14_Question_Save.TextBox4, ''),
               TextBox5 = nullif(p14_Question_Save.TextBox5, ''), AnswerNo = v_Answer, CategoryNo = p14_Question_Save.CategoryNo, Status = coalesce(p14_Question_Save.Status, false)
         WHERE q.QuestionNo = p14_Question_Save.QuestionNo;
    END IF;
END $$;
CREATE OR REPLACE FUNCTION smart.p14_Question_CheckName(QuestionName varchar, QuestionNo int DEFAULT NULL)
RETURNS TABLE ("QuestionCount" bigint) LANGUAGE sql STABLE AS $$
    SELECT count(*) FROM smart.p14_Question q
     WHERE q.Status AND lower(q.QuestionName) = lower(trim(p14_Question_CheckName.QuestionName)) AND q.QuestionNo IS DISTINCT FROM p14_Question_CheckName.QuestionNo
$$;
CREATE OR REPLACE FUNCTION smart.p14_Question_Forms(QuestionNo int)
RETURNS TABLE ("AssessmentFormNo" int, "AssessmentFormName" varchar, "Status" varchar) LANGUAGE sql STABLE AS $$
    SELECT f.AssessmentFormNo, f.AssessmentFormName, (CASE WHEN f.Status THEN 'Active' ELSE 'Inactive' END)::varchar
    FROM smart.p14_AssessmentForm f JOIN smart.p14_AssessmentFormQuestion a ON a.AssessmentFormNo = f.AssessmentFormNo
    WHERE a.QuestionNo = p14_Question_Forms.QuestionNo ORDER BY 2
$$;
CREATE OR REPLACE FUNCTION smart.p14_Question_History(QuestionNo int)
RETURNS TABLE ("QuestionName" varchar, "Answer" varchar, "Status" varchar, "ChangedBy" varchar, "DateChanged" timestamp) LANGUAGE sql STABLE AS $$
    SELECT h.QuestionName, h.Answer, (CASE WHEN h.Status THEN 'Active' ELSE 'Inactive' END)::varchar, (u.FirstName || ' ' || u.LastName)::varchar, h.DateChanged
    FROM smart.p14_QuestionHistory h LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = h.ChangedByNo
    WHERE h.QuestionNo = p14_Question_History.QuestionNo ORDER BY h.HistoryNo DESC
$$;

-- Trainee assessment: the classes with the user's open (completed) assessments, the forms of a
-- class, the questions of a form, a question's response options, a saved response (-1 for none;
-- 0 is the list's hidden first item); saves and submits responses.
CREATE FUNCTION smart.p14_TraineeAssessment(Transaction varchar, UserNo int DEFAULT NULL, ClassNo int DEFAULT NULL, AssessmentFormNo int DEFAULT NULL,
    QuestionNo int DEFAULT NULL, UniqueAssessmentNo int DEFAULT NULL, AnswerNo int DEFAULT NULL)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar, "TextBox1" varchar, "TextBox2" varchar, "TextBox3" varchar, "TextBox4" varchar, "TextBox5" varchar,
               "UniqueAssessmentNo" int, "UniqueQuestionNo" int, "QuestionName" varchar, "Response" varchar, "Result" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF Transaction IN ('SaveResponses', 'SubmitResponses') THEN
        INSERT INTO smart.p14_TraineeResponse AS r VALUES (UniqueAssessmentNo, QuestionNo, AnswerNo)
        ON CONFLICT ON CONSTRAINT p14_traineeresponse_pkey DO UPDATE SET AnswerNo = excluded.AnswerNo;
        IF Transaction = 'SubmitResponses' THEN
            UPDATE smart.p14_TraineeAssessment t SET Submitted = true, DateSubmitted = localtimestamp WHERE t.UniqueAssessmentNo = p14_TraineeAssessment.UniqueAssessmentNo;
        END IF;
        RETURN;
    END IF;
    RETURN QUERY
    SELECT DISTINCT c.ClassNo::varchar, c.ClassTitle, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::varchar, NULL::int, NULL::int, NULL::varchar, NULL::varchar, NULL::varchar
      FROM smart.p14_Class c JOIN smart.p14_TraineeAssessment t ON t.ClassNo = c.ClassNo
     WHERE Transaction IN ('GetUncompletedAssessments', 'GetCompletedAssessments') AND t.UserNo = p14_TraineeAssessment.UserNo
       AND t.Submitted = (Transaction = 'GetCompletedAssessments')
    UNION ALL
    SELECT '0', '-- Select a form --', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL WHERE Transaction IN ('GetUncompletedForms', 'GetCompletedForms')
    UNION ALL
    SELECT f.AssessmentFormNo::varchar, f.AssessmentFormName, NULL, NULL, NULL, NULL, NULL, t.UniqueAssessmentNo, NULL, NULL, NULL, NULL
      FROM smart.p14_AssessmentForm f JOIN smart.p14_TraineeAssessment t ON t.AssessmentFormNo = f.AssessmentFormNo
     WHERE Transaction IN ('GetUncompletedForms', 'GetCompletedForms') AND t.UserNo = p14_TraineeAssessment.UserNo AND t.ClassNo = p14_TraineeAssessment.ClassNo
       AND t.Submitted = (Transaction = 'GetCompletedForms')
    UNION ALL
    SELECT NULL, NULL, NULL, NULL, NULL, NULL, NULL, t.UniqueAssessmentNo, q.QuestionNo, q.QuestionName, smart.p14_AnswerText(q, q.AnswerNo),
           (CASE WHEN r.AnswerNo = q.AnswerNo THEN 'Correct' ELSE 'Incorrect' END)::varchar
      FROM smart.p14_TraineeAssessment t JOIN smart.p14_AssessmentFormQuestion a ON a.AssessmentFormNo = t.AssessmentFormNo
      JOIN smart.p14_Question q ON q.QuestionNo = a.QuestionNo
      LEFT JOIN smart.p14_TraineeResponse r ON r.UniqueAssessmentNo = t.UniqueAssessmentNo AND r.QuestionNo = q.QuestionNo
     WHERE Transaction IN ('GetUncompletedQuestions', 'GetCompletedQuestions') AND t.UserNo = p14_TraineeAssessment.UserNo
       AND t.ClassNo = p14_TraineeAssessment.ClassNo AND t.AssessmentFormNo = p14_TraineeAssessment.AssessmentFormNo
       AND t.Submitted = (Transaction = 'GetCompletedQuestions')
    UNION ALL
    SELECT NULL, NULL, q.TextBox1, q.TextBox2, q.TextBox3, q.TextBox4, q.TextBox5, NULL, q.QuestionNo, NULL, NULL, NULL
      FROM smart.p14_Question q WHERE Transaction = 'GetResponseOptions' AND q.QuestionNo = p14_TraineeAssessment.QuestionNo
    UNION ALL
    SELECT coalesce((SELECT r.AnswerNo FROM smart.p14_TraineeResponse r WHERE r.UniqueAssessmentNo = p14_TraineeAssessment.UniqueAssessmentNo
                     AND r.QuestionNo = p14_TraineeAssessment.QuestionNo), -1)::varchar, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
     WHERE Transaction = 'GetSavedResponses';
END $$;

-- Assessment report (124): forms (AN) or classes (CN) of a status.
CREATE FUNCTION smart.p14_Report_Assessment(Transaction varchar, Status boolean DEFAULT true)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT f.AssessmentFormNo::varchar, f.AssessmentFormName FROM smart.p14_AssessmentForm f WHERE p14_Report_Assessment.Transaction = 'AN' AND f.Status = coalesce(p14_Report_Assessment.Status, true)
    UNION ALL SELECT c.ClassNo::varchar, c.ClassTitle FROM smart.p14_Class c WHERE p14_Report_Assessment.Transaction = 'CN' AND c.Status = coalesce(p14_Report_Assessment.Status, true)
    ORDER BY 2
$$;

-- Submitted responses with their question and whether they were right, narrowed by the chosen
-- forms and classes (comma lists; empty is all).
CREATE OR REPLACE FUNCTION smart.p14_Report_Assessment_Responses(AssessmentList varchar, ClassList varchar)
RETURNS TABLE (ClassNo int, ClassTitle varchar, AssessmentFormName varchar, UserNo int, Trainee varchar, QuestionNo int, QuestionName varchar,
               Response varchar, CorrectAnswer varchar, Correct int)
LANGUAGE sql STABLE AS $$
    SELECT c.ClassNo, c.ClassTitle, f.AssessmentFormName, t.UserNo, (u.FirstName || ' ' || u.LastName)::varchar, q.QuestionNo, q.QuestionName,
           smart.p14_AnswerText(q, r.AnswerNo), smart.p14_AnswerText(q, q.AnswerNo), (r.AnswerNo = q.AnswerNo)::int
    FROM smart.p14_TraineeAssessment t JOIN smart.p14_Class c ON c.ClassNo = t.ClassNo
    JOIN smart.p14_AssessmentForm f ON f.AssessmentFormNo = t.AssessmentFormNo
    JOIN smart.sam_Master_UserList u ON u.UserNo = t.UserNo
    JOIN smart.p14_TraineeResponse r ON r.UniqueAssessmentNo = t.UniqueAssessmentNo
    JOIN smart.p14_Question q ON q.QuestionNo = r.QuestionNo
    WHERE t.Submitted
      AND (coalesce(AssessmentList, '') = '' OR t.AssessmentFormNo::varchar = ANY (string_to_array(AssessmentList, ',')))
      AND (coalesce(ClassList, '') = '' OR t.ClassNo::varchar = ANY (string_to_array(ClassList, ',')))
$$;
CREATE OR REPLACE FUNCTION smart.p14_Report_Assessment_Summary(AssessmentList varchar DEFAULT NULL, ClassList varchar DEFAULT NULL)
RETURNS TABLE ("GroupNo" int, "ClassTitle" varchar, "Assessments" varchar, "NumberOfTrainees" bigint, "NumberOfQuestions" bigint,
               "Correct" bigint, "Incorrect" bigint, "Score" varchar)
LANGUAGE sql STABLE AS $$
    SELECT r.ClassNo, r.ClassTitle, string_agg(DISTINCT r.AssessmentFormName, ', ')::varchar, count(DISTINCT r.UserNo), count(DISTINCT r.QuestionNo),
           sum(r.Correct), count(*) - sum(r.Correct), to_char(100.0 * sum(r.Correct) / count(*), 'FM990.00"%"')::varchar
    FROM smart.p14_Report_Assessment_Responses(AssessmentList, ClassList) r GROUP BY r.ClassNo, r.ClassTitle ORDER BY 2
$$;
CREATE OR REPLACE FUNCTION smart.p14_Report_Assessment_Trainee(ClassNo int, AssessmentList varchar DEFAULT NULL)
RETURNS TABLE ("UserNo" int, "Trainee" varchar, "Correct" bigint, "Incorrect" bigint, "Score" varchar) LANGUAGE sql STABLE AS $$
    SELECT r.UserNo, r.Trainee, sum(r.Correct), count(*) - sum(r.Correct), to_char(100.0 * sum(r.Correct) / count(*), 'FM990.00"%"')::varchar
    FROM smart.p14_Report_Assessment_Responses(AssessmentList, ClassNo::varchar) r GROUP BY r.UserNo, r.Trainee ORDER BY 2
$$;
CREATE OR REPLACE FUNCTION smart.p14_Report_Assessment_Question(ClassNo int, AssessmentList varchar DEFAULT NULL)
RETURNS TABLE ("QuestionNo" int, "QuestionName" varchar, "Correct" bigint, "Incorrect" bigint, "Score" varchar) LANGUAGE sql STABLE AS $$
    SELECT r.QuestionNo, r.QuestionName, sum(r.Correct), count(*) - sum(r.Correct), to_char(100.0 * sum(r.Correct) / count(*), 'FM990.00"%"')::varchar
    FROM smart.p14_Report_Assessment_Responses(AssessmentList, ClassNo::varchar) r GROUP BY r.QuestionNo, r.QuestionName ORDER BY 1
$$;
-- One trainee's answers (UserNo) or one question's answers by trainee (QuestionNo).
CREATE OR REPLACE FUNCTION smart.p14_Report_Assessment_Answers(ClassNo int, AssessmentList varchar DEFAULT NULL, UserNo int DEFAULT NULL, QuestionNo int DEFAULT NULL)
RETURNS TABLE ("Trainee" varchar, "QuestionName" varchar, "Response" varchar, "CorrectAnswer" varchar, "Result" varchar) LANGUAGE sql STABLE AS $$
    SELECT r.Trainee, r.QuestionName, r.Response, r.CorrectAnswer, (CASE WHEN r.Correct = 1 THEN 'Correct' ELSE 'Incorrect' END)::varchar
    FROM smart.p14_Report_Assessment_Responses(AssessmentList, ClassNo::varchar) r
    WHERE r.UserNo = coalesce(p14_Report_Assessment_Answers.UserNo, r.UserNo) AND r.QuestionNo = coalesce(p14_Report_Assessment_Answers.QuestionNo, r.QuestionNo)
      AND (p14_Report_Assessment_Answers.UserNo IS NOT NULL OR p14_Report_Assessment_Answers.QuestionNo IS NOT NULL)
    ORDER BY 1, 2
$$;

-- Assessment trending (056): forms (Option 2) and questions (Option 3); the answers found.
CREATE FUNCTION smart.p14_Report_AssessmentRootCause(Option varchar)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT f.AssessmentFormNo::varchar, f.AssessmentFormName FROM smart.p14_AssessmentForm f WHERE Option = '2'
    UNION ALL SELECT q.QuestionNo::varchar, q.QuestionName FROM smart.p14_Question q WHERE Option = '3'
    ORDER BY 2
$$;
CREATE OR REPLACE FUNCTION smart.p14_Report_AssessmentRootCause_Trending(SampleTypeNo varchar DEFAULT NULL, PlatformNo varchar DEFAULT NULL,
    FromMonth varchar DEFAULT NULL, ToMonth varchar DEFAULT NULL, AssessmentFormNo varchar DEFAULT NULL, LocationNo varchar DEFAULT NULL,
    CategoryNo varchar DEFAULT NULL, QuestionNo varchar DEFAULT NULL, Result varchar DEFAULT '0')
RETURNS TABLE ("UniqueAssessmentNo" int, "Trainee" varchar, "ClassTitle" varchar, "AssessmentFormName" varchar, "Category" varchar, "QuestionName" varchar,
               "Response" varchar, "Result" varchar, "Location" varchar, "DateSubmitted" timestamp, "ReturnRowCount" bigint)
LANGUAGE sql STABLE AS $$
    SELECT t.UniqueAssessmentNo, (u.FirstName || ' ' || u.LastName)::varchar, c.ClassTitle, f.AssessmentFormName, cat.LookupTitle, q.QuestionName,
           smart.p14_AnswerText(q, r.AnswerNo), (CASE WHEN r.AnswerNo = q.AnswerNo THEN 'Correct' ELSE 'Incorrect' END)::varchar, loc.LookupTitle,
           t.DateSubmitted, count(*) OVER ()
    FROM smart.p14_TraineeAssessment t JOIN smart.sam_Master_UserList u ON u.UserNo = t.UserNo
    JOIN smart.p14_Class c ON c.ClassNo = t.ClassNo JOIN smart.p14_AssessmentForm f ON f.AssessmentFormNo = t.AssessmentFormNo
    JOIN smart.p14_TraineeResponse r ON r.UniqueAssessmentNo = t.UniqueAssessmentNo JOIN smart.p14_Question q ON q.QuestionNo = r.QuestionNo
    LEFT JOIN smart.sam_System_CodeList cat ON cat.LookUpCategory = 'p14_QuestionCategory' AND cat.LookupCode = q.CategoryNo::varchar
    LEFT JOIN smart.sam_System_CodeList loc ON loc.LookUpCategory = 'p14_Location' AND loc.LookupCode = t.LocationNo::varchar
    WHERE t.Submitted
      AND (coalesce(p14_Report_AssessmentRootCause_Trending.SampleTypeNo, '') = '' OR t.SampleNo::varchar = ANY (string_to_array(p14_Report_AssessmentRootCause_Trending.SampleTypeNo, ',')))
      AND (coalesce(p14_Report_AssessmentRootCause_Trending.PlatformNo, '') = '' OR t.PlatformNo::varchar = ANY (string_to_array(p14_Report_AssessmentRootCause_Trending.PlatformNo, ',')))
      AND (coalesce(p14_Report_AssessmentRootCause_Trending.AssessmentFormNo, '') = '' OR t.AssessmentFormNo::varchar = ANY (string_to_array(p14_Report_AssessmentRootCause_Trending.AssessmentFormNo, ',')))
      AND (coalesce(p14_Report_AssessmentRootCause_Trending.LocationNo, '') = '' OR coalesce(t.LocationNo, -1)::varchar = ANY (string_to_array(p14_Report_AssessmentRootCause_Trending.LocationNo, ',')))
      AND (coalesce(p14_Report_AssessmentRootCause_Trending.CategoryNo, '') = '' OR q.CategoryNo::varchar = ANY (string_to_array(p14_Report_AssessmentRootCause_Trending.CategoryNo, ',')))
      AND (coalesce(p14_Report_AssessmentRootCause_Trending.QuestionNo, '') = '' OR q.QuestionNo::varchar = ANY (string_to_array(p14_Report_AssessmentRootCause_Trending.QuestionNo, ',')))
      AND (nullif(p14_Report_AssessmentRootCause_Trending.FromMonth, '') IS NULL OR t.DateSubmitted >= p14_Report_AssessmentRootCause_Trending.FromMonth::date)
      AND (nullif(p14_Report_AssessmentRootCause_Trending.ToMonth, '') IS NULL OR t.DateSubmitted < p14_Report_AssessmentRootCause_Trending.ToMonth::date + 1)
      AND (coalesce(p14_Report_AssessmentRootCause_Trending.Result, '0') = '0' OR (r.AnswerNo = q.AnswerNo) = (p14_Report_AssessmentRootCause_Trending.Result = '1'))
    ORDER BY t.DateSubmitted, t.UniqueAssessmentNo, q.QuestionNo LIMIT 5000
$$;

-- ---------------------------------------------------------------- p14 samples and their claims
CREATE TABLE IF NOT EXISTS smart.sam_Master_Sample (SampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleTitle varchar(200);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleName varchar(100);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
-- New Hire / OJT samples are of sample type 9.
INSERT INTO smart.sam_Master_Sample (SampleNo, SampleTitle, SampleName, SampleTypeNo, Status) VALUES
    (62001, 'NH OJT', 'NH OJT', 9, 1), (62002, 'NH 250K', 'NH 250K', 9, 1), (62003, 'NH OJT 2025', 'NH OJT 2025', 9, 0),
    (62004, 'NH Removal', 'NH Removal', 9, 1)
ON CONFLICT DO NOTHING;

CREATE TABLE IF NOT EXISTS smart.sam_Audit_Open (UniqueClaimNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ClaimID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS PlatformNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditStageNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS CPC boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditorNo int;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS ProcessorID varchar(50);
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS DateEntered timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS AuditDate timestamp;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS FinalError boolean DEFAULT false;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
ALTER TABLE smart.sam_Audit_Open ADD COLUMN IF NOT EXISTS RemovalReasonNo int;

-- Processors, their claim manager and location.
CREATE TABLE IF NOT EXISTS smart.p14_Processor (ProcessorID varchar(50) PRIMARY KEY, ProcessorName varchar(100), ClaimManagerNo int, LocationNo int);
INSERT INTO smart.p14_Processor VALUES ('LBP1', 'Paula Processor', 62003, 1), ('LBP2', 'Peter Keyer', 62003, 2), ('LBP3', 'Olga Other', 1, 1)
ON CONFLICT DO NOTHING;

-- Claims: stage 1 New, 2 QR Review, 3 Trainee Review, 8 Rebuttal Review, 9 CP Review (CPC false) or Complete (CPC true);
-- the p14 auditing screens (db/L2.sql) release a claim to stage 11, which the reports count as complete.
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, SampleNo, SampleTypeNo, PlatformNo, AuditStageNo, CPC, AuditorNo, ProcessorID, DateEntered, AuditDate, FinalError, Status) VALUES
    (62001, 'LB-62001', 62001, 9, 1, 1, false, 1, 'LBP1', '2026-11-02', NULL, false, 1),
    (62002, 'LB-62002', 62001, 9, 1, 2, false, 1, 'LBP1', '2026-11-02', NULL, false, 1),
    (62003, 'LB-62003', 62001, 9, 1, 3, false, 1, 'LBP2', '2026-11-03', NULL, false, 1),
    (62004, 'LB-62004', 62001, 9, 3, 9, false, 1, 'LBP2', '2026-11-03', '2026-11-20', true, 1),
    (62005, 'LB-62005', 62001, 9, 3, 9, true, 1, 'LBP1', '2026-11-04', '2026-11-21', false, 1),
    (62006, 'LB-62006', 62001, 9, 1, 9, true, 1, 'LBP3', '2026-11-04', '2026-12-01', false, 1),
    (62007, 'LB-62007', 62002, 9, 2, 8, false, 1, 'LBP3', '2026-11-05', NULL, false, 1),
    (62008, 'LB-62008', 62002, 9, 2, 1, false, 1, 'LBP2', '2026-11-05', NULL, false, 1),
    (62011, 'LB-62011', 62004, 9, 1, 1, false, 1, 'LBP1', '2026-11-10', NULL, false, 1),
    (62012, 'LB-62012', 62004, 9, 1, 1, false, 1, 'LBP1', '2026-11-10', NULL, false, 1),
    (62013, 'LB-62013', 62004, 9, 1, 1, false, 1, 'LBP1', '2026-11-10', NULL, false, 1),
    (62014, 'LB-62014', 62004, 9, 1, 9, true, 1, 'LBP1', '2026-11-10', '2026-11-25', false, 1)
ON CONFLICT DO NOTHING;

-- The p14 sample types (samples of type 9) of a status (Option 1).
CREATE FUNCTION smart.p14_Report_SampleTrending(Option varchar, Status boolean DEFAULT true)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo::varchar, s.SampleTitle::varchar FROM smart.sam_Master_Sample s
     WHERE p14_Report_SampleTrending.Option = '1' AND s.SampleTypeNo = 9 AND (s.Status = 1) = coalesce(p14_Report_SampleTrending.Status, true) ORDER BY 2
$$;

-- NewHire OJT inventory (Report_Inventory, 217): claims of the chosen samples entered in the
-- period, by sample and stage; the claims of one sample at one stage.
CREATE OR REPLACE FUNCTION smart.p14_Report_Inventory_Stage(SampleList varchar DEFAULT NULL, StartDate varchar DEFAULT NULL, EndDate varchar DEFAULT NULL)
RETURNS TABLE ("SampleTitle" varchar, "New" bigint, "QRReview" bigint, "TraineeReview" bigint, "RebuttalReview" bigint, "CPReview" bigint,
               "Complete" bigint, "Total" bigint)
LANGUAGE sql STABLE AS $$
    SELECT s.SampleTitle::varchar, count(*) FILTER (WHERE c.AuditStageNo = 1), count(*) FILTER (WHERE c.AuditStageNo = 2),
           count(*) FILTER (WHERE c.AuditStageNo = 3), count(*) FILTER (WHERE c.AuditStageNo = 8),
           count(*) FILTER (WHERE c.AuditStageNo = 9 AND NOT coalesce(c.CPC, false)), count(*) FILTER (WHERE c.AuditStageNo = 9 AND c.CPC OR c.AuditStageNo = 11), count(*)
    FROM smart.sam_Audit_Open c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
    WHERE c.SampleNo::varchar = ANY (string_to_array(p14_Report_Inventory_Stage.SampleList, ',')) AND coalesce(c.Status, 1) = 1
      AND (nullif(p14_Report_Inventory_Stage.StartDate, '') IS NULL OR c.DateEntered >= p14_Report_Inventory_Stage.StartDate::date)
      AND (nullif(p14_Report_Inventory_Stage.EndDate, '') IS NULL OR c.DateEntered < p14_Report_Inventory_Stage.EndDate::date + 1)
    GROUP BY s.SampleTitle ORDER BY 1
$$;
CREATE OR REPLACE FUNCTION smart.p14_Report_Inventory_ClaimList(SampleTitle varchar, StageNo int, CPC int DEFAULT 0, SampleList varchar DEFAULT NULL,
    StartDate varchar DEFAULT NULL, EndDate varchar DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "Processor" varchar, "Auditor" varchar, "DateEntered" timestamp, "AuditDate" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT c.UniqueClaimNo, c.ClaimID::varchar, coalesce(p.ProcessorName, c.ProcessorID)::varchar, (u.FirstName || ' ' || u.LastName)::varchar, c.DateEntered, c.AuditDate
    FROM smart.sam_Audit_Open c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
    LEFT JOIN smart.p14_Processor p ON p.ProcessorID = c.ProcessorID LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = c.AuditorNo
    WHERE s.SampleTitle = p14_Report_Inventory_ClaimList.SampleTitle AND c.SampleNo::varchar = ANY (string_to_array(p14_Report_Inventory_ClaimList.SampleList, ','))
      AND (CASE c.AuditStageNo WHEN 11 THEN 9 ELSE c.AuditStageNo END) = p14_Report_Inventory_ClaimList.StageNo
      AND (p14_Report_Inventory_ClaimList.StageNo <> 9 OR (coalesce(c.CPC, false) OR c.AuditStageNo = 11) = (p14_Report_Inventory_ClaimList.CPC = 1)) AND coalesce(c.Status, 1) = 1
      AND (nullif(p14_Report_Inventory_ClaimList.StartDate, '') IS NULL OR c.DateEntered >= p14_Report_Inventory_ClaimList.StartDate::date)
      AND (nullif(p14_Report_Inventory_ClaimList.EndDate, '') IS NULL OR c.DateEntered < p14_Report_Inventory_ClaimList.EndDate::date + 1)
    ORDER BY c.UniqueClaimNo
$$;

-- Sample adjustment (185): claims of the chosen samples by processed date (Transaction 1), the
-- removals made (2); Transaction 3 takes NumberToDelete new claims of a processed date out of the
-- samples and records it.
CREATE TABLE IF NOT EXISTS smart.p14_SampleRemoval (RemovalNo serial PRIMARY KEY, ProcessedDate date, SampleList varchar(200), NumberRemoved int,
    UserNo int, DateRemoved timestamp DEFAULT localtimestamp);
CREATE FUNCTION smart.p14_Report_Inventory(Transaction varchar, SampleList varchar DEFAULT NULL, StartDate varchar DEFAULT NULL, EndDate varchar DEFAULT NULL,
    ProcessedDate varchar DEFAULT NULL, NumberToDelete varchar DEFAULT NULL, UserNo int DEFAULT NULL)
RETURNS TABLE ("ProcessedDate" date, "Samples" varchar, "Claims" bigint, "New" bigint, "InAudit" bigint, "Audited" bigint, "Removed" bigint,
               "NumberRemoved" int, "RemovedBy" varchar, "DateRemoved" timestamp)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE v_Removed int;
BEGIN
    IF Transaction = '3' THEN
        UPDATE smart.sam_Audit_Open o SET Status = 0, RemovalReasonNo = 1 WHERE o.UniqueClaimNo IN (
            SELECT c.UniqueClaimNo FROM smart.sam_Audit_Open c
             WHERE c.SampleNo::varchar = ANY (string_to_array(SampleList, ',')) AND c.DateEntered::date = ProcessedDate::date
               AND c.AuditStageNo = 1 AND coalesce(c.Status, 1) = 1
             ORDER BY c.UniqueClaimNo DESC LIMIT greatest(coalesce(nullif(trim(NumberToDelete), '')::int, 0), 0));
        GET DIAGNOSTICS v_Removed = ROW_COUNT;
        INSERT INTO smart.p14_SampleRemoval (ProcessedDate, SampleList, NumberRemoved, UserNo)
        VALUES (ProcessedDate::date, SampleList, v_Removed, UserNo);
        RETURN;
    END IF;
    RETURN QUERY
    SELECT c.DateEntered::date, string_agg(DISTINCT s.SampleTitle, ', ')::varchar, count(*) FILTER (WHERE coalesce(c.Status, 1) = 1),
           count(*) FILTER (WHERE c.AuditStageNo = 1 AND coalesce(c.Status, 1) = 1), count(*) FILTER (WHERE c.AuditStageNo BETWEEN 2 AND 8 AND coalesce(c.Status, 1) = 1),
           count(*) FILTER (WHERE c.AuditStageNo IN (9, 11) AND coalesce(c.Status, 1) = 1), count(*) FILTER (WHERE c.Status = 0), NULL::int, NULL::varchar, NULL::timestamp
      FROM smart.sam_Audit_Open c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
     WHERE Transaction = '1' AND c.SampleNo::varchar = ANY (string_to_array(SampleList, ','))
       AND (nullif(StartDate, '') IS NULL OR c.DateEntered >= StartDate::date) AND (nullif(EndDate, '') IS NULL OR c.DateEntered < EndDate::date + 1)
     GROUP BY c.DateEntered::date
    UNION ALL
    SELECT r.ProcessedDate, (SELECT string_agg(s.SampleTitle, ', ') FROM smart.sam_Master_Sample s WHERE s.SampleNo::varchar = ANY (string_to_array(r.SampleList, ',')))::varchar,
           NULL, NULL, NULL, NULL, NULL, r.NumberRemoved, (u.FirstName || ' ' || u.LastName)::varchar, r.DateRemoved
      FROM smart.p14_SampleRemoval r LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = r.UserNo
     WHERE Transaction = '2' AND (nullif(StartDate, '') IS NULL OR r.DateRemoved >= StartDate::date) AND (nullif(EndDate, '') IS NULL OR r.DateRemoved < EndDate::date + 1)
    ORDER BY 1, 10;
END $$;

-- Not audited (137): the months with claims (Option 1) and the sample types of a status (Option 2);
-- the claims of the chosen samples not yet audited, in a month.
CREATE FUNCTION smart.p14_Report_NotAudited(Option varchar, Status boolean DEFAULT true)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT * FROM (SELECT DISTINCT to_char(c.DateEntered, 'YYYY-MM')::varchar, to_char(c.DateEntered, 'Mon YYYY')::varchar
      FROM smart.sam_Audit_Open c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
     WHERE p14_Report_NotAudited.Option = '1' AND s.SampleTypeNo = 9 AND c.DateEntered IS NOT NULL ORDER BY 1 DESC) m
    UNION ALL SELECT * FROM smart.p14_Report_SampleTrending('1', p14_Report_NotAudited.Status) WHERE p14_Report_NotAudited.Option = '2'
$$;
CREATE OR REPLACE FUNCTION smart.p14_Report_NotAudited_Claims(SampleList varchar DEFAULT NULL, Month varchar DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "SampleTitle" varchar, "ClaimID" varchar, "Processor" varchar, "Stage" varchar, "DateEntered" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT c.UniqueClaimNo, s.SampleTitle::varchar, c.ClaimID::varchar, coalesce(p.ProcessorName, c.ProcessorID)::varchar,
           (CASE c.AuditStageNo WHEN 1 THEN 'New' WHEN 2 THEN 'QR Review' WHEN 3 THEN 'Trainee Review' WHEN 8 THEN 'Rebuttal Review' ELSE 'Open' END)::varchar, c.DateEntered
    FROM smart.sam_Audit_Open c JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo LEFT JOIN smart.p14_Processor p ON p.ProcessorID = c.ProcessorID
    WHERE c.SampleNo::varchar = ANY (string_to_array(p14_Report_NotAudited_Claims.SampleList, ',')) AND coalesce(c.AuditStageNo, 1) NOT IN (9, 11) AND coalesce(c.Status, 1) = 1
      AND (coalesce(p14_Report_NotAudited_Claims.Month, '') = '' OR to_char(c.DateEntered, 'YYYY-MM') = p14_Report_NotAudited_Claims.Month)
    ORDER BY c.DateEntered, c.UniqueClaimNo
$$;

-- ---------------------------------------------------------------- processor checklist (058)
CREATE TABLE IF NOT EXISTS smart.p14_Checklist (CheckListNo serial PRIMARY KEY, CheckListTitle varchar(200), SampleNo int, Status boolean DEFAULT true);
CREATE TABLE IF NOT EXISTS smart.p14_ChecklistQuestion (QuestionNo serial PRIMARY KEY, CheckListNo int, Topic varchar(200));
CREATE TABLE IF NOT EXISTS smart.p14_Audit_Checklist (UniqueClaimNo int, QuestionNo int, Answer varchar(20), PRIMARY KEY (UniqueClaimNo, QuestionNo));
INSERT INTO smart.p14_Checklist VALUES (62001, 'OJT Claim Checklist', 62001, true), (62002, '250K Claim Checklist', 62002, true), (62003, 'OJT Checklist 2025', 62001, false)
ON CONFLICT DO NOTHING;
INSERT INTO smart.p14_ChecklistQuestion VALUES (62001, 62001, 'Member eligibility verified'), (62002, 62001, 'Allowed amount keyed'), (62003, 62002, 'High dollar approval')
ON CONFLICT DO NOTHING;
INSERT INTO smart.p14_Audit_Checklist VALUES (62004, 62001, 'Yes'), (62004, 62002, 'No'), (62005, 62001, 'Yes'), (62006, 62002, 'Yes'), (62007, 62003, 'No')
ON CONFLICT DO NOTHING;

-- Lists: claim managers (2), processors of the chosen managers (3), checklists of a status and
-- sample type (4), topics of the chosen checklists (5).
CREATE FUNCTION smart.p14_Report_ProcessorChecklist(Option varchar, CurrentStatus varchar DEFAULT NULL, SampleTypeNo varchar DEFAULT NULL,
    ClaimManager varchar DEFAULT NULL, CheckListNo varchar DEFAULT NULL)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT * FROM (
        SELECT DISTINCT u.UserNo::varchar, (u.FirstName || ' ' || u.LastName)::varchar FROM smart.p14_Processor p JOIN smart.sam_Master_UserList u ON u.UserNo = p.ClaimManagerNo
         WHERE p14_Report_ProcessorChecklist.Option = '2'
        UNION ALL SELECT p.ProcessorID::varchar, p.ProcessorName::varchar FROM smart.p14_Processor p
         WHERE p14_Report_ProcessorChecklist.Option = '3' AND p.ClaimManagerNo::varchar = ANY (string_to_array(p14_Report_ProcessorChecklist.ClaimManager, ','))
        UNION ALL SELECT k.CheckListNo::varchar, k.CheckListTitle::varchar FROM smart.p14_Checklist k
         WHERE p14_Report_ProcessorChecklist.Option = '4' AND k.Status = (coalesce(nullif(p14_Report_ProcessorChecklist.CurrentStatus, ''), '1') = '1')
           AND (coalesce(p14_Report_ProcessorChecklist.SampleTypeNo, '') IN ('', '-1', '0') OR k.SampleNo::varchar = p14_Report_ProcessorChecklist.SampleTypeNo)
        UNION ALL SELECT q.QuestionNo::varchar, q.Topic::varchar FROM smart.p14_ChecklistQuestion q
         WHERE p14_Report_ProcessorChecklist.Option = '5' AND q.CheckListNo::varchar = ANY (string_to_array(p14_Report_ProcessorChecklist.CheckListNo, ','))
    ) x ORDER BY 2
$$;
CREATE OR REPLACE FUNCTION smart.p14_Report_ProcessorChecklist_Result(SampleTypeNo varchar DEFAULT NULL, PlatformNo varchar DEFAULT NULL,
    FromMonth varchar DEFAULT NULL, ToMonth varchar DEFAULT NULL, ClaimManager varchar DEFAULT NULL, ProcessorName varchar DEFAULT NULL,
    CheckListNo varchar DEFAULT NULL, LocationNo varchar DEFAULT NULL, QuestionNo varchar DEFAULT NULL, CurrentStatus varchar DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "Processor" varchar, "ClaimManager" varchar, "Location" varchar, "CheckListTitle" varchar,
               "Topic" varchar, "Answer" varchar, "AuditDate" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT c.UniqueClaimNo, c.ClaimID::varchar, p.ProcessorName::varchar, (m.FirstName || ' ' || m.LastName)::varchar, loc.LookupTitle::varchar,
           k.CheckListTitle::varchar, q.Topic::varchar, a.Answer::varchar, c.AuditDate
    FROM smart.p14_Audit_Checklist a JOIN smart.p14_ChecklistQuestion q ON q.QuestionNo = a.QuestionNo
    JOIN smart.p14_Checklist k ON k.CheckListNo = q.CheckListNo JOIN smart.sam_Audit_Open c ON c.UniqueClaimNo = a.UniqueClaimNo
    LEFT JOIN smart.p14_Processor p ON p.ProcessorID = c.ProcessorID LEFT JOIN smart.sam_Master_UserList m ON m.UserNo = p.ClaimManagerNo
    LEFT JOIN smart.sam_System_CodeList loc ON loc.LookUpCategory = 'p14_Location' AND loc.LookupCode = p.LocationNo::varchar
    WHERE (coalesce(p14_Report_ProcessorChecklist_Result.SampleTypeNo, '') IN ('', '-1', '0') OR c.SampleNo::varchar = p14_Report_ProcessorChecklist_Result.SampleTypeNo)
      AND (coalesce(p14_Report_ProcessorChecklist_Result.PlatformNo, '') = '' OR c.PlatformNo::varchar = ANY (string_to_array(p14_Report_ProcessorChecklist_Result.PlatformNo, ',')))
      AND (coalesce(p14_Report_ProcessorChecklist_Result.ClaimManager, '') = '' OR p.ClaimManagerNo::varchar = ANY (string_to_array(p14_Report_ProcessorChecklist_Result.ClaimManager, ',')))
      AND (coalesce(p14_Report_ProcessorChecklist_Result.ProcessorName, '') = '' OR c.ProcessorID = ANY (string_to_array(p14_Report_ProcessorChecklist_Result.ProcessorName, ',')))
      AND (coalesce(p14_Report_ProcessorChecklist_Result.CheckListNo, '') = '' OR k.CheckListNo::varchar = ANY (string_to_array(p14_Report_ProcessorChecklist_Result.CheckListNo, ',')))
      AND (coalesce(p14_Report_ProcessorChecklist_Result.LocationNo, '') = '' OR coalesce(p.LocationNo, -1)::varchar = ANY (string_to_array(p14_Report_ProcessorChecklist_Result.LocationNo, ',')))
      AND (coalesce(p14_Report_ProcessorChecklist_Result.QuestionNo, '') = '' OR q.QuestionNo::varchar = ANY (string_to_array(p14_Report_ProcessorChecklist_Result.QuestionNo, ',')))
      AND (nullif(p14_Report_ProcessorChecklist_Result.FromMonth, '') IS NULL OR c.AuditDate >= p14_Report_ProcessorChecklist_Result.FromMonth::date)
      AND (nullif(p14_Report_ProcessorChecklist_Result.ToMonth, '') IS NULL OR c.AuditDate < p14_Report_ProcessorChecklist_Result.ToMonth::date + 1)
    ORDER BY c.UniqueClaimNo, q.QuestionNo
$$;

-- ---------------------------------------------------------------- root cause (090)
-- Errors found on the New Hire claims: the shared error table as the p14 error screen saves them
-- (error type, SOP, whose business organisation the report shows); the team is the claim's auditor's.
CREATE TABLE IF NOT EXISTS smart.sam_Audit_Error (UniqueErrorNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS UniqueClaimNo int;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS Comments text;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS OverPaidAmount numeric(19,4) DEFAULT 0;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS UnderPaidAmount numeric(19,4) DEFAULT 0;
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS SOPStep varchar(200);
ALTER TABLE smart.sam_Audit_Error ADD COLUMN IF NOT EXISTS Outlier boolean DEFAULT false;
INSERT INTO smart.sam_Audit_Error (UniqueErrorNo, UniqueClaimNo, NHErrorTypeNo, SOPNo, SOPStep, Comments, OverPaidAmount, UnderPaidAmount, Outlier) VALUES
    (62001, 62004, 1, 61101, 'Step 4', 'Keyed the billed amount as allowed', 120.00, 0, false),
    (62002, 62007, 2, 61102, 'Step 2', 'Termed member paid', 0, 45.50, true)
ON CONFLICT DO NOTHING;

CREATE OR REPLACE FUNCTION smart.p14_Report_RootCause_SampleTitle(SampleTypeNo varchar DEFAULT NULL, PlatformNo varchar DEFAULT NULL)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT s.SampleNo::varchar, s.SampleTitle::varchar FROM smart.sam_Master_Sample s
     WHERE s.SampleTypeNo = 9 AND (coalesce(p14_Report_RootCause_SampleTitle.SampleTypeNo, '') IN ('', '-1', '0') OR s.SampleNo::varchar = p14_Report_RootCause_SampleTitle.SampleTypeNo)
       AND (coalesce(p14_Report_RootCause_SampleTitle.PlatformNo, '') IN ('', '-1', '0') OR EXISTS (SELECT 1 FROM smart.sam_Audit_Open c WHERE c.SampleNo = s.SampleNo AND c.PlatformNo::varchar = p14_Report_RootCause_SampleTitle.PlatformNo))
     ORDER BY 2
$$;
CREATE OR REPLACE FUNCTION smart.p14_Report_RootCause_Team(BusinessOrgNo varchar DEFAULT NULL)
RETURNS TABLE ("LookupCode" varchar, "LookupTitle" varchar) LANGUAGE sql STABLE AS $$
    SELECT DISTINCT t.TeamName::varchar, t.TeamName::varchar FROM smart.sam_Audit_Error e LEFT JOIN smart.p14_SOP sop ON sop.SOPNo = e.SOPNo
      JOIN smart.sam_Audit_Open c ON c.UniqueClaimNo = e.UniqueClaimNo AND c.SampleTypeNo = 9 JOIN smart.sam_Master_UserList u ON u.UserNo = c.AuditorNo
      JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = u.OMDTeamNo
     WHERE coalesce(p14_Report_RootCause_Team.BusinessOrgNo, '') IN ('', '-1', '0') OR sop.BusinessOrgNo::varchar = p14_Report_RootCause_Team.BusinessOrgNo ORDER BY 2
$$;
-- The errors found on the p14 claims of a sample type, platform and business organisation.
CREATE OR REPLACE FUNCTION smart.p14_Report_RootCause_Errors(SampleTypeNo varchar DEFAULT NULL, PlatformNo varchar DEFAULT NULL, BusinessOrgNo varchar DEFAULT NULL)
RETURNS TABLE ("UniqueClaimNo" int, "ClaimID" varchar, "SampleTitle" varchar, "Platform" varchar, "BusinessOrg" varchar, "TeamName" varchar,
               "ErrorDescription" varchar, "SOPTitle" varchar, "SOPStep" varchar, "Comments" text, "OverPaidAmount" numeric, "UnderPaidAmount" numeric,
               "Outlier" boolean, "AuditDate" timestamp, "ReturnRowCount" bigint)
LANGUAGE sql STABLE AS $$
    SELECT c.UniqueClaimNo, c.ClaimID::varchar, s.SampleTitle::varchar, pl.LookupTitle::varchar, bo.LookupTitle::varchar, t.TeamName::varchar,
           et.LookupTitle::varchar, sop.SOPName::varchar, e.SOPStep::varchar, e.Comments, e.OverPaidAmount, e.UnderPaidAmount, e.Outlier, c.AuditDate, count(*) OVER ()
    FROM smart.sam_Audit_Error e JOIN smart.sam_Audit_Open c ON c.UniqueClaimNo = e.UniqueClaimNo JOIN smart.sam_Master_Sample s ON s.SampleNo = c.SampleNo
    LEFT JOIN smart.p14_SOP sop ON sop.SOPNo = e.SOPNo
    LEFT JOIN smart.sam_Master_UserList u ON u.UserNo = c.AuditorNo LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = u.OMDTeamNo
    LEFT JOIN smart.sam_System_CodeList et ON et.LookUpCategory = 'p14_ErrorType' AND et.LookupCode = e.NHErrorTypeNo::varchar
    LEFT JOIN smart.sam_System_CodeList pl ON pl.LookUpCategory = 'p14_Platform' AND pl.LookupCode = c.PlatformNo::varchar
    LEFT JOIN smart.sam_System_CodeList bo ON bo.LookUpCategory = 'p14_BusinessOrg' AND bo.LookupCode = sop.BusinessOrgNo::varchar
    WHERE s.SampleTypeNo = 9 AND (coalesce(p14_Report_RootCause_Errors.SampleTypeNo, '') IN ('', '-1', '0') OR c.SampleNo::varchar = p14_Report_RootCause_Errors.SampleTypeNo)
      AND (coalesce(p14_Report_RootCause_Errors.PlatformNo, '') IN ('', '-1', '0') OR c.PlatformNo::varchar = p14_Report_RootCause_Errors.PlatformNo)
      AND (coalesce(p14_Report_RootCause_Errors.BusinessOrgNo, '') IN ('', '-1', '0') OR sop.BusinessOrgNo::varchar = p14_Report_RootCause_Errors.BusinessOrgNo)
    ORDER BY c.UniqueClaimNo LIMIT 5000
$$;

-- ---------------------------------------------------------------- group sample (057)
CREATE TABLE IF NOT EXISTS smart.sam_Master_GroupSample (GroupSampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS GroupSampleTitle varchar(200);
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS QualityAreaNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS SampleGroupNo int;
ALTER TABLE smart.sam_Master_GroupSample ADD COLUMN IF NOT EXISTS Status boolean DEFAULT true;
CREATE TABLE IF NOT EXISTS smart.sam_Master_GroupSampleDetail (UniqueNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS GroupSampleNo int;
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS SampleNo int;
ALTER TABLE smart.sam_Master_GroupSampleDetail ADD COLUMN IF NOT EXISTS Status boolean DEFAULT true;
INSERT INTO smart.sam_Master_GroupSample (GroupSampleNo, GroupSampleTitle, QualityAreaNo, SampleTypeNo, SampleGroupNo, Status) VALUES
    (62001, 'NH OJT Group', 5, 9, 0, true)
ON CONFLICT DO NOTHING;
INSERT INTO smart.sam_Master_GroupSampleDetail (UniqueNo, GroupSampleNo, SampleNo, Status) VALUES
    (62001, 62001, 62001, true), (62002, 62001, 62002, true)
ON CONFLICT DO NOTHING;
-- Audited claims of the group's samples and those with an error, by month (PAReportType 1) or quarter (2).
CREATE OR REPLACE FUNCTION smart.p14_Report_GroupSample_Accuracy(GroupSampleNo int, PAReportType varchar DEFAULT '1', StartDate varchar DEFAULT NULL, EndDate varchar DEFAULT NULL)
RETURNS TABLE ("Period" varchar, "Audited" bigint, "Errors" bigint, "Accuracy" numeric) LANGUAGE sql STABLE AS $$
    SELECT (CASE WHEN p14_Report_GroupSample_Accuracy.PAReportType = '2' THEN to_char(c.AuditDate, 'YYYY-"Q"Q') ELSE to_char(c.AuditDate, 'YYYY-MM') END)::varchar,
           count(*), count(*) FILTER (WHERE c.FinalError), round(100.0 * count(*) FILTER (WHERE NOT coalesce(c.FinalError, false)) / count(*), 2)
    FROM smart.sam_Audit_Open c JOIN smart.sam_Master_GroupSampleDetail d ON d.SampleNo = c.SampleNo AND d.Status
    WHERE d.GroupSampleNo = p14_Report_GroupSample_Accuracy.GroupSampleNo AND c.AuditDate IS NOT NULL AND c.AuditStageNo IN (9, 11)
      AND (nullif(p14_Report_GroupSample_Accuracy.StartDate, '') IS NULL OR c.AuditDate >= p14_Report_GroupSample_Accuracy.StartDate::date) AND (nullif(p14_Report_GroupSample_Accuracy.EndDate, '') IS NULL OR c.AuditDate < p14_Report_GroupSample_Accuracy.EndDate::date + 1)
    GROUP BY 1 ORDER BY 1
$$;
