/*
 * Plain data holder: three public string fields, set directly by callers, start null and are never
 * validated.
 */
namespace Pelmevia.WtListGridHelper
{
    ///////////////////////////////////////////////////////////////////////////////////////

    public class MetaData
    {
        public string Field;
        public string Label;
        /// <summary>
        /// Any text is accepted here; nothing parses it into a boolean.
        /// </summary>
        public string Visible;

        //---------------------------------------------------------------------------

        public MetaData() : base()
        {
        }

        //---------------------------------------------------------------------------

    }
}
