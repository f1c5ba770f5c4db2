// Names that Hr_Employee_Contract.AddAndUpdate.cs reads as UpdateString.X (an index list).
namespace GARRERIA.HRMBusiness.HR
{
    internal enum UpdateString
    {
        CODE_USER,
        LOCAL_NETWORK,
        IPADDRESS,
        TERMINALID,
        MACHINENAME
    }
}
