using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table login_info.</summary>
    public class WtLoginInfo : WtDbRecord<WtLoginInfo>
    {
        /// <summary>
        /// Four columns with no id. The password is read back as a string, and save_password must
        /// be held as a boxed bool to read.
        /// </summary>
        public WtLoginInfo() : base("login_info", "machine,user_name,password,save_password") { }

        public string Machine { get { return (string)Get("machine"); } set { Set("machine", value); } }
        public string UserName { get { return (string)Get("user_name"); } set { Set("user_name", value); } }
        public string Password { get { return (string)Get("password"); } set { Set("password", value); } }
        public bool SavePassword { get { return (bool)Get("save_password"); } set { Set("save_password", value); } }
    }
}
