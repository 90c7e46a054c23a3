/*
 * Looks up the client records that match a given client number, and swallows any failure during
 * the lookup.
 */
using System;
using Pelmevia.Generated;

namespace Pelmevia.JobCostingCommon
{
    public class ClientRules
    {
        public static WtClients[] FindClient(string sClientNumber)
        {
            // Starts empty so that callers get a zero-length array, not null, when retrieval
            // throws.
            WtClients[] oArray = new WtClients[0];
            try
            {
                WtClients oClients = new WtClients();
                oClients.AddKeyField("client_number");
                oClients.ClientNumber = sClientNumber;
                oArray = oClients.RetrieveArray();
            }
            catch (Exception)
            {
            }
            return oArray;
        }
    }
}
