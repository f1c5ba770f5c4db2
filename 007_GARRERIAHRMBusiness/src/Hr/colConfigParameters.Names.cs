// Names that Hr_Certification_View.GetTableHeaderEmp.cs reads as colConfigParameters.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class colConfigParameters
    {
        public const string IsRequied = "IsRequied";
        public const string Parameter = "Parameter";
        public const string Value = "Value";
        public const string ValueParameter = "ValueParameter";
    }
}
