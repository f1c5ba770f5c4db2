// Names that Hr_Request_Err_Timekeeping.cs read as NameResource.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class NameResource
    {
        public const string Resource1194280 = "Resource1194280";
        public const string Resource138076 = "Resource138076";
        public const string Resource138080 = "Resource138080";
        public const string Resource138142 = "Resource138142";
        public const string Resource138145 = "Resource138145";
        public const string Resource138177 = "Resource138177";
        public const string Resource138186 = "Resource138186";
        public const string Resource157156 = "Resource157156";
        public const string Resource596020 = "Resource596020";
        public const string Resource773863 = "Resource773863";
        public const string Resource844665 = "Resource844665";
    }
}
