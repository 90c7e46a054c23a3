using System.Collections;

namespace Pelmevia.Utility
{
    /// <summary>
    /// The features a licence leaves out, by name (MAINTENANCE, CHECKIN, MOBILITY, ...), switched
    /// off for the rest of the run.
    /// </summary>
    public class PelmeviaFeatures
    {
        private static Hashtable m_htDisabled = new Hashtable();

        public static void DisableFeature(string sFeature)
        {
            m_htDisabled[sFeature.ToUpper()] = true;
        }
    }
}
