/*
 * Moves rows whose EmployeeId makes ChekInvalidEmployeeId return true out of excelData into a copy
 * with the same columns, then hands only the remaining rows to base.ImportData.
 */
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Tools;
using System.Data;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase
    {
        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            // Matches are removed in a second loop, since removing from excelData.Rows during its
            // enumeration would throw.
            List<DataRow> invalidRows = new List<DataRow>();
            DataTable dt;
            foreach (DataRow row in excelData.Rows)
            {
                if (this.ChekInvalidEmployeeId(row["EmployeeId"].ToString()))
                {
                    invalidRows.Add(row);
                }
            }

            // Clone copies the columns only, so dt starts empty.
            dt = excelData.Clone();
            foreach (DataRow modifyRow in invalidRows)
            {
                // Copy before removing the row from excelData, so its values are kept in dt.
                dt.ImportRow(modifyRow);
                excelData.Rows.Remove(modifyRow);
            }

            base.ImportData(excelData, dm_template_detail, is_modify);
        }
    }
}
