using System.Data;
using System.Data.Common;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Security
{
    /// <summary>The devices a user has logged in from (SEC_USER_DEVICE rows of that user), read-only.</summary>
    public class FrmSec_User_Device_List : FrmDataList
    {
        public const string TABLE_NAME = "SEC_USER_DEVICE";

        private readonly string userId;
        private DataTable devices;

        public FrmSec_User_Device_List(GARRERIAMain ftsmain, string userId)
            : base(ftsmain, TABLE_NAME, true)
        {
            this.userId = userId ?? string.Empty;
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM " + TABLE_NAME + " WHERE USER_ID = @USER_ID");
            GARRERIAMain.DbMain.AddInParameter(cmd, "@USER_ID", DbType.String, userId);
            devices = GARRERIAMain.DbMain.LoadDataTable(cmd, TABLE_NAME);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(devices);
            grid.BindDataTable();
        }
    }
}
