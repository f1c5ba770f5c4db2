/*
 * Loads rows of the PR_ITEM_SALARY table into the shared DataSet and declares the table's columns
 * and the permission that guards it. Rows are filtered by a creation-date range plus extra SQL
 * text. The constructor may load data, then always builds the field list. LoadData reads the date
 * bounds, the extra text and the other-model flag from private fields, so these must be set before
 * it runs. With the flag on, LoadOtherDm runs and the same query is issued twice, the second
 * result replacing the first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
//--------------------------------------
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Salary : ObjectBase
    {
        /// <summary>
        /// Inclusive bounds for the CREATE_DT column, passed as the CREATE_DT and UPDATE_DT
        /// parameters respectively; both bounds are compared against CREATE_DT.
        /// </summary>
        private DateTime _fromDate;
        private DateTime _toDate;
        private bool mLoadOtherDm;
        /// <summary>
        /// Extra SQL text appended after the date range. An empty string skips loading entirely,
        /// while null passes the test and adds no text to the query.
        /// </summary>
        private string mFromExcelFile;
        private bool mFlag;

        public Pr_Item_Salary(GARRERIAMain ftsmain, bool isempty): base(ftsmain, "PR_ITEM_SALARY")
        {
            // With isempty true the object starts with no rows but still gets its field list.
            if (isempty == false)
                LoadData();
            LoadFields();
        }

        #region Field
        public override void LoadFields()
        {
            // The list is replaced on each call, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_SALARY_SK", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_SALARY_CD", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATA_MODEL_SK", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_GROUP_SK", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_LIST_SK", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_SALARY_NM", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USE_YN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DT", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DT", DbType.DateTime, true));
        }
        #endregion

        #region Role
        public override void SetRole()
        {
            // The newer security scheme uses the CRUD permission constant; otherwise the older
            // function constant applies.
            if (GARRERIAMain.IsCheckSecurityNew == true)
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_SALARY;
            else
                this.GARRERIAFunction = GARRERIAFunctionCollection.PR_ITEM_SALARY;
        }
        #endregion

        #region Expand
        public override void LoadData()
        {
            String strSQL;
            DbCommand stringCommand;
            if (this.mLoadOtherDm == true)
            {
                LoadOtherDm();
                strSQL = String.Empty;
                stringCommand = null;
                if (this.mFromExcelFile != "")
                {
                    // The extra text is joined right after the second parameter name with no
                    // separator, so it continues the WHERE clause exactly as written.
                    strSQL = "SELECT * FROM " + this.TableName + " WHERE CREATE_DT BETWEEN " + GARRERIAMain.BuildParameterName("CREATE_DT") +
                        " AND " + GARRERIAMain.BuildParameterName("UPDATE_DT") + this.mFromExcelFile;
                    stringCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    GARRERIAMain.DbMain.AddInParameter(stringCommand, "CREATE_DT", DbType.DateTime, this._fromDate);
                    GARRERIAMain.DbMain.AddInParameter(stringCommand, "UPDATE_DT", DbType.DateTime, this._toDate);

                    // Clearing first keeps the fill from adding new rows to those already held.
                    // After the first load, DataTable is the same table the fill writes into.
                    if (this.DataTable != null)
                        this.DataTable.Clear();
                    GARRERIAMain.DbMain.LoadDataSet(stringCommand, DataSet, TableName);
                    this.DataTable = DataSet.Tables[TableName];
                }
            }

            String strSQL2 = String.Empty;
            DbCommand stringCommand2 = null;
            // This block runs whatever the other-model flag is, so with the flag on the query is
            // issued again and replaces the rows loaded above.
            if (this.mFromExcelFile != "")
            {
                strSQL2 = "SELECT * FROM " + this.TableName + " WHERE CREATE_DT BETWEEN " + GARRERIAMain.BuildParameterName("CREATE_DT") +
                    " AND " + GARRERIAMain.BuildParameterName("UPDATE_DT") + this.mFromExcelFile;
                stringCommand2 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL2);
                GARRERIAMain.DbMain.AddInParameter(stringCommand2, "CREATE_DT", DbType.DateTime, this._fromDate);
                GARRERIAMain.DbMain.AddInParameter(stringCommand2, "UPDATE_DT", DbType.DateTime, this._toDate);

                if (this.DataTable != null)
                    this.DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(stringCommand2, DataSet, TableName);
                // Points DataTable at the filled table, which the fill creates in DataSet on the
                // first load.
                this.DataTable = DataSet.Tables[TableName];
            }
        }
        #endregion
    }
}
