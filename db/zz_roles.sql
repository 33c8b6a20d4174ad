-- Loaded last: every menu row is open to the Administrator job type (1), the placeholder account's.
INSERT INTO smart.sam_Master_MenuRole (MenuNo, JobTypeNo)
SELECT MenuNo, 1 FROM smart.sam_Master_Menu ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('smart.sam_master_menu', 'menuno'), (SELECT max(MenuNo) FROM smart.sam_Master_Menu));
