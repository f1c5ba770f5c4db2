using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Hotel
{
	/// <summary>
	/// The rows of DM_AIRLINE, as the dictionary screens of this part show and edit them
	/// (FrmDm_Airline_EditDetail, FrmDm_Airline_List, FrmDm_Airline_EditList).
	/// </summary>
	public class Dm_Airline : ObjectBase
	{
		public Dm_Airline(GARRERIAMain ftsmain) : base(ftsmain, "DM_AIRLINE")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Airline(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_AIRLINE")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Airline(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_AIRLINE")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; AIRLINE_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AIRLINE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AIRLINE_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_AIRLINE;
		}
	}
}
