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
    (1212, 1200, 'P14 Trainee', 12, 'p14_Trainee.aspx?MenuTitle=P14 Trainee'),
    (1213, 1200, 'P14 Rebuttal Reviewer', 13, 'p14_RebuttalReviewer.aspx?MenuTitle=P14 Rebuttal Reviewer'),
    (1214, 1200, 'P14 Sample Adjustment', 14, 'p14_Sample_Adjustment.aspx?MenuTitle=P14 Sample Adjustment'),
    (1215, 1200, 'P14 Root Cause Report', 15, 'p14_Report_RootCause.aspx?MenuTitle=P14 Root Cause'),
    (1216, 1200, 'P14 Processor Checklist Report', 16, 'p14_Report_Processor_Checklist.aspx?MenuTitle=Processor Checklist'),
    (1217, 1200, 'P14 Not Audited Report', 17, 'p14_Report_NotAudited.aspx?MenuTitle=Not Audited'),
    (1218, 1200, 'RT Trainer', 18, 'rt_Trainer.aspx?MenuTitle=RT Trainer'),
    (1219, 1200, 'RT Supervisor', 19, 'rt_Supervisor.aspx?MenuTitle=RT Supervisor'),
    (1220, 1200, 'RT Auditor Log In', 20, 'rt_MainPage_LogInAuditor.aspx?MenuTitle=RT Auditor'),
    (1221, 1200, 'RT Trainer Main', 21, 'rt_MainPage_Trainer.aspx?MenuTitle=RT Trainer Main')
ON CONFLICT DO NOTHING;
