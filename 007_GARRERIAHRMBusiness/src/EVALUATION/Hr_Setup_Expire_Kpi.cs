/*
 * Manages rows of HR_SETUP_EXPIRE_KPI as an ObjectBase business object; each row links an employee
 * to a position KPI with begin and expire dates. LoadData reads the rows joined to HR_POSITION and
 * can narrow them with the condition text held in Pr_Key_Pos_Kpi. LoadEmptyData fetches only the
 * table schema and sets a two-column primary key. Get_Expire is a static helper that runs a single
 * scalar query and falls back to today's date. To filter rows, construct with isempty true, set
 * Pr_Key_Pos_Kpi, and then call LoadData. The loading constructors call LoadData at once, before a
 * caller can assign the filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Setup_Expire_Kpi : ObjectBase
    {
        #region Member variables

        /// <summary>
        /// Holds condition text, not a key value. LoadData appends it after And, rewriting each DM_
        /// prefix to the A. alias; an empty string means no extra filter.
        /// </summary>
        public string Pr_Key_Pos_Kpi = string.Empty;
        #endregion

        #region Constructors
        public Hr_Setup_Expire_Kpi(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_SETUP_EXPIRE_KPI")
        {
            LoadData();
            LoadFields();
        }

        public Hr_Setup_Expire_Kpi(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_SETUP_EXPIRE_KPI")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Hr_Setup_Expire_Kpi(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HR_SETUP_EXPIRE_KPI")
        {
            LoadFields();
        }

        public Hr_Setup_Expire_Kpi(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "HR_SETUP_EXPIRE_KPI")
        {
            LoadFields();
        }
        #endregion

        #region Initialization functions
        //Define Fields
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Emp_Id", DbType.Guid, true));//Emp_Id
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Pr_key_pos_kpi", DbType.Guid, true));//Pr_key_pos_kpi
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Begin_Kpi", DbType.DateTime, true));//Begin_Kpi
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Expire_Kpi", DbType.DateTime, true));//Expire_Kpi
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Reason", DbType.String, false));//Reason
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Modified_Date", DbType.DateTime, false));//Modified_Date
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Modified_User", DbType.String, false));//Modified_User
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Note", DbType.String, false));//Note
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Create_Date", DbType.DateTime, false));//Create_Date
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Create_User", DbType.String, false));//Create_User
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Time_Stamp", DbType.Binary, false));//Time_Stamp
            ExcludedFieldList = "Time_Stamp";
        }

        #endregion
        public static DateTime Get_Expire(GARRERIAMain GARRERIAMain, DateTime Start)
        {
            // Today's date is the value returned when the query yields nothing.
            DateTime Ket_Qua = DateTime.Today;
            string strSql = string.Format("SELECT TOP 1 EXPIRE_KPI FROM HR_SETUP_EXPIRE_KPI WHERE ", GARRERIA.Base.Utilities.Functions.ParseDate(Start), "VN_DATE");
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            object RetVal = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // ExecuteScalar returns null when the query produces no rows, and in that case the
            // default date is kept.
            if (RetVal != null)
            {
                Ket_Qua = Convert.ToDateTime(RetVal);
            }
            return Ket_Qua;
        }
        #region Database Methods
        public override void LoadEmptyData()
        {
            // The always-false condition returns no rows, so only the table's columns are loaded
            // into the DataSet.
            string filter = " 1 = 0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM " + TableName + " WHERE" + filter), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Emp_Id and Expire_Kpi together form the key. Adding a second row for the same
            // employee with the same expiry date therefore raises a ConstraintException in the
            // DataTable.
            this.DataTable.PrimaryKey = new DataColumn[] {
                        DataTable.Columns["Emp_Id"],
                        DataTable.Columns["Expire_Kpi"]};

            this.LoadOtherDm();

        }

        public override void LoadData()
        {
            // Existing rows are cleared first, so a reload replaces the previous result instead of
            // adding to it.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            // The comma join on A.POS_ID = B.POS_ID acts as an inner join. A setup row whose
            // POS_ID has no match in HR_POSITION is not returned; Reason_Set and Position_Name are
            // taken from the matching position.
            string SqlStr = "Select A.*, B.REASON_SET as Reason_Set, B.POSITION_NAME as Position_Name From HR_SETUP_EXPIRE_KPI A,HR_POSITION B Where A.POS_ID = B.POS_ID";
            if (Pr_Key_Pos_Kpi != string.Empty)
            {
                SqlStr += " And " + Pr_Key_Pos_Kpi.Replace("DM_", "A.");
            }

            // Rows come back with the latest expiry date first.
            SqlStr = string.Concat(SqlStr, " ORDER BY A.Expire_Kpi DESC ");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlStr);
            // The same Pr_Key_Pos_Kpi text is also attached to the command as a string parameter
            // named Pr_key_pos_kpi.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_key_pos_kpi", DbType.String, Pr_Key_Pos_Kpi);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }

        #endregion

        public override void SetRole()
        {
            // Links this object to the CRUD_HR_SETUP_EXPIRE_KPI entry of MIRORIAFunctionCollection
            // by assigning it to mMIRORIAFunction.
            mMIRORIAFunction = Base.Security.MIRORIAFunctionCollection.CRUD_HR_SETUP_EXPIRE_KPI;
        }
    }
}
