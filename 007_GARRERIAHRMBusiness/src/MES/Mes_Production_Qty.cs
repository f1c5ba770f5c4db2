/*
 * Defines and loads production-quantity records. LoadFields declares the record's columns.
 * LoadEmptyData and LoadData fill the main table from the SQL template stored under
 * "Pr_Organization_Dm" for TableName. LoadOtherDm adds lookup tables to the same DataSet, each
 * only once. GetTimeIn and GetTimeOut read planned times from the Mes_Production_Qty_Device_Dt
 * table. They need that table loaded with its primary key, which LoadEmptyData does through
 * LoadOtherDm and LoadData does not. Set dayStart, dayEnd, FilterDate, Pr_Org_Id and isLoadAll
 * before calling LoadData.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Production_Qty : ObjectBase
    {
        /// <summary>
        /// Inclusive bounds on Propose_Start_Date, used by LoadData only when Condittion is not
        /// empty.
        /// </summary>
        public DateTime dayStart;
        public DateTime dayEnd;
        /// <summary>
        /// lọc dữ liệu các công việc chưa kết thúc
        /// </summary>
        public DateTime FilterDate;
        /// <summary>
        /// Bound as a parameter in both loads. In LoadData, an empty value chooses the plain
        /// Tt_Ans_Date filter, and a non-empty value adds the user's organization list filter
        /// instead.
        /// </summary>
        public string Pr_Org_Id;
        /// <summary>
        /// When true, LoadData keeps the date range but adds neither the Tt_Ans_Date nor the
        /// organization filter.
        /// </summary>
        public bool isLoadAll;
        /// <summary>
        /// Only Mes_Production_Qty_Id passes false as the last argument; every other column passes
        /// true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mes_Production_Qty_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Propose_Start_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Propose_Output_Employee_Group_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Type_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Order_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ps_Item_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantity", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "W_Item_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "W_Quantity", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Org_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Line_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OEC_Na_Employee_Group_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OEC_Item_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Out_Sap_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OEC_Employee_Group_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OEC_Quantity", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Proposal_Material_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Out_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Id_K2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Id_K3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Id_K4", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Id_K5", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Id_K6", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Id_K7", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Id_K1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantity_K2", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantity_K3", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantity_K4", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantity_K5", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantity_K6", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantity_K7", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantity_K1", DbType.Int32, true));
            // A semicolon-terminated list that names only the key column.
            ExcludedFieldList = "Mes_Production_Qty_Id;";
        }

        public override void LoadOtherDm()
        {
            // Each block checks IndexOf first, so repeated calls keep the loaded tables, and
            // Tables.Add never meets a duplicate name.
            if (DataSet.Tables.IndexOf("Pr_Organization_Dm") < 0)
            {
                // All single quotes are removed from the user's organization list before it is
                // placed inside one pair of quotes in the IN clause.
                string strSQlString = string.Concat("Select * from Pr_Organization_Dm where Pr_Org_Id in ('",
                      GARRERIAMain.UserInfo.ListPrOrganizationID.Replace("'", string.Empty), "')");
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQlString);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "Pr_Organization_Dm");
            }
            if (DataSet.Tables.IndexOf("Mes_Plan") < 0)
            {
                // Loads Mes_Plan keyed by Mes_Plan_Id with the two listed columns.
                DataTable Mes_Plan_tmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mes_Plan", "Mes_Plan_Id", "Mes_Plan_Id;Mes_Plan_Ps_Item_Id");
            }
            if (DataSet.Tables.IndexOf("Mes_Device") < 0)
            {
                DataTable Mes_Device_tmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mes_Device", "Item_Id", "Item_Id;Item_Name");
            }
            if (DataSet.Tables.IndexOf("Mes_Production_Qty_Device_Dt") < 0)
            {
                string query = "Select * from Mes_Production_Qty_Device_Dt";
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "Mes_Production_Qty_Device_Dt");
                DataTable tmp_Mes_Production_Qty_Device_Dt = DataSet.Tables["Mes_Production_Qty_Device_Dt"];
                // Setting the primary key lets GetTimeIn and GetTimeOut call Rows.Find by
                // Mes_Production_Qty_Device_Dt_Id. Without it, Find throws
                // MissingPrimaryKeyException.
                DataColumn[] PK_Mes_Production_Qty_Device_Dt = new DataColumn[1];
                PK_Mes_Production_Qty_Device_Dt[0] = DataSet.Tables["Mes_Production_Qty_Device_Dt"].Columns["Mes_Production_Qty_Device_Dt_Id"];
                tmp_Mes_Production_Qty_Device_Dt.PrimaryKey = PK_Mes_Production_Qty_Device_Dt;
            }
            if (DataSet.Tables.IndexOf("Item_Dm") < 0)
            {
                DataTable Item_Dm_tmp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Item_Dm", "Item_Id", "Item_Id;Item_Name");
            }
            if (DataSet.Tables.IndexOf("Item_Cum") < 0)
            {
                // The item table comes from Dm_Item_Cum.getCum and is added under the name it
                // already has, which must be "Item_Cum" for the IndexOf guard to stop a second
                // add.
                var cum = GARRERIA.HRMBusiness.PR_ITEM.Dm_Item_Cum.getCum(GARRERIAMain);
                DataSet.Tables.Add(cum);
            }
        }

        /// <summary>
        /// Runs the same template as LoadData with no WHERE or ORDER BY added and binds the same
        /// two parameters. It then loads the lookups, which LoadData does not do.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSQlString = LanguageSQLManager.Instance.GetLanguageSQLString("Sql", "Pr_Organization_Dm", TableName);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQlString);

            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Order_Date", DbType.DateTime, FilterDate);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Org_Id", DbType.String, Pr_Org_Id);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            // Points DataTable at the table just filled, so later work on the object sees these
            // rows.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Builds the query from the template by adding text. When Condittion is empty, the
        /// template runs unfiltered and only the ORDER BY is added.
        /// </summary>
        public override void LoadData()
        {
            string strSQlString = LanguageSQLManager.Instance.GetLanguageSQLString("Sql", "Pr_Organization_Dm", TableName);


            if (!Condittion.Equals(string.Empty))
            {
                // Example: dayStart 1 March and dayEnd 31 March give "start <= Propose_Start_Date
                // and Propose_Start_Date <= end". Both ends are inclusive, and the dates are
                // formatted by ParseDate.
                string[] arr = { strSQlString, " Where ", dayStart.ParseDate(), " <= Propose_Start_Date and Propose_Start_Date <= ", dayEnd.ParseDate() };
                strSQlString = string.Concat(arr);
                if (!isLoadAll)
                {
                    // The Pr_Org_Id value itself is never inserted into the text. It only chooses
                    // which of the two filters is added.
                    if (Pr_Org_Id.Equals(string.Empty))
                    {
                        // Keeps only rows with no Tt_Ans_Date.
                        strSQlString = strSQlString.StringConcat(" and Tt_Ans_Date is null ");
                    }
                    else
                    {
                        // Keeps rows of the user's organizations whose Tt_Ans_Date is empty or
                        // later than the bound date. This keeps records that finished after that
                        // date.
                        strSQlString = strSQlString.StringConcat("and Pr_Org_Id in ('", GARRERIAMain.UserInfo.ListPrOrganizationID.Replace("'", string.Empty), "') and (Tt_Ans_Date is null or Tt_Ans_Date > :order_date) ");
                    }
                }

            }

            // Added in every case, so results come back sorted by Propose_Start_Date whether or
            // not a filter was built.
            strSQlString = strSQlString.StringConcat(" Order by Row_Number() OVER(ORDER BY Propose_Start_Date)");

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQlString);
            // Both parameters are added whatever branch ran, even when the built text may not
            // refer to them.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Order_Date", DbType.DateTime, FilterDate);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Org_Id", DbType.String, Pr_Org_Id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

        }

        /// <summary>
        /// Finds the timeline row by key and keeps only the hour and minute of Time_Plan_In, placed
        /// on today's date with seconds set to zero. Example: 07:30:45 gives today 07:30:00. If no
        /// row matches, it returns today 00:00. A DBNull Time_Plan_In makes Convert.ToDateTime
        /// throw InvalidCastException.
        /// </summary>
        public DateTime GetTimeIn(string timeline_id)
        {
            DateTime result = DateTime.Now;
            var row = DataSet.Tables["Mes_Production_Qty_Device_Dt"].Rows.Find(timeline_id);
            if (row != null)
            {
                result = Convert.ToDateTime(row["Time_Plan_In"]);
                return new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, result.Hour, result.Minute, 0);
            }

            return new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 0, 0, 0);
        }

        /// <summary>
        /// Works like GetTimeIn but reads Time_Plan_Out. Example: 16:45:10 gives today 16:45:00. If
        /// no row matches, it returns today 23:59, so the two fallbacks together span the whole
        /// day.
        /// </summary>
        public DateTime GetTimeOut(string timeline_id)
        {
            DateTime result = DateTime.Now;
            var row = DataSet.Tables["Mes_Production_Qty_Device_Dt"].Rows.Find(timeline_id);
            if (row != null)
            {
                result = Convert.ToDateTime(row["Time_Plan_Out"]);
                return new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, result.Hour, result.Minute, 0);
            }

            return new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 23, 59, 0);
        }
    }
}
