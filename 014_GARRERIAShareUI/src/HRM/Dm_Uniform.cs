using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
	/// <summary>
	/// The rows of DM_UNIFORM, as the dictionary screens of this part show and edit them
	/// (FrmDm_Uniform_EditList, FrmDm_Uniform_List, FrmDm_Uniform_EditDetail).
	/// </summary>
	public class Dm_Uniform : ObjectBase
	{
		public Dm_Uniform(GARRERIAMain ftsmain) : base(ftsmain, "DM_UNIFORM")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Uniform(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_UNIFORM")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Binds to the named table inside the supplied DataSet, while the record still maps to DM_UNIFORM.
		/// </summary>
		public Dm_Uniform(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "DM_UNIFORM")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; UNIFORM_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIFORM_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIFORM_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIFORM_NAME_SHORT", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_EXPIRED", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COST_ASSISTANCE", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MONEY_DEPOSIT", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
		}
	}
}
