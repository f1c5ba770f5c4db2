namespace GARRERIA.Global.Security
{
    // The shared (global) library's copies of the project, module and function-type codes: the
    // same codes as GARRERIA.Base.Security's.
    public static class ProjectList
    {
        public static string HRM = GARRERIA.Base.Security.ProjectList.HRM;
    }

    public static class ModuleList
    {
        public static string SHARE = GARRERIA.Base.Security.ModuleList.SHARE;
    }

    public static class MIRORIAFunctionType
    {
        public static string TYPE_CRUD = GARRERIA.Base.Security.MIRORIAFunctionType.TYPE_CRUD;
    }

    public static partial class MIRORIAFunctionCollection
    {
        // Functions of the shared library the HRM classes check, named by their field, as the
        // functions of GARRERIA.Base.Security.MIRORIAFunctionCollection.
        public static MIRORIAFunction CRUD_DM_INOUT_MAP = new MIRORIAFunction("CRUD_DM_INOUT_MAP", string.Empty, string.Empty, string.Empty, MIRORIAFunctionType.TYPE_CRUD, string.Empty);
        public static MIRORIAFunction CRUD_DM_ORG_HTL = new MIRORIAFunction("CRUD_DM_ORG_HTL", string.Empty, string.Empty, string.Empty, MIRORIAFunctionType.TYPE_CRUD, string.Empty);
        public static MIRORIAFunction CRUD_HR_EMPLOYEE_ADDRESS_NEW = new MIRORIAFunction("CRUD_HR_EMPLOYEE_ADDRESS_NEW", string.Empty, string.Empty, string.Empty, MIRORIAFunctionType.TYPE_CRUD, string.Empty);
        public static MIRORIAFunction CRUD_PR_SA_PAYROLL = new MIRORIAFunction("CRUD_PR_SA_PAYROLL", string.Empty, string.Empty, string.Empty, MIRORIAFunctionType.TYPE_CRUD, string.Empty);
        public static MIRORIAFunction CRUD_PR_SA_QTY_YEAR = new MIRORIAFunction("CRUD_PR_SA_QTY_YEAR", string.Empty, string.Empty, string.Empty, MIRORIAFunctionType.TYPE_CRUD, string.Empty);
        public static MIRORIAFunction CRUD_PR_SA_QTY_PLAN = new MIRORIAFunction("CRUD_PR_SA_QTY_PLAN", string.Empty, string.Empty, string.Empty, MIRORIAFunctionType.TYPE_CRUD, string.Empty);
    }
}
