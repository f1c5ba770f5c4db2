/*
 * Builds the data behind a social insurance register report. RunReport calls LoadData, which reads
 * the register rows from Si_Register_Temp, leaving out cancelled entries. LoadData then rewrites
 * each row's insurance numbers, dates, leave days and ordering codes, and loads the company
 * address row into a second table. SetDataSource binds the shared DataSet to the report, and
 * GetParameter answers header parameters from that address table or from system variables.
 * GetParameter reads _dtShare, so it relies on LoadData having run first.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.SI;

#endregion

namespace GARRERIA.HRMUI.SI
{
    /// <summary>
    ///     Summary description for SocialInsuranceReport.
    /// </summary>
    public class SocialInsuranceReport : TransactionOutput
    {
        #region Private members

        /// <summary>
        /// Company address row loaded by LoadData into the "tblCSSYTable" table of _ds;
        /// GetParameter reads its first row.
        /// </summary>
        private DataTable _dtShare;
        /// <summary>
        /// Holds both the register table (named by tablename) and "tblCSSYTable", so one DataSource
        /// serves the report body and its header values.
        /// </summary>
        private DataSet _ds;
        private IContainer _components;
        /// <summary>
        /// Fallback for the SysUnit_Parent_Name parameter; this class only gives it its empty
        /// initial value.
        /// </summary>
        private string sCompanyName = string.Empty;

        #endregion
        #region Contructor

        /// <summary>
        /// Creates only the component container; _ds stays unset on this path.
        /// </summary>
        public SocialInsuranceReport()
        {
            _InitializeComponent();
        }

        /// <summary>
        /// Passes the table, its name, the file name and the blank-row count to the base, then
        /// creates the DataSet that LoadData fills.
        /// </summary>
        public SocialInsuranceReport(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename,
            int numberblank) :
            base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            _ds = new DataSet();
        }

        #endregion
        #region Method overrides

        /// <summary>
        /// The order matters: SetDataSource binds the _ds filled by LoadData, and parameter values
        /// depend on the _dtShare it sets.
        /// </summary>
        public override void RunReport()
        {
            LoadData();
            SetDataSource();
            SetParameter();
        }

        protected void LoadData()
        {
            try
            {
                #region Table Business

                // Clearing empties rows from an earlier run so repeated calls do not stack results
                // in the same tables.
                if (_ds != null)
                {
                    _ds.Clear();
                }

                var _selectBlocks = new string[5];
                _selectBlocks[0] = "SELECT * FROM Si_Register_Temp WHERE ";
                // The caller's filter may start with WHERE; stripping it lets the filter follow
                // the "WHERE " already placed in the first block.
                _selectBlocks[1] = mFilterString.Replace("WHERE", "");
                _selectBlocks[2] = " AND Si_Register_Temp.INSURANCE_ISSUED_STATUS <> '";
                _selectBlocks[3] = Si_Status_Reg.CANCEL;
                _selectBlocks[4] = "' ORDER BY fin_order,emp_name";
                var _selectCommand = string.Concat(_selectBlocks);
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(_selectCommand), _ds, tablename);
                DataTable = _ds.Tables[tablename];

                #endregion

                // Start of the year of the report period, passed as the lower bound when counting
                // leave days for each employee.
                var thamchieu = new DateTime(ReportPeriod.DayStart.Year, 1, 1);

                var vernameSum = string.Empty;
                // Unit counter; it starts at 100, so the first unit gets 101.
                var numbernewSum = 100;
                foreach (DataRow row in DataTable.Rows)
                {
                    // Only rows not already marked Unchanged are reworked; the AcceptChanges after
                    // the loop marks every row Unchanged.
                    if (row.RowState != DataRowState.Unchanged)
                    {
                        #region Lưu trữ 3 số cuối của thẻ BHXH

                        if (row["transaction_id"].ToString().Equals(Si_Pay_Tran_Type.MATERNITY))
                        {
                            row["s_insurance_num"] = row["s_insurance_num"]; // Mã tham gia BH
                        }
                        else
                        {
                            row["s_insurance_num"] = row["l_insurance_num"]; // Mã tham gia BH
                        }

                        // A combined "short-long" number is written unless both parts are empty,
                        // e.g. "A" and "B" give "A-B". For a non-maternity row both parts now hold
                        // the long number.
                        if (!(string.Empty.Equals(row["s_insurance_num"].ToString()) &&
                              string.Empty.Equals(row["l_insurance_num"].ToString())))
                        {
                            row["bl_num3ins_num"] = string.Concat(row["s_insurance_num"].ToString(), "-",
                                row["l_insurance_num"].ToString());
                        }

                        #endregion

                        #region Hiển thị ngày tháng

                        // birth_date must hold a convertible value, or Convert.ToDateTime throws
                        // and the whole load stops. Status "DO" fills the s_ column, and any other
                        // status fills the l_ column.
                        var ngayansinh = Convert.ToDateTime(row["birth_date"]);
                        if (row["sch_status"].ToString().Equals("DO"))
                        {
                            row["s_birth_date"] = ngayansinh.ToShortDateString();
                        }
                        else
                        {
                            row["l_birth_date"] = ngayansinh.ToShortDateString();
                        }

                        row["cf_birth_date"] =
                            GARRERIAMain.MsgManager.GetStringDateVN(ReportUtils.HIEN_THI_NGAY_THANG,
                                row["cf_birth_date"].ToString());
                        row["gss_ins_payment_month"] =
                            GARRERIAMain.MsgManager.GetStringDateVN(ReportUtils.HIEN_THI_NGAY_THANG,
                                row["gss_ins_payment_month"].ToString());
                        row["from_pay_month"] = GARRERIAMain.MsgManager.GetStringDateVN(
                            ReportUtils.HIEN_THI_NGAY_THANG, row["from_pay_month"].ToString());

                        #endregion

                        #region Sảy thai và phá thai xác định nghỉ giữa kỳ

                        // from_date is read here, before the ACTIVE branch further down can clear
                        // it to DBNull, so this step must stay ahead of that one.
                        row["bl_num_days_leave_insure"] =
                            Hr_Insurance_History_Company.Get_NumDays_Leave_In_Year(GARRERIAMain,
                                row["employee_j_id"].ToString(), thamchieu, Convert.ToDateTime(row["from_date"]));

                        #endregion

                        #region Stt theo đơn vị

                        // The number goes up only when unit_code differs from the previous
                        // processed row. With rows ordered by fin_order and emp_name, units A, A,
                        // B give "00101A", "00101A" and "00102B". A unit that shows up again after
                        // another unit gets a fresh number.
                        if (!Equals(vernameSum, row["unit_code"].ToString()))
                        {
                            vernameSum = row["unit_code"].ToString();
                            numbernewSum = numbernewSum + 1;
                        }

                        row["cf_order_code"] = string.Concat(numbernewSum.ToString("00000"),
                            row["unit_code"].ToString());

                        #endregion

                        #region Quốc gia

                        // nationality must fit an Int16; 84 is padded to "084" and then followed
                        // by location_code.
                        var gia = Convert.ToInt16(row["nationality"]);
                        row["cf_nationality"] = string.Concat(gia.ToString("000"),
                            row["location_code"].ToString());

                        #endregion

                        #region Mồ côi

                        // Rows whose sch_status equals the ACTIVE status lose their from/to dates
                        // and remark.
                        if (Equals(row["sch_status"].ToString(), Si_Status_Reg.ACTIVE))
                        {
                            row["from_date"] = DBNull.Value;
                            row["to_date"] = DBNull.Value;
                            row["remark"] = DBNull.Value;
                        }

                        #endregion

                        row.EndEdit();
                    }
                }

                DataTable.AcceptChanges();

                #region Lấy địa chỉ của công ty

                // With several organizations and a specific organization chosen, that
                // organization's ID replaces the placeholder in the address query, with single
                // quotes doubled. Otherwise a query with no organization filter is used.
                if (GARRERIAMain.IsMultiOrganization && !string.Equals(GARRERIAMain.UserInfo.OrganizationID, "ALL"))
                {
                    _selectCommand = Rpt_C70a_HD_Utils.SELECT_DIA_CHI_CUA_DON_VI_HIEN_TAI.Replace(
                        Rpt_C70a_HD_Utils.WHERE_ORGANIZATION_ID,
                        (GARRERIAMain.UserInfo.OrganizationID ?? string.Empty).Replace("'", "''"));
                }
                else
                {
                    _selectCommand = Rpt_C70a_HD_Utils.SELECT_DIA_CHI_CUA_KHONG_DA_DON_VI;
                }

                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(_selectCommand), _ds,
                    "tblCSSYTable");
                // The old address table is cleared before _dtShare is pointed at the newly loaded
                // "tblCSSYTable".
                if (_dtShare != null)
                {
                    _dtShare.Clear();
                }

                _dtShare = _ds.Tables["tblCSSYTable"];

                #endregion

                #region Đặt cho phần công ty vidu: tong_cuoc_ltt_bh_pt_tn_lvc_n VNĐ

                #region  4. Số tiền bảo hiểm y tế Lương hưu tử tuất BHThất nghiệp BH tai nạn LĐ-BNN(viết bằng số và chữ ) VNĐ

                // Only the first address row is used. Its amount column, whose name is resolved
                // through IS_VIET_NAM, is converted to text with the main currency and written
                // back into TONG_SO_RENBEVAN_VIET.
                if (_ds.Tables["tblCSSYTable"].Rows.Count > 0)
                {
                    var so_renbevan = Rpt_C70a_HD_Utils.TOTAL_OF_EMPLOYEE;
                    so_renbevan = ReportUtils.IS_VIET_NAM(GARRERIAMain, so_renbevan);

                    var fto = new GARRERIAReadNumberVN();
                    var strNoiDung = fto.DocRenbevan(Convert.ToDecimal(_ds.Tables["tblCSSYTable"].Rows[0][so_renbevan]),
                        GARRERIAMain.MainCurrency, ReportUtils.SO_CHU_SO);
                    _ds.Tables["tblCSSYTable"].Rows[0][Rpt_C70a_HD_Utils.TONG_SO_RENBEVAN_VIET] = strNoiDung;
                    _ds.Tables["tblCSSYTable"].Rows[0].EndEdit();
                }

                #endregion

                #endregion
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void SetDataSource()
        {
            // The whole DataSet is bound, with DataMember naming the register table as the main
            // one, so "tblCSSYTable" stays reachable too.
            DataSource = _ds;
            DataMember = tablename;
        }

        /// <summary>
        /// Keeps only the text before the first comma of the culture-formatted number, then inserts
        /// a dot between every pair of characters counting from the right of the kept part.
        /// </summary>
        public string GetNumber(decimal num)
        {
            var str = num.ToString();
            var charaSpilit = new char[1];
            charaSpilit[0] = ',';
            var number = str.Split(charaSpilit)[0];

            for (int i = number.Length, j = 1; j < i; j += 1)
            {
                number = number.Insert(i - j, ".");
            }

            return number;
        }

        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "SysUnit_Parent_Name":
                    // The address-table parameters use row 0 of _dtShare when it has rows.
                    // Otherwise they fall back to sCompanyName or an empty string.
                    if (_dtShare.Rows.Count > 0)
                    {
                        return _dtShare.Rows[0]["SysUnit_Parent_Name"].ToString();
                    }

                    return sCompanyName;
                case "SysUnit_Code":
                    // These values come from system variables, and the result is trimmed.
                    return Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar("SysUnit_Code")).Trim();
                case "SysUnit_Tax_Code":
                    return Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar("SysUnit_Tax_Code")).Trim();
                case "SysUnit_Address":
                    if (_dtShare.Rows.Count > 0)
                    {
                        return _dtShare.Rows[0]["SysUnit_Address"].ToString();
                    }

                    return string.Empty;
                case "SysUnit_Telephone":
                    if (_dtShare.Rows.Count > 0)
                    {
                        return _dtShare.Rows[0]["SysUnit_Telephone"].ToString();
                    }

                    return string.Empty;
                case "SysUnit_Fax":
                    if (_dtShare.Rows.Count > 0)
                    {
                        return _dtShare.Rows[0]["SysUnit_Fax"].ToString();
                    }

                    return string.Empty;
                case "SysUnit_Parent_Addr":
                    return Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar("Ccau_lac")).Trim();
                case "SysUnit_Name":
                    return Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar("Eunit_name")).Trim();
                case "SysUnit_Parent_Phone_Num":
                    return Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar("Parent_Phone_Num")).Trim();
                case "SysUnit_Parent_Fax_Num":
                    return Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar("Parent_Fax_Num")).Trim();
                case "SysUnit_Province":
                    return GARRERIAMain.ResourceManager.GetLocalizedText("ShareUI.ShareLocalization.Report_Area_Province_Nam",
                        "ShareUI.ShareLocalization.Report_Area_Province_Nam");
                case "WHERE_PARAM":
                    // Builds a localized "day D month M year Y" string from today's date. The
                    // numbers are not zero-padded, so the 5th of March gives "5" and "3".
                    var _selectBlocks = new string[]
                    {
                        GARRERIAMain.MsgManager.Localize("FTSMAIN_DAY"),
                        " ",
                        DateTime.Today.Day.ToString(),
                        " ",
                        GARRERIAMain.MsgManager.Localize("FTSMAIN_MONTH"),
                        " ",
                        DateTime.Today.Month.ToString(),
                        " ",
                        GARRERIAMain.MsgManager.Localize("FTSMAIN_YEAR"),
                        " ",
                        DateTime.Today.Year.ToString()
                    };
                    return string.Concat(_selectBlocks);
            }

            // Any parameter name without a case gets an empty string.
            return "";
        }

        public override ArrayList GetPrarameterList()
        {
            // Every name in this list has a matching case in GetParameter.
            var dsPrarameter = new ArrayList();

            dsPrarameter.Add("SysUnit_Parent_Name");
            dsPrarameter.Add("SysUnit_Code");
            dsPrarameter.Add("SysUnit_Parent_Addr");
            dsPrarameter.Add("SysUnit_Name");
            dsPrarameter.Add("SysUnit_Tax_Code");
            dsPrarameter.Add("SysUnit_Parent_Phone_Num");
            dsPrarameter.Add("SysUnit_Parent_Fax_Num");
            dsPrarameter.Add("SysUnit_Province");
            dsPrarameter.Add("WHERE_PARAM");
            dsPrarameter.Add("SysUnit_Parent_Name");
            dsPrarameter.Add("SysUnit_Address");
            dsPrarameter.Add("SysUnit_Telephone");
            dsPrarameter.Add("SysUnit_Fax");

            return dsPrarameter;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // _components is created only by the parameterless constructor, so it may be null
                // here.
                if (_components != null)
                {
                    _components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void _InitializeComponent()
        {
            _components = new Container();
        }

        #endregion
    }
}
