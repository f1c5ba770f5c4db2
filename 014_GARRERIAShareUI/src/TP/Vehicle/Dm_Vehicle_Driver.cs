using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.TP.Vehicle
{
	/// <summary>
	/// The rows of DM_VEHICLE_DRIVER, as the dictionary screens of this part show and edit them
	/// (FrmDm_Vehicle_Driver_EditList, FrmDm_Vehicle_Driver_List, FrmDm_Vehicle_Driver_EditDetail).
	/// </summary>
	public class Dm_Vehicle_Driver : ObjectBase
	{
		public Dm_Vehicle_Driver(GARRERIAMain ftsmain) : base(ftsmain, "DM_VEHICLE_DRIVER")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Vehicle_Driver(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_VEHICLE_DRIVER")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Vehicle_Driver(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_VEHICLE_DRIVER")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; PR_KEY is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_MAIN_DRIVER", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VALID_DATE", DbType.DateTime, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VEHICLE_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DRIVER_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SECOND_DRIVER_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NIGHT_DRIVER_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_VEHICLE_DRIVER;
		}

		/// <summary>
		/// When set, LoadData reads only the active assignments (IS_ACTIVE).
		/// </summary>
		public bool xCondition
		{
			get { return mValidOnly; }
			set { mValidOnly = value; }
		}
		bool mValidOnly;

		public override void LoadData()
		{
			this.Condittion = mValidOnly ? "IS_ACTIVE = 1" : string.Empty;
			base.LoadData();
		}
	}
}
