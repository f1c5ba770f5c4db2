/*
 * Builds the data and parameters for an HTML report template. Each constructor sets the report
 * file name and either a raw SQL condition or a record key, then calls LoadData and LoadParameter
 * in that order. LoadData queries MELTETIX010 with LEFT JOINs to HR0005 and TCM7010, fills
 * mDataSet under TableName, and sets the approval-image field on the first row from its status.
 * GetVarList names the template parameters, and GetParameter resolves each one from
 * GARRERIAMain.SystemVars rather than from the loaded row.
 */
using System;
using System.Collections.Generic;


using System.Windows.Forms;
using System.Data;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using System.Data.SqlClient;
using System.Data.Common;
using HtmlAgilityPack;
using GARRERIA.HRMBusiness.CUS.MELTETIX;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_MELTETIX_Service_Other : TemplateHtm
    {
        /// <summary>
        /// When non-empty, LoadData filters on A.PR_KEY through a bound parameter; otherwise it
        /// appends Condittion. It must be set before LoadData runs, because LoadData reads it to
        /// pick the WHERE clause.
        /// </summary>
        private string mPrKey = null;
        #region "Hàm dựng/Phá hủy"
        /// <summary>
        /// Hàm dựng lớp
        /// </summary>
        /// <param name="Condition">Điều kiện truy vấn dữ liệu để lấy dữ liệu</param>
        public Rpt_MELTETIX_Service_Other(GARRERIAMain garreriaMain, string Condition) : base(garreriaMain, ConstantsHtm.TABLE_NAME)
        {
            Report_File_Name = ConstantsHtm.Rpt_MELTETIX_Service_Other;
            // Condittion is appended right after the JOIN clauses with nothing between them, so a
            // filter must carry its own WHERE keyword. An empty string returns every row of
            // MELTETIX010.
            Condittion = Condition; //Điều kiện truy vấn dữ liệu
            // LoadData reads Condittion and mPrKey, so both must be set before this call.
            // LoadParameter runs after the data is loaded.
            LoadData(mDataSet.Tables[ConstantsGlobal.TABLE_SOURCE]);
            LoadParameter();//Load thông tin các tham số trong mẫu (Nội dung nào sẽ đọc từ db, ngôn ngữ gì,...)    
        }
        /// <summary>
        /// Hàm dựng lớp
        /// </summary>
        /// <param name="pr_key">Khóa của phiếu cần lấy dữ liệu</param>
        public Rpt_MELTETIX_Service_Other(GARRERIAMain garreriaMain, string CustomerId, string pr_key) : base(garreriaMain, ConstantsHtm.TABLE_NAME)
        {
            Report_File_Name = ConstantsHtm.Rpt_MELTETIX_Service_Other;
            // An empty condition together with a non-empty pr_key sends LoadData down the PR_KEY
            // branch.
            Condittion = "";
            mPrKey = pr_key;

            LoadData(mDataSet.Tables[ConstantsGlobal.TABLE_SOURCE]);
            LoadParameter();//Load thông tin các tham số trong mẫu (Nội dung nào sẽ đọc từ db, ngôn ngữ gì,...)    
        }
        #endregion
        #region "Các hàm load dữ liệu"
        /// <summary>
        /// Hàm gán dữ liệu query từ CSDL vào dataset
        /// </summary>
        /// <param name="mDataTable">data table được gán vào dataset</param>
        private void LoadData(DataTable mDataTable)
        {
            // ISNULL makes text columns come back as '' and date parts as 0 when a join finds no
            // match or a date is null. The trailing literal columns give the template fixed empty
            // or zero values for fields that this query does not compute.
            string v_strSQL = "SELECT A.*, ";
            v_strSQL = v_strSQL + "ISNULL(B.TEN_VN,'') HR_INSURANCE_AGENCY_TEN_VN, ";
            v_strSQL = v_strSQL + "ISNULL(B.TEN_KH_VN,'') HR_INSURANCE_AGENCY_TEN_KH_VN, ";
            v_strSQL = v_strSQL + "ISNULL(B.TEN_EN,'') HR_INSURANCE_AGENCY_TEN_EN, ";
            v_strSQL = v_strSQL + "ISNULL(C.DIA_CHI_VN,'') THONG_TIN_CTY_DIA_CHI_VN, ";
            v_strSQL = v_strSQL + "ISNULL(C.DIA_CHI_KH_VN,'') THONG_TIN_CTY_DIA_CHI_KH_VN, ";
            v_strSQL = v_strSQL + "ISNULL(C.DIA_CHI_EN,'') THONG_TIN_CTY_DIA_CHI_EN, ";
            v_strSQL = v_strSQL + "ISNULL(C.MA_SO_THUE,'') THONG_TIN_CTY_MA_SO_THUE, ";
            v_strSQL = v_strSQL + "ISNULL(C.MA_SO_BHXH,'') THONG_TIN_CTY_MA_SO_BHXH, ";
            v_strSQL = v_strSQL + "ISNULL(C.TEN_VIET_TAT_VN,'') THONG_TIN_CTY_TEN_VIET_TAT_VN, ";
            v_strSQL = v_strSQL + "ISNULL(C.TEN_VIET_TAT_KH_VN,'') THONG_TIN_CTY_TEN_VIET_TAT_KH_VN, ";
            v_strSQL = v_strSQL + "ISNULL(C.TEN_VIET_TAT_EN,'') THONG_TIN_CTY_TEN_VIET_TAT_EN, ";
            // Dates are split into separate day, month and year numbers. For example, a
            // CREATED_DATE on the 15th of month 3 gives CREATED_DAY 15 and CREATED_MONTH 3, while
            // a null date gives 0 for all three parts.
            v_strSQL = v_strSQL + "ISNULL(MONTH(A.CREATED_DATE),0) CREATED_MONTH, ";
            v_strSQL = v_strSQL + "ISNULL(YEAR(A.CREATED_DATE),0) CREATED_YEAR, ";
            v_strSQL = v_strSQL + "ISNULL(DAY(A.CREATED_DATE),0) CREATED_DAY, ";
            v_strSQL = v_strSQL + "ISNULL(MONTH(A.DATE_TIMEIN),0) CREATED_FROM_MONTH, ";
            v_strSQL = v_strSQL + "ISNULL(YEAR(A.DATE_TIMEIN),0) CREATED_FROM_YEAR, ";
            v_strSQL = v_strSQL + "ISNULL(DAY(A.DATE_TIMEIN),0) CREATED_FROM_DAY, ";
            v_strSQL = v_strSQL + "ISNULL(MONTH(A.DATE_TIMEOUT),0) CREATED_TO_MONTH, ";
            v_strSQL = v_strSQL + "ISNULL(YEAR(A.DATE_TIMEOUT),0) CREATED_TO_YEAR, ";
            v_strSQL = v_strSQL + "ISNULL(DAY(A.DATE_TIMEOUT),0) CREATED_TO_DAY, ";
            v_strSQL = v_strSQL + "''[ApprovedByEn], ";
            v_strSQL = v_strSQL + "''[CreatedByEn], ";
            v_strSQL = v_strSQL + "'' [ApprovedBy], ";
            v_strSQL = v_strSQL + "'' [CreatedBy], ";
            v_strSQL = v_strSQL + "0 [CheckFingerStamp], ";
            v_strSQL = v_strSQL + "0 [REMAIN_VACATION], ";
            v_strSQL = v_strSQL + "0 [LEAVE_DAY], ";
            v_strSQL = v_strSQL + "0 [vacationFund] ";

            v_strSQL = v_strSQL + "FROM [dbo].[MELTETIX010] A ";
            // LEFT JOINs keep the MELTETIX010 row even when no agency or company with DEL_IF = 0
            // matches. In that case the ISNULL wrappers above turn the missing names and addresses
            // into ''.
            v_strSQL = v_strSQL + "LEFT JOIN dbo.HR0005 B ON A.INSURANCE_AGENCY_CODE = B.MA and B.DEL_IF = 0 ";
            v_strSQL = v_strSQL + "LEFT JOIN dbo.TCM7010 C ON C.MA = A.MELTETIX010_COMPANY_CODE and C.DEL_IF = 0 ";

            string v_MELTETIX_SQL = "";
            if (!string.IsNullOrEmpty(mPrKey))
            {
                // The key is not concatenated into the SQL. Only the parameter name from
                // BuildParameterName is placed here, and its value is bound at the AddInParameter
                // call below.
                v_MELTETIX_SQL += v_strSQL + "WHERE A.PR_KEY = " + GARRERIAMain.BuildParameterName(ConstantsHR.FIELD_PR_KEY);
            }
            else
            {
                v_MELTETIX_SQL += v_strSQL + Condittion;
            }

            DbCommand v_DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(v_MELTETIX_SQL);
            // The PR_KEY parameter is added in both branches, but the SQL built from the condition
            // branch does not reference it.
            GARRERIAMain.DbMain.AddInParameter(v_DbCommand, ConstantsHR.FIELD_PR_KEY, DbType.Int32, mPrKey);
            // The result lands in mDataSet under TableName, and DataTable is pointed at that same
            // table for the status handling below.
            GARRERIAMain.DbMain.LoadDataSet(v_DbCommand, mDataSet, TableName);
            DataTable = mDataSet.Tables[TableName];

            // Only the first row receives a status image, and rows after index 0 are left
            // untouched. If the status text matches none of the five constants,
            // FIELD_STATUS_PHE_DUYET keeps whatever value it was loaded with.
            if (DataTable.Rows.Count > 0)
            {
                #region "Check muc do phe duyet to hien hinh anh phe duyet "
                //Phe duyet
                if (DataTable.Rows[0][ConstantsHR.FIELD_MELTETIX_STATUS].ToString() == MELTETIX_Status.WAITTING)
                {
                    DataTable.Rows[0][ConstantsHR.FIELD_STATUS_PHE_DUYET] = ConstantsHR.ImageFingerStamp.Waitting;
                }
                if (DataTable.Rows[0][ConstantsHR.FIELD_MELTETIX_STATUS].ToString() == MELTETIX_Status.CHECK)
                {
                    DataTable.Rows[0][ConstantsHR.FIELD_STATUS_PHE_DUYET] = ConstantsHR.ImageFingerStamp.Checked;
                }
                if (DataTable.Rows[0][ConstantsHR.FIELD_MELTETIX_STATUS].ToString() == MELTETIX_Status.APPROVED)
                {
                    DataTable.Rows[0][ConstantsHR.FIELD_STATUS_PHE_DUYET] = ConstantsHR.ImageFingerStamp.Approved;
                }
                if (DataTable.Rows[0][ConstantsHR.FIELD_MELTETIX_STATUS].ToString() == MELTETIX_Status.CANCEL)
                {
                    DataTable.Rows[0][ConstantsHR.FIELD_STATUS_PHE_DUYET] = ConstantsHR.ImageFingerStamp.Cancel;
                }
                if (DataTable.Rows[0][ConstantsHR.FIELD_MELTETIX_STATUS].ToString() == MELTETIX_Status.USER_CHECK)
                {
                    DataTable.Rows[0][ConstantsHR.FIELD_STATUS_PHE_DUYET] = ConstantsHR.ImageFingerStamp.User_Check;
                }
                #endregion
            }
        }
        #endregion

        #region "Overrider functions"
        /// <summary>
        /// Every recognised name returns the trimmed SystemVars entry for it, not a value from the
        /// loaded row. Any name without a case falls through to an empty string.
        /// </summary>
        public override string GetParameter(string paraname)
        {
            // This SystemVars lookup runs on every call, before the switch, whatever the requested
            // name is.
            string v_companyCode = GARRERIAMain.SystemVars[ConstantsGlobal.COMPANY_CODE].ToString();
            DataRow v_dr = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
                v_dr = mDataSet.Tables[mTableName].Rows[0];
            switch (paraname)
            {
                case "DEPT_IN_HTML":
                    return GARRERIAMain.SystemVars["DEPT_IN_HTML"].ToString().Trim();

                case "DIVISION_IN_HTML":
                    return GARRERIAMain.SystemVars[ConstantsHR.FIELD_DIVISION_IN_HTML].ToString().Trim();

                case "PRESENT_ADDRESS_VN":
                    return GARRERIAMain.SystemVars[ConstantsHR.FIELD_PRESENT_ADDRESS_VN].ToString().Trim();

                case "EMPLOYEE_NAME_VN":
                    return GARRERIAMain.SystemVars[ConstantsHR.FIELD_EMPLOYEE_NAME_VN].ToString().Trim();

                case "PRONOUNCE":
                    return GARRERIAMain.SystemVars[ConstantsHR.FIELD_PRONOUNCE].ToString().Trim();

                case "Fingerstamp_image":
                    return GARRERIAMain.SystemVars["Fingerstamp_image"].ToString().Trim();

                case "APPROVED_BY_DEPT":
                    return GARRERIAMain.SystemVars["APPROVED_BY_DEPT"].ToString().Trim();

                default:
                    break;
            }
            return ("");
        }
        /// <summary>
        /// Hàm lấy tên của các tham số
        /// </summary>
        /// <returns> list tham số</returns>
        public override List<string> GetVarList()
        {
            // These names must match the case labels in GetParameter. A name added here without a
            // matching case resolves to "".
            string[] strparas = new string[]{   "DEPT_IN_HTML",
                                                "DIVISION_IN_HTML",
                                                "PRESENT_ADDRESS_VN",
                                                "EMPLOYEE_NAME_VN",
                                                "PRONOUNCE",
                                                "Fingerstamp_image",
                                                "APPROVED_BY_DEPT"
                                            };
            return new List<String>(strparas);
        }
        #endregion

        #region Hàm tính số ngày tính phép
        /// <summary>
        /// Hàm tính số ngày từ ngày đầu tháng đên ngày đầu tháng khác
        /// </summary>
        /// <param name="firstDate">ngày bắt đầu</param>
        /// <param name="secondDate">ngày kết thúc</param>
        /// <returns>số ngày</returns>
        private int GetNumOfDays(DateTime firstDate, DateTime secondDate)
        {
            // Counting starts at 1 and adds one for each day stepped from firstDate until the
            // cursor is no longer before secondDate, so both ends are counted. For example, the
            // 1st at 00:00 to the 3rd at 00:00 steps through the 2nd and the 3rd and returns 3. If
            // secondDate is the 3rd at 08:00, the cursor also steps to the 4th, giving 4. When
            // secondDate is not after firstDate, the result is 1.
            int v_count = 1;
            DateTime v_nextDate = firstDate;
            while (DateTime.Compare(v_nextDate, secondDate) < 0)
            {
                v_count += 1;
                v_nextDate = v_nextDate.AddDays(1);
            }
            return v_count;
        }
        #endregion
    }
}
