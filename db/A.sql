-- Area A: start, login, menu and the shared pages (change user, favorites, logout, error log).
SET search_path = smart, public;

-- Who switched to which user (UT0000): by position OldUserNo, NewUserNo, date.
CREATE TABLE IF NOT EXISTS smart.sam_Journal_UserControl (
    OldUserNo   int,
    NewUserNo   int,
    DateEntered timestamp DEFAULT localtimestamp
);
ALTER TABLE smart.sam_Journal_UserControl ADD COLUMN IF NOT EXISTS OldUserNo int;
ALTER TABLE smart.sam_Journal_UserControl ADD COLUMN IF NOT EXISTS NewUserNo int;
ALTER TABLE smart.sam_Journal_UserControl ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

-- Logouts (CM0002).
CREATE TABLE IF NOT EXISTS smart.sam_Journal_ControlledActivity (
    UserNo     int,
    DateLogout timestamp
);
ALTER TABLE smart.sam_Journal_ControlledActivity ADD COLUMN IF NOT EXISTS UserNo int;
ALTER TABLE smart.sam_Journal_ControlledActivity ADD COLUMN IF NOT EXISTS DateLogout timestamp;

-- Errors that the error page (Error.aspx) saves.
CREATE TABLE IF NOT EXISTS smart.sys_ErrorLog (
    ErrorNo          serial PRIMARY KEY,
    ErrorPage        varchar(500),
    ErrorMessage     text,
    ErrorFullMessage text,
    UserNo           int,
    DateEntered      timestamp DEFAULT localtimestamp
);
ALTER TABLE smart.sys_ErrorLog ADD COLUMN IF NOT EXISTS ErrorNo serial;
ALTER TABLE smart.sys_ErrorLog ADD COLUMN IF NOT EXISTS ErrorPage varchar(500);
ALTER TABLE smart.sys_ErrorLog ADD COLUMN IF NOT EXISTS ErrorMessage text;
ALTER TABLE smart.sys_ErrorLog ADD COLUMN IF NOT EXISTS ErrorFullMessage text;
ALTER TABLE smart.sys_ErrorLog ADD COLUMN IF NOT EXISTS UserNo int;
ALTER TABLE smart.sys_ErrorLog ADD COLUMN IF NOT EXISTS DateEntered timestamp DEFAULT localtimestamp;

CREATE OR REPLACE FUNCTION smart.sys_LogError(ErrorPage varchar, ErrorMessage text, ErrorFullMessage text, UserNo int)
RETURNS TABLE ("ErrorNo" int) LANGUAGE sql AS $$
    INSERT INTO smart.sys_ErrorLog (ErrorPage, ErrorMessage, ErrorFullMessage, UserNo) VALUES ($1, $2, $3, $4)
    RETURNING ErrorNo
$$;

-- The menu items that a user may mark as favorites (MyFavorite): every item the user's job type
-- sees, in a menu group (folder) or all (-1), or only the favorites.
CREATE OR REPLACE FUNCTION smart.sam4_User_Menu_List(UserNo int, MenuGroup int DEFAULT -1, Granted boolean DEFAULT false, OUT "MenuNo" int,
    OUT "MenuGroup" varchar, OUT "MenuTitle" varchar, OUT "Granted" boolean, OUT "ReturnMessage" varchar)
RETURNS SETOF record LANGUAGE sql AS $$
    WITH items AS (
        SELECT m.MenuNo, g.MenuTitle AS grp, m.MenuTitle, f.MenuNo IS NOT NULL AS granted, g.MenuOrder AS gorder, m.MenuOrder
          FROM smart.sam_Master_Menu m
          JOIN smart.sam_Master_Menu g ON g.MenuNo = m.MenuParentNo
          LEFT JOIN smart.sam_Master_UserMenu f ON f.MenuNo = m.MenuNo AND f.UserNo = $1
         WHERE m.Status = 1 AND m.MenuParentNo > 0
           AND EXISTS (SELECT 1 FROM smart.sam_Master_MenuRole r JOIN smart.sam_Master_UserList u ON u.JobTypeNo = r.JobTypeNo
                        WHERE r.MenuNo = m.MenuNo AND u.UserNo = $1)
           AND (COALESCE($2, -1) <= 0 OR m.MenuParentNo = $2)
           AND (NOT COALESCE($3, false) OR f.MenuNo IS NOT NULL))
    SELECT i.MenuNo, i.grp, i.MenuTitle, i.granted,
           (SELECT count(*) FILTER (WHERE granted) FROM items)::varchar || ' of ' || (SELECT count(*) FROM items)::varchar || ' items are favorites.'
      FROM items i ORDER BY i.gorder, i.MenuOrder, i.MenuNo
$$;

-- Adds (I) or removes (D) a favorite.
CREATE OR REPLACE FUNCTION smart.sam4_User_Menu_Transaction(Transaction varchar, UserNo int, MenuNo int)
RETURNS TABLE ("UserNo" int, "MenuNo" int) LANGUAGE sql AS $$
    DELETE FROM smart.sam_Master_UserMenu WHERE UserNo = $2 AND MenuNo = $3 AND $1 = 'D';
    INSERT INTO smart.sam_Master_UserMenu (UserNo, MenuNo) SELECT $2, $3 WHERE $1 = 'I' ON CONFLICT DO NOTHING;
    SELECT f.UserNo, f.MenuNo FROM smart.sam_Master_UserMenu f WHERE f.UserNo = $2 AND f.MenuNo = $3
$$;

-- Menu: the utilities folder and the Logout folder (whose link sam4_Menu opens like an item).
INSERT INTO smart.sam_Master_Menu (MenuNo, MenuParentNo, MenuTitle, MenuOrder, MenuLink) VALUES
    (10, 0, 'Utilities', 90, ''),
    (11, 10, 'Change User', 1, 'UT0000.aspx'),
    (12, 10, 'My Favorite Setup', 2, 'MyFavorite.aspx'),
    (13, 10, 'Calendar', 3, 'CM0003.aspx?Days=A'),
    (99, 0, 'Logout', 99, 'CM0002.aspx');
