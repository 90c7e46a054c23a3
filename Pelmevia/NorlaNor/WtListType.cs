/*
 * Defines numbered list kinds, each pinned to an explicit integer code.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Drawing.Drawing2D;
using System.Resources;
namespace Pelmevia.NorlaNor
{
    public enum WtListType
    {
        /// <summary>
        /// Being zero, Unknown is what a default or unset value of this enum reads as.
        /// </summary>
        Unknown = 0,
        Anniversary = 1,
        Employee = 2,
        PhoneExtension = 3,
        Group = 4,
        Review = 5,
        Department = 6,
        Organization = 7,
    }
}
