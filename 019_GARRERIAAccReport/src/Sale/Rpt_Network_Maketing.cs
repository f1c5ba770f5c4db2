/*
 * Lists network marketing entries whose EXPIRE_DATE is on or after the period end, with their
 * province, district, commune, hamlet and street names, loading them into the report's template
 * table in one query.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.Tools;

namespace GARRERIA.AccReport.Sale
{
    [Serializable()]
    public class Rpt_Network_Maketing : GARRERIAReport
    {
        public Rpt_Network_Maketing(String ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            // Id names in the user filter are prefixed with nm. so they point at the network table
            // and not at a joined table with the same column. The IdManager restriction for the
            // user's organization is qualified the same way. The LEFT JOINs keep entries whose
            // location ids have no match, with null names.
            String sql = "SELECT  nm.*, s.STREET_NAME, c.COMMUNES_NAME, p.PROVINCE_NAME,h.HAMLET_NAME, d.DISTRICT_NAME\r\n                           FROM     dbo.DM_NETWORK_MAKETING nm\r\n                                    LEFT JOIN\t dbo.DM_PROVINCES p ON nm.PROVINCE_ID = p.PROVINCE_ID\r\n                                    LEFT JOIN\t dbo.DM_DISTRICTS d ON nm.DISTRICT_ID = d.DISTRICT_ID\r\n                                    LEFT JOIN\t dbo.DM_COMMUNES c ON nm.COMMUNE_ID = c.COMMUNES_ID\r\n                                    LEFT JOIN\t dbo.DM_HAMLETS h ON nm.HAMLET_ID = h.HAMLET_ID\r\n\t\t                            LEFT JOIN\t dbo.DM_STREETS s ON nm.STREET_ID = s.STREET_ID   \r\n                           WHERE  EXPIRE_DATE >= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND " + FilterStringWithoutOrganization.
                    Replace("DISTRICT_ID","nm.DISTRICT_ID").Replace("PROVINCE_ID","nm.PROVINCE_ID").Replace("COMMUNE_ID","nm.COMMUNE_ID").Replace("HAMLET_ID","nm.HAMLET_ID").Replace("STREET_ID","nm.STREET_ID") + " AND " + GARRERIAMain.IdManager.GetStringValue("DM_NETWORK_MAKETING", GARRERIAMain.UserInfo.OrganizationID).Replace("NETWORK_MAKETING_ID", "nm.NETWORK_MAKETING_ID")  ;
            
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);
        

        }
    }

}
