using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Hotel
{
	/// <summary>
	/// The rows of DM_FLOOR, as the dictionary screens of this part show and edit them
	/// (FrmDm_Floor_EditList.Designer, FrmDm_Floor_List, FrmDm_Floor_EditDetail.Designer).
	/// </summary>
	public class Dm_Floor : ObjectBase
	{
		public Dm_Floor(GARRERIAMain ftsmain) : base(ftsmain, "DM_FLOOR")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Floor(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_FLOOR")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Floor(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_FLOOR")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; FLOOR_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FLOOR_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FLOOR_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BUILDING_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_FLOOR;
		}
	}
}
