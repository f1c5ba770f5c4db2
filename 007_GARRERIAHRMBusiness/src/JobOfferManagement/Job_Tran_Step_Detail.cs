using GARRERIA.Base.Classes;
using GARRERIA.Global.BaseObjects.sAdmin;
using GARRERIA.HRM.Shared.Business.sLog;
using GARRERIA.HRMBusiness.TADataHubManagement;
using GARRERIA.Share.Shared.Business.sAdmin;
using GARRERIA.Tools;
using GARRERIA.Tools.Classes;
using GARRERIA.Tools.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Runtime.Remoting.Lifetime;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    /// <summary>
    /// This class declares no members yet, so an instance carries no data.
    /// </summary>
    public class  Job_Tran_Step_Detail
    {

    }
}
