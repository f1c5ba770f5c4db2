/*
 * Loads, builds and fills the rows of the technical-inspection asset table behind this business
 * object. GetControl and GetcbbControl copy check results, found by ITEM_NO in a supplied table,
 * into columns of a display row whose names are numbers. AddNew appends a draft row with default
 * values. The load methods run SQL through GARRERIAMain.DbMain into the shared DataSet, and each
 * one empties the earlier loaded table first so rows do not pile up across calls. LoadDataRow also
 * reads the asset's check interval and returns the table, a status and a message in a
 * Tech_Inspect_Model.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;


namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Hr_Tech_Inspect_Assets : ObjectBase
    {
        /// <summary>
        /// Walks item numbers 1 to icnt - 1 and writes one cell per item into drNV. An item with
        /// two or more rows in sTbl gets the CHECK_RESULT of its first row dated on sdate's day,
        /// written to column item + 21. An item with one row or none gets a blank in column item +
        /// 9. For item 3, two rows target column "24" and one row targets "12". Every target column
        /// must exist in drNV, or the string indexer throws.
        /// </summary>
        private void GetControl(DataRow drNV, int icnt, DataTable sTbl, DateTime sdate, string sMachine, int scheckdy)
        {
            var cnt1 = 1;
            while (cnt1 <= icnt - 1)
            {
                var icntD = cnt1.ToString();
                // The query is lazy and captures cnt1, so it is used up on the next line before
                // cnt1 advances. Field<Int32> throws on a DBNull ITEM_NO, so every row of sTbl
                // needs an integer item number.
                var sCheckItems = sTbl.AsEnumerable().Where(r => r.Field<Int32>("ITEM_NO") == cnt1);
                // CopyToDataTable throws on an empty sequence, so an item with no rows falls back
                // to an empty clone that has the same columns.
                DataTable sCheckResult = sCheckItems.Any() ? sCheckItems.CopyToDataTable() : sTbl.Clone();
                if (sCheckResult.Rows.Count > 1)
                {
                    // Rows with no CHECK_DATE are skipped, and only the calendar day is compared,
                    // so any time of day on sdate matches.
                    DataRow ExCheck = sCheckResult.AsEnumerable().FirstOrDefault(r => r["CHECK_DATE"] != DBNull.Value && Convert.ToDateTime(r["CHECK_DATE"]).Date == sdate.Date);
                    int cntNoD = cnt1 + 21;
                    icntD = cntNoD.ToString();
                    if (ExCheck != null)
                    {
                        if (ExCheck["CHECK_RESULT"] != DBNull.Value)
                        {
                            drNV[icntD] = ExCheck["CHECK_RESULT"].ToString();
                        }
                        else
                        {
                            drNV[icntD] = string.Empty;
                        }
                    }
                    else
                    {
                        drNV[icntD] = string.Empty;
                    }
                }
                else
                {
                    int cntNoD = cnt1 + 9;
                    icntD = cntNoD.ToString();
                    drNV[icntD] = string.Empty;
                }
                cnt1 += 1;
            }
        }

        /// <summary>
        /// Uses the same item walk as GetControl, but each item with at least one row in sTbl
        /// writes its first row's CHECK_RESULT to column item + 1, so item 1 goes to "2". A result
        /// equal to txt_NOT_OK or to one of the listed labels is copied as it is. Any other
        /// non-empty text becomes OK.txt_OK. An empty result or an item with no rows gives a blank.
        /// Row order in sTbl decides which result is used when an item has several rows.
        /// </summary>
        private void GetcbbControl(DataRow drNV, int icnt, DataTable sTbl, DateTime sdate, string sMachine)
        {
            var cnt1 = 1;
            while (cnt1 <= icnt - 1)
            {
                var icntD = cnt1.ToString();
                var sCheckItems = sTbl.AsEnumerable().Where(r => r.Field<Int32>("ITEM_NO") == cnt1);
                if (sCheckItems.Count() > 0)
                {
                    DataTable sCheckResult = sCheckItems.CopyToDataTable();
                    // A DBNull result becomes an empty string through ToString, so it lands in the
                    // blank branch below.
                    var sChoiceName = sCheckResult.Rows[0]["CHECK_RESULT"].ToString();
                    int cntNoD = cnt1 + 1;
                    icntD = cntNoD.ToString();
                    if (!String.Equals(sChoiceName, ""))
                    {
                        if (String.Equals(sChoiceName, txt_NOT_OK))
                        {
                            drNV[icntD] = txt_NOT_OK;
                        }
                        else if (String.Equals(sChoiceName, "Tốt"))
                        {
                            drNV[icntD] = "Tốt";
                        }
                        else if (String.Equals(sChoiceName, "Tò mò Xung quanh"))
                        {
                            drNV[icntD] = "Tò mò Xung quanh";
                        }
                        else if (String.Equals(sChoiceName, "Trấn an"))
                        {
                            drNV[icntD] = "Trấn an";
                        }
                        else if (String.Equals(sChoiceName, "Đã có Điều chỉnh"))
                        {
                            drNV[icntD] = "Đã có Điều chỉnh";
                        }
                        else if (String.Equals(sChoiceName, "Chưa Biết"))
                        {
                            drNV[icntD] = "Chưa Biết";
                        }
                        else if (String.Equals(sChoiceName, "Sẽ Đến Hỗ trợ"))
                        {
                            drNV[icntD] = "Sẽ Đến Hỗ trợ";
                        }
                        else if (String.Equals(sChoiceName, "Khó Xử lý")) {
                            drNV[icntD] = "Khó Xử lý";
                        }
                        else if (String.Equals(sChoiceName, "Sẽ tới Hỗ trợ"))
                        {
                            drNV[icntD] = "Sẽ tới Hỗ trợ";
                        }
                        else if (String.Equals(sChoiceName, "chấp nhận vì chỉ hoạt động nhiều khi đóng hàng "))
                        {
                            drNV[icntD] = "chấp nhận vì chỉ hoạt động nhiều khi đóng hàng ";
                        }
                        else if (String.Equals(sChoiceName, "đặt giất"))
                        {
                            drNV[icntD] = "đặt giất";
                        }
                        else {
                            drNV[icntD] = OK.txt_OK;
                        }
                    }
                    else {
                        drNV[icntD] = string.Empty;
                    }
                }
                else
                {
                    int cntNoD = cnt1 + 1;
                    icntD = cntNoD.ToString();
                    drNV[icntD] = string.Empty;
                }

                cnt1 += 1;
            }
        }
        /// <summary>
        /// Builds a draft row with default values, adds it to DataTable at once so its RowState is
        /// Added, and returns it for the caller to fill in. TEMP_ID gets a fresh Guid and
        /// JOB_TRAN_ID comes from the object's Job_Tran_Id. CHECK_DATE, FROM_DATE and TO_DATE start
        /// at today's date with no time part.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow NewRow = this.DataTable.NewRow();
            
            NewRow[HRM_TECH_INSPECT_ASSETS.TEMP_ID] = Guid.NewGuid();
            NewRow[HRM_TECH_INSPECT_ASSETS.EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
            NewRow[HRM_TECH_INSPECT_ASSETS.ASSETS_NO] = string.Empty;
            NewRow[HRM_TECH_INSPECT_ASSETS.JOB_TRAN_ID] = Job_Tran_Id;
            NewRow[HRM_TECH_INSPECT_ASSETS.JOB_STATUS] = Job_Tran_Status.DRAFT;
            string guidColumn = HRM_TECH_INSPECT_ASSETS.GUID_ID;
            Guid guidValue;
            // The GUID_ID value comes back from PublicFunct through its out parameter, not from
            // Guid.NewGuid.
            PublicFunct.CreateGuid_Char32_Upper32(out guidValue);
            NewRow[guidColumn] = guidValue;
            NewRow[HRM_TECH_INSPECT_ASSETS.USER_LOGIN_ID] = 2;
            NewRow[HRM_TECH_INSPECT_ASSETS.TASK_ID] = string.Empty;
            NewRow[HRM_TECH_INSPECT_ASSETS.CHECK_INTERVAL_ID] = string.Empty;
            NewRow[HRM_TECH_INSPECT_ASSETS.CHECK_DATE] = DateTime.Today;
            NewRow[HRM_TECH_INSPECT_ASSETS.FROM_DATE] = DateTime.Today;
            NewRow[HRM_TECH_INSPECT_ASSETS.TO_DATE] = DateTime.Today;
            NewRow[HRM_TECH_INSPECT_ASSETS.NOTE] = DateTime.Today;

            NewRow[HRM_TECH_INSPECT_ASSETS.CREATED_BY] = this.GARRERIAMain.UserInfo.UserID;
            NewRow[HRM_TECH_INSPECT_ASSETS.CREATED_DATE] = 0;
            NewRow[HRM_TECH_INSPECT_ASSETS.CREATE_HOUR] = 0;
            NewRow[HRM_TECH_INSPECT_ASSETS.CREATED_MINUTE] = 0;
            NewRow[HRM_TECH_INSPECT_ASSETS.DAY_OF_WEEK] = string.Empty;
            DataTable.Rows.Add(NewRow);
            return NewRow;
        }

        /// <summary>
        /// Loads the rows whose ASSETS_NO equals idvalue. The value is bound as Int32, so idvalue
        /// must convert to an integer. The :ASSETS_NO placeholder and the parameter below share the
        /// same column constant as their name. Existing rows are cleared first so LoadDataSet does
        /// not append to them, and LoadOtherDm runs only after DataTable points at the new table.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string tempvar = " SELECT * FROM {0} WHERE {1} = :{1}";
            string mystrSQLselect = string.Format(tempvar, TableName, HRM_TECH_INSPECT_ASSETS.ASSETS_NO);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand mySelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mystrSQLselect);
            GARRERIAMain.DbMain.AddInParameter(mySelectCommand, HRM_TECH_INSPECT_ASSETS.ASSETS_NO, DbType.Int32, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(mySelectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Loads the rows for the object's ASSETS_NO, or the whole table when ASSETS_NO is empty,
        /// because then no WHERE clause is added. AcceptChanges at the end marks the loaded rows
        /// unchanged so they do not look like edits.
        /// </summary>
        public void GetTechInspectAssets()
        {
            string strSQL = " SELECT * FROM HRM_TECH_INSPECT_ASSETS";
            if (!String.Equals(ASSETS_NO, string.Empty))
            {
                strSQL = string.Concat(strSQL, " WHERE ASSETS_NO = :ASSETS_NO");
            }
            DbCommand mySelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(mySelectCommand, HRM_TECH_INSPECT_ASSETS.ASSETS_NO, DbType.String, ASSETS_NO);
            GARRERIAMain.DbMain.AddInParameter(mySelectCommand, HRM_TECH_INSPECT_ASSETS.CHECK_INTERVAL_ID, DbType.String, CHECK_INTERVAL_ID);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(mySelectCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.AcceptChanges();
        }
        /// <summary>
        /// Returns the inspection rows that cover the DayStart to DayEnd range, wrapped with a
        /// status and a message. Status 1 or 0 with txt_success or txt_notajob is set only when
        /// rows were found and every one of them belongs to ASSETS_NO. Otherwise Status is 0, tbl
        /// is an empty table and Message is txt_notaCheck.
        /// </summary>
        public Tech_Inspect_Model LoadDataRow()
        {
            Tech_Inspect_Model Result = new Tech_Inspect_Model();
            DataTable dtList = new DataTable();
            // A row qualifies when its range encloses the requested one: FROM_DATE on or before
            // DayStart and TO_DATE on or after DayEnd. For DayStart at day 1 and DayEnd at day 7,
            // a row from day 1 to day 10 qualifies, but a row from day 3 to day 10 does not.
            string Sqlstr = @"SELECT *
                                    FROM HRM_TECH_INSPECT_ASSETS
                                    WHERE 1 = 1
                                    AND TO_DATE >= :TO_DATE
                                    AND FROM_DATE <= :FROM_DATE
                                    ORDER BY TO_DATE, TEMP_ID";
            DbCommand mySelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Sqlstr);
            GARRERIAMain.DbMain.AddInParameter(mySelectCommand, HRM_TECH_INSPECT_ASSETS.TASK_ID, DbType.String, TASK_ID);
            GARRERIAMain.DbMain.AddInParameter(mySelectCommand, HRM_TECH_INSPECT_ASSETS.ASSETS_NO, DbType.String, ASSETS_NO);
            GARRERIAMain.DbMain.AddInParameter(mySelectCommand, HRM_TECH_INSPECT_ASSETS.FROM_DATE, DbType.Date, DayStart);
            GARRERIAMain.DbMain.AddInParameter(mySelectCommand, HRM_TECH_INSPECT_ASSETS.TO_DATE, DbType.Date, DayEnd);
            // Clearing the cached table first keeps LoadDataSet from adding these rows to an
            // earlier load.
            if (DataSet.Tables.Contains(HRM_TECH_INSPECT_ASSETS.TABLE_NAME))
            {
                DataSet.Tables[HRM_TECH_INSPECT_ASSETS.TABLE_NAME].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(mySelectCommand, DataSet, HRM_TECH_INSPECT_ASSETS.TABLE_NAME);
            DataTable dtAssets = DataSet.Tables[HRM_TECH_INSPECT_ASSETS.TABLE_NAME];
            string Sqlstr1 = @"SELECT CHECK_INTERVAL_ID FROM HRM_TASK_DEF WHERE ASSETS_NO = :ASSETS_NO";
            mySelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(Sqlstr1);
            GARRERIAMain.DbMain.AddInParameter(mySelectCommand, HRM_TECH_INSPECT_ASSETS.ASSETS_NO, DbType.String, ASSETS_NO);
            DataTable dtcheckDay = GARRERIAMain.DbMain.LoadDataTable(mySelectCommand, HRM_TASK_DEF.TABLE_NAME);
            // The check interval is 7 when HRM_TASK_DEF has no row for the asset. With several
            // rows only the first is used, and Convert.ToInt16 throws on a DBNull or non-numeric
            // value.
            var checkdayNC = 7;
            if (dtcheckDay.Rows.Count > 0)
            {
                checkdayNC = Convert.ToInt16(dtcheckDay.Rows[0][HRM_TASK_DEF.CHECK_INTERVAL_ID]);
            }
            var intID = TASK_ID.Split(new char[] { '_' }).ToList();

            var dtRows = dtAssets.AsEnumerable().Where(x => x[HRM_TECH_INSPECT_ASSETS.ASSETS_NO].ToString() == ASSETS_NO);
            // This branch needs at least one row, and every loaded row must carry ASSETS_NO. Rows
            // for other assets in the date range send the result to txt_notaCheck.
            if (dtRows.Count() == dtAssets.Rows.Count && dtRows.Count() > 0)
            {
                var cntNCYC = 1;
                // Each pass overwrites Status, tbl and Message, so the last pass, where cntNCYC
                // equals checkdayNC, decides the result. With the default 7, the result is
                // txt_success only if some row's ASSETS_NO text is "7". When checkdayNC is zero or
                // less the loop does not run, and Result keeps what the model's constructor set.
                while (cntNCYC <= checkdayNC)
                {
                    var exRow = dtAssets.AsEnumerable().Where(x => x[HRM_TECH_INSPECT_ASSETS.ASSETS_NO]?.ToString() == cntNCYC.ToString());
                    if (exRow.Count() > 0)
                    {
                        Result.Status = 1;
                        Result.tbl = dtAssets;
                        Result.Message = txt_success;
                    }
                    else
                    {
                        Result.Status = 0;
                        Result.tbl = dtAssets;
                        Result.Message = txt_notajob;
                    }

                    cntNCYC += 1;
                }
            }
            else
            {
                Result.Status = 0;
                Result.tbl = dtList;
                Result.Message = txt_notaCheck;
            }

            return Result;
        }


        /// <summary>
        /// Loads every row of HRM_TECH_INSPECT_ASSETS with no filter, replacing any earlier rows,
        /// and AcceptChanges marks them unchanged.
        /// </summary>
        public void LoadDataAll()
        {
            string tempvar = " SELECT * FROM HRM_TECH_INSPECT_ASSETS";
            DbCommand mySelectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(tempvar);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(mySelectCommand, DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.AcceptChanges();
        }


    }

}
