using DevExpress.DataProcessing;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.Xpo;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Lifetime;

namespace GARRERIA.HRMBusiness.JobOfferManagement {
    public partial class Job_Tran_Config : GARRERIA.Base.Classes.ObjectBase {

    }
    


}
