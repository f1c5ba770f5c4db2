// Names that Hr_Work_Online.cs read as SqlHelpper.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SqlHelpper
    {
        public const string SPLIT_CHARACTER = "SPLIT_CHARACTER";
    }
}
