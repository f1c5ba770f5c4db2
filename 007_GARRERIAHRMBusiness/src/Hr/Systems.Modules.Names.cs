// Names that Hr_Employee_Info_View.UpdateData.cs reads as GARRERIA.Base.Systems.Modules.X.
namespace GARRERIA.Base.Systems
{
    internal static class Modules
    {
        internal static class CustomerConstants
        {
            public const string Ixderel = "Ixderel";
        }
    }
}
