/*
 * Runs both dictionary lookups for one TempID concurrently on thread-pool tasks and returns them
 * together as a two-element array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using System.Threading.Tasks;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase
    {
        public async Task<Dictionary<string, DataRow>[]> Get_DataFilterEmpLOTAP(string TempID)
        {
            var taskdic = Task.Run(() => Get_DataFilterDic_EmpNo_cur(TempID));
            var taskdicPre = Task.Run(() => Get_DataFilterDic_EmpNoPRE_cur(TempID));
            Task<Dictionary<string, DataRow>>[] taskAll = new Task<Dictionary<string, DataRow>>[] { taskdic, taskdicPre };
            var tasks = await Task.WhenAll(taskAll).ConfigureAwait(false);

            // Index 0 is the _cur lookup and index 1 the PRE one; Result does not block here
            // because WhenAll already finished.
            return new Dictionary<string, DataRow>[] { taskdic.Result, taskdicPre.Result };
        }
    }
}
