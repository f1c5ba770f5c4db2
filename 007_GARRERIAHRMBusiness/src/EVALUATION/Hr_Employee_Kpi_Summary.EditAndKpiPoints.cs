/*
 * Builds and runs the KPI summary queries, fills default values into new summary rows, and stamps
 * audit fields on added rows before saving. The queries and AddNew share the class fields
 * cc4d229ac86116326557bc0e481148ca8, c1a5202f54c57b6b0816fb3aa97be53cb and the two date fields.
 * Those fields must be set before any of these methods is called. Save goes through UpdateData,
 * which edits added rows and then hands them to the base class. The lookup helpers read either the
 * database or the loaded tables Table_00 and Table_01.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Hrm_Job;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Employee_Kpi_Summary : ObjectBase
    {
        /// <summary>
        /// Loads the KPI rows for one code and date range into Table_00.
        /// </summary>
        private DataTable GetKpiSummaryAll()
        {
            string sql = string.Empty;
            // The array alternates fixed SQL fragments with inlined values, so its size of 13 must
            // match the fragment count. Adding a fragment means growing the array and keeping the
            // order.
            string[] arrSql = new string[13];
            arrSql[0] = Sql.Hr_Employee_Kpi.SelectAll;
            // Text values go through EscapeLiteral and dates through Functions.ParseDate, because
            // they are joined straight into the SQL text.
            arrSql[1] = EscapeLiteral(cc4d229ac86116326557bc0e481148ca8);
            arrSql[2] = Sql.Hr_Employee_Kpi.GetValueCodeOnly;
            arrSql[3] = Functions.ParseDate(c759b1dca66977f950dad95d8cae8b69e);
            arrSql[4] = Sql.Hr_Employee_Kpi.Test3;
            arrSql[5] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
            arrSql[6] = Sql.Hr_Employee_Kpi.Test2;
            arrSql[7] = EscapeLiteral(c1a5202f54c57b6b0816fb3aa97be53cb);
            arrSql[8] = Sql.Hr_Employee_Kpi.Test4;
            arrSql[9] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
            arrSql[10] = Sql.Hr_Employee_Kpi.Test5;
            arrSql[11] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
            arrSql[12] = Sql.Hr_Employee_Kpi.Test6;
            sql = Functions.Concatenate(arrSql);
            System.Data.Common.DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // The same three values are also bound as named parameters on the command.
            base.GARRERIAMain.DbMain.AddInParameter(cmd, F.STR_CO_DE, DbType.String, cc4d229ac86116326557bc0e481148ca8);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, F.START_DT, DbType.Date, c759b1dca66977f950dad95d8cae8b69e);
            base.GARRERIAMain.DbMain.AddInParameter(cmd, F.END_DT, DbType.Date, c152d947476ae003d1397b7a707007f2d);
            return base.GARRERIAMain.DbMain.LoadDataTable(cmd, DtName.Table_00); //Load giái trị
        }

        /// <summary>
        /// Same pattern as GetKpiSummaryAll but with 19 pieces. It also inlines the current user's
        /// EmployeeId, and it binds no parameters.
        /// </summary>
        private DataTable GetKpiSummarySpecial()
        {
            string sql = string.Empty;
            string[] arrSql = new string[19];
            arrSql[0] = Sql.Hr_Employee_Kpi_Summary.Special_Value1;
            arrSql[1] = EscapeLiteral(cc4d229ac86116326557bc0e481148ca8);
            arrSql[2] = Sql.Hr_Employee_Kpi_Summary.Special_Value2;
            arrSql[3] = Functions.ParseDate(c759b1dca66977f950dad95d8cae8b69e);
            arrSql[4] = Sql.Hr_Employee_Kpi_Summary.Special_Value3;
            arrSql[5] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
            arrSql[6] = Sql.Hr_Employee_Kpi_Summary.Special_Value4;
            arrSql[7] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
            arrSql[8] = Sql.Hr_Employee_Kpi_Summary.Special_Value5;
            arrSql[9] = EscapeLiteral(cc4d229ac86116326557bc0e481148ca8);
            arrSql[10] = Sql.Hr_Employee_Kpi_Summary.Special_Value6;
            arrSql[11] = EscapeLiteral(base.GARRERIAMain.UserInfo.EmployeeId);
            arrSql[12] = Sql.Hr_Employee_Kpi_Summary.Special_Value7;
            arrSql[13] = EscapeLiteral(c1a5202f54c57b6b0816fb3aa97be53cb);
            arrSql[14] = Sql.Hr_Employee_Kpi_Summary.Special_Value8;
            arrSql[15] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
            arrSql[16] = Sql.Hr_Employee_Kpi_Summary.Special_Value9;
            arrSql[17] = Functions.ParseDate(c152d947476ae003d1397b7a707007f2d);
            arrSql[18] = Sql.Hr_Employee_Kpi_Summary.Special_Value10;
            sql = Functions.Concatenate(arrSql);
            System.Data.Common.DbCommand cmd = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            return base.GARRERIAMain.DbMain.LoadDataTable(cmd, DtName.Table_00); //Load giái trị
        }

        /// <summary>
        /// Creates a row through the base class, then fills its defaults from the class fields and
        /// the current user. EndEdit commits these values so the row is complete before the caller
        /// edits it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr[F.STR_CO_DE] = cc4d229ac86116326557bc0e481148ca8;
            dr[F.USERNAME] = base.GARRERIAMain.UserInfo.EmployeeId;
            dr[F.EMPL_CODE] = c1a5202f54c57b6b0816fb3aa97be53cb;
            dr[F.JOB_CD] = c7041698f1151251797f0c6c387e6d0ce;
            dr[F.POSCO] = cf2b364bca7111c779082307d5663dced;
            dr[F.TR_SQLID] = base.GARRERIAMain.UserInfo.EmployeeId;
            dr[F.PO_TYP] = ComboMaster.DataCode.HrKpiPerOrgan;
            dr[F.START_DT] = Start_date;
            dr[F.END_DT] = End_date;
            // The code "02" and the MAPLVL value 1 are fixed defaults for every new row.
            dr[F.KPIMANMETH] = "02";
            dr[F.POSIOPTYP] = ComboMaster.DataCode.HrKpiType002;
            dr[F.MAPLVL] = 1;
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Only rows still in the Added state get TR_ADD_DT set to the current time. Rows that are
        /// modified or unchanged keep their stored values.
        /// </summary>
        public override void UpdateData()
        {
            foreach (DataRow dr in base.DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    dr[F.TR_ADD_DT] = DateTime.Now;
                    if (base.GARRERIAMain.UserInfo.EmployeeId != null)
                    {
                        dr[F.TR_SQLID] = base.GARRERIAMain.UserInfo.EmployeeId;
                        dr[F.USERNAME] = string.Empty;
                    }
                    dr.EndEdit();
                }
            }
            base.UpdateData();
        }

        /// <summary>
        /// Same stamping as the parameterless overload, but the save runs inside the caller's
        /// transaction.
        /// </summary>
        public override void UpdateData(System.Data.Common.DbTransaction tran)
        {
            foreach (DataRow dr in base.DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    dr[F.TR_ADD_DT] = DateTime.Now;
                    if (base.GARRERIAMain.UserInfo.EmployeeId != null)
                    {
                        dr[F.TR_SQLID] = base.GARRERIAMain.UserInfo.EmployeeId;
                        dr[F.USERNAME] = string.Empty;
                    }
                    dr.EndEdit();
                }
            }
            base.UpdateData(tran);
        }

        /// <summary>
        /// Copies the OUTCMPR and Std_Value columns of the chosen combo row into Standard and
        /// Standard_Value as strings.
        /// </summary>
        public void Kpi_Level_Point1_Change(DataRow row, DataRowView rowcombo)
        {
            row["Standard"] = rowcombo[F.OUTCMPR].ToString();
            row["Standard_Value"] = rowcombo["Std_Value"].ToString();
            row.EndEdit();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Hara becomes O''Hara. A null value comes back as null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs a scalar query for the code. If the query returns null, the result is an empty
        /// string.
        /// </summary>
        private string GetKpilevelValue(string pCode)
        {
            string cmdText = Functions.Concatenate(Sql.Hr_Employee_Kpi_Summary.GetKpilevelValueByCode, EscapeLiteral(pCode), Sql.Hr_Employee_Kpi_Summary.GetKpilevelValueByCode2);
            object retVal = base.GARRERIAMain.DbMain.ExecuteScalar(base.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText));
            if (retVal != null)
                return (string)retVal;
            return string.Empty;
        }

        /// <summary>
        /// Finds a level name in Table_01 by its OIPELVCD code. If no row matches, it returns an
        /// empty string.
        /// </summary>
        private string GetKpilevelName(string pCode)
        {
            DataTable tbl = base.DataSet.Tables[DtName.Table_01];
            // Rows.Find needs a primary key, so one is set on every call. Setting it needs
            // OIPELVCD values to be unique in the table.
            tbl.PrimaryKey = new DataColumn[] { base.DataSet.Tables[DtName.Table_01].Columns[F.OIPELVCD] };
            DataRow dr = base.DataSet.Tables[DtName.Table_01].Rows.Find(pCode);
            if (dr == null) return string.Empty;
            else return dr["ELVNM"].ToString();
        }

        /// <summary>
        /// Returns PO_VAL from the first row whose KPI_CD matches and whose status is not
        /// Job_Status.Pass. If no row matches, it returns zero.
        /// </summary>
        private decimal GetPointKpi(DataTable pDt, string row_Index_Display)
        {
            DataTable tbl_View = pDt;
            // The filter uses DataTable.Select expression syntax with the KPI code in quotes. If
            // several rows match, only drow[0] is used.
            string vSql = "KPI_CD = '" + row_Index_Display + "' and " + F.STATYNBR + " <>'" + Job_Status.Pass + "'";
            DataRow[] drow = tbl_View.Select(vSql);
            if (drow.Length > 0)
                return Convert.ToDecimal(drow[0][F.PO_VAL]);
            return decimal.Zero;
        }

        /// <summary>
        /// Like GetPointKpi, but it skips rows whose status is Job_Status.Fail instead of Pass. It
        /// also converts PO_VAL through its string form.
        /// </summary>
        private decimal GetPointKpiSpecial(DataTable pDt, string row_Index_Display)
        {
            DataTable tbl_View = pDt;
            string vSql = "KPI_CD = '" + row_Index_Display + "' and " + F.STATYNBR + " <>'" + Job_Status.Fail + "'";
            DataRow[] drow = tbl_View.Select(vSql);
            if (drow.Length > 0)
                return Convert.ToDecimal(drow[0][F.PO_VAL].ToString());
            return decimal.Zero;
        }
    }
}
