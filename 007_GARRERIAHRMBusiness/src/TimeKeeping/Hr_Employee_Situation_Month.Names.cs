// Names that the callers read as Hr_Employee_Situation_Month.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Employee_Situation_Month
    {
        public const string Orgization_Level_Manager = "Orgization_Level_Manager";
    }
}
