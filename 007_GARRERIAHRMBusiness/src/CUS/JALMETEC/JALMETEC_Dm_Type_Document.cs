/*
 * Defines the data object for document types. The constructor loads every row through
 * CommandManager.SelectAll with NAME2, unless isEmpty is set, and then builds the field list. No
 * lookup tables are prepared for this object.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
	public class JALMETEC_Dm_Type_Document : ObjectBase
    {
		#region Declare Property
		public DateTime Day_Start = new DateTime();
		public DateTime Day_End = new DateTime();
		#endregion

		#region Constructor
		/// <summary>
		/// Loading comes before LoadFields, so LoadData must not use FieldCollection.
		/// </summary>
		public JALMETEC_Dm_Type_Document(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
			: base(garreriaMain, JALMETEC_Static.JALMETEC_DM_TYPE_DOCUMENT, nodanhmuc)
		{
			if (!isEmpty)
				LoadData();
			LoadFields();
		}
		#endregion

		#region Load field
		/// <summary>
		/// Registers the type id, name, note and the company, brand and department columns.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.ID_TYPE_DOCUMENT, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.NAME2, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.NOTE, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.COMPANY, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.BRAND, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.DEPARTMENT, DbType.Int32, false));
		}
		#endregion

		#region Load data
		/// <summary>
		/// Reads the whole table with no filter, passing NAME2 to SelectAll, and points DataTable
		/// at the filled table.
		/// </summary>
		public override void LoadData()
		{
			string commandText = GARRERIAMain.CommandManager.SelectAll(TableName, JALMETEC_Static.NAME2);
			var command = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
			GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}
		#endregion

		#region SetRole
		public override void SetRole()
        {
            // Selects the CRUD function for document types as this object's role.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_JALMETEC_DM_TYPE_DOCUMENT;
        }
		#endregion
	}
}
