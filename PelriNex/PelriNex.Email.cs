/*
 * Finds employees for a schedule's alert, builds one message and queues it on m_queueEmails, which
 * RunEmailQueue drains on its own thread. The handlers each pick active employees by one test (odd
 * punch count yesterday, late first punch today, or a date on today's day and month) and pass the
 * list to SendEmployeeNotification, which builds the message through the Begin, Append and End
 * helpers. OnResultProcessNotification uses the same queue when a schedule fails. The SMTP
 * settings are read again for each message, so a change to them applies to the next send without a
 * restart.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.ServiceProcess;
using System.Threading;
using PelmeviaTime;
using Pelmevia.Utility;
using Pelmevia.Utility.Email;
using Pelmevia.DataAccess;
using Pelmevia.Generated;

namespace PelriNex
{
    /// <summary>
    /// E-mail: the alerts of the schedules go through a queue that the thread "Email Processor"
    /// sends to the SMTP server the settings name. The recipients of a schedule are the addresses
    /// in the description of its e-mail alert rows (type EmailAlert, clock_id = the schedule's id),
    /// separated by ';' or ','.
    /// </summary>
    public partial class PelriNex : ServiceBase, PelmeviaTimeRemoteInterface, PelmeviaTimeDataInterface
    {
        /// <summary>Mail works when an SMTP server is set.</summary>
        private bool InitializeMailSender()
        {
            string sServer = "", sSender = "", sKey = "";
            int nPort = 0;
            bool bSsl = false, bLogin = false;
            GetSMTPConfiguration(ref sServer, ref sSender, ref nPort, ref sKey, ref bSsl, ref bLogin);
            // Only an empty server turns mail off; the port, sender, key, SSL and log-in settings
            // are not checked here.
            if (sServer.Length == 0)
            {
                Log(WtLogLevel.Info, "No SMTP server set: e-mail alerts are off");
                return false;
            }
            Log(WtLogLevel.Info, "E-mail goes to " + sServer + ":" + nPort + " from " + sSender);
            return true;
        }

        private void RunEmailQueue()
        {
            // While idle the loop polls once a second, so a queued message waits about a second at
            // most. Once m_bRun is false the loop ends after its current wait or send.
            while (m_bRun)
            {
                if (m_queueEmails.Count == 0)
                {
                    Thread.Sleep(1000);
                    continue;
                }
                // One message per pass; a send that throws is logged and the message is dropped,
                // not queued again.
                WtEmailMessage msg = (WtEmailMessage)m_queueEmails.Dequeue();
                try
                {
                    DoMailSend(msg);
                }
                catch (Exception e)
                {
                    Log(WtLogLevel.Error, "Sending e-mail \"" + msg.Subject + "\" failed: " + e.Message);
                }
            }
        }

        private void EnqueueEmail(WtEmailMessage msg, WtSchedules sch)
        {
            // A message with no address in To, CC or BCC is logged and dropped, so a schedule with
            // no alert rows sends nothing.
            if (msg.To.Count + msg.CC.Count + msg.BCC.Count == 0)
            {
                Log(WtLogLevel.Info, "E-mail of schedule " + sch.ScheduleId + " has no recipient");
                return;
            }
            m_queueEmails.Enqueue(msg);
            Log(WtLogLevel.Debug, "E-mail of schedule " + sch.ScheduleId + " queued: " + msg.Subject);
        }

        /// <summary>Sends the message now, from its sender or else the SMTP sender of the settings.</summary>
        private void DoMailSend(WtEmailMessage msg)
        {
            string sServer = "", sSender = "", sKey = "";
            // GetSMTPConfiguration overwrites this 25 with the "SMTP Port" setting, which itself
            // defaults to 25.
            int nPort = 25;
            bool bSsl = false, bLogin = false;
            GetSMTPConfiguration(ref sServer, ref sSender, ref nPort, ref sKey, ref bSsl, ref bLogin);

            using (MailMessage mail = new MailMessage())
            using (SmtpClient smtp = new SmtpClient(sServer, nPort))
            {
                // An empty From on the message falls back to the SMTP sender setting.
                mail.From = new MailAddress(msg.From.Length > 0 ? msg.From : sSender);
                foreach (string s in msg.To)
                    mail.To.Add(s);
                foreach (string s in msg.CC)
                    mail.CC.Add(s);
                foreach (string s in msg.BCC)
                    mail.Bcc.Add(s);
                mail.Subject = msg.Subject;
                mail.Body = msg.Body;
                smtp.EnableSsl = bSsl;
                // The stored key is decrypted only when log-in is required, and the sender address
                // serves as the user name.
                if (bLogin)
                    smtp.Credentials = new NetworkCredential(sSender, PelmeviaCrypt.Decrypt(sKey));
                smtp.Send(mail);
            }
            Log(WtLogLevel.Info, "E-mail sent: " + msg.Subject);
        }

        /// <summary>
        /// Fills a message about the schedule: the SMTP sender, the schedule's recipients, and a
        /// subject and text telling how the schedule last ran.
        /// </summary>
        private void PopulateEmailMessage(WtSchedules sch, ref WtEmailMessage msg)
        {
            string sServer = "", sSender = "", sKey = "";
            int nPort = 0;
            bool bSsl = false, bLogin = false;
            GetSMTPConfiguration(ref sServer, ref sSender, ref nPort, ref sKey, ref bSsl, ref bLogin);
            msg.From = sSender;

            WtSchedules alerts = new WtSchedules();
            alerts.AddKeyField("clock_id");
            alerts.ClockId = sch.ScheduleId;
            alerts.AddKeyField("type");
            alerts.Type = (int)ScheduleTypes.EmailAlert;
            foreach (WtSchedules alert in alerts.RetrieveArray())
            {
                foreach (string sAddress in alert.Description.Split(';', ','))
                {
                    if (sAddress.Trim().Length > 0 && !msg.To.Contains(sAddress.Trim()))
                        msg.To.Add(sAddress.Trim());
                }
            }

            msg.Subject = "Schedule " + sch.Description;
            // Error 0 reads as completed; any other value reads as failed with the schedule's try
            // count.
            msg.Body = string.Format("Schedule: {0}\r\nLast run: {1}\r\nResult: {2}\r\n",
                sch.Description, sch.LastRun, sch.Error == 0 ? "completed" : "failed (" + sch.Trys + " tries)");
        }

        /// <summary>When a schedule fails, its recipients are told at once.</summary>
        private void OnResultProcessNotification(WtSchedules sch, bool bResult)
        {
            Log(bResult ? WtLogLevel.Info : WtLogLevel.Error, "Schedule " + sch.ScheduleId + " (" + sch.Description + ") " + (bResult ? "completed" : "failed"));
            // Success, mail that did not start, and a schedule of type EmailAlert all send nothing
            // here.
            if (bResult || !m_bMailInitializedOK || sch.Type == (int)ScheduleTypes.EmailAlert)
                return;
            WtEmailMessage msg = new WtEmailMessage();
            PopulateEmailMessage(sch, ref msg);
            // The subject and body from PopulateEmailMessage are replaced, while its sender and
            // recipients are kept.
            msg.Subject = "Schedule failed: " + sch.Description;
            msg.Body = string.Format("Schedule: {0}\r\nFailed at: {1}\r\n", sch.Description, DateTime.Now);
            EnqueueEmail(msg, sch);
        }

        /// <summary>One message to the schedule's recipients listing the employees the alert found; none found, none sent.</summary>
        private bool SendEmployeeNotification(WtSchedules sch, DateTime dtAppliesTo, List<WtEmployee> employees)
        {
            WtSchedulesEmailSettings settings = new WtSchedulesEmailSettings();
            // Without stored e-mail settings for the schedule's type and clock id, the schedule's
            // description becomes the subject.
            if (!RetrieveEmailSettingsObject(sch.Type, sch.ClockId, ref settings))
                settings.Subject = sch.Description;
            // An empty list counts as success: true is returned and nothing is queued.
            if (employees.Count == 0)
                return true;
            WtEmailMessage msg = BeginNotificationEmail(sch, settings, dtAppliesTo);
            foreach (WtEmployee emp in employees)
                AppendEmployeeToNotificationEmail(emp, ref msg);
            EndNotificationEmail(settings, ref msg);
            EnqueueEmail(msg, sch);
            return true;
        }

        private static WtEmployee[] GetActiveEmployees()
        {
            WtEmployee emp = new WtEmployee();
            emp.AddKeyField("status");
            // Only employees with status "A" and record_status 1 are returned.
            emp.Status = "A";
            emp.AddKeyField("record_status");
            emp.RecordStatus = 1;
            return emp.RetrieveArray();
        }

        /// <summary>Active employees with an odd number of punches yesterday.</summary>
        private bool OnProcessEmailNotification_OddPunchesPerDay(WtSchedules sch)
        {
            DateTime dtDay = DateTime.Today.AddDays(-1);
            List<WtEmployee> list = new List<WtEmployee>();
            foreach (WtEmployee emp in GetActiveEmployees())
            {
                WtSqlSelect select = new WtSqlSelect();
                select.AddFromTable("attendance_punches");
                select.AddSelectColumn("count(tc_emp) as 'punches'");
                select.AddWhereCriteria("tc_emp", "=", emp.EmpKey);
                select.AddWhereCriteria("tc_date", "=", dtDay);
                // Counts the employee's rows in attendance_punches for yesterday: three punches
                // (in, out, in) is odd, so the employee is listed, while zero or two are not.
                if (Members.IsOdd(select.ExecuteSql().GetValueAsInt("punches", 0)))
                    list.Add(emp);
            }
            return SendEmployeeNotification(sch, dtDay, list);
        }

        /// <summary>Active employees whose first punch today is later than the schedule of their timecard.</summary>
        private bool OnProcessEmailNotification_TardyEmployees(WtSchedules sch)
        {
            DateTime dtDay = DateTime.Today;
            List<WtEmployee> list = new List<WtEmployee>();
            foreach (WtEmployee emp in GetActiveEmployees())
            {
                WtTimecards tc = new WtTimecards();
                tc.AddKeyField("tc_emp");
                tc.TcEmp = emp.EmpKey;
                tc.AddKeyField("tc_date");
                tc.TcDate = Members.DateTimeToTcDate(dtDay);
                // An employee is skipped without a timecard for today or with a scheduled in-time
                // of midnight, which this test treats as having no schedule.
                if (!tc.Retrieve() || tc.TcSchedIn.TimeOfDay == TimeSpan.Zero)
                    continue;
                WtSqlSelect select = new WtSqlSelect();
                select.AddFromTable("attendance_punches");
                select.AddSelectColumn("min(tc_time) as 'first_in'");
                select.AddWhereCriteria("tc_emp", "=", emp.EmpKey);
                select.AddWhereCriteria("tc_date", "=", dtDay);
                DateTime dtFirst = select.ExecuteSql().GetValueAsDateTime("first_in", 0);
                // The MinValue test leaves out an employee with no punch today. Only times of day
                // are compared: a first punch at 08:07 against a scheduled 08:00 is late, but one
                // at exactly 08:00 is not.
                if (dtFirst > DateTime.MinValue && dtFirst.TimeOfDay > tc.TcSchedIn.TimeOfDay)
                    list.Add(emp);
            }
            return SendEmployeeNotification(sch, dtDay, list);
        }

        private bool OnProcessEmailNotification_Birthdays(WtSchedules sch)
        {
            // bThisYear false lists only dates in earlier years, so a birth date set to today
            // itself is left out.
            return SendEmployeeNotification(sch, DateTime.Today, EmployeesOnDay(delegate(WtEmployee e) { return e.BirthDate; }, false));
        }

        /// <summary>Employees who started on this day of an earlier year.</summary>
        private bool OnProcessEmailNotification_Anniversaries(WtSchedules sch)
        {
            return SendEmployeeNotification(sch, DateTime.Today, EmployeesOnDay(delegate(WtEmployee e) { return e.StartDate; }, false));
        }

        /// <summary>Employees whose review is due today.</summary>
        private bool OnProcessEmailNotification_Reviews(WtSchedules sch)
        {
            // bThisYear true lists only a review date that is today exactly; a due date left from
            // an earlier year on the same day and month is not listed.
            return SendEmployeeNotification(sch, DateTime.Today, EmployeesOnDay(delegate(WtEmployee e) { return e.NextReview; }, true));
        }

        /// <summary>Active employees whose date falls on today's day and month (bThisYear: on today itself).</summary>
        private static List<WtEmployee> EmployeesOnDay(Converter<WtEmployee, DateTime> date, bool bThisYear)
        {
            DateTime dtToday = DateTime.Today;
            List<WtEmployee> list = new List<WtEmployee>();
            foreach (WtEmployee emp in GetActiveEmployees())
            {
                DateTime dt = date(emp);
                // Dates at or below MinSqlDateTime count as unset and are skipped. Because month
                // and day must both match, a 29 February date is listed only in leap years.
                if (dt <= Members.MinSqlDateTime || dt.Month != dtToday.Month || dt.Day != dtToday.Day)
                    continue;
                // For example, a start date on this day and month three years back has an earlier
                // year and is listed as an anniversary, while a start date of today is not.
                if (bThisYear ? dt.Year == dtToday.Year : dt.Year < dtToday.Year)
                    list.Add(emp);
            }
            return list;
        }
    }
}
