using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
	/// <summary>
	/// The synchronised partner lists (dm_pr_detail_sync): one row per list received from the
	/// central list service, keyed by currency_sync (FrmDm_Pr_Detail_Sync_List shows, receives and
	/// saves them; FrmDm_Pr_Detail_Sync_EditDetail edits one).
	/// </summary>
	public class Dm_Pr_Detail_Sync : ObjectBase
	{
		public Dm_Pr_Detail_Sync(GARRERIAMain ftsmain)
			: base(ftsmain, "dm_pr_detail_sync")
		{
			this.LoadData();
			this.LoadFields();
		}

		public Dm_Pr_Detail_Sync(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, "dm_pr_detail_sync")
		{
			if (isempty)
			{
				this.LoadEmptyData();
			}
			else
			{
				this.LoadData();
			}
			this.LoadFields();
		}

		public Dm_Pr_Detail_Sync(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, "dm_pr_detail_sync")
		{
			this.LoadFields();
		}

		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "currency_sync", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "dtables", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "field_key_pk", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "field_key_value", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "name_view", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "isuse_sync", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "param_string", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "isuse", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "northwind", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "totype", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "qtydate", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "isupload", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "namebs", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "namebs_view", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sellprice", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "dimention_obj", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "objname", DbType.String, false));
		}
	}
}
