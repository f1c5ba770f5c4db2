/*
 * Defines transaction-type codes and a business object for the TP_ORDER table built on ObjectBase.
 * Its constructors either load rows from the database, attach to a DataSet passed in by the
 * caller, or start with no rows. Every constructor then builds the column list through LoadFields.
 * The stored transaction id is written into each row created by AddNew, so the constructor
 * argument or SetTranId must supply it before rows are added. CheckBusinessRules walks the table
 * and looks up vehicle, team, organization and driver keys in lookup tables that must already be
 * in the same DataSet.
 */
using System;
using System.Collections.Generic;

using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;


namespace GARRERIA.TransportBusiness.TP
{
    /// <summary>
    /// Transaction-type codes, declared as static fields rather than constants, so code can
    /// reassign them at run time.
    /// </summary>
    public static class TPTranIDType
    {
        public static string TP_ORDER = "TP_ORDER";
        public static string TP_ORDER_CONFIRM = "TP_CONFIRM";
        public static string TP_ORDER_CONFIRM_TMP = "TP_CONFIRMTMP";
    }

    public sealed class TP_Order : ObjectBase
    {
        /// <summary>
        /// Transaction id copied into TRAN_ID of every row that AddNew creates; it is set by the
        /// constructors or by SetTranId.
        /// </summary>
        private string mTranId;
        /// <summary>
        /// Loads the rows and then the field list; mTranId stays null in this constructor until
        /// SetTranId is called.
        /// </summary>
        public TP_Order(GARRERIAMain ftsmain)
            : base(ftsmain, "TP_ORDER")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Works on the caller's DataSet, passing true to the base, and loads no data itself.
        /// </summary>
        public TP_Order(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, "TP_ORDER", true)
        {
            this.mTranId = tran_id;
            LoadFields();
        }

        public TP_Order(GARRERIAMain ftsmain, bool isempty,string tran_id)
            : base(ftsmain, "TP_ORDER")
        {
            this.mTranId=tran_id;
            // When isempty is true no rows are loaded, leaving an empty table for entering new
            // orders.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again does not duplicate
            // entries; PR_KEY is the only field registered with true.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPART_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RETURN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_HIRE_OUTSIDE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_QUALITY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_TEAM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ENGINE_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VOLUME_TOTAL", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DRIVER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DRIVER_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SECOND_DRIVER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SECOND_DRIVER_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.Int16, false));
        }

        public void SetTranId(string tranid)
        {
            this.mTranId = tranid;
        }


        public override DataRow AddNew()
        {
            // The base creates the row, and the lines below fill in defaults before the edit is
            // closed.
            DataRow dr = base.AddNew();
            dr["TRAN_ID"] = mTranId;
            dr["ORGANIZATION_ID"] = this.GARRERIAMain.UserInfo.OrganizationID;
            // Starting as not hired outside means CheckBusinessRules requires a valid DRIVER_ID
            // unless the flag is changed.
            dr["IS_HIRE_OUTSIDE"] = 0;
            dr["STATUS"] = this.mTranId;
            dr.EndEdit();
            return dr;
        }


        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // rowIndex counts every row, including skipped ones, so the index in an error matches
            // the row's position in DataTable.Rows.
            int rowIndex = 0;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Only added or modified rows are checked; unchanged and deleted rows pass without
                // lookups.
                if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                {
                    // Rows.Find searches by primary key, so DM_VEHICLE must be in the DataSet with
                    // its primary key set.
                    if (this.DataSet.Tables["DM_VEHICLE"].Rows.Find(dr["VEHICLE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VEHICLE_ID", base.TableName, "VEHICLE_ID", rowIndex);
                    }
                    // The vehicle team is looked up in DM_ORGANIZATION, the same table used for
                    // the organization check below.
                    if (this.DataSet.Tables["DM_ORGANIZATION"].Rows.Find(dr["VEHICLE_TEAM_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VEHICLE_TEAM_ID", base.TableName, "VEHICLE_TEAM_ID", rowIndex);
                    }

                    // The organization is checked only when the application runs with multiple
                    // organizations.
                    if (this.GARRERIAMain.IsMultiOrganization && this.DataSet.Tables["DM_ORGANIZATION"].Rows.Find(dr["ORGANIZATION_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", base.TableName, "ORGANIZATION_ID", rowIndex);
                    }
                    // A driver is required only when the vehicle is not hired from outside; the
                    // flag is compared by its text, so only a value that reads "1" or "True" skips
                    // the check.
                    if (dr["IS_HIRE_OUTSIDE"].ToString() != "1" && dr["IS_HIRE_OUTSIDE"].ToString() != bool.TrueString && this.DataSet.Tables["HR_EMPLOYEE_INFO"].Rows.Find(dr["DRIVER_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_DRIVER_ID", base.TableName, "DRIVER_ID", rowIndex);
                    }
                    // The second driver is optional: an empty or DBNull value gives an empty
                    // string and skips the lookup.
                    if (dr["SECOND_DRIVER_ID"].ToString() != string.Empty && this.DataSet.Tables["HR_EMPLOYEE_INFO"].Rows.Find(dr["SECOND_DRIVER_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_SECOND_DRIVER_ID", base.TableName, "SECOND_DRIVER_ID", rowIndex);
                    }
                }
                rowIndex++;
            }
        }
    }

}
