// A plain stand-in for the report engine (CrystalDecisions.CrystalReports.Engine): a report document
// that remembers the file it was given and offers the table, field, formula and section collections
// the suite's report code walks, all empty except formulas asked for by name. No report file is read
// and nothing is rendered.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private readonly Database m_Database = new Database();
        private readonly DataDefinition m_DataDefinition = new DataDefinition();
        private readonly ReportDefinition m_ReportDefinition = new ReportDefinition();

        /// <summary>The report's name: its file name without the extension, or the subreport's name.</summary>
        public string Name { get; private set; }
        public Database Database { get { return m_Database; } }
        public DataDefinition DataDefinition { get { return m_DataDefinition; } }
        public ReportDefinition ReportDefinition { get { return m_ReportDefinition; } }

        /// <summary>Remembers the file (any path, present or not); its contents are not read.</summary>
        public void Load(string filename)
        {
            Name = Path.GetFileNameWithoutExtension(filename);
        }

        public ReportDocument OpenSubreport(string subreportName)
        {
            ReportDocument sub = new ReportDocument();
            sub.Name = subreportName;
            return sub;
        }
    }

    /// <summary>A read-only list; the stand-in's lists stay empty.</summary>
    public class ReadOnlyList<T> : IEnumerable
    {
        protected readonly List<T> m_List = new List<T>();

        public int Count { get { return m_List.Count; } }
        public T this[int index] { get { return m_List[index]; } }

        public IEnumerator GetEnumerator() { return m_List.GetEnumerator(); }
    }

    public class Database
    {
        private readonly Tables m_Tables = new Tables();

        public Tables Tables { get { return m_Tables; } }
    }

    public class Tables : ReadOnlyList<Table> { }

    public class Table
    {
        private readonly TableLogOnInfo m_LogOnInfo = new TableLogOnInfo();
        private readonly DatabaseFieldDefinitions m_Fields = new DatabaseFieldDefinitions();

        public string Name { get; set; }
        public string Location { get; set; }
        public TableLogOnInfo LogOnInfo { get { return m_LogOnInfo; } }
        public DatabaseFieldDefinitions Fields { get { return m_Fields; } }

        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo)
        {
            m_LogOnInfo.TableName = logOnInfo.TableName;
            m_LogOnInfo.ConnectionInfo.ServerName = logOnInfo.ConnectionInfo.ServerName;
            m_LogOnInfo.ConnectionInfo.DatabaseName = logOnInfo.ConnectionInfo.DatabaseName;
            m_LogOnInfo.ConnectionInfo.UserID = logOnInfo.ConnectionInfo.UserID;
            m_LogOnInfo.ConnectionInfo.Password = logOnInfo.ConnectionInfo.Password;
        }
    }

    public class DatabaseFieldDefinitions : ReadOnlyList<DatabaseFieldDefinition> { }

    public class DatabaseFieldDefinition
    {
        public string Name { get; set; }
        public string FormulaName { get; set; }
        public string TableName { get; set; }
        public int UseCount { get; set; }
        public FieldValueType ValueType { get; set; }
    }

    public class DataDefinition
    {
        private readonly FormulaFieldDefinitions m_FormulaFields = new FormulaFieldDefinitions();

        public FormulaFieldDefinitions FormulaFields { get { return m_FormulaFields; } }
    }

    /// <summary>Formulas by name; a name asked for the first time gets an empty formula.</summary>
    public class FormulaFieldDefinitions
    {
        private readonly Dictionary<string, FormulaFieldDefinition> m_Formulas = new Dictionary<string, FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string name]
        {
            get
            {
                FormulaFieldDefinition f;
                if (!m_Formulas.TryGetValue(name, out f))
                {
                    f = new FormulaFieldDefinition();
                    m_Formulas[name] = f;
                }
                return f;
            }
        }
    }

    public class FormulaFieldDefinition
    {
        public string Text { get; set; }

        /// <summary>Without a formula engine every text passes; the message stays empty.</summary>
        public bool Check(ref string errorMessage)
        {
            errorMessage = "";
            return true;
        }
    }

    public class ReportDefinition
    {
        private readonly Sections m_Sections = new Sections();

        public Sections Sections { get { return m_Sections; } }
    }

    public class Sections : ReadOnlyList<Section> { }

    public class Section
    {
        private readonly ReportObjects m_ReportObjects = new ReportObjects();

        public ReportObjects ReportObjects { get { return m_ReportObjects; } }
    }

    public class ReportObjects : ReadOnlyList<ReportObject> { }

    public class ReportObject
    {
        public ReportObjectKind Kind { get; protected set; }
    }

    public class SubreportObject : ReportObject
    {
        public SubreportObject()
        {
            Kind = ReportObjectKind.SubreportObject;
        }

        public string SubreportName { get; set; }
    }
}
