// Names that Hr_Plan_OverTime_New.LoadDataByOrg.cs read as User.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class User
    {
        public const string User_Id = "User_Id";
    }
}
