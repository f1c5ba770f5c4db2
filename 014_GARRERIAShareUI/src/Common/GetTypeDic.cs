using System.Data.SqlTypes;

namespace GARRERIA.ShareUI.Common
{
    public partial class GetTypeDic
    {
       
    }
}
