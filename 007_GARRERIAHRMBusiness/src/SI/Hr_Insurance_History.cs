/*
 * Loads one employee's earlier insurance periods into the shared DataSet and fills in each
 * period's end date and its length in months, whole years and leftover months. Two parameterized
 * queries, both filtered by pEmployee_ID, fill the DataSet, and the working DataTable is then
 * taken from it. The last row in a non-empty period runs up to pApp_Date, and any other row ends
 * one month before the next row's start date. AcceptChanges then clears the computed values'
 * pending-change state, so App_Date must be set before LoadData runs.
 */
using System;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.SI
{
    /// <summary>
    /// Thong~ tin bao hiem tGian tru'ocws
    /// </summary>
    public class Hr_Insurance_History : ObjectBase
    {
        /// <summary>
        /// Filters both queries; while it is empty, LoadData does nothing.
        /// </summary>
        public string pEmployee_ID = string.Empty;
        /// <summary>
        /// Defaults to today and becomes the end date of the final period, so a later change only
        /// takes effect after LoadData is called again.
        /// </summary>
        private DateTime pApp_Date = DateTime.Today;
        
        /// <summary>
        /// Calls LoadData with an empty employee ID, so no rows are loaded here.
        /// </summary>
        public Hr_Insurance_History(GARRERIAMain ftsmain)
            : base(ftsmain,W.Y(""))
        {
            LoadData();
            LoadFields();
        }

        public Hr_Insurance_History(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, W.Y(""))
        {
            if (!isempty)
            {
                LoadData(); 
            }
            LoadFields();
        }

        public Hr_Insurance_History(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, W.Y(""))
        {
            LoadFields();
        }

        /// <summary>
        /// Stores the ID first, because LoadData does nothing while pEmployee_ID is empty.
        /// </summary>
        public Hr_Insurance_History(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, W.Y(""))
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }

        public string Employee_ID
        {
            get { return pEmployee_ID; }
            set { pEmployee_ID = value; }
        }

        public DateTime App_Date
        {
            get { return pApp_Date; }
            set { pApp_Date = value; }
        }

        public override void LoadFields()
        {
            // Rebuilds the list from scratch with thirteen fields in order: one string, three
            // dates, one double, four strings and four integers.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, W.Y(""), DbType.Int32, true));
            ExcludedFieldList = W.Y("");
        }

        public override void LoadData()
        {
            if (!StringUtils.Instance.Equals(pEmployee_ID, string.Empty))
            {
                // Drops rows left by an earlier load so a reload does not keep stale periods.
                if (DataTable != null && DataTable.Rows.Count > 0)
                {
                    DataTable.Clear();
                }
                string sql = SQLUtils.Instance.CreateSQLQuery(W.Y(""), GARRERIAMain.BuildParameterName(W.Y("")), W.Y(""));
                DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(sqlCommand, W.Y(""), DbType.String, pEmployee_ID);
                GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, W.Y(""));
                sql = SQLUtils.Instance.CreateSQLQuery(W.Y(""), GARRERIAMain.BuildParameterName(W.Y("")), W.Y(""));
                sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(sqlCommand, W.Y(""), DbType.String, pEmployee_ID);
                GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, W.Y(""));
                DataTable = DataSet.Tables[W.Y("")];
                int i = 0;
                while (i < DataTable.Rows.Count)
                {
                    // Rows with an empty start value are skipped and get no computed columns.
                    if (!StringUtils.Instance.Equals(DataTable.Rows[i][W.Y("")].ToString(), string.Empty))
                    {
                        DateTime cc = Convert.ToDateTime(DataTable.Rows[i][W.Y("")]);
                        // The last row is the current period and runs up to pApp_Date rather than
                        // to a following row.
                        if (i == DataTable.Rows.Count - 1)
                        {
                            DataTable.Rows[i][W.Y("")] = pApp_Date;
                            // Counts both the start and end month: from March 2019 to May 2020
                            // gives (1×12)+5−3+1 = 15 months.
                            int month = ((pApp_Date.Year - cc.Year) * 12) + pApp_Date.Month - cc.Month + 1;
                            DataTable.Rows[i][W.Y("")] = month;
                            // Integer division, so 15 months gives 1 year and the next line leaves
                            // 3 months.
                            DataTable.Rows[i][W.Y("")] = Convert.ToInt32(month / 12);
                            DataTable.Rows[i][W.Y("")] =
                                month - (Convert.ToInt32(month / 12) * 12);
                        }
                        else
                        {
                            // Each earlier period ends the month before the next row's start, so
                            // the results depend on the row order the query returns.
                            DataTable.Rows[i][W.Y("")] = Convert.ToDateTime(DataTable.Rows[i + 1][W.Y("")]).AddMonths(-1);
                            DateTime temp = Convert.ToDateTime(DataTable.Rows[i][W.Y("")]);
                            // With a next start of June 2020 the end is May 2020; from January
                            // 2020 that gives 0×12+5−1+1 = 5 months, so 0 years and 5 months.
                            int round = ((temp.Year - cc.Year) * 12) + temp.Month - cc.Month + 1;
                            DataTable.Rows[i][W.Y("")] = round;
                            DataTable.Rows[i][W.Y("")] = Convert.ToInt32(round / 12);
                            DataTable.Rows[i][W.Y("")] = round - Convert.ToInt32(round / 12) * 12;
                        }
                    }
                    i = i + 1;
                }
                // Marks the computed values as unchanged so they are not treated as pending edits.
                DataTable.AcceptChanges();
            }
        }

        public override void LoadEmptyData()
        {
            // Runs a fixed query with no parameters, independent of pEmployee_ID.
            string sql = W.Y("");
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, W.Y(""));
            DataTable = DataSet.Tables[W.Y("")];
            LoadOtherDm();
        }

        public override void UpdateData()
        {
        }

        public override DataRow AddNew()
        {
            // Returns null, so callers get no new row from this class.
            return null;
        }

        public override void SetRole()
        {
        }

        public override void LoadOtherDm()
        {
        }

        public override void RefreshDm()
        {
        }
    }
}
