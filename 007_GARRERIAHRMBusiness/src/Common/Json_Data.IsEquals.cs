// Json_Data.LoadDataStep.cs compares its texts with IsEquals; no piece of the first commit declares it.
namespace GARRERIA.HRMBusiness.Common
{
    partial class Json_Data
    {
        private static bool IsEquals(string first, string second) { return string.Equals(first, second); }
    }
}
