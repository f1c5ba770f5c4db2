using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.TP.Vehicle
{
	/// <summary>
	/// The rows of DM_VEHICLE_TYPE, as the dictionary screens of this part show and edit them
	/// (FrmDmVehicle_Type_EditList, FrmDM_VEHICLE_TYPE_List, FrmDM_VEHICLE_TYPE_EditDetail).
	/// </summary>
	public class Dm_Vehicle_Type : ObjectBase
	{
		public Dm_Vehicle_Type(GARRERIAMain ftsmain) : base(ftsmain, "DM_VEHICLE_TYPE")
		{
			this.LoadData();
			LoadFields();
		}

		public Dm_Vehicle_Type(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_VEHICLE_TYPE")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; VEHICLE_TYPE_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VEHICLE_TYPE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VEHICLE_TYPE_NAME", DbType.String, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_VEHICLE_TYPE;
		}
	}
}
