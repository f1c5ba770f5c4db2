namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Guest_Management
    {
        /// <summary>The text joiner that LoadData reads as this.StringManager.CombineString(parts).</summary>
        TextJoiner StringManager
        {
            get { return TextJoiner.Instance; }
        }

        internal sealed class TextJoiner
        {
            internal static readonly TextJoiner Instance = new TextJoiner();

            /// <summary>The parts of a statement joined with single spaces (statement, "where", condition, "and", ...).</summary>
            internal string CombineString(params string[] parts)
            {
                return string.Join(" ", parts);
            }
        }
    }
}
