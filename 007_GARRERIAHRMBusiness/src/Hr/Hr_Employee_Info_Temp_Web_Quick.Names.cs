// The name that FrmHr_Employee_Info_Approved_List.cs reads as Hr_Employee_Info_Temp_Web_Quick.c_TB_Tree_Unit_No:
// the table of the unit tree in the object's DataSet.
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Info_Temp_Web_Quick
    {
        public const string c_TB_Tree_Unit_No = "Tree_Unit_No";
    }
}
