// The statements Hr_Position_Kpi.cs reads as SQLCollection.Hr_Position.X and SQLCollection.Hr_Position_Kpi.X.
// Their SQL text is not in the tree: each gives its own name as the statement id.
namespace GARRERIA.HRMBusiness.EVALUATION
{
    internal static class SQLCollection
    {
        internal static class Hr_Position
        {
            internal static string Hr_position3() { return "Hr_position3"; }
            internal static string Hr_position4(params string[] parts) { return "Hr_position4"; }
            internal static string Hr_position5(params string[] parts) { return "Hr_position5"; }
        }

        internal static class Hr_Position_Kpi
        {
            internal static string Load_Hr_Position_Kpi(params string[] parts) { return "Load_Hr_Position_Kpi"; }
            internal static string Load_Hr_Position_Kpi1(params string[] parts) { return "Load_Hr_Position_Kpi1"; }
            internal static string Load_Hr_Position_Kpi2() { return "Load_Hr_Position_Kpi2"; }
            internal static string Load_Hr_Position_Kpi_EMPTY() { return "Load_Hr_Position_Kpi_EMPTY"; }
        }
    }
}
