/*
 * Lays out a report viewer around its group levels. SetTextColorsWhite turns header and footer
 * text white for some report parts. MergeGroupLevels and AddGroupLevels visit each of the five
 * group slots whose field name is not blank and pass it to MergeGroupLevel or AddGroupLevel, which
 * line up that level's group-row cells under the header row's columns. Merge moves cells the row
 * already holds, while Add creates them. Both read the report's field list, filtered to the
 * current part and sorted by order index, and stop at the first field that is not a group field,
 * so only the leading run of group fields is laid out.
 */
using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;

namespace GARRERIA.ReportBase
{
    public partial class GARRERIAReportViewer : GARRERIAReportViewerBase
    {
        #region Private Methods
        /// <summary>
        /// Paints text white in the header band unless the current part is the payslip part, and in
        /// the footer band unless the current part equals Num_File_Report; the two checks are
        /// independent, so either band, both or neither can change.
        /// </summary>
        private void SetTextColorsWhite()
        {
            if (report.Part != (int)PartialReportArrayEnum.Payslip)
            {
                // Each control in the band is cast to XRControl, so every entry of Controls must
                // be one.
                foreach (object obj in reportHeaderBand.Controls)
                {
                    ((XRControl) obj).ForeColor = Color.White;
                }
            }
            if (report.Part != report.Num_File_Report)
            {
                foreach (object obj in reportFooterBand.Controls)
                {
                    ((XRControl) obj).ForeColor = Color.White;
                }
                // The band loop reaches only the band's direct children, so the cells inside the
                // two record tables are set one by one; the null check skips this block when the
                // footer has no control of that name.
                XRTable tbl = (XRTable) reportFooterBand.Controls[RecordsFileColumn];
                if (tbl != null)
                {
                    foreach (object rowObj in tbl.Rows)
                    {
                        foreach (object cellObj in ((XRTableRow) rowObj).Cells)
                        {
                            ((XRControl) cellObj).ForeColor = Color.White;
                        }
                    }
                }
                // Same treatment for the foreign-key record table, looked up by its own name.
                tbl = (XRTable) reportFooterBand.Controls[RecordsFileColumnForeignKey];
                if (tbl != null)
                {
                    foreach (object rowObj in tbl.Rows)
                    {
                        foreach (object cellObj in ((XRTableRow)rowObj).Cells)
                        {
                            ((XRControl) cellObj).ForeColor = Color.White;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Visits slots Group1 to Group5 in order and merges each slot whose field name is not
        /// blank after trimming; the enum values serve directly as indexes into Group_Field.
        /// </summary>
        private void MergeGroupLevels()
        {
            for (int i = (int) GroupColumnEnum.Group1; i <= (int) GroupColumnEnum.Group5; i++)
            {
                if (report.Group_Field[i].Trim() != string.Empty)
                {
                    MergeGroupLevel(i);
                }
            }
        }
        /// <summary>
        /// Same walk as MergeGroupLevels, but each configured slot gets new cells through
        /// AddGroupLevel instead of having existing cells moved.
        /// </summary>
        private void AddGroupLevels()
        {
            for (int i = (int) GroupColumnEnum.Group1; i <= (int) GroupColumnEnum.Group5; i++)
            {
                if (report.Group_Field[i].Trim() != string.Empty)
                {
                    AddGroupLevel(i);
                }
            }
        }        
        /// <summary>
        /// Re-aligns the cells a group row already holds for slot key to the header row's columns;
        /// AddGroupLevel repeats the same lookup and guards, so a change to the name scheme or the
        /// guards must be made in both.
        /// </summary>
        private void MergeGroupLevel(int key)
        {
            XRTable tbl = null;
            XRTableRow row = null;
            // Each group slot owns one table and one row: Group1 maps to Level0Table and
            // GroupRow0, and so on up to Group5 with Level4Table and GroupRow4.
            switch (key)
            {                
                case (int)GroupColumnEnum.Group1:
                    tbl = Level0Table;
                    row = GroupRow0;
                    break;
                case (int)GroupColumnEnum.Group2:
                    tbl = Level1Table;
                    row = GroupRow1;
                    break;
                case (int)GroupColumnEnum.Group3:
                    tbl = Level2Table;
                    row = GroupRow2;
                    break;
                case (int)GroupColumnEnum.Group4:
                    tbl = Level3Table;
                    row = GroupRow3;
                    break;
                case (int)GroupColumnEnum.Group5:
                    tbl = Level4Table;
                    row = GroupRow4;
                    break;
            }
            // Field rows of the current part, sorted by ORDERINDEX; deleted rows are left out
            // because only current rows are viewed.
            DataView dv = new DataView(report.sys_reportfield.DataTable, sys_reportfield.F_ReportID + " = " + report.Part,
                                       sys_reportfield.ORDERINDEX, DataViewRowState.CurrentRows);
            string bindingName = GetFirstFieldValue();
            if (key == (int) GroupColumnEnum.Group5)
            {
                string bindingNameMonth = GetLastFieldValue();
            }            

            // Name of the order field, compared below with the name of the last leading group
            // cell.
            string sPositionCellName = GetOrderFieldValue();
            string ogroupfield = report.Group_Field[key];
            // The group's caption cell is named from "Cell_Month", the distance of key from Group5
            // and the group field, so the Group5 row uses distance 0; if the row has no such cell
            // the method does nothing.
            XRTableCell cellTbl = (XRTableCell)row.Cells["Cell_Month" + Convert.ToString(((int)GroupColumnEnum.Group5) - key) + ogroupfield];
            // Cell for the space after the group columns, named from "Cell_" and key plus the
            // value of Group1.
            XRTableCell cellPosition = (XRTableCell)row.Cells["Cell_" + Convert.ToString(key + (int)GroupColumnEnum.Group1)];
            if (cellTbl != null)
            {
                XRTableCell cellPositionFirstColumn = FindFirstGroupCell();
                if (cellPositionFirstColumn != null)
                {
                    XRTableCell cellTblFirstColumn = (XRTableCell)headerRow.Cells[ogroupfield];
                    if (cellTblFirstColumn != null)
                    {
                        // Work goes on only when this group's header column starts at or left of
                        // the last leading group column and that column is not the order field.
                        if (cellTblFirstColumn.Left <= cellPositionFirstColumn.Left)
                        {
                            if (!string.Equals(cellPositionFirstColumn.Name, sPositionCellName))
                            {
                                // Layout is suspended so the cell moves below are applied to the
                                // table as one change.
                                tbl.BeginInit();
                                row.SuspendLayout();
                                if (cellPosition != null)
                                {
                                    // Keeps the right edge and moves the left edge to the right of
                                    // the last group column: with Left 0, Width 300 and that
                                    // column's Right 120, the cell becomes Left 120, Width 180; at
                                    // width 10 or less it is removed.
                                    int left = cellPosition.Left;
                                    cellPosition.Left = cellPositionFirstColumn.Right;
                                    cellPosition.Width = cellPosition.Width - (cellPositionFirstColumn.Right - left);
                                    if (cellPosition.Width <= 10)
                                    {
                                        row.Cells.Remove(cellPosition);
                                    }
                                }
                                // Walks only the leading run of group fields; the loop ends at the
                                // first field that is not a group field.
                                foreach (DataRowView set in dv)
                                {
                                    string str2 = set[sys_reportfield.FieldName].ToString();
                                    if (!IsGroupField(str2))
                                    {
                                        break;
                                    }
                                    XRTableCell cell = (XRTableCell)headerRow.Cells[str2];
                                    // The group's own field sizes the caption cell; any other
                                    // group field is matched with a cell named from
                                    // GetSWithNameCellGH, the distance from Group5 and the field
                                    // name, which must already be in the row.
                                    if (ogroupfield.Equals(str2))
                                    {
                                        cellTbl.Left = cell.Left;
                                        cellTbl.Width = cell.Width;
                                        continue;
                                    }
                                    XRTableCell cell3 = (XRTableCell)row.Cells[GetSWithNameCellGH(key) + Convert.ToString(((int)GroupColumnEnum.Group5) - key) + str2];
                                    cell3.Left = cell.Left;
                                    cell3.Width = cell.Width;
                                }
                                row.ResumeLayout();
                                tbl.EndInit();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the cells of a group row for slot key with the same lookup, guards and trimming
        /// of the position cell as MergeGroupLevel, but each other leading group field gets a new,
        /// empty cell instead of an existing one being moved.
        /// </summary>
        private void AddGroupLevel(int key)
        {
            XRTable tbl = null;
            XRTableRow row = null;
            switch (key)
            {
                case (int)GroupColumnEnum.Group1:
                    tbl = Level0Table;
                    row = GroupRow0;
                    break;
                case (int)GroupColumnEnum.Group2:
                    tbl = Level1Table;
                    row = GroupRow1;
                    break;
                case (int)GroupColumnEnum.Group3:
                    tbl = Level2Table;
                    row = GroupRow2;
                    break;
                case (int)GroupColumnEnum.Group4:
                    tbl = Level3Table;
                    row = GroupRow3;
                    break;
                case (int)GroupColumnEnum.Group5:
                    tbl = Level4Table;
                    row = GroupRow4;
                    break;
            }
            DataView dv = new DataView(report.sys_reportfield.DataTable, sys_reportfield.F_ReportID + " = " + report.Part,
                                       sys_reportfield.ORDERINDEX, DataViewRowState.CurrentRows);
            string bindingName = GetFirstFieldValue();
            if (key == (int)GroupColumnEnum.Group5)
            {
                string bindingNameMonth = GetLastFieldValue();
            }             
            string sPositionCellName = GetOrderFieldValue();
            string ogroupfield = report.Group_Field[key];
            XRTableCell cellTbl = (XRTableCell)row.Cells["Cell_Month" + Convert.ToString(((int)GroupColumnEnum.Group5) - key) + ogroupfield];
            XRTableCell cellPosition = (XRTableCell)row.Cells["Cell_" + Convert.ToString(key + (int)GroupColumnEnum.Group1)];
            if (cellTbl != null)
            {
                XRTableCell cellPositionFirstColumn = FindFirstGroupCell();
                if (cellPositionFirstColumn != null)
                {
                    XRTableCell cellTblFirstColumn = (XRTableCell)headerRow.Cells[ogroupfield];
                    if (cellTblFirstColumn != null)
                    {
                        if (cellTblFirstColumn.Left <= cellPositionFirstColumn.Left)
                        {
                            if (!string.Equals(cellPositionFirstColumn.Name, sPositionCellName))
                            {
                                ((ISupportInitialize)tbl).BeginInit();
                                if (cellPosition != null)
                                {
                                    int left = cellPosition.Left;
                                    cellPosition.Left = cellPositionFirstColumn.Right;
                                    cellPosition.Width = cellPosition.Width - (cellPositionFirstColumn.Right - left);
                                    if (cellPosition.Width <= 10)
                                    {
                                        row.Cells.Remove(cellPosition);
                                    }
                                }
                                // j starts at the value of Group1, goes up once per leading group
                                // field walked, and sets where each new cell is placed in the row.
                                int j = (int) GroupColumnEnum.Group1;
                                foreach (DataRowView set in dv)
                                {
                                    string fieldName = set[sys_reportfield.FieldName].ToString();
                                    if (!IsGroupField(fieldName))
                                    {
                                        break;
                                    }
                                    XRTableCell cell = (XRTableCell)headerRow.Cells[fieldName];
                                    if (ogroupfield.Equals(fieldName))
                                    {
                                        cellTbl.Left = cell.Left;
                                        cellTbl.Width = cell.Width;
                                    }
                                    else
                                    {
                                        // The name follows the same scheme MergeGroupLevel uses to
                                        // find these cells later.
                                        XRTableCell outCell = new XRTableCell
                                                                  {
                                                                      Name =
                                                                          GetSWithNameCellGH(key) + Convert.ToString(((int)GroupColumnEnum.Group5) - key) + fieldName
                                                                  };
                                        outCell.Text = string.Empty;
                                        int index = row.Cells.Add(outCell);
                                        // When Show_Order is set the index is shifted by the value
                                        // of Group1 once more; j also advances on the group's own
                                        // field, so the new cells keep field order.
                                        if (report.Show_Order)
                                        {
                                            row.Cells.SetChildIndex(outCell, j + (int)GroupColumnEnum.Group1);
                                        }
                                        else
                                        {
                                            row.Cells.SetChildIndex(outCell, j);
                                        }                                        
                                        // Placed under the header column of the same field.
                                        outCell.Left = cell.Left;
                                        outCell.Width = cell.Width;
                                    }
                                    j++;
                                }
                                ((ISupportInitialize)tbl).EndInit();
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Lấy label Vị trí
        /// </summary>
        private XRTableCell FindFirstGroupCell()
        {
            //Lấy cell lớn nhất
            XRTableCell cell = null;
            // Returns the header cell of the last field in the leading run of group fields: fields
            // A and B that are group fields followed by C that is not gives the cell for B.
            DataView dv = new DataView(report.sys_reportfield.DataTable, sys_reportfield.F_ReportID + " = " + report.Part,
                                       sys_reportfield.ORDERINDEX, DataViewRowState.CurrentRows);
            foreach (DataRowView set in dv)
            {
                string sName = set[sys_reportfield.FieldName].ToString();
                // Stops at the first non-group field; if that is the very first field, cell is
                // still null.
                if (!IsGroupField(sName))
                {
                    return cell;
                }
                cell = (XRTableCell)headerRow.Cells[sName];
            }
            // Reached when every field of the part is a group field or the part has none, so null
            // is returned in those cases too.
            return null;
        }

        /// <summary>
        /// Function check Column Has Group Index
        /// </summary>
        /// <param name="columnname"></param>
        /// <returns></returns>
        private bool IsGroupField(string columnname)
        {
            // Exact, case-sensitive match against any of the five slots.
            for (int i = (int) GroupColumnEnum.Group1; i <= (int) GroupColumnEnum.Group5; i++)
            {
                if (columnname.Equals(report.Group_Field[i]))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Formats a cell from the field row found by column name: boolean fields go to
        /// ApplyCellFormat with the SYM value, which must hold a boxed int, number fields to
        /// ApplyTextAlignment and string fields to ApplyLabelLayout, each with the caption; other
        /// types or an unknown column leave the cell unchanged.
        /// </summary>
        private void ApplyFieldFormat(XRTableCell cell, string columnName)
        {
            DataRow rowColumn = report.sys_reportfield.GetRow(columnName);
            if (rowColumn != null)
            {
                string sType = rowColumn[sys_reportfield.FieldType].ToString();
                switch (sType)
                {
                    case sys_reportfield.TypeBoolean:
                        ApplyCellFormat(cell, (int)rowColumn[sys_reportfield.SYM], rowColumn[sys_reportfield.Caption].ToString());
                        break;
                    case sys_reportfield.TypeNumber:
                        ApplyTextAlignment(cell, rowColumn[sys_reportfield.Caption].ToString());
                        break;
                    case sys_reportfield.TypeString:
                        ApplyLabelLayout(cell, rowColumn[sys_reportfield.Caption].ToString());
                        break;
                }
            }
        }
        /// <summary>
        /// Function Clear Data
        /// </summary>
        public void ClearData()
        {
            // Passes the report's data set and then the viewer's own dataSet to
            // Functions.ClearDataSet.
            Functions.ClearDataSet(report.DataSet);
            Functions.ClearDataSet(dataSet);
        }
        /// <summary>
        /// Convert to string
        /// </summary>
        /// <param name="ovar"></param>
        /// <returns></returns>
        private string ConvertToText(object ovar)
        {
            // Delegates to ConvertToStringBase with the number culture taken from the system
            // variables and the viewer's captionText.
            return base.ConvertToStringBase(ovar, garreriaMain.SystemVars[SystemVarsConsts.CULTURE_NUMBER].ToString(), captionText);
        }
        #endregion
    }
}
