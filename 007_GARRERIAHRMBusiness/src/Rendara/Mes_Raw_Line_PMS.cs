/*
 * Loads rows of the MES_RAW_LINE_PMS table into the inherited DataSet and DataTable, and describes
 * the table's columns, following the ObjectBase data-object pattern. LoadFields declares the
 * column list. LoadData fills the table from a query filtered by the public Start, End, Line_Id,
 * Shift_Id and Product_Code fields. LoadEmptyData fetches only the column layout and then pulls
 * the lookup tables through LoadOtherDm. Callers set the filter fields before calling LoadData,
 * because the query text and parameters are built from their values at call time.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.Rendara
{
    public class Mes_Raw_Line_PMS : ObjectBase
    {
        /// <summary>
        /// Start and End form an inclusive range on Date_Plan. The range is applied only when both
        /// differ from 1900-01-01, so setting either one to that value turns the date filter off.
        /// </summary>
        public DateTime Start;

        public DateTime End;
        /// <summary>
        /// A null or empty Line_Id, Shift_Id or Product_Code leaves that column unfiltered in
        /// LoadData.
        /// </summary>
        public string Line_Id;

        public string Shift_Id;
        public string Product_Code;

        public string Pr_Org_Id;

        public string Factory_Id;
        public bool Is_Import;

        // Mã tổ chức sản xuất (mã CN)
        public string mPr_Organization_Id;

        /// <summary>
        /// LoadData runs here with Start and End still at the DateTime default, which is not
        /// 1900-01-01, so the date clause is added using those default values.
        /// </summary>
        public Mes_Raw_Line_PMS(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "MES_RAW_LINE_PMS")
        {
            IsCheckId = false;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// When isEmpty is false, no rows are loaded and only the field list is built, so a load
        /// method must be called before DataTable is read.
        /// </summary>
        public Mes_Raw_Line_PMS(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "MES_RAW_LINE_PMS")
        {
            IsCheckId = false;
            if (isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works like the two-argument constructor, but hands NoDanhmuc to the base, which lets
        /// LoadOtherDm skip the lookup tables.
        /// </summary>
        public Mes_Raw_Line_PMS(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "MES_RAW_LINE_PMS", NoDanhmuc)
        {
            IsCheckId = false;
            if (isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Row_Id is the only column added with the last argument set to true; every other
            // column passes false. Date_Plan is declared as a string, which matches LoadData
            // sending Start and End as text.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Row_Id", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Plan", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Line_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Shift_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mo", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Product_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Org_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Factory_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Import", DbType.Boolean, false));



        }
        public override void LoadEmptyData()
        {
            // The Where 1 = 2 condition is never true, so the result carries the nine column names
            // but no rows, leaving an empty table with the full layout.
            string conmmandText = StringManager.AddStringParameters("Select Null as Row_Id, Null as Date_Plan, Null as Line_Id, Null as Shift_Id, Null as Mo,Null as Product_Code,Null as Pr_Org_Id,Null as Factory_Id,Null as Is_Import from Mes_Raw_Line_PMS", TableName, "Where 1 = 2");
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(conmmandText);
            if (DataTable != null)
            {
                // Clearing first keeps the load from appending to rows already held.
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            // Each lookup is requested only when the DataSet has no table of that name yet, so
            // repeated calls skip tables that are already present.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Co_Shift") < 0)
                {
                    var tableResult = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Co_Shift", "Shift_Id", "Shift_Id, Shift_Name");
                }
                if (DataSet.Tables.IndexOf("Co_Line") < 0)
                {
                    var tableResult = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Co_Line", "Line_Id", "Line_Id, Line_Name");
                }
                if (DataSet.Tables.IndexOf("Co_Factory") < 0)
                {
                    var tableResult = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Co_Factory", "Factory_Id", "Factory_Id, Factory_Name");
                }
                if (DataSet.Tables.IndexOf("Mes_Raw_Factory_Line") < 0)
                {
                    var tableResult = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Mes_Raw_Factory_Line", "Line_Id", "Line_Id, Line_Name");
                }
                if (DataSet.Tables.IndexOf("Co_Product_Line") < 0)
                {
                    var tableResult = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Co_Product_Line", "Line_Id", "Line_Id, Line_Name");
                }

            }
        }
        public override void LoadData()
        {
            // Start, End là ngày bắt đầu và kết thúc.
            string conmmandText = StringManager.AddStringParameters("Select * from Mes_Raw_Line_PMS", TableName, "Where Is_Del = 0");
            
            // so sánh nếu Start Khác với min_date của SQL thì mới load theo Start
            if (Start != new DateTime(1900, 1, 1, 0, 0, 0))
            {
                // nếu End Khác với min_date của SQL thì mới load theo End
                if (End != new DateTime(1900, 1, 1, 0, 0, 0))
                {
                    // Appends both Date_Plan bounds to the base query, using parameter names from
                    // BuildParameterName. If only Start is set, neither bound is added.
                    var arr = new string[6];
                    arr[0] = conmmandText;
                    arr[1] = " And Date_Plan >= ";
                    arr[2] = GARRERIAMain.BuildParameterName("Start");
                    arr[3] = " And Date_Plan <= ";
                    arr[4] = GARRERIAMain.BuildParameterName("End");
                    arr[5] = " ";
                    conmmandText = StringManager.ConcatStrings(arr);
                }
            }

            // Each filter appends an equality condition whose parameter name must match the one
            // given to AddInParameter below, or the value will not bind.
            if (!string.IsNullOrEmpty(Line_Id))
            {
                conmmandText = StringManager.AddStringParameters(conmmandText, "And Line_Id =", GARRERIAMain.BuildParameterName(FieldConstant.Line_Id));
            }
            if (!string.IsNullOrEmpty(Shift_Id))
            {
                conmmandText = StringManager.AddStringParameters(conmmandText, "And Shift_Id =", GARRERIAMain.BuildParameterName(FieldConstant.Shift_Id));
            }
            if (!string.IsNullOrEmpty(Product_Code))
            {
                conmmandText = StringManager.AddStringParameters(conmmandText, "And Product_Code =", GARRERIAMain.BuildParameterName(FieldConstant.Product_Code));
            }
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(conmmandText);
            // All five parameters are added even when their condition was left out of the text.
            // The format keeps only the year, month and day and writes a fixed 00:00:00.001 as the
            // time, so a Start at 14:30 is sent as that same day at 00:00:00.001.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start", DbType.String, Start.ToString("yyyy-MM-dd 00:00:00.001"));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "End", DbType.String, End.ToString("yyyy-MM-dd 00:00:00.001"));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldConstant.Line_Id, DbType.String, Line_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldConstant.Shift_Id, DbType.String, Shift_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FieldConstant.Product_Code, DbType.String, Product_Code);
            // Clearing before the fill keeps rows from an earlier filter out of the new result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks every loaded row as unchanged, so only edits made afterwards
            // count as pending changes.
            DataTable.AcceptChanges();
        }
    }
}
