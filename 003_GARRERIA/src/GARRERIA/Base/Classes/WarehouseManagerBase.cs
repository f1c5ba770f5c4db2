/*
 * WarehouseManagerBase is a serializable base for warehouse cost calculation that keeps a
 * reference to the main application object. Its three cost methods are virtual with empty bodies
 * here, so a call does work only through a subclass that overrides them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;

namespace GARRERIA.Base.Classes
{
    [Serializable]
   
        public class WarehouseManagerBase
        {
            /// <summary>
            /// Set only by the constructor, and public so overriding classes can reach the main
            /// object.
            /// </summary>
            public GARRERIAMain mGARRERIAMain;

            public WarehouseManagerBase(GARRERIAMain ftsmain)
            {
                mGARRERIAMain = ftsmain;
            }


            //Tính giá vốn theo kỳ
            public virtual void CalculateAverageCost(Systems.ReportPeriod dataperiod, string itemtypeid)
            {

            }

            /// <summary>
            /// Takes a single warehouse id plus a list of warehouse ids, both passed to any
            /// override.
            /// </summary>
            public virtual void CalculateAverageCostByReceipt(Systems.ReportPeriod dataperiod, string warehouseid, List<string> recalculatewarehouselist)
            {


            }
            public virtual void CalculateAverageCost(Systems.ReportPeriod dataperiod, string warehouseid, string itemtypeid)
            {

            }
        }
}
