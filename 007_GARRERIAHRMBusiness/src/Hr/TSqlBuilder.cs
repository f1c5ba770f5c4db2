// The T-SQL keywords that Emp_Internal_Request_Detail.cs joins into its statements as TSqlBuilder.Instance.X,
// each with the spaces around it that the joins need. With names the bracketed query A, the name the
// outer select reads from.
namespace GARRERIA.HRMBusiness.HR
{
    internal sealed class TSqlBuilder
    {
        public static readonly TSqlBuilder Instance = new TSqlBuilder();

        public string With { get { return "WITH A AS "; } }
        public string BracketBegin { get { return " ( "; } }
        public string BracketEnd { get { return " ) "; } }
        public string Select { get { return " SELECT "; } }
        public string SelectDistinct { get { return " SELECT DISTINCT "; } }
        public string All { get { return " * "; } }
        public string From { get { return " FROM "; } }
        public string Where { get { return " WHERE "; } }
        public string AS { get { return " AS "; } }
        public string Equal { get { return " = "; } }
        public string InnerJoin { get { return " INNER JOIN "; } }
        public string On { get { return " ON "; } }
    }
}
