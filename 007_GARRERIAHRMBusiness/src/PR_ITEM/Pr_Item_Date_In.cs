/*
 * Loads payroll item date ranges into a shared DataSet for one table, along with the organization
 * and item lookup tables they refer to. LoadFields builds the column list, with audit columns
 * excluded. LoadData runs a template query, adding the caller's condition and the user's
 * organization filter when a condition is set. LoadOtherDm adds each lookup table to the same
 * DataSet only if it is not already there, so repeated calls do not reload them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Item_Date_In : ObjectBase
    {
        public Pr_Item_Date_In(GARRERIAMain ftsmain) : base(ftsmain, Tables.Pr_Item_Date_In)
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// When isempty is true, only the field list is built and no rows are queried. Otherwise
        /// LoadData runs before LoadFields, the reverse of the other constructor.
        /// </summary>
        public Pr_Item_Date_In(GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain, Tables.Pr_Item_Date_In)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling this again does not
            // duplicate entries. Six fields pass the extra true flag; the organization entry omits
            // it.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Pr_Item_Date_InID, DbType.Int32, Convert.ToBoolean(0x1)));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Pr_ItemID, DbType.Int32, Convert.ToBoolean(0x1)));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Pr_Item_TypeID, DbType.Int32, Convert.ToBoolean(0x1)));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Pr_Item_DescriptionID, DbType.Int32, Convert.ToBoolean(0x1)));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.Start_Date, DbType.DateTime, Convert.ToBoolean(0x1)));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.End_Date, DbType.DateTime, Convert.ToBoolean(0x1)));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Systems.Tables.Pr_Organization, DbType.Int32));
            ExcludedFieldList = "AddDate,AddUserID,AddComputerName,EditDate,EditUserID,EditComputerName";
        }
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(Systems.Tables.Pr_Organization) < 0x0)
            {
                DataTable argTable = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Systems.Tables.Pr_Organization, Procedures.RptGetInfoToCombo);
            }



            if (DataSet.Tables.IndexOf(Systems.Tables.Pr_Item) < 0x0)
            {
                // Only the opening parenthesis is removed from the organization list here, so a
                // closing one stays in the text formatted into the command, which is called with
                // "1" as a second argument.
                String argCommandText = String.Format(Procedures.RptGetPrItemToCombo, GARRERIAMain.UserInfo.ListPrOrganizationID.Replace("(", ""), "1");
                DbCommand argSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(argCommandText);
                GARRERIAMain.DbMain.LoadDataSet(argSelectCommand, DataSet, Systems.Tables.Pr_Item);
            }
        }
        public override void LoadData()
        {
            String argSql = String.Format(Procedures.RptGetInfoTemplate, TableName, string.Empty, string.Empty);

            // The organization filter is only appended together with a condition. With an empty
            // Condittion, the unfiltered template query runs.
            if (!string.IsNullOrEmpty(Condittion))
            {
                String[] arrProcedures1 = new String[6];
                arrProcedures1[0] = argSql;
                arrProcedures1[1] = Fields.And;
                arrProcedures1[2] = Condittion;
                arrProcedures1[3] = Fields.WhereOrg;
                // Both parentheses are stripped here, so "(1,2)" becomes "1,2" between the
                // WhereOrg and WhereOrgClose fragments.
                arrProcedures1[4] = GARRERIAMain.UserInfo.ListPrOrganizationID.Replace("(", "").Replace(")", "");
                arrProcedures1[5] = Fields.WhereOrgClose;

                argSql = string.Concat(arrProcedures1);

            }
            DbCommand argSelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(argSql);
            GARRERIAMain.DbMain.LoadDataSet(argSelectCommand, DataSet, TableName);
            // The rows load into the DataSet under TableName, and DataTable then points at that
            // table.
            DataTable = DataSet.Tables[TableName];
        }
    }
}
