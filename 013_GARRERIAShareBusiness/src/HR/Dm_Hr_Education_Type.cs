/*
 * Maps the Dm_Hr_Education_Type table onto the shared ObjectBase data-object model. The
 * constructors either fill the object from the database through LoadData or take an existing
 * DataSet, and each one ends by describing the four columns in LoadFields. SetRole ties the object
 * to a single permission entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;


namespace GARRERIA.ShareBusiness.HR
{
	//----------------------------------------------------------		
	//select * from Dm_Hr_Education_Type Description:
	//----------------------------------------------------------
	//- ed_type_id                  :  Ed_type_Id  
	//- ed_type_name                :  Ed_type_Name
	//- display_order               :  Display_Order
	//- remark                      :  remark
	//----------------------------------------------------------
	public class Dm_Hr_Education_Type : ObjectBase
	{

		#region Init Object

		/// <summary>
		/// Loads the table's rows first, then registers the column descriptions, so the object
		/// comes back already filled.
		/// </summary>
		public Dm_Hr_Education_Type(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Hr_Education_Type")
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true, LoadData is skipped and only the column descriptions are set up,
		/// which leaves an object with no rows loaded.
		/// </summary>
		public Dm_Hr_Education_Type(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Hr_Education_Type")
		{
			if (isempty == false)
			{
				LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Reuses a DataSet the caller already filled, so no rows are read from the database here.
		/// </summary>
		public Dm_Hr_Education_Type(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Hr_Education_Type")
		{
			LoadFields();
		}

		public Dm_Hr_Education_Type(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Hr_Education_Type")
		{
			LoadFields();
		}
		#endregion
		#region LoadFields
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			// ed_type_id is the only field registered with false as the last argument, while the
			// other three columns pass true.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ed_type_id", DbType.Decimal, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ed_type_name", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "display_order", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "remark", DbType.String, true));
		}
		#endregion
		#region SetRole

		public override void SetRole()
		{
			// Links the object to the CRUD_DM_HR_EDUCATION_TYPE entry of
			// MIRORIAFunctionCollection.
			this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_EDUCATION_TYPE;
		}
		#endregion
	}
}
