using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Hotel
{
	/// <summary>
	/// The rows of DM_EXTRA_CHARGE, as the dictionary screens of this part show and edit them
	/// (FrmDm_Extra_Charge_EditDetail, FrmDm_Extra_Charge_List, FrmDm_Extra_Charge_EditList).
	/// </summary>
	public class Dm_Extra_Charge : ObjectBase
	{
		public Dm_Extra_Charge(GARRERIAMain ftsmain) : base(ftsmain, "DM_EXTRA_CHARGE")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Extra_Charge(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_EXTRA_CHARGE")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Extra_Charge(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_EXTRA_CHARGE")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; EXTRA_CHARGE_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXTRA_CHARGE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXTRA_CHARGE_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RATE", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_RATE", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_DAILY", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_ALWAYS", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_EXTRA_CHARGE;
		}
	}
}
