/*
 * Reads the worksheet names of an Excel workbook through EPPlus. It returns them either as a
 * one-column DataTable or as a list of combo box items. Both methods open the file, walk the
 * worksheets from 1 to Count in workbook order, and dispose the package before returning.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using OfficeOpenXml;
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using GARRERIA.Tools;

namespace GARRERIA.ShareBusiness.Common
{
    public partial class ImportBase
    {
        #region Contructor
        public ImportBase()
        {
        }
        #endregion

        #region Method static
        /// <summary>
        /// Returns one row per worksheet, in workbook order, in the single string column Col_Name,
        /// whose default is an empty string.
        /// </summary>
        public static DataTable GetExcelSheetNames2007(string excelFile)
        {
            DataTable dtExcelSheetName = new DataTable();
            DataColumn dc = new DataColumn("Col_Name", Type.GetType("System.String"));
            dc.DefaultValue = "";
            dtExcelSheetName.Columns.Add(dc);

            // The using block disposes the package, which releases the file once the names have
            // been copied.
            using (ExcelPackage package = new ExcelPackage(new FileInfo(excelFile)))
            {
                // The loop runs from 1 to Count inclusive, matching the worksheet indexing used by
                // this EPPlus collection.
                for (int nWrk = 1; nWrk <= package.Workbook.Worksheets.Count; nWrk++)
                {
                    DataRow dr = dtExcelSheetName.NewRow();
                    dr["Col_Name"] = package.Workbook.Worksheets[nWrk].Name;
                    dr.EndEdit();
                    dtExcelSheetName.Rows.Add(dr);
                }
            }
            return dtExcelSheetName;
        }
        public static List<ItemCombobox> GetNewSheetExcel(string path)
        {
            List<ItemCombobox> _lstNewSheetExcel = new List<ItemCombobox>();
            using (ExcelPackage package = new ExcelPackage(new FileInfo(path)))
            {
                 ExcelWorksheet sheet= null;
                 for (int nWrk = 1; nWrk <= package.Workbook.Worksheets.Count; nWrk++)
                {
                    sheet = package.Workbook.Worksheets[nWrk];
                    // Each item is built from the worksheet's Index as a string and its name. For
                    // example, the first sheet, "Data", gives "1" and "Data".
                    _lstNewSheetExcel.Add(new ItemCombobox(sheet.Index.ToString(), sheet.Name));
                }
            }
            return _lstNewSheetExcel;
        }
        #endregion
    }
}
