// GlobalStaticConstVariable.StringBuilderService.Append, which Hr_Payment_Period.cs uses to join SQL text,
// ids and log texts.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class GlobalStaticConstVariable
    {
        internal static class StringBuilderService
        {
            /// <summary>The parts joined in order.</summary>
            internal static string Append(params object[] parts)
            {
                return string.Concat(parts);
            }
        }
    }
}
