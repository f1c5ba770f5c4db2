// Names that Pr_Employee_Salary_Base_NS.cs read as HRMConstant.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class HRMConstant
    {
        public const string ACTIVE = "ACTIVE";
        public const string ADDRESS = "ADDRESS";
        public const string CLIENTNAME = "CLIENTNAME";
        public const string CLIENTNEEDWRITE = "CLIENTNEEDWRITE";
        public const string CO_DOI_TUONG = "CO_DOI_TUONG";
        public const string DATETIMEEND = "DATETIMEEND";
        public const string DAU_KY_PHEP = "DAU_KY_PHEP";
        public const string DAU_KY_VANG = "DAU_KY_VANG";
        public const string DAY_END = "DAY_END";
        public const string DAY_START = "DAY_START";
        public const string DETAIL_ID = "DETAIL_ID";
        public const string Detail_Id = "Detail_Id";
        public const string EMPLOYEE = "EMPLOYEE";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string Employee_Id = "Employee_Id";
        public const string GIO_DEM_NGAY_TOI_THU7 = "GIO_DEM_NGAY_TOI_THU7";
        public const string GIO_DEM_THU7 = "GIO_DEM_THU7";
        public const string GIO_LE = "GIO_LE";
        public const string GIO_NGAY_TOI_LE = "GIO_NGAY_TOI_LE";
        public const string GIO_NGAY_TOI_THU7 = "GIO_NGAY_TOI_THU7";
        public const string GIO_TANG = "GIO_TANG";
        public const string GIO_TANG_CA_NGAY_THUONG_125 = "GIO_TANG_CA_NGAY_THUONG_125";
        public const string GIO_THU7 = "GIO_THU7";
        public const string GROUP_ID = "GROUP_ID";
        public const string MOI_KY_DU = "MOI_KY_DU";
        public const string MOI_KY_DU_THAN_NHAN = "MOI_KY_DU_THAN_NHAN";
        public const string MOI_KY_VANG = "MOI_KY_VANG";
        public const string NL_TANG_THEM_KHAC = "NL_TANG_THEM_KHAC";
        public const string Ngay = "Ngay";
        public const string ORD = "ORD";
        public const string ORGANIZATION = "ORGANIZATION";
        public const string ORG_ID = "ORG_ID";
        public const string ORG_NAME = "ORG_NAME";
        public const string PR_EMPLOYEE_SALARY = "PR_EMPLOYEE_SALARY";
        public const string PR_SALARY_REASON = "PR_SALARY_REASON";
        public const string REASON_ID = "REASON_ID";
        public const string ROWGUID = "ROWGUID";
        public const string SHIFT_ID = "SHIFT_ID";
        public const string SO_GIO_ADJ16 = "SO_GIO_ADJ16";
        public const string SO_GIO_ADJ22 = "SO_GIO_ADJ22";
        public const string SO_GIO_ADJ24 = "SO_GIO_ADJ24";
        public const string SO_GIO_ADJ25 = "SO_GIO_ADJ25";
        public const string SO_GIO_ADJ28 = "SO_GIO_ADJ28";
        public const string SO_GIO_ADJ3 = "SO_GIO_ADJ3";
        public const string SO_GIO_ADJ33 = "SO_GIO_ADJ33";
        public const string SO_GIO_ADJ35 = "SO_GIO_ADJ35";
        public const string SO_GIO_ADJ36 = "SO_GIO_ADJ36";
        public const string SO_GIO_ADJ38 = "SO_GIO_ADJ38";
        public const string SO_GIO_ADJ4 = "SO_GIO_ADJ4";
        public const string SO_GIO_ADJ55 = "SO_GIO_ADJ55";
        public const string SO_GIO_ADJ60 = "SO_GIO_ADJ60";
        public const string SO_GIO_AJD = "SO_GIO_AJD";
        public const string SO_GIO_DEM_TOI = "SO_GIO_DEM_TOI";
        public const string SO_GIO_DI_VIEC = "SO_GIO_DI_VIEC";
        public const string SO_GIO_NGHI_DEM = "SO_GIO_NGHI_DEM";
        public const string SO_GIO_OT_NGAY_THUONG = "SO_GIO_OT_NGAY_THUONG";
        public const string SO_GIO_YC_DI_LAM = "SO_GIO_YC_DI_LAM";
        public const string SO_NGAY_DA_HOC = "SO_NGAY_DA_HOC";
        public const string SO_PHUT_CHAY_TRE = "SO_PHUT_CHAY_TRE";
        public const string SO_PHUT_VE_SOM = "SO_PHUT_VE_SOM";
        public const string Shift_Id = "Shift_Id";
        public const string TYPE_DATA = "TYPE_DATA";
        public const string WHENUPDATE = "";
        public const string WHOUPDATE = "";
    }
}
