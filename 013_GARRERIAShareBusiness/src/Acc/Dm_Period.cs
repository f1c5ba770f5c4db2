/*
 * Wraps the DM_PERIOD table of named periods, each with a TYPE unit and an integer VALUE count,
 * and turns a period into an end date. The constructors either load rows, skip them, or use a
 * given DataSet, and then build the fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.Acc
{
    public class Dm_Period : ObjectBase
    {
        public Dm_Period(GARRERIAMain ftsmain)
            : base(ftsmain, ObjectName.DM_PERIOD)
        {
            LoadData();
            LoadFields();
        }

        public Dm_Period(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, ObjectName.DM_PERIOD)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Period(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, ObjectName.DM_PERIOD)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.PERIOD_ID, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.PERIOD_DESC, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.ORDER_FIELD, DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.TYPE, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.VALUE, DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.NOTES, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldName.ACTIVE, DbType.Boolean));
        }

        /// <summary>
        /// Returns the start date unchanged for an empty period ID. Otherwise it finds the period
        /// row, adds VALUE units of its TYPE and steps back one day so the end is inclusive.
        /// Example: MONTH with VALUE 1, starting on the first of a month, gives the last day of
        /// that month.
        /// </summary>
        public static DateTime getEndDate(DataTable DM_PERIOD, string Period_Id, DateTime Date)
        {
            if (Period_Id.Length == 0)
                return Date;

            DataTable table = DM_PERIOD;
            // Sets the primary key on the caller's own table, which Rows.Find needs; the key stays
            // set after the method returns.
            table.PrimaryKey = new DataColumn[] { table.Columns[FieldName.PERIOD_ID] };
            DataRow row = table.Rows.Find(Period_Id);
            int periodLength = Int32.Parse(row[FieldName.VALUE].ToString());
            DateTime endDate;
            if (row[FieldName.TYPE].ToString().Equals(PeriodType.DAY))
            {
                endDate = Date.AddDays(periodLength);
            }
            else if (row[FieldName.TYPE].ToString().Equals(PeriodType.MONTH))
            {
                endDate = Date.AddMonths(periodLength);
            }
            else if (row[FieldName.TYPE].ToString().Equals(PeriodType.YEAR))
            {
                endDate = Date.AddYears(periodLength);
            }
            else if (row[FieldName.TYPE].ToString().Equals(PeriodType.WEEK))
            {
                endDate = Date.AddDays(periodLength * 7);
            }
            else
            {
                // Any TYPE other than day, month, year or week is counted in quarters, so VALUE 2
                // adds six months.
                endDate = Date.AddMonths(periodLength * 3);
            }
            return endDate.AddDays(-1);
        }

        public override void SetRole()
        {
        }
    }
}
