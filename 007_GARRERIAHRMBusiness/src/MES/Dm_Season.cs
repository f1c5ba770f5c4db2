/*
 * Season business object that reads and writes the Dm_Schedule_Area table, the name handed to the
 * base constructor, rather than a table named after the class. It registers nine columns, two of
 * them dates, and leaves querying and saving to ObjectBase. Both constructors register fields
 * first and then load data, unless the caller asks for an empty object.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Net.Mail;
using System.Data;

namespace GARRERIA.HRMBusiness.MES
{
	public class Dm_Season : ObjectBase
	{
		
		public Dm_Season(GARRERIAMain ftsmain):base(ftsmain, "Dm_Schedule_Area")
		{
			LoadFields();
			LoadData();
			
		}
		/// <summary>
		/// Passing isempty true yields the column list without querying the table.
		/// </summary>
		public Dm_Season(GARRERIAMain ftsmain, bool isempty):base(ftsmain, "Dm_Schedule_Area")
		{
			LoadFields();
			
			if (!isempty)
			{
				LoadData();
			}
		}
		
		public override void LoadFields() 
		{
			
			// Replacing the list on each call keeps repeated LoadFields calls from duplicating
			// entries.
			this.FieldCollection = new List<FieldInfo>();
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Season_Code", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_Vn", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_En", System.Data.DbType.String, false));
			
			// Create_Time and Modified_Time are registered as DbType.Date, which carries the date
			// part only, unlike DbType.DateTime.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_Time", System.Data.DbType.Date, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_Time", System.Data.DbType.Date, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Create_By", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creact_By", System.Data.DbType.String, false));
			
		}
	}
}
