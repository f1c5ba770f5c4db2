/*
 * Binds the item view lookup to ObjectBase. Unlike the other classes here, it overrides only
 * LoadFields and registers four string fields, so no SetRole override assigns a permission
 * constant in this class.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.ShareBusiness.Acc
{
	public class Dm_Item_View : GARRERIA.Base.Classes.ObjectBase
	{
		#region " Constructors "

		public Dm_Item_View (GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Item_View")
		{
			LoadData();
			LoadFields();
		}

		public Dm_Item_View(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Item_View")
		{
			// LoadData is called only when isempty is true, and LoadFields runs in both cases.
			if (isempty == true)
			{
				LoadData();
			}

			LoadFields();
		}

         public Dm_Item_View(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Item_View")
		{
			LoadFields();
		}	
		#endregion

		#region " Functions - override "

		public override void LoadFields()
		{

			this.FieldCollection = new List<FieldInfo>();
			// ViewID, Description, Page and Cmt are registered in this order, and each is typed as
			// DbType.String.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ViewID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Page", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cmt", DbType.String, false));
		}
		#endregion

	}
}
