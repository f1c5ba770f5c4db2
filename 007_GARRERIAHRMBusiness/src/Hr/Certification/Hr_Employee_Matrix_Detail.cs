/*
 * Loads the Hr_Employee_Matrix_Detail rows whose FT_KEY matches FR_KEY into the shared DataSet,
 * through the ObjectBase framework. The constructors build the column list with LoadFields and,
 * unless asked to stay empty, run LoadData. LoadOtherDm adds lookup tables to the same DataSet,
 * loading each one only if it is not there yet.
 */
namespace GARRERIA.HRMBusiness.HR.Certification
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;

    public class Hr_Employee_Matrix_Detail : ObjectBase
    {
        /// <summary>
        /// Set this before calling LoadData or LoadDataBy_FKEY; both bind it as the FT_KEY query
        /// parameter.
        /// </summary>
        public string FR_KEY = string.Empty;

        /// <summary>
        /// FR_KEY still holds its initial value here, so the query runs before any caller can set a
        /// key.
        /// </summary>
        public Hr_Employee_Matrix_Detail(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Employee_Matrix_Detail")
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Passing true skips the query; fields are built in every case.
        /// </summary>
        public Hr_Employee_Matrix_Detail(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Hr_Employee_Matrix_Detail")
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// nodanhmuc goes to the base constructor; LoadOtherDm skips every lookup while NoDanhmuc
        /// is true.
        /// </summary>
        public Hr_Employee_Matrix_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Hr_Employee_Matrix_Detail", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each entry pairs a column name with its DbType through FieldManager, for TableName.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FT_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JN_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EM_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_WHO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GHICHU", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FY_KEY", DbType.Guid, false));
            // Names in this list are written in single quotes.
            ExcludedFieldList = "'NO_EFFECT'";
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Checking by table name means a repeated call reuses lookups already in the
                // DataSet.
                if (DataSet.Tables.IndexOf("HrFunctionTitle") < 0)
                {
                    var table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HrFunctionTitle", "FT_KEY", "FT_SNAME");
                }

                if (DataSet.Tables.IndexOf("HrJobTitle") < 0)
                {
                    var table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HrJobTitle", "FT_KEY", "FT_SNAME");
                }

                if (DataSet.Tables.IndexOf("Hr_Organization") < 0)
                {
                    // Every @IN_OR_KEY in the parent filter becomes a positional ? marker, and the
                    // result is joined to GetOrganizationFilter with an extra 1=? condition.
                    var table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization", "OR_KEY",
                        string.Format("{0}  and (1=? or OR_KEY {1})", GetOrganizationFilter(),
                            GetPrOrganizationFilter().Replace("@IN_OR_KEY", "?")));
                }

                if (DataSet.Tables.IndexOf("FNC_FISCALYEAR") < 0)
                {
                    var table = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "FNC_FISCALYEAR", "FT_KEY", "FT_SNAME");
                }
            }
        }

        public override void LoadData()
        {
            string strSql = "select * from [Hr_Employee_Matrix_Detail] where 1=1 and FT_KEY=?FT_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // FR_KEY is passed as a Guid, so it must hold a value that can be read as a Guid.
            GARRERIAMain.DbMain.AddInParameter(cmd, "FT_KEY", DbType.Guid, FR_KEY);
            // Clearing first means a reload replaces the rows instead of adding to those from an
            // earlier load.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Binds DataTable to the table the fill created on the first load.
            DataTable = DataSet.Tables[TableName];
        }

        public void LoadDataBy_FKEY()
        {
            // Runs the same query and refresh steps as LoadData.
            string strSql = "select * from [Hr_Employee_Matrix_Detail] where 1=1 and FT_KEY=?FT_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FT_KEY", DbType.Guid, FR_KEY);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
