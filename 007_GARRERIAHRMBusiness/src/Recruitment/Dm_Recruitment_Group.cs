/*
 * Holds the rows of DM_RECRUITMENT_GROUP and keeps their audit columns filled. AddNew stamps a
 * fresh row in both the insert and update columns. The stamp uses the current user ID, a time from
 * Functions.GetDateTimeServer and the user's Local_network value. CheckBusinessRules runs over the
 * whole table, rejects rows without a group name and restamps the update columns of added and
 * modified rows. The constructors choose between querying the table and working on a supplied
 * DataSet, and SetRole assigns this table's entry in MIRORIAFunctionCollection.
 */
namespace GARRERIA.HRMBusiness.Recruitment
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;

    public class Dm_Recruitment_Group : ObjectBase
    {
        public Dm_Recruitment_Group(GARRERIAMain ftsmain)
            : base(ftsmain, @"DM_RECRUITMENT_GROUP")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Recruitment_Group(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, @"DM_RECRUITMENT_GROUP")
        {
            if (!isempty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        public Dm_Recruitment_Group(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, @"DM_RECRUITMENT_GROUP")
        {
            this.LoadFields();
        }

        public Dm_Recruitment_Group(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, @"DM_RECRUITMENT_GROUP")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_INS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_UPD", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_UPD", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATE_INS", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORKS_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GK_GUID_PLATFORM", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IP_INS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IP_UPD", DbType.String, false));
        }

        //--------------------------------------
        // Check Business Rules
        //--------------------------------------
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // The user, time and address are read once before the loop, so every row stamped in
            // one pass gets the same values. rowIndex also counts deleted rows, so it matches each
            // row's position in DataTable.Rows.
            int rowIndex = 0;
            string re = this.GARRERIAMain.UserInfo.UserID;
            DateTime datein = Functions.GetDateTimeServer(this.GARRERIAMain);
            string ip = this.GARRERIAMain.UserInfo.Local_network;

            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    #region Check fields not null.
                    // A DBNull value becomes an empty string through ToString, so missing and
                    // blank group names both fail here. The exception carries the table, the field
                    // and the row position, and rows stamped earlier in the loop keep their new
                    // values.
                    if (StringBusinessRules.IsNullOrEmpty(dr["GROUP_NAME"].ToString().Trim(), string.Empty))
                    {
                        throw new GARRERIAException(null, "$CPI_SHOULD_INPUT", this.TableName, "GROUP_NAME", rowIndex);
                    }

                    #endregion

                    #region Set Information

                    // Newly added and modified rows have their update fields refreshed here.
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                    {

                        // Unchanged rows are left alone, because writing these fields would turn
                        // them into Modified rows.
                        dr["USER_UPD"] = re;

                        dr["DATE_UPD"] = datein;

                        dr["IP_UPD"] = ip;

                    }

                    #endregion
                }

                rowIndex += 1;
            }
        }
        #region AddNew

        public override DataRow AddNew()
        {
            // Both audit pairs start equal on a new row. The insert values keep the creator, while
            // the update values are overwritten by CheckBusinessRules on each check while the row
            // is still added or modified.
            DataRow nData = base.AddNew();
            string re = this.GARRERIAMain.UserInfo.UserID;
            DateTime datein = Functions.GetDateTimeServer(this.GARRERIAMain);
            string ip = this.GARRERIAMain.UserInfo.Local_network;

            nData["USER_INS"] = re;

            nData["USER_UPD"] = re;

            nData["DATE_INS"] = datein;

            nData["DATE_UPD"] = datein;

            nData["IP_INS"] = ip;

            nData["IP_UPD"] = ip;

            return nData;
        }

		#endregion

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_RECRUITMENT_GROUP;
        }

    }
}
