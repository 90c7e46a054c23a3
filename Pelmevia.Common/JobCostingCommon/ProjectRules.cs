using System;
using System.Globalization;
using Pelmevia.Generated;

namespace Pelmevia.JobCostingCommon
{
    public class ProjectRules
    {
        /// <summary>
        /// A project number is digits only (it heads every job number of the project), at most 14
        /// of them so that the job number with its 4-digit subproject part fits decimal(18,0).
        /// </summary>
        public static bool IsNumberFormat(string sProjectNumber)
        {
            if (sProjectNumber == null)
                return false;
            string s = sProjectNumber.Trim();
            if (s.Length == 0 || s.Length > 14)
                return false;
            foreach (char c in s)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The projects with this number; an empty array when none matches or the number is not
        /// numeric, as ClientRules.FindClient does.
        /// </summary>
        public static WtProjects[] FindProject(string sProjectNumber)
        {
            WtProjects[] oArray = new WtProjects[0];
            try
            {
                WtProjects oProjects = new WtProjects();
                oProjects.AddKeyField("project_number");
                oProjects.ProjectNumber = Convert.ToDecimal(sProjectNumber, CultureInfo.CurrentCulture);
                oArray = oProjects.RetrieveArray();
            }
            catch (Exception)
            {
            }
            return oArray;
        }
    }
}
