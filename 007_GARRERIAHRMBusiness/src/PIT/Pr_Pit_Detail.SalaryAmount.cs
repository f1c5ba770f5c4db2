/*
 * Fills salary columns in each employee row of the object's DataTable from payroll calculation
 * records in the database. One method walks the rows, resets a fixed set of amount columns to
 * zero, then runs six parameterized queries against PR_Calculation joined to HR_Employee. Every
 * query is limited to the row's EmployeeCode, to the inclusive month range mDay_Start to mDay_End,
 * and to FlagID other than 5. Two scalar sums split salary by the Taxable flag, two aggregate
 * queries spread ten SalaryAdd columns over allowance columns, and two more scalar sums pick out
 * taxable records by Note and by Status. mDay_Start and mDay_End must be set, and the DataTable
 * must hold every column named here, before the call; a missing column makes the DataRow indexer
 * throw.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PIT
{    
    public partial class Pr_Pit_Detail : ObjectBase
    {
        /// <summary>
        /// Works one row at a time with no transaction around it, issuing six queries per employee,
        /// so a table of 50 employees costs 300 database round trips.
        /// </summary>
        public void SalaryAmount()
        {
            try
            {
                // query, cmd, dt and obj_Result are reused by every query in the loop and reset
                // before each one, so no result can carry over from one query to the next.
                string query = String.Empty;
                DbCommand cmd = null;
                // Taxable_Type holds the row's employee code, not a type; it is the value bound to
                // the EmployeeCode parameter of all six queries.
                String Taxable_Type = String.Empty;
                DataTable dt = null;
                object obj_Result;

                // Each row stands for one employee, found in the database through its EmployeeCode
                // column.
                foreach (DataRow row in DataTable.Rows)
                {
                    // Every result column is reset first so the additions below start from zero;
                    // without this a second call would add the same sums on top of the first
                    // call's results. TotalIncome, the insurance, health, trade union, accident
                    // and personal unemployment funds, the three deductions, AddUmpSalary,
                    // AddAssuranceSalary and AddOtherSalary are not filled below and stay zero
                    // after this method.
                    row[Pr_Pit_ItemName.TotalIncome] = 0;
                    row[Pr_Pit_ItemName.SalaryAmount] = 0;
                    row[Pr_Pit_ItemName.SalarySWII] = 0;
                    row[Pr_Pit_ItemName.SalaryCompanyInsuranceFund] = 0;
                    row[Pr_Pit_ItemName.SalaryResignationFund] = 0;
                    row[Pr_Pit_ItemName.SalaryCompanyUnemploymentFund] = 0;
                    row[Pr_Pit_ItemName.SalaryPersonalInsuranceFund] = 0;
                    row[Pr_Pit_ItemName.SalaryTradeUnionFund] = 0;
                    row[Pr_Pit_ItemName.SalaryPersonalUnemploymentFund] = 0;
                    row[Pr_Pit_ItemName.SalaryCompanyHealthInsuranceFund] = 0;
                    row[Pr_Pit_ItemName.SalaryPersonalHealthInsuranceFund] = 0;
                    row[Pr_Pit_ItemName.SalaryCompanyTradeUnionFund] = 0;
                    row[Pr_Pit_ItemName.SalaryCompanyAccidentFund] = 0;
                    row[Pr_Pit_ItemName.DependentDeduction] = 0;
                    row[Pr_Pit_ItemName.PersonalDeduction] = 0;
                    row[Pr_Pit_ItemName.CharityDeduction] = 0;
                    row[Pr_Pit_ItemName.AddSenioritySalary] = 0;
                    row[Pr_Pit_ItemName.AddResponsibilitySalary] = 0;
                    row[Pr_Pit_ItemName.AddCompulsoryInsuranceSalary] = 0;
                    row[Pr_Pit_ItemName.AddFoodSalary] = 0;
                    row[Pr_Pit_ItemName.AddApartmentSalary] = 0;
                    row[Pr_Pit_ItemName.AddChildrenSalary] = 0;
                    row[Pr_Pit_ItemName.AddDangerousSalary] = 0;
                    row[Pr_Pit_ItemName.AddPhoneSalary] = 0;
                    row[Pr_Pit_ItemName.AddCarSalary] = 0;
                    row[Pr_Pit_ItemName.AddSupportSalary] = 0;
                    row[Pr_Pit_ItemName.AddAssuranceSalary] = 0;
                    row[Pr_Pit_ItemName.AddUmpSalary] = 0;
                    row[Pr_Pit_ItemName.AddOtherSalary] = 0;
                    obj_Result = null;
                    // ToString on the cell gives the text sent as the String EmployeeCode
                    // parameter in every query for this row.
                    Taxable_Type = row["EmployeeCode"].ToString();

                    // Both month bounds are inclusive, so mDay_Start 1 and mDay_End 3 cover Month
                    // 1, 2 and 3. EmployeeCode is tested in the WHERE clause, so calculation
                    // records with no matching HR_Employee row drop out despite the LEFT JOIN.
                    string[] Select_Command_Taxable = {
                        "Select SUM(Main.Salary)Salary from [PR_Calculation] Main Left Join [HR_Employee] Emp ON Main.EmployeeID = Emp.EmployeeID Where Main.Month <= "
                        , GARRERIAMain.BuildParameterName("ToMonth")
                        , " AND Main.Month >= "
                        , GARRERIAMain.BuildParameterName("FromMonth")
                        , " AND Main.Taxable='True' AND Main.FlagID<> 5 AND Emp.EmployeeCode ="
                        , GARRERIAMain.BuildParameterName("EmployeeCode")};

                    // Only placeholder names go into the SQL text; the month and code values
                    // travel as bound parameters.
                    query = String.Concat(Select_Command_Taxable);

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    // The same three parameters, with the same names and types, are bound for all
                    // six queries in this loop.
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"FromMonth", DbType.Int32, mDay_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"ToMonth", DbType.Int32, mDay_End);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"EmployeeCode", DbType.String, Taxable_Type);
                    // ExecuteScalar returns the first column of the first row, and SUM over no
                    // matching records yields NULL, which arrives as DBNull.Value.
                    obj_Result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    if (obj_Result != null)
                    {
                        // DBNull here means no taxable record in the range, so SalaryAmount keeps
                        // its zero.
                        if (DBNull.Value != obj_Result)
                        {
                            // SalaryAmount was just zeroed, so this equals the sum itself: taxable
                            // records of 10,000,000 and 12,000,000 give 22,000,000.
                            row[Pr_Pit_ItemName.SalaryAmount] = Convert.ToDecimal(row[Pr_Pit_ItemName.SalaryAmount]) + Convert.ToDecimal(obj_Result);
                        }
                    }

                    obj_Result = null;
                    // Same query as above with Taxable='False'; non-taxable salary goes to
                    // SalarySWII, so the two columns together hold all salary in the range with
                    // FlagID other than 5.
                    string[] Select_Command_NonTaxable = {
                        "Select SUM(Main.Salary)Salary from [PR_Calculation] Main Left Join [HR_Employee] Emp ON Main.EmployeeID = Emp.EmployeeID Where Main.Month <= "
                        , GARRERIAMain.BuildParameterName("ToMonth")
                        , " AND Main.Month >= "
                        , GARRERIAMain.BuildParameterName("FromMonth")
                        , " AND Main.Taxable='False' AND Main.FlagID<> 5 AND Emp.EmployeeCode ="
                        , GARRERIAMain.BuildParameterName("EmployeeCode")};
                    query = String.Concat(Select_Command_NonTaxable);

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"FromMonth", DbType.Int32, mDay_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"ToMonth", DbType.Int32, mDay_End);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"EmployeeCode", DbType.String, Taxable_Type);
                    obj_Result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    // Same null and DBNull test as the nested ifs above, folded into one
                    // condition.
                    if (obj_Result != null && obj_Result != DBNull.Value)
                    {
                        // Starts from the zero set above, so the column ends up holding this sum
                        // alone.
                        row[Pr_Pit_ItemName.SalarySWII] = Convert.ToDecimal(row[Pr_Pit_ItemName.SalarySWII]) + Convert.ToDecimal(obj_Result);
                    }

                    dt = null;
                    obj_Result = null;
                    // Sums SalaryAdd10 to SalaryAdd14 over taxable records. COALESCE counts a NULL
                    // cell as 0, so a column that is NULL in every matching record sums to 0
                    // rather than NULL; with no matching record at all the sums are still NULL.
                    // SalaryAdd10 is aliased Salary and goes into AddSenioritySalary.
                    string[] Select_Command_Add = {
                        "Select SUM(COALESCE(Main.SalaryAdd10,0))Salary ,SUM(COALESCE(Main.SalaryAdd11,0))AddCompulsoryInsuranceSalary"
                        + " ,SUM(COALESCE(Main.SalaryAdd12,0))AddFoodSalary ,SUM(COALESCE(Main.SalaryAdd13,0))AddApartmentSalary"
                        + " ,SUM(COALESCE(Main.SalaryAdd14,0))AddChildrenSalary"
                        + " from [PR_Calculation] Main Left Join [HR_Employee] Emp ON Main.EmployeeID = Emp.EmployeeID"
                        + " Where Main.Taxable='True' AND Main.FlagID<> 5 AND Main.Month <= "
                        , GARRERIAMain.BuildParameterName("ToMonth")
                        , " AND Main.Month >= "
                        , GARRERIAMain.BuildParameterName("FromMonth")
                        , " AND Emp.EmployeeCode ="
                        , GARRERIAMain.BuildParameterName("EmployeeCode")};
                    query = String.Concat(Select_Command_Add);

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"FromMonth", DbType.Int32, mDay_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"ToMonth", DbType.Int32, mDay_End);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"EmployeeCode", DbType.String, Taxable_Type);
                    // Loads the single aggregate row so all five sums come back in one round trip.
                    dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "Groupdt");

                    // An aggregate without GROUP BY returns one row even when nothing matches,
                    // with every sum NULL; the DBNull checks below then leave each column at zero.
                    if (dt.Rows.Count > 0)
                    {
                        // The Salary alias is read here and written to AddSenioritySalary, a
                        // different column name from the one read.
                        if (dt.Rows[0]["Salary"] != DBNull.Value)
                        {
                            if (dt.Rows[0]["Salary"] != null)
                                row[Pr_Pit_ItemName.AddSenioritySalary] = Convert.ToDecimal(row[Pr_Pit_ItemName.AddSenioritySalary]) + Convert.ToDecimal(dt.Rows[0]["Salary"]);
                        }
                        // Reads by the Pr_Pit_ItemName constant, so that constant has to equal the
                        // SQL alias AddCompulsoryInsuranceSalary or the lookup throws; the same
                        // holds for the three checks after it.
                        if (dt.Rows[0][Pr_Pit_ItemName.AddCompulsoryInsuranceSalary] != DBNull.Value)
                        {
                            if (dt.Rows[0][Pr_Pit_ItemName.AddCompulsoryInsuranceSalary] != null)
                                row[Pr_Pit_ItemName.AddCompulsoryInsuranceSalary] = Convert.ToDecimal(row[Pr_Pit_ItemName.AddCompulsoryInsuranceSalary]) + Convert.ToDecimal(dt.Rows[0][Pr_Pit_ItemName.AddCompulsoryInsuranceSalary]);
                        }
                        if (dt.Rows[0][Pr_Pit_ItemName.AddFoodSalary] != DBNull.Value)
                        {
                            if (dt.Rows[0][Pr_Pit_ItemName.AddFoodSalary] != null)
                                row[Pr_Pit_ItemName.AddFoodSalary] = Convert.ToDecimal(row[Pr_Pit_ItemName.AddFoodSalary]) + Convert.ToDecimal(dt.Rows[0][Pr_Pit_ItemName.AddFoodSalary]);
                        }
                        if (dt.Rows[0][Pr_Pit_ItemName.AddApartmentSalary] != DBNull.Value)
                        {
                            if (dt.Rows[0][Pr_Pit_ItemName.AddApartmentSalary] != null)
                                row[Pr_Pit_ItemName.AddApartmentSalary] = Convert.ToDecimal(row[Pr_Pit_ItemName.AddApartmentSalary]) + Convert.ToDecimal(dt.Rows[0][Pr_Pit_ItemName.AddApartmentSalary]);
                        }
                        if (dt.Rows[0][Pr_Pit_ItemName.AddChildrenSalary] != DBNull.Value)
                        {
                            if (dt.Rows[0][Pr_Pit_ItemName.AddChildrenSalary] != null)
                                row[Pr_Pit_ItemName.AddChildrenSalary] = Convert.ToDecimal(row[Pr_Pit_ItemName.AddChildrenSalary]) + Convert.ToDecimal(dt.Rows[0][Pr_Pit_ItemName.AddChildrenSalary]);
                        }
                    }

                    dt = null;
                    // Same pattern for SalaryAdd7, 8, 9, 2 and 1, which go to
                    // AddResponsibilitySalary (through the Salary alias), AddDangerousSalary,
                    // AddPhoneSalary, AddCarSalary and AddSupportSalary. The column numbers are
                    // not in order; the aliases alone decide where each sum lands.
                    string[] Select_Command_Plus = {
                        "Select SUM(COALESCE(Main.SalaryAdd7,0))Salary ,SUM(COALESCE(Main.SalaryAdd8,0))AddDangerousSalary"
                        + " ,SUM(COALESCE(Main.SalaryAdd9,0))AddPhoneSalary ,SUM(COALESCE(Main.SalaryAdd2,0))AddCarSalary"
                        + " ,SUM(COALESCE(Main.SalaryAdd1,0))AddSupportSalary"
                        + " from [PR_Calculation] Main Left Join [HR_Employee] Emp ON Main.EmployeeID = Emp.EmployeeID"
                        + " Where Main.Taxable='True' AND Main.FlagID<> 5 AND Main.Month <= "
                        , GARRERIAMain.BuildParameterName("ToMonth")
                        , " AND Main.Month >= "
                        , GARRERIAMain.BuildParameterName("FromMonth")
                        , " AND Emp.EmployeeCode ="
                        , GARRERIAMain.BuildParameterName("EmployeeCode")};
                    query = String.Concat(Select_Command_Plus);

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"FromMonth", DbType.Int32, mDay_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"ToMonth", DbType.Int32, mDay_End);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"EmployeeCode", DbType.String, Taxable_Type);

                    // dt is replaced with the second result, so the first query's row is no longer
                    // reachable from here on.
                    dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "GroupAdddt");
                    // As with the first aggregate, the one returned row holds NULL sums when
                    // nothing matches, and those columns stay at zero.
                    if (dt.Rows.Count > 0)
                    {
                        // Salary here is SalaryAdd7 and is written to AddResponsibilitySalary.
                        if (dt.Rows[0]["Salary"] != DBNull.Value)
                        {
                            if (dt.Rows[0]["Salary"] != null)
                                row[Pr_Pit_ItemName.AddResponsibilitySalary] = Convert.ToDecimal(row[Pr_Pit_ItemName.AddResponsibilitySalary]) + Convert.ToDecimal(dt.Rows[0]["Salary"]);
                        }
                        // The alias lookups here and in the three checks after it depend on the
                        // Pr_Pit_ItemName constants matching the SQL aliases, just as in the first
                        // aggregate.
                        if (dt.Rows[0][Pr_Pit_ItemName.AddDangerousSalary] != DBNull.Value)
                        {
                            if (dt.Rows[0][Pr_Pit_ItemName.AddDangerousSalary] != null)
                                row[Pr_Pit_ItemName.AddDangerousSalary] = Convert.ToDecimal(row[Pr_Pit_ItemName.AddDangerousSalary]) + Convert.ToDecimal(dt.Rows[0][Pr_Pit_ItemName.AddDangerousSalary]);
                        }
                        if (dt.Rows[0][Pr_Pit_ItemName.AddPhoneSalary] != DBNull.Value)
                        {
                            if (dt.Rows[0][Pr_Pit_ItemName.AddPhoneSalary] != null)
                                row[Pr_Pit_ItemName.AddPhoneSalary] = Convert.ToDecimal(row[Pr_Pit_ItemName.AddPhoneSalary]) + Convert.ToDecimal(dt.Rows[0][Pr_Pit_ItemName.AddPhoneSalary]);
                        }
                        if (dt.Rows[0][Pr_Pit_ItemName.AddCarSalary] != DBNull.Value)
                        {
                            if (dt.Rows[0][Pr_Pit_ItemName.AddCarSalary] != null)
                                row[Pr_Pit_ItemName.AddCarSalary] = Convert.ToDecimal(row[Pr_Pit_ItemName.AddCarSalary]) + Convert.ToDecimal(dt.Rows[0][Pr_Pit_ItemName.AddCarSalary]);
                        }
                        if (dt.Rows[0][Pr_Pit_ItemName.AddSupportSalary] != DBNull.Value)
                        {
                            if (dt.Rows[0][Pr_Pit_ItemName.AddSupportSalary] != null)
                                row[Pr_Pit_ItemName.AddSupportSalary] = Convert.ToDecimal(row[Pr_Pit_ItemName.AddSupportSalary]) + Convert.ToDecimal(dt.Rows[0][Pr_Pit_ItemName.AddSupportSalary]);
                        }
                    }

                    obj_Result = null;
                    // Sums taxable salary only for records whose Note is one of the two listed
                    // codes, into SalaryResignationFund. These records also pass the filter of the
                    // first query, so this amount is part of SalaryAmount, not added to it.
                    string[] Select_Command_Resignation = {
                        "Select SUM(Main.Salary)Salary from [PR_Calculation] Main Left Join [HR_Employee] Emp ON Main.EmployeeID = Emp.EmployeeID Where Main.Month <= "
                        , GARRERIAMain.BuildParameterName("ToMonth")
                        , " AND Main.Month >= "
                        , GARRERIAMain.BuildParameterName("FromMonth")
                        , " AND Main.Taxable='True' AND Main.FlagID<> 5 AND (Main.Note = 'LUONG' OR Main.Note = 'LUONGKD') AND Emp.EmployeeCode ="
                        , GARRERIAMain.BuildParameterName("EmployeeCode")};
                    query = String.Concat(Select_Command_Resignation);

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"FromMonth", DbType.Int32, mDay_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"ToMonth", DbType.Int32, mDay_End);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"EmployeeCode", DbType.String, Taxable_Type);
                    // Scalar result again; no matching record gives DBNull and the column keeps
                    // its zero.
                    obj_Result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    if (obj_Result != null && obj_Result != DBNull.Value)
                    {
                        row[Pr_Pit_ItemName.SalaryResignationFund] = Convert.ToDecimal(row[Pr_Pit_ItemName.SalaryResignationFund]) + Convert.ToDecimal(obj_Result);
                    }

                    obj_Result = null;
                    // Sums taxable salary for records whose Status is '01' or '03', into
                    // SalaryCompanyUnemploymentFund; like the Note query, this is part of
                    // SalaryAmount.
                    string[] Select_Command_Unemployment = {
                        "Select SUM(Main.Salary)Salary from [PR_Calculation] Main Left Join [HR_Employee] Emp ON Main.EmployeeID = Emp.EmployeeID Where Main.Month <= "
                        , GARRERIAMain.BuildParameterName("ToMonth")
                        , " AND Main.Month >= "
                        , GARRERIAMain.BuildParameterName("FromMonth")
                        , " AND Main.Taxable='True' AND Main.FlagID<> 5 AND Main.Status IN ('01','03') AND Emp.EmployeeCode ="
                        , GARRERIAMain.BuildParameterName("EmployeeCode")};
                    query = String.Concat(Select_Command_Unemployment);

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"FromMonth", DbType.Int32, mDay_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"ToMonth", DbType.Int32, mDay_End);
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"EmployeeCode", DbType.String, Taxable_Type);
                    // Same null and DBNull handling as the other scalar sums.
                    obj_Result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    if (obj_Result != null && obj_Result != DBNull.Value)
                    {
                        row[Pr_Pit_ItemName.SalaryCompanyUnemploymentFund] = Convert.ToDecimal(row[Pr_Pit_ItemName.SalaryCompanyUnemploymentFund]) + Convert.ToDecimal(obj_Result);
                    }
                    // Ends any edit open on this row once every column for this employee has been
                    // set, before the loop moves to the next employee.
                    row.EndEdit();
                }
            }
            catch (GARRERIAException e)
            {
                // Only GARRERIAException is caught and passed on; when it happens, the rows done
                // before it keep their new values and the rest keep the old ones. Other exceptions
                // go up to the caller.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(e);
            }
        }
    }
}
