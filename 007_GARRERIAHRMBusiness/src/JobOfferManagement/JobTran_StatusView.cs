/*
 * Loads employee-view rows for one employee on one job transaction row, filtered by the three
 * public string fields JOB_TRAN_ID, PR_KEY and EMPLOYEE_ID. Only the third constructor sets these
 * fields, and it sets them before LoadData runs. With the other two constructors they stay empty,
 * so LoadData runs no query. Every constructor calls LoadData before LoadFields. When a matching
 * row is found, LoadData reads its TITLE_ID and passes it, with the transaction id, to
 * Job_Transaction.LoadDataByReference. SetRole assigns the no-permission function value.
 */
using System;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Security;
using DevExpress.XtraReports.UI;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class JobTran_StatusView : ObjectBase
    {
        public string JOB_TRAN_ID = string.Empty;        
        public string PR_KEY = string.Empty;
        public string EMPLOYEE_ID = string.Empty;
        /// <summary>
        /// LoadData is called here while all three filter fields are still empty, so it returns at
        /// once and no rows are fetched.
        /// </summary>
        public JobTran_StatusView(GARRERIAMain ftsmain)
            : base(ftsmain, HRMNametables.EMP_VIEW)
        {
            this.LoadData();
            this.LoadFields();
        }
        public JobTran_StatusView(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, HRMNametables.EMP_VIEW)
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// The keys are assigned before LoadData, which needs them in its query; with isempty true
        /// they are stored but nothing is loaded.
        /// </summary>
        public JobTran_StatusView(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc, string jOB_TRAN_ID, string employee_id, string pr_key)
            : base(ftsmain, HRMNametables.EMP_VIEW, nodanhmuc)
        {
            this.JOB_TRAN_ID = jOB_TRAN_ID;
            this.PR_KEY = pr_key;
            this.EMPLOYEE_ID = employee_id;
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        public override void SetRole()
        {
            base.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            #region [DINH DANH]
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_ID", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EMPLOYEE_NAME", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LOCATION_ID", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WORK_STATUS", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WORK_STATUS_NAME", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "GENDER", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORG_LEVEL_ID", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CF_ORG_LEVEL_ID", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORG_LEVEL_NAME", DbType.String));
            this.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TITLE_NAME", DbType.String));
            #endregion
        }
        public override void LoadEmptyData()
        {
            // Runs TABLE_QUERY unchanged, with no parameters and without the per-user condition
            // that LoadData adds.
            System.Data.Common.DbCommand dbcmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(TABLE_QUERY);

            base.GARRERIAMain.DbMain.LoadDataSet(dbcmd, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
        public override void LoadData()
        {
            // Both JOB_TRAN_ID and PR_KEY must be non-empty: for JOB_TRAN_ID "J1" and PR_KEY ""
            // nothing is queried and DataTable is left as it was. EMPLOYEE_ID is not checked, so
            // an empty value is still sent as a parameter. If the third constructor received null
            // for either checked field and isempty is false, this line throws a
            // NullReferenceException.
            if (JOB_TRAN_ID.Length > 0)
            {
                if (PR_KEY.Length > 0)
                {
                    string wkst=string.Empty;
                    // The three key conditions are joined with AND after the common condition
                    // built for USER_NAME, so a row must match all of them.
                    string strSQL = SQLString.GetSQLString(HRMNametables.EMP_VIEW, base.GARRERIAMain.WhereCommon(USER_NAME) + " AND JOB_TRAN_ID = @JOB_TRAN_ID AND PR_KEY=@PR_KEY AND EMPLOYEE_ID=@EMPLOYEE_ID");
                    System.Data.Common.DbCommand dbcmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    base.GARRERIAMain.DbMain.AddInParameter(dbcmd, "JOB_TRAN_ID", System.Data.DbType.String, JOB_TRAN_ID);
                    base.GARRERIAMain.DbMain.AddInParameter(dbcmd, "PR_KEY", System.Data.DbType.String, PR_KEY);
                    base.GARRERIAMain.DbMain.AddInParameter(dbcmd, "EMPLOYEE_ID", System.Data.DbType.String, EMPLOYEE_ID);

                    base.GARRERIAMain.DbMain.LoadDataSet(dbcmd, base.DataSet, base.TableName);
                    base.DataTable = base.DataSet.Tables[base.TableName];
                    if (base.DataTable.Rows.Count > 0)
                    {
                        // Only the first returned row is used, and its TITLE_ID goes into wkst.
                        wkst = base.DataTable.Rows[0]["TITLE_ID"].ToString();
                        // Passes the transaction id, the title id read from that first row, and an
                        // empty string as the third argument.
                        DataTable emp_dt = Job_Transaction.LoadDataByReference(this.GARRERIAMain, JOB_TRAN_ID, wkst, "");
                    }
                }
            }
        }
    }
}
