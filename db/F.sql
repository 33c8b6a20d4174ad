-- Area F: CM0-CM1, CM3-CM5 setup and administration (users, teams, mailboxes, VR teams, groups,
-- units, routing, code lists, team attributes, the menu and its roles, login IDs, month clean-up).
-- Seed keys 6000-6999, menu rows 600-699.
SET search_path = smart, public;

-- ---------------------------------------------------------------- tables
ALTER TABLE smart.sam_Master_UserList ADD COLUMN IF NOT EXISTS Location int DEFAULT 1;
ALTER TABLE smart.sam_Master_UserList ADD COLUMN IF NOT EXISTS DateStarted timestamp;
ALTER TABLE smart.sam_Master_UserList ADD COLUMN IF NOT EXISTS LoginAllowed int DEFAULT 1;
ALTER TABLE smart.sam_Master_UserList ADD COLUMN IF NOT EXISTS JobCodeNo int;
ALTER TABLE smart.sam_Master_UserList ADD COLUMN IF NOT EXISTS ServiceTeamNo int;
ALTER TABLE smart.sam_Master_UserList ADD COLUMN IF NOT EXISTS DateUpdated timestamp;
ALTER TABLE smart.sam_Master_UserList ADD COLUMN IF NOT EXISTS UpdatedBy int;
ALTER TABLE smart.sam_Master_Menu ADD COLUMN IF NOT EXISTS ApplicationNo int DEFAULT 1;

-- Teams (office teams, mailboxes, audit teams): OMDTeamNo is the team number users carry.
CREATE TABLE IF NOT EXISTS smart.sam_Master_OMDTeam (OMDTeamNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS TeamName varchar(100);
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS Description varchar(200);
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS OfficeNo int;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS FuncAlignNo int;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS ManagerNo int;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS BackUpManagerNo int;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS TeamTypeNo int;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS SampleTypeNo int;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS PlatformNo int;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS JobGroupNo int;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS BusinessOrgNo int;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS Email varchar(100);
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS Location varchar(50);
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
ALTER TABLE smart.sam_Master_OMDTeam ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

-- Samples (shared with the sampling screens).
CREATE TABLE IF NOT EXISTS smart.sam_Master_Sample (SampleNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleName varchar(200);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS SampleTitle varchar(200);
ALTER TABLE smart.sam_Master_Sample ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;

-- A user's job types in each application (SAM3 job types are code list JobType, ACCLaim's ACCLaimJobType).
CREATE TABLE IF NOT EXISTS smart.sam_Master_UserJobType (
    UserNo int NOT NULL, JobTypeNo int NOT NULL, ApplicationNo int NOT NULL DEFAULT 1,
    PRIMARY KEY (UserNo, JobTypeNo));
CREATE TABLE IF NOT EXISTS smart.sam_Journal_UserHistory (
    UserNo int, Action varchar(100), AdminNo int, DateEntered timestamp DEFAULT localtimestamp);

-- Who or what is assigned to a group, mailbox, VR team, unit, audit team or QA team, and since when.
CREATE TABLE IF NOT EXISTS smart.sam_Master_Assignment (
    AssignNo serial PRIMARY KEY, OwnerType varchar(20) NOT NULL, OwnerNo int NOT NULL,
    ItemType varchar(20) NOT NULL, ItemNo int NOT NULL, SubNo int,
    DateEntered timestamp DEFAULT localtimestamp, DateRemoved timestamp, AdminNo int);

CREATE TABLE IF NOT EXISTS smart.sam_Master_Group (
    GroupNo serial PRIMARY KEY, GroupName varchar(100), Description varchar(200),
    Status int DEFAULT 1, DateEntered timestamp DEFAULT localtimestamp);
CREATE TABLE IF NOT EXISTS smart.sam_Report_LoginID (
    UniqueNo serial PRIMARY KEY, LoginID varchar(50) NOT NULL, ProcessorNo int,
    DateEntered timestamp DEFAULT localtimestamp, AssignedBy int);
CREATE TABLE IF NOT EXISTS smart.sam_Master_Routing (
    RoutingNo serial PRIMARY KEY, RoutingName varchar(100), Description varchar(200),
    Status int DEFAULT 1, DateEntered timestamp DEFAULT localtimestamp);
CREATE TABLE IF NOT EXISTS smart.sam_Master_RoutingLine (
    LineNo serial PRIMARY KEY, RoutingNo int, PreviousAuditStageNo int, CurrentAuditStageNo int,
    NextAuditStageNo int, RuleNo int);
CREATE TABLE IF NOT EXISTS smart.sam_Master_TeamAttribute (
    AttributeNo serial PRIMARY KEY, SubTeamNo int, AttributeTypeNo int, AttributeTitle varchar(200),
    Status int DEFAULT 1, DateEntered timestamp DEFAULT localtimestamp);
CREATE TABLE IF NOT EXISTS smart.sam_Master_VRTeam (
    VRTeamNo serial PRIMARY KEY, VRTeamName varchar(100), Description varchar(200), VRTeamTypeNo int,
    SampleTypeNo int, PlatformNo int, Email varchar(100), OMDTeamNo int, Status int DEFAULT 1,
    DateEntered timestamp DEFAULT localtimestamp);
CREATE TABLE IF NOT EXISTS smart.sam_Master_Unit (UnitNo serial PRIMARY KEY);
ALTER TABLE smart.sam_Master_Unit ADD COLUMN IF NOT EXISTS UnitName varchar(100);
ALTER TABLE smart.sam_Master_Unit ADD COLUMN IF NOT EXISTS Description varchar(200);
ALTER TABLE smart.sam_Master_Unit ADD COLUMN IF NOT EXISTS UnitTypeNo int;
ALTER TABLE smart.sam_Master_Unit ADD COLUMN IF NOT EXISTS Status int DEFAULT 1;
ALTER TABLE smart.sam_Master_Unit ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;
-- The tabs of the screens that open a record in tabs; Condition1 NULL: every saved record, -1: a new one.
CREATE TABLE IF NOT EXISTS smart.sam_System_MenuTab (
    Screen varchar(20), Condition1 int, TabName varchar(50), TabValue int, SortOrder int);
-- Month-end clean-up (CM1016): the months moved to the report database.
CREATE TABLE IF NOT EXISTS smart.sam_CleanUp_MovedMonth (
    ClaimMonth date, ClaimCount int, DateMoved timestamp DEFAULT localtimestamp);

-- ---------------------------------------------------------------- helpers
CREATE OR REPLACE FUNCTION smart.cm_UserName(p int) RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT FirstName || ' ' || LastName FROM smart.sam_Master_UserList WHERE UserNo = p
$$;
CREATE OR REPLACE FUNCTION smart.cm_Code(cat varchar, code int) RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT LookupName FROM smart.sam_System_CodeList WHERE LookUpCategory = cat AND LookupCode = code::varchar ORDER BY LookupNo LIMIT 1
$$;

-- ---------------------------------------------------------------- sign-in pages and menu tree (CM1001, CM1001_dev, CM1002)
-- The development sign-in by employee ID.
CREATE OR REPLACE FUNCTION smart.dev_sam3_PWDVerification(UserName varchar)
RETURNS TABLE ("ReturnUserNo" int, "ReturnMessage" varchar, "ReturnUserJobTypeNo" int, "ReturnUserName" varchar, "ReturnEmail" varchar)
LANGUAGE sql AS $$
    SELECT u.UserNo, CASE WHEN u.Status = 1 THEN 'Success' ELSE 'Account Disabled!' END::varchar,
           u.JobTypeNo, (u.FirstName || ' ' || u.LastName)::varchar, u.Email
      FROM smart.sam_Master_UserList u WHERE u.EmployeeID = $1
    UNION ALL
    SELECT 0, 'Account Not Found!'::varchar, 0, ''::varchar, ''::varchar
     WHERE NOT EXISTS (SELECT 1 FROM smart.sam_Master_UserList u WHERE u.EmployeeID = $1)
$$;
-- The registration menu tree reads the same rows as the start page's menu.
CREATE OR REPLACE FUNCTION smart.sam3_MyMenu_List(SAMUserNo int)
RETURNS TABLE ("MenuNo" int, "MenuParentNo" int, "MenuTitle" varchar, "MenuOrder" int, "MenuIcon" varchar, "MenuLink" varchar)
LANGUAGE sql AS $$ SELECT * FROM smart.sam4_MyMenu_List($1) $$;

-- ---------------------------------------------------------------- code lists (CM1003, CM5003)
CREATE OR REPLACE FUNCTION smart.cm1003_CodeList_List(Status boolean)
RETURNS TABLE ("LookupNo" int, "LookUpCategory" varchar, "LookupCode" varchar, "LookupName" varchar, "SortOrder" int)
LANGUAGE sql AS $$
    SELECT c.LookupNo, c.LookUpCategory, c.LookupCode, c.LookupName, c.SortOrder FROM smart.sam_System_CodeList c
     WHERE (c.Status = 1) = COALESCE($1, true) ORDER BY c.LookUpCategory, c.SortOrder, c.LookupNo
$$;
CREATE OR REPLACE FUNCTION smart.cm5003_CodeList_List(LookUpCategory varchar, Status boolean)
RETURNS TABLE ("LookupNo" int, "LookupCode" varchar, "LookupTitle" varchar, "LookupName" varchar, "SortOrder" int)
LANGUAGE sql AS $$
    SELECT c.LookupNo, c.LookupCode, c.LookupTitle, c.LookupName, c.SortOrder FROM smart.sam_System_CodeList c
     WHERE c.LookUpCategory = $1 AND (c.Status = 1) = COALESCE($2, true) ORDER BY c.SortOrder, c.LookupNo
$$;
CREATE OR REPLACE FUNCTION smart.cm1003_CodeList_Detail(LookupNo int)
RETURNS TABLE ("LookupNo" int, "LookUpCategory" varchar, "LookupCode" varchar, "LookupTitle" varchar, "LookupName" varchar, "SortOrder" int, "Active" boolean)
LANGUAGE sql AS $$
    SELECT c.LookupNo, c.LookUpCategory, c.LookupCode, c.LookupTitle, c.LookupName, c.SortOrder, c.Status = 1
      FROM smart.sam_System_CodeList c WHERE c.LookupNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm1003_CodeList_Update(LookupNo int, LookupCode varchar DEFAULT NULL, LookupTitle varchar DEFAULT NULL,
    LookupName varchar DEFAULT NULL, SortOrder int DEFAULT NULL, Active boolean DEFAULT NULL, LookUpCategory varchar DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_System_CodeList c
       SET LookUpCategory = COALESCE($7, c.LookUpCategory), LookupCode = $2, LookupTitle = $3, LookupName = $4,
           SortOrder = COALESCE($5, 0), Status = CASE WHEN COALESCE($6, true) THEN 1 ELSE 0 END
     WHERE c.LookupNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm1003_CodeList_Insert(LookUpCategory varchar, LookupCode varchar DEFAULT NULL, LookupTitle varchar DEFAULT NULL,
    LookupName varchar DEFAULT NULL, SortOrder int DEFAULT NULL, Active boolean DEFAULT true)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder, Status)
    VALUES ($1, $2, COALESCE($3, $4), COALESCE($4, $3), COALESCE($5, 0), CASE WHEN COALESCE($6, true) THEN 1 ELSE 0 END)
$$;

-- ---------------------------------------------------------------- users (CM1005, CM1005a, CM1005b, CM1005c)
CREATE OR REPLACE FUNCTION smart.cm1005_Team_List()
RETURNS TABLE ("TeamNo" int, "TeamName" varchar) LANGUAGE sql AS $$
    SELECT 0, '-- None --'::varchar
    UNION ALL
    SELECT * FROM (SELECT t.OMDTeamNo, t.TeamName FROM smart.sam_Master_OMDTeam t WHERE t.Status = 1 ORDER BY t.TeamName) x
$$;
-- The teams whose users the signed-in user may change: every team for an administrator, else the
-- teams that the user manages.
CREATE OR REPLACE FUNCTION smart.cm1005_UserTeam_List(SAMUserNo int)
RETURNS TABLE ("TeamNo" int, "TeamName" varchar) LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, t.TeamName FROM smart.sam_Master_OMDTeam t
     WHERE t.Status = 1
       AND (EXISTS (SELECT 1 FROM smart.sam_Master_UserList u WHERE u.UserNo = $1 AND u.JobTypeNo = 1)
            OR $1 IN (t.ManagerNo, t.BackUpManagerNo))
     ORDER BY t.TeamName
$$;
CREATE OR REPLACE FUNCTION smart.cm1005_JobType_List(ApplicationNo int, IncludeAll boolean DEFAULT false)
RETURNS TABLE ("JobTypeNo" int, "JobType" varchar) LANGUAGE sql AS $$
    SELECT 0, '-- All --'::varchar WHERE $2
    UNION ALL
    SELECT * FROM (SELECT c.LookupCode::int, c.LookupName FROM smart.sam_System_CodeList c
     WHERE c.Status = 1 AND ((COALESCE($1, 0) IN (0, 1) AND c.LookUpCategory = 'JobType')
                          OR (COALESCE($1, 0) IN (0, 2) AND c.LookUpCategory = 'ACCLaimJobType'))
     ORDER BY c.LookUpCategory DESC, c.SortOrder) x
$$;
-- At most 1000 users; ReturnMessage is how many were found.
CREATE OR REPLACE FUNCTION smart.cm1005_UserList(LastName varchar, FirstName varchar, Status boolean, ApplicationNo int, JobTypeNo int, TeamNo int)
RETURNS TABLE ("UserNo" int, "JobTypeNo" int, "TeamNo" int, "NTID" varchar, "EmployeeID" varchar, "LastName" varchar, "FirstName" varchar,
               "JobType" varchar, "TeamName" varchar, "ReturnMessage" varchar)
LANGUAGE sql AS $$
    WITH f AS (
        SELECT u.*, t.TeamName FROM smart.sam_Master_UserList u LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = u.OMDTeamNo
         WHERE u.LastName ILIKE COALESCE($1, '') || '%' AND u.FirstName ILIKE COALESCE($2, '') || '%'
           AND (u.Status = 1) = COALESCE($3, true)
           AND (COALESCE($4, 0) <= 0 OR EXISTS (SELECT 1 FROM smart.sam_Master_UserJobType j WHERE j.UserNo = u.UserNo AND j.ApplicationNo = $4))
           AND (COALESCE($5, 0) <= 0 OR u.JobTypeNo = $5 OR EXISTS (SELECT 1 FROM smart.sam_Master_UserJobType j WHERE j.UserNo = u.UserNo AND j.JobTypeNo = $5))
           AND (COALESCE($6, 0) <= 0 OR u.OMDTeamNo = $6)
         ORDER BY u.LastName, u.FirstName LIMIT 1000)
    SELECT f.UserNo, f.JobTypeNo, f.OMDTeamNo, f.NTID, f.EmployeeID, f.LastName, f.FirstName,
           smart.cm_Code('JobType', f.JobTypeNo), f.TeamName, (SELECT count(*) FROM f)::varchar
      FROM f ORDER BY f.LastName, f.FirstName
$$;
CREATE OR REPLACE FUNCTION smart.cm1005_UserHeader(UserNo int)
RETURNS TABLE ("UserName" varchar, "NTID" varchar) LANGUAGE sql AS $$
    SELECT (u.FirstName || ' ' || u.LastName)::varchar, u.NTID FROM smart.sam_Master_UserList u WHERE u.UserNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm1005_UserDetail(UserNo int)
RETURNS TABLE ("UserNo" int, "NTID" varchar, "EmployeeID" varchar, "FirstName" varchar, "LastName" varchar, "Email" varchar,
               "TeamNo" int, "TeamName" varchar, "StatusText" varchar, "Location" int, "DateUpdated" timestamp,
               "LoginAllowed" int, "LoginAllowedText" varchar, "DateStarted" timestamp, "Active" boolean)
LANGUAGE sql AS $$
    SELECT u.UserNo, u.NTID, u.EmployeeID, u.FirstName, u.LastName, u.Email, COALESCE(u.OMDTeamNo, 0), t.TeamName,
           CASE WHEN u.Status = 1 THEN 'Active' ELSE 'Inactive' END::varchar, COALESCE(u.Location, 0), u.DateUpdated,
           COALESCE(u.LoginAllowed, 1), CASE WHEN COALESCE(u.LoginAllowed, 1) = 1 THEN 'Yes' ELSE 'No' END::varchar,
           u.DateStarted, u.Status = 1
      FROM smart.sam_Master_UserList u LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = u.OMDTeamNo
     WHERE u.UserNo = $1
$$;
-- The job types a user holds in an application (every application when ApplicationNo is empty).
CREATE OR REPLACE FUNCTION smart.cm1005_UserJobType(UserNo int, ApplicationNo int DEFAULT NULL)
RETURNS TABLE ("JobTypeNo" int, "JobType" varchar, "Checked" boolean) LANGUAGE sql AS $$
    SELECT j.JobTypeNo, smart.cm_Code(CASE WHEN j.ApplicationNo = 2 THEN 'ACCLaimJobType' ELSE 'JobType' END, j.JobTypeNo), true
      FROM smart.sam_Master_UserJobType j
     WHERE j.UserNo = $1 AND (COALESCE($2, 0) = 0 OR j.ApplicationNo = $2)
     ORDER BY j.ApplicationNo, j.JobTypeNo
$$;
CREATE OR REPLACE FUNCTION smart.cm1005_UserApplication(UserNo int)
RETURNS TABLE ("ApplicationName" varchar, "Checked" boolean) LANGUAGE sql AS $$
    SELECT c.LookupName, EXISTS (SELECT 1 FROM smart.sam_Master_UserJobType j WHERE j.UserNo = $1 AND j.ApplicationNo = c.LookupCode::int)
      FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = 'Application' AND c.Status = 1
$$;
-- How many other users already have this employee ID or LAN ID.
CREATE OR REPLACE FUNCTION smart.cm1005_CheckEmployeeID(EmployeeID varchar, NTID varchar, UserNo int DEFAULT 0)
RETURNS TABLE ("UserCount" int) LANGUAGE sql AS $$
    SELECT count(*)::int FROM smart.sam_Master_UserList u
     WHERE (u.EmployeeID = $1 OR u.NTID = $2) AND u.UserNo <> COALESCE($3, 0)
$$;
CREATE OR REPLACE FUNCTION smart.cm1005b_User_Update(UserNo int, Transaction varchar, AdminNo int DEFAULT NULL, NTID varchar DEFAULT NULL,
    EmployeeID varchar DEFAULT NULL, FirstName varchar DEFAULT NULL, LastName varchar DEFAULT NULL, Email varchar DEFAULT NULL,
    Location int DEFAULT NULL, TeamNo int DEFAULT NULL, LoginAllowed int DEFAULT NULL, DateStarted timestamp DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF Transaction = 'U1' THEN
        UPDATE smart.sam_Master_UserList u SET NTID = COALESCE(cm1005b_User_Update.NTID, u.NTID), EmployeeID = cm1005b_User_Update.EmployeeID,
               FirstName = cm1005b_User_Update.FirstName, LastName = cm1005b_User_Update.LastName, Email = cm1005b_User_Update.Email,
               Location = COALESCE(cm1005b_User_Update.Location, u.Location), OMDTeamNo = NULLIF(cm1005b_User_Update.TeamNo, 0),
               DateUpdated = localtimestamp, UpdatedBy = AdminNo
         WHERE u.UserNo = cm1005b_User_Update.UserNo;
        INSERT INTO smart.sam_Journal_UserHistory VALUES (UserNo, 'User information changed', AdminNo);
    ELSIF Transaction = 'U2' THEN
        UPDATE smart.sam_Master_UserList u SET LoginAllowed = COALESCE(cm1005b_User_Update.LoginAllowed, u.LoginAllowed),
               Status = COALESCE(cm1005b_User_Update.LoginAllowed, u.Status), DateStarted = cm1005b_User_Update.DateStarted,
               DateUpdated = localtimestamp, UpdatedBy = AdminNo
         WHERE u.UserNo = cm1005b_User_Update.UserNo;
        INSERT INTO smart.sam_Journal_UserHistory VALUES (UserNo, 'Status changed', AdminNo);
    END IF;
END $$;
-- A new user: the new UserNo in ReturnMessage, or why not.
CREATE OR REPLACE FUNCTION smart.cm1005b_User_Insert(NTID varchar DEFAULT NULL, EmployeeID varchar DEFAULT NULL, FirstName varchar DEFAULT NULL,
    LastName varchar DEFAULT NULL, Email varchar DEFAULT NULL, Location int DEFAULT NULL, TeamNo int DEFAULT NULL,
    DateStarted timestamp DEFAULT NULL, LoginAllowed int DEFAULT 1, AdminNo int DEFAULT NULL, OUT "ReturnMessage" varchar)
LANGUAGE plpgsql AS $$
DECLARE n int;
BEGIN
    IF COALESCE(NTID, '') = '' OR COALESCE(FirstName, '') = '' OR COALESCE(LastName, '') = '' THEN
        "ReturnMessage" := 'LAN ID, first name and last name are required.'; RETURN;
    END IF;
    INSERT INTO smart.sam_Master_UserList (NTID, EmployeeID, FirstName, LastName, Email, JobTypeNo, OMDTeamNo, Location, DateStarted, LoginAllowed, Status, UpdatedBy, DateUpdated)
    VALUES (NTID, EmployeeID, FirstName, LastName, Email, 0, NULLIF(TeamNo, 0), COALESCE(Location, 1), DateStarted, COALESCE(LoginAllowed, 1), COALESCE(LoginAllowed, 1), AdminNo, localtimestamp)
    RETURNING UserNo INTO n;
    INSERT INTO smart.sam_Journal_UserHistory VALUES (n, 'User created', AdminNo);
    "ReturnMessage" := n::varchar;
END $$;
-- Gives (I) or takes (D) a job type; the first SAM3 job type given also becomes the user's own.
CREATE OR REPLACE FUNCTION smart.cm1005b_UserJobType_Update(Transaction varchar, UserNo int, JobTypeNo int, OUT "ReturnMessage" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE app int := CASE WHEN EXISTS (SELECT 1 FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = 'ACCLaimJobType' AND c.LookupCode = JobTypeNo::varchar) THEN 2 ELSE 1 END;
BEGIN
    IF Transaction = 'I' THEN
        INSERT INTO smart.sam_Master_UserJobType VALUES (UserNo, JobTypeNo, app) ON CONFLICT DO NOTHING;
        IF app = 1 THEN
            UPDATE smart.sam_Master_UserList u SET JobTypeNo = cm1005b_UserJobType_Update.JobTypeNo WHERE u.UserNo = cm1005b_UserJobType_Update.UserNo AND u.JobTypeNo = 0;
        END IF;
        "ReturnMessage" := smart.cm_Code(CASE WHEN app = 2 THEN 'ACCLaimJobType' ELSE 'JobType' END, JobTypeNo) || ' is given.';
    ELSE
        DELETE FROM smart.sam_Master_UserJobType j WHERE j.UserNo = cm1005b_UserJobType_Update.UserNo AND j.JobTypeNo = cm1005b_UserJobType_Update.JobTypeNo;
        "ReturnMessage" := smart.cm_Code(CASE WHEN app = 2 THEN 'ACCLaimJobType' ELSE 'JobType' END, JobTypeNo) || ' is taken away.';
    END IF;
END $$;
CREATE OR REPLACE FUNCTION smart.cm1005b_UserHistory(UserNo int)
RETURNS TABLE ("Date" timestamp, "Action" varchar, "By" varchar) LANGUAGE sql AS $$
    SELECT h.DateEntered, h.Action, smart.cm_UserName(h.AdminNo) FROM smart.sam_Journal_UserHistory h WHERE h.UserNo = $1 ORDER BY h.DateEntered DESC
$$;
CREATE OR REPLACE FUNCTION smart.cm1005c_Application_List()
RETURNS TABLE ("ApplicationNo" int, "ApplicationName" varchar) LANGUAGE sql AS $$
    SELECT c.LookupCode::int, c.LookupName FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = 'Application' AND c.Status = 1 ORDER BY c.SortOrder
$$;
CREATE OR REPLACE FUNCTION smart.cm1005c_MenuGroup_List(ApplicationNo int)
RETURNS TABLE ("MenuNo" int, "MenuTitle" varchar) LANGUAGE sql AS $$
    SELECT 0, '-- All --'::varchar
    UNION ALL
    SELECT * FROM (SELECT m.MenuNo, m.MenuTitle FROM smart.sam_Master_Menu m
     WHERE m.MenuParentNo = 0 AND m.Status = 1 AND COALESCE(m.ApplicationNo, 1) = COALESCE($1, 1) ORDER BY m.MenuOrder, m.MenuNo) x
$$;
-- The menu items of a folder (all with 0) and whether the job type sees them.
CREATE OR REPLACE FUNCTION smart.cm1005c_MenuList(JobTypeNo int, MenuParentNo int, GrantedOnly boolean DEFAULT false)
RETURNS TABLE ("MenuNo" int, "MenuTitle" varchar, "MenuLink" varchar, "Granted" boolean, "ReturnMessage" varchar)
LANGUAGE sql AS $$
    WITH i AS (
        SELECT m.MenuNo, m.MenuTitle, m.MenuLink, m.MenuOrder, f.MenuOrder AS fo,
               EXISTS (SELECT 1 FROM smart.sam_Master_MenuRole r WHERE r.MenuNo = m.MenuNo AND r.JobTypeNo = $1) AS g
          FROM smart.sam_Master_Menu m JOIN smart.sam_Master_Menu f ON f.MenuNo = m.MenuParentNo
         WHERE m.MenuParentNo > 0 AND m.Status = 1 AND (COALESCE($2, 0) <= 0 OR m.MenuParentNo = $2))
    SELECT i.MenuNo, i.MenuTitle, i.MenuLink, i.g,
           ((SELECT count(*) FROM i WHERE g)::varchar || ' of ' || (SELECT count(*) FROM i)::varchar || ' items granted to ' || COALESCE(smart.cm_Code('JobType', $1), 'this job type') || '.')::varchar
      FROM i WHERE i.g OR NOT COALESCE($3, false) ORDER BY i.fo, i.MenuOrder, i.MenuNo
$$;
CREATE OR REPLACE FUNCTION smart.cm1005c_MenuRole_Update(JobTypeNo int, MenuNo int, Transaction varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_MenuRole (MenuNo, JobTypeNo) SELECT $2, $1 WHERE $3 = 'I' ON CONFLICT DO NOTHING;
    DELETE FROM smart.sam_Master_MenuRole r WHERE $3 = 'D' AND r.MenuNo = $2 AND r.JobTypeNo = $1;
$$;

-- ---------------------------------------------------------------- assignments (members, samples, error codes, assessments)
CREATE OR REPLACE FUNCTION smart.cm_ItemName(ItemType varchar, ItemNo int) RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT CASE $1 WHEN 'User' THEN smart.cm_UserName($2)
                   WHEN 'Sample' THEN (SELECT COALESCE(s.SampleName, s.SampleTitle) FROM smart.sam_Master_Sample s WHERE s.SampleNo = $2)
                   WHEN 'AssessmentForm' THEN (SELECT f.AssessmentFormName FROM smart.p14_AssessmentForm f WHERE f.AssessmentFormNo = $2)
                   ELSE smart.cm_Code($1, $2) END
$$;
CREATE OR REPLACE FUNCTION smart.cm_Assign_List(OwnerType varchar, OwnerNo int, ItemType varchar, Active boolean DEFAULT true)
RETURNS TABLE ("AssignNo" int, "ItemNo" int, "ItemName" varchar, "DateEntered" timestamp, "DateRemoved" timestamp)
LANGUAGE sql AS $$
    SELECT a.AssignNo, a.ItemNo, smart.cm_ItemName(a.ItemType, a.ItemNo), a.DateEntered, a.DateRemoved
      FROM smart.sam_Master_Assignment a
     WHERE a.OwnerType = $1 AND a.OwnerNo = $2 AND a.ItemType = $3 AND (a.DateRemoved IS NULL) = COALESCE($4, true)
     ORDER BY a.DateEntered DESC, a.AssignNo DESC
$$;
CREATE OR REPLACE FUNCTION smart.cm_Assign_Detail(AssignNo int)
RETURNS TABLE ("AssignNo" int, "ItemNo" int, "ItemName" varchar, "DateEntered" timestamp)
LANGUAGE sql AS $$
    SELECT a.AssignNo, a.ItemNo, smart.cm_ItemName(a.ItemType, a.ItemNo), a.DateEntered FROM smart.sam_Master_Assignment a WHERE a.AssignNo = $1
$$;
-- The item comes under the name its page sends it (UserNo, ProcessorNo, SampleNo, ConnectionNo);
-- an item already assigned is not assigned twice.
CREATE OR REPLACE FUNCTION smart.cm_Assign_Insert(OwnerType varchar, OwnerNo int, ItemType varchar, AdminNo int DEFAULT NULL, ItemNo int DEFAULT NULL,
    UserNo int DEFAULT NULL, ProcessorNo int DEFAULT NULL, SampleNo int DEFAULT NULL, ConnectionNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_Assignment (OwnerType, OwnerNo, ItemType, ItemNo, AdminNo)
    SELECT $1, $2, $3, COALESCE($5, $6, $7, $8, $9), $4
     WHERE COALESCE($5, $6, $7, $8, $9) IS NOT NULL
       AND NOT EXISTS (SELECT 1 FROM smart.sam_Master_Assignment a WHERE a.OwnerType = $1 AND a.OwnerNo = $2 AND a.ItemType = $3
                          AND a.ItemNo = COALESCE($5, $6, $7, $8, $9) AND a.DateRemoved IS NULL)
$$;
CREATE OR REPLACE FUNCTION smart.cm_Assign_Delete(AssignNo int, AdminNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_Assignment a SET DateRemoved = localtimestamp, AdminNo = COALESCE($2, a.AdminNo) WHERE a.AssignNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm_Assign_Candidates(ItemType varchar, Search varchar DEFAULT '')
RETURNS TABLE ("ItemNo" int, "ItemName" varchar) LANGUAGE sql AS $$
    SELECT * FROM (
        SELECT u.UserNo, (u.FirstName || ' ' || u.LastName)::varchar AS n FROM smart.sam_Master_UserList u WHERE $1 = 'User' AND u.Status = 1
        UNION ALL
        SELECT s.SampleNo, COALESCE(s.SampleName, s.SampleTitle) FROM smart.sam_Master_Sample s WHERE $1 = 'Sample' AND COALESCE(s.Status, 1) = 1
        UNION ALL
        SELECT c.LookupCode::int, c.LookupName FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = $1 AND c.Status = 1) x
     WHERE x.n ILIKE '%' || COALESCE($2, '') || '%' ORDER BY x.n
$$;

-- ---------------------------------------------------------------- groups (CM1006, CM1006a, CM1006b, CM1006_Assessment)
CREATE OR REPLACE FUNCTION smart.cm1006_Group_List(GroupName varchar, Status boolean)
RETURNS TABLE ("GroupNo" int, "GroupName" varchar, "Description" varchar, "MemberCount" int) LANGUAGE sql AS $$
    SELECT g.GroupNo, g.GroupName, g.Description,
           (SELECT count(*) FROM smart.sam_Master_Assignment a WHERE a.OwnerType = 'Group' AND a.OwnerNo = g.GroupNo AND a.ItemType = 'User' AND a.DateRemoved IS NULL)::int
      FROM smart.sam_Master_Group g
     WHERE g.GroupName ILIKE '%' || COALESCE($1, '') || '%' AND (g.Status = 1) = COALESCE($2, true) ORDER BY g.GroupName
$$;
CREATE OR REPLACE FUNCTION smart.cm1006_Group_Detail(GroupNo int)
RETURNS TABLE ("GroupNo" int, "GroupName" varchar, "Description" varchar, "Active" boolean) LANGUAGE sql AS $$
    SELECT g.GroupNo, g.GroupName, g.Description, g.Status = 1 FROM smart.sam_Master_Group g WHERE g.GroupNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm1006_Group_Insert(GroupName varchar DEFAULT NULL, Description varchar DEFAULT NULL, Active boolean DEFAULT true,
    AdminNo int DEFAULT NULL, OUT "ReturnMessage" varchar)
LANGUAGE plpgsql AS $$
BEGIN
    IF COALESCE(GroupName, '') = '' THEN "ReturnMessage" := 'The group needs a name.'; RETURN; END IF;
    INSERT INTO smart.sam_Master_Group (GroupName, Description, Status) VALUES (GroupName, Description, CASE WHEN COALESCE(Active, true) THEN 1 ELSE 0 END)
    RETURNING GroupNo::varchar INTO "ReturnMessage";
END $$;
CREATE OR REPLACE FUNCTION smart.cm1006_Group_Update(GroupNo int, GroupName varchar DEFAULT NULL, Description varchar DEFAULT NULL,
    Active boolean DEFAULT true, AdminNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_Group g SET GroupName = $2, Description = $3, Status = CASE WHEN COALESCE($4, true) THEN 1 ELSE 0 END WHERE g.GroupNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm1006_Group_Delete(GroupNo int)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM smart.sam_Master_Assignment a WHERE a.OwnerType = 'Group' AND a.OwnerNo = $1;
    DELETE FROM smart.sam_Master_Group g WHERE g.GroupNo = $1;
$$;
CREATE OR REPLACE FUNCTION smart.cm1006_Member_List(GroupNo int)
RETURNS TABLE ("UserNo" int, "UserName" varchar, "TeamName" varchar, "DateEntered" timestamp) LANGUAGE sql AS $$
    SELECT u.UserNo, smart.cm_UserName(u.UserNo), t.TeamName, a.DateEntered
      FROM smart.sam_Master_Assignment a JOIN smart.sam_Master_UserList u ON u.UserNo = a.ItemNo
      LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = u.OMDTeamNo
     WHERE a.OwnerType = 'Group' AND a.OwnerNo = $1 AND a.ItemType = 'User' AND a.DateRemoved IS NULL ORDER BY u.LastName, u.FirstName
$$;
CREATE OR REPLACE FUNCTION smart.cm1006_Member_Detail(GroupNo int, UserNo int)
RETURNS TABLE ("UserNo" int, "UserName" varchar, "TeamName" varchar, "DateEntered" timestamp) LANGUAGE sql AS $$
    SELECT * FROM smart.cm1006_Member_List($1) m WHERE m."UserNo" = $2
$$;
CREATE OR REPLACE FUNCTION smart.cm1006_Member_Insert(GroupNo int, UserNo int)
RETURNS void LANGUAGE sql AS $$ SELECT smart.cm_Assign_Insert('Group', $1, 'User', NULL, $2) $$;
CREATE OR REPLACE FUNCTION smart.cm1006_Member_Delete(GroupNo int, UserNo int)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_Assignment a SET DateRemoved = localtimestamp
     WHERE a.OwnerType = 'Group' AND a.OwnerNo = $1 AND a.ItemType = 'User' AND a.ItemNo = $2 AND a.DateRemoved IS NULL
$$;
CREATE OR REPLACE FUNCTION smart.cm1006_TeamUser_List(TeamNo int)
RETURNS TABLE ("UserNo" int, "UserName" varchar) LANGUAGE sql AS $$
    SELECT u.UserNo, smart.cm_UserName(u.UserNo) FROM smart.sam_Master_UserList u
     WHERE u.Status = 1 AND (COALESCE($1, 0) = 0 OR u.OMDTeamNo = $1) ORDER BY u.LastName, u.FirstName
$$;
CREATE OR REPLACE FUNCTION smart.cm1006_Assessment_List(GroupNo int, Active boolean)
RETURNS TABLE ("AssignmentNo" int, "AssessmentForm" varchar, "DateEntered" timestamp, "DateRemoved" timestamp) LANGUAGE sql AS $$
    SELECT "AssignNo", "ItemName", "DateEntered", "DateRemoved" FROM smart.cm_Assign_List('Group', $1, 'AssessmentForm', $2)
$$;
CREATE OR REPLACE FUNCTION smart.cm1006_Assessment_Detail(AssignmentNo int)
RETURNS TABLE ("AssignmentNo" int, "AssessmentForm" varchar) LANGUAGE sql AS $$
    SELECT "AssignNo", "ItemName" FROM smart.cm_Assign_Detail($1)
$$;
CREATE OR REPLACE FUNCTION smart.cm1006_Assessment_Insert(GroupNo int, AssessmentFormNo int, AdminNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$ SELECT smart.cm_Assign_Insert('Group', $1, 'AssessmentForm', $3, $2) $$;
CREATE OR REPLACE FUNCTION smart.cm1006_Assessment_Delete(AssignmentNo int, AdminNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$ SELECT smart.cm_Assign_Delete($1, $2) $$;
-- The active forms of Assessment Setup (054).
CREATE OR REPLACE FUNCTION smart.cm1006_AssessmentForm_List()
RETURNS TABLE ("AssessmentFormNo" int, "AssessmentForm" varchar) LANGUAGE sql AS $$
    SELECT f.AssessmentFormNo, f.AssessmentFormName FROM smart.p14_AssessmentForm f WHERE f.Status ORDER BY f.AssessmentFormName
$$;

-- ---------------------------------------------------------------- audit teams (CM1009)
CREATE OR REPLACE FUNCTION smart.cm1009_Team_List(JobGroupNo int, SampleTypeNo int, Status boolean)
RETURNS TABLE ("TeamNo" int, "SampleType" varchar, "TeamName" varchar, "ManagerName" varchar, "MemberCount" int) LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, smart.cm_Code('SampleType', t.SampleTypeNo), t.TeamName, smart.cm_UserName(t.ManagerNo),
           (SELECT count(*) FROM smart.sam_Master_Assignment a WHERE a.OwnerType = 'Team' AND a.OwnerNo = t.OMDTeamNo AND a.ItemType = 'User' AND a.DateRemoved IS NULL)::int
      FROM smart.sam_Master_OMDTeam t
     WHERE t.JobGroupNo = $1 AND (COALESCE($2, 0) <= 0 OR t.SampleTypeNo = $2 OR $1 = 2) AND (t.Status = 1) = COALESCE($3, true)
     ORDER BY t.OMDTeamNo
$$;
CREATE OR REPLACE FUNCTION smart.cm1009_Team_Detail(TeamNo int)
RETURNS TABLE ("TeamNo" int, "TeamName" varchar, "Description" varchar, "JobGroup" varchar, "JobGroupNo" varchar, "ManagerName" varchar,
               "Email" varchar, "Location" varchar, "SampleType" varchar, "SampleTypeNo" varchar, "Active" boolean) LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, t.TeamName, t.Description, smart.cm_Code('JobGroup', t.JobGroupNo), t.JobGroupNo::varchar, smart.cm_UserName(t.ManagerNo),
           t.Email, t.Location, smart.cm_Code('SampleType', t.SampleTypeNo), COALESCE(t.SampleTypeNo, 1)::varchar, t.Status = 1
      FROM smart.sam_Master_OMDTeam t WHERE t.OMDTeamNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm1009_Team_Update(TeamNo int, Transaction varchar DEFAULT 'UD', AdminNo int DEFAULT NULL, TeamName varchar DEFAULT NULL,
    Description varchar DEFAULT NULL, JobGroupNo int DEFAULT NULL, Email varchar DEFAULT NULL, Location varchar DEFAULT NULL,
    SampleTypeNo int DEFAULT NULL, Active boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_OMDTeam t SET TeamName = $4, Description = $5, JobGroupNo = COALESCE($6, t.JobGroupNo), Email = $7, Location = $8,
           SampleTypeNo = COALESCE($9, t.SampleTypeNo)
     WHERE t.OMDTeamNo = $1 AND $2 = 'UD';
    UPDATE smart.sam_Master_OMDTeam t SET Status = CASE WHEN COALESCE($10, true) THEN 1 ELSE 0 END WHERE t.OMDTeamNo = $1 AND $2 = 'US';
$$;
CREATE OR REPLACE FUNCTION smart.cm1009_Team_Insert(AdminNo int DEFAULT NULL, TeamName varchar DEFAULT NULL, Description varchar DEFAULT NULL,
    JobGroupNo int DEFAULT NULL, Email varchar DEFAULT NULL, Location varchar DEFAULT NULL, SampleTypeNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_OMDTeam (TeamName, Description, JobGroupNo, Email, Location, SampleTypeNo, TeamTypeNo, Status)
    VALUES ($2, $3, COALESCE($4, 1), $5, $6, $7, 1, 1)
$$;
CREATE OR REPLACE FUNCTION smart.cm1009_TeamMember_List(TeamNo int)
RETURNS TABLE ("UserNo" int, "UserName" varchar) LANGUAGE sql AS $$
    SELECT a.ItemNo, smart.cm_UserName(a.ItemNo) FROM smart.sam_Master_Assignment a
     WHERE a.OwnerType = 'Team' AND a.OwnerNo = $1 AND a.ItemType = 'User' AND a.DateRemoved IS NULL ORDER BY 2
$$;
-- One row of the team's member names, none when the team has no members.
CREATE OR REPLACE FUNCTION smart.cm1009_MemberList(TeamNo int)
RETURNS TABLE ("TeamNo" int, "MemberNames" varchar) LANGUAGE sql AS $$
    SELECT $1, string_agg("UserName", ', ')::varchar FROM smart.cm1009_TeamMember_List($1) HAVING count(*) > 0
$$;
CREATE OR REPLACE FUNCTION smart.cm1009_User_List()
RETURNS TABLE ("UserNo" int, "UserName" varchar) LANGUAGE sql AS $$
    SELECT u.UserNo, smart.cm_UserName(u.UserNo) FROM smart.sam_Master_UserList u WHERE u.Status = 1 ORDER BY u.LastName, u.FirstName
$$;
CREATE OR REPLACE FUNCTION smart.cm1009_Member_Insert(TeamNo int, UserNo int)
RETURNS void LANGUAGE sql AS $$ SELECT smart.cm_Assign_Insert('Team', $1, 'User', NULL, $2) $$;
-- Takes a member off the team unless it is the user's only team: then the user's name comes back.
CREATE OR REPLACE FUNCTION smart.cm1009_Member_Remove(TeamNo int, UserNo int, OUT "ReturnMessage" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF NOT EXISTS (SELECT 1 FROM smart.sam_Master_Assignment a WHERE a.OwnerType = 'Team' AND a.ItemType = 'User' AND a.ItemNo = UserNo
                      AND a.OwnerNo <> TeamNo AND a.DateRemoved IS NULL) THEN
        "ReturnMessage" := smart.cm_UserName(UserNo); RETURN;
    END IF;
    UPDATE smart.sam_Master_Assignment a SET DateRemoved = localtimestamp
     WHERE a.OwnerType = 'Team' AND a.OwnerNo = TeamNo AND a.ItemType = 'User' AND a.ItemNo = UserNo AND a.DateRemoved IS NULL;
    "ReturnMessage" := '';
END $$;
CREATE OR REPLACE FUNCTION smart.cm1009_MemberPlatform_Grid(TeamNo int)
RETURNS TABLE ("UserNo" int, "UserName" varchar, "Platforms" varchar) LANGUAGE sql AS $$
    SELECT p.SubNo, smart.cm_UserName(p.SubNo), string_agg(smart.cm_Code('Platform', p.ItemNo), ', ' ORDER BY p.ItemNo)::varchar
      FROM smart.sam_Master_Assignment p
     WHERE p.OwnerType = 'TeamPlatform' AND p.OwnerNo = $1 AND p.DateRemoved IS NULL GROUP BY p.SubNo ORDER BY 2
$$;
CREATE OR REPLACE FUNCTION smart.cm1009_MemberPlatform_List(TeamNo int, UserNo int)
RETURNS TABLE ("PlatformNo" int) LANGUAGE sql AS $$
    SELECT p.ItemNo FROM smart.sam_Master_Assignment p
     WHERE p.OwnerType = 'TeamPlatform' AND p.OwnerNo = $1 AND p.SubNo = $2 AND p.DateRemoved IS NULL
$$;
CREATE OR REPLACE FUNCTION smart.cm1009_MemberPlatform_Update(TeamNo int, UserNo int, Transaction varchar, PlatformNo int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_Assignment (OwnerType, OwnerNo, ItemType, ItemNo, SubNo)
    SELECT 'TeamPlatform', $1, 'Platform', $4, $2
     WHERE $3 = 'PI' AND NOT EXISTS (SELECT 1 FROM smart.sam_Master_Assignment p WHERE p.OwnerType = 'TeamPlatform' AND p.OwnerNo = $1
                                        AND p.SubNo = $2 AND p.ItemNo = $4 AND p.DateRemoved IS NULL);
    UPDATE smart.sam_Master_Assignment p SET DateRemoved = localtimestamp
     WHERE $3 = 'PD' AND p.OwnerType = 'TeamPlatform' AND p.OwnerNo = $1 AND p.SubNo = $2 AND p.ItemNo = $4 AND p.DateRemoved IS NULL;
$$;

-- ---------------------------------------------------------------- claim managers and processors (CM1010)
CREATE OR REPLACE FUNCTION smart.cm1010_Team_List()
RETURNS TABLE ("OMDTeamNo" int, "TeamName" varchar, "ManagerName" varchar, "ProcessorCount" int) LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, t.TeamName, smart.cm_UserName(t.ManagerNo),
           (SELECT count(*) FROM smart.sam_Master_UserList u WHERE u.OMDTeamNo = t.OMDTeamNo AND u.JobTypeNo = 2 AND u.Status = 1)::int
      FROM smart.sam_Master_OMDTeam t WHERE t.Status = 1 AND COALESCE(t.TeamTypeNo, 1) = 1 ORDER BY t.TeamName
$$;
CREATE OR REPLACE FUNCTION smart.cm1010_Team_Detail(OMDTeamNo int)
RETURNS TABLE ("ManagerNo" int, "TeamName" varchar, "ManagerName" varchar) LANGUAGE sql AS $$
    SELECT t.ManagerNo, t.TeamName, smart.cm_UserName(t.ManagerNo) FROM smart.sam_Master_OMDTeam t WHERE t.OMDTeamNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm_LoginIDs(p int) RETURNS varchar LANGUAGE sql STABLE AS $$
    SELECT string_agg(l.LoginID, ', ' ORDER BY l.LoginID) FROM smart.sam_Report_LoginID l WHERE l.ProcessorNo = p
$$;
-- The team's processors, at most 100; ReturnRowCount is how many.
CREATE OR REPLACE FUNCTION smart.cm1010_Processor_List(OMDTeamNo int)
RETURNS TABLE ("UserNo" int, "UserName" varchar, "EmployeeID" varchar, "LoginIDs" varchar, "ReturnRowCount" int) LANGUAGE sql AS $$
    WITH p AS (SELECT u.* FROM smart.sam_Master_UserList u WHERE u.OMDTeamNo = $1 AND u.JobTypeNo = 2 AND u.Status = 1
                ORDER BY u.LastName, u.FirstName LIMIT 100)
    SELECT p.UserNo, smart.cm_UserName(p.UserNo), p.EmployeeID, smart.cm_LoginIDs(p.UserNo), (SELECT count(*) FROM p)::int
      FROM p ORDER BY p.LastName, p.FirstName
$$;
CREATE OR REPLACE FUNCTION smart.cm1010_User_Detail(UserNo int)
RETURNS TABLE ("UserNo" int, "NTID" varchar, "EmployeeID" varchar, "FirstName" varchar, "LastName" varchar, "Email" varchar,
               "LoginAllowed" int, "LoginAllowedText" varchar, "Active" boolean, "JobCode" varchar, "JobCodeNo" int,
               "ServiceTeam" varchar, "ServiceTeamNo" int, "TeamName" varchar, "OMDTeamNo" int, "LoginIDs" varchar) LANGUAGE sql AS $$
    SELECT u.UserNo, u.NTID, u.EmployeeID, u.FirstName, u.LastName, u.Email, COALESCE(u.LoginAllowed, 1),
           CASE WHEN COALESCE(u.LoginAllowed, 1) = 1 THEN 'Yes' ELSE 'No' END::varchar, u.Status = 1,
           smart.cm_Code('JobCode', u.JobCodeNo), u.JobCodeNo, smart.cm_Code('ServiceTeam', u.ServiceTeamNo), u.ServiceTeamNo,
           t.TeamName, u.OMDTeamNo, smart.cm_LoginIDs(u.UserNo)
      FROM smart.sam_Master_UserList u LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = u.OMDTeamNo WHERE u.UserNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm1010_User_Update(UserNo int, AdminNo int DEFAULT NULL, NTID varchar DEFAULT NULL, EmployeeID varchar DEFAULT NULL,
    FirstName varchar DEFAULT NULL, LastName varchar DEFAULT NULL, Email varchar DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_UserList u SET NTID = COALESCE($3, u.NTID), EmployeeID = $4, FirstName = $5, LastName = $6, Email = $7,
           DateUpdated = localtimestamp, UpdatedBy = $2 WHERE u.UserNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm1010_UserStatus_Update(UserNo int, AdminNo int DEFAULT NULL, LoginAllowed int DEFAULT NULL, Active boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_UserList u SET LoginAllowed = COALESCE($3, u.LoginAllowed),
           Status = CASE WHEN $4 IS NULL THEN u.Status WHEN $4 THEN 1 ELSE 0 END, DateUpdated = localtimestamp, UpdatedBy = $2
     WHERE u.UserNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm1010_UserJob_Update(UserNo int, JobCodeNo int DEFAULT NULL, ServiceTeamNo int DEFAULT NULL, OMDTeamNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_UserList u SET JobCodeNo = COALESCE($2, u.JobCodeNo), ServiceTeamNo = COALESCE($3, u.ServiceTeamNo),
           OMDTeamNo = COALESCE($4, u.OMDTeamNo), DateUpdated = localtimestamp WHERE u.UserNo = $1
$$;
-- A new claim processor (job type 2) or claim manager (4, who then manages the team): the new
-- UserNo in ReturnMessage, or why not.
CREATE OR REPLACE FUNCTION smart.cm1010_User_Insert(NTID varchar DEFAULT NULL, EmployeeID varchar DEFAULT NULL, FirstName varchar DEFAULT NULL,
    LastName varchar DEFAULT NULL, Email varchar DEFAULT NULL, JobTypeNo int DEFAULT NULL, OMDTeamNo int DEFAULT NULL, LoginAllowed int DEFAULT 1,
    JobCodeNo int DEFAULT NULL, ServiceTeamNo int DEFAULT NULL, AdminNo int DEFAULT NULL, OUT "ReturnMessage" varchar)
LANGUAGE plpgsql AS $$
DECLARE n int;
BEGIN
    IF COALESCE(NTID, '') = '' OR COALESCE(FirstName, '') = '' OR COALESCE(LastName, '') = '' THEN
        "ReturnMessage" := 'LAN ID, first name and last name are required.'; RETURN;
    END IF;
    INSERT INTO smart.sam_Master_UserList (NTID, EmployeeID, FirstName, LastName, Email, JobTypeNo, OMDTeamNo, LoginAllowed, JobCodeNo, ServiceTeamNo, UpdatedBy, DateUpdated)
    VALUES (NTID, EmployeeID, FirstName, LastName, Email, COALESCE(JobTypeNo, 2), OMDTeamNo, COALESCE(LoginAllowed, 1), JobCodeNo, ServiceTeamNo, AdminNo, localtimestamp)
    RETURNING UserNo INTO n;
    INSERT INTO smart.sam_Master_UserJobType VALUES (n, COALESCE(JobTypeNo, 2), 1) ON CONFLICT DO NOTHING;
    IF JobTypeNo = 4 THEN UPDATE smart.sam_Master_OMDTeam t SET ManagerNo = n WHERE t.OMDTeamNo = cm1010_User_Insert.OMDTeamNo; END IF;
    "ReturnMessage" := n::varchar;
END $$;
CREATE OR REPLACE FUNCTION smart.cm1010_LoginID_List(ProcessorNo int)
RETURNS TABLE ("UniqueNo" int, "LoginID" varchar, "ProcessorNo" int) LANGUAGE sql AS $$
    SELECT l.UniqueNo, l.LoginID, l.ProcessorNo FROM smart.sam_Report_LoginID l WHERE l.ProcessorNo = $1 ORDER BY l.LoginID
$$;
CREATE OR REPLACE FUNCTION smart.cm1010_LoginID_Insert(LoginID varchar, ProcessorNo int)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Report_LoginID (LoginID, ProcessorNo) SELECT $1, $2
     WHERE NOT EXISTS (SELECT 1 FROM smart.sam_Report_LoginID l WHERE l.LoginID = $1 AND l.ProcessorNo = $2)
$$;
CREATE OR REPLACE FUNCTION smart.cm1010_LoginID_Delete(UniqueNo int)
RETURNS void LANGUAGE sql AS $$ DELETE FROM smart.sam_Report_LoginID l WHERE l.UniqueNo = $1 $$;
CREATE OR REPLACE FUNCTION smart.cm1010_Code_List(Category varchar)
RETURNS TABLE ("LookupCode" varchar, "LookupName" varchar) LANGUAGE sql AS $$
    SELECT c.LookupCode, c.LookupName FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = $1 AND c.Status = 1 ORDER BY c.SortOrder
$$;
-- Users found by name or employee ID, at most 25; ReturnMessage is how many.
CREATE OR REPLACE FUNCTION smart.cm1010_ExistingUser_List(FirstName varchar, LastName varchar, EmployeeID varchar)
RETURNS TABLE ("UserNo" int, "UserName" varchar, "ReturnMessage" varchar) LANGUAGE sql AS $$
    WITH f AS (SELECT u.* FROM smart.sam_Master_UserList u
                WHERE u.Status = 1 AND u.FirstName ILIKE COALESCE($1, '') || '%' AND u.LastName ILIKE COALESCE($2, '') || '%'
                  AND COALESCE(u.EmployeeID, '') ILIKE COALESCE($3, '') || '%' ORDER BY u.LastName, u.FirstName LIMIT 25)
    SELECT f.UserNo, (smart.cm_UserName(f.UserNo) || ' (' || COALESCE(f.EmployeeID, '') || ')')::varchar, (SELECT count(*) FROM f)::varchar
      FROM f ORDER BY f.LastName, f.FirstName
$$;
CREATE OR REPLACE FUNCTION smart.cm1010_ExistingUser_Assign(UserNo int, JobTypeNo int, OMDTeamNo int, AdminNo int DEFAULT NULL, OUT "ReturnMessage" varchar)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF UserNo IS NULL THEN "ReturnMessage" := 'Choose a user first.'; RETURN; END IF;
    UPDATE smart.sam_Master_UserList u SET OMDTeamNo = OMDTeamNo, JobTypeNo = CASE WHEN JobTypeNo = 2 THEN 2 ELSE u.JobTypeNo END,
           DateUpdated = localtimestamp, UpdatedBy = AdminNo WHERE u.UserNo = UserNo;
    INSERT INTO smart.sam_Master_UserJobType VALUES (UserNo, JobTypeNo, 1) ON CONFLICT DO NOTHING;
    IF JobTypeNo = 4 THEN UPDATE smart.sam_Master_OMDTeam t SET ManagerNo = UserNo WHERE t.OMDTeamNo = OMDTeamNo; END IF;
    "ReturnMessage" := smart.cm_UserName(UserNo) || ' is assigned as claim ' || CASE WHEN JobTypeNo = 4 THEN 'manager' ELSE 'processor' END || '.';
END $$;

-- ---------------------------------------------------------------- office teams (CM1011) and mailboxes (CM1012)
CREATE OR REPLACE FUNCTION smart.cm1011_Office_List()
RETURNS TABLE ("LookupCode" varchar, "LookupName" varchar) LANGUAGE sql AS $$ SELECT * FROM smart.cm1010_Code_List('Office') $$;
CREATE OR REPLACE FUNCTION smart.cm1011_FuncAlign_List()
RETURNS TABLE ("LookupCode" varchar, "LookupName" varchar) LANGUAGE sql AS $$ SELECT * FROM smart.cm1010_Code_List('FuncAlign') $$;
CREATE OR REPLACE FUNCTION smart.cm1011_Manager_List()
RETURNS TABLE ("UserNo" int, "UserName" varchar) LANGUAGE sql AS $$
    SELECT u.UserNo, smart.cm_UserName(u.UserNo) FROM smart.sam_Master_UserList u WHERE u.Status = 1 AND u.JobTypeNo IN (1, 3, 4, 5) ORDER BY u.LastName, u.FirstName
$$;
CREATE OR REPLACE FUNCTION smart.cm1011_Team_List(OfficeNo int, FuncAlignNo int, Status boolean)
RETURNS TABLE ("OMDTeamNo" int, "TeamName" varchar, "ManagerName" varchar, "BackUpManagerName" varchar) LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, t.TeamName, smart.cm_UserName(t.ManagerNo), smart.cm_UserName(t.BackUpManagerNo)
      FROM smart.sam_Master_OMDTeam t
     WHERE t.OfficeNo = $1 AND t.FuncAlignNo = $2 AND (t.Status = 1) = COALESCE($3, true) ORDER BY t.OMDTeamNo
$$;
CREATE OR REPLACE FUNCTION smart.cm1011_Team_Detail(OMDTeamNo int)
RETURNS TABLE ("OMDTeamNo" int, "TeamName" varchar, "OfficeName" varchar, "OfficeNo" varchar, "FuncAlign" varchar, "FuncAlignNo" varchar,
               "ManagerName" varchar, "BackUpManagerName" varchar, "ManagerNo" int, "BackUpManagerNo" int, "Active" boolean) LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, t.TeamName, smart.cm_Code('Office', t.OfficeNo), t.OfficeNo::varchar, smart.cm_Code('FuncAlign', t.FuncAlignNo),
           t.FuncAlignNo::varchar, smart.cm_UserName(t.ManagerNo), smart.cm_UserName(t.BackUpManagerNo), t.ManagerNo, t.BackUpManagerNo, t.Status = 1
      FROM smart.sam_Master_OMDTeam t WHERE t.OMDTeamNo = $1
$$;
-- UD changes the detail (and the managers), US the status.
CREATE OR REPLACE FUNCTION smart.cm1011_Team_Update(OMDTeamNo int, Transaction varchar DEFAULT 'UD', ManagerNo int DEFAULT NULL, BackUpManagerNo int DEFAULT NULL,
    AdminNo int DEFAULT NULL, TeamName varchar DEFAULT NULL, OfficeNo int DEFAULT NULL, FuncAlignNo int DEFAULT NULL, Active boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_OMDTeam t SET TeamName = COALESCE($6, t.TeamName), OfficeNo = COALESCE($7, t.OfficeNo), FuncAlignNo = COALESCE($8, t.FuncAlignNo),
           ManagerNo = COALESCE($3, t.ManagerNo), BackUpManagerNo = COALESCE($4, t.BackUpManagerNo)
     WHERE t.OMDTeamNo = $1 AND $2 = 'UD';
    UPDATE smart.sam_Master_OMDTeam t SET Status = CASE WHEN COALESCE($9, true) THEN 1 ELSE 0 END WHERE t.OMDTeamNo = $1 AND $2 = 'US';
$$;
CREATE OR REPLACE FUNCTION smart.cm1011_Team_Insert(ManagerNo int DEFAULT NULL, BackUpManagerNo int DEFAULT NULL, AdminNo int DEFAULT NULL,
    TeamName varchar DEFAULT NULL, OfficeNo int DEFAULT NULL, FuncAlignNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_OMDTeam (TeamName, OfficeNo, FuncAlignNo, ManagerNo, BackUpManagerNo, TeamTypeNo, JobGroupNo, Status)
    VALUES ($4, $5, $6, $1, $2, 1, 1, 1)
$$;
CREATE OR REPLACE FUNCTION smart.cm1012_MailBox_List(SampleTypeNo int, PlatformNo int, TeamTypeNo int, Status boolean)
RETURNS TABLE ("OMDTeamNo" int, "TeamTypeNo" int, "TeamName" varchar, "Email" varchar, "SampleType" varchar, "Platform" varchar, "TeamType" varchar)
LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, t.TeamTypeNo, t.TeamName, t.Email, smart.cm_Code('SampleType', t.SampleTypeNo), smart.cm_Code('Platform', t.PlatformNo),
           smart.cm_Code('TeamType', t.TeamTypeNo)
      FROM smart.sam_Master_OMDTeam t
     WHERE t.Email IS NOT NULL AND (COALESCE($1, 0) <= 0 OR t.SampleTypeNo = $1) AND (COALESCE($2, 0) <= 0 OR t.PlatformNo = $2)
       AND (COALESCE($3, 0) <= 0 OR t.TeamTypeNo = $3) AND (t.Status = 1) = COALESCE($4, true)
     ORDER BY t.OMDTeamNo
$$;
CREATE OR REPLACE FUNCTION smart.cm1012_MailBox_Detail(OMDTeamNo int)
RETURNS TABLE ("OMDTeamNo" int, "TeamName" varchar, "Email" varchar, "SampleType" varchar, "Platform" varchar, "TeamType" varchar,
               "SampleTypeNo" varchar, "PlatformNo" varchar, "TeamTypeNo" varchar, "ManagerName" varchar, "BackUpManagerName" varchar,
               "ManagerNo" int, "BackUpManagerNo" int, "Active" boolean) LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, t.TeamName, t.Email, smart.cm_Code('SampleType', t.SampleTypeNo), smart.cm_Code('Platform', t.PlatformNo),
           smart.cm_Code('TeamType', t.TeamTypeNo), t.SampleTypeNo::varchar, t.PlatformNo::varchar, t.TeamTypeNo::varchar,
           smart.cm_UserName(t.ManagerNo), smart.cm_UserName(t.BackUpManagerNo), t.ManagerNo, t.BackUpManagerNo, t.Status = 1
      FROM smart.sam_Master_OMDTeam t WHERE t.OMDTeamNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm1012_MailBox_Update(OMDTeamNo int, Transaction varchar DEFAULT 'UD', ManagerNo int DEFAULT NULL, BackUpManagerNo int DEFAULT NULL,
    AdminNo int DEFAULT NULL, TeamName varchar DEFAULT NULL, Email varchar DEFAULT NULL, Active boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_OMDTeam t SET TeamName = COALESCE($6, t.TeamName), Email = COALESCE($7, t.Email),
           ManagerNo = COALESCE($3, t.ManagerNo), BackUpManagerNo = COALESCE($4, t.BackUpManagerNo)
     WHERE t.OMDTeamNo = $1 AND $2 = 'UD';
    UPDATE smart.sam_Master_OMDTeam t SET Status = CASE WHEN COALESCE($8, true) THEN 1 ELSE 0 END WHERE t.OMDTeamNo = $1 AND $2 = 'US';
$$;
CREATE OR REPLACE FUNCTION smart.cm1012_MailBox_Insert(ManagerNo int DEFAULT NULL, BackUpManagerNo int DEFAULT NULL, AdminNo int DEFAULT NULL,
    TeamName varchar DEFAULT NULL, Email varchar DEFAULT NULL, SampleTypeNo int DEFAULT NULL, PlatformNo int DEFAULT NULL, TeamTypeNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_OMDTeam (TeamName, Email, SampleTypeNo, PlatformNo, TeamTypeNo, ManagerNo, BackUpManagerNo, JobGroupNo, Status)
    VALUES ($4, COALESCE($5, ''), $6, $7, $8, $1, $2, 2, 1)
$$;
CREATE OR REPLACE FUNCTION smart.sam3_MenuTab_List(Screen varchar, Condition1 int)
RETURNS TABLE ("TabName" varchar, "TabValue" int) LANGUAGE sql AS $$
    SELECT m.TabName, m.TabValue FROM smart.sam_System_MenuTab m
     WHERE m.Screen = $1 AND (m.Condition1 = $2 OR (m.Condition1 IS NULL AND COALESCE($2, 0) <> -1)) ORDER BY m.SortOrder
$$;

-- ---------------------------------------------------------------- login IDs (CM1013)
CREATE OR REPLACE FUNCTION smart.cm1013_LoginID_List(Assigned boolean)
RETURNS TABLE ("UniqueNo" int, "LoginID" varchar, "ProcessorName" varchar, "DateEntered" timestamp) LANGUAGE sql AS $$
    SELECT l.UniqueNo, l.LoginID, smart.cm_UserName(l.ProcessorNo), l.DateEntered FROM smart.sam_Report_LoginID l
     WHERE (l.ProcessorNo IS NOT NULL) = COALESCE($1, false) ORDER BY l.LoginID
$$;
CREATE OR REPLACE FUNCTION smart.cm1013_LoginID_Detail(UniqueNo int)
RETURNS TABLE ("UniqueNo" int, "LoginID" varchar, "ProcessorName" varchar) LANGUAGE sql AS $$
    SELECT l.UniqueNo, l.LoginID, smart.cm_UserName(l.ProcessorNo) FROM smart.sam_Report_LoginID l WHERE l.UniqueNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm1013_LoginID_Assign(UniqueNo int, ProcessorNo int, AdminNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Report_LoginID l SET ProcessorNo = $2, AssignedBy = $3 WHERE l.UniqueNo = $1 AND $2 IS NOT NULL
$$;
CREATE OR REPLACE FUNCTION smart.cm1013_Processor_List()
RETURNS TABLE ("UserNo" int, "UserName" varchar) LANGUAGE sql AS $$
    SELECT u.UserNo, smart.cm_UserName(u.UserNo) FROM smart.sam_Master_UserList u WHERE u.Status = 1 AND u.JobTypeNo = 2 ORDER BY u.LastName, u.FirstName
$$;

-- ---------------------------------------------------------------- validation review teams (CM1014)
-- 0 in a filter is "all"; an empty filter (the drop-downs not filled yet) lists nothing.
CREATE OR REPLACE FUNCTION smart.cm1014_VRTeam_List(SampleTypeNo int, VRTeamTypeNo int, PlatformNo int)
RETURNS TABLE ("VRTeamNo" int, "VRTeamTypeNo" int, "VRTeamName" varchar, "VRTeamType" varchar, "SampleType" varchar, "Platform" varchar, "StatusText" varchar)
LANGUAGE sql AS $$
    SELECT v.VRTeamNo, v.VRTeamTypeNo, v.VRTeamName, smart.cm_Code('VRTeamType', v.VRTeamTypeNo), smart.cm_Code('SampleType', v.SampleTypeNo),
           smart.cm_Code('Platform', v.PlatformNo), CASE WHEN v.Status = 1 THEN 'Active' ELSE 'Inactive' END::varchar
      FROM smart.sam_Master_VRTeam v
     WHERE ($1 <= 0 OR v.SampleTypeNo = $1) AND ($2 <= 0 OR v.VRTeamTypeNo = $2) AND ($3 <= 0 OR v.PlatformNo = $3)
     ORDER BY v.VRTeamNo
$$;
CREATE OR REPLACE FUNCTION smart.cm1014_VRTeam_Detail(VRTeamNo int)
RETURNS TABLE ("VRTeamNo" int, "VRTeamTypeNo" int, "VRTeamName" varchar, "Description" varchar, "VRTeamType" varchar, "SampleTypeNo" int,
               "SampleType" varchar, "PlatformNo" int, "Platform" varchar, "Email" varchar, "DateEntered" timestamp, "MailBox" varchar, "Active" boolean)
LANGUAGE sql AS $$
    SELECT v.VRTeamNo, v.VRTeamTypeNo, v.VRTeamName, v.Description, smart.cm_Code('VRTeamType', v.VRTeamTypeNo), v.SampleTypeNo,
           smart.cm_Code('SampleType', v.SampleTypeNo), v.PlatformNo, smart.cm_Code('Platform', v.PlatformNo), v.Email, v.DateEntered,
           t.TeamName, v.Status = 1
      FROM smart.sam_Master_VRTeam v LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = v.OMDTeamNo WHERE v.VRTeamNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm1014_VRTeam_Update(VRTeamNo int, VRTeamTypeNo int DEFAULT NULL, Transaction varchar DEFAULT 'UD', AdminNo int DEFAULT NULL,
    VRTeamName varchar DEFAULT NULL, Description varchar DEFAULT NULL, SampleTypeNo int DEFAULT NULL, PlatformNo int DEFAULT NULL,
    Email varchar DEFAULT NULL, Active boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_VRTeam v SET VRTeamName = COALESCE($5, v.VRTeamName), Description = $6, VRTeamTypeNo = COALESCE($2, v.VRTeamTypeNo),
           SampleTypeNo = COALESCE($7, v.SampleTypeNo), PlatformNo = COALESCE($8, v.PlatformNo), Email = $9
     WHERE v.VRTeamNo = $1 AND $3 = 'UD';
    UPDATE smart.sam_Master_VRTeam v SET Status = CASE WHEN COALESCE($10, true) THEN 1 ELSE 0 END WHERE v.VRTeamNo = $1 AND $3 = 'US';
$$;
CREATE OR REPLACE FUNCTION smart.cm1014_VRTeam_Insert(OMDTeamNo int DEFAULT NULL, AdminNo int DEFAULT NULL, VRTeamName varchar DEFAULT NULL,
    Description varchar DEFAULT NULL, VRTeamTypeNo int DEFAULT NULL, SampleTypeNo int DEFAULT NULL, PlatformNo int DEFAULT NULL, Email varchar DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_VRTeam (VRTeamName, Description, VRTeamTypeNo, SampleTypeNo, PlatformNo, Email, OMDTeamNo)
    VALUES ($3, $4, $5, $6, $7, $8, CASE WHEN $5 = 2 THEN $1 END)
$$;
CREATE OR REPLACE FUNCTION smart.cm1014_MailBox_List()
RETURNS TABLE ("OMDTeamNo" int, "TeamName" varchar) LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, t.TeamName FROM smart.sam_Master_OMDTeam t WHERE t.Email IS NOT NULL AND t.Status = 1 ORDER BY t.TeamName
$$;

-- ---------------------------------------------------------------- month-end clean-up (CM1016)
-- The claims of last month (report month) in the claim store, Open until their stage is Closed (9),
-- while the month is not moved yet.
CREATE OR REPLACE FUNCTION smart.sam3_CleanUP_LastMonth_Claim()
RETURNS TABLE (ClaimMonth date, ClaimStatus varchar) LANGUAGE sql STABLE AS $$
    SELECT date_trunc('month', o.ReportMonth)::date, (CASE WHEN o.AuditStageNo = 9 THEN 'Closed' ELSE 'Open' END)::varchar
      FROM smart.sam_Audit_Open o
     WHERE COALESCE(o.Status, 1) = 1 AND date_trunc('month', o.ReportMonth) = date_trunc('month', localtimestamp - interval '1 month')
       AND NOT EXISTS (SELECT 1 FROM smart.sam_CleanUp_MovedMonth m WHERE m.ClaimMonth = date_trunc('month', o.ReportMonth)::date)
$$;
-- Claims of last month that are still open.
CREATE OR REPLACE FUNCTION smart.sam3_CleanUP_LastMonth_Count()
RETURNS TABLE ("OpenClaim" int) LANGUAGE sql AS $$
    SELECT count(*)::int FROM smart.sam3_CleanUP_LastMonth_Claim() c WHERE c.ClaimStatus = 'Open'
$$;
CREATE OR REPLACE FUNCTION smart.sam3_CleanUP_LastMonth_List()
RETURNS TABLE ("ClaimMonth" timestamp, "ClaimStatus" varchar, "ClaimCount" int) LANGUAGE sql AS $$
    SELECT c.ClaimMonth::timestamp, c.ClaimStatus, count(*)::int FROM smart.sam3_CleanUP_LastMonth_Claim() c GROUP BY 1, 2 ORDER BY 2
$$;
-- Moves last month's claims into the report database's monthly rows: a moved month's claims are no longer listed.
CREATE OR REPLACE FUNCTION smart.SAM_PG_Move_Month()
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_CleanUp_MovedMonth (ClaimMonth, ClaimCount)
    SELECT c.ClaimMonth, count(*) FROM smart.sam3_CleanUP_LastMonth_Claim() c GROUP BY c.ClaimMonth;
$$;
CREATE OR REPLACE FUNCTION smart.SAM_PG_Moved_List()
RETURNS TABLE ("ClaimMonth" timestamp, "ClaimCount" int, "DateMoved" timestamp) LANGUAGE sql AS $$
    SELECT m.ClaimMonth::timestamp, m.ClaimCount, m.DateMoved FROM smart.sam_CleanUp_MovedMonth m ORDER BY m.ClaimMonth DESC
$$;

-- ---------------------------------------------------------------- QA teams (CM1017): code list QATeam and their auditors
CREATE OR REPLACE FUNCTION smart.sam7_QATeam_List()
RETURNS TABLE ("LookUpNo" int, "LookUpTitle" varchar, "MemberCount" int) LANGUAGE sql AS $$
    SELECT c.LookupNo, c.LookupTitle,
           (SELECT count(*) FROM smart.sam_Master_Assignment a WHERE a.OwnerType = 'QATeam' AND a.OwnerNo = c.LookupNo AND a.DateRemoved IS NULL)::int
      FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = 'QATeam' AND c.Status = 1 ORDER BY c.LookupNo
$$;
CREATE OR REPLACE FUNCTION smart.sam7_QATeam_Detail(TeamNo int)
RETURNS TABLE ("LookUpNo" int, "LookUpTitle" varchar, "LookUpName" varchar, "Active" boolean) LANGUAGE sql AS $$
    SELECT c.LookupNo, c.LookupTitle, c.LookupName, c.Status = 1 FROM smart.sam_System_CodeList c WHERE c.LookupNo = $1 AND c.LookUpCategory = 'QATeam'
$$;
CREATE OR REPLACE FUNCTION smart.sam7_QATeam_Update(LookUpNo int, AdminNo int DEFAULT NULL, LookUpTitle varchar DEFAULT NULL, LookUpName varchar DEFAULT NULL, Active boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_System_CodeList c SET LookupTitle = COALESCE($3, c.LookupTitle), LookupName = $4, Status = CASE WHEN COALESCE($5, true) THEN 1 ELSE 0 END
     WHERE c.LookupNo = $1 AND c.LookUpCategory = 'QATeam'
$$;
CREATE OR REPLACE FUNCTION smart.sam7_QATeam_Insert(AdminNo int DEFAULT NULL, LookUpTitle varchar DEFAULT NULL, LookUpName varchar DEFAULT NULL, Active boolean DEFAULT true)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, Status)
    SELECT 'QATeam', (SELECT COALESCE(max(LookupCode::int), 0) + 1 FROM smart.sam_System_CodeList WHERE LookUpCategory = 'QATeam')::varchar,
           $2, COALESCE($3, $2), CASE WHEN COALESCE($4, true) THEN 1 ELSE 0 END
     WHERE COALESCE($2, '') <> ''
$$;
-- Option 9 lists the team's auditors, 4 adds UserNo, 6 takes UserNo off.
CREATE OR REPLACE FUNCTION smart.sam7_QATeam_Transaction(TeamNo int, Option int, UserNo int DEFAULT NULL, AdminNo int DEFAULT NULL)
RETURNS TABLE ("UserNo" int, "UserName" varchar, "NTID" varchar) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    IF Option = 4 THEN
        PERFORM smart.cm_Assign_Insert('QATeam', TeamNo, 'User', AdminNo, UserNo);
    ELSIF Option = 6 THEN
        UPDATE smart.sam_Master_Assignment a SET DateRemoved = localtimestamp, AdminNo = sam7_QATeam_Transaction.AdminNo
         WHERE a.OwnerType = 'QATeam' AND a.OwnerNo = TeamNo AND a.ItemNo = UserNo AND a.DateRemoved IS NULL;
    ELSIF Option = 9 THEN
        RETURN QUERY SELECT u.UserNo, smart.cm_UserName(u.UserNo), u.NTID
          FROM smart.sam_Master_Assignment a JOIN smart.sam_Master_UserList u ON u.UserNo = a.ItemNo
         WHERE a.OwnerType = 'QATeam' AND a.OwnerNo = TeamNo AND a.DateRemoved IS NULL ORDER BY u.LastName, u.FirstName;
    END IF;
END $$;
CREATE OR REPLACE FUNCTION smart.sam3_FindUser(Search varchar)
RETURNS TABLE ("UserNo" int, "UserName" varchar, "NTID" varchar) LANGUAGE sql AS $$
    SELECT u.UserNo, smart.cm_UserName(u.UserNo), u.NTID FROM smart.sam_Master_UserList u
     WHERE u.Status = 1 AND (u.FirstName || ' ' || u.LastName ILIKE '%' || $1 || '%' OR u.NTID ILIKE $1 || '%' OR u.EmployeeID = $1)
     ORDER BY u.LastName, u.FirstName
$$;
CREATE OR REPLACE FUNCTION smart.sam6_UserProfile(UserNo int, Role varchar DEFAULT NULL)
RETURNS TABLE ("Name" varchar, "LAN ID" varchar, "Employee ID" varchar, "E-mail" varchar, "Team" varchar, "QA Teams" varchar) LANGUAGE sql AS $$
    SELECT smart.cm_UserName(u.UserNo), u.NTID, u.EmployeeID, u.Email, t.TeamName,
           (SELECT string_agg(c.LookupTitle, ', ') FROM smart.sam_Master_Assignment a JOIN smart.sam_System_CodeList c ON c.LookupNo = a.OwnerNo
             WHERE a.OwnerType = 'QATeam' AND a.ItemNo = u.UserNo AND a.DateRemoved IS NULL)::varchar
      FROM smart.sam_Master_UserList u LEFT JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = u.OMDTeamNo WHERE u.UserNo = $1
$$;

-- ---------------------------------------------------------------- units (CM3001)
CREATE OR REPLACE FUNCTION smart.cm3001_Unit_List(UnitTypeNo int)
RETURNS TABLE ("UnitNo" int, "UnitName" varchar, "UnitType" varchar, "StatusText" varchar) LANGUAGE sql AS $$
    SELECT n.UnitNo, n.UnitName, smart.cm_Code('UnitType', n.UnitTypeNo), CASE WHEN n.Status = 1 THEN 'Active' ELSE 'Inactive' END::varchar
      FROM smart.sam_Master_Unit n WHERE COALESCE($1, 0) <= 0 OR n.UnitTypeNo = $1 ORDER BY n.UnitNo
$$;
CREATE OR REPLACE FUNCTION smart.cm3001_Unit_Detail(UnitNo int)
RETURNS TABLE ("UnitNo" int, "UnitName" varchar, "Description" varchar, "UnitType" varchar, "UnitTypeNo" varchar, "Active" boolean) LANGUAGE sql AS $$
    SELECT n.UnitNo, n.UnitName, n.Description, smart.cm_Code('UnitType', n.UnitTypeNo), n.UnitTypeNo::varchar, n.Status = 1
      FROM smart.sam_Master_Unit n WHERE n.UnitNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm3001_Unit_Update(UnitNo int, AdminNo int DEFAULT NULL, UnitName varchar DEFAULT NULL, Description varchar DEFAULT NULL,
    UnitTypeNo int DEFAULT NULL, Active boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_Unit n SET UnitName = COALESCE($3, n.UnitName), Description = $4, UnitTypeNo = COALESCE($5, n.UnitTypeNo),
           Status = CASE WHEN COALESCE($6, true) THEN 1 ELSE 0 END WHERE n.UnitNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm3001_Unit_Insert(AdminNo int DEFAULT NULL, UnitName varchar DEFAULT NULL, Description varchar DEFAULT NULL,
    UnitTypeNo int DEFAULT NULL, Active boolean DEFAULT true)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_Unit (UnitName, Description, UnitTypeNo, Status) VALUES ($2, $3, $4, CASE WHEN COALESCE($5, true) THEN 1 ELSE 0 END)
$$;

-- ---------------------------------------------------------------- routing (CM4001)
CREATE OR REPLACE FUNCTION smart.cm4001_Routing_List(Status boolean)
RETURNS TABLE ("RoutingNo" int, "RoutingName" varchar, "Description" varchar, "LineCount" int) LANGUAGE sql AS $$
    SELECT r.RoutingNo, r.RoutingName, r.Description, (SELECT count(*) FROM smart.sam_Master_RoutingLine l WHERE l.RoutingNo = r.RoutingNo)::int
      FROM smart.sam_Master_Routing r WHERE (r.Status = 1) = COALESCE($1, true) ORDER BY r.RoutingNo
$$;
CREATE OR REPLACE FUNCTION smart.cm4001_Routing_Detail(RoutingNo int)
RETURNS TABLE ("RoutingNo" int, "RoutingName" varchar, "Description" varchar, "Active" boolean) LANGUAGE sql AS $$
    SELECT r.RoutingNo, r.RoutingName, r.Description, r.Status = 1 FROM smart.sam_Master_Routing r WHERE r.RoutingNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm4001_Routing_Insert(AdminNo int DEFAULT NULL, RoutingName varchar DEFAULT NULL, Description varchar DEFAULT NULL, Active boolean DEFAULT true)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_Routing (RoutingName, Description, Status) VALUES ($2, $3, CASE WHEN COALESCE($4, true) THEN 1 ELSE 0 END)
$$;
CREATE OR REPLACE FUNCTION smart.cm4001_Routing_Update(RoutingNo int, AdminNo int DEFAULT NULL, RoutingName varchar DEFAULT NULL, Description varchar DEFAULT NULL, Active boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_Routing r SET RoutingName = COALESCE($3, r.RoutingName), Description = $4, Status = CASE WHEN COALESCE($5, true) THEN 1 ELSE 0 END
     WHERE r.RoutingNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm4001_RuleLine_List(RoutingNo int)
RETURNS TABLE ("LineNo" int, "PreviousAuditStage" varchar, "CurrentAuditStage" varchar, "NextAuditStage" varchar, "RuleName" varchar) LANGUAGE sql AS $$
    SELECT l.LineNo, smart.cm_Code('AuditStage', l.PreviousAuditStageNo), smart.cm_Code('AuditStage', l.CurrentAuditStageNo),
           smart.cm_Code('AuditStage', l.NextAuditStageNo), smart.cm_Code('RoutingRule', l.RuleNo)
      FROM smart.sam_Master_RoutingLine l WHERE l.RoutingNo = $1 ORDER BY l.LineNo
$$;
CREATE OR REPLACE FUNCTION smart.cm4001_RuleLine_Detail(LineNo int)
RETURNS TABLE ("LineNo" int, "PreviousAuditStageNo" int, "CurrentAuditStageNo" int, "NextAuditStageNo" int, "RuleNo" int) LANGUAGE sql AS $$
    SELECT l.LineNo, l.PreviousAuditStageNo, l.CurrentAuditStageNo, l.NextAuditStageNo, l.RuleNo FROM smart.sam_Master_RoutingLine l WHERE l.LineNo = $1
$$;
-- LI adds a line to the routing, LU changes the selected line.
CREATE OR REPLACE FUNCTION smart.cm4001_RuleLine_Save(Transaction varchar, RoutingNo int, LineNo int DEFAULT NULL, PreviousAuditStageNo int DEFAULT NULL,
    CurrentAuditStageNo int DEFAULT NULL, NextAuditStageNo int DEFAULT NULL, RuleNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_RoutingLine (RoutingNo, PreviousAuditStageNo, CurrentAuditStageNo, NextAuditStageNo, RuleNo)
    SELECT $2, $4, $5, $6, $7 WHERE $1 = 'LI';
    UPDATE smart.sam_Master_RoutingLine l SET PreviousAuditStageNo = $4, CurrentAuditStageNo = $5, NextAuditStageNo = $6, RuleNo = $7
     WHERE $1 = 'LU' AND l.LineNo = $3;
$$;
CREATE OR REPLACE FUNCTION smart.cm4001_Rule_List()
RETURNS TABLE ("RuleNo" int, "RuleName" varchar) LANGUAGE sql AS $$
    SELECT c.LookupCode::int, c.LookupName FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = 'RoutingRule' AND c.Status = 1 ORDER BY c.SortOrder
$$;

-- ---------------------------------------------------------------- the menu and its roles (CM5001)
CREATE OR REPLACE FUNCTION smart.cm5001_Menu_List()
RETURNS TABLE ("MenuNo" int, "ParentTitle" varchar, "MenuTitle" varchar, "MenuOrder" int, "MenuLink" varchar, "Status" int) LANGUAGE sql AS $$
    SELECT m.MenuNo, p.MenuTitle, m.MenuTitle, m.MenuOrder, m.MenuLink, m.Status
      FROM smart.sam_Master_Menu m LEFT JOIN smart.sam_Master_Menu p ON p.MenuNo = m.MenuParentNo
     WHERE m.MenuParentNo >= 0 ORDER BY m.MenuNo
$$;
CREATE OR REPLACE FUNCTION smart.cm5001_Menu_Detail(MenuNo int)
RETURNS TABLE ("MenuNo" int, "MenuParentNo" int, "MenuTitle" varchar, "MenuOrder" int, "MenuIcon" varchar, "MenuLink" varchar, "Status" int, "DateEntered" timestamp)
LANGUAGE sql AS $$
    SELECT m.MenuNo, m.MenuParentNo, m.MenuTitle, m.MenuOrder, m.MenuIcon, m.MenuLink, m.Status, m.DateEntered FROM smart.sam_Master_Menu m WHERE m.MenuNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm5001_Menu_Update(MenuNo int, MenuParentNo int DEFAULT NULL, MenuTitle varchar DEFAULT NULL, MenuOrder int DEFAULT NULL,
    MenuIcon varchar DEFAULT NULL, MenuLink varchar DEFAULT NULL, Status int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_Menu m SET MenuParentNo = COALESCE($2, m.MenuParentNo), MenuTitle = COALESCE($3, m.MenuTitle), MenuOrder = COALESCE($4, 0),
           MenuIcon = COALESCE($5, ''), MenuLink = COALESCE($6, ''), Status = COALESCE($7, m.Status)
     WHERE m.MenuNo = $1
$$;
-- The new menu's number comes back in the output parameter newMenuNo.
CREATE OR REPLACE FUNCTION smart.cm5001_Menu_Insert(MenuParentNo int DEFAULT 0, MenuTitle varchar DEFAULT NULL, MenuOrder int DEFAULT NULL,
    MenuIcon varchar DEFAULT NULL, MenuLink varchar DEFAULT NULL, Status int DEFAULT 1, OUT "newMenuNo" int)
LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_Menu (MenuParentNo, MenuTitle, MenuOrder, MenuIcon, MenuLink, Status)
    VALUES (COALESCE($1, 0), $2, COALESCE($3, 0), COALESCE($4, ''), COALESCE($5, ''), COALESCE($6, 1))
    RETURNING MenuNo
$$;
CREATE OR REPLACE FUNCTION smart.cm5001_Menu_Delete(MenuNo int)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM smart.sam_Master_MenuRole r WHERE r.MenuNo = $1;
    DELETE FROM smart.sam_Master_Menu m WHERE m.MenuNo = $1;
$$;
-- Every job type, and whether it sees the menu.
CREATE OR REPLACE FUNCTION smart.cm5001_MenuRole_List(MenuNo int)
RETURNS TABLE ("JobTypeNo" int, "JobType" varchar, "Checked" boolean) LANGUAGE sql AS $$
    SELECT c.LookupCode::int, c.LookupName,
           EXISTS (SELECT 1 FROM smart.sam_Master_MenuRole r WHERE r.MenuNo = $1 AND r.JobTypeNo = c.LookupCode::int)
      FROM smart.sam_System_CodeList c WHERE c.LookUpCategory = 'JobType' AND c.Status = 1 ORDER BY c.SortOrder
$$;
CREATE OR REPLACE FUNCTION smart.cm5001_MenuRole_Insert(MenuNo int, JobTypeNo int)
RETURNS void LANGUAGE sql AS $$ INSERT INTO smart.sam_Master_MenuRole (MenuNo, JobTypeNo) VALUES ($1, $2) ON CONFLICT DO NOTHING $$;
CREATE OR REPLACE FUNCTION smart.cm5001_MenuRole_Delete(MenuNo int, JobTypeNo int)
RETURNS void LANGUAGE sql AS $$ DELETE FROM smart.sam_Master_MenuRole r WHERE r.MenuNo = $1 AND r.JobTypeNo = $2 $$;

-- ---------------------------------------------------------------- team attributes (CM5004)
CREATE OR REPLACE FUNCTION smart.cm5004_Team_List(BusinessOrgNo int)
RETURNS TABLE ("TeamNo" int, "TeamName" varchar) LANGUAGE sql AS $$
    SELECT t.OMDTeamNo, t.TeamName FROM smart.sam_Master_OMDTeam t WHERE t.Status = 1 AND t.BusinessOrgNo = $1 ORDER BY t.TeamName
$$;
CREATE OR REPLACE FUNCTION smart.cm5004_Attribute_List(SubTeamNo int, AttributeTypeNo int, Status boolean)
RETURNS TABLE ("AttributeNo" int, "TeamName" varchar, "AttributeType" varchar, "AttributeTitle" varchar) LANGUAGE sql AS $$
    SELECT a.AttributeNo, t.TeamName, smart.cm_Code('TeamAttributeType', a.AttributeTypeNo), a.AttributeTitle
      FROM smart.sam_Master_TeamAttribute a JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = a.SubTeamNo
     WHERE a.SubTeamNo = $1 AND (COALESCE($2, 0) <= 0 OR a.AttributeTypeNo = $2) AND (a.Status = 1) = COALESCE($3, true)
     ORDER BY a.AttributeTypeNo, a.AttributeTitle
$$;
CREATE OR REPLACE FUNCTION smart.cm5004_Attribute_Detail(AttributeNo int)
RETURNS TABLE ("AttributeNo" int, "BusinessOrg" varchar, "TeamName" varchar, "AttributeType" varchar, "AttributeTitle" varchar, "Active" boolean) LANGUAGE sql AS $$
    SELECT a.AttributeNo, smart.cm_Code('BusinessOrg', t.BusinessOrgNo), t.TeamName, smart.cm_Code('TeamAttributeType', a.AttributeTypeNo), a.AttributeTitle, a.Status = 1
      FROM smart.sam_Master_TeamAttribute a JOIN smart.sam_Master_OMDTeam t ON t.OMDTeamNo = a.SubTeamNo WHERE a.AttributeNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm5004_Attribute_Update(AttributeNo int, AdminNo int DEFAULT NULL, AttributeTitle varchar DEFAULT NULL, Active boolean DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    UPDATE smart.sam_Master_TeamAttribute a SET AttributeTitle = COALESCE($3, a.AttributeTitle), Status = CASE WHEN COALESCE($4, true) THEN 1 ELSE 0 END
     WHERE a.AttributeNo = $1
$$;
CREATE OR REPLACE FUNCTION smart.cm5004_Attribute_Insert(SubTeamNo int, AttributeTypeNo int, AttributeTitle varchar, AdminNo int DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO smart.sam_Master_TeamAttribute (SubTeamNo, AttributeTypeNo, AttributeTitle) VALUES ($1, $2, $3)
$$;

-- ---------------------------------------------------------------- seed
INSERT INTO smart.sam_System_CodeList (LookupNo, LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder) VALUES
    (6001, 'Application', '1', 'SAM3', 'SAM3', 1), (6002, 'Application', '2', 'ACCLaim', 'ACCLaim', 2),
    (6011, 'ACCLaimJobType', '201', 'Claim Reviewer', 'Claim Reviewer', 1), (6012, 'ACCLaimJobType', '202', 'Claim Approver', 'Claim Approver', 2),
    (6031, 'Platform', '1', 'Facets', 'Facets', 1), (6032, 'Platform', '2', 'NASCO', 'NASCO', 2), (6033, 'Platform', '3', 'WGS', 'WGS', 3),
    (6041, 'TeamType', '1', 'Processing', 'Processing', 1), (6042, 'TeamType', '2', 'Mailbox', 'Mailbox', 2),
    (6051, 'VRTeamType', '1', 'Standard', 'Standard', 1), (6052, 'VRTeamType', '2', 'Mailbox Review', 'Mailbox Review', 2),
    (6061, 'JobGroup', '1', 'Audit', 'Audit', 1), (6062, 'JobGroup', '2', 'Platform', 'Platform', 2),
    (6071, 'UnitType', '1', 'Analytics', 'Analytics', 1), (6072, 'UnitType', '2', 'Reporting', 'Reporting', 2),
    (6081, 'BusinessOrg', '1', 'Commercial', 'Commercial', 1), (6082, 'BusinessOrg', '2', 'Government', 'Government', 2),
    (6091, 'TeamAttributeType', '1', 'Line of Business', 'Line of Business', 1), (6092, 'TeamAttributeType', '2', 'Region', 'Region', 2),
    (6111, 'RoutingRule', '1', 'Always', 'Always', 1), (6112, 'RoutingRule', '2', 'On Error', 'On Error', 2), (6113, 'RoutingRule', '3', 'On Pass', 'On Pass', 3),
    (6121, 'Office', '1', 'Main Office', 'Main Office', 1), (6122, 'Office', '2', 'Branch Office', 'Branch Office', 2),
    (6131, 'FuncAlign', '1', 'Claims', 'Claims', 1), (6132, 'FuncAlign', '2', 'Customer Service', 'Customer Service', 2),
    (6141, 'JobCode', '1', 'Claim Processor I', 'Claim Processor I', 1), (6142, 'JobCode', '2', 'Claim Processor II', 'Claim Processor II', 2),
    (6143, 'JobCode', '3', 'Claim Manager', 'Claim Manager', 3),
    (6151, 'ServiceTeam', '1', 'East Service', 'East Service', 1), (6152, 'ServiceTeam', '2', 'West Service', 'West Service', 2),
    (6161, 'QATeam', '1', 'QA Team Alpha', 'Alpha auditors', 1), (6162, 'QATeam', '2', 'QA Team Beta', 'Beta auditors', 2),
    (6181, 'ErrorCode', '1', 'E01', 'E01 Wrong amount', 1), (6182, 'ErrorCode', '2', 'E02', 'E02 Wrong procedure code', 2),
    (6191, 'F_TestCategory', '1', 'Test code one', 'Test code one', 1), (6192, 'F_TestCategory', '2', 'Test code two', 'Test code two', 2)
ON CONFLICT DO NOTHING;

-- Audit stages and sample types are the project's own lists (claims screens, sampling setup): the
-- routing lines use them, and only stages that no other area has seeded yet are added here.
INSERT INTO smart.sam_System_CodeList (LookupNo, LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder)
SELECT v.n, 'AuditStage', v.c, v.t, v.t, v.c::int FROM (VALUES (6101, '1', 'Intake'), (6102, '2', 'Audit'), (6103, '3', 'Review'), (6104, '4', 'Closed')) v(n, c, t)
 WHERE NOT EXISTS (SELECT 1 FROM smart.sam_System_CodeList x WHERE x.LookUpCategory = 'AuditStage' AND x.LookupCode = v.c)
ON CONFLICT DO NOTHING;

INSERT INTO smart.sam_Master_OMDTeam (OMDTeamNo, TeamName, Description, OfficeNo, FuncAlignNo, ManagerNo, BackUpManagerNo, TeamTypeNo, SampleTypeNo, PlatformNo, JobGroupNo, BusinessOrgNo, Email, Location, Status) VALUES
    (6001, 'Claims Team East', 'East coast claims', 1, 1, 6003, 6004, 1, 1, NULL, 1, 1, NULL, 'Building A', 1),
    (6002, 'Claims Team West', 'West coast claims', 1, 1, 6004, NULL, 1, 2, NULL, 1, 2, NULL, 'Building B', 1),
    (6003, 'Facets Mailbox', 'Facets claims mailbox', 2, 1, 6003, NULL, 2, 1, 1, 2, 1, 'facets.box@localhost', NULL, 1),
    (6004, 'NASCO Mailbox', 'NASCO claims mailbox', 2, 1, 6004, NULL, 2, 1, 2, 2, 2, 'nasco.box@localhost', NULL, 1),
    (6005, 'Service Desk Team', 'Customer service', 2, 2, 6004, NULL, 1, 1, NULL, 1, 1, NULL, 'Building C', 1);

INSERT INTO smart.sam_Master_UserList (UserNo, NTID, EmployeeID, FirstName, LastName, Email, JobTypeNo, OMDTeamNo, Location, LoginAllowed, JobCodeNo, ServiceTeamNo, DateStarted) VALUES
    (6001, 'f06001', '606001', 'Pat', 'Processor', 'f06001@localhost', 2, 6001, 1, 1, 1, 1, '2024-01-15'),
    (6002, 'f06002', '606002', 'Carl', 'Clerk', 'f06002@localhost', 2, 6001, 2, 1, 2, 2, '2024-03-01'),
    (6003, 'f06003', '606003', 'Mary', 'Manager', 'f06003@localhost', 4, 6001, 1, 1, 3, 1, '2020-06-01'),
    (6004, 'f06004', '606004', 'Sue', 'Supervisor', 'f06004@localhost', 3, 6002, 1, 1, 3, 2, '2019-09-01'),
    (6005, 'f06005', '606005', 'Quinn', 'Quality', 'f06005@localhost', 5, 6002, 1, 1, NULL, NULL, '2021-02-01'),
    (6006, 'f06006', '606006', 'Eddie', 'Editable', 'f06006@localhost', 2, 6005, 1, 1, 1, 1, '2025-05-05');
INSERT INTO smart.sam_Master_UserJobType (UserNo, JobTypeNo, ApplicationNo) VALUES
    (6001, 2, 1), (6001, 201, 2), (6002, 2, 1), (6003, 4, 1), (6004, 3, 1), (6005, 5, 1), (6006, 2, 1);

INSERT INTO smart.sam_Master_Sample (SampleNo, SampleName, Status) VALUES
    (6001, 'Facets Claims 2026', 1), (6002, 'NASCO Claims 2026', 1), (6003, 'Calls Q1 2026', 1) ON CONFLICT DO NOTHING;

INSERT INTO smart.sam_Master_Group (GroupNo, GroupName, Description) VALUES
    (6001, 'New Hire Group', 'Auditors in their first year'), (6002, 'Senior Group', 'Experienced auditors');
INSERT INTO smart.sam_Report_LoginID (UniqueNo, LoginID, ProcessorNo) VALUES
    (6001, 'CPX001', 6001), (6002, 'CPX002', NULL), (6003, 'CPX003', NULL), (6004, 'CPX004', 6002);
INSERT INTO smart.sam_Master_Routing (RoutingNo, RoutingName, Description) VALUES (6001, 'Standard Routing', 'Intake to review');
INSERT INTO smart.sam_Master_RoutingLine (LineNo, RoutingNo, PreviousAuditStageNo, CurrentAuditStageNo, NextAuditStageNo, RuleNo) VALUES
    (6001, 6001, 1, 2, 3, 1);
INSERT INTO smart.sam_Master_Unit (UnitNo, UnitName, Description, UnitTypeNo) VALUES
    (6001, 'Analytics Unit A', 'Claims analytics', 1), (6002, 'Reporting Unit B', 'Monthly reports', 2);
INSERT INTO smart.sam_Master_VRTeam (VRTeamNo, VRTeamName, Description, VRTeamTypeNo, SampleTypeNo, PlatformNo, Email, OMDTeamNo) VALUES
    (6001, 'VR Team One', 'Validation reviewers', 1, 1, 1, 'vr1@localhost', NULL),
    (6002, 'VR Mailbox Team', 'Reviews the Facets mailbox', 2, 1, 1, 'vr2@localhost', 6003);
INSERT INTO smart.sam_Master_TeamAttribute (AttributeNo, SubTeamNo, AttributeTypeNo, AttributeTitle) VALUES
    (6001, 6001, 1, 'Commercial PPO'), (6002, 6001, 2, 'North East');
INSERT INTO smart.sam_Master_Assignment (AssignNo, OwnerType, OwnerNo, ItemType, ItemNo, SubNo, DateEntered) VALUES
    (6001, 'Group', 6001, 'User', 6001, NULL, '2026-01-05'), (6002, 'Group', 6001, 'User', 6002, NULL, '2026-01-05'),
    (6003, 'Group', 6001, 'AssessmentForm', 62001, NULL, '2026-01-06'),
    (6011, 'Team', 6001, 'User', 6001, NULL, '2025-01-01'), (6012, 'Team', 6001, 'User', 6002, NULL, '2025-01-01'),
    (6013, 'Team', 6002, 'User', 6002, NULL, '2025-01-01'),
    (6014, 'TeamPlatform', 6003, 'Platform', 1, 6001, '2025-01-01'),
    (6021, 'MailBox', 6003, 'User', 6001, NULL, '2025-02-01'), (6022, 'MailBox', 6003, 'Sample', 6001, NULL, '2025-02-01'),
    (6031, 'VRTeam', 6001, 'User', 6005, NULL, '2025-03-01'), (6032, 'VRTeam', 6001, 'Sample', 6002, NULL, '2025-03-01'),
    (6041, 'Unit', 6001, 'User', 6004, NULL, '2025-04-01'), (6042, 'Unit', 6001, 'ErrorCode', 1, NULL, '2025-04-01'),
    (6051, 'QATeam', 6161, 'User', 6005, NULL, '2025-05-01');
INSERT INTO smart.sam_System_MenuTab (Screen, Condition1, TabName, TabValue, SortOrder) VALUES
    ('CM1012', NULL, 'Mailbox', 0, 1), ('CM1012', NULL, 'Processors', 1, 2), ('CM1012', NULL, 'Samples', 2, 3), ('CM1012', -1, 'Mailbox', 0, 1),
    ('CM1014', NULL, 'VR Team', 0, 1), ('CM1014', NULL, 'Reviewers', 1, 2), ('CM1014', NULL, 'Samples', 2, 3), ('CM1014', -1, 'VR Team', 0, 1),
    ('CM3001', NULL, 'Unit', 0, 1), ('CM3001', NULL, 'Members', 1, 2), ('CM3001', NULL, 'Error Codes', 2, 3), ('CM3001', -1, 'Unit', 0, 1);
-- A claim of last month that no one has audited yet: still open.
INSERT INTO smart.sam_Audit_Open (UniqueClaimNo, ClaimID, ReportMonth, Status) VALUES (6001, 'F6001', date_trunc('month', localtimestamp - interval '1 month'), 1);
INSERT INTO smart.sam_CleanUp_MovedMonth (ClaimMonth, ClaimCount, DateMoved)
VALUES (date_trunc('month', localtimestamp - interval '2 month')::date, 42, date_trunc('month', localtimestamp - interval '1 month'));

SELECT setval(pg_get_serial_sequence('smart.' || t, k), 7000) FROM (VALUES
    ('sam_master_assignment', 'assignno'), ('sam_master_group', 'groupno'), ('sam_report_loginid', 'uniqueno'),
    ('sam_master_routing', 'routingno'), ('sam_master_routingline', 'lineno'), ('sam_master_teamattribute', 'attributeno'),
    ('sam_master_vrteam', 'vrteamno'), ('sam_master_unit', 'unitno')) v(t, k);

-- The menu: area F's folder and a row for each screen of its own.
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (600, 0, 'Setup and Administration', 600, ''),
    (601, 600, 'User Setup', 1, 'CM1005.aspx'),
    (602, 600, 'Groups', 2, 'CM1006.aspx'),
    (603, 600, 'Audit Teams', 3, 'CM1009.aspx'),
    (604, 600, 'Claim Managers and Processors', 4, 'CM1010.aspx'),
    (605, 600, 'Office Teams', 5, 'CM1011.aspx'),
    (606, 600, 'Mailboxes', 6, 'CM1012.aspx'),
    (607, 600, 'Login IDs', 7, 'CM1013.aspx'),
    (608, 600, 'Validation Review Teams', 8, 'CM1014.aspx'),
    (609, 600, 'Month-End Clean-Up', 9, 'CM1016.aspx'),
    (610, 600, 'QA Teams', 10, 'CM1017.aspx'),
    (611, 600, 'Units', 11, 'CM3001.aspx'),
    (612, 600, 'Routing', 12, 'CM4001.aspx'),
    (613, 600, 'Menu Setup', 13, 'CM5001.aspx'),
    (614, 600, 'Code List by Category', 14, 'CM5003.aspx'),
    (615, 600, 'Team Attributes', 15, 'CM5004.aspx'),
    (616, 600, 'Code List', 16, 'CM1003.aspx'),
    (617, 600, 'Registration Menu', 17, 'CM1002.aspx'),
    (618, 600, 'Sign In (Windows)', 18, 'CM1001.aspx'),
    (619, 600, 'Sign In (Employee ID)', 19, 'CM1001_dev.aspx');
