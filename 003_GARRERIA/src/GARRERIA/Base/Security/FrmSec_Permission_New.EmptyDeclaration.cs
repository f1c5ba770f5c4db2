using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Security
{
    public partial class FrmSec_Permission_New : FrmDataEditDetail
    {

    }
}
