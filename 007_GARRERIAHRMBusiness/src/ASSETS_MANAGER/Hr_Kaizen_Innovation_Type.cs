/*
 * Describes a record type tied to the table name given to ObjectBase, listing its five columns as
 * field metadata from the field manager. Every constructor sets IsCheckId first; LoadData runs
 * unless isEmpty is true.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public class Hr_Kaizen_Innovation_Type : ObjectBase
	{
#region Contructors
		public Hr_Kaizen_Innovation_Type(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Kaizen_Innovation_Type")
		{
IsCheckId = true;
			LoadFields();
			LoadData();
		}
		
		/// <summary>
		/// When isEmpty is false, LoadData runs before LoadFields, unlike the first constructor.
		/// </summary>
		public Hr_Kaizen_Innovation_Type(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Hr_Kaizen_Innovation_Type")
		{
IsCheckId = true;
			if (!isEmpty) { LoadData(); }
			LoadFields();
		}
		/// <summary>
		/// Forwards NoDanhmuc to the base constructor; otherwise matches the previous one.
		/// </summary>
		public Hr_Kaizen_Innovation_Type(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Hr_Kaizen_Innovation_Type", NoDanhmuc)
		{
IsCheckId = true;
			 if (!isEmpty) { LoadData(); }
			LoadFields();
		}
#endregion

#region LoadFields 
		public override void LoadFields()
		{
			// A fresh list means repeated calls rebuild the five entries instead of appending
			// duplicates.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ItemCode", DbType.String, true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ItemName", DbType.String, true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsImprovements", DbType.Int32, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsInnovation", DbType.Int32, false));
		}
#endregion 
	}
	
}
