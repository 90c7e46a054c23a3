namespace Pelmevia.Generated
{
    /// <summary>The form ids under which notes are stored (notes.note_form_id).</summary>
    public static class WtVinfo
    {
        public enum VinfoTableId { VinfoSubprojects = 3000 }
    }
}
