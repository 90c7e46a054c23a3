using System;

namespace PelmeviaTime
{
    [Serializable]
    public class EmployeeInfo
    {
        public string sBadgeNumber = "";
        public string sLastName = "";
        public string sFirstName = "";
        public string sMiddleName = "";
        public string sEmployeeNumber = "";
        public int nSecurityLevel;
        /// <summary>0 when the employee may not punch from the PC punch program.</summary>
        public int nPCPunchView;
    }

    /// <summary>An employee a manager works for (see GetWorkForList).</summary>
    [Serializable]
    public class EmployeeData
    {
        public int nEmpKey;
        public string sBadgeNumber = "";
        public string sLastName = "";
        public string sFirstName = "";
    }

    /// <summary>A job an employee punched recently.</summary>
    [Serializable]
    public class Top10List
    {
        public int nEmp_key;
        public int nProject_ID;
        public int nSubProject_ID;
        public string sProjectName = "";
        public string sSubProjectName = "";
        public DateTime dAccessDate;
    }

    [Serializable]
    public class SubProjectInfo
    {
        public string sProjectName = "";
        public string sSubprojectName = "";
        public int nProject_ID;
        public int nSubProject_ID;
        public decimal nJobNumber;
    }

    [Serializable]
    public class LoginInfo
    {
        public string sMachineName = "";
        public string sUserName = "";
        public string sPassword = "";
        public bool bSavePassword;
    }

    /// <summary>A punch of the day.</summary>
    [Serializable]
    public class PunchHistory
    {
        public DateTime dPunchData;
    }

    /// <summary>A punch (dtShiftDate, dtPunchDate, sPunchType) or a job's hours on a day (dtPunchDate, sJobNumber, dPunchHours).</summary>
    [Serializable]
    public class JobPunchHistory
    {
        public DateTime dtShiftDate;
        public DateTime dtPunchDate;
        public string sPunchType = "";
        public string sJobNumber = "";
        public double dPunchHours;
    }

    /// <summary>Minutes worked on a day, a week or a pay period.</summary>
    [Serializable]
    public class EmployeeHours
    {
        public DateTime dtPunchDate;
        public int nTotalRegular;
        public int nTotalOT;
        public int nTotalOT2;
        public int nTotalCaPlus;
    }

    /// <summary>
    /// What a password must hold. VerifyPassword answers 0 when it does, else 1 length, 2 numbers,
    /// 3 symbols, 4 upper case letters, 5 lower case letters, 6 contains the user name, 7 error.
    /// </summary>
    [Serializable]
    public class PasswordPolicy
    {
        public int nMinLength;
        public int nMinNumbers;
        public int nMinSymbols;
        public int nMinUpperCase;
        public int nMinLowerCase;
        public bool bAllowUserName = true;
    }
}
