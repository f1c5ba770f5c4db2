// Names that Pr_Employee_Salary.DayTotalAndPIT.cs read as FunctionHR.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class FunctionHR
    {
        /// <summary>DataMember[name]: the DataSet table that holds the named list (it bears that name).</summary>
        public static readonly DataMemberNames DataMember = new DataMemberNames();

        internal sealed class DataMemberNames
        {
            public string this[string name] { get { return name; } }
        }
    }
}
