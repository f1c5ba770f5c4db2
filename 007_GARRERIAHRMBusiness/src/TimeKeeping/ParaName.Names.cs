// Names that Hr_Time_Work_Tmp.GetAllDataLogTimeAndCalculate.cs read as ParaName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ParaName
    {
        public const string FromDate = "FromDate";
        public const string LogTime = "LogTime";
        public const string Log_Date = "Log_Date";
        public const string ToDate = "ToDate";
        public const string employee_Status = "employee_Status";
    }
}
