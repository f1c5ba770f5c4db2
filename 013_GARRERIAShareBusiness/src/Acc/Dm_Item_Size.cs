/*
 * Binds the item size lookup to ObjectBase. The constructors load rows or accept a DataSet, and
 * then LoadFields registers six string fields. SetRole picks the permission constant according to
 * the security scheme that GARRERIAMain reports.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.ShareBusiness.Acc
{
	public class Dm_Item_Size : GARRERIA.Base.Classes.ObjectBase
	{
		#region " Constructors "

		public Dm_Item_Size (GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Dm_Item_Size")
		{
			LoadData();
			LoadFields();
		}

		public Dm_Item_Size(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Item_Size")
		{
			// Rows are read only when isempty is true; with false only the field list is built.
			if (isempty == true)
			{
				LoadData();
			}

			LoadFields();
		}

         public Dm_Item_Size(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Item_Size")
		{
			LoadFields();
		}	
		#endregion

		#region " Functions - override "

		public override void LoadFields()
		{

			this.FieldCollection = new List<FieldInfo>();
			// All six fields are registered as DbType.String, including LockUserID and the two
			// lock fields.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SizeID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cmt", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LockUserID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSLocked", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TSLocked", DbType.String, false));
		}

		public override void SetRole()
		{
			// When IsCheckSecurityNew is true, the CRUD constant goes to mMIRORIAFunction;
			// otherwise the older constant goes to GARRERIAFunction, so each call assigns only one
			// of the two.
			if (this.GARRERIAMain.IsCheckSecurityNew == true)
			{
				this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_ITEM_SIZE;
			}
			else
			{
				this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_ITEM_SIZE;
			}
		}
		#endregion

	}
}
