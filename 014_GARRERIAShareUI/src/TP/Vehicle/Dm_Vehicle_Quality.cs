using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.TP.Vehicle
{
	/// <summary>
	/// The rows of DM_VEHICLE_QUALITY, as the dictionary screens of this part show and edit them
	/// (FrmDm_Vehicle_Quality_EditList, FrmDm_Vehicle_Quality_EditDetail, FrmDm_Vehicle_Quality_List).
	/// </summary>
	public class Dm_Vehicle_Quality : ObjectBase
	{
		public Dm_Vehicle_Quality(GARRERIAMain ftsmain) : base(ftsmain, "DM_VEHICLE_QUALITY")
		{
			this.LoadData();
			LoadFields();
		}

		public Dm_Vehicle_Quality(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_VEHICLE_QUALITY")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; VEHICLE_QUALITY_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VEHICLE_QUALITY_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VEHICLE_QUALITY_NAME", DbType.String, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_VEHICLE_QUALITY;
		}
	}
}
