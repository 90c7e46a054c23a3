/*
 * Maps one row of client_status, an id with its description.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table client_status.</summary>
    public class WtClientStatus : WtDbRecord<WtClientStatus>
    {
        /// <summary>
        /// Both columns have properties, so neither needs a type letter.
        /// </summary>
        public WtClientStatus() : base("client_status", "client_status_id,client_status_desc") { }

        public int ClientStatusId { get { return (int)Get("client_status_id"); } set { Set("client_status_id", value); } }
        public string ClientStatusDesc { get { return (string)Get("client_status_desc"); } set { Set("client_status_desc", value); } }
    }
}
