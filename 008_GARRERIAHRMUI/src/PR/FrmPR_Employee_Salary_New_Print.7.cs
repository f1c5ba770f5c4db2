using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMCore.SqlStringMP;
using DevExpress.XtraReports.UI;
using GARRERIA.HRMUI.STD;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_New_Print : FrmTranPrint
    {
    }
}
