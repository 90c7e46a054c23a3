// A plain stand-in for the report engine's shared types (CrystalDecisions.Shared): the logon
// details and enums the suite's report code uses. No report is read or rendered.
namespace CrystalDecisions.Shared
{
    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
    }

    public class TableLogOnInfo
    {
        private readonly ConnectionInfo m_ConnectionInfo = new ConnectionInfo();

        public ConnectionInfo ConnectionInfo { get { return m_ConnectionInfo; } }
        public string TableName { get; set; }
    }

    public enum ReportObjectKind { FieldObject, TextObject, SubreportObject }

    public enum FieldValueType
    {
        Int8sField, Int8uField, Int16sField, Int16uField, Int32sField, Int32uField, NumberField,
        CurrencyField, BooleanField, DateField, TimeField, StringField, TransientMemoField,
        PersistentMemoField, BlobField, DateTimeField, BitmapField, IconField, PictureField,
        OleField, ChartField, SameAsInputField, UnknownField, Int64sField, Int64uField
    }
}
