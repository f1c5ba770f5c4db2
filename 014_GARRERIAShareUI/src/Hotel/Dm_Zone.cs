using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Hotel
{
	/// <summary>
	/// The rows of DM_ZONE, as the dictionary screens of this part show and edit them
	/// (FrmDm_Zone_EditList, FrmDm_Zone_List, FrmDm_Zone_EditDetail).
	/// </summary>
	public class Dm_Zone : ObjectBase
	{
		public Dm_Zone(GARRERIAMain ftsmain) : base(ftsmain, "DM_ZONE")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Zone(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_ZONE")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Zone(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_ZONE")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; ZONE_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ZONE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ZONE_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIRST_UNIT", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NEXT_UNIT", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_ZONE;
		}
	}
}
