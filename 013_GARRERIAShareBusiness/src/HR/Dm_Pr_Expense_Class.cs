/*
 * Wraps the expense class table as an ObjectBase record set, declaring its field list and pulling
 * organization, unit and expense-group lookup tables into the same DataSet. The constructors
 * decide whether rows are loaded now and then register the fields. LoadOtherDm fills each lookup
 * only when it is missing, while RefreshDm reloads them. Before saving, UpdateData scans each live
 * row's organization list, looks its codes up in the organization table, writes the IDs it finds
 * into an error-list column and then hands off to the base save. List_Pr_OrganizationID runs a
 * separate query for an effective date.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Pr_Expense_Class : ObjectBase
    {
        #region New Execute
        /// <summary>
        /// Unlike the DataSet constructors, this one fetches rows itself instead of working on a
        /// caller's DataSet.
        /// </summary>
        public Dm_Pr_Expense_Class(GARRERIAMain ftsmain) : base(ftsmain, HR_PR_EXPENSE_CLASS_TABLE)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Rows are loaded only when isempty is true; with false only the field list is set up.
        /// </summary>
        public Dm_Pr_Expense_Class(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, HR_PR_EXPENSE_CLASS_TABLE)
        {
            if (isempty == true) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Works on the caller's DataSet, so no LoadData call is made here.
        /// </summary>
        public Dm_Pr_Expense_Class(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, HR_PR_EXPENSE_CLASS_TABLE)
        {
            LoadFields();
        }
        public Dm_Pr_Expense_Class(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, HR_PR_EXPENSE_CLASS_TABLE)
        {
            LoadFields();
        }
        /// <summary>
        /// Rebuilds the field list from scratch on each call. The code, name, active flag, display
        /// code and display name entries pass true, and the list, description and unit entries pass
        /// false. Two entries use the group1 ORG_CODE and ORG_NAME constants against this table's
        /// name.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_CLASS_FIELD_PR_EXPENSE_CLASS_ID, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_CLASS_FIELD_PR_ORGANIZATION_ID, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_CLASS_FIELD_PR_ORGANIZATION_LIST, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_CLASS_FIELD_CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_CLASS_FIELD_NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_CLASS_FIELD_DESCRIPTION, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_CLASS_FIELD_IS_ACTIVE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_CLASS_FIELD_UNIT_ID, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_CLASS_FIELD_UNIT_LIST, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_CLASS_FIELD_USER_LIST, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_GROUP1_FIELD_ORG_CODE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_GROUP1_FIELD_ORG_NAME, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_CLASS_FIELD_DISPLAY_CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HR_PR_EXPENSE_CLASS_FIELD_DISPLAY_NAME, DbType.String, true));
        }
        /// <summary>
        /// Each lookup is loaded only if its table is not already in the DataSet, so repeated calls
        /// or a shared DataSet do not fetch it again.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(HR_PR_ORGANIZATION_TABLE) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HR_PR_ORGANIZATION_TABLE, HR_PR_ORGANIZATION_FIELD_PR_ORGANIZATION_ID);
            if (DataSet.Tables.IndexOf(HR_PR_UNIT_TABLE) < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HR_PR_UNIT_TABLE, HR_PR_ORGANIZATION_FIELD_PR_ORGANIZATION_ID);
            if (DataSet.Tables.IndexOf(HR_PR_TIME_CARD_EXPENSE_GROUP2_TABLE) < 0)
            {
                // After loading, the code column becomes the primary key so rows can be found by
                // code; duplicate codes in the result make setting the key throw.
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, HR_PR_TIME_CARD_EXPENSE_GROUP2_TABLE, HR_PR_EXPENSE_CLASS_FIELD_PR_EXPENSE_CLASS_ID, HR_PR_ORGANIZATION_FIELD_PR_ORGANIZATION_ID, HR_PR_EXPENSE_CLASS_FIELD_PR_ORGANIZATION_LIST);
                DataTable dataQuery = DataSet.Tables[HR_PR_TIME_CARD_EXPENSE_GROUP2_TABLE];
                dataQuery.PrimaryKey = new DataColumn[] { DataSet.Tables[HR_PR_TIME_CARD_EXPENSE_GROUP2_TABLE].Columns[HR_PR_EXPENSE_CLASS_FIELD_CODE] };
            }
        }
        #endregion
        /// <summary>
        /// Reloads all three lookup tables every time, whether or not they are already present.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HR_PR_ORGANIZATION_TABLE, HR_PR_ORGANIZATION_FIELD_PR_ORGANIZATION_ID);
            GARRERIAMain.TableManager.LoadTableByCommand(DataSet, HR_PR_TIME_CARD_EXPENSE_GROUP2_TABLE, HR_PR_EXPENSE_CLASS_FIELD_PR_EXPENSE_CLASS_ID, HR_PR_ORGANIZATION_FIELD_PR_ORGANIZATION_ID, HR_PR_EXPENSE_CLASS_FIELD_PR_ORGANIZATION_LIST);
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, HR_PR_UNIT_TABLE, HR_PR_ORGANIZATION_FIELD_PR_ORGANIZATION_ID);
        }
        /// <summary>
        /// After the base load by ID, the first row's organization ID is passed as a string to
        /// RefreshDm_Pr_Organization_List; with no rows that step is skipped.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            base.LoadDataByID(idvalue);
            if (DataTable.Rows.Count > 0)
            {
                string org_ids = GetValue(ITEMINDEX, HR_PR_EXPENSE_CLASS_FIELD_PR_ORGANIZATION_ID).ToString();
                RefreshDm_Pr_Organization_List(org_ids);
            }
        }
        /// <summary>
        /// Queries through the ftsmain argument rather than this instance's GARRERIAMain. Returns
        /// the first row's organization list passed through PopulateString, or "0" when the query
        /// returns nothing.
        /// </summary>
        public string List_Pr_OrganizationID(GARRERIAMain ftsmain, DateTime effective_date)
        {
            // The command text is the stored-procedure constant followed by the built parameter
            // name and the expense-class ID field constant. The effective date is bound as a
            // DateTime under the organization ID field name.
            string sqlcommand = SP_PP_LIST_PR_EXPENSE_CLASS_ORGANIZATION_BY_EXPENSE_CLASS_ID + ftsmain.BuildParameterName(HR_PR_EXPENSE_CLASS_FIELD_PR_ORGANIZATION_ID) + HR_PR_EXPENSE_CLASS_FIELD_PR_EXPENSE_CLASS_ID;
            DbCommand dbCmdReg = ftsmain.DbMain.GetSqlStringCommand(sqlcommand);
            ftsmain.DbMain.AddInParameter(dbCmdReg, HR_PR_EXPENSE_CLASS_FIELD_PR_ORGANIZATION_ID, DbType.DateTime, effective_date);
            DataTable sqlqueryreg = ftsmain.DbMain.LoadDataTable(dbCmdReg, STR_TABLE);
            if (sqlqueryreg.Rows.Count > 0)
            {
                return sqlqueryreg.Rows[ITEMINDEX][HR_PR_EXPENSE_CLASS_FIELD_PR_ORGANIZATION_LIST].ToString().PopulateString();
            }
            else return "0";
        }
        /// <summary>
        /// Chooses which permission code governs this object, depending on whether the new security
        /// check is on.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PR_EXPENSE_CLASS;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_PR_EXPENSE_CLASS;
            }
        }
        #region Kiểm tra trùng mã 
        /// <summary>
        /// Returns the organization ID of the first non-deleted organization row whose code column
        /// equals code, or an empty string when none matches.
        /// </summary>
        private string CheckCodeExites(string code)
        {
            string result = string.Empty;
            foreach (DataRow dr in DataSet.Tables[HR_PR_ORGANIZATION_TABLE].Rows)
                if (dr.RowState != DataRowState.Deleted)
                    if (code == dr[HR_PR_EXPENSE_CLASS_FIELD_CODE].ToString())
                        return dr[HR_PR_ORGANIZATION_FIELD_PR_ORGANIZATION_ID].ToString();
            return result;
        }
        /// <summary>
        /// Example: the list "A[1],B[2]" becomes "A,1],B,2]" and splits into A, 1], B, 2]. Taking
        /// every second piece from index 0 gives A and B, and each is looked up. If A maps to 7 and
        /// B is missing, the column gets "7,". An unmatched first piece leaves code empty, so the
        /// next match starts the list without a comma.
        /// </summary>
        public override void UpdateData()
        {
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    //check mã trùng
                    string pro_code = dr[HR_PR_EXPENSE_CLASS_FIELD_PR_ORGANIZATION_LIST].ToString();
                    pro_code = pro_code.Replace("[", ",");
                    String[] split_code = pro_code.Split(',');
                    String code = string.Empty;
                    for (int i = 0; i < split_code.Length; i = i + 2)
                    {
                        if (code.Length == 0)
                        {
                            code = CheckCodeExites(split_code[i]);
                        }
                        else
                        {
                            code = code + "," + CheckCodeExites(split_code[i]);
                        }
                    }
                    dr[HR_PR_TIME_CARD_EXPENSE_GROUP2_FIELD_ERROR_ORG_LIST] = code;
                    // Commits the column change on the row before base.UpdateData saves the table.
                    dr.EndEdit();
                }
            }
            base.UpdateData();
        }
        #endregion
    }
}
