// Names that Hr_Switch_Shift_Plan_Detail.cs read as FN.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class FN
    {
        public const string Created_By = "Created_By";
        public const string Created_Date = "Created_Date";
        public const string Day_End = "Day_End";
        public const string Day_Start = "Day_Start";
        public const string Desc = "Desc";
        public const string Detail_Id = "Detail_Id";
        public const string Employee_Id = "Employee_Id";
        public const string Fr_Key = "Fr_Key";
        public const string Giobatdau_Ca_Cu_Dc = "Giobatdau_Ca_Cu_Dc";
        public const string Giobatdau_Ca_Moi = "Giobatdau_Ca_Moi";
        public const string Giobatdau_Ca_Moi_Dc = "Giobatdau_Ca_Moi_Dc";
        public const string Gioketthuc_Ca_Cu = "Gioketthuc_Ca_Cu";
        public const string Gioketthuc_Ca_Cu_Dc = "Gioketthuc_Ca_Cu_Dc";
        public const string Gioketthuc_Ca_Moi_Dc = "Gioketthuc_Ca_Moi_Dc";
        public const string Group_Id = "Group_Id";
        public const string Hr_Switch_Shift_Plan_Detail = "Hr_Switch_Shift_Plan_Detail";
        public const string Id = "Id";
        public const string Is_Night_Shift = "Is_Night_Shift";
        public const string Is_OT_Admin = "Is_OT_Admin";
        public const string Is_OT_Group = "Is_OT_Group";
        public const string LU_By = "LU_By";
        public const string LU_Date = "LU_Date";
        public const string Mode = "Mode";
        public const string PLTD_Hr_Switch_Shift_Plan_Detail_Select = "";
        public const string Pl_Code = "Pl_Code";
        public const string Shift_Code = "Shift_Code";
        public const string Shift_Code_Old = "Shift_Code_Old";
        public const string Shift_Remark = "Shift_Remark";
        public const string Slpt_Hr_Switch_Shift_Plan_Detail_Select = "";
        public const string Total_Time_Work_Real = "Total_Time_Work_Real";
        public const string Total_Time_Work_Real_2 = "Total_Time_Work_Real_2";
        public const string Where = "";
        public const string mdate = "mdate";
    }
}
