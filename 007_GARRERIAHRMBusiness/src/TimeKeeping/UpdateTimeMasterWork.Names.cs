// Names that Hr_Time_Work_Tmp.13.cs read as UpdateTimeMasterWork.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class UpdateTimeMasterWork
    {
        public const string It = "It";
    }
}
