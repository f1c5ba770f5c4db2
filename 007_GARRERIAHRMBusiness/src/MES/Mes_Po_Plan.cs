/*
 * Loads and saves rows of the MES.Po_Plan table through the ObjectBase machinery. The constructor
 * can fill the table and always registers its column list. LoadData builds a filtered SELECT from
 * the public filter fields, so callers set those fields before calling it. LoadEmptyData loads
 * only the schema and then adds the lookup tables through LoadOtherDm. UpdateData rewrites
 * placeholder keys on modified rows and then hands the table to the base class to persist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using DevExpress.XtraReports.UI;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Po_Plan : ObjectBase
    {
        /// <summary>
        /// DayStart and DayEnd bound the Release_Date range, which LoadData applies only when
        /// Condittion is non-empty.
        /// </summary>
        public DateTime DayStart = DateTime.Now;
        public DateTime DayEnd = DateTime.Now;
        /// <summary>
        /// An empty string for Po_No or Item_Id means LoadData adds no filter on that column.
        /// </summary>
        public string Po_No = string.Empty;
        public string Item_Id = string.Empty;
        public Mes_Po_Plan(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "MES.Po_Plan", NoDanhMuc)
        {
            // LoadData runs here before any caller can set the filter fields, so Po_No and Item_Id
            // are still empty and add no filter. When isEmpty is true, nothing is loaded at all.
            if (!isEmpty)
                this.LoadData();
            this.LoadFields();
        }


        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Po_No", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item_Id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Colors", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sizes", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "So_Mau_CafPhi", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Art_No", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "M_Buyer_Id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Release_Date", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Organization_Id", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_Plan", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CDate", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CUser", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UDate", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UUser", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OrderGroup", DbType.Decimal));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExpectedExportDate", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Customize24", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Customize25", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Customize26", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Customize27", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Customize28", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Customize29", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Customize30", DbType.String));
            // A semicolon-terminated list of column names, each of which is also registered in
            // FieldCollection above.
            this.ExcludedFieldList = "Pr_Key;M_Buyer_Id;Description;";
        }


        public override void LoadOtherDm()
        {
            // The lookup tables are added only when NoDanhmuc is false.
            if (!this.NoDanhmuc)
            {
                // IndexOf returns -1 for a missing table name, so each lookup is loaded at most
                // once per DataSet, even if LoadOtherDm is called again.
                if (this.DataSet.Tables.IndexOf("HRM.M_Buyer") < 0)
                {
                    DataTable dtM_Buyer_Id = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM.M_Buyer", "Buyer_Id", "Trade_Name");
                }
                if (this.DataSet.Tables.IndexOf("MDM.Item") < 0)
                {
                    DataTable dtItem_Id = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "MDM.Item", "Item_Id", "Description");
                }
                if (this.DataSet.Tables.IndexOf("HRM.Dm_Locator") < 0)
                {
                    DataTable dtPr_Organization_Id = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM.Dm_Locator", "Pr_Organization_Id", "Description");
                }
                if (this.DataSet.Tables.IndexOf("MDM.Color") < 0)
                {
                    DataTable dtColor_Id = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "MDM.Color", "Color_Id", "Description");
                }
                
                if (this.DataSet.Tables.IndexOf("MES_Status") < 0)
                {
                    // The status and plan-type lists come from Mes_Status helpers rather than from
                    // TableManager.
                    this.DataSet.Tables.Add(Mes_Status.Dm_Status(GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("Type_Plan") < 0)
                {
                    this.DataSet.Tables.Add(Mes_Status.Dm_Type_Plan(GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("Pr_Organization") < 0)
                {
                    // A copy is added, because a DataTable can belong to only one DataSet and the
                    // shared organization table stays with GARRERIAMain.
                    this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
            }
        }


        public override void LoadEmptyData()
        {
            // The 1=0 condition returns no rows but still gives the table its full schema, so a
            // new record can be edited with typed columns and with the lookups that LoadOtherDm
            // adds next.
            string strSql = "SELECT * FROM " + this.TableName + " WHERE 1=0";
            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }


        public override void LoadData()
        {
            // WHERE 1=1 lets every optional filter start with AND. For example, Po_No "A1" with an
            // empty Item_Id gives "SELECT * FROM MES.Po_Plan WHERE 1=1 AND
            // MES.Po_Plan.Po_No=@Po_No".
            string sql = "SELECT * FROM " + this.TableName + " WHERE 1=1";
            if (Po_No != string.Empty)
            {
                sql += " AND MES.Po_Plan.Po_No=@Po_No";
            }
            if (Item_Id != string.Empty)
            {
                sql += " AND MES.Po_Plan.Item_Id=@Item_Id";
            }
            // Condittion only switches the date filter on; its own text is never added to the
            // query. The two dates are formatted by Functions.ParseDate and concatenated straight
            // into the SQL.
            if (this.Condittion != string.Empty)
            {
                string[] arr = new string[5];
                arr[0] = sql;
                arr[1] = " AND Release_Date BETWEEN ";
                arr[2] = Functions.ParseDate(DayStart);
                arr[3] = " AND ";
                arr[4] = Functions.ParseDate(DayEnd);
                sql = string.Concat(arr);
            }
            //pr_Organization_Id
            if (GARRERIAMain.Customer == GARRERIACustomer.VALRARIX)
            {
                // For the VALRARIX customer, rows are further limited to the user's organization
                // IDs, which Functions.PopulateString turns into an IN list.
                sql = sql + " AND MES.Po_Plan.Pr_Organization_Id IN " + Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
            }
            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both parameters are added whether or not the SQL above refers to them.
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "Po_No", DbType.String, Po_No);
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "Item_Id", DbType.String, Item_Id);
            // LoadDataSet fills the DataSet table named TableName, and DataTable is then pointed
            // at that table. Unlike LoadEmptyData, this method does not load the lookup tables.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }


        public override void UpdateData(DbTransaction tran)
        {
            // Only rows in the Modified state are examined here; Added and Deleted rows pass to
            // the base update unchanged.
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Modified)
                {
                    // The stamp is 8 date digits, 6 time digits and 2 hundredths-of-a-second
                    // digits, 16 characters in all.
                    string timeStamp = DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.ToString("HHmmss") + DateTime.Now.ToString("ff");
                    decimal key = Functions.GetPr_key("HRM.Po_Plan[PLAN" + timeStamp, this.GARRERIAMain, PrimaryKey.STANDARD);
                    // The format pads the key to 16 digits, so a key of 42 becomes
                    // "0000000000000042".
                    string returnvalue = key.ToString("0000000000000000");
                    // The stamp is taken again after the key request, so it can differ from the
                    // one passed into GetPr_key.
                    timeStamp = DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.ToString("HHmmss") + DateTime.Now.ToString("ff");
                    // Pr_Key is replaced only when its string form equals this exact text. The new
                    // value is the 16-digit key followed by the 16-digit stamp, 32 characters in
                    // all.
                    if (row["Pr_Key"].ToString() == "1980-01-01 00:00:00.000")
                        row["Pr_Key"] = returnvalue + timeStamp;
                }
                
            }
            // The base update runs after the keys are stamped, so it writes the new values inside
            // the caller's transaction.
            base.UpdateData(tran);
        }

    }
}
