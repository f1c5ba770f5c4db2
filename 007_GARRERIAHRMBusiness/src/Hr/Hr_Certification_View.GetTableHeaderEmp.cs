/*
 * Builds a per-employee certification summary table and returns it inside a DataSet. After
 * create_table runs with the same organization and dates, the method reads the employee,
 * attached-file, link and parameter tables from c30e4d147a0c31ea95bdbc4a178d570c0 and
 * c9c86db8b72280edfa32b47874a818427. For each employee it fills a row in
 * c268151e2aff9b09230af56e2c7b96509 with one column group per parameter row, named after the
 * parameter with suffixes "_1", "_2" and "_3". It then adds that table, named "Table", to the
 * DataSet it returns.
 */
using System;
using System.Data;
using System.Linq;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Certification_View
    {
      public static DataSet GetTableHeaderEmp(GARRERIAMain garreRiaMain, string Organization, DateTime Start, DateTime End)
      {
        create_table(garreRiaMain, Organization, Start, End);
        // Table
        var emp = c30e4d147a0c31ea95bdbc4a178d570c0.Tables["emp_info"];
        var files = c30e4d147a0c31ea95bdbc4a178d570c0.Tables["files_attach"];
        var info = c30e4d147a0c31ea95bdbc4a178d570c0.Tables["LinkFileWithEmp"];
        var param = c9c86db8b72280edfa32b47874a818427.Tables["ex_parameter"];

        // With no employees the DataSet is returned before "Table" is added, and CopyToDataTable
        // below never sees an empty sequence, which would throw.
        if (emp.Rows.Count == 0) return c9c86db8b72280edfa32b47874a818427;
        var Employee = emp.AsEnumerable().OrderBy(x => x.Field<decimal>("EmpID")).CopyToDataTable();
        // When cb87095bdaf6e2454b945516859ed0c49 has entries, rows with the same EmpID are ordered
        // by descending MergeType.
        if (cb87095bdaf6e2454b945516859ed0c49.Count > 0)
          Employee = emp.AsEnumerable().OrderBy(x => x.Field<decimal>("EmpID")).ThenByDescending(x => x.Field<int>("MergeType")).CopyToDataTable();
        // If the link table is empty, no employee rows are produced, but the empty "Table" is
        // still attached below.
        if (info.Rows.Count > 0)
          foreach (var row in Employee.Rows)
          {
            var r = (DataRow)row;
            var render = files.AsEnumerable().Where(x => x.Field<decimal>("EmpID") == r.Field<decimal>("EmpID")).ToList();
            // Clone gives an empty table with the same schema, so the later filter on
            // ExistsFileTypeID runs without a null check.
            var rendered = render.Any() ? render.CopyToDataTable() : files.Clone();
            var number = info.AsEnumerable().Where(x => x.Field<decimal>("EmpID") == r.Field<decimal>("EmpID")).ToList();
            var file_info = number.Count();
            var newRow = c268151e2aff9b09230af56e2c7b96509.NewRow();
            newRow["EmpID"] = r["EmpID"];
            newRow["EmpNo"] = r["EmpNo"];
            newRow["EmpName"] = r["EmpName"];
            newRow["FileName"] = r["EmpNo"];
            newRow["Workday"] = (int)0;
            newRow["Workday4"] = (int)0;
            // An empty Workday leaves 0. For example, 730 days before Start gives 730 / 364 =
            // 2.005, rounded to 2.0.
            if (r["Workday"].ToString() != "")
            {
              var StartDate = Convert.ToDateTime(r["Workday"]);
              newRow["Workday"] = Math.Round(Start.Subtract(StartDate).TotalDays / 364, 1);
            }
            if (r["Workday4"].ToString() != "")
            {
              var StartDate4 = Convert.ToDateTime(r["Workday4"]);
              // This uses 365 and four decimals, so the same 730 days gives 2.0000.
              newRow["Workday4"] = Math.Round(Start.Subtract(StartDate4).TotalDays / 365, 4);
            }
            var TotalFiles = 0;
            foreach (DataRow rw in param.Rows)
            {
              var FilesType = (DataRow)rw;
              // This depends only on the employee, so it gives the same answer for every parameter
              // row.
              if (info.AsEnumerable().Where(x => x.Field<decimal>("EmpID") == r.Field<decimal>("EmpID")).ToList().Count > 0)
              {
                var RenderFile = rendered.AsEnumerable().Where(x => x.Field<decimal>("ExistsFileTypeID") == FilesType.Field<decimal>("ExistsFileTypeID")).ToList();
                var TemplateFile = RenderFile.Any() ? RenderFile.CopyToDataTable() : rendered.Clone();
                if (TemplateFile.Rows.Count > 0)
                {
                  var File = TemplateFile.Rows[0];
                  // The threshold is Start plus IsRequied + 1 months. For example, IsRequied 2 and
                  // Start 1 Jan give 1 Apr.
                  var Expired = Start.AddMonths(Convert.ToInt16(FilesType[colConfigParameters.IsRequied]) + 1);
                  // Add
                  TotalFiles += 1;
                  newRow[FilesType[colConfigParameters.Parameter].ToString()] = FilesType[colConfigParameters.ValueParameter].ToString();
                  newRow[FilesType[colConfigParameters.Parameter].ToString() + "_1"] = File[colConfigParameters.Parameter].ToString();
                  if (File[colConfigParameters.Value].ToString() != "")
                  {
                    // A file dated on or after the threshold gets status "2", and an earlier date
                    // gets "3". When IsRequied is 0, the stored date is replaced with 1900-01-01.
                    if (Expired <= Convert.ToDateTime(File[colConfigParameters.Value].ToString()))
                    {
                      newRow[FilesType[colConfigParameters.Parameter].ToString() + "_2"] = Convert.ToDateTime(File[colConfigParameters.Value].ToString());
                      newRow[FilesType[colConfigParameters.Parameter].ToString() + "_3"] = "2";
                      if (Convert.ToInt16(FilesType[colConfigParameters.IsRequied]) == 0)
                        newRow[FilesType[colConfigParameters.Parameter].ToString() + "_2"] = new DateTime(1900, 1, 1);
                    }
                    else
                    {
                      newRow[FilesType[colConfigParameters.Parameter].ToString() + "_2"] = Convert.ToDateTime(File[colConfigParameters.Value].ToString());
                      newRow[FilesType[colConfigParameters.Parameter].ToString() + "_3"] = "3";
                    }
                  }
                  else
                  {
                    // A matched file without a date keeps status unset and uses 1900-01-01, while
                    // missing files below use default(DateTime), 0001-01-01, with status "0".
                    newRow[FilesType[colConfigParameters.Parameter].ToString() + "_2"] = new DateTime(1900, 1, 1);
                  }
                }
                else
                {
                  newRow[FilesType[colConfigParameters.Parameter].ToString()] = FilesType[colConfigParameters.ValueParameter].ToString();
                  newRow[FilesType[colConfigParameters.Parameter].ToString() + "_1"] = FilesType[colConfigParameters.Parameter].ToString();
                  newRow[FilesType[colConfigParameters.Parameter].ToString() + "_3"] = "0";
                  newRow[FilesType[colConfigParameters.Parameter].ToString() + "_2"] = default(DateTime);
                }
              }
              else
              {
                newRow[FilesType[colConfigParameters.Parameter].ToString() + "_3"] = "0";
                newRow[FilesType[colConfigParameters.Parameter].ToString()] = FilesType[colConfigParameters.ValueParameter].ToString();
                newRow[FilesType[colConfigParameters.Parameter].ToString() + "_1"] = FilesType[colConfigParameters.Parameter].ToString();
                newRow[FilesType[colConfigParameters.Parameter].ToString() + "_2"] = default(DateTime);
              }
            }
            // Total
            newRow["TotalFiles"] = file_info != 0 ? Convert.ToInt16(((decimal)TotalFiles / file_info) * 100) : 0;
            c268151e2aff9b09230af56e2c7b96509.Rows.Add(newRow);
          }
        c268151e2aff9b09230af56e2c7b96509.TableName = "Table";
        // The result table joins the DataSet that also holds ex_parameter, and both are returned
        // together.
        c9c86db8b72280edfa32b47874a818427.Tables.Add(c268151e2aff9b09230af56e2c7b96509);
        return c9c86db8b72280edfa32b47874a818427;
      }
    }
}
