using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Hotel
{
	/// <summary>
	/// The rows of DM_SERVICE, as the dictionary screens of this part show and edit them
	/// (FrmDm_Service_List, FrmDm_Service_EditDetail, FrmDm_Service_EditList).
	/// </summary>
	public class Dm_Service : ObjectBase
	{
		public Dm_Service(GARRERIAMain ftsmain) : base(ftsmain, "DM_SERVICE")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Service(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_SERVICE")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Service(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_SERVICE")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; SERVICE_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERVICE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERVICE_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_VAT", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INCOME_ACCOUNT_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_ACCOUNT_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ACCOUNT_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_POSTED", DbType.Boolean, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_SERVICE;
		}
	}
}
