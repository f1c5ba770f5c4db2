/*
 * Builds chart tables of plan counts per organisation per month, per month, or per day from the
 * main database, and adds each finished table to the instance's DataSet under a name that gets a
 * "_Compare" suffix when isCompare is set. Each method runs its own queries into a scratch DataSet
 * and then fills a fresh output table row by row, so empty periods still appear with a zero count.
 * Chart_All_Month and Chart_All_Day produce a table with the same name, so a second such table
 * with the same isCompare setting cannot be added to this.DataSet while the first is still there,
 * because DataTableCollection rejects duplicate names.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class BI_Data : ObjectBase
    {

        /// <summary>
        /// Produces one row per organisation per calendar month from dayStart's month through
        /// dayEnd's month, counting HRM_PLAN_PLAN rows with nonzero Status whose Product_Start
        /// falls in that month. A copy goes out through dt_result and the original table is added
        /// to this.DataSet.
        /// </summary>
        public void Classification_Level_All_Month(DateTime dayStart, DateTime dayEnd, out DataTable dt_result)
        {
            DateTime from = dayStart;

            DataSet tempDb = new DataSet();

            DataTable tempTable = new DataTable("QuantityOrg");
            if (isCompare)
            {
                tempTable.TableName = "QuantityOrg_Compare";
            }

            DataColumn fieldOrg_No = tempTable.Columns.Add("Org_No", Type.GetType("System.String"));
            DataColumn fieldOrg_Name = tempTable.Columns.Add("Org_Name", Type.GetType("System.String"));

            DataColumn fieldMonth_No = tempTable.Columns.Add("Month_No", Type.GetType("System.String"));
            DataColumn fieldMonth_Name = tempTable.Columns.Add("Month_Name", Type.GetType("System.String"));
            DataColumn fieldQuantity = tempTable.Columns.Add("Quantity", Type.GetType("System.Int32"));
            DataColumn fieldYear = tempTable.Columns.Add("Year", Type.GetType("System.Int32"));

            tempTable.Columns[fieldOrg_No.ColumnName].DefaultValue = string.Empty;
            tempTable.Columns[fieldOrg_Name.ColumnName].DefaultValue = string.Empty;
            tempTable.Columns[fieldMonth_No.ColumnName].DefaultValue = string.Empty;
            tempTable.Columns[fieldMonth_Name.ColumnName].DefaultValue = string.Empty;
            tempTable.Columns[fieldQuantity.ColumnName].DefaultValue = 0;
            // Year is never assigned inside the loop, so every row keeps from.Year even when the
            // range crosses into a later year.
            tempTable.Columns[fieldYear.ColumnName].DefaultValue = from.Year;

            string stringQuery = @"Select Id_No As Org_No, Org_Name from COM_ORG";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stringQuery);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, tempDb, "COM_ORG");

            // Product_Start is replaced by its year, and Month_Start holds the month, so the
            // counting below matches on these two integers.
            stringQuery = @"Select Org_No, Year(Product_Start) As Product_Start , Month(Product_Start) As Month_Start From HRM_PLAN_PLAN Where Status != 0 AND Product_Start BETWEEN @DayStart AND @DayEnd ORDER BY Product_Start DESC";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stringQuery);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DayStart", DbType.DateTime, from);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DayEnd", DbType.DateTime, dayEnd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, tempDb, "PLAN");

            foreach (DataRow item in tempDb.Tables["COM_ORG"].Rows)
            {
                int i = 0;
                // The bound is the month difference, and the loop includes it. For example, Nov
                // 2023 to Feb 2024 gives 1*12 + 2 - 11 = 3, so i runs 0..3 and yields Nov, Dec,
                // Jan and Feb rows for each organisation.
                while (i <= ((dayEnd.Year - from.Year) * 12 + dayEnd.Month) - from.Month)
                {
                    DataRow row = tempTable.NewRow();
                    row["Org_No"] = item["Org_No"];
                    row["Org_Name"] = item["Org_Name"];
                    row["Month_No"] = String.Format("{0:00}", from.AddMonths(i).Month);
                    // "MMMM" gives the full month name in the current culture.
                    row["Month_Name"] = from.AddMonths(i).ToString("MMMM");
                    // This scans all PLAN rows again for each output row, so the cost grows with
                    // organisations × months × plans.
                    row["Quantity"] = tempDb.Tables["PLAN"].AsEnumerable().Where(x => x.Field<string>("Org_No") == item["Org_No"].ToString() && x.Field<int>("Product_Start") == from.AddMonths(i).Year && x.Field<int>("Month_Start") == from.AddMonths(i).Month).Count();
                    tempTable.Rows.Add(row);
                    i += 1;
                }
            }
            // The caller gets a separate copy, while tempTable itself becomes owned by
            // this.DataSet.
            dt_result = tempTable.Copy();
            this.DataSet.Tables.Add(tempTable);
        }

        /// <summary>
        /// Fills twelve rows valued 1 to 12 with the Draft count of the first matching
        /// stored-procedure row, or 0 when nothing matches.
        /// </summary>
        public void Chart_All_Month(DateTime dayStart, DateTime dayEnd, string org)
        {
            DataSet tempDb = new DataSet();

            DataTable tempTable = new DataTable("Draft_Daily");
            if (isCompare)
            {
                tempTable.TableName = "Draft_Daily_Compare";
            }

            DataColumn valueColumn = tempTable.Columns.Add("Value", Type.GetType("System.String"));
            DataColumn count = tempTable.Columns.Add("Count", Type.GetType("System.Int32"));

            tempTable.Columns["Value"].DefaultValue = string.Empty;
            tempTable.Columns["Count"].DefaultValue = 0;

            string stringQuery = @"spGetChartProduct_Month";
            // The literal "{0}" is passed unchanged when org is empty.
            string orgNo = @"{0}";
            if (org != string.Empty || org != "")
            {
                if (org.StartsWith(@"XN"))
                {
                    orgNo = org;
                }
                else
                {
                    // For example, org "PB01" becomes "XNBD01XN". Values that already start with
                    // XN are passed through as they are.
                    orgNo = String.Concat(@"XN", org.Replace(@"PB", @"BD"), @"XN");
                }
            }

            // The procedure name and its parameter placeholders are sent as a command text string,
            // with values bound through the parameters added below.
            stringQuery = String.Concat(stringQuery, @" @Org_No,@Day_S,@Day_E");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stringQuery);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Org_No", DbType.String, orgNo);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Day_S", DbType.DateTime, dayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Day_E", DbType.DateTime, dayEnd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, tempDb, "Draft");

            DataTable temp = tempDb.Tables["Draft"];
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = tempDb.Tables["Draft"].Columns["Day_Start"];
            // Setting Day_Start as primary key requires those values to be unique and non-null,
            // otherwise the assignment throws. This method never looks rows up by key.
            temp.PrimaryKey = PrimaryKeyColumns;

            for (int i = 0; i < 12; i += 1)
            {
                DataRow newRoww = tempTable.NewRow();
                if (tempDb.Tables["Draft"].Rows.Count == 0)
                {
                    // The int is stored as its string form, e.g. "1", because Value is a String
                    // column.
                    newRoww["Value"] = (i + 1);
                    newRoww["Count"] = 0;
                    tempTable.Rows.Add(newRoww);
                }
                else
                {
                    newRoww["Value"] = (i + 1);

                    // For March rows the day is compared; in every case the loop continues until
                    // a match or the end.
                    foreach (DataRow rew in tempDb.Tables["Draft"].Rows)
                    {
                        // The yyyy-MM-dd form makes the month sit at characters 5–6 and the day at
                        // 8–9.
                        string month = Convert.ToDateTime(rew["Day_Start"]).ToString(@"yyyy-MM-dd");
                        if (month.Substring(5, 2) == @"03")
                        {
                            if (Convert.ToInt32(month.Substring(8, 2)) == (i + 1))
                            {
                                // The break keeps the first match in row order, so later rows for
                                // the same slot are ignored.
                                newRoww["Count"] = rew["Draft"];
                                break;
                            }
                            else
                            {
                                newRoww["Count"] = 0;
                            }
                        }
                        else
                        {
                            // For example, Day_Start 2024-05-10 with Draft 7 fills the row whose
                            // Value is "5".
                            if (Convert.ToDateTime(rew["Day_Start"]).Month == (i + 1))
                            {
                                newRoww["Count"] = rew["Draft"];
                                break;
                            }
                            else
                            {
                                newRoww["Count"] = 0;
                            }

                        }
                    }
                    tempTable.Rows.Add(newRoww);
                }
            }
            // The table joins this.DataSet under the same name that Chart_All_Day uses.
            this.DataSet.Tables.Add(tempTable);
        }

        /// <summary>
        /// Produces one row per calendar day from dayStart to dayEnd inclusive, with that day's
        /// Draft count or 0.
        /// </summary>
        public void Chart_All_Day(DateTime dayStart, DateTime dayEnd, string org)
        {
            DataSet tempDb = new DataSet();

            DataTable tempTable = new DataTable("Draft_Daily");
            if (isCompare)
            {
                tempTable.TableName = "Draft_Daily_Compare";
            }

            DataColumn valueColumn = tempTable.Columns.Add("Value", Type.GetType("System.String"));
            DataColumn count = tempTable.Columns.Add("Count", Type.GetType("System.Int32"));

            tempTable.Columns["Value"].DefaultValue = string.Empty;
            tempTable.Columns["Count"].DefaultValue = 0;

            // This is the same procedure and argument handling as Chart_All_Month. Only the
            // grouping of the result differs.
            string stringQuery = @"spGetChartProduct_Month";
            string orgNo = @"{0}";
            if (org != string.Empty || org != "")
            {
                if (org.StartsWith(@"XN"))
                {
                    orgNo = org;
                }
                else
                {
                    orgNo = String.Concat(@"XN", org.Replace(@"PB", @"BD"), @"XN");
                }
            }

            stringQuery = String.Concat(stringQuery, @" @Org_No,@Day_S,@Day_E");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stringQuery);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Org_No", DbType.String, orgNo);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Day_S", DbType.DateTime, dayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Day_E", DbType.DateTime, dayEnd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, tempDb, "Draft");

            DataTable temp = tempDb.Tables["Draft"];
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = tempDb.Tables["Draft"].Columns["Day_Start"];
            // The key on Day_Start is what makes the Rows.Find lookup below possible.
            temp.PrimaryKey = PrimaryKeyColumns;

            // The span is counted on dates only, so Jan 30 to Feb 2 gives 3 and produces four
            // rows.
            for (int i = 0; i <= (dayEnd.Date - dayStart.Date).Days; i += 1)
            {
                DataRow newRow = tempTable.NewRow();

                // In a custom format "/" is the culture's date separator, so the text can differ
                // by culture.
                newRow["Value"] = (dayStart.AddDays(i)).ToString("dd/MM/yyyy");
                newRow["Count"] = 0;

                // The lookup value keeps dayStart's time of day, so a row matches only if its
                // Day_Start carries the same time.
                DataRow foundRow = tempDb.Tables["Draft"].Rows.Find(dayStart.AddDays(i));

                if (foundRow != null)
                {
                    newRow["Count"] = foundRow["Draft"];
                }
                tempTable.Rows.Add(newRow);
            }
            this.DataSet.Tables.Add(tempTable);

        }

    }
}
