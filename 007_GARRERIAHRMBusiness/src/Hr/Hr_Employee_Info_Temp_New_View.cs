/*
 * Builds an employee list for one date range by running the stored procedure
 * PR_EMPLOYEE_GET_LIST_NEW into the table named TableName inside the shared DataSet, and declares
 * that table's columns with their database types. The constructors register the field metadata and
 * may run the query at once. Start_Date and End_Date are read only when LoadData or LoadEmptyData
 * runs, so a caller who wants a different range sets them first and then loads again.
 * LoadEmptyData runs the same query with a different user-code argument, then also publishes
 * DataTable and adds an organization lookup table. SetRole picks the permission key under one of
 * two security schemes.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Info_Temp_New_View : ObjectBase
    {
        /// <summary>
        /// Both bounds default to today's date at midnight, so a load run from the constructor
        /// covers today only.
        /// </summary>
        public DateTime Start_Date = DateTime.Today;
        public DateTime End_Date = DateTime.Today;
        /// <summary>
        /// Registers the columns before querying, so the field metadata is in place when the rows
        /// arrive.
        /// </summary>
        public Hr_Employee_Info_Temp_New_View(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, FCTableCollection.HR_EMPLOYEE_INFO_TEMP_NEW_VIEW)
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// With isempty true no query runs, and the caller can set the dates before loading; in
        /// this overload any load happens before LoadFields, the reverse of the other constructor.
        /// </summary>
        public Hr_Employee_Info_Temp_New_View(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, FCTableCollection.HR_EMPLOYEE_INFO_TEMP_NEW_VIEW)
        {
            // The caller cannot set the dates before this point, so this load always uses the
            // default range of today.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this again does not duplicate
            // entries; columns are kept in the order they are added below.
            FieldCollection = new List<FieldInfo>();
            // Each entry pairs this object's table name with a column key, its DbType and the same
            // true flag passed for every column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.VPR_ORGANIZATION_ID,DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.PARTNERS_CODE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.PARTNERS_NAME,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.PARTNERS_GROUP_CODE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.PARTNERS_GROUP_NAME,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.PARTNERS_GROUP_KIND,DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.PARTNER_CATEGORY_CODE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.PARTNER_CATEGORY_NAME,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.JOB_CODE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.JOB_NAME,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.VPR_ORGANIZATION_CODE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.VPR_ORGANIZATION_NAME,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.TIMEKEEPING_CODE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.TIMEKEEPING_NAME,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.WORK_STATUS_COLAB_CODE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.WORK_STATUS_COLAB_NAME,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.MANAGER_PARTNER_CODE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.MANAGER_PARTNER_NAME,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.PROVINCE_CITY,DbType.String, true));
            // IS_FIRE, IS_FIRE_TAX and STATUS_TAX are declared Int32 while IS_QUIT_JOB is Boolean,
            // so code reading these columns must use the matching type.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.IS_FIRE,DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.ADDRESS,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.ID_CARD_NO,DbType.String, true));
            // YEAR_OF_BIRTH is declared as a String, not a number or a date.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.YEAR_OF_BIRTH,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.TIMEKEEPING_TYPE,DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.ID_PR_E_TYPE_EXT,DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.MOBILE_PHONE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.E_TYPE_CODE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.E_TYPE_NAME,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.WORK_LOCATION_CODE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.WORK_LOCATION_NAME,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.OLD_ID,DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.HEADER,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.WORK_STATUS_CODE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.WORK_STATUS_NAME,DbType.String, true));
            // This and STATUS_TAX_DATE, EFFECTIVE_DATE, EXPIRY_DATE and DATE_OF_HIRE are the
            // DateTime columns of the view.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.DATE_OF_ANNOUNCEMENT,DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.DECISION_NUMBER,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.DECISION_TYPE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.IS_QUIT_JOB,DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.IS_FIRE_TAX,DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.STATUS_TAX,DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.CONTRACT_NAME,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.CONTRACT_NO,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.STATUS_TAX_DATE,DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.CONTRACT_TYPE_NAME,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.CONTRACT_TYPE_CODE,DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.EFFECTIVE_DATE,DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.EXPIRY_DATE,DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FCFieldCollection.DATE_OF_HIRE,DbType.DateTime, true));
        }

        public override void LoadData()
        {
            string strQuery = "PR_EMPLOYEE_GET_LIST_NEW";
            // The command is built from the procedure name as text and then switched to
            // StoredProcedure, so the four parameters below are bound by name.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            dbCommand.CommandType = CommandType.StoredProcedure;
            // Start_Date and End_Date are read here, at call time, so changes made after this call
            // have no effect until the next load.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "IN_START_DAY", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "IN_END_DAY", DbType.DateTime, End_Date);
            // The logged-in user's organization list is passed as a single string value.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "IN_MASTER_ORGANIZATION", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            // This argument is the only one that differs from LoadEmptyData, which passes a
            // one-letter code instead.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "IN_USER_CODE", DbType.String, "");
            // Clearing first stops rows from a previous range from piling up; the null check
            // covers the first load, when the table does not yet exist.
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            // The rows land in the table named TableName; unlike LoadEmptyData, this method
            // neither sets DataTable nor adds the organization table.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
        }

        /// <summary>
        /// Runs the same procedure and parameters as LoadData except for the user-code argument,
        /// then finishes the wiring that LoadData leaves out.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strQuery = "PR_EMPLOYEE_GET_LIST_NEW";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strQuery);
            dbCommand.CommandType = CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "IN_START_DAY", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "IN_END_DAY", DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "IN_MASTER_ORGANIZATION", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "IN_USER_CODE", DbType.String, "a");
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Points DataTable at the table just filled, so code reading DataTable sees these
            // rows.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table of that name exists; the organization table is
            // added only then, so repeated calls keep a single copy.
            if (DataSet.Tables.IndexOf(FCTableCollection.PR_ORGANIZATION) < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
        }

        public override void SetRole()
        {
            // Exactly one of the two permission fields is set, chosen by the IsCheckSecurityNew
            // switch; the other keeps whatever value it already had.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_INFO_TEMP_NEW;
            else
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_EMPLOYEE_INFO_TEMP_NEW;
        }
    }
}
