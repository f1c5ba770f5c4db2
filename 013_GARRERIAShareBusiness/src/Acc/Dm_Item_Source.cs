/*
 * Binds the item source lookup to ObjectBase using the same pattern as the size class. The
 * constructors load rows or take a DataSet, LoadFields registers four string fields, and SetRole
 * chooses a permission constant based on the active security scheme.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.ShareBusiness.Acc
{
	public class Dm_Item_Source : GARRERIA.Base.Classes.ObjectBase
	{
		#region " Constructors "

		public Dm_Item_Source (GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Item_Source")
		{
			LoadData();
			LoadFields();
		}

		public Dm_Item_Source(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Item_Source")
		{
			// LoadData runs only when isempty is true; otherwise the object is left with its field
			// list alone.
			if (isempty == true)
			{
				LoadData();
			}

			LoadFields();
		}

         public Dm_Item_Source(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Item_Source")
		{
			LoadFields();
		}	
		#endregion

		#region " Functions - override "

		public override void LoadFields()
		{

			this.FieldCollection = new List<FieldInfo>();
			// ItemSource comes first, ahead of Description, LockUserID and Cmt, and every field is
			// typed as a string.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ItemSource", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LockUserID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cmt", DbType.String, false));
		}

		public override void SetRole()
		{
			// The flag decides which of the two permission members receives the source constant;
			// the other member is not touched here.
			if (this.GARRERIAMain.IsCheckSecurityNew == true)
			{
				this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_ITEM_SOURCE;
			}
			else
			{
				this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_ITEM_SOURCE;
			}
		}
		#endregion

	}
}
