// Names that Hr_Time_Work_Manual_Ration.cs read as PR_Annual_Pay.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class PR_Annual_Pay
    {
        public const string DEL_IF = "DEL_IF";
    }
}
