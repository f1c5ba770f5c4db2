// ImportHeader, which Rpt_Email_Reset_Password.GetVarList reads and no piece of the class declares: the
// list of count variable slots the caller fills in.
namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class Rpt_Email_Reset_Password
    {
        private static string[] ImportHeader(int count)
        {
            return new string[count];
        }
    }
}
