/*
 * Defines the data object for the reward catalogue itself, with an in-memory lookup of reward
 * types. The constructor runs LoadData, unless isEmpty is set, before LoadFields. LoadData can
 * narrow the rows to one ENTITLE value through Type_Reward. When that happens inside the
 * constructor, Type_Reward is still string.Empty, so the whole list is read. LoadOtherDm only
 * builds the reward-type table; it does not read the catalogue.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
    public class JALMETEC_Dm_Reward : ObjectBase
    {
		#region Declare Property
		/// <summary>
		/// Filter for LoadData. It is left empty for the constructor's call and only has an effect
		/// when LoadData is called again after it is set.
		/// </summary>
		public string Type_Reward = string.Empty;
		public DateTime Day_Start = new DateTime();
		public DateTime Day_End = new DateTime();
		#endregion

		#region Constructor
		public JALMETEC_Dm_Reward(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
			: base(garreriaMain, JALMETEC_Static.JALMETEC_DM_REWARD, nodanhmuc)
		{
			if (!isEmpty)
				LoadData();
			LoadFields();
		}
		#endregion

		#region Load field
		/// <summary>
		/// Registers the catalogue columns; NO is typed Int32 here, while the employee reward
		/// object registers NO as String.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.NO, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.NAME4, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.ENTITLE, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.NOTE, DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.COMPANY, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.BRAND, DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, JALMETEC_Static.DEPARTMENT, DbType.Int32, false));
		}
		#endregion

		#region Load Other danh muc
		/// <summary>
		/// Skipped when NoDanhmuc is true; the table is added only if the DataSet does not yet hold
		/// one of that name.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (!NoDanhmuc)
			{
				if (DataSet.Tables.IndexOf(JALMETEC_Static.ENTITLE_TABLE) < 0)
				{
					// Each item from GetTypeReward becomes one row holding its Id and Name.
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
			}
		}
		#endregion

		#region Load data
		/// <summary>
		/// Builds the select from CommandManager.SelectAll, ordered or keyed on ENTITLE as that
		/// helper decides, and optionally adds an ENTITLE condition.
		/// </summary>
		public override void LoadData()
		{
		    var commandText = string.Format(GARRERIAMain.CommandManager.SelectAll(TableName, JALMETEC_Static.ENTITLE));

			// The appended text starts with "and", so it extends the where clause of the select;
			// for example, Type_Reward "3" adds "and ENTITLE=@ENTITLE" (with the constant's value
			// as the name) and a parameter carrying 3.
			if (StringHelper.IsValid(Type_Reward))
			{
				commandText = StringHelper.Concat(commandText, string.Format(
					" and {0}=@{0}", JALMETEC_Static.ENTITLE));
			}

			var command = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
			// The parameter is added only when the clause that uses it was appended;
			// the string value is sent as DbType.Int32.
			if (StringHelper.IsValid(Type_Reward))
				GARRERIAMain.DbMain.AddInParameter(command, JALMETEC_Static.ENTITLE, DbType.Int32, Type_Reward);
			GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}
		#endregion

		#region SetRole
		public override void SetRole()
        {
            // Selects the CRUD function for the reward catalogue as this object's role.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_JALMETEC_DM_REWARD;
        }
		#endregion
	}
}
