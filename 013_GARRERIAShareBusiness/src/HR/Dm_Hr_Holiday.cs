/*
 * Wraps the HR holiday table as an ObjectBase holding a date, name, active flag, creator and
 * description per row. Each constructor either loads rows through LoadData or adopts a caller's
 * DataSet, and then builds the column list. SetRole picks one of two permission schemes depending
 * on GARRERIAMain.IsCheckSecurityNew.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Hr_Holiday : ObjectBase
    {
        /// <summary>
        /// Reads the table before registering fields. Pass true to the bool overload to skip the
        /// read.
        /// </summary>
        public Dm_Hr_Holiday(GARRERIAMain ftsmain)
            : base(ftsmain, Dm_Hr_Holiday.DM_HR_HOLIDAY)
        {
            LoadData();
            LoadFields();
        }
        public Dm_Hr_Holiday(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Dm_Hr_Holiday.DM_HR_HOLIDAY)
        {
            // Only the query is skipped when isempty is true. LoadFields still runs, so the column
            // metadata is available on an empty object.
            if (isempty == false)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Nothing is read from the database here; the rows come from ds.
        /// </summary>
        public Dm_Hr_Holiday(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, DM_HR_HOLIDAY)
        {
            LoadFields();
        }
        /// <summary>
        /// Like the previous overload, but also passes the caller's tablename to the base next to
        /// the default table constant.
        /// </summary>
        public Dm_Hr_Holiday(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, DM_HR_HOLIDAY)
        {
            LoadFields();

        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Holiday_Date is registered as DbType.String rather than a date type. Is_Active is
            // the only Boolean column and the only one with the trailing flag false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                "Holiday_Date",
                                                                DbType.String,
                                                                true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                "Name",
                                                                DbType.String,
                                                                true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                "Is_Active",
                                                                DbType.Boolean,
                                                                false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                "Created_User",
                                                                DbType.String,
                                                                true));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                "Description",
                                                                DbType.String,
                                                                true));
        }
        public override void SetRole()
        {
            // Exactly one of the two permission fields is set: mMIRORIAFunction under the new
            // security check, GARRERIAFunction otherwise. Code reading the other field finds it
            // untouched by this method.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_HOLIDAY;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_HR_HOLIDAY;
            }
        }
    }
}
