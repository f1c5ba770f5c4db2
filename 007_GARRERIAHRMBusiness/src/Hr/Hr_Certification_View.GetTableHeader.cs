/*
 * Builds a report header table of monthly percentages, one row per certification interview and one
 * per position title under it. GetTableHeader calls GetTableEmployee first, then reads tables from
 * the static DataSets c30e4d147a0c31ea95bdbc4a178d570c0 and c9c86db8b72280edfa32b47874a818427. It
 * fills rows of c268151e2aff9b09230af56e2c7b96509 and adds that table to the second DataSet.
 * GetTableORGANIZATION separately loads an organization list by ID range.
 */
using System;
using System.Data;
using System.Linq;

using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Certification_View
    {
        public static DataSet GetTableHeader(GARRERIAMain garreRiaMain, String Organization, DateTime Start, DateTime End)
        {
            // The tables read just below are taken from c30e4d147a0c31ea95bdbc4a178d570c0 only
            // after this call, so the call must come first.
            GetTableEmployee(garreRiaMain, Organization, Start, End);
            var TableEmployee = c30e4d147a0c31ea95bdbc4a178d570c0.Tables["Hr_Certification_Employee"];
            var TableCertification = c30e4d147a0c31ea95bdbc4a178d570c0.Tables["Hr_Certification_Employee_Data"];
            DataTable Certification_Interview = (DataTable)c9c86db8b72280edfa32b47874a818427.Tables["Hr_Certification_Interview"];
            var Rows = TableEmployee.AsEnumerable().Select(dr => dr["CERTIFICATION_INTERVIEW_ID"].ToString()).ToList();
            // Distinct gives one header row per interview ID, even when many employees share it.
            Rows = Rows.Distinct().ToList();

            System.Data.DataRow newRow;




            // With no interview rows there are no month columns to fill, so no rows are added and
            // only the empty table is attached.
            if (Certification_Interview.Rows.Count > 0)
            {
                foreach (string row in Rows)
                {
                    newRow = c268151e2aff9b09230af56e2c7b96509.NewRow();
                    var query = TableEmployee.AsEnumerable().Where(row1 => row1.Field<string>("CERTIFICATION_INTERVIEW_ID").Trim() == row.Trim());
                    // When no employee matches, Clone returns an empty table with the same
                    // columns, so the Count check below skips this ID.
                    System.Data.DataTable result = (query.Any()) ? query.CopyToDataTable() : TableEmployee.Clone();
                    if (result.Rows.Count > 0)
                    {
                        int TongPhanTu = result.Rows.Count;
                        System.Data.DataRow q = result.Rows[0];
                        newRow["CERTIFICATION_INTERVIEW_NAME"] = q["CERTIFICATION_INTERVIEW_NAME"];

                        newRow["Stt"] = 0;
                        foreach (DataRow dr in Certification_Interview.Rows)
                        {
                            // The ID is used as a 1-based month offset from Start; for example, ID
                            // 1 gives Start itself and ID 3 gives Start plus two months.
                            var date = Start.AddMonths(Convert.ToInt16(dr["HR_CERTIFICATION_EMPLOYEE_DATA_ID"]) + (-1));

                            var count = TableCertification.AsEnumerable().Where(dr1 => dr1.Field<DateTime>("DATE") == date).ToList().Count();
                            // The percentage is matching dated rows over the group size, for
                            // example 3 of 4 gives 75. It is 0 for an empty group, and it is
                            // rounded to a whole number when stored.
                            decimal percen = (TongPhanTu != 0) ? Convert.ToDecimal((Convert.ToDecimal(count) / Convert.ToDecimal(TongPhanTu)) * 100) : 0;

                            // The column name is the CELL value followed by the literal text
                            // yyyy_MM, for example T1 becomes T1yyyy_MM.
                            string nguot = dr["CELL"].ToString() + "yyyy_MM";
                            newRow[nguot] = Math.Round(percen, 0);

                        }
                        c268151e2aff9b09230af56e2c7b96509.Rows.Add(newRow);


                        // Each distinct position title within this interview group adds a sub-row
                        // after the interview row.
                        foreach (string emp_position in result.AsEnumerable().Select(dr => dr["POSITION_TITLE"].ToString()).ToList().Distinct().ToList())
                        {
                            // The title match runs over all of TableEmployee, not only this
                            // interview's rows, so the denominator counts every employee with that
                            // title.
                            var query1 = TableEmployee.AsEnumerable()
                                        .Where(row1 => row1.Field<string>("POSITION_TITLE").Trim() == emp_position.Trim());
                            System.Data.DataTable result1 = (query1.Any()) ? query1.CopyToDataTable() : TableEmployee.Clone();
                            if (result1.Rows.Count > 0)
                            {
                                newRow = c268151e2aff9b09230af56e2c7b96509.NewRow();
                                int TongPhanTu1 = result1.Rows.Count;
                                System.Data.DataRow q1 = result1.Rows[0];
                                newRow["CERTIFICATION_INTERVIEW_NAME"] = q1["POSITION_TITLE"];

                                newRow["Stt"] = 0;
                                foreach (DataRow dr in Certification_Interview.Rows)
                                {
                                    var date = Start.AddMonths(Convert.ToInt16(dr["HR_CERTIFICATION_EMPLOYEE_DATA_ID"]) + (-1));
                                    var count = TableCertification.AsEnumerable().Where(dr1 => dr1.Field<DateTime>("DATE") == date).ToList().Count();
                                    decimal percen = (TongPhanTu1 != 0) ? Convert.ToDecimal((Convert.ToDecimal(count) / Convert.ToDecimal(TongPhanTu1)) * 100) : 0;
                                    string nguot = dr["CELL"].ToString() + "yyyy_MM";
                                    newRow[nguot] = Math.Round(percen, 0);
                                }
                                c268151e2aff9b09230af56e2c7b96509.Rows.Add(newRow);
                            }

                        }
                    }

                }
            }

            
            c268151e2aff9b09230af56e2c7b96509.TableName = "Hr_Certification_Report_Header";
            // The finished header table is attached to c9c86db8b72280edfa32b47874a818427, and that
            // whole DataSet is returned.
            c9c86db8b72280edfa32b47874a818427.Tables.Add(c268151e2aff9b09230af56e2c7b96509);
            return c9c86db8b72280edfa32b47874a818427;
        }

        public static DataTable GetTableORGANIZATION(GARRERIAMain garreRiaMain)
        {
            // BETWEEN on text keeps IDs that sort from GA to GAE5, both ends included, under the
            // database's string ordering.
            var sqlstring_transaction = @"SELECT ORGANIZATION_ID,ORGANIZATION_NAME,ORDERS FROM S_Organization WHERE ORGANIZATION_ID BETWEEN 'GA' AND 'GAE5' ";
            System.Data.Common.DbCommand dbCommandHR_TC = garreRiaMain.DbMain.GetSqlStringCommand(sqlstring_transaction);
            return (System.Data.DataTable)garreRiaMain.DbMain.LoadDataTable(dbCommandHR_TC, "Organization");
        }
    }
}
