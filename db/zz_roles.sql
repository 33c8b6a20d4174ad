-- Loaded last: every menu row is open to the Administrator job type (1), the placeholder account's.
INSERT INTO smart.sam_Master_MenuRole (MenuNo, JobTypeNo)
SELECT MenuNo, 1 FROM smart.sam_Master_Menu ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_master_menu', 'menuno'), (SELECT max(MenuNo) FROM smart.sam_Master_Menu));

-- Loaded last, when every area's folders are in: the menu groups that MyFavorite filters by.
INSERT INTO smart.sam_System_CodeList (LookUpCategory, LookupCode, LookupTitle, LookupName, SortOrder)
SELECT 'MenuGroup', MenuNo::varchar, MenuTitle, MenuTitle, MenuOrder FROM smart.sam_Master_Menu WHERE MenuParentNo = 0 AND MenuTitle <> 'Logout';
