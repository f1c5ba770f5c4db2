/*
 * Holds ticket expense rows for the table Asm_DM_Ticket_Expense on top of ObjectBase, describing
 * its columns and filling them with SQL text fetched by key from the process manager. Each
 * constructor sets IsCheckId, may call LoadData, and ends with LoadFields so the field list always
 * exists. LoadDataByFrkey reads the rows for one parent key into the shared DataSet, then adds
 * three lookup tables through LoadOtherDm. The CheckPlan flag picks both the condition added to
 * that query and whether the key is bound as a Guid or a string. LoadDataById instead returns its
 * rows as a separate table and leaves DataSet and DataTable as they are.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
    public class Asm_MT_Ticket_Expense : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Read only by LoadDataByFrkey, so set it before that call; it picks the SQL condition and
        /// the parameter type together.
        /// </summary>
        public bool CheckPlan = false;
        #region ENTERTION

        public Asm_MT_Ticket_Expense(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_DM_Ticket_Expense")
        {
            this.IsCheckId = true;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// no_dm is passed through to the base constructor; with is_empty true no rows are loaded,
        /// only the field list.
        /// </summary>
        public Asm_MT_Ticket_Expense(GARRERIAMain ftsmain, bool is_empty, bool no_dm)
            : base(ftsmain, "Asm_DM_Ticket_Expense", no_dm)
        {
            this.IsCheckId = true;

            if (!is_empty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Asm_MT_Ticket_Expense(GARRERIAMain ftsmain, bool is_empty)
            : base(ftsmain, "Asm_DM_Ticket_Expense")
        {
            this.IsCheckId = true;

            if (!is_empty)
            {
                LoadData();
            }

            LoadFields();
        }

        #endregion


        #region FUNCTION

        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields again replaces the ten field
            // descriptions instead of appending to them.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ticket_Date", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_Key", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Project_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dept_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Order_No", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asset_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Amount", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pay_Date", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when the DataSet has no table of that name yet, so
            // repeated LoadDataByFrkey calls do not load it twice.
            if (DataSet.Tables.IndexOf("Asm_DM_Assets") < 0)
            {
                DataTable dt_asset = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Asm_DM_Assets", "Assets_Code", "Assets_Name");
            }

            if (DataSet.Tables.IndexOf("Asm_DM_Fixed_Plan") < 0)
            {
                DataTable dt_fixedplan = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Asm_DM_Fixed_Plan", "FP_Code", "FP_Desc");
            }
            if (DataSet.Tables.IndexOf("Asm_DM_General_Asset") < 0)
            {
                DataTable dt_generalasset = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Asm_DM_General_Asset", "GA_Code", "FP_Desc");
            }

        }
        #endregion

        #region FUNCTION OF BUSSINESS ENTITY OF DATATABLE

        public void LoadDataByFrkey(object fr_key)
        {
            string _sql = GARRERIAMain.ProcessManager.getSql("Get_Process_Detail", TableName, "GET_BY_FRKEY");
            // The condition name added here must agree with the parameter type bound below:
            // "PlanCheck" goes with a Guid key, "PlanNotCheck" with a string key.
            if (CheckPlan)
            {
               _sql = StringExtension.CombineCondition(_sql, "PlanCheck");
            }
            else
            {
                _sql = StringExtension.CombineCondition(_sql, "PlanNotCheck");
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            if (CheckPlan) {
                Guid fr;
                // An empty key gets a freshly generated Guid rather than Guid.Empty; any other
                // text must parse as a Guid, otherwise Guid.Parse throws FormatException, for
                // example on "abc".
                if (string.IsNullOrEmpty(fr_key.ToString()))
                {
                    GuidExtension.NewGuid(out fr);
                }
                else
                    fr = Guid.Parse(fr_key.ToString());
                GARRERIAMain.DbMain.AddInParameter(cmd, "Fr_Key", DbType.Guid, fr); 
            }
            else
                GARRERIAMain.DbMain.AddInParameter(cmd, "Fr_Key", DbType.String, fr_key.ToString());
            // Rows land in the DataSet table named TableName, and DataTable is then pointed at
            // that table so it reflects what was just loaded.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Uses the GET_BY_CODE query and always binds the key as a string, whatever CheckPlan is
        /// set to.
        /// </summary>
        public DataTable LoadDataById(object fr_key)
        {
            string _sql = GARRERIAMain.ProcessManager.getSql("Get_Process_Detail", TableName, "GET_BY_CODE");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Fr_Key", DbType.String, fr_key.ToString());

           return GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
        }


        #endregion
    }
}
