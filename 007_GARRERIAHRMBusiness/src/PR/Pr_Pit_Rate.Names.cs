// Names that the callers read as Pr_Pit_Rate.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Pit_Rate
    {
        public const string Payment_From = "Payment_From";
        public const string Payment_To = "Payment_To";
        public const string Pit_Rate_ID = "Pit_Rate_ID";
        public const string Pit_Rate_Name = "Pit_Rate_Name";
        public const string Pit_Type_ID = "Pit_Type_ID";
        public const string Rate_Order = "Rate_Order";
        public const string Rate_Value = "Rate_Value";
    }
}
