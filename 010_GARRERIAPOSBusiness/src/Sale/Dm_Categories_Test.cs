/*
 * Business object for the DM_CATEGORIES_TEST table, built on ObjectBase. Each constructor names
 * the table to the base and then calls LoadFields to describe its five columns, so the field list
 * is ready before the object is used. SetRole ties the object to its entry in the security
 * function collection.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using System.Collections.Generic;
namespace GARRERIA.POSBusiness.Sale
{
    public class Dm_Categories_Test : ObjectBase
    {
        public Dm_Categories_Test(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_CATEGORIES_TEST")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true no rows are read, but the field list is still built.
        /// </summary>
        public Dm_Categories_Test(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "DM_CATEGORIES_TEST")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Works on a DataSet supplied by the caller, so nothing is loaded here.
        /// </summary>
        public Dm_Categories_Test(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_CATEGORIES_TEST")
        {
            LoadFields();
        }
        public override void LoadFields()
        {
            // CATEGORIES_TEST_ID is the only field passed true in the last argument.
            FieldCollection = new List<FieldInfo>
                              	{
                                    GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CATEGORIES_TEST_ID", DbType.String, true),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CATEGORIES_TEST_NAME", DbType.String, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Int16, false),
									GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false),
								};
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_CATEGORIES_TEST;

        }

    }
}
