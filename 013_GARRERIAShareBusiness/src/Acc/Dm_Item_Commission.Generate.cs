/*
 * Dm_Item_Commission is an ObjectBase data object for dated commission rates per item. Its
 * constructors load rows and then build the column list, with ExcludedFieldList set to branch_id.
 * The class also overrides LoadData and LoadEmptyData to build commands from the P_Load and
 * P_Load_Em strings and run them through LoadDataByCommand. The static GetCommissionRate fills a
 * SQL template from DbMain, runs it as a scalar query and returns 0 when no value comes back.
 * LoadOtherDm and RefreshDm manage a Dm_Branch lookup table in the shared DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base;
namespace GARRERIA.ShareBusiness.Acc
{
    
    public partial class Dm_Item_Commission : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Item_Commission(GARRERIAMain ftsmain) :
        base (ftsmain, "Dm_Item_Commission")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Item_Commission(GARRERIAMain ftsmain, 
        bool  isempty)
        :
        base(ftsmain, "Dm_Item_Commission")
        {
            // An empty object skips LoadData but still gets its column list.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Item_Commission(GARRERIAMain ftsmain, 
        DataSet ds)
        :
        base(ftsmain, ds, "Dm_Item_Commission")
        {
            LoadFields();
        }
        public override void LoadFields()
        {
            // Each call builds a new list, so the seven columns are never duplicated across calls.
            FieldCollection = new List<FieldInfo>();
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "branch", DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "branch_id", DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "item_commission_id", DbType.String, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "apply_date", DbType.DateTime, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "total_amount_rate", DbType.Decimal, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "cost_amount_rate", DbType.Decimal, false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "code", DbType.String, false));
ExcludedFieldList="branch_id";
        }
        
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew == true )
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_BASE_SEC_USER;
            }
            else
            {
 this.GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_BASE_SEC_USER;
            }

            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_ITEM_COMMISSION;
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
          
        }

        public override void LoadOtherDm()
        {
            // Dm_Branch is loaded only if IndexOf reports it missing (-1), so an existing copy in
            // the shared DataSet is reused.
            if (DataSet.Tables.IndexOf("Dm_Branch") < 0)
			{
				DataTable dOBRANCH = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Branch", "Dm_Branch", GARRERIAMain.TableManager.GetKeyColumn("Dm_Branch_Commission_Detail"));
			}

        }
        public override void RefreshDm()
        {
            // This refresh calls the loader every time, without the presence check used in
            // LoadOtherDm.
            DataTable dOBRANCH = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Branch", "Dm_Branch", GARRERIAMain.TableManager.GetKeyColumn("Dm_Branch_Commission_Detail"));
        }
        #region "Function"

        public static decimal GetCommissionRate(GARRERIAMain ftsmain, string item_id, DateTime date)
        {
            // The template array comes from DbMain under the key GetCommissionRate; only its odd
            // slots 3 to 11 are overwritten here, and the other slots keep the template text.
            string[] arr =  ftsmain.DbMain.GetSqlStringCommandArr("GetCommissionRate");

            arr[3] = "Dm_Item_Commission";
            // Doubling single quotes keeps an id such as O'Neil (O''Neil) inside a SQL string
            // literal; a null id leaves the slot null.
            arr[5] = item_id == null ? null : item_id.Replace("'", "''");
            arr[7] = "apply_date";
            // The date is formatted by Functions.ParseDate before it is placed into the query
            // text.
            arr[9] = Functions.ParseDate(date);
            arr[11] = "total_amount_rate";

            // string.Concat treats null elements as empty, so a null item_id adds nothing to the
            // SQL string.
            string strSQL = string.Concat(arr);
            object objectResult = ftsmain.DbMain.ExecuteScalar(ftsmain.DbMain.GetSqlStringCommand(strSQL));
            decimal result = 0;
            // Both a missing row (null) and a NULL column (DBNull) give a rate of 0, so callers
            // cannot tell "no rate" apart from a real zero rate.
            if (objectResult != null && objectResult != DBNull.Value)
            {
                result =  Convert.ToDecimal(objectResult);
            }
            return result;
        }
        #endregion

        public override void LoadData()
        {
            // The command is built from the P_Load string and handed to LoadDataByCommand.
            string strSQL = P_Load;
            DbCommand co = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            LoadDataByCommand(co);
        }

        public override void LoadEmptyData()
        {
            // Same flow as LoadData, but uses P_Load_Em to fill the object with the empty-data
            // command.
            string strSQL= P_Load_Em;
            DbCommand co = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            LoadDataByCommand(co);
        }
    }
}
