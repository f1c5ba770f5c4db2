using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.TP.Vehicle
{
	/// <summary>
	/// The rows of DM_VEHICLE_TYPE_OF, as the dictionary screens of this part show and edit them
	/// (FrmDM_VEHICLE_TYPE_OF_EditList, FrmDM_VEHICLE_TYPE_OF_EditDetail, FrmDM_VEHICLE_TYPE_OF_List).
	/// </summary>
	public class Dm_Vehicle_Type_Of : ObjectBase
	{
		public Dm_Vehicle_Type_Of(GARRERIAMain ftsmain) : base(ftsmain, "DM_VEHICLE_TYPE_OF")
		{
			this.LoadData();
			LoadFields();
		}

		public Dm_Vehicle_Type_Of(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_VEHICLE_TYPE_OF")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; VEHICLE_TYPE_OF_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VEHICLE_TYPE_OF_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VEHICLE_TYPE_OF_NAME", DbType.String, false));
		}
	}
}
