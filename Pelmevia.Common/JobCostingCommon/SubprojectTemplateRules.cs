using System;
using System.Globalization;
using Pelmevia.Generated;

namespace Pelmevia.JobCostingCommon
{
    public class SubprojectTemplateRules
    {
        /// <summary>
        /// A subproject template number has exactly four digits with no leading zero (1000-9999):
        /// number 0 ("0000") is reserved for the no-task subproject, and the import checks the
        /// same rule with Convert.ToInt32(...).ToString().Length == 4.
        /// </summary>
        public static bool Is4DigitNumberFormat(string sNumber)
        {
            if (sNumber == null)
                return false;
            string s = sNumber.Trim();
            if (s.Length != 4 || s[0] == '0')
                return false;
            foreach (char c in s)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The templates with this number; an empty array when none matches or the number is not
        /// numeric.
        /// </summary>
        public static WtSubprojectTemplates[] FindSubprojectTemplate(string sNumber)
        {
            WtSubprojectTemplates[] oArray = new WtSubprojectTemplates[0];
            try
            {
                WtSubprojectTemplates oTemplates = new WtSubprojectTemplates();
                oTemplates.AddKeyField("subproject_template_number");
                oTemplates.SubprojectTemplateNumber = Convert.ToInt32(sNumber, CultureInfo.CurrentCulture);
                oArray = oTemplates.RetrieveArray();
            }
            catch (Exception)
            {
            }
            return oArray;
        }
    }
}
