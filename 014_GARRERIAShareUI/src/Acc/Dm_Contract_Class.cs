using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
	/// <summary>
	/// The rows of DM_CONTRACT_CLASS, as the dictionary screens of this part show and edit them
	/// (FrmDm_Contract_Class_EditList, FrmDm_Contract_Class_EditDetail, FrmDm_Contract_Class_List).
	/// </summary>
	public class Dm_Contract_Class : ObjectBase
	{
		public Dm_Contract_Class(GARRERIAMain ftsmain) : base(ftsmain, "DM_CONTRACT_CLASS")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Contract_Class(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_CONTRACT_CLASS")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Contract_Class(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_CONTRACT_CLASS")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; CONTRACT_CLASS_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_CLASS_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_CLASS_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
		}
	}
}
