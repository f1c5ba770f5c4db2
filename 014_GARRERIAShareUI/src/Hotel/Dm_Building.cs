using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Hotel
{
	/// <summary>
	/// The rows of DM_BUILDING, as the dictionary screens of this part show and edit them
	/// (FrmDm_Building_EditList, FrmDm_Building_EditDetail, FrmDm_Building_List).
	/// </summary>
	public class Dm_Building : ObjectBase
	{
		public Dm_Building(GARRERIAMain ftsmain) : base(ftsmain, "DM_BUILDING")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Building(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_BUILDING")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Building(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_BUILDING")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; BUILDING_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BUILDING_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BUILDING_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_BUILDING;
		}
	}
}
