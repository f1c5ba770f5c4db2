/*
 * Gives the partial class a public constructor that does no work.
 */
namespace GARRERIA.HRMUI.Systems
{
    public partial class GetTypeHRMDic
    {
        public GetTypeHRMDic()
        {
        }
    }
}
