// Names that Ixvilia_Hr_Employee_Econtract.cs read as SQLString.X.
namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
	internal static partial class SQLString
	{
	}
}
