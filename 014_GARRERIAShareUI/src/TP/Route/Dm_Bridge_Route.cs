using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.TP.Route
{
	/// <summary>
	/// The rows of DM_BRIDGE_ROUTE, as the dictionary screens of this part show and edit them
	/// (FrmDm_Bridge_Route_List).
	/// </summary>
	public class Dm_Bridge_Route : ObjectBase
	{
		/// <summary>
		/// When isempty is true no rows are loaded; the field list is still set up for inserts.
		/// </summary>
		public Dm_Bridge_Route(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_BRIDGE_ROUTE")
		{
			if (!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}

		public Dm_Bridge_Route(GARRERIAMain ftsmain, string condition) : base(ftsmain, "DM_BRIDGE_ROUTE", condition)
		{
			this.LoadData();
			LoadFields();
		}

		public Dm_Bridge_Route(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "DM_BRIDGE_ROUTE")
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
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BRIDGE_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROUTE_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_RETURN", DbType.Boolean, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean, false));
		}

		public override void SetRole()
		{
			this.GARRERIAFunction = GARRERIAFunctionCollection.DM_BRIDGE_ROUTE;
		}

		/// <summary>
		/// The route the list is embedded in; new rows take it as their ROUTE_ID.
		/// </summary>
		public object RouteId
		{
			get { return mRouteId; }
			set { mRouteId = value; }
		}
		object mRouteId;

		public override DataRow AddNew()
		{
			DataRow row = base.AddNew();
			if (mRouteId != null && mRouteId.ToString().Length > 0)
				row["ROUTE_ID"] = mRouteId;
			return row;
		}
	}
}
