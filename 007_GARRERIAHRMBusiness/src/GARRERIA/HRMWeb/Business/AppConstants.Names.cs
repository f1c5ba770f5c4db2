// Names that LedDisplay.cs reads as AppConstants.X.
namespace GARRERIA.HRMWeb.Business
{
    internal static class AppConstants
    {
        public const string PROCEDURE_LEDDISPLAY_STRING = "PROCEDURE_LEDDISPLAY_STRING";
        public const string SQL_LEDDISPLAY_QUERY_STRING = "";
    }
}
