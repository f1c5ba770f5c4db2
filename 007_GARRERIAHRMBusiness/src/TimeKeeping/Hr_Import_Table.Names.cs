// Names that Hr_Time_Work_Manual_Ration.cs read as Hr_Import_Table.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Import_Table
    {
        public const string INFORMATION = "INFORMATION";
    }
}
