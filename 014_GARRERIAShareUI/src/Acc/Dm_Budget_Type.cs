using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
	/// <summary>
	/// The rows of DM_BUDGET_TYPE, as the dictionary screens of this part show and edit them
	/// (FrmDm_Budget_Type_List).
	/// </summary>
	public class Dm_Budget_Type : ObjectBase
	{
		public Dm_Budget_Type(GARRERIAMain ftsmain) : base(ftsmain, "DM_BUDGET_TYPE")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Budget_Type(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_BUDGET_TYPE")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Budget_Type(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_BUDGET_TYPE")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; BUDGET_TYPE_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BUDGET_TYPE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BUDGET_TYPE_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
		}
	}
}
