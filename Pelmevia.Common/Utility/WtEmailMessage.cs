using System.Collections.Generic;

namespace Pelmevia.Utility.Email
{
    /// <summary>An e-mail the time server sends: addresses, subject and plain-text body.</summary>
    public class WtEmailMessage
    {
        public List<string> To = new List<string>();
        public List<string> CC = new List<string>();
        public List<string> BCC = new List<string>();
        public string From = "";
        public string Subject = "";
        public string Body = "";
    }
}
