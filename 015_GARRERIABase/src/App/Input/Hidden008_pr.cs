// The same kind of classes as PackedStringTable.cs and Hidden007_*.cs, for the query texts that the
// screens of part 008's folders PR and PIT read by name. The texts are not in the source tree and
// these classes hold none of them: every text reads as empty.
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.PR
{
	/// <summary>Rpt_PR_Employee_Salary_Lock.cs: the query of the salary-lock print (parameter @payroll).</summary>
	internal static class PR_Salary_SqlString
	{
		internal const string _LockPrintSalary = "";
	}
}

namespace GARRERIA.HRMUI.PIT
{
	/// <summary>Rpt_Pit_RegTaxcode.cs: the queries of the tax-code registration report (employees, addresses).</summary>
	internal class PIT_RegTaxcode
	{
		internal PIT_RegTaxcode(GARRERIAMain ftsmain)
		{
		}

		internal string PIT_RPT_REGTAXCODE_S(string listEmployeeId, string condition)
		{
			return string.Empty;
		}

		internal string PIT_RPT_REG_TAXCODE_A(string listEmployeeId, string condition)
		{
			return string.Empty;
		}
	}
}
