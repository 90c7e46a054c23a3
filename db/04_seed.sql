-- Rows the programs read as they start.
INSERT INTO globals (sys_id, sys_db_version, databasebackup, sys_1st_day, sys_logon_req) VALUES (1, '6.1', '', 0, 0);
-- Clock types as the clock plug-ins report them (DetermineClockType): 1 Wx100, 3 CipherLab, 4 LORRITOR; 2 is the fingerprint clock.
INSERT INTO clock_type VALUES (1, 'Wx100'), (2, 'Fingerprint'), (3, 'CipherLab'), (4, 'LORRITOR');
INSERT INTO clock_status VALUES (1, 'Active'), (2, 'Inactive');
INSERT INTO security_level VALUES (1, 'Administrator'), (2, 'Manager'), (3, 'Employee');
INSERT INTO client_status VALUES (1, 'Active'), (2, 'Inactive');
INSERT INTO project_status VALUES (1, 'Active'), (4, 'Closed');
INSERT INTO subproject_status VALUES (1, 'Active'), (2, 'Closed');
INSERT INTO report_names (rpt_id, rpt_name, rpt_default_name, rpt_file_name, rpt_type, rpt_display_order, rpt_tool_tips) VALUES
  (1, 'Project Hours', 'Project Hours', 'Project Hours', 1, 1, ''),
  (2, 'Employee Hours', 'Employee Hours', 'Employee Hours', 1, 2, '');
-- The main program's reports: the timecard prints 1 (week), 299 (pay period) and 4 (summary); the report list shows them all.
INSERT INTO reports (report_id, report_filename, report_name, report_group) VALUES
  (1, 'Timecard.rpt', 'Timecard', 'Timecards'), (299, 'Timecard Pay Period.rpt', 'Timecard Pay Period', 'Timecards'),
  (4, 'Pay Period Summary.rpt', 'Pay Period Summary', 'Totals');
-- FormImportData picks the import by position: clients, task templates, projects.
INSERT INTO import_tables VALUES ('clients'), ('subprojects_templates'), ('projects');
-- The error codes the job-costing rules give a punch (PunchDataRules.ErrorCodes), shown by Discrepancies.
INSERT INTO punch_data_errors VALUES (1, 'UNKNOWN_BADGE'), (2, 'UNKNOWN_JOB');
-- Template number 0: the one task of a project without tasks (job number = project number + "0000").
INSERT INTO subprojects_templates (subproject_template_number, subproject_template_name, subproject_flag, record_status) VALUES (0, '', 0, 1);
