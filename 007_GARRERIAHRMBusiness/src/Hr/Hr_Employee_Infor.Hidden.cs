// The packed-text reader that Hr_Employee_Infor.EmployeeLookups.cs calls as l(key, index). As PackedStringTable.cs
// (015_GARRERIABase/src/App/Input): the payload is not in the source tree, so every text reads as empty.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Infor
    {
        private static string l(string key, int index)
        {
            return string.Empty;
        }
    }
}
