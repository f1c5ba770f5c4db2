/*
 * Loads job collection rows whose deal date lies between mDay_Start and mDay_End into the
 * inherited DataSet, and describes eleven result columns as FieldInfo entries. The constructors
 * either query immediately or only prepare the field list. LoadData reads the date fields when
 * called, so the date-range constructor leaves the loading to the caller.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.TR
{
    public class Job_Colllection_New : ObjectBase
    {
        /// <summary>
        /// Both bounds default to the creation time, which is what the one-argument and non-empty
        /// constructors query with.
        /// </summary>
        public DateTime mDay_Start = System.DateTime.Now;

        public DateTime mDay_End = System.DateTime.Now;

        public Job_Colllection_New(GARRERIAMain ftsmain)
         : base(ftsmain, ObjectTables.forJobCollection_New)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Stores the range and builds fields but runs no query. Call LoadData afterwards to fetch
        /// rows for fromdate through todate.
        /// </summary>
        public Job_Colllection_New(GARRERIAMain ftsmain, DateTime fromdate, DateTime todate)
         : base(ftsmain, ObjectTables.forJobCollection_New)
        {
            mDay_Start = fromdate;
            mDay_End = todate;
            LoadFields();
        }
        /// <summary>
        /// With isempty true, the DataSet is left unfilled by this class. Otherwise the load uses
        /// the default bounds.
        /// </summary>
        public Job_Colllection_New(GARRERIAMain ftsmain, bool isempty)
         : base(ftsmain, ObjectTables.forJobCollection_New)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Job_Colllection_New(GARRERIAMain ftsmain, bool isempty, string servicelineid)
         : base(ftsmain, ObjectTables.forJobCollection_New)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }
        #region Overrides
        /// <summary>
        /// Rebuilds the list from scratch on each call, giving eleven entries. ID alone is passed
        /// false as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forRanked, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forSalesPersonal, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forNetRevenue, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forBilledRevenue, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forCollection, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forClosingBalance, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forCollectionTarget, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forDueBalanceHeadCount, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forDueBalance, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forCollectionPercentage, DbType.Int32, true));
        }

        public override void LoadData()
        {
            string sql = string.Empty;

            // The >= and <= conditions correspond, in order, to the start and end parameters added
            // next.
            sql = Do_Create_SQL(TableNames.forJobCollection_New, FieldsName.forDealDate, ">=", FieldsName.forDealDate, "<=");

            DbCommand c = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Both parameters carry the same name, so adding mDay_Start before mDay_End is what
            // keeps the bounds in the right positions.
            GARRERIAMain.DbMain.AddInParameter(c, FieldsName.forDealDate, DbType.Date, mDay_Start);

            GARRERIAMain.DbMain.AddInParameter(c, FieldsName.forDealDate, DbType.Date, mDay_End);

            // Fills DataSet under TableName, then reads the table back by the ObjectTables name
            // given to the base constructor.
            GARRERIAMain.DbMain.LoadDataSet(c, DataSet, TableName);

            DataTable = DataSet.Tables[ObjectTables.forJobCollection_New];
        }
        #endregion Overrides
    }
}
