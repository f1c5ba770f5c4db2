/*
 * Wraps the per-holiday detail table, where each row ties a Holiday_Date to a shift code and an
 * hourly pay rate under a Guid id. Each constructor either loads rows through LoadData or adopts a
 * caller's DataSet, and then builds the field list. LoadOtherDm adds the holiday table, with its
 * Holiday_Date and Name columns, to the same DataSet. SetRole chooses between the new and old
 * permission schemes.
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
    public partial class Dm_Hr_Holiday_Info : ObjectBase
    {
        /// <summary>
        /// Loads rows first, then registers fields.
        /// </summary>
        public Dm_Hr_Holiday_Info(GARRERIAMain ftsmain)
            : base(ftsmain, Dm_Hr_Holiday_Info.DM_HR_HOLIDAY_INFO)
        {
            LoadData();
            LoadFields();
        }
        public Dm_Hr_Holiday_Info(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Dm_Hr_Holiday_Info.DM_HR_HOLIDAY_INFO)
        {
            // isempty true skips only the query; the field list is still built.
            if (isempty == false)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Uses ds as the data source, so nothing is read from the database here.
        /// </summary>
        public Dm_Hr_Holiday_Info(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, DM_HR_HOLIDAY_INFO)
        {
            LoadFields();
        }
        public Dm_Hr_Holiday_Info(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, DM_HR_HOLIDAY_INFO)
        {
            LoadFields();

        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Holiday_Info_Id is the only Guid column. Holiday_Date is a string here, the same
            // type Dm_Hr_Holiday gives it, and Hour_Pay_Rate is also registered as a string.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                    "Holiday_Info_Id",
                                                                    DbType.Guid,
                                                                    true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                    "Holiday_Date",
                                                                    DbType.String,
                                                                    true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                    "Hr_Shift_Id_Code",
                                                                    DbType.String,
                                                                    true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                    "Hour_Pay_Rate",
                                                                    DbType.String,
                                                                    true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                     "Created_User",
                                                                     DbType.String,
                                                                     true));
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the DataSet has no table of that name. The holiday table is
            // therefore loaded only when absent, and one already present, from an earlier call or
            // from whoever built the DataSet, is reused.
            if (DataSet.Tables.IndexOf(Dm_Hr_Holiday.DM_HR_HOLIDAY) < 0)
            {
                // The table is loaded into this object's own DataSet under Dm_Hr_Holiday's name
                // constant, which is the name the guard above checks on the next call.
                DataTable MHr_Hoildays = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                                                        Dm_Hr_Holiday.DM_HR_HOLIDAY,
                                                        "Holiday_Date",
                                                        "Name");
            }
        }

        public override void SetRole()
        {
            // Sets mMIRORIAFunction under the new security check and GARRERIAFunction otherwise,
            // never both.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_HOLIDAY_INFO;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_HR_HOLIDAY_INFO;
            }
        }

    }
}
