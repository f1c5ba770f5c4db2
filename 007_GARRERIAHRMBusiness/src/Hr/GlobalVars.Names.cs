// Names that Hr_Employee_Leave_About_New.LoadFields.cs reads as GlobalVars.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GlobalVars
    {

        internal static class Date
        {
            public const string MapperSeperator = "MapperSeperator";
            public const string UpdateSeperator = "UpdateSeperator";
        }
    }
}
