// Names that Pr_Employee_Salary.CreateTimeSheet_TP (Pr_Employee_Salary.CreateTimeSheet_TP.cs) reads: tables, columns and
// parameter names are the names they stand for. The SQL pieces of that job (Sql*, ThoiGianDauKyTrenCon,
// NgayGioCong) are not in the tree (the twin job in 007 has them as empty literals too): they are empty here,
// so the job runs through the code but its queries carry no text. SqlAnd and SqlSeparator are what their
// names and the code say (a list separator trimmed as one character); the aliases follow the file's own
// "e." + OrganizationID.
namespace GARRERIA.IIBusiness.PR
{
    internal static class GARRERIA_Names
    {
        internal const string AllOrganization = "";
        internal const string ColCode = "ColCode";
        internal const string ColumnVariable = "ColumnVariable";
        internal const string DataTableName = "DataTableName";
        internal const string Day = "Day";
        internal const string DayEnd = "DayEnd";
        internal const string DayFirst = "DayFirst";
        internal const string DayLast = "DayLast";
        internal const string EffectiveDate = "EffectiveDate";
        internal const string EmployeeID = "EmployeeID";
        internal const string EmployeeIDAlias = "e." + EmployeeID;
        internal const string HamLamTinhTheoChamTap = "HamLamTinhTheoChamTap";
        internal const string IsDisable_Building = "IsDisable_Building";
        internal const string Is_Official = "Is_Official";
        internal const string LoaiCong = "LoaiCong";
        internal const string LoaiCongAlias = "e." + LoaiCong;
        internal const string Luong_thoai_viec_tru_con = "Luong_thoai_viec_tru_con";
        internal const string Luong_thucte_tru_con = "Luong_thucte_tru_con";
        internal const string MonthSalary = "MonthSalary";
        internal const string MonthSalaryIndex = "MonthSalaryIndex";
        internal const string Ngay = "Ngay";
        internal const string NgayGioCong = "";
        internal const string NgayLV_trenconquydinh = "NgayLV_trenconquydinh";
        internal const string NgayTinhCong = "NgayTinhCong";
        internal const string OrganizationID = "OrganizationID";
        internal const string STT_Dong_CD = "STT_Dong_CD";
        internal const string STT_ThuCong_LK = "STT_ThuCong_LK";
        internal const string STT_ngay_CD = "STT_ngay_CD";
        internal const string SqlActualCondition = "";
        internal const string SqlActualJoin = "";
        internal const string SqlActualJoin2 = "";
        internal const string SqlActualJoin3 = "";
        internal const string SqlActualJoinEnd = "";
        internal const string SqlAltSalary1 = "";
        internal const string SqlAltSalary2 = "";
        internal const string SqlAltSalary3 = "";
        internal const string SqlAltSalary4 = "";
        internal const string SqlAltSalary5 = "";
        internal const string SqlAnd = " AND ";
        internal const string SqlEffective1 = "";
        internal const string SqlEffective2 = "";
        internal const string SqlEmployeeInfoEnd = "";
        internal const string SqlEmployeeInfoJoin = "";
        internal const string SqlEmployeeJoin = "";
        internal const string SqlEmployeeJoin2 = "";
        internal const string SqlEmployeeJoinEnd = "";
        internal const string SqlMonthSalary1 = "";
        internal const string SqlMonthSalary2 = "";
        internal const string SqlNormalCondition = "";
        internal const string SqlPeriodBetween = "";
        internal const string SqlSalary01 = "";
        internal const string SqlSalary02 = "";
        internal const string SqlSalary03 = "";
        internal const string SqlSalary04 = "";
        internal const string SqlSalary05 = "";
        internal const string SqlSalary06 = "";
        internal const string SqlSalary07 = "";
        internal const string SqlSalary08 = "";
        internal const string SqlSalary09 = "";
        internal const string SqlSalary10 = "";
        internal const string SqlSalary11 = "";
        internal const string SqlSalary12 = "";
        internal const string SqlSalary13 = "";
        internal const string SqlSalary14 = "";
        internal const string SqlSalary15 = "";
        internal const string SqlSalary16 = "";
        internal const string SqlSalary17 = "";
        internal const string SqlSalary18 = "";
        internal const string SqlSalary19 = "";
        internal const string SqlSalary20 = "";
        internal const string SqlSalary21 = "";
        internal const string SqlSalary22 = "";
        internal const string SqlSalary23 = "";
        internal const string SqlSalary24 = "";
        internal const string SqlSalary25 = "";
        internal const string SqlSalaryFrom = "";
        internal const string SqlSalaryOrder = "";
        internal const string SqlSalarySelect = "";
        internal const string SqlSalaryVariables = "";
        internal const string SqlSeparator = ",";
        internal const string SqlTimeKeeping2 = "";
        internal const string SqlTimeKeeping3 = "";
        internal const string SqlVariableSum1 = "";
        internal const string SqlVariableSum2 = "";
        internal const string SqlVariableUpdate = "";
        internal const string TableAltSalary = "TableAltSalary";
        internal const string TableEffective = "TableEffective";
        internal const string TableEmployee = "TableEmployee";
        internal const string TableEmployeeSalary = "TableEmployeeSalary";
        internal const string TableMonthSalary = "TableMonthSalary";
        internal const string TableTempTimeSheet = "TableTempTimeSheet";
        internal const string TableTimeKeepingDetail = "TableTimeKeepingDetail";
        internal const string TableVariable = "TableVariable";
        internal const string TerminatedDate = "TerminatedDate";
        internal const string ThoiGianDauKyTrenCon = "";
        internal const string ValueFk = "ValueFk";
    }

    internal static class GARRERIA_Strings
    {
        /// <summary>
        /// Joins the pieces in order.
        /// </summary>
        internal static string Construct(params string[] parts)
        {
            return string.Concat(parts);
        }
    }
}
