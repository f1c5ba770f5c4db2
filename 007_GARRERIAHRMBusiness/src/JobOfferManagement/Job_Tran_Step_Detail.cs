/*
 * Declares an empty class with no members, so its instances carry no data or behaviour.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Runtime.Remoting.Lifetime;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public class  Job_Tran_Step_Detail
    {

    }
}
