/*
 * Maps the Hr_Training_Employee_With_Content table, whose rows pair an employee with a training
 * content item and carry an is_pass flag, into the ObjectBase framework. The constructors call
 * LoadData, which reads rows into the shared DataSet under TableName, and/or LoadFields, which
 * registers the column metadata; when both run, rows are loaded first. The static helpers need no
 * instance. They run parameterized queries: two return id arrays filtered by pass status, and one
 * fills a caller-supplied DataSet with a detail query. SetRole binds the object to its CRUD
 * permission entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.Training
{
    public class Hr_Training_Employee_With_Content : ObjectBase
    {
        #region Parameter Of Class
        private bool isDetail = false;
        private DataTable mData=null;
        /// <summary>
        /// Backing field for Salary_Type_ID; it stays an empty string until the property is set.
        /// </summary>
        private string mSalary_Type_ID = string.Empty;
        /// <summary>
        /// Loads every row of the table and then registers the column metadata.
        /// </summary>
        public Hr_Training_Employee_With_Content(GARRERIAMain ftsmain, bool isDetail, bool allowday)
            : base(ftsmain, "Hr_Training_Employee_With_Content")
        {
            this.isDetail = isDetail;
            this.LoadData();
            this.LoadFields();
        }

        public Hr_Training_Employee_With_Content(GARRERIAMain garreriaMain)
            : base(garreriaMain, "Hr_Training_Employee_With_Content")
        {
            LoadData();
            LoadFields();
        }
        #endregion

        #region  Public Function
        /// <summary>
        /// With isempty true no query runs, so only field metadata is registered and no rows are
        /// read.
        /// </summary>
        public Hr_Training_Employee_With_Content(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Training_Employee_With_Content")
        {
           
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Registers field metadata only; no rows are read from the database here.
        /// </summary>
        public Hr_Training_Employee_With_Content(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Hr_Training_Employee_With_Content")
        {
            LoadFields();
        }


       
        #endregion

        #region Method
        public string Salary_Type_ID
        {
            set { this.mSalary_Type_ID = value; }
            get { return this.mSalary_Type_ID; }
        }

        /// <summary>
        /// Rebuilds the collection from scratch on each call, so repeated calls do not duplicate
        /// entries. The two id columns, which LoadData makes the primary key, get false as the last
        /// argument; every other column gets true.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "content_training_id", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_pass", DbType.Int16, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_time", DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_user", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "updated_time", DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "updated_user", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, true));
        }

        /// <summary>
        /// Reads the whole table with no filter. The existing DataTable is cleared first so a
        /// reload starts from an empty table instead of keeping earlier rows.
        /// </summary>
        public override void LoadData()
        {
            string sqlCommand = string.Empty;
            sqlCommand = " SELECT content_training_id, employee_id, is_pass, created_time, created_user, updated_time, updated_user, description" +
                         " FROM dbo.Hr_Training_Employee_With_Content  " ;
            

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Thay đổi khóa chính
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["employee_id"], DataTable.Columns["content_training_id"] };
        }

        /// <summary>
        /// WHERE 1=0 matches nothing, so only the column schema is loaded. Unlike LoadData, this
        /// sets no primary key.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCommand = "SELECT content_training_id, employee_id, is_pass, created_time, created_user, updated_time, updated_user, description" +
                                " " +
                                " FROM Hr_Training_Employee_With_Content" +
                                " WHERE 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Training_Employee_With_Content");
            DataTable = DataSet.Tables["Hr_Training_Employee_With_Content"];
        }

        public override DataRow AddNew()
        {
            // Adds no behaviour of its own; it defers entirely to the base row creation.
            return base.AddNew();
        }

        public override void SetRole()
        {
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TRAINING_EMPLOYEE_WITH_CONTENT;
        }


        /// <summary>
        /// Returns the content ids this employee has passed, with is_pass bound to 1. When nothing
        /// matches it returns null, not an empty array, so callers must check for null.
        /// </summary>
        public static string[] GetList_Content_Pass(GARRERIAMain ftsmain, string employee_id)
        {
            string[] strSQL = new string[5];
            // The SQL is assembled from fragments. Placeholders come from BuildParameterName and
            // the values are bound as parameters, so employee_id is never spliced into the text.
            strSQL[0] = " SELECT TOP 200 PERCENT dbo.Hr_Training_Employee_With_Content.content_training_id" +
                " FROM dbo.Hr_Training_Employee_With_Content" +
                " WHERE  (dbo.Hr_Training_Employee_With_Content.employee_id = ";
            strSQL[1] = ftsmain.BuildParameterName("employee_id");
            strSQL[2] = " AND dbo.Hr_Training_Employee_With_Content.is_pass = ";
            strSQL[3] = ftsmain.BuildParameterName("is_pass");
            strSQL[4] = ")";


            string sqlCommand = Utils.Instance.GetStringFromArray(strSQL);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sqlCommand);
            ftsmain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(cmd, "is_pass", DbType.Int16, 1);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "Hr_Training_Employee_With_Content");
            if (dt.Rows.Count > 0)
            {
                string[] dwList = new string[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dwList[i] = dt.Rows[i]["content_training_id"].ToString();
                }
                return dwList;
            }
            return null;
        }

        /// <summary>
        /// Works like GetList_Content_Pass but for one content item, and the caller chooses the
        /// flag. For example, is_pass 0 lists the employees whose row for that content has is_pass
        /// 0. It returns null when no row matches.
        /// </summary>
        public static string[] GetList_Employee_Is_Pass(GARRERIAMain ftsmain, string content_training_id, short is_pass)
        {
            string[] strSQL = new string[5];
            strSQL[0] = " SELECT TOP 200 PERCENT dbo.Hr_Training_Employee_With_Content.employee_id" +
                " FROM dbo.Hr_Training_Employee_With_Content" +
                " WHERE  (dbo.Hr_Training_Employee_With_Content.content_training_id = ";
            strSQL[1] = ftsmain.BuildParameterName("content_training_id");
            strSQL[2] = " AND dbo.Hr_Training_Employee_With_Content.is_pass = ";
            strSQL[3] = ftsmain.BuildParameterName("is_pass");
            strSQL[4] = ")";


            string sqlCommand = Utils.Instance.GetStringFromArray(strSQL);
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sqlCommand);
            ftsmain.DbMain.AddInParameter(cmd, "content_training_id", DbType.String, content_training_id);
            ftsmain.DbMain.AddInParameter(cmd, "is_pass", DbType.Int16, is_pass);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "Hr_Training_Employee_With_Content");
            if (dt.Rows.Count > 0)
            {
                string[] dwList = new string[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dwList[i] = dt.Rows[i]["employee_id"].ToString();
                }
                return dwList;
            }
            return null;
        }

        /// <summary>
        /// Fills the caller's DataSet in place and returns the table stored inside it. When ds is
        /// null, a new, detached, empty DataTable is returned and no query runs.
        /// </summary>
        public static DataTable GetTraining_Hitory_Employee_Detail(GARRERIAMain ftsmain, ref DataSet ds,string mEmployee_id)
        {
            DataTable data = new DataTable();
            try
            {
                if (ds == null)
                    return data;
                 

                // Clears any earlier result so rows from a previous employee do not mix with the
                // new ones.
                if (ds.Tables.IndexOf("Hr_Training_Employee_With_Content") != -1)
                    ds.Tables["Hr_Training_Employee_With_Content"].Clear();


                string mSQL = string.Empty;
                // The template tokens are replaced by position: the source_type placeholder first,
                // then employee_id.
                mSQL = Utils.Instance.ReplaceTokens(SQLList.SQLList.Hr_Training_Employee_With_Content_Detail, new object[]{ftsmain.BuildParameterName("source_type")
                , ftsmain.BuildParameterName("employee_id")});
                DbCommand cmdSearch = ftsmain.DbMain.GetSqlStringCommand(mSQL);
                ftsmain.DbMain.AddInParameter(cmdSearch, "employee_id", DbType.String, mEmployee_id);
                // The source type is always Training_Source_Type.Moudle_Training, so only rows of
                // that source are requested.
                ftsmain.DbMain.AddInParameter(cmdSearch, "source_type", DbType.String, Training_Source_Type.Moudle_Training);
                ftsmain.DbMain.LoadDataSet(cmdSearch, ds, "Hr_Training_Employee_With_Content");
                // This is the same table object held by ds, not a copy, so later changes to ds are
                // visible through it.
                data = ds.Tables["Hr_Training_Employee_With_Content"];
            }
            catch (Exception )
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
            return data;
        }
        #endregion
    }
}
