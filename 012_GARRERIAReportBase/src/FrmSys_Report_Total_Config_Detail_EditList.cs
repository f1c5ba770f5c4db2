using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.ReportBase
{
    /// <summary>
    /// Edit list of the details of a report's total rows: for each total row (by its name) one
    /// detail per column, columns 1 to the number chosen; missing details are added when the list
    /// opens.
    /// </summary>
    public class FrmSys_Report_Total_Config_Detail_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        private string _reportID;
        private string[] _rowID;
        private int _columnCount;

        public FrmSys_Report_Total_Config_Detail_EditList(GARRERIAMain ftsmain, string reportID, string[] rowID, int columncount)
            : base(ftsmain)
        {
            _reportID = reportID;
            _rowID = rowID;
            _columnCount = columncount;
            base.ConfigGrid();
            base.LoadLayout();
            LoadData();
        }

        public override void LoadData()
        {
            if (_rowID == null)
                return;
            DataObject = new Sys_Report_Total_Config_Detail(GARRERIAMain, _reportID, _rowID);
            foreach (string row in _rowID)
            {
                for (int col = 1; col <= _columnCount; col++)
                {
                    if (DataObject.DataTable.Select("Row_ID = '" + row.Replace("'", "''") + "' AND Col_ID = '" + col + "'").Length > 0)
                        continue;
                    DataRow dr = DataObject.AddNew();
                    dr["Report_ID"] = _reportID;
                    dr["Row_ID"] = row;
                    dr["Col_ID"] = col.ToString();
                }
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("Row_ID"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Col_ID"), false, false);
            foreach (string field in new string[] { "Field_Type", "Field_Name", "Field_Info", "Font_Info", "Align", "Mask", "FN_Row_Start", "FN_Row_End" })
                grid.SetTextColumn(DataObject.GetFieldInfo(field), false, false);
            grid.BindData();
        }
    }
}
