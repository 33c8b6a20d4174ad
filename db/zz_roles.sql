-- Loaded last: every menu row is open to the Administrator job type (1), the placeholder account's.
INSERT INTO smart.sam_Master_MenuRole (MenuNo, JobTypeNo)
SELECT MenuNo, 1 FROM smart.sam_Master_Menu ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_master_menu', 'menuno'), (SELECT max(MenuNo) FROM smart.sam_Master_Menu));

-- Loaded last, when every area's folders are in: the menu groups that MyFavorite filters by.
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder)
SELECT 'MenuGroup', MenuNo::varchar, MenuTitle, MenuTitle, MenuOrder FROM smart.sam_Master_Menu WHERE MenuParentNo = 0 AND MenuTitle <> 'Logout';

-- Loaded last: every serial key goes on past the highest key that an area's seed gave explicitly.
DO $$
DECLARE r record;
BEGIN
    FOR r IN SELECT s.relname AS seq, t.relname AS tab, a.attname AS col
               FROM pg_class s JOIN pg_depend d ON d.objid = s.oid AND d.deptype = 'a'
               JOIN pg_class t ON t.oid = d.refobjid JOIN pg_attribute a ON a.attrelid = t.oid AND a.attnum = d.refobjsubid
               JOIN pg_namespace n ON n.oid = s.relnamespace
              WHERE s.relkind = 'S' AND n.nspname = 'smart' LOOP
        EXECUTE format('SELECT setval(%L, GREATEST((SELECT max(%I) FROM smart.%I), 1))', 'smart.' || r.seq, r.col, r.tab);
    END LOOP;
END $$;

-- sam4_Menu adds MenuTitle to every link itself: a link that carries one too would show it twice.
UPDATE smart.sam_Master_Menu SET MenuLink = rtrim(regexp_replace(MenuLink, 'MenuTitle=[^&]*&?', '', 'g'), '?&')
 WHERE MenuLink LIKE '%MenuTitle=%';

-- SQL Server reads the code list in the order of its clustered key; rows that PostgreSQL put in
-- freed space would otherwise come out of order (the code list controls have no ORDER BY).
CLUSTER smart.sam_System_CodeList USING sam_system_codelist_pkey;
