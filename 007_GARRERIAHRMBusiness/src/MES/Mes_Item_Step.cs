/*
 * Loads, saves and checks production-step rows for items, using the DataSet and DataTable that
 * ObjectBase provides. Public fields are filters that LoadData reads: date bounds, an item-id
 * list, and flags that pick the query. The constructor reads these fields before any caller can
 * set them, so a non-empty construction uses their defaults. CheckBusinessRules runs before the
 * base rules: it may reject pending rows against a stored-procedure check, and it fills derived
 * columns on added or modified rows.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace GARRERIA.HRMBusiness.MES
{
    public partial class Mes_Item_Step : ObjectBase
    {
        /// <summary>
        /// Each date bound counts as unset while it equals DateTime.MinValue; LoadData adds a date
        /// filter or parameter only when a bound differs from it.
        /// </summary>
        public DateTime DayStart = DateTime.MinValue;
        public DateTime DayEnd = DateTime.MinValue;
        public bool is_lock = false;
        public bool is_Not_Active = false;
        /// <summary>
        /// A comma-joined list when LoadData builds it from finished items, for example two rows
        /// with "A" and one with "B" give "A,B".
        /// </summary>
        public string Item_Id = string.Empty;
        public bool is_Load_New_Step = false;
        public bool is_Select_Item_Finish = false;

        public Mes_Item_Step(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain, "Mes_Item_Step", NoDanhMuc)
        {
            // With the default fields Item_Id is empty, so this LoadData call takes the branch
            // that passes a condition no row satisfies.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // The fourth argument evaluates to true for every field in this list.
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.String, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Step_Id", DbType.String, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sort_Code", DbType.Int32, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Part_Id", DbType.String, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Main_Step", DbType.Int32, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Automatic", DbType.Int32, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Automatic_Id", DbType.String, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Category_Process_Id", DbType.String, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Id", DbType.String, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Id", DbType.String, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Date", DbType.Date, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Date", DbType.Date, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id_User", DbType.String, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Created", DbType.Date, "0" != "1"));
            FieldCollection.Add(m_GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Updated", DbType.Date, "0" != "1"));

            ExcludedFieldList = "Item_Id";
        }

        public override void LoadOtherDm()
        {
            // Each lookup table loads only when the DataSet lacks it, so repeated calls do not
            // reload it.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Mes_Category_Process") < 0) //Load mã nhóm
                    m_GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mes_Category_Process", "Mes_Category_Process", "Code");
                if (DataSet.Tables.IndexOf("mde_Customer") < 0)
                    m_GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "mde_Customer", "Mde_Customer", "Code");
            }
        }

        public override void LoadEmptyData()
        {
            // LoadEmptyData fills lookup tables through LoadOtherDm; LoadData does not call it.
            string sql = TransactSql.BuildSqlStringNoData("Mes_Item_Step", TableName, PageIndex, PageSize);
            var dbCommand = m_GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            m_GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // nạp dữ liệu
            string sql = string.Empty;
            var dbCommand = TransactSql.NoCommand;
            // Overwrites any Item_Id set by the caller with the distinct item ids returned for the
            // DayStart–DayEnd range.
            if (is_Select_Item_Finish)
            {
                sql = "load_Item_Finish";
                dbCommand = m_GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                m_GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayStart", DbType.Date, DayStart);
                m_GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayEnd", DbType.Date, DayEnd);
                var dtItem_Finish = m_GARRERIAMain.DbMain.LoadDataTable(dbCommand, "ctlItems_AddEdit");
                Item_Id = String.Join(",", dtItem_Finish.AsEnumerable().Select(p => p.Field<string>("Item_Id")).Distinct().ToArray());
            }

            if (string.IsNullOrEmpty(Item_Id) == false)
            {
                if (is_Load_New_Step)
                {
                    // Passed in this order to TransactSql.SelectCommand; the date clause slot
                    // holds an empty string when DayEnd is unset.
                    var arrInt = new[]
                    {
                                "Item_Id = @Item_Id",
                                TableName,
                                "ls_Process",
                                TableName,
                                "b.Item_Id = @Item_Id",
                                !(DayEnd == DateTime.MinValue) ? "Date_Created between @DayStart and @DayEnd" : string.Empty,
                                "STEP.Is_Not_Active = 0"
                    };

                    sql = TransactSql.SelectCommand(arrInt);
                }
                else
                {
                    sql = TransactSql.BuildSqlStringNoData("Mes_Item_Step", TableName, DataConstant.PageIndex);
                    if (DayEnd != DateTime.MinValue)
                    {
                        // Appended text, so it relies on the built string ending in a condition
                        // that can be extended with "and".
                        sql += " and Date_Created between @DayStart and @DayEnd";
                    }
                }
            }
            else
            {
                // "1 = 2" is never true, so the result has the table's columns but no rows.
                sql = TransactSql.BuildSqlStringNoData("Mes_Item_Step", TableName, "and 1 = 2");
            }

            dbCommand = m_GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Item_Id is always added, even on the no-row branch; the date parameters are added
            // only when their bound is set.
            m_GARRERIAMain.DbMain.AddInParameter(dbCommand, "Item_Id", DbType.String, Item_Id);
            if (DayStart != DateTime.MinValue)
            {
                m_GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayStart", DbType.Date, DayStart);
            }
            if (DayEnd != DateTime.MinValue)
            {
                m_GARRERIAMain.DbMain.AddInParameter(dbCommand, "DayEnd", DbType.Date, DayEnd);
            }
            m_GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void CheckBusinessRules()
        {
            // Deferred query over rows with pending inserts or edits; it is evaluated again by
            // Count and Min.
            var tab = DataTable.AsEnumerable().Where(p => p.RowState == DataRowState.Added || p.RowState == DataRowState.Modified);

            // Locked or inactive steps skip both the report check and the derived-column updates,
            // but still reach the base rules.
            if (!is_Not_Active && !is_lock)
            {
                // Takes the earliest Date_Created among pending rows despite the variable's name,
                // e.g. of two pending dates the earlier one is sent; with no pending rows DayStart
                // is used.
                var maxDay = tab.Count() > 0 ? tab.Min(p => p.Field<DateTime>("Date_Created")) : DayStart;

                var sql = "Get_Check_Step_Day_Max";

                var dbCommand = m_GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                m_GARRERIAMain.DbMain.AddInParameter(dbCommand, "Date_Created", DbType.DateTime, maxDay);

                m_GARRERIAMain.DbMain.AddInParameter(dbCommand, "tableName", DbType.String, TableName);
                // True when any returned row has Count_Was_Report above zero.
                bool is_Check = m_GARRERIAMain.DbMain.LoadDataTable(dbCommand,"get_Check_Step_Day_Max_Array").AsEnumerable().Where(r => r.Field<int>("Count_Was_Report") > 0).Count() > 0 ? true : false;

                foreach (var row in DataTable.Rows)
                {
                    // Throws on the first row, so nothing is updated; with an empty DataTable the
                    // loop does not run and no exception is raised.
                    if (is_Check)
                    {
                        // The month of maxDay in yyyy-MM form is appended to the localized
                        // message.
                        throw new Exception(m_GARRERIAMain.ResourceManager.GetLocalizedText("resMsg", "Mes_Item_Step_CheckBusinessRules") + maxDay.ToString("yyyy-MM"));

                    }
                    // Code is set from Step_Id before Sort_Code reads Code, so Sort_Code also
                    // receives Step_Id; Sort_Code is an Int32 field, so Step_Id must convert to a
                    // number. Date_Updated is taken from DayStartOfMonth for the month and year of
                    // Date_Created.
                    if (((DataRow)row).RowState == DataRowState.Added || ((DataRow)row).RowState == DataRowState.Modified)
                    {
                        ((DataRow)row)["Part_Id"] = ((DataRow)row)["Category_Process_Id"];
                        ((DataRow)row)["Code"] = ((DataRow)row)["Step_Id"];
                        ((DataRow)row)["Sort_Code"] = ((DataRow)row)["Code"];
                        ((DataRow)row)["Date_Updated"] = GARRERIA.Base.Utilities.Functions.DayStartOfMonth(Convert.ToDateTime(((DataRow)row)["Date_Created"]).Month, Convert.ToDateTime(((DataRow)row)["Date_Created"]).Year);
                    }
                }
            }

            // Runs on every path that does not throw, including locked and inactive steps.
            base.CheckBusinessRules();
        }
    }
}
