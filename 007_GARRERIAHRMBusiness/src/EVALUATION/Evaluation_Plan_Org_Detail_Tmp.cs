/*
 * Loads rows of dbo.Evaluation_Plan_Org_Detail_Tmp into the inherited DataSet and regroups them
 * into a second in-memory table that has one block of columns per calendar month. LoadData and
 * LoadDataByIDList fill DataTable with the same SELECT, then CreateDataTableTmp clones that schema
 * into DataTableTmp, adding 84 month columns and a four-column primary key. resultDetail then
 * walks every loaded row and writes it into the month slot given by its Day_Start, summing three
 * totals. Plan_No, Pr_Key_Pos_Kpi and Evaluation_Fg_Parent_Id must be set before LoadData.
 * LoadFields registers field metadata, and LoadOtherDm adds each lookup table once.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Classes;
using System.Data.OleDb;


namespace GARRERIA.HRMBusiness.EVALUATION
{
    /// <summary>
    /// Builds on ObjectBase, which supplies DataSet, DataTable, TableName, IdField,
    /// FieldCollection, ExcludedFieldList and NoDanhmuc as used below. The name passed to the base
    /// constructor is the same table name every SELECT here reads from.
    /// </summary>
    public class Evaluation_Plan_Org_Detail_Tmp : ObjectBase
    {
        /// <summary>
        /// Regrouped copy of DataTable. Each CreateDataTableTmp call rebuilds it and stores it in
        /// DataSet under TableNameTmp. resultDetail and NewRowTmp write rows into it, so it must
        /// exist before either runs.
        /// </summary>
        public DataTable DataTableTmp;
        /// <summary>
        /// Filter for LoadData. While it is empty the query gets "and 1=0" and returns no rows, so
        /// callers set it before loading.
        /// </summary>
        public string Plan_No = string.Empty;
        /// <summary>
        /// When non-empty, LoadData filters on Pr_Key with this value. The parent-id filter then
        /// only narrows that result further.
        /// </summary>
        public string Pr_Key_Pos_Kpi = string.Empty;
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        public string Menu_Id = string.Empty;
        /// <summary>
        /// Stays empty until CreateDataTableTmp assigns its fixed name. That name is also how
        /// CreateDataTableTmp detects an earlier copy to remove.
        /// </summary>
        public string TableNameTmp = "";
        /// <summary>
        /// Parent filter for LoadData. When Pr_Key_Pos_Kpi is empty, this alone replaces the "1=1"
        /// placeholder in the WHERE clause.
        /// </summary>
        public string Evaluation_Fg_Parent_Id = string.Empty;
        /// <summary>
        /// When isempty is false, the load runs inside the constructor, before a caller can set
        /// Plan_No. Plan_No is still empty at that point, so LoadData's "and 1=0" yields zero rows
        /// and an empty DataTableTmp. Callers set the filter fields and call LoadData again to get
        /// data.
        /// </summary>
        public Evaluation_Plan_Org_Detail_Tmp(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc)
            : base(ftsmain, "Evaluation_Plan_Org_Detail_Tmp", NoDanhmuc)
        {

            if (!isempty) { this.LoadData(); }
            // Runs whether or not data was loaded, and after the load. The field list therefore
            // does not influence the SELECT statements here, which use "SELECT *".
            LoadFields();
        }

        /// <summary>
        /// Load a field
        /// </summary>
        public override void LoadFields()
        {
            // A fresh list on each call, so calling LoadFields again replaces the entries instead
            // of appending duplicates.
            this.FieldCollection = new List<FieldInfo>();
            // Every entry is built the same way against this.TableName, with the same trailing
            // false argument. Only the column name and the DbType vary: String for codes and text,
            // Date for the two day fields, Decimal for figures.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Plan_No", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Kpi_Code", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Kpi_Describe", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Unit_Id", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fg_Kpi_Type", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Start", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_End", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Comments", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Type_Cal", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_Type_Id", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_Fg_Parent_Id", System.Data.DbType.String, false));

            // From here, the same eight numeric fields repeat with suffixes _1 through _12. They
            // are Result_Goal, Result_Real, Result_Rank, Result_Lv01, Result_Lv02, Weight_Percent,
            // Points and Base_Line, giving 96 entries on top of the 20 above.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal_1", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real_1", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank_1", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01_1", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02_1", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent_1", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points_1", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line_1", System.Data.DbType.Decimal, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal_2", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real_2", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank_2", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01_2", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02_2", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent_2", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points_2", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line_2", System.Data.DbType.Decimal, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal_3", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real_3", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank_3", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01_3", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02_3", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent_3", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points_3", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line_3", System.Data.DbType.Decimal, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal_4", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real_4", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank_4", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01_4", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02_4", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent_4", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points_4", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line_4", System.Data.DbType.Decimal, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal_5", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real_5", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank_5", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01_5", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02_5", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent_5", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points_5", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line_5", System.Data.DbType.Decimal, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal_6", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real_6", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank_6", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01_6", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02_6", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent_6", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points_6", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line_6", System.Data.DbType.Decimal, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal_7", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real_7", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank_7", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01_7", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02_7", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent_7", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points_7", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line_7", System.Data.DbType.Decimal, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal_8", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real_8", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank_8", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01_8", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02_8", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent_8", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points_8", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line_8", System.Data.DbType.Decimal, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal_9", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real_9", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank_9", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01_9", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02_9", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent_9", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points_9", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line_9", System.Data.DbType.Decimal, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal_10", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real_10", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank_10", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01_10", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02_10", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent_10", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points_10", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line_10", System.Data.DbType.Decimal, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal_11", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real_11", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank_11", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01_11", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02_11", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent_11", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points_11", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line_11", System.Data.DbType.Decimal, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Goal_12", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Real_12", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Rank_12", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv01_12", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Result_Lv02_12", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Weight_Percent_12", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Points_12", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Base_Line_12", System.Data.DbType.Decimal, false));

            this.ExcludedFieldList = "Pr_Key|Plan_No|Kpi_Code|Kpi_Describe|Unit_Id|Fg_Kpi_Type|Day_Start|Day_End|Result_Goal|Result_Real|Result_Rank|Result_Lv01|Result_Lv02|Comments|Weight_Percent|Points|Type_Cal|Base_Line|Evaluation_Type_Id|Evaluation_Fg_Parent_Id|Result_Goal_1|Result_Real_1|Result_Rank_1|Result_Lv01_1|Result_Lv02_1|Weight_Percent_1|Points_1|Base_Line_1|Result_Goal_2|Result_Real_2|Result_Rank_2|Result_Lv01_2|Result_Lv02_2|Weight_Percent_2|Points_2|Base_Line_2|Result_Goal_3|Result_Real_3|Result_Rank_3|Result_Lv01_3|Result_Lv02_3|Weight_Percent_3|Points_3|Base_Line_3|Result_Goal_4|Result_Real_4|Result_Rank_4|Result_Lv01_4|Result_Lv02_4|Weight_Percent_4|Points_4|Base_Line_4|Result_Goal_5|Result_Real_5|Result_Rank_5|Result_Lv01_5|Result_Lv02_5|Weight_Percent_5|Points_5|Base_Line_5|Result_Goal_6|Result_Real_6|Result_Rank_6|Result_Lv01_6|Result_Lv02_6|Weight_Percent_6|Points_6|Base_Line_6|Result_Goal_7|Result_Real_7|Result_Rank_7|Result_Lv01_7|Result_Lv02_7|Weight_Percent_7|Points_7|Base_Line_7|Result_Goal_8|Result_Real_8|Result_Rank_8|Result_Lv01_8|Result_Lv02_8|Weight_Percent_8|Points_8|Base_Line_8|Result_Goal_9|Result_Real_9|Result_Rank_9|Result_Lv01_9|Result_Lv02_9|Weight_Percent_9|Points_9|Base_Line_9|Result_Goal_10|Result_Real_10|Result_Rank_10|Result_Lv01_10|Result_Lv02_10|Weight_Percent_10|Points_10|Base_Line_10|Result_Goal_11|Result_Real_11|Result_Rank_11|Result_Lv01_11|Result_Lv02_11|Weight_Percent_11|Points_11|Base_Line_11|Result_Goal_12|Result_Real_12|Result_Rank_12|Result_Lv01_12|Result_Lv02_12|Weight_Percent_12|Points_12|Base_Line_12";
            // Gathers the names generated by the loop so they can be appended to ExcludedFieldList
            // in one join once the loop ends.
            List<string> lstField = new List<string>();
            // i takes the values 1, 5, 9, …, 49 and stops when it reaches 53, so there are
            // thirteen passes of nine fields each, 117 entries in all. The suffixes are these
            // values, not 1 to 12. For example, Kpi_Code_Month_5 exists here, but Kpi_Code_Month_2
            // is not registered, although CreateDataTableTmp adds a column with that name.
            for (int i = 1; i <= 52; i = i + 4)
            {
                // Each generated name goes both into FieldCollection and into lstField, so the two
                // sets cannot drift apart inside the loop.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, string.Format("Kpi_Code_Month_{0}", i), System.Data.DbType.String, false));
                lstField.Add(string.Format("Kpi_Code_Month_{0}", i));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, string.Format("Describe_Month_{0}", i), System.Data.DbType.String, false));
                lstField.Add(string.Format("Describe_Month_{0}", i));
                // Method_Date_Month_i is registered as a String field, unlike the Date type used
                // for Day_Start and Day_End.
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, string.Format("Method_Date_Month_{0}", i), System.Data.DbType.String, false));
                lstField.Add(string.Format("Method_Date_Month_{0}", i));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, string.Format("Comments_Month_{0}", i), System.Data.DbType.String, false));
                lstField.Add(string.Format("Comments_Month_{0}", i));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, string.Format("Result_Goal_Month_{0}", i), System.Data.DbType.Decimal, false));
                lstField.Add(string.Format("Result_Goal_Month_{0}", i));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, string.Format("Result_Real_Month_{0}", i), System.Data.DbType.Decimal, false));
                lstField.Add(string.Format("Result_Real_Month_{0}", i));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, string.Format("Result_Rank_Month_{0}", i), System.Data.DbType.Decimal, false));
                lstField.Add(string.Format("Result_Rank_Month_{0}", i));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, string.Format("Result_Lv01_Month_{0}", i), System.Data.DbType.Decimal, false));
                lstField.Add(string.Format("Result_Lv01_Month_{0}", i));
                this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, string.Format("Result_Lv02_Month_{0}", i), System.Data.DbType.Decimal, false));
                lstField.Add(string.Format("Result_Lv02_Month_{0}", i));
            }

            // The leading "|" joins the new names onto the existing list. For example, the text
            // continues "…|Base_Line_12|Kpi_Code_Month_1|Describe_Month_1|…". After this line,
            // every field in FieldCollection appears in ExcludedFieldList.
            this.ExcludedFieldList += "|" + string.Join("|", lstField.ToArray());



        }

        /// <summary>
        /// Load a lookup tables
        /// </summary>
        public override void LoadOtherDm()
        {
            // With NoDanhmuc true, no lookup tables are added and the method does nothing.
            if (!this.NoDanhmuc)
            {
                // Each lookup is added only when the DataSet has no table of that name.
                // LoadEmptyData and LoadDataByIDList both call this method, so repeated loads
                // reuse the existing tables instead of adding a second table with the same name,
                // which DataSet.Tables.Add rejects.
                if (this.DataSet.Tables.IndexOf("dmnsd") < 0)
                {
                    DataTable dt_dmnsd = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,
                        "dmnsd", "Name", "Id");
                }

                if (this.DataSet.Tables.IndexOf("Dm_Evaluation_Period") < 0)
                {
                    // Name is a DATETIME built from the year, month and day parts. DATEFROMPARTS
                    // returns NULL when any part is NULL, so a row with a null Month_Fg or Day_Fg
                    // gets a null Name, and an impossible combination such as month 13 makes the
                    // query fail. Id is Year_Fg alone, so two periods in the same year share an
                    // Id. Rows with a null year are excluded.
                    string sql = "select *,CAST(DATEFROMPARTS(Year_Fg,Month_Fg, Day_Fg) as DATETIME) as Name, Year_Fg as Id from dbo.Dm_Evaluation_Period where Year_Fg is not null";                                  
                    // Unlike the other lookups, this table comes from a raw SQL command. It is
                    // stored in DataSet under the name Dm_Evaluation_Period, which is the name the
                    // guard above checks.
                    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet,
                        "Dm_Evaluation_Period");
                }

                #region "Dm_Kpi_Code"
                if (this.DataSet.Tables.IndexOf("Dm_Evaluation_Code") < 0)
                {
                    DataTable dtDm_Evaluation_Code = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet
        , "Dm_Evaluation_Code", "Name", "Id");
                }
                #endregion

                #region "Dm_Status"
                if (this.DataSet.Tables.IndexOf("Dm_Status") < 0)
                {
                    // The status table is built by GetDm_KPI.GetDm_Status and added as returned.
                    // The guard checks for the name Dm_Status.
                    this.DataSet.Tables.Add(GetDm_KPI.GetDm_Status(this.GARRERIAMain));
                }
                #endregion

                if (this.DataSet.Tables.IndexOf("Dm_Evaluation_Method") < 0)
                {
                    DataTable dt_Dm_Evaluation_Method = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Evaluation_Method", "Name", "Id");
                }

                // The guard checks for the name Dm_Evaluation_Type. The table actually added is
                // whatever Evaluation_Type_Id.Dm_Evaluation_Period returns.
                if (this.DataSet.Tables.IndexOf("Dm_Evaluation_Type") < 0)
                {
                    this.DataSet.Tables.Add(Evaluation_Type_Id.Dm_Evaluation_Period(this.GARRERIAMain));

                }
            }

        }

        /// <summary>
        /// Load dữ liệu rỗng cho list
        /// </summary>
        public override void LoadEmptyData()
        {
            // The fifteen pieces add fourteen computed columns after the table's own columns:
            // Cls_Highlight, twelve Result_Rank_Month_n_Mess columns and _Evaluation_Gr_Type. Each
            // takes its value from a parameter, so every row carries the same value in each of
            // them. Through Clone, these columns also appear in DataTableTmp.
            string[] arrSql = new string[15];
            arrSql[0] = "SELECT *";
            arrSql[1] = ", @V_Highlight AS Cls_Highlight";
            arrSql[2] = " ,@msg_Result_Rank_Month_1 AS Result_Rank_Month_1_Mess";
            arrSql[3] = " ,@msg_Result_Rank_Month_2 AS Result_Rank_Month_2_Mess";
            arrSql[4] = " ,@msg_Result_Rank_Month_3 AS Result_Rank_Month_3_Mess";
            arrSql[5] = " ,@msg_Result_Rank_Month_4 AS Result_Rank_Month_4_Mess";
            arrSql[6] = " ,@msg_Result_Rank_Month_5 AS Result_Rank_Month_5_Mess";
            arrSql[7] = " ,@msg_Result_Rank_Month_6 AS Result_Rank_Month_6_Mess";
            arrSql[8] = " ,@msg_Result_Rank_Month_7 AS Result_Rank_Month_7_Mess";
            arrSql[9] = " ,@msg_Result_Rank_Month_8 AS Result_Rank_Month_8_Mess";
            arrSql[10] = " ,@msg_Result_Rank_Month_9 AS Result_Rank_Month_9_Mess";
            arrSql[11] = " ,@msg_Result_Rank_Month_10 AS Result_Rank_Month_10_Mess";
            arrSql[12] = " ,@msg_Result_Rank_Month_11 AS Result_Rank_Month_11_Mess";
            arrSql[13] = " ,@msg_Result_Rank_Month_12 AS Result_Rank_Month_12_Mess";
            // This query has no WHERE clause; the FROM clause sits at the end of the last piece.
            arrSql[14] = " ,@AAA AS _Evaluation_Gr_Type FROM dbo.Evaluation_Plan_Org_Detail_Tmp";

            String sql = String.Concat(arrSql);

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Cls_Highlight receives this fixed style string in every row.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "V_Highlight", System.Data.DbType.String, " background-color: Red");
            // Binds @msg_Result_Rank_Month_1 to @msg_Result_Rank_Month_12, all to empty strings.
            // The names built here must match the placeholders in arrSql[2] to arrSql[13] exactly,
            // or the command fails for an undeclared variable.
            for (int month = 1; month <= 12; month++)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "msg_Result_Rank_Month_" + month.ToString(), System.Data.DbType.String, string.Empty);
            }
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "AAA", System.Data.DbType.String, string.Empty);
            // LoadDataSet fills the DataSet table named TableName, and DataTable is then pointed
            // at it. CreateDataTableTmp needs that reference because it clones DataTable.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // resultDetail is not called here, so DataTableTmp keeps the new schema but receives
            // no rows from this load.
            CreateDataTableTmp();
            LoadOtherDm();
        }

        /// <summary>
        /// Load dữ liệu cho list
        /// </summary>
        public override void LoadData()
        {
            // Same fourteen computed columns as in LoadEmptyData. The WHERE clause is appended
            // below, depending on which filter fields are set.
            string[] arrSql = new string[15];
            arrSql[0] = "SELECT *";
            arrSql[1] = ", @V_Highlight AS Cls_Highlight";
            arrSql[2] = " ,@msg_Result_Rank_Month_1 AS Result_Rank_Month_1_Mess";
            arrSql[3] = " ,@msg_Result_Rank_Month_2 AS Result_Rank_Month_2_Mess";
            arrSql[4] = " ,@msg_Result_Rank_Month_3 AS Result_Rank_Month_3_Mess";
            arrSql[5] = " ,@msg_Result_Rank_Month_4 AS Result_Rank_Month_4_Mess";
            arrSql[6] = " ,@msg_Result_Rank_Month_5 AS Result_Rank_Month_5_Mess";
            arrSql[7] = " ,@msg_Result_Rank_Month_6 AS Result_Rank_Month_6_Mess";
            arrSql[8] = " ,@msg_Result_Rank_Month_7 AS Result_Rank_Month_7_Mess";
            arrSql[9] = " ,@msg_Result_Rank_Month_8 AS Result_Rank_Month_8_Mess";
            arrSql[10] = " ,@msg_Result_Rank_Month_9 AS Result_Rank_Month_9_Mess";
            arrSql[11] = " ,@msg_Result_Rank_Month_10 AS Result_Rank_Month_10_Mess";
            arrSql[12] = " ,@msg_Result_Rank_Month_11 AS Result_Rank_Month_11_Mess";
            arrSql[13] = " ,@msg_Result_Rank_Month_12 AS Result_Rank_Month_12_Mess";
            arrSql[14] = " ,@AAA AS _Evaluation_Gr_Type FROM dbo.Evaluation_Plan_Org_Detail_Tmp";

            String sql = string.Join("",arrSql);

            // The clause is built case by case. With Pr_Key_Pos_Kpi and Evaluation_Fg_Parent_Id
            // both empty and Plan_No "P", the text ends "WHERE 1=1 and Plan_No=@Plan_No". With
            // only the parent id "G" set, it ends "WHERE
            // Evaluation_Fg_Parent_Id=@Evaluation_Fg_Parent_Id and Plan_No=@Plan_No".
            if (Pr_Key_Pos_Kpi == string.Empty)
            {
                if (Evaluation_Fg_Parent_Id == String.Empty)
                {
                    // "1=1" gives the Plan_No clause below an "and" to attach to when there is no
                    // real first condition.
                    sql += " WHERE 1=1";
                }
                else
                {
                    sql += " WHERE Evaluation_Fg_Parent_Id=@Evaluation_Fg_Parent_Id";
                }
            }
            else
            {
                sql += " WHERE Pr_Key=@Pr_Key";
            }
            if (Plan_No == string.Empty)
            {
                // A false condition joined with "and" makes the whole WHERE false, so no rows come
                // back whatever the other filters say.
                sql += " and 1=0";
            }
            else
            {
                sql += " and Plan_No=@Plan_No";
            }
            // Example: Pr_Key_Pos_Kpi "K", parent "G" and Plan_No "P" give "WHERE Pr_Key=@Pr_Key
            // and Plan_No=@Plan_No and Evaluation_Fg_Parent_Id=@Evaluation_Fg_Parent_Id", so all
            // three must match.
            if (Pr_Key_Pos_Kpi != string.Empty)
            {
                if (Evaluation_Fg_Parent_Id != String.Empty)
                {
                    sql += " and Evaluation_Fg_Parent_Id=@Evaluation_Fg_Parent_Id";
                }
            }
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Every parameter is bound on every call, including @Pr_Key and
            // @Evaluation_Fg_Parent_Id when the built SQL does not reference them. The SQL text
            // alone decides which filters apply.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "V_Highlight", System.Data.DbType.String, " background-color: Red");
            for (int month = 1; month <= 12; month++)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "msg_Result_Rank_Month_" + month.ToString(), System.Data.DbType.String, string.Empty);
            }
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "AAA", System.Data.DbType.String, string.Empty);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Plan_No", System.Data.DbType.String, Plan_No);
            // Pr_Key is compared as a String parameter, so the database converts as needed when
            // the column has another type.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Key", System.Data.DbType.String, Pr_Key_Pos_Kpi);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Evaluation_Fg_Parent_Id", System.Data.DbType.String, Evaluation_Fg_Parent_Id);
            // The order matters. The table is filled first, then DataTable is pointed at it, then
            // CreateDataTableTmp clones that schema, and only then can resultDetail write rows
            // into the clone. This loader does not call LoadOtherDm.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            CreateDataTableTmp();
            resultDetail();
        }

        /// <summary>
        /// Load dữ liệu theo lisIdKey
        /// </summary>
        /// <param name="lisIdKey">Chuỗi giá trị khóa</param>
        public override void LoadDataByIDList(string lisIdKey)
        {
            string[] arrSql = new string[15];
            arrSql[0] = "SELECT *";
            arrSql[1] = ", @V_Highlight AS Cls_Highlight";
            arrSql[2] = " ,@msg_Result_Rank_Month_1 AS Result_Rank_Month_1_Mess";
            arrSql[3] = " ,@msg_Result_Rank_Month_2 AS Result_Rank_Month_2_Mess";
            arrSql[4] = " ,@msg_Result_Rank_Month_3 AS Result_Rank_Month_3_Mess";
            arrSql[5] = " ,@msg_Result_Rank_Month_4 AS Result_Rank_Month_4_Mess";
            arrSql[6] = " ,@msg_Result_Rank_Month_5 AS Result_Rank_Month_5_Mess";
            arrSql[7] = " ,@msg_Result_Rank_Month_6 AS Result_Rank_Month_6_Mess";
            arrSql[8] = " ,@msg_Result_Rank_Month_7 AS Result_Rank_Month_7_Mess";
            arrSql[9] = " ,@msg_Result_Rank_Month_8 AS Result_Rank_Month_8_Mess";
            arrSql[10] = " ,@msg_Result_Rank_Month_9 AS Result_Rank_Month_9_Mess";
            arrSql[11] = " ,@msg_Result_Rank_Month_10 AS Result_Rank_Month_10_Mess";
            arrSql[12] = " ,@msg_Result_Rank_Month_11 AS Result_Rank_Month_11_Mess";
            arrSql[13] = " ,@msg_Result_Rank_Month_12 AS Result_Rank_Month_12_Mess";
            arrSql[14] = " ,@AAA AS _Evaluation_Gr_Type FROM dbo.Evaluation_Plan_Org_Detail_Tmp";

            String sql = string.Join("",arrSql);

            // The key and the list are both wrapped in commas before searching. For example,
            // lisIdKey "10,25" becomes ",10,25,"; the row with Pr_Key 10 searches for ",10," and
            // matches, while Pr_Key 1 searches for ",1," and does not. An empty lisIdKey becomes
            // ",," and matches no non-empty key.
            sql += " WHERE CHARINDEX(',' + CAST(Pr_Key AS NVARCHAR(50)) + ',', ',' + @Where01 + ',') > 0";

            // Clearing first keeps rows from an earlier load from remaining next to the new ones.
            // The null check covers the first call, before any table exists.
            if (this.DataTable != null)
                this.DataTable.Clear();
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "V_Highlight", System.Data.DbType.String, " background-color: Red");
            for (int month = 1; month <= 12; month++)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "msg_Result_Rank_Month_" + month.ToString(), System.Data.DbType.String, string.Empty);
            }
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "AAA", System.Data.DbType.String, string.Empty);
            // Where01 holds the comma-separated key values in lisIdKey; only rows whose Pr_Key is
            // in that list are returned here.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Where01", System.Data.DbType.String, lisIdKey);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Here the lookups are loaded before the regrouped table is rebuilt, the reverse of
            // the order in LoadEmptyData. Neither step reads the other's tables.
            LoadOtherDm();
            CreateDataTableTmp();
            resultDetail();
        }

        /// <summary>
        /// Check business rule
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Adds no checks of its own beyond the base rules.
            base.CheckBusinessRules();
        }

        /// <summary>
        /// add dòng mới cho bảng tạm
        /// </summary>
        /// <returns></returns>
        public DataRow AddNewTmp()
        {

            // The returned row is already attached to DataTableTmp and filled with type defaults.
            // Callers only overwrite values; they do not add the row themselves.
            return NewRowTmp();
        }

        /// <summary>
        /// hàm tạo bảng tạm
        /// </summary>
        public void CreateDataTableTmp()
        {
            // Every instance uses this fixed name, so each DataSet holds at most one regrouped
            // table.
            this.TableNameTmp = "Evaluation_Plan_Org_Detail_Tmp_100";
            // When a table of that name exists, the one held in DataTableTmp is removed by
            // reference before the field is replaced. Without this removal, the Tables.Add at the
            // end would fail on the duplicate name.
            if (DataSet.Tables.IndexOf(this.TableNameTmp) >= 0)
            {
                this.DataSet.Tables.Remove(this.DataTableTmp);
            }
            // Clone copies columns and constraints but no rows, so the new table starts empty. It
            // includes the computed columns from the SELECT, and DataTable must already be loaded.
            DataTableTmp = this.DataTable.Clone();
            DataTableTmp.TableName = this.TableNameTmp;
            // Adds seven columns for each of months 1 to 12, 84 in all, such as
            // Result_Goal_Month_3 or Comments_Month_3. Numeric columns default to 0 and text
            // columns to an empty string. Columns.Add throws DuplicateNameException if the cloned
            // schema already contains a column with one of these names.
            for (int i = 1; i <= 12; i++)
            {
                // System.Type.GetType("System.Decimal") resolves to the same type as
                // typeof(decimal), and likewise for System.String below.
                DataColumn dcResult_Goal_Month_i = DataTableTmp.Columns.Add("Result_Goal_Month_" + i.ToString(), System.Type.GetType("System.Decimal"));
                DataTableTmp.Columns["Result_Goal_Month_" + i.ToString()].DefaultValue = 0;
                DataColumn dcResult_Rank_Month_i = DataTableTmp.Columns.Add("Result_Rank_Month_" + i.ToString(), System.Type.GetType("System.Decimal"));
                DataTableTmp.Columns["Result_Rank_Month_" + i.ToString()].DefaultValue = 0;
                DataColumn dcKpi_Code_Month_i = DataTableTmp.Columns.Add("Kpi_Code_Month_" + i.ToString(), System.Type.GetType("System.String"));
                DataTableTmp.Columns["Kpi_Code_Month_" + i.ToString()].DefaultValue = string.Empty;
                DataColumn dcResult_Real_Month_i = DataTableTmp.Columns.Add("Result_Real_Month_" + i.ToString(), System.Type.GetType("System.Decimal"));
                DataTableTmp.Columns["Result_Real_Month_" + i.ToString()].DefaultValue = 0;
                DataColumn dcDescribe_Month_i = DataTableTmp.Columns.Add("Describe_Month_" + i.ToString(), System.Type.GetType("System.String"));
                DataTableTmp.Columns["Describe_Month_" + i.ToString()].DefaultValue = string.Empty;
                DataColumn dcWeight_Percent_Month_i = DataTableTmp.Columns.Add("Weight_Percent_Month_" + i.ToString(), System.Type.GetType("System.Decimal"));
                DataTableTmp.Columns["Weight_Percent_Month_" + i.ToString()].DefaultValue = 0;
                DataColumn dcComments_Month_i = DataTableTmp.Columns.Add("Comments_Month_" + i.ToString(), System.Type.GetType("System.String"));
                DataTableTmp.Columns["Comments_Month_" + i.ToString()].DefaultValue = string.Empty;
            }
            try
            {
                // The four-column key is what resultDetail searches with Rows.Find. A key column
                // missing from the loaded table (so null here) makes this assignment throw, and
                // the exception is replaced by a GARRERIAException with the message shown.
                this.DataTableTmp.PrimaryKey = new DataColumn[] {
                    this.DataTableTmp.Columns["Kpi_Code"],
                    this.DataTableTmp.Columns["Unit_Id"],
                    this.DataTableTmp.Columns["Day_Start"],
                    this.DataTableTmp.Columns["Plan_No"] };
            }
            catch (Exception)
            {
                throw new GARRERIAException("Kiểm tra lại mã lỗi!");
            }
            // Added only after the key is set, so the table placed in the DataSet always carries
            // the four-column key that resultDetail relies on.
            this.DataSet.Tables.Add(this.DataTableTmp);
        }

        /// <summary>
        /// Folds each loaded row into DataTableTmp under its key of Kpi_Code, Unit_Id, Day_Start
        /// and Plan_No. The first row for a key creates a temp row, copies shared columns and seeds
        /// three totals; later rows with the same key add to those totals. Because Day_Start is
        /// part of the key, rows merge only when their Day_Start values are identical, so rows with
        /// different start dates stay in separate temp rows.
        /// </summary>
        private void resultDetail()
        {
            foreach (DataRow rowiI in this.DataTable.Rows)
            {
                // Convert.ToDateTime throws on DBNull, so every loaded row needs a Day_Start. A
                // Day_Start in March gives imonth 3, which selects the Kpi_Code_Month_3 to
                // Comments_Month_3 columns.
                DateTime dtDay_Start = Convert.ToDateTime(rowiI["Day_Start"]);
                int imonth = dtDay_Start.Month;
                var arrKey = new object[] {
                    rowiI["Kpi_Code"],
                    rowiI["Unit_Id"],
                    rowiI["Day_Start"],
                    rowiI["Plan_No"]};
                // Rows.Find relies on the primary key set in CreateDataTableTmp, and the values
                // must follow that key's column order. It returns null when no temp row has this
                // combination yet.
                DataRow dataRowFind = this.DataTableTmp.Rows.Find(arrKey);

               
                if (dataRowFind == null)
                {
                    // NewRowTmp has already added the row to DataTableTmp with defaults, and the
                    // copy below then overwrites those defaults.
                    dataRowFind = NewRowTmp();
                    foreach (DataColumn dcTemp in DataTable.Columns)
                    {
                        // Copies only columns present in both tables and skips IdField, so the
                        // temp row keeps the identifier NewRowTmp gave it instead of the source
                        // row's.
                        if (DataTableTmp.Columns.IndexOf(dcTemp.ColumnName) >= 0)
                            if (dcTemp.ColumnName != IdField)
                            {
                                dataRowFind[dcTemp.ColumnName] = rowiI[dcTemp.ColumnName];
                            }
                    }
                    // Fills the six month-slot columns for the row's month. Result_Rank,
                    // Result_Lv01 and Result_Lv02 get no month slot here, even though
                    // Result_Rank_Month_i exists in the temp table.
                    dataRowFind["Kpi_Code_Month_" + imonth.ToString()] = rowiI["Kpi_Code"];
                    dataRowFind["Describe_Month_" + imonth.ToString()] = rowiI["Kpi_Describe"];
                    dataRowFind["Result_Goal_Month_" + imonth.ToString()] = rowiI["Result_Goal"];
                    dataRowFind["Result_Real_Month_" + imonth.ToString()] = rowiI["Result_Real"];
                    dataRowFind["Weight_Percent_Month_" + imonth.ToString()] = rowiI["Weight_Percent"];
                    dataRowFind["Comments_Month_" + imonth.ToString()] = rowiI["Comments"];
                    // These three totals were already copied by the loop above; setting them again
                    // makes the starting value of each sum explicit.
                    dataRowFind["Result_Goal"] = rowiI["Result_Goal"];
                    dataRowFind["Result_Real"] = rowiI["Result_Real"];
                    dataRowFind["Weight_Percent"] = rowiI["Weight_Percent"];
                }
                else
                {
                    // A later row with the same key also has the same Day_Start, and so the same
                    // month, so its values replace the month slot written by the earlier row.
                    dataRowFind["Kpi_Code_Month_" + imonth.ToString()] = rowiI["Kpi_Code"];
                    dataRowFind["Describe_Month_" + imonth.ToString()] = rowiI["Kpi_Describe"];
                    dataRowFind["Result_Goal_Month_" + imonth.ToString()] = rowiI["Result_Goal"];
                    dataRowFind["Result_Real_Month_" + imonth.ToString()] = rowiI["Result_Real"];
                    dataRowFind["Weight_Percent_Month_" + imonth.ToString()] = rowiI["Weight_Percent"];
                    dataRowFind["Comments_Month_" + imonth.ToString()] = rowiI["Comments"];
                    // Running sums. Result_Goal values of 40 and then 60 for the same key leave
                    // 100 in the temp row. Convert.ToDecimal throws on DBNull, so a null in any of
                    // these three columns fails here, although the first-row branch copied nulls
                    // without conversion.
                    dataRowFind["Result_Goal"] = Convert.ToDecimal(rowiI["Result_Goal"]) + Convert.ToDecimal(dataRowFind["Result_Goal"]);
                    dataRowFind["Result_Real"] = Convert.ToDecimal(rowiI["Result_Real"]) + Convert.ToDecimal(dataRowFind["Result_Real"]);
                    dataRowFind["Weight_Percent"] = Convert.ToDecimal(rowiI["Weight_Percent"]) + Convert.ToDecimal(dataRowFind["Weight_Percent"]);
                }
            }
        }

        /// <summary>
        /// Tao 1 data row moi voi DataTableTmp
        /// </summary>
        /// <returns>data row</returns>
        public DataRow NewRowTmp()
        {
            // Each column gets a default chosen by its type. A Guid column gets a new Guid when it
            // is IdField and Guid.Empty otherwise; Boolean gets true, Decimal 0, DateTime the
            // current time and String an empty string. Columns of other types keep the column's
            // DefaultValue, or DBNull when none is set.
            DataRow oRow = DataTableTmp.NewRow();
            //Gan gia tri mac dinh
            foreach (DataColumn field in DataTableTmp.Columns)
            {
                if (oRow.Table.Columns.IndexOf(field.ColumnName) >= 0)
                    if (field.DataType == System.Type.GetType("System.Guid"))
                        oRow[field.ColumnName] = (field.ColumnName == IdField) ? Guid.NewGuid() : Guid.Empty;
                    else if (field.DataType == System.Type.GetType("System.Boolean"))
                        oRow[field.ColumnName] = true;
                    else if (field.DataType == System.Type.GetType("System.Decimal"))
                        oRow[field.ColumnName] = 0;
                    else if (field.DataType == System.Type.GetType("System.DateTime"))
                        oRow[field.ColumnName] = DateTime.Now;
                    else if (field.DataType == System.Type.GetType("System.String"))
                        oRow[field.ColumnName] = string.Empty;
            }
            // The row is attached before it is returned, so the table's key and constraints are
            // checked now against the default values, not against values the caller writes
            // afterwards.
            DataTableTmp.Rows.Add(oRow);
            return oRow;
        }

    }
}
