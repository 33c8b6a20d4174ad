-- The schema smart and the tables that every area shares. Each area's own tables, procedures
-- (PostgreSQL functions named as the code calls them, parameters named as the code sends them
-- without the @, output columns quoted in the case the code reads) and seed rows are in its file.
CREATE SCHEMA smart;
SET search_path = smart, public;

-- T-SQL joins strings with +; the project's SQL stays as written.
CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

-- SQL Server compares a date with a varchar code-list option by converting the text; the project's
-- own SQL (the ConversionDate check of CR2103, CR2102, CR3004 ...) relies on that.
CREATE FUNCTION public.sam_ts_gt_text(timestamp, varchar) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 > $2::timestamp';
CREATE OPERATOR public.> (LEFTARG = timestamp, RIGHTARG = varchar, FUNCTION = public.sam_ts_gt_text);

-- Code lists: job types, statuses and the other lookups that the CodeList controls read.
CREATE TABLE smart.sam_System_CodeList (
    LookupNo       serial PRIMARY KEY,
    LookUpCategory varchar(100) NOT NULL,
    LookupCode     varchar(50),
    LookupTitle    varchar(200),
    LookupName     varchar(200),
    SortOrder      int DEFAULT 0,
    Status         int NOT NULL DEFAULT 1
);

-- Users; NTID is the Windows sign-in name without its domain.
CREATE TABLE smart.sam_Master_UserList (
    UserNo       serial PRIMARY KEY,
    NTID         varchar(15) NOT NULL UNIQUE,
    EmployeeID   varchar(20),
    FirstName    varchar(50),
    LastName     varchar(50),
    Email        varchar(100),
    JobTypeNo    int NOT NULL,
    OMDTeamNo    int,
    Status       int NOT NULL DEFAULT 1,
    DateEntered  timestamp DEFAULT localtimestamp
);

-- The menu: one root row (MenuParentNo -1), folders (MenuParentNo 0) and items under a folder.
CREATE TABLE smart.sam_Master_Menu (
    MenuNo       serial PRIMARY KEY,
    MenuParentNo int NOT NULL DEFAULT 0,
    MenuTitle    varchar(100) NOT NULL,
    MenuOrder    int NOT NULL DEFAULT 0,
    MenuIcon     varchar(100) DEFAULT '',
    MenuLink     varchar(300) DEFAULT '',
    Status       int NOT NULL DEFAULT 1,
    DateEntered  timestamp DEFAULT localtimestamp
);

-- Which job types see a menu row.
CREATE TABLE smart.sam_Master_MenuRole (
    MenuNo    int NOT NULL,
    JobTypeNo int NOT NULL,
    PRIMARY KEY (MenuNo, JobTypeNo)
);

-- The sign-in check: the user's number, name, job type and e-mail, or why not.
CREATE FUNCTION smart.sam3_PWDVerification(NTID varchar)
RETURNS TABLE ("ReturnUserNo" int, "ReturnMessage" varchar, "ReturnUserJobTypeNo" int, "ReturnUserName" varchar, "ReturnEmail" varchar)
LANGUAGE sql AS $$
    SELECT u.UserNo, CASE WHEN u.Status = 1 THEN 'Success' ELSE 'Your account is inactive.' END,
           u.JobTypeNo, u.FirstName || ' ' || u.LastName, u.Email
      FROM smart.sam_Master_UserList u WHERE u.NTID = $1
    UNION ALL
    SELECT 0, 'Your ID ' || COALESCE($1, '') || ' is not registered.', 0, '', ''
     WHERE NOT EXISTS (SELECT 1 FROM smart.sam_Master_UserList u WHERE u.NTID = $1)
$$;

-- A user's favorite menu items, shown in the menu's "My Favorite" folder.
CREATE TABLE smart.sam_Master_UserMenu (
    UserNo int NOT NULL,
    MenuNo int NOT NULL,
    PRIMARY KEY (UserNo, MenuNo)
);

-- The user's menu, in the order that sam4_Menu builds its tree from: the root first, then the
-- "My Favorite" folder with the user's favorites, then each folder followed by its items.
-- Columns by position: 0 MenuNo, 1 MenuParentNo (0 = folder), 2 MenuTitle, 3 MenuOrder,
-- 4 MenuIcon, 5 MenuLink.
CREATE FUNCTION smart.sam4_MyMenu_List(SAMUserNo int)
RETURNS TABLE ("MenuNo" int, "MenuParentNo" int, "MenuTitle" varchar, "MenuOrder" int, "MenuIcon" varchar, "MenuLink" varchar)
LANGUAGE sql AS $$
    WITH visible AS (
        SELECT m.* FROM smart.sam_Master_Menu m
         WHERE m.Status = 1
           AND (m.MenuParentNo < 0 OR EXISTS (
                SELECT 1 FROM smart.sam_Master_MenuRole r JOIN smart.sam_Master_UserList u ON u.JobTypeNo = r.JobTypeNo
                 WHERE r.MenuNo = m.MenuNo AND u.UserNo = $1))),
    rows AS (
        SELECT 0 AS grp, 0 AS sub, v.MenuNo, v.MenuParentNo, v.MenuTitle, v.MenuOrder, v.MenuIcon, v.MenuLink
          FROM visible v WHERE v.MenuParentNo < 0
        UNION ALL
        SELECT 1, 0, 0, 0, 'My Favorite', 0, '', ''
         WHERE EXISTS (SELECT 1 FROM smart.sam_Master_UserMenu f JOIN visible v ON v.MenuNo = f.MenuNo WHERE f.UserNo = $1)
        UNION ALL
        SELECT 1, 1, v.MenuNo, v.MenuParentNo, v.MenuTitle, v.MenuOrder, v.MenuIcon, v.MenuLink
          FROM smart.sam_Master_UserMenu f JOIN visible v ON v.MenuNo = f.MenuNo AND v.MenuParentNo > 0
         WHERE f.UserNo = $1
        UNION ALL
        SELECT 2, CASE WHEN v.MenuParentNo = 0 THEN 0 ELSE 1 END, v.MenuNo, v.MenuParentNo, v.MenuTitle, v.MenuOrder, v.MenuIcon, v.MenuLink
          FROM visible v WHERE v.MenuParentNo >= 0)
    SELECT r.MenuNo, r.MenuParentNo, r.MenuTitle, r.MenuOrder, r.MenuIcon, r.MenuLink
      FROM rows r LEFT JOIN smart.sam_Master_Menu f ON f.MenuNo = r.MenuParentNo AND r.grp = 2
     ORDER BY r.grp, COALESCE(f.MenuOrder, r.MenuOrder), COALESCE(f.MenuNo, r.MenuNo), r.sub, r.MenuOrder, r.MenuNo
$$;

-- Seed: job types, the placeholder account that sam4_Login looks up when LOGON_USER is empty,
-- and the menu's root.
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder) VALUES
    ('JobType', '1', 'Administrator', 'Administrator', 1),
    ('JobType', '2', 'Claim Processor', 'Claim Processor', 2),
    ('JobType', '3', 'Supervisor', 'Supervisor', 3),
    ('JobType', '4', 'Claim Manager', 'Claim Manager', 4),
    ('JobType', '5', 'QA Manager', 'QA Manager', 5);
INSERT INTO smart.sam_Master_UserList (NTID, EmployeeID, FirstName, LastName, Email, JobTypeNo) VALUES
    ('x00000', '000000', 'Sam', 'Placeholder', 'x00000@localhost', 1),
    ('x00001', '000001', 'Alice', 'Auditor', 'x00001@localhost', 2),
    ('x00002', '000002', 'Ivan', 'Inactive', 'x00002@localhost', 2);
UPDATE smart.sam_Master_UserList SET Status = 0 WHERE NTID = 'x00002';
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder) VALUES (1, -1, 'SAM', 0);
