namespace GARRERIA.Base.Security
{
    public static partial class ActionType
    {
        // Further action codes the HRM classes log or compare with; each value is its field name,
        // as the other codes.
        public static string NEW = "NEW";
        public static string PERMISION_RIGHT_CHANGE = "PERMISION_RIGHT_CHANGE";
        public static string PERMISION_RIGHT_ACTIVE = "PERMISION_RIGHT_ACTIVE";
        public static string PERMISION_RIGHT_DELETE = "PERMISION_RIGHT_DELETE";
        public static string ActionFromOtherForm = "ActionFromOtherForm";
    }
}
