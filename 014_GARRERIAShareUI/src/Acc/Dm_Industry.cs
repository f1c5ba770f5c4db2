using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
	/// <summary>
	/// The rows of DM_INDUSTRY, as the dictionary screens of this part show and edit them
	/// (FrmDm_Industry_EditList, FrmDm_Industry_EditDetail, FrmDm_Industry_List).
	/// </summary>
	public class Dm_Industry : ObjectBase
	{
		public Dm_Industry(GARRERIAMain ftsmain) : base(ftsmain, "DM_INDUSTRY")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Industry(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_INDUSTRY")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Industry(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_INDUSTRY")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; INDUSTRY_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INDUSTRY_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INDUSTRY_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_INDUSTRY;
		}
	}
}
