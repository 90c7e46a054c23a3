/*
 * Loads display labels for one language from the database into a shared static table, then answers
 * lookups from it by label group and column name. Each key is the group's integer id followed
 * directly by the column name. Initialize must run before GetLabel, because the table is created
 * only there. GetLabel falls back to the column name when no label exists.
 */
using System.Collections;
using System.Data.SqlClient;
using Pelmevia.DataAccess;


namespace Pelmevia.NorlaNor
{
	internal static class WtLabels
	{
		public static Hashtable ht_Labels;

		public enum WtEnumLabelGroups
		{
			Employees = 1, Groups = 2, Absenses = 3, Unprocessed = 4, Adjustments = 5, 
			claudiusform = 6,
			TimecardChangeHistory = 7,
			Departments = 8,
			Absence = 9,
			PayrollCodes = 10,
			Holidays = 11,
			Reports = 12
		}

		public enum WtEnumLanguages
		{
			English = 1,
			German = 2,
			French = 3,
			Spanish = 4,
		}

		public static void Initialize(WtEnumLanguages oLanguage)
		{
			// A new table on each call replaces the labels of any earlier language.
			ht_Labels = new Hashtable();
			WtSqlSelect oSqlSelect = new WtSqlSelect();
			oSqlSelect.AddFromTable("LabelGroup,Labels");
			oSqlSelect.AddSelectColumn("Label_Group_Id");
			oSqlSelect.AddSelectColumn("column_name");
			oSqlSelect.AddSelectColumn("label");
			string sJoin = "LabelGroup.Label_Id=Labels.label_Id";
			// The join and the language filter share one where clause, and the language is written
			// as its enum number, so French gives language_id=3.
			sJoin += " and language_id=" + (int)oLanguage;
			oSqlSelect.AddWhereCriteria(sJoin);
			WtSqlResults oResults = oSqlSelect.ExecuteSql();
			for (int i = 0; i < oResults.RowCount; i++)
			{
				string key = oResults.GetValueAsString("Label_Group_Id", i);
				// For example, group 2 and column Name give the key "2Name".
				key += oResults.GetValueAsString("column_name", i);
				string value = oResults.GetValueAsString("label", i);

				// Hashtable.Add throws ArgumentException on a duplicate key, so two rows with the
				// same group and column stop the load.
				ht_Labels.Add(key, value);
			}
		}

		public static string GetLabel(WtEnumLabelGroups oLabelGroup, string sColumnName)
		{
			string key = ((int)oLabelGroup).ToString() + sColumnName;
			// The indexer gives null for a key with no row, so a missing label falls back to
			// the column name.
			object oLabel = ht_Labels[key];
			return oLabel != null ? oLabel.ToString() : sColumnName;
		}

	}
}
