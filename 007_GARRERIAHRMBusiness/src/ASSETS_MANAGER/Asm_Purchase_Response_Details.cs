/*
 * Loads rows of the object's table into its DataSet, filtered by the FR_KEY field, and registers
 * that table's columns with the shared field machinery. The constructor decides whether data is
 * loaded and then always builds the field list. LoadData and LoadEmptyData end by pulling in
 * lookup tables through LoadOtherDm, while LoadData2 and GetDataByFrKey only refill the table.
 * Each of these loaders clears the existing DataTable first and then rebinds DataTable to the
 * DataSet table of the same name. LoadDataPurchasebySupplier instead appends rows whose quantity
 * is reduced by matching rows with a nonzero TRANTYPE.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Asm_Purchase_Response_Details : GARRERIA.Base.Classes.ObjectBase
    {
        #region  ============== Data Member ==============
        public string Pr_Key;
        public string Status;
        public int years;
        public string employee_create;
        public string pr_organization;
        public DateTime Day_Start;
        public DateTime Day_End;
        public bool IsApprove;
        public bool isGetManager;
        public string Job_Tran_Id;
        /// <summary>
        /// Key passed as the FR_KEY parameter by LoadData, LoadData2 and GetDataByFrKey; an empty
        /// string in LoadData also limits rows to those with no PURCHASE_ID.
        /// </summary>
        public string FR_KEY;
        public string PURCHASE_ID;
        public string Step_Employee_Id;
        #endregion

        #region  ============== 	Ham Dung					     ==============
        /// <summary>
        /// Ham dung cua class khi truyen tham so biet la entry tu ftsmain, isEmpty=true, NoDanhMuc=true
        /// </summary>
        public Asm_Purchase_Response_Details(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Boolean isEmpty, Boolean NoDanhmuc)
            : base(ftsmain, "Spm_Pages", NoDanhmuc)
        {
            // With isEmpty true nothing is read and LoadOtherDm is not reached, so neither
            // DataTable nor the lookup tables are filled until a loader is called.
            if (!isEmpty)
            {
                LoadData();
            }

            // Runs after the optional load, so the field list is built in both cases.
            LoadFields();
        }
        #endregion

        #region  ============== Public Function Library Tools =============
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this again does not duplicate
            // entries; all 21 columns are requested with DbType.String.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Name", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Quantity", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Unit_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UnitPrice", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Into_Money", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tax_Percent", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tax_Amount", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Depreciative_Type", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Year_Use", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Month_Use", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Use", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Type_1", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Type_2", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Type_3", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Type_4", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Organization", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Money_Type", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Branch_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department_Id", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Lookup tables are added only when NoDanhmuc is false, and each one only if no table
            // of that name is in the DataSet yet, so repeated loads reuse the tables already there
            // instead of loading them again.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Cat_Unit_Id") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Cat_Unit_Id", "Selected", "SELECT_ROW=0");
                }

                if (DataSet.Tables.IndexOf("Pr_Organization_Request") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Organization_Request", "Selected", "SELECT_ROW=0");
                }

                if (DataSet.Tables.IndexOf("Cat_Money_Type") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Cat_Money_Type", "DESCRIPTION", "CATEGORY_ID='USEID'");
                }

                if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                {
                    // The shared table is copied because a DataTable can belong to only one
                    // DataSet, and adding a table that already sits in another DataSet throws.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }

                if (DataSet.Tables.IndexOf("Pr_Organization_Request") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Organization_Request", "Selected", "SELECT_ROW=0");
                }

                if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Organization", "Selected", "SELECT_ROW=0");
                }

                if (DataSet.Tables.IndexOf("Pr_Hr_Organization_Accounting") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Hr_Organization_Accounting", "Selected", "SELECT_ROW=0");
                }
            }
        }

        public override void LoadEmptyData()
        {
            // The condition 1=2 never holds, so the query returns the table's columns with no
            // rows, giving an empty, correctly shaped table for new entries.
            string strSql = "SELECT * From" + "  " + this.TableName + "  " + "Where 1=2";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Existing rows are removed so the load does not add to rows from an earlier load; the
            // null check covers the first call, when no table exists yet.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // Rebinds DataTable by name, since the load may only now have created the table.
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// FR_KEY must hold the wanted key before this runs; the constructor calls it when isEmpty
        /// is false.
        /// </summary>
        public override void LoadData()
        {
            string strSql = "SELECT * From" + "  " + this.TableName + "  " + "Where FR_KEY=@FR_KEY";
            // Only an empty string adds this clause, because a null FR_KEY does not equal
            // String.Empty and keeps just the FR_KEY filter. Example: FR_KEY = "" gives ...Where
            // FR_KEY=@FR_KEY and PURCHASE_ID Is Null.
            if (FR_KEY == String.Empty)
            {
                strSql = String.Concat(strSql, " and PURCHASE_ID Is Null");
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.String, FR_KEY);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }


        /// <summary>
        /// Same FR_KEY query as LoadData, but without the PURCHASE_ID clause and without
        /// LoadOtherDm.
        /// </summary>
        public void LoadData2()
        {
            string strSql = "SELECT * From" + "  " + this.TableName + "  " + "Where FR_KEY=@FR_KEY";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.String, FR_KEY);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Marks every loaded row Unchanged, so a later save sees no inserts or edits coming
            // from this load.
            this.DataTable.AcceptChanges();
        }
        public void GetDataByFrKey()
        {
            // The table name goes into the SQL text as a quoted literal for the stored procedure,
            // and FR_KEY is added as a command parameter; unlike LoadData, neither lookup tables
            // nor AcceptChanges follow.
            string strSql = string.Format(@"EXEC {0} '{1}' ", "BMS_SP_LOAD_DATA_BY_FR_KEY", this.TableName);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.String, FR_KEY);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void CheckBusinessRules()
        {
            // The flag is set before the base checks run, so every rule check made through this
            // class runs with it on.
            IsCheckId = true;
            base.CheckBusinessRules();
        }
        /// <summary>
        /// Appends to DataTable one row per stored row with FR_KEY equal to Pr_key, carrying the
        /// quantity left after subtracting matching rows; existing rows in DataTable are not
        /// cleared.
        /// </summary>
        public void LoadDataPurchasebySupplier(string Pr_key)
        {
            DbCommand cmd = null;
            string sql = "";
            sql = "select * from Asm_Purchase_Response_Details  where FR_KEY =@pr_key";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.String, Pr_key);
            DataTable table = GARRERIAMain.DbMain.LoadDataTable(cmd, "Asm_Purchase_Response_Details");
            // This query is the same as the first, so both tables hold the same rows for Pr_key,
            // and each row is matched against all of them.
            sql = "select * from Asm_Purchase_Response_Details where FR_KEY =@pr_key";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.String, Pr_key);
            DataTable tableReponse = GARRERIAMain.DbMain.LoadDataTable(cmd, "Asm_Purchase_Response_Details");
            // The table must already exist in the DataSet, for example from LoadEmptyData, because
            // new rows are created from it below.
            this.DataTable = this.DataSet.Tables[this.TableName];
            IEnumerator enumerate = table.Rows.GetEnumerator();
            while (enumerate.MoveNext())
            {
                DataRow dr = (DataRow)enumerate.Current;
                string PURCHASE_ID = dr["PURCHASE_ID"].ToString();
                string po_detail_id = dr["Pr_Key"].ToString();
                // Convert.ToDecimal throws on a DBNull Quantity, so every row needs a value.
                decimal QTY_PURCHASE = Convert.ToDecimal(dr["Quantity"]);
                decimal remaining = QTY_PURCHASE;
                // Matches rows with this row's Pr_Key and a nonzero TRANTYPE, whose quantities are
                // subtracted. Example: Quantity 10 with matches of 3 and 4 gives remaining 3; with
                // no match, remaining stays 10.
                DataRow[] drRemaining = tableReponse.Select(string.Format("{0} = '{1}' AND {2} <> 0", "PR_KEY", po_detail_id, "TRANTYPE"));
                if (drRemaining.Length != 0)
                {
                    decimal QTY_INVENTORY = decimal.Zero;
                    foreach (DataRow row in drRemaining)
                    {
                        QTY_INVENTORY += Convert.ToDecimal(row["Quantity"]);
                    }
                    remaining = QTY_PURCHASE - QTY_INVENTORY;
                }
                // Rows whose remaining quantity is exactly zero are skipped; a negative result,
                // such as 10 against matches totalling 12, gives -2 and is still added.
                if (remaining != 0)
                {
                    DataRow drRn = this.DataTable.NewRow();
                    // Values are copied by position, so DataTable needs the same column order as
                    // the query result; the added row has state Added.
                    drRn.ItemArray = dr.ItemArray;
                    drRn["Quantity"] = remaining;
                    this.DataTable.Rows.Add(drRn);
                }

            }
        }
        #endregion
    }
}
