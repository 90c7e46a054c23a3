-- Functions and stored procedures the suite calls (SQL Server's dbo.getEmpFName etc. reach these: the stand-in drops "dbo.").
DELIMITER //

CREATE FUNCTION isnumeric(v TEXT) RETURNS INT DETERMINISTIC
  RETURN v IS NOT NULL AND v REGEXP '^[[:space:]]*[-+]?([0-9]+[.]?[0-9]*|[.][0-9]+)([eE][-+]?[0-9]+)?[[:space:]]*$'//

CREATE FUNCTION getEmpFName(pBadge VARCHAR(20)) RETURNS VARCHAR(50) READS SQL DATA
  RETURN (SELECT emp_fname FROM employee WHERE badge_no = pBadge ORDER BY record_status = 1 DESC, emp_key LIMIT 1)//

CREATE FUNCTION getEmpLName(pBadge VARCHAR(20)) RETURNS VARCHAR(50) READS SQL DATA
  RETURN (SELECT emp_lname FROM employee WHERE badge_no = pBadge ORDER BY record_status = 1 DESC, emp_key LIMIT 1)//

-- The last number handed out per table (FormCommon.GetNextAutoId).
CREATE TABLE next_ids (object_type VARCHAR(100) NOT NULL PRIMARY KEY, last_id DECIMAL(18,0) NOT NULL)//

-- The next number for a table: one more than the last, at least pSeed. Each call moves on, as the caller
-- asks again while the number is taken; a call with the table's maximum plus one sets the counter there.
CREATE PROCEDURE SpGetNextId(IN pObjectType VARCHAR(100), IN pSeed INT)
BEGIN
  INSERT INTO next_ids (object_type, last_id) VALUES (pObjectType, GREATEST(pSeed, 1))
    ON DUPLICATE KEY UPDATE last_id = GREATEST(last_id + 1, pSeed);
  SELECT last_id AS next_id FROM next_ids WHERE object_type = pObjectType;
END//

-- Recalculates a subproject's calculated job hours (punch_type 0) from the punches of its job number as
-- PunchDataRules.BookJobTime books them: a day's punches pair up in and out, and each pair's time goes to the
-- job of its in-punch, one row per pair. Manual changes (punch_type 1, DialogJobTimeChange) stay as they are.
CREATE PROCEDURE SpCalcTotals(IN pTaskID INT)
BEGIN
  DECLARE vJob VARCHAR(60);
  SELECT job_number INTO vJob FROM vSubprojects WHERE subproject_id = pTaskID LIMIT 1;
  DELETE FROM job_punches WHERE subproject_id = pTaskID AND punch_type = 0;
  INSERT INTO job_punches (punch_key, emp_key, subproject_id, job_number, punch_date, punch_type, job_start, total_hours, source, date_updated)
  SELECT x.punch_key, e.emp_key, pTaskID, vJob, DATE(x.punch_timestamp), 0, x.punch_timestamp,
         ROUND(TIMESTAMPDIFF(SECOND, x.punch_timestamp, x.next_ts) / 3600, 2), x.source, NOW(3)
  FROM (SELECT pd.*, LEAD(pd.punch_timestamp) OVER w AS next_ts, ROW_NUMBER() OVER w AS n FROM punch_data pd WHERE pd.status = '1'
        WINDOW w AS (PARTITION BY pd.badge_no, DATE(pd.punch_timestamp) ORDER BY pd.punch_timestamp)) x
  JOIN employee e ON e.badge_no = x.badge_no AND e.record_status = 1
  WHERE x.job_code = vJob AND x.next_ts IS NOT NULL AND x.n % 2 = 1;
END//

-- An employee's job hours on one day (all subprojects), read by DialogJobTimeChange before a change.
CREATE PROCEDURE SpGetEmpDayHours(IN pEmpKey INT, IN pPunchDate DATETIME(3))
BEGIN
  SELECT COALESCE(SUM(total_hours), 0) AS day_hours FROM job_punches
  WHERE emp_key = pEmpKey AND punch_date >= DATE(pPunchDate) AND punch_date < DATE(pPunchDate) + INTERVAL 1 DAY;
END//

DELIMITER ;
