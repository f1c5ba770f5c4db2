// Names that Hr_Register_Records.cs reads as Hr_Staff_MobilityFields.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Staff_MobilityFields
    {
        public const string _Employee_ID = "_Employee_ID";
    }
}
