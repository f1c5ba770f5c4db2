/*
 * Describes the workplace lookup table for the ObjectBase framework and ties it to the
 * CRUD_DM_WORKPLACE permission through SetRole. The constructors either work from the
 * "Dm_Workplace" name through LoadData or wrap a DataSet the caller supplies. Every path ends by
 * building FieldCollection with the table's five columns.
 */
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
	public class Dm_Workplace : ObjectBase
	{
		public Dm_Workplace(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Workplace")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, while LoadFields still runs, so the field list
        /// is always built.
        /// </summary>
        public Dm_Workplace(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Workplace")
        {
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        public Dm_Workplace(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Workplace")
        {
            LoadFields();
        }

        /// <summary>
        /// A DataSet constructor makes no LoadData call; tablename goes to the base together with
        /// "Dm_Workplace" as a further argument.
        /// </summary>
        public Dm_Workplace(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Workplace")
        {
            LoadFields();
        }
        
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "workplacename", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "code", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dm_typeid", DbType.Int64, false));
			// dm_workplaceid is the only field registered with true as the last argument; the
			// other four pass false.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dm_workplaceid", DbType.Int64, true));
        }

        /// <summary>
        /// The permission set here is what the base class checks for create, read, update and
        /// delete on this table.
        /// </summary>
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_WORKPLACE;
        }

    }
}
