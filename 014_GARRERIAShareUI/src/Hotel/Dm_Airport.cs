using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Hotel
{
	/// <summary>
	/// The rows of DM_AIRPORT, as the dictionary screens of this part show and edit them
	/// (FrmDm_Airport_EditDetail, FrmDm_Airport_List, FrmDm_Airport_EditList).
	/// </summary>
	public class Dm_Airport : ObjectBase
	{
		public Dm_Airport(GARRERIAMain ftsmain) : base(ftsmain, "DM_AIRPORT")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Airport(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_AIRPORT")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Airport(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_AIRPORT")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; AIRPORT_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AIRPORT_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AIRPORT_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_AIRPORT;
		}
	}
}
