-- Tables of the suite's database, in MariaDB's dialect (loaded into database wasptime; server started with
-- lower_case_table_names=1, utf8mb4_general_ci). Columns as the code reads and writes them: dates DATETIME(3)
-- (times of day on 1900-01-01), yes/no flags CHAR(1) 'T'/'F', ids DECIMAL(18,0), hours and money DECIMAL(19,4).

CREATE TABLE globals (
  sys_id INT NOT NULL PRIMARY KEY, sys_db_version VARCHAR(20), databasebackup VARCHAR(255),
  sys_1st_day INT DEFAULT 0, sys_logon_req INT DEFAULT 0, sys_server_time_zone VARCHAR(100),
  sys_view_demographics CHAR(1) DEFAULT 'T', sys_restrict_employee_manager CHAR(1) DEFAULT 'F'
);

CREATE TABLE employee (
  emp_key INT AUTO_INCREMENT PRIMARY KEY, emp_id DECIMAL(18,0), badge_no VARCHAR(20), emp_fname VARCHAR(50),
  emp_mname VARCHAR(50), emp_lname VARCHAR(50), emp_login VARCHAR(50), emp_password VARCHAR(100),
  emp_securitylevel INT, emp_pcpunch_view INT, emp_job_description VARCHAR(100), emp_country VARCHAR(50),
  status VARCHAR(2) DEFAULT 'A', record_status INT DEFAULT 1, dept_id INT, group_id DECIMAL(18,0), manager_key INT,
  approval_required CHAR(1) DEFAULT 'F', manager_approval_required CHAR(1) DEFAULT 'F',
  approval_on_overtime_only CHAR(1) DEFAULT 'F', never_export_payroll CHAR(1) DEFAULT 'F', full_time_emp VARCHAR(1),
  hourly_emp VARCHAR(1), base_time_zone VARCHAR(100), birth_date DATETIME(3), start_date DATETIME(3),
  termination_date DATETIME(3), next_review DATETIME(3), street VARCHAR(100), street2 VARCHAR(100), city VARCHAR(50),
  state VARCHAR(50), zip_code VARCHAR(20), phone VARCHAR(30), office_phone VARCHAR(30), email VARCHAR(100),
  emergency_contact_info VARCHAR(255), gender VARCHAR(1), race VARCHAR(50), ss_number VARCHAR(20),
  qb_entityref_listid VARCHAR(50),
  KEY (badge_no)
);

CREATE TABLE `groups` (
  grp_id DECIMAL(18,0) NOT NULL PRIMARY KEY, grp_name VARCHAR(50), record_status INT DEFAULT 1,
  grp_start1 DATETIME(3), grp_start2 DATETIME(3), grp_start3 DATETIME(3), grp_start4 DATETIME(3), grp_start5 DATETIME(3), grp_start6 DATETIME(3), grp_start7 DATETIME(3),
  grp_end1 DATETIME(3), grp_end2 DATETIME(3), grp_end3 DATETIME(3), grp_end4 DATETIME(3), grp_end5 DATETIME(3), grp_end6 DATETIME(3), grp_end7 DATETIME(3),
  grp_reg1 DATETIME(3), grp_reg2 DATETIME(3), grp_reg3 DATETIME(3), grp_reg4 DATETIME(3), grp_reg5 DATETIME(3), grp_reg6 DATETIME(3), grp_reg7 DATETIME(3),
  grp_ovt1 DATETIME(3), grp_ovt2 DATETIME(3), grp_ovt3 DATETIME(3), grp_ovt4 DATETIME(3), grp_ovt5 DATETIME(3), grp_ovt6 DATETIME(3), grp_ovt7 DATETIME(3),
  grp_ov21 DATETIME(3), grp_ov22 DATETIME(3), grp_ov23 DATETIME(3), grp_ov24 DATETIME(3), grp_ov25 DATETIME(3), grp_ov26 DATETIME(3), grp_ov27 DATETIME(3),
  grp_ml_in1 DATETIME(3), grp_ml_in2 DATETIME(3), grp_ml_in3 DATETIME(3), grp_ml_in4 DATETIME(3), grp_ml_in5 DATETIME(3), grp_ml_in6 DATETIME(3), grp_ml_in7 DATETIME(3),
  grp_ovt_day_or_wk INT DEFAULT 1, grp_exp_sch_or_act INT, grp_wkly_ovt_hrs INT, grp_wkly_ov2_hrs INT,
  grp_regular_payroll_code_id INT, grp_ot_payroll_code_id INT, grp_ot2_payroll_code_id INT,
  -- the group form's other settings: flags 0/1, minutes; early in / late out default to paying the punches
  grp_in_out_only INT, grp_report_tardy INT, grp_ot_california INT,
  grp_in_grace INT, grp_in_penalty INT, grp_in_round_to INT, grp_in_round_after INT, grp_in_round_sched INT,
  grp_early_in INT DEFAULT 1, grp_in_buffer INT, grp_prelim INT,
  grp_out_grace INT, grp_out_penalty INT, grp_out_round_to INT, grp_out_round_after INT, grp_out_round_sched INT,
  grp_late_out INT DEFAULT 1, grp_out_buffer INT, grp_conclude INT,
  grp_brk1 INT, grp_brk1_type INT, grp_brk1_dur INT, grp_brk1_auto INT, grp_brk1_req INT, grp_brk1_daily INT,
  grp_brk2 INT, grp_brk2_type INT, grp_brk2_dur INT, grp_brk2_auto INT, grp_brk2_req INT, grp_brk2_daily INT,
  grp_meal1 INT, grp_meal1_type INT, grp_meal1_dur INT, grp_meal1_auto INT, grp_meal1_req INT, grp_meal1_daily INT,
  grp_meal2 INT, grp_meal2_type INT, grp_meal2_dur INT, grp_meal2_auto INT, grp_meal2_req INT, grp_meal2_daily INT,
  grp_brk_round_to INT, grp_brk_round_after INT, grp_meal_round_to INT, grp_meal_round_after INT
);

CREATE TABLE department (dept_id INT NOT NULL PRIMARY KEY, dept_name VARCHAR(50), dept_ext_code VARCHAR(50), record_status INT DEFAULT 1);
CREATE TABLE security_level (security_level_id INT NOT NULL PRIMARY KEY, security_level_desc VARCHAR(50));
CREATE TABLE payroll_codes (paycd_id INT NOT NULL PRIMARY KEY, paycd_payroll_cd VARCHAR(50), qb_entityref_listid VARCHAR(50), record_status INT DEFAULT 1);
CREATE TABLE absent_codes (abs_code INT NOT NULL PRIMARY KEY, abs_pay_code INT, abs_paid INT, abs_overtime INT);

CREATE TABLE timecards (
  tc_emp INT NOT NULL, tc_date CHAR(8) NOT NULL, tc_reg_hrs INT, tc_ovt_hrs INT, tc_ovt2_hrs INT, tc_ovt3_hrs INT,
  tc_oth_hrs INT, tc_other DATETIME(3), tc_other_code INT, tc_hours INT, tc_sched_hrs INT, tc_sched_in DATETIME(3),
  tc_sched_out DATETIME(3), tc_ot_override INT, tc_ot2_override INT, tc_changed INT, tc_errors INT, tc_dept_id INT,
  tc_group DECIMAL(18,0), tc_last_changed DATETIME(3),
  PRIMARY KEY (tc_emp, tc_date)
);
CREATE TABLE attendance_punches (tc_emp INT NOT NULL, tc_date DATETIME(3), tc_time DATETIME(3), tc_type INT, tc_PunchId INT, KEY (tc_emp, tc_date));
CREATE TABLE absences (
  absence_id INT AUTO_INCREMENT PRIMARY KEY, emp_key INT, absence_date DATETIME(3), absence_code INT, absence_time INT,
  absence_added_by INT, absence_added_on DATETIME(3), absence_removed_by INT, absence_removed_on DATETIME(3), record_status INT DEFAULT 1
);
CREATE TABLE totals (
  emp_key INT NOT NULL, first_day DATETIME(3) NOT NULL, regular INT, ot INT, ot2 INT, raw INT, ca_plus INT, auto_deduct INT,
  absence_paid INT, absence_paid_included INT, absence_unpaid INT, days_worked INT, days_time INT, days_in_pay_period INT,
  ot_calc_method INT, pay_type INT, total_type INT, pay_rate DECIMAL(19,4), pay_regular DECIMAL(19,4),
  pay_overtime DECIMAL(19,4), pay_overtime2 DECIMAL(19,4), last_updated DATETIME(3), record_status INT DEFAULT 1,
  KEY (emp_key, first_day)
);
CREATE TABLE totalsweek (
  emp_key INT NOT NULL, first_day DATETIME(3) NOT NULL, regular INT, ot INT, ot2 INT, raw INT, ca_plus INT, auto_deduct INT,
  absence_paid INT, absence_paid_included INT, absence_unpaid INT, days_worked INT, days_time INT, ot_calc_method INT,
  pay_regular DECIMAL(19,4), pay_overtime DECIMAL(19,4), pay_overtime2 DECIMAL(19,4), last_updated DATETIME(3),
  record_status INT DEFAULT 1,
  KEY (emp_key, first_day)
);
CREATE TABLE timecard_edits (
  tc_edit_emp INT, tc_edit_date DATETIME(3), tc_edit_time DATETIME(3), tc_prev_time DATETIME(3), tc_edit_code VARCHAR(10),
  tc_edit_name VARCHAR(100), tc_edit_change_date DATETIME(3), tc_edit_change_time DATETIME(3), changed_by_emp_key INT,
  KEY (tc_edit_emp, tc_edit_date)
);
-- Archives: the same columns in the same order (TimecardUpdateRules copies with "insert into X_archive select * from X").
CREATE TABLE timecards_archive AS SELECT * FROM timecards WHERE 1 = 0;
CREATE TABLE attendance_punches_archive AS SELECT * FROM attendance_punches WHERE 1 = 0;
CREATE TABLE absences_archive AS SELECT * FROM absences WHERE 1 = 0;
CREATE TABLE totals_archive AS SELECT * FROM totals WHERE 1 = 0;
CREATE TABLE totalsweek_archive AS SELECT * FROM totalsweek WHERE 1 = 0;
CREATE TABLE timecard_edits_archive AS SELECT * FROM timecard_edits WHERE 1 = 0;

CREATE TABLE adjustments (emp_key INT, adj_date DATETIME(3), adjust_time DATETIME(3), adjustment_type INT, KEY (emp_key, adj_date));
CREATE TABLE makeup_timeoff (mk_emp INT, mk_date DATETIME(3), mk_tcdate VARCHAR(8), mk_makeup_hrs DATETIME(3), mk_makeup_flag VARCHAR(1), KEY (mk_emp, mk_date));
CREATE TABLE daily_weekly_ovt_rpt (
  dw_emp INT, dw_date DATETIME(3), dw_payroll_week INT, dw_reg_hrs INT, dw_daily_ovt INT, dw_daily_ovt2 INT,
  dw_weekly_ovt INT, dw_weekly_ovt2 INT, dw_ovt_used VARCHAR(1), KEY (dw_emp, dw_date)
);
CREATE TABLE approvals (
  approval_id INT AUTO_INCREMENT PRIMARY KEY, emp_key INT, approval_start DATETIME(3), approval_end DATETIME(3),
  approval_complete CHAR(1) DEFAULT 'F', approved_manager_id INT, minutes_approved INT, data_approved_by_employee DATETIME(3),
  date_approved_by_manager DATETIME(3), date_approval_requested DATETIME(3), rejected_date DATETIME(3),
  rejected_reason VARCHAR(255), record_status INT DEFAULT 1
);

CREATE TABLE clock_type (clock_type_id INT NOT NULL PRIMARY KEY, clock_type_description VARCHAR(50));
CREATE TABLE clock_status (clock_status_id INT NOT NULL PRIMARY KEY, clock_status_description VARCHAR(50));
CREATE TABLE clock (
  clock_id INT AUTO_INCREMENT PRIMARY KEY, clock_description VARCHAR(100), clock_type INT, clock_address VARCHAR(50),
  clock_ip_address VARCHAR(50), clock_active_ind INT, clock_master_ind INT, clock_auto_poll INT, clock_time_format INT,
  clock_time_zone VARCHAR(100), clock_last_download DATETIME(3), clock_last_download_status CHAR(1), clock_status_id INT,
  clock_terminal_id INT
);
CREATE TABLE schedules (
  schedule_id INT AUTO_INCREMENT PRIMARY KEY, clock_id INT, type INT, description VARCHAR(100), frequency INT,
  schedule_time DATETIME(3), last_run DATETIME(3), service_run DATETIME(3), active INT, error INT, trys INT, file_name VARCHAR(255)
);
CREATE TABLE schedules_email_settings (schedule_type INT, schedule_code INT, subject VARCHAR(255), fixedtext TEXT, customtext TEXT);

CREATE TABLE bioscan_fingerprints (
  fp_id INT AUTO_INCREMENT PRIMARY KEY, badge_no INT, finger_index INT, finger_print LONGBLOB, password VARCHAR(50),
  privilege INT, user_enabled CHAR(1), user_name VARCHAR(100), lastupdated DATETIME(3), KEY (badge_no)
);
CREATE TABLE bioclock_exclusions (badge_no VARCHAR(20), clock_ip VARCHAR(50));
CREATE TABLE bioclock_update (badge_no INT NOT NULL PRIMARY KEY, lastupdate DATETIME(3));

CREATE TABLE login_info (machine VARCHAR(100) NOT NULL PRIMARY KEY, user_name VARCHAR(50), password VARCHAR(100), save_password CHAR(1));
CREATE TABLE employee_top10_list (emp_key INT, project_id INT, subproject_id INT, access_date DATETIME(3), record_status INT DEFAULT 1, KEY (emp_key));
CREATE TABLE web_notes (
  id INT AUTO_INCREMENT PRIMARY KEY, date_updated DATETIME(3), note_added_by INT, note_expiration_date DATETIME(3),
  note_security_level INT, note_text1 TEXT, note_text2 TEXT, record_status INT DEFAULT 1
);
CREATE TABLE notes (note_form_id INT, note_item_id INT, note_desc TEXT, note_added_by INT, date_updated DATETIME(3), record_status INT DEFAULT 1, KEY (note_form_id, note_item_id));
CREATE TABLE rate_history (rate_id INT AUTO_INCREMENT PRIMARY KEY, emp_key INT, rate DECIMAL(19,4), rate_effective_date DATETIME(3), date_updated DATETIME(3), record_status INT DEFAULT 1);
CREATE TABLE job_rate_history (emp_key INT, rate DECIMAL(19,4), rate_effective_date DATETIME(3), date_updated DATETIME(3), record_status INT DEFAULT 1);
CREATE TABLE user_preferences (emp_key INT, form_no INT, code VARCHAR(50), recent_id INT, recent_value VARCHAR(255), recent_date DATETIME(3), KEY (emp_key, form_no));
CREATE TABLE ui_settings (user_id INT, setting_name VARCHAR(100), setting_type VARCHAR(20), setting_value LONGBLOB, KEY (user_id, setting_name));
CREATE TABLE form (form_id INT NOT NULL PRIMARY KEY, form_name VARCHAR(100));
CREATE TABLE form_field_meta (form_id INT, field VARCHAR(100), label VARCHAR(100), visible INT);
CREATE TABLE labelgroup (Label_Group_Id INT, Label_Id INT, column_name VARCHAR(100));
CREATE TABLE labels (label_Id INT, label VARCHAR(255), language_id INT);

CREATE TABLE report_names (
  rpt_id INT AUTO_INCREMENT PRIMARY KEY, rpt_name VARCHAR(100), rpt_default_name VARCHAR(100), rpt_file_name VARCHAR(100),
  rpt_type INT, rpt_display_order INT, rpt_filter CHAR(1) DEFAULT 'F', rpt_show_dialog CHAR(1) DEFAULT 'T', rpt_tool_tips VARCHAR(255)
);
-- The main program's report list (FormViewReports) shows report_name under report_group.
CREATE TABLE reports (report_id INT NOT NULL PRIMARY KEY, report_filename VARCHAR(255), report_name VARCHAR(100), report_group VARCHAR(100));
CREATE TABLE report_labels (rpt_id INT, form_id INT, field VARCHAR(100), db_field VARCHAR(100), db_field_report VARCHAR(100), rpt_label VARCHAR(100), rpt_label2 VARCHAR(100));
CREATE TABLE report_filters (rpt_id INT, rpt_filter_index INT, rpt_filter_name VARCHAR(255), rpt_filter_name_show VARCHAR(255));
CREATE TABLE report_hidden_fields (rpt_id INT, hidden_fields TEXT);

CREATE TABLE client_status (client_status_id INT NOT NULL PRIMARY KEY, client_status_desc VARCHAR(50));
CREATE TABLE clients (
  client_id INT AUTO_INCREMENT PRIMARY KEY, client_number VARCHAR(50), client_name VARCHAR(100), client_status INT,
  client_addr1 VARCHAR(100), client_addr2 VARCHAR(100), client_city VARCHAR(50), client_state VARCHAR(50), client_zip VARCHAR(20),
  client_country VARCHAR(50), client_contact_name VARCHAR(100), client_email VARCHAR(100), client_phone_number VARCHAR(30),
  client_fax_number VARCHAR(30), client_url VARCHAR(255), client_notes_id INT, date_updated DATETIME(3), record_status INT DEFAULT 1
);
CREATE TABLE project_status (project_status_id INT NOT NULL PRIMARY KEY, project_status_desc VARCHAR(50));
CREATE TABLE subproject_status (subproject_status_id INT NOT NULL PRIMARY KEY, subproject_status_desc VARCHAR(50));
CREATE TABLE projects (
  project_id INT AUTO_INCREMENT PRIMARY KEY, project_number DECIMAL(18,0), alt_project_number VARCHAR(50), project_name VARCHAR(100),
  project_client_id INT, project_manager_key INT, project_status_id INT, project_notes_id INT, date_updated DATETIME(3),
  record_status INT DEFAULT 1
);
-- FormSubProjectsTemplate reads this table as "subprojects_templates"; the view subproject_templates names it too.
CREATE TABLE subprojects_templates (
  subproject_template_id INT AUTO_INCREMENT PRIMARY KEY, subproject_template_number INT, subproject_template_name VARCHAR(100),
  subproject_flag INT, date_updated DATETIME(3), record_status INT DEFAULT 1
);
CREATE TABLE subprojects (
  subproject_id INT AUTO_INCREMENT PRIMARY KEY, project_id INT, subproject_template_id INT, subproject_status_id INT,
  subproject_start_date DATETIME(3), subproject_due_date DATETIME(3), subproject_budget_hours DECIMAL(19,4),
  subproject_budget_cost DECIMAL(19,4), subproject_notes_id INT, date_updated DATETIME(3), record_status INT DEFAULT 1
);

CREATE TABLE punch_data (
  punch_key INT AUTO_INCREMENT PRIMARY KEY, badge_no VARCHAR(20), punch_timestamp DATETIME(3), record_timestamp DATETIME(3),
  in_out INT, source VARCHAR(50), job_code VARCHAR(50), status VARCHAR(10), has_error INT, error_code INT,
  job_costing_status INT, wasptime_status INT, KEY (badge_no, punch_timestamp)
);
CREATE TABLE punch_data_errors (punch_err_id INT NOT NULL PRIMARY KEY, punch_err_desc VARCHAR(255));
CREATE TABLE job_punches (
  punch_key INT, emp_key INT, subproject_id INT, job_number DECIMAL(18,0), punch_date DATETIME(3), punch_type INT,
  job_start DATETIME(3), total_hours DECIMAL(19,4), source VARCHAR(50), date_updated DATETIME(3),
  KEY (emp_key, punch_date), KEY (subproject_id)
);
CREATE TABLE import_tables (import_table_name VARCHAR(100));
