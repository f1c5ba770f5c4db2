/*
 * Keeps one row per employee of asset details tied to a vacation request key, on top of the shared
 * ObjectBase data layer. Each constructor loads data differently: lookups plus fields, fields
 * only, or an existing DataSet with fields only. Lookup tables join the shared DataSet only when
 * it lacks them. The main table is keyed on Employee_Key, so AddNewAssets can use Rows.Find to
 * skip employees already present and reuse one row whose key is empty.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASM
{
    public class Hr_Rotation_Assets_Details : ObjectBase
    {
        public Hr_Rotation_Assets_Details(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Rotation_Assets_Details")
        {
            // LoadData only brings in the lookup tables; the main table's rows are loaded by
            // LoadEmptyData or LoadDataByFrkey.
            LoadData();
            LoadFields();
        }

        public Hr_Rotation_Assets_Details(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Rotation_Assets_Details")
        {
            // When isempty is true, no lookup tables are loaded, but the field list is still
            // built.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Hr_Rotation_Assets_Details(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Rotation_Assets_Details", true)
        {
            // Works on the caller's DataSet without loading anything here; only the field list is
            // registered.
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the field
            // entries instead of adding them twice.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrtm_assetname", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrsample", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hrm_Vacation_Requests_Key", DbType.String, true));
            // Employee_Key is the only field registered with false as the last argument; it is
            // also the primary key column set by both loaders.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Key", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rptyname", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrttypdesc", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rptypdesc", DbType.String, true));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrryname", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrttypcode", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrsflag", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rptypcode", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrpayrolkey", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrryaflg", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rrryabenfl", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HRM_Rotation_Types_DL_DRTYTYYLKEY", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HRM_Rotation_Types_TR_DRYTARKEY", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_Rotation_Periods_DL_DRYADLKEY", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_Rotation_Periods_TR_DRYADARKEY", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_Rotation_Types_Details_DL_DRYTYDLKEY", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_Rotation_Types_Details_TR_DRYTYDARKEY", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HR_Rotation_Purchase_Types_DL_DRPRTYDLKEY", DbType.Int32, true));
            // The table's own key column is named here and is not in FieldCollection.
            ExcludedFieldList = "Hr_Rotation_Assets_Details_Key";
        }

        public override void DeleteAll()
        {
            base.DeleteAll();
            // UpdateData runs straight after the base deletion, inside this same call.
            UpdateData();
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the table is absent, so each lookup is loaded once per
            // DataSet and is not reloaded by later calls.
            if (DataSet.Tables.IndexOf("HRM_Rotation_Types_DL") < 0)
            {
                // Unlike the second lookup, this one is loaded by command with an extra
                // "Dummy_LookUp" argument.
                DataTable m_HRM_Rotation_Types_DL = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HRM_Rotation_Types_DL", "TRMD_Rotation_Types_DL_By_System", "HRM_Rotation_Types_DL", "Dummy_LookUp");
            }

            if (DataSet.Tables.IndexOf("v_HR_Purchase_ByEmployee") < 0)
            {
                DataTable m_v_HR_Purchase_ByEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "v_HR_Purchase_ByEmployee", "TRMD_v_HR_Purchase_ByEmployee", "v_HR_Purchase_ByEmployee");
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, both lookups are reloaded with no presence check, and both use
            // LoadLocalizedTable.
            DataTable m_HRM_Rotation_Types_DL = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_Rotation_Types_DL", "TRMD_Rotation_Types_DL_By_System", "HRM_Rotation_Types_DL");
            DataTable m_v_HR_Purchase_ByEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "v_HR_Purchase_ByEmployee", "TRMD_v_HR_Purchase_ByEmployee", "v_HR_Purchase_ByEmployee");
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_ROTATION_ASSETS_DETAIL;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        
        public override void LoadData()
        {
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // The always-false 1=0 filter returns no rows but still brings the column schema into
            // the DataSet.
            string sql = "Select * From " + TableName + " Where 1=0 ";
            System.Data.Common.DbCommand cmdext = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmdext, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Setting a primary key lets Rows.Find look up rows by employee; the loaders and
            // AddNewAssets depend on it.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Employee_Key"] };
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // The column name is passed through GetFieldName and reused as the parameter name, so
            // the SQL text and the bound parameter match.
            string sql = string.Format("Select * From {0} Where  {1} = @{1}", TableName, GARRERIAMain.GetFieldName("Hrm_Vacation_Requests_Key"));
            System.Data.Common.DbCommand cmdext = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmdext, "Hrm_Vacation_Requests_Key", System.Data.DbType.Int64, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmdext, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Sets the same key as LoadEmptyData, so AddNewAssets works after either load.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Employee_Key"] };
        }

        public void AddNewAssets(DataTable tblemployee)
        {
            bool isfirst = true;
            foreach (DataRow dr in tblemployee.Rows)
            {
                // The RowState test runs first, so Added and Deleted rows are skipped before their
                // type column is read; a null type value would make Convert.ToInt16 throw.
                if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Deleted && Convert.ToInt16(dr["HR_Vacation_Requests_Details_Type"]) == 4)
                {
                    // Employees already in the table are skipped, so calling AddNewAssets again
                    // with the same source adds no duplicates.
                    if (DataTable.Rows.Find(new object[] { dr["Employee_Key"].ToString()}) == null)
                    {
                        if (isfirst)
                        {
                            // Only for the first new employee, a row with an empty Employee_Key is
                            // searched for and reused. Example: the table holds one blank-key row,
                            // and employees A and B qualify: A fills the blank row and B gets a
                            // row from AddNew.
                            DataRow assets = DataTable.Rows.Find(new object[] { "" });
                            // isfirst is cleared even when no blank row exists, so the blank-key
                            // lookup happens at most once per call.
                            isfirst = false;
                            if (assets != null)
                            {
                                assets["Employee_Key"] = dr["Employee_Key"].ToString();
                                assets["Employee_Code"] = dr["Employee_Code"].ToString();
                            }
                            else
                            {
                                DataRow newAssets = this.AddNew();
                                newAssets["Employee_Key"] = dr["Employee_Key"].ToString();
                                newAssets["Employee_Code"] = dr["Employee_Code"].ToString();
                            }
                        }
                        else
                        {
                            // Every qualifying employee after the first always gets a row from
                            // AddNew.
                            DataRow newAssets = this.AddNew();
                            newAssets["Employee_Key"] = dr["Employee_Key"].ToString();
                            newAssets["Employee_Code"] = dr["Employee_Code"].ToString();
                        }
                    }
                }
            }

        }
    }

}
