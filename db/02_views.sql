-- Views the suite reads (read-only), and the names under which the code also reaches two tables.

-- A job number is the project number followed by the subproject template number (digits only: it is read as a decimal).
CREATE VIEW vSubprojects AS
SELECT s.*, CONCAT(CAST(p.project_number AS CHAR), LPAD(t.subproject_template_number, 4, '0')) AS job_number,
       t.subproject_template_name AS subproject_name, t.subproject_template_number
FROM subprojects s JOIN projects p ON p.project_id = s.project_id
LEFT JOIN subprojects_templates t ON t.subproject_template_id = s.subproject_template_id;

CREATE VIEW subproject_templates AS SELECT * FROM subprojects_templates;

CREATE VIEW vAllActiveSubprojects AS
SELECT v.project_id, v.subproject_id, v.job_number, p.project_name, v.subproject_name
FROM vSubprojects v JOIN projects p ON p.project_id = v.project_id
WHERE v.record_status = 1 AND v.subproject_status_id = 1 AND p.record_status = 1 AND p.project_status_id = 1;

-- A clock's status (clock_status) is the value the programs store in clock_active_ind.
CREATE VIEW vClocks AS
SELECT c.*, t.clock_type_id, t.clock_type_description, s.clock_status_description
FROM clock c LEFT JOIN clock_type t ON t.clock_type_id = c.clock_type
LEFT JOIN clock_status s ON s.clock_status_id = c.clock_active_ind;

-- Job hours with their cost at the employee's job rate in force on the day.
CREATE VIEW vJobPunchCost AS
SELECT jp.*, jp.total_hours * COALESCE((SELECT r.rate FROM job_rate_history r WHERE r.emp_key = jp.emp_key
         AND r.rate_effective_date <= jp.punch_date ORDER BY r.rate_effective_date DESC LIMIT 1), 0) AS total_cost
FROM job_punches jp;

CREATE VIEW vProjectActualCost AS
SELECT s.project_id, COALESCE(SUM(c.total_hours), 0) AS project_total_hours, COALESCE(SUM(c.total_cost), 0) AS project_total_cost
FROM subprojects s LEFT JOIN vJobPunchCost c ON c.subproject_id = s.subproject_id GROUP BY s.project_id;

CREATE VIEW vSubprojectsActualCost AS
SELECT v.job_number, COALESCE(SUM(c.total_hours), 0) AS total_hours, COALESCE(SUM(c.total_cost), 0) AS total_cost
FROM vSubprojects v LEFT JOIN vJobPunchCost c ON c.subproject_id = v.subproject_id GROUP BY v.job_number;

CREATE VIEW vRollupBudgetAndDatesToProjects AS
SELECT project_id, SUM(subproject_budget_hours) AS rollup_budget_hours, SUM(subproject_budget_cost) AS rollup_budget_cost,
       MIN(subproject_start_date) AS rollup_start_date, MAX(subproject_due_date) AS rollup_due_date
FROM subprojects WHERE record_status = 1 GROUP BY project_id;

CREATE VIEW vSubprojectTotalHoursDate AS
SELECT jp.emp_key, v.project_id, p.project_name, v.job_number, v.subproject_name, jp.punch_date, jp.total_hours
FROM job_punches jp JOIN vSubprojects v ON v.subproject_id = jp.subproject_id JOIN projects p ON p.project_id = v.project_id;
-- The calculated hours only (job_punches.punch_type 0), without the manual changes (punch_type 1).
CREATE VIEW vSubTotalCalcHours AS
SELECT jp.emp_key, v.project_id, p.project_name, v.job_number, v.subproject_name, jp.punch_date, jp.total_hours
FROM job_punches jp JOIN vSubprojects v ON v.subproject_id = jp.subproject_id JOIN projects p ON p.project_id = v.project_id
WHERE jp.punch_type = 0;
CREATE VIEW vProjectTotalHoursDate AS SELECT * FROM vSubprojectTotalHoursDate;

CREATE VIEW vExportData AS
SELECT e.emp_id, p.project_number, v.subproject_template_number, jp.punch_date, e.emp_key, e.emp_fname, e.emp_lname,
       p.project_name, v.subproject_name, v.job_number, jp.total_hours
FROM job_punches jp JOIN employee e ON e.emp_key = jp.emp_key JOIN vSubprojects v ON v.subproject_id = jp.subproject_id
JOIN projects p ON p.project_id = v.project_id;

CREATE VIEW vJobPunchCard AS
SELECT emp_key, punch_date AS punch_day, job_start AS time_in,
       job_start + INTERVAL ROUND(total_hours * 3600) SECOND AS time_out, job_number
FROM job_punches;

-- SQL Server's catalogue as the report filter reads it: U table, V view, P procedure, FN function.
CREATE VIEW sysobjects AS
SELECT TABLE_NAME AS name, CASE TABLE_TYPE WHEN 'VIEW' THEN 'V' ELSE 'U' END AS xtype
FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE()
UNION ALL
SELECT ROUTINE_NAME, CASE ROUTINE_TYPE WHEN 'PROCEDURE' THEN 'P' ELSE 'FN' END
FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE();
