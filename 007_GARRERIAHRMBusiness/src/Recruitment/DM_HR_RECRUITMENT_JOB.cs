/*
 * Builds an in-memory two-row lookup table of wait-contract options, pairing the codes DK1 and DK2
 * with display names from the caller's resource manager.
 */
#region SYSTEM
using System;
using System.Data;
using System.Text;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness;
#endregion
namespace GARRERIA.HRMBusiness.Recruitment
{
    public static class Dm_Hr_Recruitment_Job
    {
        /// <summary>
        /// These codes are public, mutable statics, so each table built takes their values at call
        /// time.
        /// </summary>
        public static String DK1 = "DK1";
        public static String DK2 = "DK2";
        /// <summary>
        /// Each call returns a new table, so callers may change their copy freely.
        /// </summary>
        public static DataTable Get_Dm_Dk_Wait_Contract(GARRERIAMain garreriaMain)
        {

            DataTable _dt = new DataTable("Dm_Dk_Wait_Contract");
            DataColumn _dcId = _dt.Columns.Add("DM_DK_WAIT_CONTRACT");
            DataColumn _dcLanguageName = _dt.Columns.Add("DM_DK_WAIT_CONTRACT_NAME");

            // Rows are added DK1 first, then DK2, which fixes their order in the table.
            DataRow _dr1 = _dt.NewRow();
            _dr1["DM_DK_WAIT_CONTRACT"] = DK1;
            _dr1["DM_DK_WAIT_CONTRACT_NAME"] = garreriaMain.ResourceManager.GetLocalizedText("DM_DK_WAIT_CONTRACT1", "DM_DK_WAIT_CONTRACT1");
            _dt.Rows.Add(_dr1);

            DataRow _dr2 = _dt.NewRow();
            _dr2["DM_DK_WAIT_CONTRACT"] = DK2;
            _dr2["DM_DK_WAIT_CONTRACT_NAME"] = garreriaMain.ResourceManager.GetLocalizedText("DM_DK_WAIT_CONTRACT2", "DM_DK_WAIT_CONTRACT2");
            _dt.Rows.Add(_dr2);
            return _dt;
        }

    }


}
