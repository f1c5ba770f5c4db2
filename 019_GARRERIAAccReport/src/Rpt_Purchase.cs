/*
 * Loads every purchase_view row that matches the report filter and has a tran_date from the
 * period's start to its end, both days included, into the report's template table. CalculateReport
 * builds the SQL text and the main database object runs it.
 */
using System;
using System.Data;
using GARRERIA.Base ;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms ;
using GARRERIA.Base.Utilities ;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport
{
    [Serializable ]
    public class Rpt_Purchase : GARRERIAReport
    {
        public Rpt_Purchase (string ma_baocao , GARRERIAMain esoftMain)
            : base(ma_baocao, esoftMain)
        {            
        }

        public override void CalculateReport()
        {

            string sqlstr =
                "select * from purchase_view where " + FilterString +
            " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) ;
            System.Data.Common.DbCommand CmdSelect = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);

            GARRERIAMain.DbMain.LoadDataSet(CmdSelect, DataSet, Template_Table_Tmp);    
        }

    }
}
