/*
 * Defines the data object for per-employee reward records, with a lookup of reward types and the
 * reward catalogue it joins to. The constructor runs LoadData first, unless isEmpty is set, and
 * then LoadFields, so loading never depends on FieldCollection. LoadData and LoadOtherDm both skip
 * catalogue rows whose ARMORIAL or INSIGNIA value equals 1. Only LoadEmptyData also fills the
 * lookup tables, through LoadOtherDm.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
    public class JALMETEC_Dm_Employee_Reward : ObjectBase
    {
		#region Declare Property
		public string Employee_Id = string.Empty;
		public DateTime Day_Start = new DateTime();
		public DateTime Day_End = new DateTime();
		#endregion

		#region Constructor
		/// <summary>
		/// With isEmpty true no rows are read here; only the field list is built.
		/// </summary>
		public JALMETEC_Dm_Employee_Reward(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
			: base(garreriaMain, JALMETEC_Static.JALMETEC_DM_EMPLOYEE_REWARD, nodanhmuc)
		{
			if (!isEmpty)
				LoadData();
			LoadFields();
		}
		#endregion

		#region Load field
		/// <summary>
		/// Registers the columns with their DbTypes, and also names DATE as ExcludedFieldList.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.ID, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.ID_DM_REWARD, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.ID_EMPLOYEE, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.COMPANY, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.BRAND, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.DEPARTMENT, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.NO, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.DATE, DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.ENTITLE, DbType.Int32, false));
			ExcludedFieldList = JALMETEC_Static.DATE;
		}
		#endregion

		#region Load Other danh muc
		/// <summary>
		/// Nothing is loaded when NoDanhmuc is true. Each lookup table is added only if the DataSet
		/// lacks a table of that name, so repeated calls do not try to add a table twice, which
		/// DataSet.Tables.Add would reject.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (!NoDanhmuc)
			{
				if (DataSet.Tables.IndexOf(JALMETEC_Static.ENTITLE_TABLE) < 0)
				{
					// The reward-type table is built in memory from the Id and Name of each item
					// GetTypeReward returns; its columns are added without a type.
					var re = JALMETEC_Static.GetTypeReward(GARRERIAMain);
					DataTable dt = new DataTable(JALMETEC_Static.ENTITLE_TABLE);
					DataColumn dc = dt.Columns.Add(JALMETEC_Static.ID);
					DataColumn dn = dt.Columns.Add(JALMETEC_Static.NAME);

					foreach (var re2 in re)
					{
						DataRow dr = dt.NewRow();
						dr[JALMETEC_Static.ID] = re2.Id;
						dr[JALMETEC_Static.NAME] = re2.Name;
						dt.Rows.Add(dr);
					}

					DataSet.Tables.Add(dt);
				}

				if (DataSet.Tables.IndexOf(JALMETEC_Static.JALMETEC_DM_REWARD) < 0)
				{
					// Uses the same ARMORIAL and INSIGNIA filter as LoadData, so the catalogue
					// offered here matches the rewards that employee rows can join to.
					string commandText = string.Format("select * from {0} where {1}!=1 and {2}!=1 ",
						JALMETEC_Static.JALMETEC_DM_REWARD, JALMETEC_Static.ARMORIAL, JALMETEC_Static.INSIGNIA);
					var command = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
					GARRERIAMain.DbMain.LoadDataSet(command, DataSet, JALMETEC_Static.JALMETEC_DM_REWARD);
				}
			}
		}
		#endregion

		#region Load data
		/// <summary>
		/// Reads only the rows whose ID equals 1 into the table, then calls LoadOtherDm, which
		/// LoadData does not do.
		/// </summary>
		public override void LoadEmptyData()
		{
			string commandText = string.Format("select * from {0} where {1}=1 ",
				TableName, JALMETEC_Static.ID);
			var command = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
			GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		/// <summary>
		/// Loads employee reward rows whose linked catalogue entry passes the ARMORIAL and INSIGNIA
		/// filter; rows with no matching catalogue entry drop out because of the inner join.
		/// </summary>
		public override void LoadData()
		{
			string commandText = string.Concat(
				string.Format("select {0}.* from {0} ", TableName),
				string.Format("inner join {0} on {0}.{1}={2}.{3} ",
					JALMETEC_Static.JALMETEC_DM_REWARD, JALMETEC_Static.ID, TableName, JALMETEC_Static.ID_DM_REWARD),
				string.Format("where {0}!=1 and {1}!=1",
					JALMETEC_Static.ARMORIAL, JALMETEC_Static.INSIGNIA));

			// Condittion is joined straight after the where filter, which ends without a trailing
			// space, so it has to read as a continuation of that clause.
			if (StringHelper.IsValid(Condittion))
			{
				commandText = StringHelper.Concat(commandText, Condittion);
			}

			var command = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
			GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
			// DataTable is pointed at the table that LoadDataSet filled under TableName.
			DataTable = DataSet.Tables[TableName];
		}
		#endregion

		#region SetRole
		public override void SetRole()
        {
            // Selects the CRUD function for employee rewards as this object's role.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_JALMETEC_DM_EMPLOYEE_REWARD;
        }
		#endregion
	}
}
