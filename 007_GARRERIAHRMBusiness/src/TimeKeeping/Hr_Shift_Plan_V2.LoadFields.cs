/*
 * Builds the field list for a shift-plan record by registering a fixed set of columns and then
 * extra columns described by rows of the "Master" table in the object's DataSet. Each extra column
 * is also collected into a pipe-separated name list, which, together with a fixed list of names,
 * becomes ExcludedFieldList. LoadFields therefore needs DataSet to be filled before it runs, and
 * it sets both FieldCollection and ExcludedFieldList from that data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using GARRERIA.Tools;

using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMBusiness.TimeKeeping
{ 
  public partial class Hr_Shift_Plan_V2 : ObjectBase
	{
		/// <summary>
		/// Overrides the ObjectBase hook. Every fixed field is registered through
		/// FieldManager.GetFieldInfo with true as the last argument, while every row-driven field
		/// goes through FieldManager.AddField with false.
		/// </summary>
		public override void LoadFields()
		{
			// The list is replaced rather than cleared, so calling LoadFields again rebuilds it
			// from scratch instead of adding duplicate entries.
			this.FieldCollection = new List<global::GARRERIA.Base.Systems.FieldInfo>();
			// Fields are added in a fixed order: the key and owner columns, then Sunday, then the
			// numbered shift slots, then the document and audit columns.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id1", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Plan_Id", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_Id", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sunday", DbType.Int64, true));
			// There are thirty-one shift slots, Shift_Id1 through Shift_Id31, all registered as
			// Int64.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id1", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id2", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id3", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id4", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id5", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id6", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id7", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id8", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id9", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id10", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id11", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id12", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id13", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id14", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id15", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id16", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id17", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id18", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id19", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id20", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id21", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id22", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id23", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id24", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id25", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id26", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id27", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id28", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id29", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id30", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Shift_Id31", DbType.Int64, true));
			// The audit columns mix DateTime and String types, unlike the Int64 columns above
			// them.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Doc_Id", DbType.Int64, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Generated_Date", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Generated_By", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_Update", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_UserUpdate", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_By", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Date", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_Update_By", DbType.String, true));
			// Starts empty. If "Master" has no rows, it stays empty and ExcludedFieldList is built
			// only from the fixed names below.
			string excludedFieldList = string.Empty;
			// If the DataSet has no table named "Master", the indexer returns null and this loop
			// throws. Each row must have "FieldName" and "SQLDataType" columns, or reading them
			// throws an ArgumentException.
			foreach ( DataRow dr in this.DataSet.Tables["Master"].Rows )
			{
				// The row's SQLDataType text is mapped to a DbType by
				// DBHelper.ConvertStringToDbType. For example, a row with FieldName "X" adds field
				// "X" with whatever type that conversion returns for the row's type string.
				this.FieldCollection.Add(this.GARRERIAMain.FieldManager.AddField(this.TableName, dr["FieldName"].ToString(), global::GARRERIA.Base.Systems.DBHelper.ConvertStringToDbType(dr["SQLDataType"].ToString()), false));
				// The same name that was just registered is also appended to the exclusion list
				// with "|" as the separator, so each row-driven field ends up both in
				// FieldCollection and in ExcludedFieldList.
				excludedFieldList = GARRERIA.Tools.StringTools.AppendTextSeparateBy(excludedFieldList, dr["FieldName"].ToString(), "|");
			}
			// The fixed names are appended after the collected row names. They include LastUpdate,
			// Shift_Code1 through Shift_Code31 and Fullname, none of which are registered above.
			// The literal ends with a trailing "|".
			this.ExcludedFieldList = GARRERIA.Tools.StringTools.AppendTextSeparateBy(excludedFieldList, "LastUpdate|Shift_Code11|Shift_Code12|Shift_Code13|Shift_Code14|Shift_Code15|Shift_Code1|Shift_Code2|Shift_Code3|Shift_Code4|Shift_Code5|Shift_Code6|Shift_Code7|Shift_Code8|Shift_Code9|Shift_Code10|Shift_Code16|Shift_Code17|Shift_Code18|Shift_Code19|Shift_Code20|Shift_Code21|Shift_Code22|Shift_Code23|Shift_Code24|Shift_Code25|Shift_Code26|Shift_Code27|Shift_Code28|Shift_Code29|Shift_Code30|Shift_Code31|Fullname|");
		}
	}
}
