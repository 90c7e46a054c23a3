/*
 * Holds one row of notes as six typed properties over the base record's Get and Set, keyed by the
 * column names listed in the constructor.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table notes.</summary>
    public class WtNotes : WtDbRecord<WtNotes>
    {
        public WtNotes() : base("notes", "note_form_id,note_item_id,note_desc,note_added_by,date_updated,record_status") { }

        /// <summary>
        /// Each int getter unboxes the stored object directly, so a stored null makes the cast
        /// throw NullReferenceException rather than yield zero.
        /// </summary>
        public int NoteFormId { get { return (int)Get("note_form_id"); } set { Set("note_form_id", value); } }
        public int NoteItemId { get { return (int)Get("note_item_id"); } set { Set("note_item_id", value); } }
        public string NoteDesc { get { return (string)Get("note_desc"); } set { Set("note_desc", value); } }
        public int NoteAddedBy { get { return (int)Get("note_added_by"); } set { Set("note_added_by", value); } }
        public DateTime DateUpdated { get { return (DateTime)Get("date_updated"); } set { Set("date_updated", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
    }
}
