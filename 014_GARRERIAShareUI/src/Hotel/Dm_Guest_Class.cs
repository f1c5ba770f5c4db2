using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Hotel
{
	/// <summary>
	/// The rows of DM_GUEST_CLASS, as the dictionary screens of this part show and edit them
	/// (FrmDm_Guest_Class_EditDetail.Designer).
	/// </summary>
	public class Dm_Guest_Class : ObjectBase
	{
		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Guest_Class(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_GUEST_CLASS")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; GUEST_CLASS_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_CLASS_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_CLASS_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_GUEST_CLASS;
		}
	}
}
