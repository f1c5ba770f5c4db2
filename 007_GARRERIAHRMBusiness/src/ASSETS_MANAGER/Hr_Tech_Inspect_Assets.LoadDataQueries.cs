/*
 * Reads rows of the Hr_Tech_Inspect_Assets table, either into the object's shared DataSet or into
 * standalone tables, by building a parameterized SQL string and running it through
 * GARRERIAMain.DbMain. LoadData, LoadData2 and LoadData3 end the same way: they clear the current
 * DataTable, fill the DataSet under TableName, point DataTable at that table and accept changes.
 * Their filters come from object properties such as ASSETS_NO, IS_DAY, DayStart, DayEnd and
 * input_date, so these must be set before the call. GetAssetByInputMonth_V2 loads two tables and
 * passes them to GetData, which turns each asset into grid rows with numbered day columns.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Hr_Tech_Inspect_Assets : ObjectBase
    {
        /// <summary>
        /// Always filters on input_date. A non-blank ASSETS_NO narrows the query to that asset, and
        /// the DayStart–DayEnd window applies only if IS_DAY is also set. A blank ASSETS_NO instead
        /// returns every row for the input date whose ISLOCK is not 1.
        /// </summary>
        public override void LoadData()
        {
            String sqlCommand = "SELECT * from Hr_Tech_Inspect_Assets WHERE INPUTDATE=@INPUTDATE";
            if (!string.IsNullOrWhiteSpace(ASSETS_NO))
            {
                sqlCommand = sqlCommand.Add(" and BINDING_ASSET_NO=@BINDING_ASSET_NO");
                if (IS_DAY)
                {
                    sqlCommand = sqlCommand.Add(" and DATETIME_CHECK>=@DayStart and DATETIME_CHECK<=@DayEnd");
                }
            }
            else
            {
                sqlCommand = sqlCommand.Add(" AND ISLOCK<>1");
            }
            DbCommand mSearch = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Parameters are added for every possible clause, whichever branches above ran.
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@BINDING_ASSET_NO", DbType.String, ASSETS_NO);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@DayStart", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@DayEnd", DbType.DateTime, DayEnd);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@TASK_ID", DbType.String, TASK_ID);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@INPUTDATE", DbType.Int32, input_date);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@CHECK_INTERVAL_ID", DbType.String, CHECK_INTERVAL_ID);
            // The table is emptied first, so rows from an earlier call are not left in the table
            // being filled.
            if (this.DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(mSearch, this.DataSet, this.TableName);
            // DataTable is re-read from the DataSet because the fill may have created the table
            // under TableName.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Marks the loaded rows Unchanged, so a later update through this DataSet does not
            // treat them as new inserts.
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// Loads every inspection row whose DATETIME_CHECK lies in DayStart–DayEnd, inclusive at
        /// both ends, for all assets and input dates.
        /// </summary>
        public void LoadData2()
        {
            String sqlCommand = "SELECT * from Hr_Tech_Inspect_Assets Where DATETIME_CHECK>=@DayStart and DATETIME_CHECK<=@DayEnd";
            DbCommand mSearch = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@DayStart", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@DayEnd", DbType.DateTime, DayEnd);
            if (this.DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(mSearch, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.AcceptChanges();
        }

        /// <summary>
        /// The interval and date come from the arguments rather than the CHECK_INTERVAL_ID
        /// property, while the asset still comes from the ASSETS_NO property.
        /// </summary>
        public void LoadData3(DateTime date_check,string check_interval)
        {
            string sqlCommand = "SELECT * from Hr_Tech_Inspect_Assets Where BINDING_ASSET_NO=@BINDING_ASSET_NO AND CHECK_INTERVAL_ID=@CHECK_INTERVAL_ID and inputdate=CONVERT(varchar(8),@date_checkck)";
            // The ISLOCK filter is added only when the IsValid check of string.Empty against
            // ASSETS_NO passes.
            if (string.Empty.IsValid(ASSETS_NO))
            {
                sqlCommand = sqlCommand.Add(" and ISLOCK<>1");
            }
            DbCommand mSearch = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@BINDING_ASSET_NO", DbType.String, ASSETS_NO);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@CHECK_INTERVAL_ID", DbType.String, check_interval);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@date_checkck", DbType.DateTime, date_check);
            if (this.DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(mSearch, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.AcceptChanges();
        }
        /// <summary>
        /// Returns a new table and leaves the object's DataSet and DataTable untouched. The
        /// ASSETS_NO parameter hides the property of the same name.
        /// </summary>
        public System.Data.DataTable GetListDataByMonth(string ASSETS_NO, DateTime Start, DateTime End, string inputdate)
        {
            DataTable rs = new DataTable();
            string sqlCommand = "SELECT * from Hr_Tech_Inspect_Assets WHERE BINDING_ASSET_NO=@BINDING_ASSET_NO and DATETIME_CHECK>=@DayStart and DATETIME_CHECK<=@DayEnd and INPUTDATE=@INPUTDATE";
            DbCommand mSearch = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@BINDING_ASSET_NO", DbType.String, ASSETS_NO);
            // Both bounds are cut to midnight. A check at 10:00 on the End day is therefore
            // excluded, because it is later than End.Date.
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@DayStart", DbType.DateTime, Start.Date);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@DayEnd", DbType.DateTime, End.Date);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@INPUTDATE", DbType.String, inputdate);
            return GARRERIAMain.DbMain.LoadDataTable(mSearch, this.TableName);

        }

        /// <summary>
        /// Runs two queries and builds the result table through GetData with the "SrcType" type,
        /// then returns it wrapped in a new DataSet.
        /// </summary>
        public System.Data.DataSet GetAssetByInputMonth_V2()
        {
            string branchNo = this.GARRERIAMain.SystemVars.GetSystemVar("CurrentBranchNo").ToString();
            DataTable rs = new DataTable();
            DataSet dt = new DataSet();
            // Asset properties are limited to BELONG_YEAR between Start_Years and End_Years. The
            // rows are passed to GetData as its data source.
            string sqlCommand = "SELECT * from Hr_Asset_Property WHERE BELONG_YEAR>=@BELONG_YEAR and BELONG_YEAR<=@END_YEAR";
            DbCommand mSearch = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@BELONG_YEAR", DbType.DateTime, Start_Years);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@END_YEAR", DbType.DateTime, End_Years);
            DataTable Hr_Asset_Property = GARRERIAMain.DbMain.LoadDataTable(mSearch, this.TableName);
            sqlCommand = "SELECT * from Hr_Tech_Inspect_Assets where 1=1";
            // A non-blank GROUP_ID only triggers the exclusion of one fixed group. Its value is
            // not compared.
            if (!string.IsNullOrWhiteSpace(GROUP_ID))
            {
                sqlCommand = sqlCommand.Add(" and GROUP_ID <> 'HR_GROUP_ID_AIR_CONDITION'");
            }


            if (!string.IsNullOrWhiteSpace(TYPE_ID))
            {
                sqlCommand = sqlCommand.Add(" and Hr_Asset_Property.TYPE_ID_C111=@TYPE_ID_C111");
            }
            if (!string.IsNullOrWhiteSpace(ROOM_ID))
            {
                sqlCommand = sqlCommand.Add(" and  Hr_Asset_Property.ROOM_ID=@ROOM_ID");
            }
            if (!string.IsNullOrWhiteSpace(BLOCK_ID))
            {
                sqlCommand = sqlCommand.Add(" and Hr_Asset_Property.BLOCK_ID=@BLOCK_ID");
            }
            sqlCommand = sqlCommand.Add("");
            mSearch = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@GROUP_ID", DbType.String, GROUP_ID);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@TYPE_ID_C111", DbType.String, TYPE_ID);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@ROOM_ID", DbType.String, ROOM_ID);
            GARRERIAMain.DbMain.AddInParameter(mSearch, "@BLOCK_ID", DbType.String, BLOCK_ID);
            // Each row of this result becomes one or more rows in GetData's output.
            DataTable allAssetNo = GARRERIAMain.DbMain.LoadDataTable(mSearch, "allAssetNo");
            DataTable i = GetData(allAssetNo, Hr_Asset_Property, "Hr_Tech_Inspect_Assets", "SrcType");
            dt.Tables.Add(i);
            return dt;
        }


        /// <summary>
        /// Builds a table with the schema of allAssetNo plus Col_STT, a value column and a DESC
        /// column for each of seven day numbers, and COL_NOTE. It fills the table with one or seven
        /// rows per asset, depending on dtType. The ASSETS_NO and ASSETS_NAME columns named in
        /// Controlvariables.Args must exist in allAssetNo, or the row indexers throw.
        /// </summary>
        private DataTable GetData(DataTable allAssetNo, DataTable datasrc, string tablename, string dtType)
        {

            DataTable adataSrc = datasrc.Copy();
            DataTable myabc = allAssetNo.Copy();
            // Clone copies only the columns, so rs starts empty.
            DataTable rs = myabc.Clone();
            rs.TableName = tablename;
            DataColumn a = rs.Columns.Add("Col_STT");
            // i takes the values 1, 6, 11, 16, 21, 26 and 31, which gives the columns "1", "1DESC"
            // and so on up to "31" and "31DESC".
            for (int i = 1; i <= 31; i += 5)
            {
                DataColumn c = rs.Columns.Add(i.ToString());
                DataColumn e = rs.Columns.Add(string.Concat(i.ToString(), "DESC"));
            }
            DataColumn d = rs.Columns.Add("COL_NOTE");
            // j counts rows across all assets, not per asset, so numbering continues from one
            // asset into the next.
            int j = 0;
            DateTime _now = DateTime.Now;
            // LoadValueToColumn receives January 1 of the current local year.
            DateTime _start = new DateTime(_now.Year, 1, 1);

            foreach (DataRow a1 in myabc.Rows)
            {

                if (dtType.IsValid("SrcType"))
                {
                    // This loop runs seven times, so each asset gets seven rows.
                    for (int x = 1; x <= 31; x += 5)
                    {
                        DataRow zzz = rs.NewRow();
                        j++;
                        zzz["Col_STT"] = j;
                        zzz[Controlvariables.Args.ASSETS_NO] = a1[Controlvariables.Args.ASSETS_NO];
                        zzz[Controlvariables.Args.ASSETS_NAME] = a1[Controlvariables.Args.ASSETS_NAME];
                        // The CA/KT choice follows a cycle of six over the shared counter. For the
                        // first asset j runs 1–7: j=1 and j=7 are CA rows numbered 1 and 2, j=2 to
                        // 5 get Col_STT 0, and j=6 gets 1. For the second asset, j=13 is the CA
                        // row.
                        if (j % 6 == 1)
                        {
                            zzz["COL_NOTE"] = "Bảo trì công trình định kì";
                            zzz["Col_STT"] = j / 6 + 1;
                            LoadValueToColumn(zzz, 4, datasrc, _start, a1[Controlvariables.Args.ASSETS_NO].ToString(), "CA");
                        }
                        else
                        {
                            zzz["Col_STT"] = j / 6;
                            zzz["COL_NOTE"] = "Bảo trì kĩ thuật";
                            LoadValueToColumn(zzz, 4, datasrc, _start, a1[Controlvariables.Args.ASSETS_NO].ToString(), "KT");
                        }                     

                        rs.Rows.Add(zzz);
                    }
                }
                else
                {
                    // Outside the "SrcType" mode, each asset gets one row with its running number,
                    // an empty note and no CA/KT code.
                    DataRow zzz = rs.NewRow();
                    j++;
                    zzz["Col_STT"] = j;
                    zzz[Controlvariables.Args.ASSETS_NO] = a1[Controlvariables.Args.ASSETS_NO];
                    zzz[Controlvariables.Args.ASSETS_NAME] = a1[Controlvariables.Args.ASSETS_NAME];
                    zzz["COL_NOTE"] = "";
                    LoadValueToColumn(zzz, 4, datasrc, _start, a1[Controlvariables.Args.ASSETS_NO].ToString(), "");
                    rs.Rows.Add(zzz);
                }

            }


            return rs;
        }
    }





}
