/*
 * Maps the HRMD_WEWAY_API_REGIS_INFO table into the ObjectBase data framework. Each constructor
 * lets the base set up from the main object and a fixed identifier string, then optionally loads
 * rows, and every constructor then builds the field descriptor list. LoadData reads every row,
 * LoadEmptyData reads only the column layout, and the static LoadDataTable fetches the rows
 * matching one bussiness_api_id without needing an instance. The same identifier string appears in
 * all four constructors and in LoadDataTable, so changing it in one place leaves the others using
 * the old value.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Common;
using System.Windows.Forms;


namespace GARRERIA.HRMBusiness.Common
{
    public class Weway_Registration_Info : ObjectBase
    {
        #region Constructors
        public Weway_Registration_Info(GARRERIAMain ftsmain)
            : base(ftsmain, "1DC20E04D58F4ed693305F6631ABE316")
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// With isempty true no query runs here, so only the field descriptors are built.
        /// </summary>
        public Weway_Registration_Info(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "1DC20E04D58F4ed693305F6631ABE316")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        /// <summary>
        /// Wraps a DataSet already supplied by the caller; no query runs, and only the fields are
        /// built.
        /// </summary>
        public Weway_Registration_Info(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "1DC20E04D58F4ed693305F6631ABE316")
        {
            this.LoadFields();
        }
        public Weway_Registration_Info(GARRERIAMain ftsmain, DataSet ds, string tablename)
             : base(ftsmain, ds, tablename, "1DC20E04D58F4ed693305F6631ABE316")
        {
            this.LoadFields();
        }
        #endregion

        /// <summary>
        /// Replaces the descriptor list on each call and declares twelve columns, each with its
        /// DbType, e.g. is_regis_company as Boolean and api_expired_time as DateTime.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "api_key", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "business_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "bussiness_api_id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_regis_company", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_sync_total_day_salary", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_sync_work_day", DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "token_key", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "api_create_time", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "api_expired_time", DbType.DateTime, false));
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        public override void LoadData()
        {
            // No WHERE clause, so every registration row is loaded into the DataSet under
            // TableName.
            string sql = @"
SELECT A1.* 
FROM HRMD_WEWAY_API_REGIS_INFO A1
";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadEmptyData()
        {
            // WHERE 1 = 2 is never true, so the result has the table's columns but no rows, giving
            // an empty table with the full schema.
            string sql = @"
SELECT A1.* 
FROM HRMD_WEWAY_API_REGIS_INFO A1
WHERE 1 = 2
";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
        }

        public static DataTable LoadDataTable(GARRERIAMain garreriaMain, string bussinessApiId)
        {
            // Exceptions from building or running the query are caught and thrown again, so they
            // still reach the caller.
            try
            {
                string sql = @"
SELECT * 
FROM HRMD_WEWAY_API_REGIS_INFO A
WHERE A.bussiness_api_id = {0}
";
                // The placeholder name comes from BuildParameterName, and the value is bound by
                // AddInParameter rather than written into the SQL text.
                sql = string.Format(sql, garreriaMain.BuildParameterName("bussiness_api_id"));
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(dbCommand, "bussiness_api_id", DbType.String, bussinessApiId);
                return garreriaMain.DbMain.LoadDataTable(dbCommand, "1DC20E04D58F4ed693305F6631ABE316");
            }
            catch (Exception exx)
            {
                throw exx;
            }
        }
    }
}
