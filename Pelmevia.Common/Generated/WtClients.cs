/*
 * Maps one row of clients onto typed properties; all eighteen columns have properties, so each
 * type is read from the property whose name is the column's capitalised parts.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table clients.</summary>
    public class WtClients : WtDbRecord<WtClients>
    {
        /// <summary>
        /// Each column name must match a property, as client_addr1 does ClientAddr1; a column added
        /// here without a matching property or type letter makes the first construction throw.
        /// </summary>
        public WtClients() : base("clients",
            "client_id,client_number,client_name,client_status,client_addr1,client_addr2,client_city," +
            "client_state,client_zip,client_country,client_contact_name,client_email," +
            "client_phone_number,client_fax_number,client_url,client_notes_id,date_updated," +
            "record_status") { }

        public int ClientId { get { return (int)Get("client_id"); } set { Set("client_id", value); } }
        /// <summary>
        /// client_number is a string, so a NULL reads as "" and a numeric value loaded from the
        /// database is converted to text with the invariant culture.
        /// </summary>
        public string ClientNumber { get { return (string)Get("client_number"); } set { Set("client_number", value); } }
        public string ClientName { get { return (string)Get("client_name"); } set { Set("client_name", value); } }
        /// <summary>
        /// Setting client_status marks the column dirty, and Update writes it unless it has been
        /// added as a key.
        /// </summary>
        public int ClientStatus { get { return (int)Get("client_status"); } set { Set("client_status", value); } }
        public string ClientAddr1 { get { return (string)Get("client_addr1"); } set { Set("client_addr1", value); } }
        public string ClientAddr2 { get { return (string)Get("client_addr2"); } set { Set("client_addr2", value); } }
        public string ClientCity { get { return (string)Get("client_city"); } set { Set("client_city", value); } }
        public string ClientState { get { return (string)Get("client_state"); } set { Set("client_state", value); } }
        public string ClientZip { get { return (string)Get("client_zip"); } set { Set("client_zip", value); } }
        public string ClientCountry { get { return (string)Get("client_country"); } set { Set("client_country", value); } }
        public string ClientContactName { get { return (string)Get("client_contact_name"); } set { Set("client_contact_name", value); } }
        public string ClientEmail { get { return (string)Get("client_email"); } set { Set("client_email", value); } }
        public string ClientPhoneNumber { get { return (string)Get("client_phone_number"); } set { Set("client_phone_number", value); } }
        public string ClientFaxNumber { get { return (string)Get("client_fax_number"); } set { Set("client_fax_number", value); } }
        public string ClientUrl { get { return (string)Get("client_url"); } set { Set("client_url", value); } }
        public int ClientNotesId { get { return (int)Get("client_notes_id"); } set { Set("client_notes_id", value); } }
        /// <summary>
        /// A NULL date_updated reads as DateTime.MinValue; Insert leaves out any column whose value
        /// is still null.
        /// </summary>
        public DateTime DateUpdated { get { return (DateTime)Get("date_updated"); } set { Set("date_updated", value); } }
        /// <summary>
        /// RecordStatusValues gives Active as 1; a NULL record_status reads as 0, which matches no
        /// member of that enum.
        /// </summary>
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
    }
}
