using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Meeting_Room_Register : ObjectBase
    {
    }
}
