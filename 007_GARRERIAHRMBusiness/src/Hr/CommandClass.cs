// Hr_Labor_Plan.LoadData starts its command as new CommandClass().InitCm and builds the real command
// with GetSqlStringCommand before any use: no command is built yet.
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    internal class CommandClass
    {
        public DbCommand InitCm
        {
            get { return null; }
        }
    }
}
