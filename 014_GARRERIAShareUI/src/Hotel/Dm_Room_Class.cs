using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Hotel
{
	/// <summary>
	/// The rows of DM_ROOM_CLASS, as the dictionary screens of this part show and edit them
	/// (FrmDm_Room_Class_List.Designer, FrmDm_Room_Class_EditDetail.Designer, FrmDm_Room_Class_EditList.Designer).
	/// </summary>
	public class Dm_Room_Class : ObjectBase
	{
		public Dm_Room_Class(GARRERIAMain ftsmain) : base(ftsmain, "DM_ROOM_CLASS")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Room_Class(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_ROOM_CLASS")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Room_Class(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_ROOM_CLASS")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; ROOM_CLASS_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_CLASS_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_CLASS_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAX", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_CLASS_COLOR", DbType.String, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_ROOM_CLASS;
		}
	}
}
