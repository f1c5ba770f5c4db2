using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Hotel
{
	/// <summary>
	/// The rows of DM_ACCOUNT_PUSH, as the dictionary screens of this part show and edit them
	/// (FrmDm_Account_Push_EditList).
	/// </summary>
	public class Dm_Account_Push : ObjectBase
	{
		public Dm_Account_Push(GARRERIAMain ftsmain) : base(ftsmain, "DM_ACCOUNT_PUSH")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; ACCOUNT_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String, false));
		}
	}
}
