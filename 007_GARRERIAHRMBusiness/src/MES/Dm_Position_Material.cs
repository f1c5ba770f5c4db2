/*
 * Binds a business object to the Dm_Position_Material table and registers the six string columns
 * it works with; data loading comes from the ObjectBase parent, since this class only overrides
 * LoadFields.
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
	public class Dm_Position_Material : ObjectBase
	{
		public DateTime Day_Start;
		public DateTime Day_End;
		
		public Dm_Position_Material(GARRERIAMain ftsmain):base(ftsmain, "Dm_Position_Material")
		{
			LoadFields();
			LoadData();
		}
		/// <summary>
		/// Passing isempty true skips the query and only registers fields; when loading does happen
		/// here it runs before LoadFields, the reverse of the one-argument constructor.
		/// </summary>
		public Dm_Position_Material(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc):base(ftsmain, "Dm_Position_Material")
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		
		
		
		public override void LoadFields() 
		{
			// A new list is built on each call, so calling LoadFields again replaces the
			// registered columns rather than appending duplicates.
			this.FieldCollection = new List<FieldInfo>();
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Machine_M_Type", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Op_id", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Business_Code", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Category", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creact_By", System.Data.DbType.String, false));
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By", System.Data.DbType.String, false));
			
        }
	}
	
	
}
