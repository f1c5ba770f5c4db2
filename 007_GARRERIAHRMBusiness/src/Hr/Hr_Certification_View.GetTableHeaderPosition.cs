/*
 * Builds a certification grid for an organization and period, and separately loads one employee's
 * certifications from a stored procedure. GetTableHeaderPosition reads tables held in static class
 * fields and writes rows into the shared output table c268151e2aff9b09230af56e2c7b96509. For each
 * position it writes one heading row, then one row for each certification under that position. It
 * then appends that table to the dataset c9c86db8b72280edfa32b47874a818427 and returns it. Month
 * cell columns are named by the "Month" values of the fourth source table, so the output table
 * must already hold those columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Utilities;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Certification_View
    {
        /// <summary>
        /// Xem bang chung chi cua cong nhan vien
        /// </summary>
        /// <param name="garreRiaMain"></param>
        /// <param name="Organization"></param>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        /// <returns></returns>
        public static DataSet GetTableHeaderPosition(GARRERIAMain garreRiaMain, string Organization, DateTime Start, DateTime End)
        {
            //___Lay Data_Table
            c4d68eb01ba24a408d1c5f79a9e2f7b6c(garreRiaMain, Organization, Start, End);

            // Tables 0 to 2 are read from c30e4d147a0c31ea95bdbc4a178d570c0 right after the call
            // above. Table 0 supplies PositionId, Position_Name, Certification_Name and
            // Certification_Id for the rows built below.
            DataTable dtblHeaderSource = c30e4d147a0c31ea95bdbc4a178d570c0.Tables[0];
            DataTable dtblSecondSource = c30e4d147a0c31ea95bdbc4a178d570c0.Tables[1];
            DataTable dtblThirdSource = c30e4d147a0c31ea95bdbc4a178d570c0.Tables[2];
            // The month list is table 3 of c9c86db8b72280edfa32b47874a818427, the same dataset
            // this method returns. Each of its rows gives a Month column name, an employeeCerId
            // and a CalculatorNo.
            DataTable dtblFourSource = c9c86db8b72280edfa32b47874a818427.Tables[3];

            DataTable dtblDesDataPosition;

            DateTime timeResult;
            string strPosition;


            List<string> listPosition = new List<string>();
            var l2 = dtblHeaderSource.AsEnumerable();


            // Distinct position ids in first-seen order; each one becomes a block made of a
            // heading row followed by its certification rows.
            listPosition = l2.Select(r => r. Value<string>("PositionId")).ToList();
            listPosition = listPosition.Distinct().ToList();


            // With no month rows nothing is added, but the still-empty output table is named and
            // appended below all the same.
            if (dtblFourSource.Rows.Count > 0)
            {
                foreach (var item in listPosition)
                {
                    //___colunm HEADER
                    DataRow dr_DesPosition = c268151e2aff9b09230af56e2c7b96509.NewRow();

                    var dtblHeaderSource_PositionName = dtblHeaderSource.AsEnumerable().Where(r => r.Value<string>("PositionId") == item);
                    // CopyToDataTable throws on an empty sequence, so the Any check falls back to
                    // an empty clone instead.
                    dtblDesDataPosition = dtblHeaderSource_PositionName.Any() ? dtblHeaderSource_PositionName.CopyToDataTable() : dtblHeaderSource.Clone();

                    if (dtblDesDataPosition.Rows.Count > 0)
                    {
                        var count = dtblDesDataPosition.Rows.Count;
                        DataRow r1 = dtblDesDataPosition.Rows[0];
                        dr_DesPosition["Position_Name"] = r1["Position_Name"];
                        // Heading rows and certification rows both carry the literal "Result" in
                        // the Result column.
                        dr_DesPosition["Result"] = "Result";


                        foreach (DataRow row in dtblFourSource.Rows)
                        {
                            var ro = row.Value<string>("employeeCerId");
                            timeResult = Start.AddMonths(Convert.ToInt16(row.Value<string>("CalculatorNo")) - 1);
                            var certificationsCountByEmpId = dtblSecondSource.AsEnumerable().Where(r => r.Value<int>("EmployeeCertification_Id") == Convert.ToInt32(ro)).ToList().Count;
                            decimal percent = 0;
                            if (count != 0)
                            {
                                percent = Convert.ToDecimal((Convert.ToDecimal(certificationsCountByEmpId) / Convert.ToDecimal(count)) * 100);
                            }

                            strPosition = row.Value<string>("Month").ToString();
                            // Heading rows get an empty string in every month column. Indexing a
                            // DataRow by a column name the output table lacks throws
                            // ArgumentException.
                            dr_DesPosition[strPosition] = "";
                        }

                        // The heading row is added before its certification rows, which keeps each
                        // position's block in order.
                        c268151e2aff9b09230af56e2c7b96509.Rows.Add(dr_DesPosition);


                        // Distinct certification names within this position, so several rows
                        // sharing a name produce a single certification row.
                        var getNameCertification = dtblDesDataPosition.AsEnumerable().Distinct(DataRowComparer.Default).Select(r => r.Value<string>("Certification_Name")).ToList().AsEnumerable().Distinct().ToList();

                        foreach (var certificationName in getNameCertification)
                        {
                            ///___Name of certification
                            var dtblEmpTraining = dtblDesDataPosition.AsEnumerable().Where(r => r.Value<string>("Certification_Name") == certificationName);
                            DataTable dataNameWork = dtblEmpTraining.Any() ? dtblEmpTraining.CopyToDataTable() : dtblHeaderSource.Clone();

                            if (dataNameWork.Rows.Count > 0)
                            {
                                dr_DesPosition = c268151e2aff9b09230af56e2c7b96509.NewRow();

                                count = dataNameWork.Rows.Count;

                                // r1 now points at the first row of this name group; its
                                // Certification_Id drives the match below.
                                r1 = dataNameWork.Rows[0];
                                dr_DesPosition["Position_Name"] = r1["Certification_Name"];
                                dr_DesPosition["Result"] = "Result";


                                foreach (DataRow row in dtblFourSource.Rows)
                                {
                                    var ro = row.Value<string>("employeeCerId");
                                    timeResult = Start.AddMonths(Convert.ToInt16(row.Value<string>("CalculatorNo")) - 1);
                                    // Matches table 2 on both this month's employee-certification
                                    // id and r1's certification id. For example, Month "Jan" with
                                    // employeeCerId "12" fills the Jan cell from a table 2 row
                                    // with EmployeeCertification_Id 12 and that Certification_Id.
                                    var dtblCertificationResult = dtblThirdSource.AsEnumerable().Where(r => r.Value<int>("EmployeeCertification_Id") == Convert.ToInt32(ro) && r.Value<int>("Certification_Id") == Convert.ToInt32(r1["Certification_Id"]));
                                    DataTable desDataResult = dtblCertificationResult.Any() ? dtblCertificationResult.CopyToDataTable() : dtblThirdSource.Clone();

                                    strPosition = row.Value<string>("Month");
                                    if (desDataResult.Rows.Count > 0)
                                    {
                                        DataRow dr = desDataResult.Rows[0];
                                        // When several rows match, only the first one's
                                        // ExpirationDate is shown; when none match, the cell is
                                        // left empty.
                                        dr_DesPosition[strPosition] = dr["ExpirationDate"];
                                    }
                                    else
                                    {
                                        dr_DesPosition[strPosition] = "";
                                    }

                                }
                                c268151e2aff9b09230af56e2c7b96509.Rows.Add(dr_DesPosition);
                            }
                        }
                    }
                }
            }

            c268151e2aff9b09230af56e2c7b96509.TableName = "Hr_Certification_View";
            // A DataTable can belong to only one DataSet at a time, so Tables.Add throws if this
            // table is already in another set.
            c9c86db8b72280edfa32b47874a818427.Tables.Add(c268151e2aff9b09230af56e2c7b96509);
            return c9c86db8b72280edfa32b47874a818427;
        }

        /// <summary>
        /// Get certification employee by employee Id
        /// </summary>
        /// <param name="garreRiaMain"></param>
        /// <param name="Position_Id"></param>
        /// <param name="Employee_Id"></param>
        /// <returns></returns>
        public static DataSet GetCertificationEmployee(GARRERIAMain garreRiaMain, string Position_Id, string Employee_Id)
        {
            DataSet _Result = new DataSet();

            string storeName = "CERTIFICATION_EMPLOYEE_BY_EMPLOYEE_ID";
            // Runs the stored procedure through DbMain with both ids passed as Int32 parameters,
            // loading the result into a table named "Hr_Certification".
            DbCommand dbCommand = garreRiaMain.DbMain.GetStoredProcCommand(storeName);
            garreRiaMain.DbMain.AddInParameter(dbCommand, "Position_Id", DbType.Int32, Position_Id);
            garreRiaMain.DbMain.AddInParameter(dbCommand, "Employee_Id", DbType.Int32, Employee_Id);
            DataTable dtbResult = garreRiaMain.DbMain.LoadDataTable(dbCommand, "Hr_Certification");

            foreach (DataRow row in dtbResult.Rows)
            {
                DataRow r = row;
                // An empty value, including DBNull whose ToString is empty, becomes 1900-01-01, so
                // the column never holds an empty date. Other values are parsed by
                // Convert.ToDateTime using the current culture.
                r["ExpirationDate"] = (row["ExpirationDate"].ToString() == "") ? new DateTime(1900, 1, 1, 0, 0, 0) : Convert.ToDateTime(row["ExpirationDate"].ToString());
                // checkActivate is true exactly when ActivateDate is non-empty.
                r["checkActivate"] = (row["ActivateDate"].ToString() == "") ? false : true;
            }

            // The loaded table is wrapped in a new DataSet, giving callers the same return shape
            // as GetTableHeaderPosition.
            _Result.Tables.Add(dtbResult);

            return _Result;
        }
    }
}
