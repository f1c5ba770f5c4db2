// Names that Pr_Item_Output_In_Out.cs read as GARRERIA.Global.PublicConstants.X.
namespace GARRERIA.Global
{
    internal static partial class PublicConstants
    {
        public const string BUSSINESS_RULES_003 = "BUSSINESS_RULES_003";
        public const string User_Input_NotFull = "User_Input_NotFull";
    }
}
