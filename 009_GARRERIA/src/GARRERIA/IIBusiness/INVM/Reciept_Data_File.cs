/*
 * Maps the Part_Data_File table onto ObjectBase in the same pattern as Reciept_Data, using eight
 * columns. Each constructor passes the table name to the base, may call LoadData, and always
 * finishes with LoadFields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.IIBusiness.INVM
{
	/// <summary>
	/// Summary description for Reciept_Data_File.
	/// </summary>
	/// 
	public class Reciept_Data_File : ObjectBase
	{
		public Reciept_Data_File(GARRERIAMain ftsmain)
			: base(ftsmain, "Part_Data_File")
		{
			LoadData();
			LoadFields();
		}
		/// <summary>
		/// Setting isempty to true skips LoadData, so only the columns are registered.
		/// </summary>
		public Reciept_Data_File(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, "Part_Data_File")
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Uses a DataSet the caller supplies, so no LoadData call is made here.
		/// </summary>
		public Reciept_Data_File(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, "Part_Data_File")
		{
			LoadFields();
		}
		public override void LoadFields()
		{
			// The list is rebuilt on each call, so calling it again replaces the columns.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			// Only Id passes true here, whereas Reciept_Data also passes true for StockNo.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.Guid, true));

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StockNo", DbType.String, false));
			// CreateDate is typed as a date in this table, while Part_Data registers it as a
			// string.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateDate", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DetailStatus", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Barcode", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PartNo", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Make", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsNew", DbType.Boolean, false));

			ExcludedFieldList = "";
		}
	}

}
