using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
	/// <summary>
	/// The rows of DM_EMAIL_TEMPLATE, as the dictionary screens of this part show and edit them
	/// (FrmDm_Email_Template_EditList, FrmDm_Email_Template_List, FrmDm_Email_Template_EditDetail).
	/// </summary>
	public class Dm_Email_Template : ObjectBase
	{
		public Dm_Email_Template(GARRERIAMain ftsmain) : base(ftsmain, "DM_EMAIL_TEMPLATE")
		{
			this.LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Email_Template(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_EMAIL_TEMPLATE")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Email_Template(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_EMAIL_TEMPLATE")
		{
			LoadFields();
		}

		/// <summary>
		/// The columns the screens bind; TEMPLATE_ID is the key.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPLATE_ID", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TITLE", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BODY", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SMS_TITLE", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SMS_BODY", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
		}
	}
}
