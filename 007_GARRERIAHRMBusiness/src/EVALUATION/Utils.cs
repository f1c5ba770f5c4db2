// Utils.IsEmpty, which Hr_Evaluation_Profile.cs checks its key with (neither JobOfferManagement.Utils nor
// TempHtml.Utils, which that file also imports, has it).
namespace GARRERIA.HRMBusiness.EVALUATION
{
    internal static class Utils
    {
        /// <summary>True when the value is missing or is the text that stands for none.</summary>
        internal static bool IsEmpty(string value, string noneValue)
        {
            return value == null || string.Equals(value, noneValue);
        }
    }
}
