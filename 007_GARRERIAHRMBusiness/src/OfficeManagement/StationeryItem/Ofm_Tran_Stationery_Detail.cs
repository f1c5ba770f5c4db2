/*
 * Loads stationery transaction detail rows for one parent key (FR_KEY), with an optional WORK_DATE
 * range that applies only when DATA_TYPE equals Ofm_Statistic.PLAN. Callers set the public fields
 * DAY_START, DAY_END, FR_KEY and DATA_TYPE first. LoadData or LoadDataByFrkey then build the SQL
 * through FormatCommandSql, bind the parameters and refill this table in the shared DataSet.
 * LoadEmptyData runs the same query with a false condition to get only the column layout, then
 * pulls in a lookup table through LoadOtherDm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
    public class Ofm_Tran_Stationery_Detail : ObjectBase
    {
        #region Constructor

        /// <summary>
        /// Unlike the other two constructors, this one builds the field list before loading rows.
        /// </summary>
        public Ofm_Tran_Stationery_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Ofm_Tran_Stationery_Detail")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// nodanhmuc goes to the base class; LoadOtherDm later reads it as NoDanhmuc to decide
        /// whether to fetch the lookup table.
        /// </summary>
        public Ofm_Tran_Stationery_Detail(GARRERIAMain ftsmain, Boolean nodanhmuc, Boolean isEmpty)
            : base(ftsmain, "Ofm_Tran_Stationery_Detail", nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Ofm_Tran_Stationery_Detail(GARRERIAMain ftsmain, Boolean isEmpty)
            : base(ftsmain, "Ofm_Tran_Stationery_Detail")
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        #endregion

        #region override function

        public override void LoadFields()
        {
            this.FieldCollection = new List<global::GARRERIA.Base.Systems.FieldInfo>();

            // The first three keys use the overload with an explicit type and the true flag; the
            // rest rely on the shorter overload.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IT_CODE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CQUANTITY"));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INPUT_QUANTITY"));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OUTPUT_QUANTITY"));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_BY"));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_TIME", DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COM_NAME"));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TMODULE"));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_NAME"));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPP_ITEM_NAME"));

            // The last four collected fields are also named in this comma-separated list, which
            // the base class holds as ExcludedFieldList.
            this.ExcludedFieldList = "COM_NAME,TMODULE,ITEM_NAME,UPP_ITEM_NAME";
        }

        /// <summary>
        /// tạo câu lệnh sql để load dữ liệu.
        /// </summary>
        /// <returns></returns>
        private string FormatCommandSql(String strWhichAll = "")
        {
            // Both fragments stay empty unless both dates are set, which leaves the inner query as
            // a plain "WHERE 1 = 1 AND 1 = 1".
            string sqlCommandStart = string.Empty;
            string sqlCommandEnd = string.Empty;
            //trường hợp lọc start/end
            if (DAY_START > new DateTime(1800, 1, 1))
            {
                // An unassigned DateTime field holds DateTime.MinValue, which is below the 1800
                // cutoff, so it counts as no range. A range with only one end set adds no filter.
                if (DAY_END > new DateTime(1800, 1, 1))
                {
                    //gán câu lệnh gồm start/end lọc
                    string[] startCommandElemnt = { " AND WORK_DATE >= ", GARRERIAMain.BuildParameterName("DAY_START"), " AND WORK_DATE <= ", GARRERIAMain.BuildParameterName("DAY_END"), " " };
                    // Restricts WORK_DATE to the inclusive range between the two parameters.
                    sqlCommandStart = string.Concat(startCommandElemnt);

                    //gán câu lệnh gồm start/end lọc
                    string[] endCommandElement = { " AND WORK_DATE >= ", GARRERIAMain.BuildParameterName("DAY_START"), " AND WORK_DATE <= ", GARRERIAMain.BuildParameterName("DAY_END"), " " };
                    // The same range text is built again for the second slot in the main query.
                    sqlCommandEnd = string.Concat(endCommandElement);

                }
            }

            //gán câu lệnh theo dạng start/end/all
            String[] mainElement = { "SELECT * FROM (SELECT * FROM ", this.TableName, " WHERE 1 = 1", sqlCommandStart, " AND 1 = 1", sqlCommandEnd, ") T" };
            // Wraps the filtered rows in a derived table aliased T so callers can append their own
            // WHERE clause. With no dates the result is "SELECT * FROM (SELECT * FROM
            // Ofm_Tran_Stationery_Detail WHERE 1 = 1 AND 1 = 1) T".
            string sqlReturn = string.Concat(mainElement);


            return sqlReturn;
        }

        /// <summary>
        /// thực hiện đổ dữ liệu vào Datatable.
        /// </summary>
        public override void LoadData()
        {
            String sqlCommand = string.Empty;
            // Only PLAN data goes through the wrapped, date-filterable query; any other DATA_TYPE,
            // including the default empty string, reads the whole table before the key filter.
            if (DATA_TYPE.Equals(GARRERIA.HRMBusiness.OfficeManagement.Ofm_Statistic.PLAN))
            {
                sqlCommand = FormatCommandSql();
            }
            else
            {
                sqlCommand = string.Concat("SELECT * FROM ", this.TableName, " ");
            }
     
            // Neither branch ends with a WHERE of its own, so this clause fits both; FR_KEY is
            // bound as a parameter.
            sqlCommand = sqlCommand + " WHERE FR_KEY = @FR_KEY";

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, FR_KEY);
            // The date and type parameters are bound whether or not the date clause was emitted.
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, DAY_START);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_END", DbType.DateTime, DAY_END);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DATA_TYPE", DbType.String,  GARRERIA.HRMBusiness.OfficeManagement.Ofm_Statistic.PLAN);
            // Clearing the existing rows before LoadDataSet keeps a reload from adding to the
            // previous parent's rows.
            if (DataTable != null)
            {
                this.DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Marks the freshly loaded rows as unchanged, so they do not count as pending edits.
            this.DataTable.AcceptChanges();

        }



        /// <summary>
        /// Load Data của các table khác
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.NoDanhmuc == false)
            {
                // The lookup table is fetched only once per DataSet; later calls find it by name
                // and skip the query. The whole step is skipped when NoDanhmuc is true.
                if (this.DataSet.Tables.IndexOf("Dm_Loaithietbighilog") < 0)
                {
                    string CommandSql = "SELECT * FROM Dm_Loaithietbighilog";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(CommandSql), this.DataSet, "Dm_Loaithietbighilog");
                }
            }
        }


        /// <summary>
        /// Chức năng lấy dữ liệu từ database khi mới load chưa có lưu database
        /// </summary>
        public override void LoadEmptyData()
        {
            String sqlCommand = FormatCommandSql();
            // The 1 = 2 condition matches no row, so LoadDataSet only adds the table schema to the
            // DataSet.
            sqlCommand = sqlCommand + " WHERE 1 = 2";

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The current time gives any date placeholders in the query a value; the result stays
            // empty either way.
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, DateTime.Now);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_END", DbType.DateTime, DateTime.Now);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DATA_TYPE", DbType.String, GARRERIA.HRMBusiness.OfficeManagement.Ofm_Statistic.PLAN);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            //tải dữ liệu tables khác nếu có
            LoadOtherDm();
        }

        /// <summary>
        /// Reloads rows for a given key, always through FormatCommandSql whatever DATA_TYPE holds,
        /// and unlike LoadData leaves the row states as LoadDataSet set them.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
            {
                this.DataTable.Clear();
            }

            String sqlCommand = FormatCommandSql();
            sqlCommand = sqlCommand + " WHERE FR_KEY = @FR_KEY";

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // fr_key must not be null, since ToString is called on it.
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, fr_key.ToString());
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, DAY_START);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_END", DbType.DateTime, DAY_END);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DATA_TYPE", DbType.String, GARRERIA.HRMBusiness.OfficeManagement.Ofm_Statistic.PLAN);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }



        /// <summary>
        /// Both dates default to DateTime.MinValue, which FormatCommandSql reads as no range.
        /// </summary>
        public DateTime DAY_START;
        public DateTime DAY_END;

        /// <summary>
        /// Parent key and data type read by LoadData; both start as empty strings.
        /// </summary>
        public string FR_KEY = string.Empty;
        public string DATA_TYPE = string.Empty;

        #endregion
    }
}
