// Members the other pieces of Hr_Employee_Temp_Import use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Temp_Import
    {
        private int BehaviorID;
        private System.Collections.Generic.List<GARRERIA.Base.Classes.ObjectBase> c8d78e251c8a9a9946cb3a4e99488c082 = new System.Collections.Generic.List<GARRERIA.Base.Classes.ObjectBase>();
    }
}
